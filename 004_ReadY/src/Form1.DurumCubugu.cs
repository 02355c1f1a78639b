/*
 * Keeps the main form's status bar and several ribbon editors in step with the selected ribbon
 * page and stored settings. BarStaticItemInit rebuilds three status captions from localized base
 * texts plus connection details for the current page. COMinit refills the serial-port combo box
 * with trimmed port names, and TumSayaclariSorgula fills two meter combo boxes from the database
 * and selects their first entries. AyarlariKaydet writes language, splitter positions and
 * connection fields to the settings store. The profile-reading handlers and
 * ProfilCizelgeButonlariniUpdate enable or disable the schedule controls, and most methods catch
 * any exception and only log it.
 */
using System;
using System.Windows.Forms;
using DrariNix.EzHdlc;
using DrariNix.XmlPdu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using XMLArayuz;
using System.Collections.Generic;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Core.Model;
using System.Data;
using DevExpress.XtraCharts;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using GemBox.Spreadsheet;
using System.Xml.Serialization;
using ReadY.Properties;



namespace ReadY
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Each of the three captions is first reset to its localized base text for seciliDil, and
        /// then a suffix chosen by the selected ribbon page is appended with +. The reset is what
        /// keeps repeated calls from stacking suffixes onto the previous ones. A page that matches
        /// no branch leaves only the base texts, and the visibility of the reading-type caption is
        /// then left as it was.
        /// </summary>
        void BarStaticItemInit(string seciliDil)
        {
            try
            {
                barStaticItemBaglantiTipi.Caption = mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Caption", seciliDil);
                barStaticItemBaglantiDetaylari.Caption = mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiDetaylari.Caption", seciliDil);
                barStaticItemOkumaTipi.Caption = mevcutDilDosyasi.DegerAl("main_barStaticItemOkumaTipi.Caption", seciliDil);

                // On the serial page the caption gets the Serial type label, the COM port from the
                // port editor, and a single or continuous reading label.
                if (ribbonControlMain.SelectedPage == ribbonPageSeri)
                {
                    barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_Serial", seciliDil);
                    barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + " " + Convert.ToString(barEditItemSeeCom.EditValue);
                    barStaticItemOkumaTipi.Visibility = BarItemVisibility.Always;
                    // The unboxing cast throws if EditValue is null or not a bool. The catch below
                    // then stops the update, so the captions added so far stay partly built.
                    if (!(bool)barEditItemContinuousRead.EditValue)
                    {
                        barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemOkumaTipi.Type_Single", seciliDil);
                    }
                    else
                    {
                        barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemOkumaTipi.Type_Continuous", seciliDil);
                    }

                }
                else if (ribbonControlMain.SelectedPage == ribbonPageETHGPRS)
                {
                    // The details suffix is a space, then the IP editor value, two colons and the
                    // port editor value. Convert.ToString turns a null editor value into an empty
                    // string, so a blank field leaves an empty side around the colons.
                    barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + string.Format(" {0}::{1}", Convert.ToString(barEditItemIPNo.EditValue), Convert.ToString(barEditItemPortNo.EditValue));
                    if (barCheckItemGPRS.Checked)
                    {
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_GPRS", seciliDil);
                    }
                    else
                    {
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_ETH", seciliDil);
                    }



                    barStaticItemOkumaTipi.Visibility = BarItemVisibility.Always;
                    if (!(bool)barEditItemContinuousRead.EditValue)
                    {
                        barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemOkumaTipi.Type_Single", seciliDil);
                    }
                    else
                    {
                        barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemOkumaTipi.Type_Continuous", seciliDil);
                    }
                }
                else if (ribbonControlMain.SelectedPage == ribbonPageSayacKayit)
                {
                    // This call comes before the ETH and GPRS check items are read below, so any
                    // change it makes to them decides which branch runs.
                    barCheckItemChangeSayacKayit();

                    if (barCheckItemSayacKayitETH.Checked)
                    {
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_ETH", seciliDil);
                        barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + string.Format(" {0}::{1}", Convert.ToString(barEditItemIPNo.EditValue), Convert.ToString(barEditItemPortNo.EditValue));

                        // On the meter-registration page the reading-type caption is replaced, not
                        // appended to: it becomes the meter-type label plus the meter-type editor
                        // value. The earlier reading-type base text is dropped, and visibility is
                        // not touched here.
                        barStaticItemOkumaTipi.Caption = mevcutDilDosyasi.DegerAl("main_barStaticItemSayacTipi.Caption", seciliDil);
                        barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " " + Convert.ToString(barEditItemSayacTipi.EditValue);
                    }
                    else if (barCheckItemSayacKayitGPRS.Checked)
                    {
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_GPRS", seciliDil);
                        barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + string.Format(" {0}::{1}", Convert.ToString(barEditItemIPNo.EditValue), Convert.ToString(barEditItemPortNo.EditValue));

                        barStaticItemOkumaTipi.Caption = mevcutDilDosyasi.DegerAl("main_barStaticItemSayacTipi.Caption", seciliDil);
                        barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " " + Convert.ToString(barEditItemSayacTipi.EditValue);
                    }
                    else
                    {
                        // When neither the ETH nor the GPRS check item is checked, the registered
                        // meter is shown as serial, with the COM port editor value.
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_Serial", seciliDil);
                        barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + " " + Convert.ToString(barEditItemSeeCom.EditValue);

                        barStaticItemOkumaTipi.Caption = mevcutDilDosyasi.DegerAl("main_barStaticItemSayacTipi.Caption", seciliDil);
                        barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " " + Convert.ToString(barEditItemSayacTipi.EditValue);
                    }
                }
                else if (ribbonControlMain.SelectedPage == ribbonPageYukProfili)
                {
                    // The load-profile page reads the stored fields of the meter being read, not
                    // the ribbon editors. String.Compare with true ignores case, so "seri" matches
                    // too. Any other value, or null, matches no branch and leaves the type and
                    // details captions at their base texts.
                    if (String.Compare(aktifOkunanYukProfiliSayacHaberlesmeTipi, "SERI", true) == 0)
                    {
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_Serial", seciliDil);
                        barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + " " + aktifOkunanYukProfiliSayaciComPort;

                    }
                    else if (String.Compare(aktifOkunanYukProfiliSayacHaberlesmeTipi, "ETH", true) == 0)
                    {
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_ETH", seciliDil);
                        barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + string.Format(" {0}::{1}", aktifOkunanYukProfiliSayaciIpNo, aktifOkunanYukProfiliSayaciPortNo);
                    }
                    else if (String.Compare(aktifOkunanYukProfiliSayacHaberlesmeTipi, "GPRS", true) == 0)
                    {
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_GPRS", seciliDil);
                        barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + string.Format(" {0}::{1}", aktifOkunanYukProfiliSayaciIpNo, aktifOkunanYukProfiliSayaciPortNo);
                    }

                    barStaticItemOkumaTipi.Visibility = BarItemVisibility.Always;
                    // The load-profile reading label is appended whatever transport matched above,
                    // even when none did.
                    barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_YUKPROFILI", seciliDil);
                }
                else if (ribbonControlMain.SelectedPage == ribbonPageCallarexKonfigurasyon)
                {
                    // The configuration page follows the same three-way, case-insensitive choice
                    // as the load-profile page, but uses the fields of the meter being configured.
                    if (String.Compare(konfigurasyonYapilanSayacHaberlesmeTipi, "SERI", true) == 0)
                    {
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_Serial", seciliDil);
                        barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + " " + konfigurasyonYapilanSayacComPort;
                    }
                    else if (String.Compare(konfigurasyonYapilanSayacHaberlesmeTipi, "ETH", true) == 0)
                    {
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_ETH", seciliDil);
                        barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + string.Format(" {0}::{1}", konfigurasyonYapilanSayacIpNo, konfigurasyonYapilanSayacPortNo);
                    }
                    else if (String.Compare(konfigurasyonYapilanSayacHaberlesmeTipi, "GPRS", true) == 0)
                    {
                        barStaticItemBaglantiTipi.Caption = barStaticItemBaglantiTipi.Caption + " " + mevcutDilDosyasi.DegerAl("main_barStaticItemBaglantiTipi.Type_GPRS", seciliDil);
                        barStaticItemBaglantiDetaylari.Caption = barStaticItemBaglantiDetaylari.Caption + string.Format(" {0}::{1}", konfigurasyonYapilanSayacIpNo, konfigurasyonYapilanSayacPortNo);
                    }

                    // The reading type is hidden on this page, and its caption only gets a
                    // trailing space.
                    barStaticItemOkumaTipi.Visibility = BarItemVisibility.Never;
                    barStaticItemOkumaTipi.Caption = barStaticItemOkumaTipi.Caption + " ";
                }
                else if (ribbonControlMain.SelectedPage == ribbonPageAyarlar)
                {
                    // The settings page blanks all three captions. Their visibility stays as the
                    // previous page left it.
                    barStaticItemBaglantiTipi.Caption = "";
                    barStaticItemBaglantiDetaylari.Caption = "";
                    barStaticItemOkumaTipi.Caption = "";
                }

            }
            catch (Exception ex)
            {
                // Only the stack trace is appended to the message; the exception text itself is
                // not logged.
                log.Error("BarStaticItemInit metodunda hata olustu" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Replaces every item of the port combo box with the names the system reports right now. A
        /// port that has gone away therefore disappears from the list, and a new one shows up.
        /// </summary>
        void COMinit()
        {
            try
            {
                (barEditItemSeeCom.Edit as RepositoryItemComboBox).Items.Clear();
                string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
                string[] cleanNames = new string[portNames.Length];

                // For each name, the first three characters are always kept, and after them only
                // the digits 0 to 9. For example, "COM12x" becomes "COM12". A name of three
                // characters or fewer is kept whole.
                for (int t = 0; t < portNames.Length; t++)
                {
                    char[] temp = portNames[t].ToCharArray();
                    char[] clean = new char[temp.Length];
                    int j = 0;
                    for (int i = 0; i < temp.Length; i++)
                    {
                        if (i <= 2)
                        {
                            clean[j] = temp[i];
                            j++;
                        }
                        else if (temp[i].Equals('0') || temp[i].Equals('1') || temp[i].Equals('2') || temp[i].Equals('3') || temp[i].Equals('4') || temp[i].Equals('5') || temp[i].Equals('6') || temp[i].Equals('7') || temp[i].Equals('8') || temp[i].Equals('9'))
                        {
                            clean[j] = temp[i];
                            j++;
                        }
                    }

                    // Only the first j characters are used, because the clean buffer is sized for
                    // the untrimmed name.
                    cleanNames[t] = new string(clean, 0, j);
                }

                (barEditItemSeeCom.Edit as RepositoryItemComboBox).Items.AddRange(cleanNames);
            }
            catch (Exception)
            {
                // The exception is swallowed without its details. If it happens after Clear, the
                // combo box stays empty.
                log.Error("COMinit metodunda hata olustu");
            }
        }

        /// <summary>
        /// Loads all meters and fills the general list with every meter, and the Callarex list with
        /// only the meters whose type contains "Callarex". The first entry of each list is selected
        /// and its change handler is run.
        /// </summary>
        private void TumSayaclariSorgula()
        {
            try
            {
                DataRowCollection sayacListesi = veriTabaniIslemleri.TumSayaclariSorgula();
                int sayacSayisi = 0;
                // A null result from the database layer is treated as zero meters, so it takes the
                // clearing branch below.
                if (sayacListesi != null) sayacSayisi = sayacListesi.Count;

                if (sayacSayisi > 0)
                {
                    repositoryItemComboBox7.Items.Clear();
                    for (int i = 0; i < sayacSayisi; i++)
                    {
                        string itemText = "";
                        // Item text is "Location (Type - Serial ) (ID)", with a literal space
                        // before the first closing parenthesis. Any code that parses the selection
                        // back must match this exact layout.
                        itemText = string.Format("{0} ({1} - {2} ) ({3})", sayacListesi[i]["LokasyonAdi"], sayacListesi[i]["SayacTipi"], sayacListesi[i]["SayacSeriNo"], sayacListesi[i]["ID"]);
                        repositoryItemComboBox7.Items.Add(itemText);
                    }
                    // Items[0] exists here because sayacSayisi is greater than zero. The change
                    // handler is then called directly with null sender and arguments, so it has to
                    // work without them.
                    barEditItemKayitliSayaclar.EditValue = repositoryItemComboBox7.Items[0];
                    barEditItemKayitliSayaclarChanged(null, null);

                    if (!(repositoryItemComboBox9.Items.Count < 0))
                    {
                        repositoryItemComboBox9.Items.Clear();
                        for (int i = 0; i < sayacSayisi; i++)
                        {
                            string itemText = "";
                            // A DBNull SayacTipi makes this cast throw. The catch then ends the
                            // whole fill with the Callarex list already cleared.
                            string sayacTipi = (string)sayacListesi[i]["SayacTipi"];
                            // Contains is case-sensitive and ordinal, so only the exact spelling
                            // "Callarex" selects a meter for this list.
                            if (sayacTipi.Contains("Callarex"))
                            {
                                itemText = string.Format("{0} ({1} - {2} ) ({3})", sayacListesi[i]["LokasyonAdi"], sayacListesi[i]["SayacTipi"], sayacListesi[i]["SayacSeriNo"], sayacListesi[i]["ID"]);
                                repositoryItemComboBox9.Items.Add(itemText);
                            }
                        }
                        // With no Callarex meters the selection is set to null, and the Callarex
                        // handler is not run.
                        if (repositoryItemComboBox9.Items.Count > 0)
                        {
                            barEditItemCallarexSayaclar.EditValue = repositoryItemComboBox9.Items[0];
                            barEditItemCallarexSayaclar_EditValueChanged(null, null);
                        }
                        else
                        {
                            barEditItemCallarexSayaclar.EditValue = null;
                        }
                    }



                }
                else
                {
                    // With no meters, or a null result, both lists are emptied and both selections
                    // cleared. Stale entries therefore never survive a reload.
                    repositoryItemComboBox7.Items.Clear();
                    barEditItemKayitliSayaclar.EditValue = null;

                    repositoryItemComboBox9.Items.Clear();
                    barEditItemCallarexSayaclar.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Saves each value as a string through DegerYaz. Numbers use the current culture's
        /// ToString, and Convert.ToString turns a null editor value into an empty string. Splitter
        /// positions are stored twice: once from the per-page fields and once from the live split
        /// containers under the seri_ keys.
        /// </summary>
        private void AyarlariKaydet()
        {
            try
            {
                ayarlarDosyasi.DegerYaz("main_dil", seciliDil);
                ayarlarDosyasi.DegerYaz("main_mainSplitterPositionSeriETHGPRS", mainSplitterPositionSeriETHGPRS.ToString());
                ayarlarDosyasi.DegerYaz("main_mainSplitterPositionLoadProfile", mainSplitterPositionLoadProfile.ToString());
                ayarlarDosyasi.DegerYaz("main_mainSplitterPositionCALLAREXConfig", mainSplitterPositionCALLAREXConfig.ToString());
                ayarlarDosyasi.DegerYaz("main_degerlerSplitterPositionSeriETHGPRS", degerlerSplitterPositionSeriETHGPRS.ToString());
                ayarlarDosyasi.DegerYaz("main_degerlerSplitterPositionLoadProfile", degerlerSplitterPositionLoadProfile.ToString());
                ayarlarDosyasi.DegerYaz("main_degerlerSplitterPositionCALLAREXConfig", degerlerSplitterPositionCALLAREXConfig.ToString());


                ayarlarDosyasi.DegerYaz("seri_com", Convert.ToString(barEditItemSeeCom.EditValue));
                ayarlarDosyasi.DegerYaz("seri_fizikseladres", Convert.ToString(barEditItemPhysicalAddress.EditValue));
                ayarlarDosyasi.DegerYaz("seri_startbaud", Convert.ToString(barEditItemIntBaud.EditValue));
                // A bool is written as "True" or "False", so reading it back needs a parse that
                // accepts those words.
                ayarlarDosyasi.DegerYaz("seri_seperatormainhorizontal", Convert.ToString(splitContainerControlMain.Horizontal));
                ayarlarDosyasi.DegerYaz("seri_seperatormain", Convert.ToString(splitContainerControlMain.SplitterPosition));
                ayarlarDosyasi.DegerYaz("seri_seperatorsub", Convert.ToString(splitContainerControlDegerler.SplitterPosition));

                ayarlarDosyasi.DegerYaz("ETH_IP", Convert.ToString(barEditItemIPNo.EditValue));
                ayarlarDosyasi.DegerYaz("ETH_Port", Convert.ToString(barEditItemPortNo.EditValue));
                ayarlarDosyasi.DegerYaz("ETH_fizikseladres", Convert.ToString(barEditItemPhysicalAddressETH.EditValue));
                ayarlarDosyasi.DegerYaz("ETH_hizkarsilastirmasure", Convert.ToString(barEditItemHizKarsilastirmaSuresi.EditValue));
                ayarlarDosyasi.DegerYaz("ETH_hedefhiz", Convert.ToString(barEditItemHedefHizSecim.EditValue));
                ayarlarDosyasi.DegerYaz("ETH_hedefhizdeger", Convert.ToString(barEditItemHedefHiz.EditValue));
            }
            catch (Exception ex)
            {
                log.Error("AyarlariKaydet metodunda hata olustu" + ex.StackTrace);
            }
        }

        #region Events
        /// <summary>
        /// The port list is rebuilt every time the editor opens, so ports plugged in after start-up
        /// appear without a restart.
        /// </summary>
        private void barEditItemSeeCom_ShowingEditor(object sender, ItemCancelEventArgs e)
        {
            COMinit();
        }

        private void barButtonItemSeeCom_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the Device Manager console from the Windows system directory. This handler has
            // no try block, so a failure in Process.Start is not caught here.
            System.Diagnostics.Process.Start(string.Format("{0}\\devmgmt.msc", System.Environment.SystemDirectory));
        }

        private void barEditItemHedefHizSecim_SelectedIndexChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // e.NewValue must be a boxed bool, or the cast throws and is only logged. The
                // target-speed editor is enabled only for true.
                if ((bool)e.NewValue)
                    barEditItemHedefHiz.Enabled = true;
                else
                    barEditItemHedefHiz.Enabled = false;
            }
            catch (Exception ex)
            {
                log.Error("barEditItemHedefHizSecim_SelectedIndexChanging metodunda hata olustu" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Serves both as the event handler and as a direct call with null. A null e means the
        /// current EditValue is used instead of the pending new value.
        /// </summary>
        private void barEditItemProfilOkumaSecenekRadioButonlari_SelectedIndexChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                int selectedItem;
                if (e == null)
                {
                    // EditValue must hold a boxed int here. Any other type makes the unboxing
                    // throw, and the catch only logs it.
                    selectedItem = (int)barEditItemProfilOkumaSecenekRadioButonlari.EditValue;
                }
                else
                {
                    selectedItem = (int)e.NewValue;
                }

                // Index 0 enables the hour controls and disables the day controls, and it leaves
                // the day list and its value untouched.
                if (selectedItem == 0)
                {
                    barStaticItemOkumaSaati.Enabled = true;
                    barEditItemProfilOkumaSaati.Enabled = true;
                    barStaticItemOkumaGunu.Enabled = false;
                    barEditItemProfilOkumaGunu.Enabled = false;
                }
                //Haftalık Oku
                else if (selectedItem == 1)
                {
                    barStaticItemOkumaSaati.Enabled = true;
                    barEditItemProfilOkumaSaati.Enabled = true;
                    barStaticItemOkumaGunu.Enabled = true;
                    barEditItemProfilOkumaGunu.Enabled = true;
                    (barEditItemProfilOkumaGunu.Edit as RepositoryItemComboBox).Items.Clear();
                    (barEditItemProfilOkumaGunu.Edit as RepositoryItemComboBox).Items.AddRange(new object[] { 1, 2, 3, 4, 5, 6, 7 });
                    // The day is reset to 1 each time this index is chosen, so an earlier day
                    // choice is lost.
                    barEditItemProfilOkumaGunu.EditValue = 1;
                }
                //Aylık Oku
                else
                {
                    // Any index other than 0 or 1 lands here and offers days 1 to 31. The day is
                    // reset to 1 again.
                    barStaticItemOkumaSaati.Enabled = true;
                    barEditItemProfilOkumaSaati.Enabled = true;
                    barStaticItemOkumaGunu.Enabled = true;
                    barEditItemProfilOkumaGunu.Enabled = true;
                    (barEditItemProfilOkumaGunu.Edit as RepositoryItemComboBox).Items.Clear();
                    (barEditItemProfilOkumaGunu.Edit as RepositoryItemComboBox).Items.AddRange(new object[] { 1, 2, 3, 4, 5, 6, 7,
                                                                                                                 8, 9, 10, 11, 12, 13, 14, 
                                                                                                                 15, 16, 17, 18, 19, 20, 
                                                                                                                 21, 22, 23, 24, 25, 26, 
                                                                                                                 27, 28, 29, 30, 31 });
                    barEditItemProfilOkumaGunu.EditValue = 1;
                }


            }
            catch (Exception ex)
            {
                log.Error("barEditItemProfilOkumaSecenekRadioButonlari_SelectedIndexChanging metodunda hata olustu" + ex.StackTrace);
            }
        }

        #endregion //Events

        /// <summary>
        /// Enables or disables all schedule controls together. When enabling, it then re-runs the
        /// radio-button handler with null, which reads the current selection. That step must come
        /// after the blanket assignment: for index 0 it switches the day controls back off, and for
        /// indexes 1 and above it rebuilds the day list and resets the day to 1.
        /// </summary>
        void ProfilCizelgeButonlariniUpdate(bool status)
        {
            barButtonItemCizelgeEkle.Enabled = status;
            barButtonItemCizelgeSil.Enabled = status;
            barEditItemOkumaListesi.Enabled = status;
            barStaticItemProfilOkumaSecenekleri.Enabled = status;
            barEditItemProfilOkumaSecenekRadioButonlari.Enabled = status;
            barStaticItemOkumaSaati.Enabled = status;
            barEditItemProfilOkumaSaati.Enabled = status;
            barStaticItemOkumaGunu.Enabled = status;
            barEditItemProfilOkumaGunu.Enabled = status;
            barStaticItemDenemeSayisi.Enabled = status;
            barEditItemDenemeSayisi.Enabled = status;
            if (status == true)
            {
                barEditItemProfilOkumaSecenekRadioButonlari_SelectedIndexChanging(null, null);
            }
        }

    }
}
