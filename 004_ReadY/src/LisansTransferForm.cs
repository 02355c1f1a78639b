using System;
using System.Windows.Forms;

namespace ReadY
{
    public partial class LisansTransferForm : Form
    {
        private LisansKontrolForm lisans;
        
        /// <summary>
        /// Wizard page, 1 to 3. Only the LisansAl flow reads it; the other flow is a single page.
        /// </summary>
        private int sayfano;
        private LisansYonetimForm.TransferTipi islemTipi;

        //DIL SABIT DEGERLERI-Basi_____________________________________
        private string sAciklamaStep1;
        private string sAciklamaStep2;
        private string sAciklamaStep3;
        private string sSonlandir;
        private string sSonraki;
        private string sTransferRegisterEdilmis;
        private string sTransferRegisterEdilmisBaslik;
        private string sTransferRegisterHata;
        private string sTransferRegisterHataBaslik;
        private string sTransferLisansOK;
        private string sTransferLisansOKBaslik;
        private string sTransferLisansBulunamadi;
        private string sTransferLisansBulunamadiBaslik;
        private string sTransferInHata;
        private string sTransferInHataBaslik;
        private string sTransferOutYapilmamis;
        private string sTransferOutYapilmamisBaslik;
        private string sAciklamaStep2LisansVer;
        private string sLisansVerSure;
        private string sLisansVerSureBaslik;
        private string sLisansVerOK;
        private string sLisansVerOKBaslik;
        private string sTransferOutYapilmis;
        private string sTransferOutYapilmisBaslik;
        private string sTransferOutHata;
        private string sTransferOutHataBaslik;
        //DIL SABIT DEGERLERI-Sonu_____________________________________

        public LisansTransferForm(string seciliDil, string dilDosyasiLocation, LisansKontrolForm lic, LisansYonetimForm.TransferTipi tp)
        {
            InitializeComponent();
            
            lisans = lic;
            diliYukle(seciliDil, dilDosyasiLocation);

            sayfano = 1;
            
            islemTipi = tp;

            // Must run after diliYukle and after islemTipi is set, because it copies the loaded
            // texts onto the controls and branches on the transfer type.
            SayfaSayisinaGoreDuzenlemeleriYap();

            return;
        }

