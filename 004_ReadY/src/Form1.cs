/*
 * Builds the main form. The constructor loads the settings and language files, queries stored
 * meters and charts, sets default dates and opens the SQLite database. It then starts a background
 * thread that shows the licence form and stores the licence's permission bits in yetkiSeviyesi.
 * Form1_Load waits for that thread and closes the application if initialization failed; otherwise
 * it calls YetkiSeviyesiniUygula, which hides every ribbon page, re-shows those whose bit is set
 * and derives level from the low ten bits. LevelKontroluYap compares the stored meter count with
 * the per-level limit in levelSayacSayilari, and the timer starts only after these steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using XMLArayuz;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;

using System.Data.SQLite;

using PrinterTEDAS;

using GemBox.Spreadsheet;

using log4net;
using log4net.Config;

namespace ReadY
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Default option for continuous load profile reading.
        /// </summary>
        private YukProfiliSurekiOkumaSecenekleri yukProfiliSurekiOkumaSecenekleri = YukProfiliSurekiOkumaSecenekleri.GundeBir;

        /// <summary>
        /// Maximum meter count per licence level, indexed by level 0 through 9. A 0 entry means no
        /// limit, which getLevelaGoreSayacYetkisi shows as the unlimited text; LevelKontroluYap
        /// returns true for level 9 without reading it.
        /// </summary>
        private int[] levelSayacSayilari = new int[]{5, 10, 15, 20, 30, 40, 50, 70, 90, 0};

        /// <summary>
        /// Decides which ribbon page is selected at the end of YetkiSeviyesiniUygula; any value
        /// containing "SERI" selects the serial page when that page is visible.
        /// </summary>
        private string seciliSayacHaberlesmeTipi = "SERI"; //default olarak bu deger alinacak

        bool yukProfiliOkunuyor = false;

        string aktifSayacSifresi = "";
        bool dur = false;

        private bool birDortDisindaDegerGirildi = false;
        private bool birdenFazlaKarakterGirildi = false;

        /// <summary>
        /// Order matters here. The settings and language XML files must be opened before
        /// IlkAyarlariAl reads main_dil into seciliDil, and both DiliYukle and the EndeksIslemleri
        /// constructor need seciliDil. Any exception sets kapat so that Form1_Load closes the form,
        /// but the licence thread is still started and receives kapat.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            try
            {
                // Both paths are relative to the application's startup folder.
                dilDosyasiLocation = Application.StartupPath + "/dilpaketi/diller.xml";
                ayarlarDosyasiLocation = Application.StartupPath + "/init/Ayarlar.xml";
                ayarlarDosyasi = new XmlDosyasi(ayarlarDosyasiLocation);
                mevcutDilDosyasi = new XmlDosyasi(dilDosyasiLocation);

                veriTabaniIslemleri = new VeriTabaniIslemleri();

                //parametreler set ediliyor
                veriTabaniIslemleri.setDilDosyasiLocation(dilDosyasiLocation);

                IlkAyarlariAl();

                DiliYukle();

                saveFileDialog1.InitialDirectory = Application.StartupPath + "/Results";
                openFileDialog1.InitialDirectory = Application.StartupPath + "/Results";

                // Single reading is the starting mode.
                okumaSekli = OkumaSekli.Tek;

                this.Width = 1100;

                TumSayaclariSorgula();
                AnalizEdilecekSayaclariSorgula();
                TumCizelgeleriSorgula();

                endeksIslemleri = new EndeksIslemleri(seciliDil, dilDosyasiLocation);

                tarih = new YukProfiliKaydi();

                barEditItemBaslangicTarihi.EditValue = DateTime.Today;
                DateTime d = DateTime.Today;
                // The default range ends at 23:59 today and starts at midnight, so it covers the
                // whole current day.
                d = d.AddHours(23);
                d = d.AddMinutes(59);
                barEditItemBitisTarihi.EditValue = d;

                // Default profile reading time is 10:00, stored as its TimeOfDay text "10:00:00".
                DateTime dt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 10, 0, 0);
                barEditItemProfilOkumaSaati.EditValue = dt.TimeOfDay.ToString();

                dateTimePickerOSFTarihi.Value = DateTime.Now;

                barEditItemGosterimSecenekleri.EditValue = repositoryItemComboBoxGosterimSecenekleri.Items[0];

                GrafikLayoutControl();

                String veritabaniAdres = Application.StartupPath + "/ready.s3db";
                // The SQLite file also lives in the startup folder.
                db = new SQLiteDatabase(veritabaniAdres);

                chartControl1.Dock = DockStyle.Fill;
                splitContainerControlMain.Dock = DockStyle.Fill;

                // Reached only when every initialization step above succeeded.
                kapat = false;
            }
            catch (Exception ee)
            {
                log.Error("Form1 initialize olurken hata olustu. " + ee.StackTrace);

                kapat = true;
            }
            //lisans kontrolu yapilacak
            try
            {
                // The thread is kept in the shared field t so that Form1_Load can Join it;
                // configuration threads later reuse the same field.
                t = new Thread(() =>
                {
                    LisansKontrolEt();
                });
                t.Start();

            }
            catch (Exception ec)
            {
                log.Error("Lisans kontrol edilirken hata olustu. " + ec.StackTrace);
            }

        }

        /// <summary>
        /// Runs on the background thread started by the constructor. yetkiSeviyesi starts at 0, so
        /// an exception leaves no permission bits set. The licence form's LisansKontrolEt fills it
        /// by reference, and a nonzero return code clears it again, which hides every feature.
        /// </summary>
        private void LisansKontrolEt()
        {
            try
	        {
                DialogResult res = DialogResult.Abort;
                this.yetkiSeviyesi = 0;
                this.lisansKontrolForm = new LisansKontrolForm();
                this.lisansKontrolForm.FormuIlklendir(seciliDil, dilDosyasiLocation);
                this.lisansKontrolForm.Show();
                this.lisansKontrolForm.Refresh();

                int ret = this.lisansKontrolForm.LisansKontrolEt(ref res, ref this.yetkiSeviyesi, this.kapat);

                if (ret != 0)
                    this.yetkiSeviyesi = 0;

                // Keeps the licence form visible for four seconds before hiding it; Form1_Load
                // waits for this thread, so startup is delayed by at least that long.
                Thread.Sleep(4000);

                this.lisansKontrolForm.Hide();
            
	        }
	        catch (Exception ec)
	        {
                log.Error("LisansKontrolEt de hata olustu" + ec.StackTrace);
	        }
        }

        /// <summary>
        /// Returns the meter limit for the current level as text, or the localized unlimited text
        /// when the table holds 0. For example, level 2 gives "15" and level 9 gives sSinirsiz.
        /// </summary>
        private string getLevelaGoreSayacYetkisi()
        {
            if(this.levelSayacSayilari[this.level] == 0)
                return sSinirsiz;
            return "" + this.levelSayacSayilari[this.level];
        }

        /// <summary>
        /// uygulamanin açýlýþýndaki yetki seviyesine göre form üzerindeki özellikleri açmak veya karartmak amacýyla kullanýlan metot
        /// </summary>
        private void YetkiSeviyesiniUygula()
        {
            // Bit masks for the licence word: the high bits gate transports and feature pages, and
            // bits 0 through 9 are the viewing permissions that are summed into level.
            int DLMS_SLM = (int) Math.Pow(2, 31);
            int DLMS_ETH = (int) Math.Pow(2, 30);
            int DLMS_GPRS = (int) Math.Pow(2, 29);
            int SLAVE_SAYAC_YONETIMI = (int) Math.Pow(2, 28);
            int YUK_PROFILI = (int) Math.Pow(2, 26);
            int HASSAS_ZAMAN_SENKRONIZASYONU = (int)Math.Pow(2, 27);
            int KADEME_ATLAMA = (int) Math.Pow(2, 25);
            int CALLAREX_TARIFE = (int) Math.Pow(2, 23);

            int OKUMA_PROFILI_GORUNTULEME = (int)Math.Pow(2, 0);
            int TARIFE_GORUNTULEME = (int)Math.Pow(2, 1);
            int ISTATISTIK_GORUNTULEME = (int)Math.Pow(2, 2);
            int ANLIK_DEGERLER_GORUNTULEME = (int)Math.Pow(2, 3);
            int KALES_KOL_VERILERI_GORUNTULEME = (int)Math.Pow(2, 4);
            int UC_FAZ_GERILIM_AKIM_GORUNTULEME = (int)Math.Pow(2, 5);
            int ESIK_PARAMETRELERI_GORUNTULEME = (int)Math.Pow(2, 6);
            int TARIHSEL_VERILER_GORUNTULEME = (int)Math.Pow(2, 7);
            int UC_FAZ_GUC_VERILERI_GORUNTALEME = (int)Math.Pow(2, 8);
            int DIGER_BILGILER_GORUNTULEME = (int)Math.Pow(2, 9);

            // Each viewing bit adds its own value, so level equals yetkiSeviyesi with only bits
            // 0–9 kept. For example, bits 0 and 1 set give 1 + 2 = 3, whose limit in
            // levelSayacSayilari is 20 meters.
            level = 0;

            if ( ( yetkiSeviyesi & OKUMA_PROFILI_GORUNTULEME ) == OKUMA_PROFILI_GORUNTULEME ) 
            {
                level += 1;
            }
            if ((yetkiSeviyesi & TARIFE_GORUNTULEME) == TARIFE_GORUNTULEME)
            {
                level += 2;
            }
            if ((yetkiSeviyesi & ISTATISTIK_GORUNTULEME) == ISTATISTIK_GORUNTULEME)
            {
                level += 4;
            }
            if ((yetkiSeviyesi & ANLIK_DEGERLER_GORUNTULEME) == ANLIK_DEGERLER_GORUNTULEME)
            {
                level += 8;
            }
            if ((yetkiSeviyesi & KALES_KOL_VERILERI_GORUNTULEME) == KALES_KOL_VERILERI_GORUNTULEME)
            {
                level += 16;
            }
            if ((yetkiSeviyesi & UC_FAZ_GERILIM_AKIM_GORUNTULEME) == UC_FAZ_GERILIM_AKIM_GORUNTULEME)
            {
                level += 32;
            }
            if ((yetkiSeviyesi & ESIK_PARAMETRELERI_GORUNTULEME) == ESIK_PARAMETRELERI_GORUNTULEME)
            {
                level += 64;
            }
            if ((yetkiSeviyesi & TARIHSEL_VERILER_GORUNTULEME) == TARIHSEL_VERILER_GORUNTULEME)
            {
                level += 128;
            }
            if ((yetkiSeviyesi & UC_FAZ_GUC_VERILERI_GORUNTALEME) == UC_FAZ_GUC_VERILERI_GORUNTALEME)
            {
                level += 256;
            }
            if ((yetkiSeviyesi & DIGER_BILGILER_GORUNTULEME) == DIGER_BILGILER_GORUNTULEME)
            {
                level += 512;
            }

            Console.WriteLine("LEVEL = " + level);

            // Everything starts hidden and unchecked, so a page or option appears only if one of
            // the permission blocks below turns it on.
            ribbonPageSeri.Visible = false;
            ribbonPageSayacKayit.Visible = false;
            ribbonPageYukProfili.Visible = false;
            ribbonPageCallarexKonfigurasyon.Visible = false;
            ribbonPageGroupSeriAyarlar.Visible = false;
            ribbonPageGroupETHGPRSAyarlar.Visible = false;
            ribbonPageETHGPRS.Visible = false;
            barCheckItemETH.Checked = false;
            barCheckItemGPRS.Checked = false;
            barCheckItemSayacKayitSERI.Checked = false;
            barCheckItemSayacKayitETH.Checked = false;
            barCheckItemSayacKayitGPRS.Checked = false;
            ribbonPageGroupKayitliSayac.Visible = false;
            ribbonPageGroupETHGPRSKayitliSayac.Visible = false;

            barCheckItemETH.Visibility = BarItemVisibility.Never;
            barCheckItemGPRS.Visibility = BarItemVisibility.Never;

            barCheckItemSayacKayitSERI.Visibility = BarItemVisibility.Never;
            barCheckItemSayacKayitETH.Visibility = BarItemVisibility.Never;
            barCheckItemSayacKayitGPRS.Visibility = BarItemVisibility.Never;

            ribbonPageAyrintiliVeriAnalizi.Visible = false;
            ribbonPageGroupOkumaCizelgesi.Visible = false;
            chartControl1.Visible = false;
            barStaticItemBos.Visibility = BarItemVisibility.Always;

            // Cleared before refilling so that a repeated call does not append the meter brand
            // list twice.
            repositoryItemComboBox6.Items.Clear();


            // Single-transport blocks run first. The combined blocks after them override the check
            // and visibility states when more than one transport bit is set, so this order decides
            // the final state.
            if ((yetkiSeviyesi & DLMS_SLM) == DLMS_SLM)
            {
                ribbonPageSeri.Visible = true;
                ribbonPageGroupSeriAyarlar.Visible = true;
                ribbonPageGroupETHGPRSAyarlar.Visible = false;
                barCheckItemSayacKayitSERI.Checked = true;
                barCheckItemSayacKayitETH.Checked = false;
                barCheckItemSayacKayitGPRS.Checked = false;

                barCheckItemSayacKayitSERI.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitETH.Visibility = BarItemVisibility.Never;
                barCheckItemSayacKayitGPRS.Visibility = BarItemVisibility.Never;

                barCheckItemChangeSayacKayit();
                
                Thread.Sleep(200);
            }
            if ((yetkiSeviyesi & DLMS_ETH) == DLMS_ETH)
            {
                ribbonPageETHGPRS.Visible = true;
                ribbonPageGroupEHTGPRSHaberlesmeTipi.Visible = false;

                barCheckItemETH.Checked = true;

                barCheckItemETH.Visibility = BarItemVisibility.Never;
                barCheckItemGPRS.Visibility = BarItemVisibility.Never;

                barCheckItemChange();

                ribbonPageGroupSeriAyarlar.Visible = false;
                ribbonPageGroupETHGPRSAyarlar.Visible = true;
                // Page title for the Ethernet-only case comes from the language file in the
                // selected language.
                ribbonPageETHGPRS.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ETH_ribbonPageETHGPRS.Text", seciliDil);
                barCheckItemSayacKayitETH.Checked = true;
                barCheckItemSayacKayitSERI.Checked = false;
                barCheckItemSayacKayitGPRS.Checked = false;

                barCheckItemSayacKayitSERI.Visibility = BarItemVisibility.Never;
                barCheckItemSayacKayitETH.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitGPRS.Visibility = BarItemVisibility.Never;

                barCheckItemChangeSayacKayit();
                
                Thread.Sleep(200);
            }
            if ((yetkiSeviyesi & DLMS_GPRS) == DLMS_GPRS)
            {
                ribbonPageETHGPRS.Visible = true;
                ribbonPageGroupEHTGPRSHaberlesmeTipi.Visible = false;

                barCheckItemGPRS.Checked = true;

                barCheckItemGPRS.Visibility = BarItemVisibility.Always;
                barCheckItemETH.Visibility = BarItemVisibility.Never;

                barCheckItemChange();

                ribbonPageGroupSeriAyarlar.Visible = false;
                ribbonPageGroupETHGPRSAyarlar.Visible = true;
                ribbonPageETHGPRS.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_GPRS_ribbonPageETHGPRS.Text", seciliDil);

                barCheckItemSayacKayitETH.Checked = false;
                barCheckItemSayacKayitSERI.Checked = false;
                barCheckItemSayacKayitGPRS.Checked = true;

                barCheckItemSayacKayitSERI.Visibility = BarItemVisibility.Never;
                barCheckItemSayacKayitETH.Visibility = BarItemVisibility.Never;
                barCheckItemSayacKayitGPRS.Visibility = BarItemVisibility.Always;

                barCheckItemChangeSayacKayit();
                
                Thread.Sleep(200);
            }
            // Serial plus Ethernet: serial registration stays checked, and both the serial and
            // Ethernet registration options are offered.
            if ((yetkiSeviyesi & DLMS_SLM) == DLMS_SLM && (yetkiSeviyesi & DLMS_ETH) == DLMS_ETH)
            {
                barCheckItemETH.Checked = true;
                barCheckItemETH.Visibility = BarItemVisibility.Always;
                barCheckItemGPRS.Visibility = BarItemVisibility.Never;

                barCheckItemChange();

                barCheckItemSayacKayitSERI.Checked = true;
                barCheckItemSayacKayitETH.Checked = false;
                barCheckItemSayacKayitGPRS.Checked = false;
                
                barCheckItemSayacKayitSERI.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitETH.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitGPRS.Visibility = BarItemVisibility.Never;

                ribbonPageGroupEHTGPRSHaberlesmeTipi.Visible = false;

                barCheckItemChangeSayacKayit();

                Thread.Sleep(200);
            }
            // Serial plus GPRS: serial registration stays checked, and the GPRS option is offered
            // alongside it.
            if ((yetkiSeviyesi & DLMS_SLM) == DLMS_SLM && (yetkiSeviyesi & DLMS_GPRS) == DLMS_GPRS)
            {
                ribbonPageGroupEHTGPRSHaberlesmeTipi.Visible = false;
                barCheckItemGPRS.Checked = true;

                barCheckItemGPRS.Visibility = BarItemVisibility.Always;
                barCheckItemETH.Visibility = BarItemVisibility.Never;

                barCheckItemChange();

                barCheckItemSayacKayitSERI.Checked = true;
                barCheckItemSayacKayitETH.Checked = false;
                barCheckItemSayacKayitGPRS.Checked = false;
                
                barCheckItemSayacKayitSERI.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitETH.Visibility = BarItemVisibility.Never;
                barCheckItemSayacKayitGPRS.Visibility = BarItemVisibility.Always;

                barCheckItemChangeSayacKayit();

                Thread.Sleep(200);
            }
            // Ethernet plus GPRS shows the transport choice group, with Ethernet checked as the
            // default.
            if ((yetkiSeviyesi & DLMS_ETH) == DLMS_ETH && (yetkiSeviyesi & DLMS_GPRS) == DLMS_GPRS)
            {
                ribbonPageGroupEHTGPRSHaberlesmeTipi.Visible = true;

                barCheckItemETH.Checked = true;
                barCheckItemGPRS.Checked = false;

                barCheckItemETH.Visibility = BarItemVisibility.Always;
                barCheckItemGPRS.Visibility = BarItemVisibility.Always;

                barCheckItemChange();

                ribbonPageETHGPRS.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ribbonPageETHGPRS.Text", seciliDil);

                barCheckItemSayacKayitETH.Checked = false;
                barCheckItemSayacKayitETH.Checked = true;
                barCheckItemSayacKayitGPRS.Checked = false;

                barCheckItemSayacKayitSERI.Visibility = BarItemVisibility.Never;
                barCheckItemSayacKayitETH.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitGPRS.Visibility = BarItemVisibility.Always;

                barCheckItemChangeSayacKayit();
                
                Thread.Sleep(200);
            }
            // All three transports: every registration option is visible and serial is checked.
            if ((yetkiSeviyesi & DLMS_SLM) == DLMS_SLM && (yetkiSeviyesi & DLMS_ETH) == DLMS_ETH && (yetkiSeviyesi & DLMS_GPRS) == DLMS_GPRS)
            {
                barCheckItemSayacKayitSERI.Checked = true;
                barCheckItemSayacKayitETH.Checked = false;
                barCheckItemSayacKayitGPRS.Checked = false;
  
                barCheckItemSayacKayitSERI.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitETH.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitGPRS.Visibility = BarItemVisibility.Always;

                barCheckItemChangeSayacKayit();

                Thread.Sleep(200);
            } //end if	

            //kayitli sayac sorgula yetkisi kontrol ediliyor
            if ((yetkiSeviyesi & SLAVE_SAYAC_YONETIMI) == SLAVE_SAYAC_YONETIMI)
            {
                ribbonPageSayacKayit.Visible = true;
                ribbonPageGroupKayitliSayac.Visible = true;
                ribbonPageGroupETHGPRSKayitliSayac.Visible = true;

                Thread.Sleep(200);
            }

            // The precise time synchronization bit extends the brand list from four to seven
            // entries and also opens the registration page with its serial settings group.
            if ((yetkiSeviyesi & HASSAS_ZAMAN_SENKRONIZASYONU) == HASSAS_ZAMAN_SENKRONIZASYONU)
            {
                repositoryItemComboBox6.Items.AddRange(new object[] { "ITRON (Actaris)", "Kohler", "Makel", "Callarex", "Elster", "Landis & Gyr", "None" });

                ribbonPageSayacKayit.Visible = true;
                ribbonPageGroupSeriAyarlar.Visible = true;
                ribbonPageGroupKayitliSayac.Visible = true;
                ribbonPageGroupETHGPRSKayitliSayac.Visible = true;
            }
            else
            {
                repositoryItemComboBox6.Items.AddRange(new object[] { "Kohler", "Makel", "Callarex", "None" });
            }

            // The load profile bit opens its own page and the registration page, with all three
            // registration options visible and serial checked.
            if ((yetkiSeviyesi & YUK_PROFILI) == YUK_PROFILI)
            {
                ribbonPageYukProfili.Visible = true;
                ribbonPageSayacKayit.Visible = true;  
                ribbonPageGroupSeriAyarlar.Visible = true;
                ribbonPageGroupKayitliSayac.Visible = true;
                ribbonPageGroupETHGPRSKayitliSayac.Visible = true;

                barCheckItemSayacKayitSERI.Checked = true;
                barCheckItemSayacKayitETH.Checked = false;
                barCheckItemSayacKayitGPRS.Checked = false;

                barCheckItemSayacKayitSERI.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitETH.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitGPRS.Visibility = BarItemVisibility.Always;

                Thread.Sleep(200);
            }

            // This bit reveals the detailed analysis page, its reading chart group and the chart
            // control.
            if ((yetkiSeviyesi & KADEME_ATLAMA) == KADEME_ATLAMA)
            {
                ribbonPageAyrintiliVeriAnalizi.Visible = true;
                ribbonPageGroupOkumaCizelgesi.Visible = true;
                chartControl1.Visible = true;

                Thread.Sleep(200);
            }

            // The Callarex configuration page also needs the registration page, since commands act
            // on a stored meter.
            if ((yetkiSeviyesi & CALLAREX_TARIFE) == CALLAREX_TARIFE)
            {
                ribbonPageCallarexKonfigurasyon.Visible = true;
                ribbonPageSayacKayit.Visible = true;
                ribbonPageGroupSeriAyarlar.Visible = true;
                ribbonPageGroupKayitliSayac.Visible = true;
                ribbonPageGroupETHGPRSKayitliSayac.Visible = true;

                barCheckItemSayacKayitSERI.Checked = true;
                barCheckItemSayacKayitETH.Checked = false;
                barCheckItemSayacKayitGPRS.Checked = false;

                barCheckItemSayacKayitSERI.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitETH.Visibility = BarItemVisibility.Always;
                barCheckItemSayacKayitGPRS.Visibility = BarItemVisibility.Always;

                Thread.Sleep(200);
            }


            //form arayuzu degerleri ayarlaniyor
            if (!ribbonPageSeri.Visible && !ribbonPageETHGPRS.Visible && !ribbonPageYukProfili.Visible && !ribbonPageCallarexKonfigurasyon.Visible)
            {
                // None of the four main pages is permitted, so the work area is hidden entirely.
                splitContainerControlMain.Visible = false;
            }
            else
            {
                splitContainerControlMain.Visible = true;

                Thread.Sleep(1000);

                // First choice is the serial page when it is visible and the stored type contains
                // SERI. Next, an exact ETH or GPRS match selects the ETH/GPRS page with the
                // matching check item. Otherwise the first visible page in the listed order is
                // chosen, falling back to the ETH/GPRS page.
                if (ribbonPageSeri.Visible && seciliSayacHaberlesmeTipi.Contains("SERI"))
                {
                    ribbonControlMain.SelectedPage = ribbonPageSeri;
                }
                else if (seciliSayacHaberlesmeTipi == "ETH")
                {
                    ribbonControlMain.SelectedPage = ribbonPageETHGPRS;
                    barCheckItemETH.Checked = true;
                    barCheckItemChange();
                }
                else if (seciliSayacHaberlesmeTipi == "GPRS")
                {
                    ribbonControlMain.SelectedPage = ribbonPageETHGPRS;
                    barCheckItemGPRS.Checked = true;
                    barCheckItemChange();
                }
                else
                {
                    if (ribbonPageSeri.Visible)
                    {
                        ribbonControlMain.SelectedPage = ribbonPageSeri;
                    }
                    else if (ribbonPageETHGPRS.Visible)
                    {
                        ribbonControlMain.SelectedPage = ribbonPageETHGPRS;
                    }
                    else if (ribbonPageYukProfili.Visible)
                    {
                        ribbonControlMain.SelectedPage = ribbonPageYukProfili;
                    }
                    else if (ribbonPageCallarexKonfigurasyon.Visible)
                    {
                        ribbonControlMain.SelectedPage = ribbonPageCallarexKonfigurasyon;
                    }
                    else
                    {
                        ribbonControlMain.SelectedPage = ribbonPageETHGPRS;
                    }
                }
            }
        }

        /// <summary>
        /// gordugu yarar: program giriþindeki lisans ile elimizdeki yetkilendirmeler karþýlaþtýrýlarak, bir yetki aþýmýnýn olup olmadýðý tespit edilmektedir.
        /// bir sýnýf ölçüde, java uygulamalarýndaki catch icindeki kýsým gibi degerlendirilmektedir.
        /// </summary>
        /// <param name="tip">1 ise:gelen sayac kaydý yapilmaksýzýn sadece sorgula butonuna basinca.
        ///                   2 ise:sayac kaydý da yapilacak demektir. boyle olmasinin sebebi sayac kaydý islemi 
        ///                       sorgula butonu ile baslatilirken sayac_kaydi iþlemini tekrar baslatma gereksiniminin 
        ///                       olmamasindan ortaya cikmistir.</param>
        private bool LevelKontroluYap(int tip)
        {
            // Counts the stored meters listed in repositoryItemComboBox7; with tip 2 one more is
            // added for the meter about to be saved. Levels 0–8 return false when the count
            // exceeds that level's limit, while level 9 and any value outside 0–9 return true. For
            // example, level 3 with 20 meters gives true for tip 1 (20 is not above 20) and false
            // for tip 2 (21).
            int sayacSayisi = this.repositoryItemComboBox7.Items.Count;

            if (tip == 2)
                sayacSayisi++;

            if (level == 0 && sayacSayisi > this.levelSayacSayilari[0])
            {
                return false;
            }
            else if (level == 1 && sayacSayisi > this.levelSayacSayilari[1])
            {
                return false;
            }
            else if (level == 2 && sayacSayisi > this.levelSayacSayilari[2])
            {
                return false;
            }
            else if (level == 3 && sayacSayisi > this.levelSayacSayilari[3])
            {
                return false;
            }
            else if (level == 4 && sayacSayisi > this.levelSayacSayilari[4])
            {
                return false;
            }
            else if (level == 5 && sayacSayisi > this.levelSayacSayilari[5])
            {
                return false;
            }
            else if(level == 6 && sayacSayisi > this.levelSayacSayilari[6])
            {
                return false;
            }
            else if (level == 7 && sayacSayisi > this.levelSayacSayilari[7])
            {
                return false;
            }
            else if (level == 8 && sayacSayisi > this.levelSayacSayilari[8])
            {
                return false;
            }
            else if (level == 9)
            {
                return true;
            }
            else
            {
                return true;
            }
        }

        private bool DLMSKontrolEt()
        {
            // Returns true exactly when bit 27 of yetkiSeviyesi is set.
            int YUK_PROFILI = (int)Math.Pow(2, 27);

            if ((yetkiSeviyesi & YUK_PROFILI) == YUK_PROFILI)
            {
                return true;
            }

            return false;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Waits for the licence thread so that yetkiSeviyesi is final before permissions are
            // applied.
            if (t.IsAlive)
            {
                t.Join();
            }

            // Set by the constructor when initialization failed; the form closes and the
            // application exits.
            if (kapat)
            {
                this.Close();
                Application.Exit();
            }
            else
            {
                try
                {
                    this.YetkiSeviyesiniUygula();

                    // Shows a warning with the level and its meter limit when stored meters exceed
                    // that limit; the form stays usable.
                    if (!this.LevelKontroluYap(1))
                        MessageBox.Show(String.Format("{0}={1}. {2}={3} {4}",
                                                sLisansSeviyeniz, level,
                                                sSeviyeyeGoreMaksimumSayacYetkiniz, getLevelaGoreSayacYetkisi(), sLevelUyarisi), 
                                                sLisanslandirmaHatasiBaslik, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	            }
	            catch (Exception ex)
	            {
                    this.log.Error("YetkiSeviyesiniUygula metodunda hata oldu " + ex.StackTrace);

                    MessageBox.Show(sLisanslandirmaHatasi, sLisanslandirmaHatasiBaslik, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Returning here means the timer below is never started.
                    return;
	            }

            }

            //form hic olmadan timer baslatilmak istendiginde Invoke hatasina yanit olarak alinan hatalar: 09.01.2013
            try
            {
                // The timer starts last, once the form exists, and ticks every 1000 ms.
                this.timer1.Interval = 1000;
                this.timer1.Enabled = true;
                this.timer1.Start();
            }
            catch (Exception ex)
            {
                this.log.Error("timer initialize edilirken hata oldu " + ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Called from the constructor after the settings file is open. It hooks the
        /// EditValueChanging handlers of several editors, reads the language and splitter
        /// positions, fills the COM port list and sets default serial values. Empty or non-numeric
        /// text in a splitter setting makes Convert.ToInt32 throw, and the catch then skips every
        /// later step.
        /// </summary>
        private void IlkAyarlariAl()
        {
            try
            {
                //bir sistem degerleri
                (this.barEditItemHedefHizSecim.Edit as RepositoryItemRadioGroup).EditValueChanging += new ChangingEventHandler(barEditItemHedefHizSecim_SelectedIndexChanging);

                //cok kademe okuma sekli
                (this.barEditItemContinuousRead.Edit as RepositoryItemCheckEdit).EditValueChanging += new ChangingEventHandler(barEditItemContinuousRead_SelectedIndexChanging);

                //yuk profili
                 (this.barEditItemBaslangicTarihi.Edit as RepositoryItemTextEdit).EditValueChanging += new ChangingEventHandler(barEditItemYukProfiliBaslangic_EditValueChanging);
                 (this.barEditItemBitisTarihi.Edit as RepositoryItemTextEdit).EditValueChanging += new ChangingEventHandler(barEditItemYukProfiliBitis_EditValueChanging);

                (this.barEditItemProfilOkumaSecenekRadioButonlari.Edit as RepositoryItemRadioGroup).EditValueChanging += new ChangingEventHandler(barEditItemProfilOkumaSecenekRadioButonlari_SelectedIndexChanging);

                // Read before DiliYukle and EndeksIslemleri, which both depend on the selected
                // language.
                this.seciliDil = ayarlarDosyasi.DegerAl("main_dil");

                this.mainSplitterPositionSeriETHGPRS = Convert.ToInt32(ayarlarDosyasi.DegerAl("main_mainSplitterPositionSeriETHGPRS"));
                this.mainSplitterPositionLoadProfile = Convert.ToInt32(ayarlarDosyasi.DegerAl("main_mainSplitterPositionLoadProfile"));
                this.mainSplitterPositionCALLAREXConfig = Convert.ToInt32(ayarlarDosyasi.DegerAl("main_mainSplitterPositionCALLAREXConfig"));

                string sDegerlerSplitterPositionSeriETHGPRS = ayarlarDosyasi.DegerAl("main_degerlerSplitterPositionSeriETHGPRS");
                // This is the only splitter setting with a fallback: when empty, it uses half the
                // container height.
                if (sDegerlerSplitterPositionSeriETHGPRS.Length > 0)
                    this.degerlerSplitterPositionSeriETHGPRS = Convert.ToInt32(ayarlarDosyasi.DegerAl("main_degerlerSplitterPositionSeriETHGPRS"));
                else
                    this.degerlerSplitterPositionSeriETHGPRS = splitContainerControlDegerler.Size.Height / 2;
                this.degerlerSplitterPositionLoadProfile = Convert.ToInt32(ayarlarDosyasi.DegerAl("main_degerlerSplitterPositionLoadProfile"));
                this.degerlerSplitterPositionCALLAREXConfig = Convert.ToInt32(ayarlarDosyasi.DegerAl("main_degerlerSplitterPositionCALLAREXConfig"));

                COMinit();

                // Pre-selects the last entry of the port list filled by COMinit, and leaves the
                // selection empty when no port is listed.
                int comSayisi = (barEditItemSeeCom.Edit as RepositoryItemComboBox).Items.Count;

                if (comSayisi > 0)
                    barEditItemSeeCom.EditValue = (barEditItemSeeCom.Edit as RepositoryItemComboBox).Items[comSayisi-1];

                // Default serial values: 300 baud start speed, comparison time 50, fixed target
                // speed enabled, and target speed 300.
                barEditItemIntBaud.EditValue = "300";
                barEditItemHizKarsilastirmaSuresi.EditValue = "50";
                barEditItemHedefHizSecim.EditValue = true;
                barEditItemHedefHiz.EditValue = "300";
                timeEdit.Time = DateTime.Now;
                dateEdit1.DateTime = DateTime.Today;

            }
            catch (Exception ex)
            {
                log.Error("IlkAyarlariAl da hata olustu" + ex.StackTrace);
            }
        }


    }
}
