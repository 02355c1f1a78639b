/*
 * Event handlers for the main form's ribbon. They lay out the split containers and tab pages for
 * each ribbon page, switch the interface language and thread culture, and open, save or print the
 * lines held in z.Lines. They also keep the ETH/GPRS/SERI check items in step with the meter
 * record read through veriTabaniIslemleri. Both a page change and a meter selection read that
 * record's HaberlesmeSekli and SayacTipi fields and set the check items. barCheckItemChange or
 * barCheckItemChangeSayacKayit then relabel or show the matching ribbon groups. Splitter positions
 * are kept in per-page fields when the user drags them and put back when the page changes.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using log4net;
using ReadY;
using DevExpress.LookAndFeel;
using DevExpress.XtraCharts;
using System.Globalization;
using System.Data.SQLite;
using System.Threading;

using PrinterTEDAS;
using DevExpress.XtraEditors;
using DrariNix.EzHdlc;

using GemBox.Spreadsheet;
using DevExpress.XtraBars;

using DrariNix.XmlPdu;
using DevExpress.XtraCharts.Printing;

namespace ReadY
{
    public partial class Form1 : Form
    {   
        /// <summary>
        /// Rebuilds the visible layout whenever the ribbon page changes. Each branch sets the split
        /// orientation, restores the splitter positions stored by the SplitterMoved handlers, and
        /// chooses which consumption, production, load-profile and Callarex tab pages exist. Any
        /// other page leaves the layout as it was.
        /// </summary>
        private void ribbonControlMain_SelectedPageChanged(object sender, EventArgs e)
        {
            try
            {
                // The status-bar captions are refreshed first, before any branch, so they update
                // even if the record lookup below throws.
                BarStaticItemInit(seciliDil);
                // The serial, ETH/GPRS, settings and meter-registration pages share one horizontal
                // layout showing the current and end-of-billing value tabs.
                if ((ribbonControlMain.SelectedPage == ribbonPageSeri) || (ribbonControlMain.SelectedPage == ribbonPageETHGPRS) || (ribbonControlMain.SelectedPage == ribbonPageAyarlar) || (ribbonControlMain.SelectedPage == ribbonPageSayacKayit))
                {
                    barEditItemContinuousRead.Visibility = BarItemVisibility.Always;
                    splitContainerControlMain.Horizontal = true;
                    splitContainerControlMain.SplitterPosition = mainSplitterPositionSeriETHGPRS;
                    splitContainerControlDegerler.SplitterPosition = degerlerSplitterPositionSeriETHGPRS;
                    splitContainerControlDegerler.Visible = true;
                    splitContainerControlMain.Visible = true;
                    xtraTabPageTuketimMevcut.PageVisible = true;
                    xtraTabPageTuketimEOB.PageVisible = true;
                    xtraTabPageUretimMevcut.PageVisible = true;
                    xtraTabPageUretimEOB.PageVisible = true;
                    xtraTabPageYukProfiliAnaliz.PageVisible = false;
                    xtraTabPageAnalizDegerleri.PageVisible = false;
                    xtraTabPageCallarexKonfigurasyon1.PageVisible = false;
                    xtraTabPageCallarexKonfigurasyon2.PageVisible = false;
                    // Any exception from the record lookup or its field reads falls to the catch
                    // below and is only logged, leaving the layout changes above in place.
                    int id = SeciliSayacinIdsiniAl();
                    DataRow mysayac = veriTabaniIslemleri.SayacSorgula(id);
                    String connType = Convert.ToString(mysayac["HaberlesmeSekli"]);
                    String sayacTipi = Convert.ToString(mysayac["SayacTipi"]);

                    // This page offers only two choices, so any connection string without "ETH"
                    // checks GPRS. A serial value such as "SERI" therefore shows GPRS here.
                    if (connType.Contains("ETH"))
                    {
                        barCheckItemETH.Checked = true;
                        barCheckItemGPRS.Checked = false;
                    }
                    else
                    {
                        barCheckItemETH.Checked = false;
                        barCheckItemGPRS.Checked = true;
                    }

                    // The registration page has three choices. "ETH" is tested first, so a string
                    // containing both "ETH" and "GPRS" selects ETH.
                    if (connType.Contains("ETH"))
                    {
                        barCheckItemSayacKayitETH.Checked = true;
                        barCheckItemSayacKayitGPRS.Checked = false;
                        barCheckItemSayacKayitSERI.Checked = false;
                    }
                    else if (connType.Contains("GPRS"))
                    {
                        barCheckItemSayacKayitETH.Checked = false;
                        barCheckItemSayacKayitGPRS.Checked = true;
                        barCheckItemSayacKayitSERI.Checked = false;
                    }
                    else
                    {
                        barCheckItemSayacKayitETH.Checked = false;
                        barCheckItemSayacKayitGPRS.Checked = false;
                        barCheckItemSayacKayitSERI.Checked = true;
                    }



                    // Only Actaris and Landis serial meters get the optical/RS choice. For the
                    // others the choice is hidden and its value forced to true. This matches
                    // IECOpeningSecenekleriniGosterKontrol, but it reads the type from the stored
                    // record instead of the edit item.
                    if (connType.Contains("SERI"))
                    {
                        if (sayacTipi.Contains("Actaris") || sayacTipi.Contains("Landis"))
                        {
                            barStaticItemSerialType.Visibility = BarItemVisibility.Always;
                            barEditItemOptikyadaRS.Visibility = BarItemVisibility.Always;

                        }
                        else
                        {
                            barStaticItemSerialType.Visibility = BarItemVisibility.Never;
                            barEditItemOptikyadaRS.Visibility = BarItemVisibility.Never;
                            barEditItemOptikyadaRS.EditValue = true;
                        }
                    }



                }
                else if (ribbonControlMain.SelectedPage == ribbonPageYukProfili)
                {
                    // Continuous reading is allowed on the load-profile page only while the
                    // reading-schedule group is visible. Otherwise it is switched back to false
                    // and hidden.
                    if (!ribbonPageGroupOkumaCizelgesi.Visible)
                    {
                        barEditItemContinuousRead.EditValue = false;
                        barEditItemContinuousRead.Visibility = BarItemVisibility.Never;
                    }
                    // The load-profile layout stacks the panels vertically, with its own stored
                    // splitter positions.
                    splitContainerControlMain.Horizontal = false;
                    splitContainerControlMain.SplitterPosition = mainSplitterPositionLoadProfile;
                    splitContainerControlDegerler.SplitterPosition = degerlerSplitterPositionLoadProfile;
                    splitContainerControlDegerler.Visible = true;
                    splitContainerControlMain.Visible = true;
                    xtraTabPageTuketimMevcut.PageVisible = false;
                    xtraTabPageTuketimEOB.PageVisible = false;
                    xtraTabPageUretimMevcut.PageVisible = false;
                    xtraTabPageUretimEOB.PageVisible = false;
                    xtraTabPageYukProfiliAnaliz.PageVisible = true;
                    xtraTabPageAnalizDegerleri.PageVisible = true;
                    xtraTabPageCallarexKonfigurasyon1.PageVisible = false;
                    xtraTabPageCallarexKonfigurasyon2.PageVisible = false;

                    // The selection moves to the pages just made visible, so neither tab control
                    // is left on a hidden page.
                    xtraTabControlTuketim.SelectedTabPage = xtraTabPageYukProfiliAnaliz;
                    xtraTabControlUretim.SelectedTabPage = xtraTabPageAnalizDegerleri;
                    ProfilTarihSecimSecenekleriniGuncelle();
                }
                else if (ribbonControlMain.SelectedPage == ribbonPageAyrintiliVeriAnalizi)
                {
                    // The detailed data analysis page uses neither split container, so both are
                    // hidden.
                    splitContainerControlMain.Visible = false;
                    splitContainerControlDegerler.Visible = false;
                }
                else if (ribbonControlMain.SelectedPage == ribbonPageCallarexKonfigurasyon)
                {

                    // The Callarex configuration layout is vertical like the load-profile one, but
                    // it shows only the two configuration tabs.
                    splitContainerControlMain.Horizontal = false;
                    splitContainerControlMain.SplitterPosition = mainSplitterPositionCALLAREXConfig;
                    splitContainerControlDegerler.SplitterPosition = degerlerSplitterPositionCALLAREXConfig;
                    splitContainerControlDegerler.Visible = true;
                    splitContainerControlMain.Visible = true;
              
                    xtraTabPageTuketimMevcut.PageVisible = false;
                    xtraTabPageTuketimEOB.PageVisible = false;
                    xtraTabPageUretimMevcut.PageVisible = false;
                    xtraTabPageUretimEOB.PageVisible = false;
                    xtraTabPageYukProfiliAnaliz.PageVisible = false;
                    xtraTabPageAnalizDegerleri.PageVisible = false;
                    xtraTabPageCallarexKonfigurasyon1.PageVisible = true;
                    xtraTabPageCallarexKonfigurasyon2.PageVisible = true;

                    xtraTabControlTuketim.SelectedTabPage = xtraTabPageCallarexKonfigurasyon1;
                    xtraTabControlUretim.SelectedTabPage = xtraTabPageCallarexKonfigurasyon2;
                }
            }
            catch (Exception err)
            {
                // Only the stack trace is appended to the message. The exception's message text is
                // not logged.
                log.Error("ribbonControlMain_SelectedPageChanged metodunda hata olustu" + err.StackTrace);
            }
        }

        /// <summary>
        /// Switches the interface to Turkish. The choice is stored under "main_dil" and the texts
        /// are reloaded, then the tr-TR culture is applied to both the current thread and
        /// Program.mainThread.
        /// </summary>
        private void barButtonItemTR_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            seciliDil = "TR";
            ayarlarDosyasi.DegerYaz("main_dil", seciliDil);
            DiliYukle();

            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("tr-TR");
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci; 

            // The picker's Format is saved before the culture change and assigned back after it,
            // then the picker is redrawn so its date text uses the new culture.
            DateTimePickerFormat eskiFormat = dateTimePickerOSFTarihi.Format;
            Program.mainThread.CurrentCulture = ci;
            Program.mainThread.CurrentUICulture = ci;
            dateTimePickerOSFTarihi.Format = eskiFormat;
            dateTimePickerOSFTarihi.Refresh();

            //Dil bilgisi degisiyor.
           
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(new System.Globalization.CultureInfo("tr-TR"));
            // A second redraw after the input language changes.
            dateTimePickerOSFTarihi.Refresh();

        }

        /// <summary>
        /// Mirrors the Turkish handler for en-US. Here Application.CurrentInputLanguage is also set
        /// before the culture change, as well as InputLanguage.CurrentInputLanguage after it.
        /// </summary>
        private void barButtonItemENG_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            seciliDil = "ENG";
            ayarlarDosyasi.DegerYaz("main_dil", seciliDil);
            DiliYukle();

            Application.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(new System.Globalization.CultureInfo("en-US"));
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci; 
            DateTimePickerFormat eskiFormat = dateTimePickerOSFTarihi.Format;
            Program.mainThread.CurrentCulture = ci;
            Program.mainThread.CurrentUICulture = ci;
            dateTimePickerOSFTarihi.Format = eskiFormat;
            dateTimePickerOSFTarihi.Refresh();
            //Dil bilgisi değişiyor.
            
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(new System.Globalization.CultureInfo("en-US"));
            dateTimePickerOSFTarihi.Refresh();
        }

        /// <summary>
        /// Switches between single and continuous reading. The caption is rebuilt from its base
        /// text each time, so the type suffixes never pile up.
        /// </summary>
        private void barEditItemContinuousRead_SelectedIndexChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            
            try
            {
                barStaticItemOkumaTipi.Caption = mevcutDilDosyasi.DegerAl("main_barStaticItemOkumaTipi.Caption", seciliDil);
                // Convert.ToBoolean returns false for a null NewValue, so a cleared value is
                // treated as single reading.
                if (!Convert.ToBoolean(e.NewValue))
                {
                    barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemOkumaTipi.Type_Single", seciliDil);
                    okumaSekli = OkumaSekli.Tek;
                    
                    // The profile schedule buttons follow the mode: false for single reading and
                    // true for continuous reading.
                    ProfilCizelgeButonlariniUpdate(false);
                }
                else
                {
                    barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemOkumaTipi.Type_Continuous", seciliDil);
                    okumaSekli = OkumaSekli.Surekli;
                    
                    ProfilCizelgeButonlariniUpdate(true);
                }
            }
            catch (Exception err)
            {
                log.Error("barEditItemContinuousRead_SelectedIndexChanging metodunda hata olustu" + err.StackTrace);
            }
        }

        /// <summary>
        /// Loads a chosen text file whole into z.Lines as a single element. Print and save later
        /// read z.Lines and need at least 7 entries there.
        /// </summary>
        private void barButtonItemOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK) // Test result.
            {
                using (TextReader textReader = new StreamReader(openFileDialog1.FileName))
                {
                    string input = textReader.ReadToEnd();
                    z.Lines = new string[] { input };
                    textReader.Close();
                }
            }
        }
         
        /// <summary>
        /// Opens the print options dialog only when z.Lines has at least 7 entries. Otherwise an
        /// error box is shown and nothing else happens.
        /// </summary>
        private void barButtonItemPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
            if (z.Lines.Length < 7)
            {
                MessageBox.Show(sYazdirmaHataMesaj, sYazdirmaHataBaslik, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // barEditItemKayitliSayaclar must hold a value here, because its EditValue is
                // converted with ToString and this handler has no catch.
                using (YazdirmaSecenekleriForm yazdirmaSecenekleriDialog = new YazdirmaSecenekleriForm(z.Lines, seciliDil, dilDosyasiLocation, barEditItemKayitliSayaclar.EditValue.ToString()))
                {
                    yazdirmaSecenekleriDialog.ShowDialog();
                }
            }
        }


        private void barButtonItemAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (About aboutForm = new About(seciliDil, dilDosyasiLocation))
            {
                aboutForm.ShowDialog();
            }
        }




        /// <summary>
        /// Shows the license dialog, then reads the authorization level back into yetkiSeviyesi by
        /// reference and applies it to the interface.
        /// </summary>
        private void barButtonItemLisans_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (LisansYonetimForm lisansForm = new LisansYonetimForm(seciliDil, dilDosyasiLocation, lisansKontrolForm))
            {
                lisansForm.ShowDialog();
            }
            lisansKontrolForm.AuthorizationAl(ref yetkiSeviyesi);
            try
            {
                YetkiSeviyesiniUygula();
                // If the level-1 check fails, a warning shows the current level and the maximum
                // meter count that level allows.
                if (!LevelKontroluYap(1))
                    MessageBox.Show(string.Format("{0}={1}. {2}={3} {4}", sLisansSeviyeniz, level, sSeviyeyeGoreMaksimumSayacYetkiniz, getLevelaGoreSayacYetkisi(), sLevelUyarisi), sLisanslandirmaHatasiBaslik, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception)
            {
                // Any exception while applying the level gives a generic licensing error box. The
                // exception itself is not logged.
                MessageBox.Show(sLisanslandirmaHatasi, sLisanslandirmaHatasiBaslik, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves z.Lines to a text file, using the same 7-entry minimum as printing.
        /// </summary>
        private void barButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (z.Lines.Length < 7)
            {
                MessageBox.Show(sKayitHatasiText, sKayitHatasiBaslik, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                string[] satirlar = z.Lines;
                saveFileDialog1.DefaultExt = "txt";
                saveFileDialog1.Filter = "Text Files(*.txt)|*.txt|All Files(*.*)|*.*";
                // The suggested file name starts with SLB_ for Actaris or LGZ_ for Landis. Any
                // other type uses the abbreviation that SayacVeriIslemleri reads from the lines.
                // The reading time is made file-name friendly: ':' becomes '_' and '/' becomes
                // '.', so "14:05" becomes "14_05".
                if (barEditItemSayacTipi.EditValue != null && barEditItemSayacTipi.EditValue.ToString().Contains("Actaris"))
                    saveFileDialog1.FileName = string.Format("SLB_{0}.txt", SayacVeriIslemleri.OkumaTarihZamaniAl(satirlar).Replace(':', '_').Replace('/', '.'));
                else if (barEditItemSayacTipi.EditValue != null && barEditItemSayacTipi.EditValue.ToString().Contains("Landis"))
                     saveFileDialog1.FileName = string.Format("LGZ_{0}.txt", SayacVeriIslemleri.OkumaTarihZamaniAl(satirlar).Replace(':', '_').Replace('/', '.'));
                else
                     saveFileDialog1.FileName = string.Format("{0}_{1}.txt", SayacVeriIslemleri.SayacTipiKisaltmaAl(satirlar), SayacVeriIslemleri.OkumaTarihZamaniAl(satirlar).Replace(':', '_').Replace('/', '.'));

                // Nothing is written unless the user confirms the dialog.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK) // Test result.
                {
                    using (TextWriter textWriter = new StreamWriter(saveFileDialog1.FileName))
                    {
                        // Each entry is written as its own line with WriteLine, so the file gets
                        // the platform's line endings.
                        for (int i = 0; i < satirlar.Length; i++)
                        {
                            textWriter.WriteLine(satirlar[i]);
                        }
                        textWriter.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Stores the main splitter position for the page group being shown, so
        /// ribbonControlMain_SelectedPageChanged can restore it later. Moves on pages not listed
        /// here are not stored.
        /// </summary>
        private void splitContainerControlMain_SplitterMoved(object sender, EventArgs e)
        {
            if ((ribbonControlMain.SelectedPage == ribbonPageSeri) || (ribbonControlMain.SelectedPage == ribbonPageETHGPRS) || (ribbonControlMain.SelectedPage == ribbonPageAyarlar))
            {
                mainSplitterPositionSeriETHGPRS = splitContainerControlMain.SplitterPosition;
            }
            else if (ribbonControlMain.SelectedPage == ribbonPageYukProfili)
            {
                mainSplitterPositionLoadProfile = splitContainerControlMain.SplitterPosition;
            }
            else if (ribbonControlMain.SelectedPage == ribbonPageCallarexKonfigurasyon)
            {
                mainSplitterPositionCALLAREXConfig = splitContainerControlMain.SplitterPosition;
            }
        }
 
  
        /// <summary>
        /// Same as the main splitter handler, but for the inner values splitter.
        /// </summary>
        private void splitContainerControlDegerler_SplitterMoved(object sender, EventArgs e)
        {
            if ((ribbonControlMain.SelectedPage == ribbonPageSeri) || (ribbonControlMain.SelectedPage == ribbonPageETHGPRS) || (ribbonControlMain.SelectedPage == ribbonPageAyarlar))
            {
                degerlerSplitterPositionSeriETHGPRS = splitContainerControlDegerler.SplitterPosition;
            }
            else if (ribbonControlMain.SelectedPage == ribbonPageYukProfili)
            {
                degerlerSplitterPositionLoadProfile = splitContainerControlDegerler.SplitterPosition;
            }
            else if (ribbonControlMain.SelectedPage == ribbonPageCallarexKonfigurasyon)
            {
                degerlerSplitterPositionCALLAREXConfig = splitContainerControlDegerler.SplitterPosition;
            }
        }

        /// <summary>
        /// Shows either the serial settings group or the ETH/GPRS settings group, based on the
        /// registration check items. Callers must set those Checked values before calling, because
        /// this method only reads them.
        /// </summary>
        private void barCheckItemChangeSayacKayit()
        {


            try
            {
                if (barCheckItemSayacKayitSERI.Checked)
                {
                    ribbonPageGroupETHGPRSAyarlar.Visible = false;
                    ribbonPageGroupSeriAyarlar.Visible = true;
                }
                else
                {
                    ribbonPageGroupETHGPRSAyarlar.Visible = true;
                    ribbonPageGroupSeriAyarlar.Visible = false;

                    // With SERI unchecked, the group caption comes from the language file: the ETH
                    // text when ETH is checked, otherwise the GPRS text. This includes the case
                    // where neither item is checked.
                    if (barCheckItemSayacKayitETH.Checked)
                        ribbonPageGroupETHGPRSAyarlar.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ETH_ribbonPageGroupETHGRSAyarlar.Text", seciliDil);
                    else
                        ribbonPageGroupETHGPRSAyarlar.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_GPRS_ribbonPageGroupETHGRSAyarlar.Text", seciliDil);

              }


            }
            catch (Exception err)
            {
                log.Error("barCheckItemChangeSayacKayit da hata olustu" + err.StackTrace);
            }
        }
        /// <summary>
        /// Relabels ribbonPageGroupETHGRSAyarlar from the language file, using ETH text when ETH is
        /// checked and GPRS text otherwise.
        /// </summary>
        private void barCheckItemChange()
        {
        


            try
            {
                if (barCheckItemETH.Checked)
                {
                    ribbonPageGroupETHGRSAyarlar.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ETH_ribbonPageGroupETHGRSAyarlar.Text", seciliDil);
                }
                else
                { 
                    ribbonPageGroupETHGRSAyarlar.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_GPRS_ribbonPageGroupETHGRSAyarlar.Text", seciliDil);
                }
            }
            catch (Exception err)
            {
                log.Error("barCheckItemChange de hata olustu" + err.StackTrace);
            }
        }

        /// <summary>
        /// The two items are made mutually exclusive by hand. The relabel runs last because it
        /// reads the new Checked values.
        /// </summary>
        private void barCheckItemGPRS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barCheckItemGPRS.Checked = true;
            barCheckItemETH.Checked = false;
            barCheckItemChange();
        }

        private void barCheckItemETH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barCheckItemGPRS.Checked = false;
            barCheckItemETH.Checked = true;
            barCheckItemChange();
        }


        /// <summary>
        /// The three registration items are made exclusive before the group visibility is updated,
        /// since barCheckItemChangeSayacKayit reads them.
        /// </summary>
        private void barCheckItemSayacKayitSERI_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barCheckItemSayacKayitSERI.Checked = true;
            barCheckItemSayacKayitETH.Checked = false;
            barCheckItemSayacKayitGPRS.Checked = false;
            barCheckItemChangeSayacKayit();
        }

        private void barCheckItemSayacKayitETH_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barCheckItemSayacKayitSERI.Checked = false;
            barCheckItemSayacKayitETH.Checked = true;
            barCheckItemSayacKayitGPRS.Checked = false;
            barCheckItemChangeSayacKayit();

        }

        private void barCheckItemSayacKayitGPRS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barCheckItemSayacKayitSERI.Checked = false;
            barCheckItemSayacKayitETH.Checked = false; 
            barCheckItemSayacKayitGPRS.Checked = true;
            barCheckItemChangeSayacKayit();
        }


        /// <summary>
        /// Connection-related edits and check items only refresh the status-bar captions, through
        /// BarStaticItemInit with the current language.
        /// </summary>
        private void barEditItemSeeCom_EditValueChanged(object sender, EventArgs e)
        {
            BarStaticItemInit(seciliDil);
        }



        private void barCheckItemETH_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BarStaticItemInit(seciliDil);


        }

        private void barCheckItemGPRS_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BarStaticItemInit(seciliDil);
        }

        private void barCheckItemSayacKayitSERI_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BarStaticItemInit(seciliDil);
        }

        private void barCheckItemSayacKayitETH_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BarStaticItemInit(seciliDil);
        }

        private void barCheckItemSayacKayitGPRS_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BarStaticItemInit(seciliDil);
        }


        /// <summary>
        /// A meter type change refreshes the captions and decides whether the optical/RS choice is
        /// offered.
        /// </summary>
        private void barEditItemSayacTipi_EditValueChanged(object sender, EventArgs e)
        {
            BarStaticItemInit(seciliDil);
            IECOpeningSecenekleriniGosterKontrol();

        }


        /// <summary>
        /// Convert.ToString turns a null EditValue into an empty string, so a meter with no type
        /// takes the else branch. That hides the choice and forces its value to true.
        /// </summary>
        private void IECOpeningSecenekleriniGosterKontrol()
        {
            if ((Convert.ToString(barEditItemSayacTipi.EditValue)).Contains("Actaris") || (Convert.ToString(barEditItemSayacTipi.EditValue)).Contains("Landis"))
            {
                barStaticItemSerialType.Visibility = BarItemVisibility.Always;
                barEditItemOptikyadaRS.Visibility = BarItemVisibility.Always;
            }
            else
            {
                barStaticItemSerialType.Visibility = BarItemVisibility.Never;
                barEditItemOptikyadaRS.Visibility = BarItemVisibility.Never;
                barEditItemOptikyadaRS.EditValue = true;
            }
        }

        private void barEditItemIPNo_EditValueChanged(object sender, EventArgs e)
        {
            BarStaticItemInit(seciliDil);

        }

        private void barEditItemPortNo_EditValueChanged(object sender, EventArgs e)
        {
            BarStaticItemInit(seciliDil);
        }

        /// <summary>
        /// Loads the newly selected meter into the connection edits and moves to the matching page.
        /// The load only happens if that connection type's page or check item is visible, which the
        /// license check below tests.
        /// </summary>
        private void barEditItemKayitliSayaclarChanged(object sender, EventArgs e)
        {
           

            try
            {
              int id = SeciliSayacinIdsiniAl();
              DataRow mysayac = veriTabaniIslemleri.SayacSorgula(id);
              String connType = Convert.ToString(mysayac["HaberlesmeSekli"]);
              bool uyariLizansEksik = false;
              // ETH and GPRS are matched whole and ignoring case, while serial matches any string
              // containing "SERI". A hidden item or page means the license lacks that type, so the
              // user is warned and nothing is loaded.
              if (string.Compare(connType, "ETH", true) == 0)
              {
                  if (barCheckItemSayacKayitETH.Visibility == BarItemVisibility.Never)
                  {
                      uyariLizansEksik = true;
                  }
              }
              else if (string.Compare(connType, "GPRS", true) == 0)
              {
                  if (barCheckItemSayacKayitGPRS.Visibility == BarItemVisibility.Never)
                  {
                      uyariLizansEksik = true;
                  }
              }
              else if (connType.Contains("SERI"))
              {
                  if (!ribbonPageSeri.Visible)
                  {
                      uyariLizansEksik = true;
                  }
              }
              if (uyariLizansEksik)
              {
                  MessageBox.Show(sEksikLisansHatasi, sEksikYetki, MessageBoxButtons.OK);
                  return;
              }
                barEditItemLokasyonAdi.EditValue = Convert.ToString(mysayac["LokasyonAdi"]);
                barEditItemSayacTipi.EditValue = Convert.ToString(mysayac["SayacTipi"]);
                barEditItemSayacSeriNo.EditValue = Convert.ToString(mysayac["SayacSeriNo"]);
                // float.Parse uses the current thread culture set by the language handlers. For
                // example, "1,5" reads as 1.5 under tr-TR but as 15 under en-US.
                barEditItemSayacCarpani.EditValue = float.Parse(mysayac["Carpan"].ToString());

                // A missing password becomes an empty string.
                if (mysayac["SayacSifresi"] is DBNull)
                    aktifSayacSifresi = "";
                else
                    aktifSayacSifresi = Convert.ToString(mysayac["SayacSifresi"]);


                // Unlike the license check, these comparisons are case-sensitive. A value such as
                // "eth" loads only the common fields above and skips both branches.
                if (connType == "ETH" || connType == "GPRS")
                {
                    barEditItemIPNo.EditValue = Convert.ToString(mysayac["IPno"]);
                    barEditItemPortNo.EditValue = Convert.ToString(mysayac["PortNo"]);
                    if (!(mysayac["FizikselAdres"] == DBNull.Value))
                        barEditItemPhysicalAddressETH.EditValue = Convert.ToString(mysayac["FizikselAdres"]);
                    else
                        barEditItemPhysicalAddressETH.EditValue = "";
                    barEditItemHizKarsilastirmaSuresi.EditValue = int.Parse(mysayac["HizKarsilastirmaSuresi"].ToString());
                    // A positive HedefHizSabit both ticks the fixed-target-speed option and
                    // enables the target speed edit. Zero or a negative value does neither.
                    if (int.Parse(mysayac["HedefHizSabit"].ToString()) > 0)
                        barEditItemHedefHizSecim.EditValue = true;
                    else
                        barEditItemHedefHizSecim.EditValue = false;

                    if (int.Parse(mysayac["HedefHizSabit"].ToString()) > 0)
                        barEditItemHedefHiz.Enabled = true;
                    else
                        barEditItemHedefHiz.Enabled = false;


                    barEditItemHedefHiz.EditValue = int.Parse(mysayac["HedefHiz"].ToString());
                    // The serial physical address is cleared, so only the ETH field holds an
                    // address for a network meter.
                    barEditItemPhysicalAddress.EditValue = null;
                    seciliSayacHaberlesmeTipi = connType;

                    // The view moves to the ETH/GPRS page unless the user is on the load-profile,
                    // registration or detailed analysis page. Its check items are then set from
                    // the record and the group is relabelled.
                    if (ribbonControlMain.SelectedPage != ribbonPageYukProfili && ribbonControlMain.SelectedPage != ribbonPageSayacKayit && ribbonControlMain.SelectedPage != ribbonPageAyrintiliVeriAnalizi)
                    {
                        ribbonControlMain.SelectedPage = ribbonPageETHGPRS;

                        if (connType == "ETH")
                        {
                            barCheckItemETH.Checked = true;
                            barCheckItemGPRS.Checked = false;
                        }
                        else
                        {
                            barCheckItemETH.Checked = false;
                            barCheckItemGPRS.Checked = true;
                        }

                        barCheckItemChange();


                    }

                    // On the registration page, that page's own check items are synchronised
                    // instead, and serial is unchecked.
                    if (ribbonControlMain.SelectedPage == ribbonPageSayacKayit)
                    {
                        if (connType == "ETH")
                        {
                            barCheckItemSayacKayitETH.Checked = true;
                            barCheckItemSayacKayitGPRS.Checked = false;
                        }
                        else
                        {
                            barCheckItemSayacKayitETH.Checked = false;
                            barCheckItemSayacKayitGPRS.Checked = true;
                        }

                        barCheckItemSayacKayitSERI.Checked = false;

                        barCheckItemChangeSayacKayit();


                    }

                }
                else if (connType.Contains("SERI"))
                {
                    // Any connection string containing "RS" selects RS (false). Otherwise optical
                    // (true) is chosen, so "SERI" alone gives true.
                    if (connType.Contains("RS"))
                        barEditItemOptikyadaRS.EditValue = false;
                    else
                        barEditItemOptikyadaRS.EditValue = true;


                    barEditItemSeeCom.EditValue = Convert.ToString(mysayac["ComPort"]);
                    if (!(mysayac["FizikselAdres"] == DBNull.Value))
                        barEditItemPhysicalAddress.EditValue = Convert.ToString(mysayac["FizikselAdres"]);
                    else
                        barEditItemPhysicalAddress.EditValue = "";
                    barEditItemIntBaud.EditValue = int.Parse(mysayac["BaslangicBaudHizi"].ToString());
                    // The network fields are cleared so that only the serial fields describe a
                    // serial meter.
                    barEditItemIPNo.EditValue = null;
                    barEditItemPortNo.EditValue = null;
                    barEditItemPhysicalAddressETH.EditValue = null;
                    seciliSayacHaberlesmeTipi = connType;
                    if (ribbonControlMain.SelectedPage != ribbonPageYukProfili && ribbonControlMain.SelectedPage != ribbonPageSayacKayit && ribbonControlMain.SelectedPage != ribbonPageAyrintiliVeriAnalizi)
                        ribbonControlMain.SelectedPage = ribbonPageSeri;

                    // SERI is ticked only on the registration page, but ETH and GPRS are always
                    // unticked. On any other page none of the three stays checked, so
                    // barCheckItemChangeSayacKayit takes its non-serial branch.
                    if (ribbonControlMain.SelectedPage == ribbonPageSayacKayit)
                        barCheckItemSayacKayitSERI.Checked = true;

                    barCheckItemSayacKayitGPRS.Checked = false;
                    barCheckItemSayacKayitETH.Checked = false;

                    barCheckItemChangeSayacKayit();
                }

                // Refreshes the profile date options for both connection kinds. This step is
                // skipped when the license warning returns early.
                ProfilTarihSecimSecenekleriniGuncelle();
            }
            catch (Exception err)
            {
                // Only the stack trace is logged, with no message text.
                log.Error(err.StackTrace);
            }
        }

    }
}