        private void diliYukle(string seciliDil, string dilDosyasiLocation)
        {
            XMLArayuz.XmlDosyasi dilDosyasi = new XMLArayuz.XmlDosyasi(dilDosyasiLocation);

            this.Text = dilDosyasi.DegerAl("lisansTransferTool_FormBaslik", seciliDil);

            // Line breaks in the language file are written as "<br>" and turned into newlines
            // here. Captions and titles are used as they are.
            labelControlStep1.Text = dilDosyasi.DegerAl("lisansTransferTool_labelControlStep1.Text", seciliDil).Replace("<br>", "\n");
            labelControlStep2.Text = dilDosyasi.DegerAl("lisansTransferTool_labelControlStep2.Text", seciliDil).Replace("<br>", "\n");
            labelControlStep3.Text = dilDosyasi.DegerAl("lisansTransferTool_labelControlStep3.Text", seciliDil).Replace("<br>", "\n");

            simpleButtonBrowse.Text = dilDosyasi.DegerAl("lisansTransferTool_simpleButtonBrowse.Text", seciliDil);
            simpleButtonPrev.Text = dilDosyasi.DegerAl("lisansTransferTool_simpleButtonPrev.Text", seciliDil);

            sAciklamaStep1 = dilDosyasi.DegerAl("lisansTransferTool_sAciklamaStep1", seciliDil).Replace("<br>", "\n");
            sAciklamaStep2 = dilDosyasi.DegerAl("lisansTransferTool_sAciklamaStep2", seciliDil).Replace("<br>", "\n");
            sAciklamaStep3 = dilDosyasi.DegerAl("lisansTransferTool_sAciklamaStep3", seciliDil).Replace("<br>", "\n");
            sSonraki = dilDosyasi.DegerAl("lisansTransferTool_sSonraki", seciliDil);
            sSonlandir = dilDosyasi.DegerAl("lisansTransferTool_sSonlandir", seciliDil);

            sTransferRegisterEdilmis = dilDosyasi.DegerAl("lisansTransferTool_sTransferRegisterEdilmis", seciliDil).Replace("<br>", "\n");
            sTransferRegisterEdilmisBaslik = dilDosyasi.DegerAl("lisansTransferTool_sTransferRegisterEdilmisBaslik", seciliDil);

            sTransferRegisterHata = dilDosyasi.DegerAl("lisansTransferTool_sTransferRegisterHata", seciliDil).Replace("<br>", "\n");
            sTransferRegisterHataBaslik = dilDosyasi.DegerAl("lisansTransferTool_sTransferRegisterHataBaslik", seciliDil);

            sTransferLisansOK = dilDosyasi.DegerAl("lisansTransferTool_sTransferLisansOK", seciliDil).Replace("<br>", "\n");
            sTransferLisansOKBaslik = dilDosyasi.DegerAl("lisansTransferTool_sTransferLisansOKBaslik", seciliDil);

            sTransferLisansBulunamadi = dilDosyasi.DegerAl("lisansTransferTool_sTransferLisansBulunamadi", seciliDil).Replace("<br>", "\n");
            sTransferLisansBulunamadiBaslik = dilDosyasi.DegerAl("lisansTransferTool_sTransferLisansBulunamadiBaslik", seciliDil);

            sTransferInHata = dilDosyasi.DegerAl("lisansTransferTool_sTransferInHata", seciliDil).Replace("<br>", "\n");
            sTransferInHataBaslik = dilDosyasi.DegerAl("lisansTransferTool_sTransferInHataBaslik", seciliDil);

            sTransferOutYapilmamis = dilDosyasi.DegerAl("lisansTransferTool_sTransferOutYapilmamis", seciliDil).Replace("<br>", "\n");
            sTransferOutYapilmamisBaslik = dilDosyasi.DegerAl("lisansTransferTool_sTransferOutYapilmamisBaslik", seciliDil);

            sAciklamaStep2LisansVer = dilDosyasi.DegerAl("lisansTransferTool_sAciklamaStep2LisansVer", seciliDil).Replace("<br>", "\n");

            sLisansVerSure = dilDosyasi.DegerAl("lisansTransferTool_sLisansVerSure", seciliDil).Replace("<br>", "\n");
            sLisansVerSureBaslik = dilDosyasi.DegerAl("lisansTransferTool_sLisansVerSureBaslik", seciliDil);

            sLisansVerOK = dilDosyasi.DegerAl("lisansTransferTool_sLisansVerOK", seciliDil).Replace("<br>", "\n");
            sLisansVerOKBaslik = dilDosyasi.DegerAl("lisansTransferTool_sLisansVerOKBaslik", seciliDil);

            sTransferOutYapilmis = dilDosyasi.DegerAl("lisansTransferTool_sTransferOutYapilmis", seciliDil).Replace("<br>", "\n");
            sTransferOutYapilmisBaslik = dilDosyasi.DegerAl("lisansTransferTool_sTransferOutYapilmisBaslik", seciliDil);

            sTransferOutHata = dilDosyasi.DegerAl("lisansTransferTool_sTransferOutHata", seciliDil).Replace("<br>", "\n");
            sTransferOutHataBaslik = dilDosyasi.DegerAl("lisansTransferTool_sTransferOutHataBaslik", seciliDil);
        }


        /// <summary>
        /// Sets each control's state for the current page. In the LisansAl flow, any page number
        /// other than 1 or 2 gets the page 3 layout. The Next button's caption comes from here, not
        /// from diliYukle.
        /// </summary>
        private void SayfaSayisinaGoreDuzenlemeleriYap()
        {

            if (islemTipi == LisansYonetimForm.TransferTipi.LisansAl)
            {
                if (sayfano == 1)
                {
                    simpleButtonPrev.Enabled = false;
                    labelControlAciklama.Text = sAciklamaStep1;
                    textEditFolder.Enabled = true;
                    simpleButtonBrowse.Enabled = true;
                    simpleButtonNext.Text = sSonraki;
                }
                else if (sayfano == 2)
                {
                    simpleButtonPrev.Enabled = true;
                    labelControlAciklama.Text = sAciklamaStep2;
                    textEditFolder.Enabled = false;
                    simpleButtonBrowse.Enabled = false;
                    simpleButtonNext.Text = sSonraki;
                }
                else
                {
                    simpleButtonPrev.Enabled = true;
                    labelControlAciklama.Text = sAciklamaStep3;
                    textEditFolder.Enabled = true;
                    simpleButtonBrowse.Enabled = true;
                    simpleButtonNext.Text = sSonlandir;
                }
            }
            else
            {
                // This flow has no earlier page, so Prev is hidden rather than disabled and its
                // handler can never run here.
                simpleButtonPrev.Visible = false;
                labelControlAciklama.Text = sAciklamaStep2LisansVer;
                textEditFolder.Enabled = true;
                simpleButtonBrowse.Enabled = true;
                simpleButtonNext.Text = sSonlandir;
            }

        }

