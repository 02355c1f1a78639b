/*
 * A modal dialog where the user picks one of three report types and either printing or PDF export,
 * then builds and outputs that report from text lines handed in by the caller. The constructor
 * copies the lines, loads every caption and message from an XML language file, and hands the same
 * language to SayacVeriIslemleri. On Create, the selected report index decides which
 * SayacVeriIslemleri extractor runs and which YazdirmaIslemleri build and output methods follow.
 * Success sets DialogResult to OK, which closes a form shown with ShowDialog. Any exception shows
 * a localized failure message and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using PrinterTEDAS;

namespace ReadY
{
    public class YazdirmaSecenekleriForm : Form
    {
        /// <summary>
        /// Private copy of the caller's lines; it is the only input passed to the extractors on
        /// Create.
        /// </summary>
        List<string> yazdirilacakMemoEditSatirlari;
        /// <summary>
        /// Localized texts filled by DilAl: this one and the next four are labels placed before
        /// extracted values in the standard report, and the last two are the failure message and
        /// its caption.
        /// </summary>
        private string sStandartRaporBaslik;
        private string sStandartRaporAltYazi;
        private string sSayacID;
        private string sOkumaTarihi;
        private string sYazdirmaTarihi;
        private string sYazdirilamadi;
        private string sYazdirilamadiBaslik;

        /// <summary>
        /// Only searched for "Actaris" or "Landis" on the standard report path; a null value throws
        /// there and is reported as a failed print.
        /// </summary>
        private string gelenSayacTipi;

        private DevExpress.XtraEditors.RadioGroup radioGroupRapor;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.RadioGroup radioGroupYazdirma;
        private DevExpress.XtraEditors.GroupControl groupControlRaporTipleri;
        private DevExpress.XtraEditors.GroupControl groupControlYazdirmaTipleri;
        private System.ComponentModel.IContainer components = null;

        public YazdirmaSecenekleriForm(string[] memoEditSatirlari, string seciliDil, string DilDosyasiLocation, string sayacTipi)
        {
            // Must run before DilAl, which writes into the controls and radio items created here.
            InitializeComponent();
            yazdirilacakMemoEditSatirlari = new List<string>();
            // A null array throws here; the loop fills a new list, so later reassigning the
            // caller's array slots leaves this copy unchanged.
            for (int i = 0; i < memoEditSatirlari.Length; i++)
            {
               yazdirilacakMemoEditSatirlari.Add(memoEditSatirlari[i]);
            }
            DilAl(seciliDil, DilDosyasiLocation);
            // Called through the type name with the same language and file, so SayacVeriIslemleri
            // is set up before its extractors run in the Create handler.
            SayacVeriIslemleri.DiliAl(seciliDil, DilDosyasiLocation);
            gelenSayacTipi = sayacTipi;
        }

        /// <summary>
        /// Each key is read for seciliDil, and the result replaces the design-time text; item
        /// indexes 0 to 2 and 0 to 1 rely on the item order set in InitializeComponent.
        /// </summary>
        private void DilAl(string seciliDil, string dilDosyasiLocation)
        {
            XMLArayuz.XmlDosyasi dynDosya = new XMLArayuz.XmlDosyasi(dilDosyasiLocation);
            this.Text = dynDosya.DegerAl("print_sYFormBaslik", seciliDil);
            groupControlRaporTipleri.Text = dynDosya.DegerAl("print_sYRaporTipGrupBaslik", seciliDil);
            groupControlYazdirmaTipleri.Text = dynDosya.DegerAl("print_sYYazdirmaSecenekGrupBaslik", seciliDil);
            simpleButtonCreate.Text = dynDosya.DegerAl("print_sYOlusturDugmeText", seciliDil);
            simpleButtonCancel.Text = dynDosya.DegerAl("print_sYIptalDugmeText", seciliDil);
            radioGroupRapor.Properties.Items[0].Description = dynDosya.DegerAl("print_sYRaporTipStandart", seciliDil);
            radioGroupRapor.Properties.Items[1].Description = dynDosya.DegerAl("print_sYRaporTipAktif", seciliDil);
            radioGroupRapor.Properties.Items[2].Description = dynDosya.DegerAl("print_sYRaporTipKombi", seciliDil);
            radioGroupYazdirma.Properties.Items[0].Description = dynDosya.DegerAl("print_sYYazdirmaSecenekPrint", seciliDil);
            radioGroupYazdirma.Properties.Items[1].Description = dynDosya.DegerAl("print_sYYazdirmaSecenekPDF", seciliDil);

            sStandartRaporBaslik = dynDosya.DegerAl("print_sStandartRaporBaslik", seciliDil);
            sStandartRaporAltYazi = dynDosya.DegerAl("print_sStandartRaporAltYazi", seciliDil);
            sSayacID = dynDosya.DegerAl("print_sSayacID", seciliDil);
            sOkumaTarihi = dynDosya.DegerAl("print_sOkumaTarihi", seciliDil);
            sYazdirmaTarihi = dynDosya.DegerAl("print_sYazdirmaTarihi", seciliDil);
            sYazdirilamadi = dynDosya.DegerAl("print_sYazdirilamadi", seciliDil);
            sYazdirilamadiBaslik = dynDosya.DegerAl("print_sYazdirilamadiBaslik", seciliDil);
        }

        private void simpleButtonCreate_Click(object sender, EventArgs e)
        {
            try
            {
                YazdirmaIslemleri ytEkle = new YazdirmaIslemleri();


                // Index 0 gives the standard report, 1 the active report, and any other value,
                // including -1 when nothing is selected, falls through to the combined report.
                if (radioGroupRapor.SelectedIndex == 0)
                {
                    string[] degerler = SayacVeriIslemleri.StandartRaporDegerleriAl(yazdirilacakMemoEditSatirlari);
                    // The report is built before degerler[0] is overwritten below, so the printed
                    // ID keeps its extracted value; only the PDF export receives the shortened
                    // code. Index 1 of the extracted values is not used on this path.
                    ytEkle.StandartRaporOlustur(new string[] { sStandartRaporBaslik, sSayacID + degerler[0], sOkumaTarihi + degerler[2], sYazdirmaTarihi + degerler[3], degerler[4], sStandartRaporAltYazi });
                    if (gelenSayacTipi.Contains("Actaris"))
                    {
                        degerler[0] = "SLB";
                    }
                    else if (gelenSayacTipi.Contains("Landis"))
                    {
                        degerler[0] = "LGZ";
                    }
                    if (radioGroupYazdirma.SelectedIndex == 0)//Yazdır
                    {
                        ytEkle.StandartRaporYazdir();
                    }
                    else //Export To PDF
                    {     
                        // Receives degerler[0], possibly replaced by "SLB" or "LGZ", and
                        // degerler[2], the value that follows the reading-date label in the
                        // report.
                        ytEkle.StandartRaporExportPDF(degerler[0], degerler[2]);
                    }
                }
                else if (radioGroupRapor.SelectedIndex == 1)
                {
                    string[] degerler = SayacVeriIslemleri.AktifRaporDegerleriAl(yazdirilacakMemoEditSatirlari);
                    ytEkle.TEDASAktifRaporOlustur(degerler);
                    if (radioGroupYazdirma.SelectedIndex == 0)//Yazdır
                    {
                        ytEkle.TedasAktifRaporYazdir();
                    }
                    else //Export To PDF
                    {
                        // The first three characters of degerler[0] are joined to degerler[1]:
                        // "ABCD12" and "99" give "ABC99". A value shorter than three characters
                        // throws, and the catch below handles it.
                        ytEkle.TedasAktifRaporExportPDF(degerler[0].Substring(0, 3) + degerler[1], degerler[2]);
                    }
                }
                else
                {
                    string[] degerler = SayacVeriIslemleri.KombiRaporDegerleriAl(yazdirilacakMemoEditSatirlari);
                    ytEkle.TEDASKombiRaporOlustur(degerler);
                    if (radioGroupYazdirma.SelectedIndex == 0)//Yazdır
                    {
                        ytEkle.TedasKombiRaporYazdir();
                    }
                    else //Export To PDF
                    {
                        ytEkle.TedasKombiRaporExportPDF(degerler[0].Substring(0, 3) + degerler[1], degerler[2]);
                    }
                }
                // Reached only when extraction, building and output all completed without an
                // exception.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(sYazdirilamadi, sYazdirilamadiBaslik, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The user sees only the generic localized message, while the stack trace goes to
                // the console.
                Console.WriteLine(ex.StackTrace);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// EditValue 0 preselects the first item of each radio group. Enter triggers Create through
        /// AcceptButton, and Esc triggers Cancel through CancelButton. With ControlBox false there
        /// is no close box, so the buttons and Esc are the ways out.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YazdirmaSecenekleriForm));
            this.radioGroupRapor = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButtonCreate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroupYazdirma = new DevExpress.XtraEditors.RadioGroup();
            this.groupControlRaporTipleri = new DevExpress.XtraEditors.GroupControl();
            this.groupControlYazdirmaTipleri = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupRapor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupYazdirma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRaporTipleri)).BeginInit();
            this.groupControlRaporTipleri.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlYazdirmaTipleri)).BeginInit();
            this.groupControlYazdirmaTipleri.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioGroupRapor
            // 
            this.radioGroupRapor.EditValue = 0;
            this.radioGroupRapor.Location = new System.Drawing.Point(5, 23);
            this.radioGroupRapor.Name = "radioGroupRapor";
            this.radioGroupRapor.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Standart Rapor"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Tedaş Aktif Rapor"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Tedaş Kombi Rapor")});
            this.radioGroupRapor.Size = new System.Drawing.Size(181, 88);
            this.radioGroupRapor.TabIndex = 0;
            // 
            // simpleButtonCreate
            // 
            this.simpleButtonCreate.Location = new System.Drawing.Point(12, 223);
            this.simpleButtonCreate.Name = "simpleButtonCreate";
            this.simpleButtonCreate.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCreate.TabIndex = 2;
            this.simpleButtonCreate.Text = "Oluştur";
            this.simpleButtonCreate.Click += new System.EventHandler(this.simpleButtonCreate_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(128, 223);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "İptal";
            // 
            // radioGroupYazdirma
            // 
            this.radioGroupYazdirma.EditValue = 0;
            this.radioGroupYazdirma.Location = new System.Drawing.Point(5, 23);
            this.radioGroupYazdirma.Name = "radioGroupYazdirma";
            this.radioGroupYazdirma.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Print"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Export to PDF")});
            this.radioGroupYazdirma.Size = new System.Drawing.Size(181, 51);
            this.radioGroupYazdirma.TabIndex = 4;
            // 
            // groupControlRaporTipleri
            // 
            this.groupControlRaporTipleri.Controls.Add(this.radioGroupRapor);
            this.groupControlRaporTipleri.Location = new System.Drawing.Point(12, 12);
            this.groupControlRaporTipleri.Name = "groupControlRaporTipleri";
            this.groupControlRaporTipleri.Size = new System.Drawing.Size(191, 116);
            this.groupControlRaporTipleri.TabIndex = 5;
            this.groupControlRaporTipleri.Text = "Rapor Tipleri";
            // 
            // groupControlYazdirmaTipleri
            // 
            this.groupControlYazdirmaTipleri.Controls.Add(this.radioGroupYazdirma);
            this.groupControlYazdirmaTipleri.Location = new System.Drawing.Point(12, 134);
            this.groupControlYazdirmaTipleri.Name = "groupControlYazdirmaTipleri";
            this.groupControlYazdirmaTipleri.Size = new System.Drawing.Size(191, 83);
            this.groupControlYazdirmaTipleri.TabIndex = 6;
            this.groupControlYazdirmaTipleri.Text = "Yazdırma Seçenekleri";
            // 
            // YazdirmaSecenekleriForm
            // 
            this.AcceptButton = this.simpleButtonCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(218, 272);
            this.ControlBox = false;
            this.Controls.Add(this.groupControlYazdirmaTipleri);
            this.Controls.Add(this.groupControlRaporTipleri);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonCreate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "YazdirmaSecenekleriForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Yazdırma Seçenekleri";
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupRapor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupYazdirma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRaporTipleri)).EndInit();
            this.groupControlRaporTipleri.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlYazdirmaTipleri)).EndInit();
            this.groupControlYazdirmaTipleri.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