        private void simpleButtonBrowse_Click(object sender, EventArgs e)
        {
            DialogResult dr = folderBrowserDialogLisansTransfer.ShowDialog();

            // On Cancel the folder text is kept, and the path may also be typed in directly. Page
            // 2 disables the box but keeps its value, so RegisterLisans and LisansAl can see
            // different paths if the user edits it on page 3.
            if (dr == DialogResult.OK)
                textEditFolder.Text = folderBrowserDialogLisansTransfer.SelectedPath;

            return;
        }

        private void simpleButtonNext_Click(object sender, EventArgs e)
        {
            int res;

            if (islemTipi == LisansYonetimForm.TransferTipi.LisansAl)
            {
                // On page 1, RegisterLisans must return 0 before the wizard moves on. Page 2 only
                // advances without a call. Page 3 finishes with LisansAl.
                if (sayfano < 3)
                {
                    if (sayfano == 1)
                    {
                        res = lisans.RegisterLisans(textEditFolder.Text);
                        if (res == 0)
                        {
                            this.sayfano++;
                            SayfaSayisinaGoreDuzenlemeleriYap();
                        }
                        else if (res == -3 || res == -4)
                        {
                            if (MessageBox.Show(sTransferRegisterEdilmis, sTransferRegisterEdilmisBaslik
                            , MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                sayfano = 3;
                                SayfaSayisinaGoreDuzenlemeleriYap();
                            }
                        }
                        else
                        {
                            // Any other code is appended to the message so the user can report the
                            // number.
                            MessageBox.Show(sTransferRegisterHata + res.ToString(), sTransferRegisterHataBaslik
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        this.sayfano++;
                        SayfaSayisinaGoreDuzenlemeleriYap();
                    }
                }
                else
                {
                    res = lisans.LisansAl(textEditFolder.Text);
                    if (res == 0)
                    {
                        MessageBox.Show(sTransferLisansOK, sTransferLisansOKBaslik
                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Setting DialogResult before Close lets the caller tell a completed
                        // transfer from a form that was just closed.
                        this.DialogResult = DialogResult.OK;
                        this.Close();

                    }
                    else if (res == -4)
                    {
                        MessageBox.Show(sTransferLisansBulunamadi, sTransferLisansBulunamadiBaslik
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (res == -8)
                    {
                        MessageBox.Show(sTransferOutYapilmamis, sTransferOutYapilmamisBaslik
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Unlisted codes from LisansAl end up here, and the wizard stays on page 3
                        // so the user can retry with another folder.
                        MessageBox.Show(sTransferInHata + res.ToString(), sTransferInHataBaslik
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            //Lisans Ver
            else
            {
                // Nothing is called unless the user confirms this warning first. Cancel leaves the
                // form open without changes.
                if (MessageBox.Show(sLisansVerSure, sLisansVerSureBaslik, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    res = lisans.LisansVer(textEditFolder.Text);
                    if (res == 0)
                    {
                        MessageBox.Show(sLisansVerOK, sLisansVerOKBaslik
                        , MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else if (res == -2)
                    {
                        MessageBox.Show(sTransferLisansBulunamadi, sTransferLisansBulunamadiBaslik
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (res == -5)
                    {
                        MessageBox.Show(sTransferOutYapilmis, sTransferOutYapilmisBaslik
                        , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(sTransferOutHata + res.ToString(), sTransferOutHataBaslik
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
        }

        private void simpleButtonPrev_Click(object sender, EventArgs e)
        {
            // Prev is disabled on page 1, so the number never drops below 1. After the jump from
            // page 1 to page 3, Prev lands on page 2, not page 1.
            this.sayfano--;
            SayfaSayisinaGoreDuzenlemeleriYap();
            return;
        }

    }
}
