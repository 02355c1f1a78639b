/*
 * Re-applies the interface language to the form. It looks up every caption, tab title, label,
 * editor item and message string by a fixed key through mevcutDilDosyasi.DegerAl for the language
 * in seciliDil. It writes each result onto ribbon pages, groups, bar items and controls, or into
 * string fields that later dialogs and status texts read. Keys carry a prefix per screen area
 * (seri_, ETH_, ETHGPRS_, SayacKayıt_, YukProfili_, AyrintiliVeriAnalizi_, CallarexKonfigurasyon_,
 * ayarlar_, main_, readout_). A few choices depend on live UI state: the ETH/GPRS combo item
 * count, the ETH check item, and the current caption of the load-profile read button. The database
 * helper, when it exists, and BarStaticItemInit then get the same language, and the whole pass
 * sits in one try/catch.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGauges.Base;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraGauges.Win.Gauges.CircularColor;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System.Security;
using System.Security.Cryptography;
using DevExpress.Data;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;
using System.ServiceModel.Channels;

namespace ReadY
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region DilYukle

        /// <summary>
        /// Rebuilds all language-dependent texts from seciliDil, so seciliDil must already hold the
        /// new language before this runs. Each value comes from DegerAl(key, seciliDil); the only
        /// other language arguments are the literal TR and ENG in the read-button comparison. Every
        /// assignment overwrites the previous text, so calling it twice with the same language
        /// gives the same result. Within the form, order only matters where two assignments target
        /// the same property, in which case the later one wins.
        /// </summary>
        private void DiliYukle()
        {
            // All assignments share this one try block. If any step throws, the remaining
            // assignments are skipped and the texts set before it keep the new language while
            // later ones keep the old. Examples are a null from DegerAl meeting .Replace, a
            // missing editor item index, or a failed cast. The exception goes to the catch and is
            // never rethrown to the caller.
            try
            {
                //Serial------------------------------------------------
                //TabPage
                ribbonPageSeri.Text = mevcutDilDosyasi.DegerAl("seri_ribbonPageSeri.Text", seciliDil);

                //Group
                ribbonPageGroupFastRead.Text = mevcutDilDosyasi.DegerAl("seri_ribbonPageGroupFastRead.Text", seciliDil);
                // Lookups match the key string exactly, so a key written here and its entry in the
                // language file must be identical character for character. This includes the
                // prefix, the control-style suffix such as .Text or .Caption, and spelling.
                ribbonPageGroupSerialSettings.Text = mevcutDilDosyasi.DegerAl("seri_ribbonPageGroupSerialSettings.Text", seciliDil);
                ribbonPageGroupKayitliSayac.Text = mevcutDilDosyasi.DegerAl("seri_ribbonPageGroupKayitliSayaclar.Text", seciliDil);
                ribbonPageGroupSavePrint.Text = mevcutDilDosyasi.DegerAl("seri_ribbonPageGroupSavePrint.Text", seciliDil);

                //BarItem
                barButtonItemFastOku.Caption = mevcutDilDosyasi.DegerAl("seri_barButtonItemFastOku.Caption", seciliDil);
                barEditItemContinuousRead.Caption = mevcutDilDosyasi.DegerAl("seri_barEditItemContinuousRead.Caption", seciliDil);
                // This caption is set again further down from the
                // ETHGPRS_barStaticItemKayitliSayaclar.Caption key. Because that assignment runs
                // later in the same pass, its text is the one left on the control.
                barStaticItemKayitliSayaclar.Caption = mevcutDilDosyasi.DegerAl("seri_barStaticItemKayitliSayaclar.Caption", seciliDil);
                barStaticItemLokasyonAdi.Caption = mevcutDilDosyasi.DegerAl("seri_barStaticItemLokasyonAdi.Caption", seciliDil);
                barStaticItemSayacSeriNo.Caption = mevcutDilDosyasi.DegerAl("seri_barStaticItemSayacSeriNo.Caption", seciliDil);
                barStaticItemSayacTipi.Caption = mevcutDilDosyasi.DegerAl("seri_barStaticItemSayacTipi.Caption", seciliDil);
                barStaticItemSayac.Caption = mevcutDilDosyasi.DegerAl("seri_barStaticItemSayac.Caption", seciliDil);
                barStaticItemCarpani.Caption = mevcutDilDosyasi.DegerAl("seri_barStaticItemCarpani.Caption", seciliDil);
                barStaticItemCOMPort.Caption = mevcutDilDosyasi.DegerAl("seri_barStaticItemCOMPort.Caption", seciliDil);
                barButtonItemSeeCom.Caption = mevcutDilDosyasi.DegerAl("seri_barButtonItemSeeCom.Caption", seciliDil);
                barStaticItemSerialType.Caption = mevcutDilDosyasi.DegerAl("seri_barStaticItemSerialType.Caption", seciliDil);
                // The radio group's options are addressed by position: index 0 gets the Optical
                // text and index 1 the Electrical text. The group therefore needs at least two
                // items in that order. An index past the end of the collection throws, and the
                // catch then stops the pass here.
                repositoryItemRadioGroupOptikRS.Items[0].Description = mevcutDilDosyasi.DegerAl("seri_repositoryItemRadioGroupOptikRS.Optical", seciliDil);
                repositoryItemRadioGroupOptikRS.Items[1].Description = mevcutDilDosyasi.DegerAl("seri_repositoryItemRadioGroupOptikRS.Electrical", seciliDil);
                barStaticItemAdres.Caption = mevcutDilDosyasi.DegerAl("seri_barStaticItemAdres.Caption", seciliDil);
                barStaticItemInitBaud.Caption = mevcutDilDosyasi.DegerAl("seri_barStaticItemInitBaud.Caption", seciliDil);
                barButtonItemSayacEkle.Caption = mevcutDilDosyasi.DegerAl("seri_barButtonItemSayacEkle.Caption", seciliDil);
                barButtonItemSayacDuzenle.Caption = mevcutDilDosyasi.DegerAl("seri_barButtonItemSayacDuzenle.Caption", seciliDil);
                barButtonItemSayacSil.Caption = mevcutDilDosyasi.DegerAl("seri_barButtonItemSayacSil.Caption", seciliDil);
                barButtonItemSave.Caption = mevcutDilDosyasi.DegerAl("seri_barButtonItemSave.Caption", seciliDil);
                barButtonItemOpen.Caption = mevcutDilDosyasi.DegerAl("seri_barButtonItemOpen.Caption", seciliDil);
                barButtonItemPrint.Caption = mevcutDilDosyasi.DegerAl("seri_barButtonItemPrint.Caption", seciliDil);

                //Seri(DLMS) İşlemler
                ribbonPageGroupSayacBilgi.Text = mevcutDilDosyasi.DegerAl("seri_ribbonPageGroupSayacBilgi.Text", seciliDil);
                // The DLMS-related serial groups are placed under the seri_ prefix like the other
                // serial-page texts.
                ribbonPageGroupIslem.Text = mevcutDilDosyasi.DegerAl("seri_ribbonPageGroupIslem.Text", seciliDil);

                //ETH-----------------------------------------------------
                //BarItem
                barStaticItemIP.Caption = mevcutDilDosyasi.DegerAl("ETH_barStaticItemIP.Caption", seciliDil);
                // The Ethernet settings captions use the ETH_ prefix rather than ETHGPRS_, so the
                // two sets of keys are looked up separately.
                barStaticItemIPPort.Caption = mevcutDilDosyasi.DegerAl("ETH_barStaticItemIPPort.Caption", seciliDil);
                barStaticItemAdresETH.Caption = mevcutDilDosyasi.DegerAl("ETH_barStaticItemAdresETH.Caption", seciliDil);
                barStaticItemHizKarsilastirma.Caption = mevcutDilDosyasi.DegerAl("ETH_barStaticItemHizKarsilastirma.Caption", seciliDil);
                // The two description assignments after this caption reach the radio group through
                // barEditItemHedefHizSecim.Edit cast with as. If Edit is not a
                // RepositoryItemRadioGroup, the cast yields null and the Items access throws into
                // the catch. Otherwise items 0 and 1 must exist, and they take the Item_0 and
                // Item_1 descriptions.
                barStaticItemHedefHizSelection.Caption = mevcutDilDosyasi.DegerAl("ETH_barStaticItemHedefHizSelection.Caption", seciliDil);
                (barEditItemHedefHizSecim.Edit as RepositoryItemRadioGroup).Items[0].Description = mevcutDilDosyasi.DegerAl("ETH_barEditItemHedefHizSecim.Item_0_Description", seciliDil);
                (barEditItemHedefHizSecim.Edit as RepositoryItemRadioGroup).Items[1].Description = mevcutDilDosyasi.DegerAl("ETH_barEditItemHedefHizSecim.Item_1_Description", seciliDil);
                //TabPage-Group
                int ethGprsSecenekSayisi = repositoryItemComboBoxETHGPRS.Items.Count;
                // The page title depends on how many options the ETH/GPRS combo holds. With
                // exactly 2 items the combined ETHGPRS_ title is used whatever the ETH check item
                // shows. With any other count, for example 1, the title follows barCheckItemETH:
                // ETH-specific when checked, GPRS-specific when not.
                if (ethGprsSecenekSayisi == 2)
                    ribbonPageETHGPRS.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ribbonPageETHGPRS.Text", seciliDil);
                else
                {
                    // Only reached when the combo does not hold exactly two items. Here the
                    // unchecked state is treated as GPRS, so any non-ETH state shows the GPRS
                    // title.
                    if (barCheckItemETH.Checked)
                        ribbonPageETHGPRS.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ETH_ribbonPageETHGPRS.Text", seciliDil);
                    else
                        ribbonPageETHGPRS.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_GPRS_ribbonPageETHGPRS.Text", seciliDil);

                }

                // These two group titles have one key each and do not vary with the ETH/GPRS
                // selection.
                ribbonPageGroupEHTGPRSHaberlesmeTipi.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ribbonPageGroupEHTGPRSHaberlesmeTipi.Text", seciliDil);
                ribbonPageGroupETHGPRSOkuma.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ribbonPageGroupETHGPRSOkuma.Text", seciliDil);
                // Unlike the page title above, this group title ignores the combo item count and
                // depends only on barCheckItemETH. For example, with 2 combo items and ETH
                // unchecked, the page shows the combined title while this group shows the GPRS
                // settings title.
                if (barCheckItemETH.Checked)
                    ribbonPageGroupETHGRSAyarlar.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ETH_ribbonPageGroupETHGRSAyarlar.Text", seciliDil);
                else
                    ribbonPageGroupETHGRSAyarlar.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_GPRS_ribbonPageGroupETHGRSAyarlar.Text", seciliDil);

                // Replaces the caption already given to the same control from the seri_ key near
                // the top of this method. After the pass completes, the control shows the ETHGPRS_
                // text.
                barStaticItemKayitliSayaclar.Caption = mevcutDilDosyasi.DegerAl("ETHGPRS_barStaticItemKayitliSayaclar.Caption", seciliDil);
                ribbonPageGroupETHGPRSKayitliSayac.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ribbonPageGroupKayitliSayac.Text", seciliDil);
                ribbonPageGroupKayitYazdirma.Text = mevcutDilDosyasi.DegerAl("ETHGPRS_ribbonPageGroupKayitYazdirma.Text", seciliDil);

                ribbonPageSayacKayit.Text = mevcutDilDosyasi.DegerAl("SayacKayıt_ribbonPageSayacKayit.Text", seciliDil);
                // Several SayacKayıt_ keys here end with a space inside the quotes. Lookup uses
                // the string as written, so the language file entry must carry the same trailing
                // space to be found.
                ribbonPageGroupHaberlesmeTipi.Text = mevcutDilDosyasi.DegerAl("SayacKayıt_ribbonPageGroupHaberlesmeTipi.Text ", seciliDil);
                ribbonPageGroupSayacKayitKayitliSayac.Text = mevcutDilDosyasi.DegerAl("SayacKayıt_ribbonPageGroupKayitliAyac.Text ", seciliDil);
                barCheckItemSayacKayitSERI.Caption = mevcutDilDosyasi.DegerAl("SayacKayıt_barCheckItemSayacKayitSERI.Caption", seciliDil);
                ribbonPageGroupSeriAyarlar.Text = mevcutDilDosyasi.DegerAl("SayacKayıt_ribbonPageGroupSeriAyarlar.Text ", seciliDil);
                ribbonPageYukProfili.Text = mevcutDilDosyasi.DegerAl("YukProfili_ribbonPageYukProfili.Text", seciliDil);
                ribbonPageGroupOkuma.Text = mevcutDilDosyasi.DegerAl("YukProfili_ribbonPageGroupOkuma.Text", seciliDil);
                ribbonPageGroupOkumaCizelgesi.Text = mevcutDilDosyasi.DegerAl("YukProfili_ribbonPageGroupOkumaCizelgesi.Text", seciliDil);
                // The block after this line handles the load-profile read button. That button's
                // caption doubles as its state, so it is not simply overwritten. If the current
                // caption equals the _Durdur text of either the TR or the ENG entry, the _Durdur
                // text of seciliDil is set. Any other caption, including the initial one, gets the
                // _Oku text. Example: caption equals the ENG _Durdur text and seciliDil switches
                // to TR, so the caption becomes the TR _Durdur text and the button keeps its stop
                // meaning.
                ribbonPageGroupCizelgeIslemleri.Text = mevcutDilDosyasi.DegerAl("YukProfili_ribbonPageGroupCizelgeIslemleri.Text", seciliDil);
                //Yük Profili Oku/Dur
                if (barButtonItemYukProfiliOku.Caption == mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemyukProfiliOku_Durdur.Caption", "TR") || barButtonItemYukProfiliOku.Caption == mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemyukProfiliOku_Durdur.Caption", "ENG"))
                    barButtonItemYukProfiliOku.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemyukProfiliOku_Durdur.Caption", seciliDil);
                else
                    barButtonItemYukProfiliOku.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemyukProfiliOku_Oku.Caption", seciliDil);
                // From here the load-profile captions are plain lookups again, with no dependence
                // on the button state checked just above.
                barStaticItemOkunacakKayitGunSayisi.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barStaticItemOkunacakKayitGunSayisi.Caption", seciliDil);
                barStaticItemBaslangicTarih.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barStaticItemBaslangicTarih.Caption", seciliDil);
                barStaticItemBitisTarih.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barStaticItemBitisTarih.Caption", seciliDil);
                barStaticItemDenemeSayisi.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barStaticItemDenemeSayisi.Caption", seciliDil);
                barButtonItemCizelgeEkle.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemCizelgeEkle.Caption", seciliDil);
                barButtonItemCizelgeSil.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemCizelgeSil.Caption", seciliDil);
                ribbonPageGroupListeIslemleri.Text = mevcutDilDosyasi.DegerAl("YukProfili_ribbonPageGroupListeIslemleri.Text", seciliDil);

                // Texts for the detailed data analysis page, its three groups and its chart
                // buttons, all under the AyrintiliVeriAnalizi_ prefix.
                ribbonPageAyrintiliVeriAnalizi.Text = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_ribbonPageAyrintiliVeriAnalizi.Text", seciliDil);
                ribbonPageGroupGrafikOlustur.Text = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_ribbonPageGroupGrafikOlustur.Text", seciliDil);
                ribbonPageGroupGrafikOlusturmaSecenekleri.Text = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_ribbonPageGroupGrafikOlusturmaSecenekleri.Text", seciliDil);
                ribbonPageGroupGrafikKayitYazdirma.Text = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_ribbonPageGroupGrafikKayitYazdirma.Text", seciliDil);
                barButtonItemGrafik.Caption = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_barButtonItemGrafik.Caption", seciliDil);
                barStaticItemVeriSunumSecenekleri.Caption = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_barStaticItemVeriSunumSecenekleri.Caption", seciliDil);
                barStaticItemGosterimSecenekleri.Caption = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_barStaticItemGosterimSecenekleri.Caption", seciliDil);
                barButtonItemGrafikSave.Caption = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_barButtonItemGrafikSave.Caption", seciliDil);
                barButtonItemGrafikPrint.Caption = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_barButtonItemGrafikPrint.Caption", seciliDil);
                // NullText is what the popup editor displays while it holds no value. Translating
                // it here changes the placeholder text without touching any selection.
                repositoryItemPopupContainerEditVeriSunumSecenekleri.NullText = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_repositoryItemPopupContainerEditVeriSunumSecenekleri.NullText", seciliDil);
                // The three display options are rewritten in place by index: 0 takes the periyot
                // text, 1 saatlik and 2 gunluk. The combo must already hold at least three items,
                // and this index order fixes which translated text sits at which position.
                repositoryItemComboBoxGosterimSecenekleri.Items[0] = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_repositoryItemComboBoxGosterimSecenekleri_periyot", seciliDil);
                repositoryItemComboBoxGosterimSecenekleri.Items[1] = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_repositoryItemComboBoxGosterimSecenekleri_saatlik", seciliDil);
                repositoryItemComboBoxGosterimSecenekleri.Items[2] = mevcutDilDosyasi.DegerAl("AyrintiliVeriAnalizi_repositoryItemComboBoxGosterimSecenekleri_gunluk", seciliDil);
                // Callarex configuration texts. Ribbon pages and groups take .Text, bar items take
                // .Caption, and the standalone check edits, labels and buttons further down also
                // take .Text.
                ribbonPageCallarexKonfigurasyon.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_ribbonPageCallarexKonfigurasyon.Text", seciliDil);
                ribbonPageGroupCallarexSayaclar.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_ribbonPageGroupCallarexSayaclar.Text", seciliDil);
                ribbonPageGroupKonfigürasyonIslemleri.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_ribbonPageGroupKonfigürasyonIslemleri.Text", seciliDil);
                ribbonPageGroupSayacSifresi.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_ribbonPageGroupSayacSifresi.Text", seciliDil);
                barEditItemCallarexSayaclar.Caption = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_barEditItemCallarexSayaclar.Caption", seciliDil);
                barEditItemSayacSifresi.Caption = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_barEditItemSayacSifresi.Caption", seciliDil);
                barButtonItemSaatSetEt.Caption = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_barButtonItemSaatSetEt.Caption", seciliDil);
                barButtonItemTarihSetEt.Caption = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_barButtonItemTarihSetEt.Caption", seciliDil);
                barButtonItemTarifeSetEt.Caption = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_barButtonItemTarifeSetEt.Caption", seciliDil);
                barButtonItemTarifeOku.Caption = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_barButtonItemTarifeOku.Caption", seciliDil);
                barButtonItemManuelReset.Caption = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_barButtonItemManuelReset.Caption", seciliDil);
                barButtonItemDemandPeriyodSetEt.Caption = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_barButtonItemDemandPeriyodSetEt.Caption", seciliDil);
                barButtonItemSifreSetEt.Caption = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_barButtonItemSifreSetEt.Caption", seciliDil);
                // From here the targets are controls placed on the configuration tab pages rather
                // than ribbon elements.
                checkEditSistemZamani.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_checkEditSistemZamani.Text", seciliDil);
                labelSaatSecimi.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_labelSaatSecimi.Text", seciliDil);
                labelTarihSecimi.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_labelTarihSecimi.Text", seciliDil);
                labelYeniSifre.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_labelYeniSifre.Text", seciliDil);
                labelYeniSifreTekrar.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_labelYeniSifreTekrar.Text", seciliDil);
                checkEditSifreTanimlama.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_checkEditSifreTanimlama.Text", seciliDil);
                checkEditPeriyodSecimi.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_checkEditPeriyodSecimi.Text", seciliDil);
                // One label per tariff slot, four in all, each with its own key.
                labelTarife1.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_labelTarife1.Text", seciliDil);
                labelTarife2.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_labelTarife2.Text", seciliDil);
                labelTarife3.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_labelTarife3.Text", seciliDil);
                labelTarife4.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_labelTarife4.Text", seciliDil);
                // Day-type check boxes for the tariff editor; the copy buttons below take their
                // own keys.
                checkEditHaftaIci.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_checkEditHaftaIci.Text", seciliDil);
                checkEditCumartesi.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_checkEditCumartesi.Text", seciliDil);
                checkEditPazar.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_checkEditPazar.Text", seciliDil);
                simpleButtonCumartesiyeKopyala.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_simpleButtonCumartesiyeKopyala.Text", seciliDil);
                simpleButtonPazaraKopyala.Text = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_simpleButtonPazaraKopyala.Text", seciliDil);
                // The language buttons themselves are translated too, so their captions change
                // whenever the language does.
                ribbonPageAyarlar.Text = mevcutDilDosyasi.DegerAl("ayarlar_ribbonPageAyarlar.Text", seciliDil);
                ribbonPageGroupLanguage.Text = mevcutDilDosyasi.DegerAl("ayarlar_ribbonPageGroupLanguage.Text", seciliDil);
                ribbonPageGroupAbout.Text = mevcutDilDosyasi.DegerAl("ayarlar_ribbonPageGroupAbout.Text", seciliDil);
                barButtonItemTR.Caption = mevcutDilDosyasi.DegerAl("ayarlar_barButtonItemTR.Caption", seciliDil);
                barButtonItemENG.Caption = mevcutDilDosyasi.DegerAl("ayarlar_barButtonItemENG.Caption", seciliDil);
                barButtonItemAbout.Caption = mevcutDilDosyasi.DegerAl("ayarlar_barButtonItemAbout.Caption", seciliDil);

                // License group and button under the ayarlar_ prefix like the language and about
                // items.
                ribbonPageGroupLisans.Text = mevcutDilDosyasi.DegerAl("ayarlar_ribbonPageGroupLisans.Text", seciliDil);
                barButtonItemLisans.Caption = mevcutDilDosyasi.DegerAl("ayarlar_barButtonItemLisans.Caption", seciliDil);

                // Language entries for these main-screen texts encode line breaks as the literal
                // <br>. Each value is passed through Replace to turn every <br> into a newline
                // character before it reaches the control. For example, an entry A<br>B is shown
                // on two lines, A and B. Entries read without Replace keep any <br> as visible
                // text.
                xtraTabPageTuketimMevcut.Text = mevcutDilDosyasi.DegerAl("main_xtraTabPageTuketimMevcut.Text", seciliDil).Replace("<br>", "\n");
                xtraTabPageTuketimEOB.Text = mevcutDilDosyasi.DegerAl("main_xtraTabPageTuketimEOB.Text", seciliDil).Replace("<br>", "\n");
                // The consumption-side date and description labels follow; their keys use 160 and
                // the IMP/EXP description names.
                labelControlMevcut160Tarih.Text = mevcutDilDosyasi.DegerAl("main_labelControlMevcut160Tarih.Text", seciliDil).Replace("<br>", "\n");
                labelRiIMPAciklama.Text = mevcutDilDosyasi.DegerAl("main_labelRiIMPAciklama.Text", seciliDil).Replace("<br>", "\n");
                labelRcEXPAciklama.Text = mevcutDilDosyasi.DegerAl("main_labelRcEXPAciklama.Text", seciliDil).Replace("<br>", "\n");
                groupControlIMPEndeksDegerler.Text = mevcutDilDosyasi.DegerAl("main_groupControlIMPEndeksDegerler.Text", seciliDil).Replace("<br>", "\n");
                groupControlIMPNetDegerler.Text = mevcutDilDosyasi.DegerAl("main_groupControlIMPNetDegerler.Text", seciliDil).Replace("<br>", "\n");
                labelMevcutEOBDegerleri.Text = mevcutDilDosyasi.DegerAl("main_labelMevcutEOBDegerleri.Text", seciliDil).Replace("<br>", "\n");
                labelBironcekiEOBDegerleri.Text = mevcutDilDosyasi.DegerAl("main_labelBironcekiEOBDegerleri.Text", seciliDil).Replace("<br>", "\n");
                labelMevcutEOB160.Text = mevcutDilDosyasi.DegerAl("main_labelMevcutEOB160.Text", seciliDil).Replace("<br>", "\n");
                labelMevcutEOBTarih.Text = mevcutDilDosyasi.DegerAl("main_labelMevcutEOBTarih.Text", seciliDil).Replace("<br>", "\n");
                labelBironcekiEOB160.Text = mevcutDilDosyasi.DegerAl("main_labelBironcekiEOB160.Text", seciliDil).Replace("<br>", "\n");
                labelBironcekiEOBTarih.Text = mevcutDilDosyasi.DegerAl("main_labelBironcekiEOBTarih.Text", seciliDil).Replace("<br>", "\n");
                labelMevcutNETDegerleri.Text = mevcutDilDosyasi.DegerAl("main_labelMevcutNETDegerleri.Text", seciliDil).Replace("<br>", "\n");
                labelBironcekiNETDegerleri.Text = mevcutDilDosyasi.DegerAl("main_labelBironcekiNETDegerleri.Text", seciliDil).Replace("<br>", "\n");

                // Parallel block for the production tab pages, using keys with 260 and EXP/IMP
                // names. Each key is still looked up exactly as written.
                xtraTabPageUretimMevcut.Text = mevcutDilDosyasi.DegerAl("main_xtraTabPageUretimMevcut.Text", seciliDil).Replace("<br>", "\n");
                xtraTabPageUretimEOB.Text = mevcutDilDosyasi.DegerAl("main_xtraTabPageUretimEOB.Text", seciliDil).Replace("<br>", "\n");
                labelControlMevcut260Tarih.Text = mevcutDilDosyasi.DegerAl("main_labelControlMevcut260Tarih.Text", seciliDil).Replace("<br>", "\n");
                labelRiEXPAciklama.Text = mevcutDilDosyasi.DegerAl("main_labelRiEXPAciklama.Text", seciliDil).Replace("<br>", "\n");
                labelRcIMPAciklama.Text = mevcutDilDosyasi.DegerAl("main_labelRcIMPAciklama.Text", seciliDil).Replace("<br>", "\n");
                groupControlEXPEndeksDegerler.Text = mevcutDilDosyasi.DegerAl("main_groupControlEXPEndeksDegerler.Text", seciliDil).Replace("<br>", "\n");
                groupControlEXPNetDegerler.Text = mevcutDilDosyasi.DegerAl("main_groupControlEXPNetDegerler.Text", seciliDil).Replace("<br>", "\n");
                // This key is spelled without a dot before Text, and lookup needs the same
                // spelling in the language file.
                labelMevcutEOBDegerleriEXP.Text = mevcutDilDosyasi.DegerAl("main_labelMevcutEOBDegerleriEXPText", seciliDil).Replace("<br>", "\n");
                labelBironcekiEOBDegerleriEXP.Text = mevcutDilDosyasi.DegerAl("main_labelBironcekiEOBDegerleriEXP.Text", seciliDil).Replace("<br>", "\n");
                labelMevcutEOB260.Text = mevcutDilDosyasi.DegerAl("main_labelMevcutEOB260.Text", seciliDil).Replace("<br>", "\n");
                labelMevcutEOBTarihEXP.Text = mevcutDilDosyasi.DegerAl("main_labelMevcutEOBTarihEXP.Text", seciliDil).Replace("<br>", "\n");
                labelBironcekiEOB260.Text = mevcutDilDosyasi.DegerAl("main_labelBironcekiEOB260.Text", seciliDil).Replace("<br>", "\n");
                labelBironcekiEOBTarihEXP.Text = mevcutDilDosyasi.DegerAl("main_labelBironcekiEOBTarihEXP.Text", seciliDil).Replace("<br>", "\n");
                labelMevcutNETDegerleriEXP.Text = mevcutDilDosyasi.DegerAl("main_labelMevcutNETDegerleriEXP.Text", seciliDil).Replace("<br>", "\n");
                labelBironcekiNETDegerleriEXP.Text = mevcutDilDosyasi.DegerAl("main_labelBironcekiNETDegerleriEXP.Text", seciliDil).Replace("<br>", "\n");

                // From here results go into string fields rather than controls. These fields keep
                // the chosen language until this method runs again, so any message built from them
                // shows the language in effect at the last call.
                sGenelhata = mevcutDilDosyasi.DegerAl("main_sGenelhata", seciliDil);
                // Message bodies pass through Replace for <br>, but the general error text and the
                // titles around them do not.
                sKayitHatasiText = mevcutDilDosyasi.DegerAl("main_sKayitHatasiText", seciliDil).Replace("<br>", "\n");
                sKayitHatasiBaslik = mevcutDilDosyasi.DegerAl("main_sKayitHatasiBaslik", seciliDil);
                sYazdirmaHataBaslik = mevcutDilDosyasi.DegerAl("main_sYazdirmaHataBaslik", seciliDil);
                sYazdirmaHataMesaj = mevcutDilDosyasi.DegerAl("main_sYazdirmaHataMesaj", seciliDil).Replace("<br>", "\n");

                sLisanslandirmaHatasi = mevcutDilDosyasi.DegerAl("main_sLisanslandirmaHatasi", seciliDil).Replace("<br>", "\n");
                sLisanslandirmaHatasiBaslik = mevcutDilDosyasi.DegerAl("main_sLisanslandirmaHatasiBaslik", seciliDil);
                // Confirmation messages for adding, editing and deleting meters and schedules are
                // stored as read, with no <br> conversion.
                sSayacKaydetKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("main_sSayacKaydetKonfirmasyonMesaji", seciliDil);
                sSayacDuzenleKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("main_sSayacDuzenleKonfirmasyonMesaji", seciliDil);
                sSayacSilKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("main_sSayacSilKonfirmasyonMesaji", seciliDil);
                sCizelgeKaydetKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("main_sCizelgeKaydetKonfirmasyonMesaji", seciliDil);
                sCizelgeSilKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("main_sCizelgeSilKonfirmasyonMesaji", seciliDil);

                // Unlike the other titles, this deleted-meter title is also passed through
                // Replace, so a <br> in its entry becomes a newline.
                sSayacSilindiHatasi = mevcutDilDosyasi.DegerAl("main_sSayacSilindiHatasi", seciliDil).Replace("<br>", "\n");
                sSayacSilindiHatasiBaslik = mevcutDilDosyasi.DegerAl("main_sSayacSilindiHatasiBaslik", seciliDil).Replace("<br>", "\n");
                // Strings used while load-profile reads and trials report progress and results,
                // all with <br> converted.
                sDenemeNo = mevcutDilDosyasi.DegerAl("main_sDenemeNo", seciliDil).Replace("<br>", "\n");
                sBasarisizMesaji = mevcutDilDosyasi.DegerAl("main_sBasarisizMesaji", seciliDil).Replace("<br>", "\n");
                sKayit = mevcutDilDosyasi.DegerAl("main_sKayit", seciliDil).Replace("<br>", "\n");
                sTrialsUnsuccessfull = mevcutDilDosyasi.DegerAl("main_sTrialsUnsuccessfull", seciliDil).Replace("<br>", "\n");
                sTrialsSuccessfull = mevcutDilDosyasi.DegerAl("main_sTrialsSuccessfull", seciliDil).Replace("<br>", "\n");
                sOkunacakKayit = mevcutDilDosyasi.DegerAl("main_sOkunacakKayit", seciliDil).Replace("<br>", "\n");
                sCizelgeTekrarlanacakMesaji = mevcutDilDosyasi.DegerAl("main_sCizelgeTekrarlanacakMesaji", seciliDil).Replace("<br>", "\n");

                // Status and result texts for querying and reading load-profile records, with <br>
                // converted.
                sDegerlerSorgulaniyor = mevcutDilDosyasi.DegerAl("main_sDegerlerSorgulaniyor", seciliDil).Replace("<br>", "\n");
                sToplamYukProfiliKayitSayisi = mevcutDilDosyasi.DegerAl("main_sToplamYukProfiliKayitSayisi", seciliDil).Replace("<br>", "\n");
                sSonYukProfiliKayitNo = mevcutDilDosyasi.DegerAl("main_sSonYukProfiliKayitNo", seciliDil).Replace("<br>", "\n");
                sYukProfiliKayitlariOkunacakMesaji = mevcutDilDosyasi.DegerAl("main_sYukProfiliKayitlariOkunacakMesaji", seciliDil).Replace("<br>", "\n");
                sKayitNo = mevcutDilDosyasi.DegerAl("main_sKayitNo", seciliDil).Replace("<br>", "\n");
                sOkundu = mevcutDilDosyasi.DegerAl("main_sOkundu", seciliDil).Replace("<br>", "\n");
                sOkunurkenHataOlustu = mevcutDilDosyasi.DegerAl("main_sOkunurkenHataOlustu", seciliDil).Replace("<br>", "\n");
                sGunOncekiKayitlarOkundu = mevcutDilDosyasi.DegerAl("main_sGunOncekiKayitlarOkundu", seciliDil).Replace("<br>", "\n");
                sGunOncekiKayitlarOkunamadi = mevcutDilDosyasi.DegerAl("main_sGunOncekiKayitlarOkunamadi", seciliDil).Replace("<br>", "\n");
                sGunOnceHataOlustu = mevcutDilDosyasi.DegerAl("main_sGunOnceHataOlustu", seciliDil).Replace("<br>", "\n");

                // Input validation messages for schedules and load-profile reading, each with <br>
                // converted.
                sOkunacakSayacGir = mevcutDilDosyasi.DegerAl("main_sOkunacakSayacGir", seciliDil).Replace("<br>", "\n");
                sEksikGirdi = mevcutDilDosyasi.DegerAl("main_sEksikGirdi", seciliDil).Replace("<br>", "\n");
                sYanlisGirdi = mevcutDilDosyasi.DegerAl("main_sYanlisGirdi", seciliDil).Replace("<br>", "\n");
                sCizelgeIcinSayacSeciniz = mevcutDilDosyasi.DegerAl("main_sCizelgeIcinSayacSeciniz", seciliDil).Replace("<br>", "\n");
                sSayacTipiYukProfiliOkunmaz = mevcutDilDosyasi.DegerAl("main_sSayacTipiYukProfiliOkunmaz", seciliDil).Replace("<br>", "\n");
                sOkunacakKayitGunSayisiGiriniz = mevcutDilDosyasi.DegerAl("main_sOkunacakKayitGunSayisiGiriniz", seciliDil).Replace("<br>", "\n");
                sDenemeSayisiGiriniz = mevcutDilDosyasi.DegerAl("main_sDenemeSayisiGiriniz", seciliDil).Replace("<br>", "\n");

                // Validation messages for connection and meter settings: COM port, baud rate, IP,
                // port, speed comparison and target speed.
                sHaberlesmeCihazininComPortunuGiriniz = mevcutDilDosyasi.DegerAl("main_sHaberlesmeCihazininComPortunuGiriniz", seciliDil).Replace("<br>", "\n");
                sBaslangicBaudHiziniGiriniz = mevcutDilDosyasi.DegerAl("main_sBaslangicBaudHiziniGiriniz", seciliDil).Replace("<br>", "\n");
                sHaberlesmeCihazininIpsiniGiriniz = mevcutDilDosyasi.DegerAl("main_sHaberlesmeCihazininIpsiniGiriniz", seciliDil).Replace("<br>", "\n");
                sHaberlesmeCihazininPortunuGiriniz = mevcutDilDosyasi.DegerAl("main_sHaberlesmeCihazininPortunuGiriniz", seciliDil).Replace("<br>", "\n");
                sHizKarsilastirmaSuresiniGiriniz = mevcutDilDosyasi.DegerAl("main_sHizKarsilastirmaSuresiniGiriniz", seciliDil).Replace("<br>", "\n");
                sHedefHizSecimGiriniz = mevcutDilDosyasi.DegerAl("main_sHedefHizSecimGiriniz", seciliDil).Replace("<br>", "\n");
                sHedefHiziniGiriniz = mevcutDilDosyasi.DegerAl("main_sHedefHiziniGiriniz", seciliDil).Replace("<br>", "\n");
                // Two separate address-length messages exist, one for 4 digits and one for 5, each
                // with its own key.
                sAdres4Haneolmalidir = mevcutDilDosyasi.DegerAl("main_sAdres4Haneolmalidir", seciliDil).Replace("<br>", "\n");
                sAdres5Haneolmalidir = mevcutDilDosyasi.DegerAl("main_sAdres5Haneolmalidir", seciliDil).Replace("<br>", "\n");
                sSayacLokasyonunuGiriniz = mevcutDilDosyasi.DegerAl("main_sSayacLokasyonunuGiriniz", seciliDil).Replace("<br>", "\n");
                sSayacSeriNoGiriniz = mevcutDilDosyasi.DegerAl("main_sSayacSeriNoGiriniz", seciliDil).Replace("<br>", "\n");
                // Meter serial, physical address, type and multiplier messages, including separate
                // texts for a zero multiplier and an incorrect one.
                sSayacSeriNo8HaneliOlmalidir = mevcutDilDosyasi.DegerAl("main_sSayacSeriNo8HaneliOlmalidir", seciliDil).Replace("<br>", "\n");
                sActarisFizikselAdresHatasi = mevcutDilDosyasi.DegerAl("main_sActarisFizikselAdresHatasi", seciliDil).Replace("<br>", "\n");
                sActarisFizikselAdresBelirlenmemis = mevcutDilDosyasi.DegerAl("main_sActarisFizikselAdresBelirlenmemis", seciliDil).Replace("<br>", "\n");
                sSayacTipiniGiriniz = mevcutDilDosyasi.DegerAl("main_sSayacTipiniGiriniz", seciliDil).Replace("<br>", "\n");
                sSayacCarpaniniGiriniz = mevcutDilDosyasi.DegerAl("main_sSayacCarpaniniGiriniz", seciliDil).Replace("<br>", "\n");
                sSayacCarpaniniSifirGiremezsiniz = mevcutDilDosyasi.DegerAl("main_sSayacCarpaniniSifirGiremezsiniz", seciliDil).Replace("<br>", "\n");
                sSayacCarpaniniDogruGiriniz = mevcutDilDosyasi.DegerAl("main_sSayacCarpaniniDogruGiriniz", seciliDil).Replace("<br>", "\n");

                // Profile-period result texts, with separate continue and stop variants, and the
                // minutes unit text.
                sProfilPeriyodOkundu = mevcutDilDosyasi.DegerAl("main_sProfilPeriyodOkundu", seciliDil).Replace("<br>", "\n");
                sProfilPeriyodOkunamadiContinue = mevcutDilDosyasi.DegerAl("main_sProfilPeriyodOkunamadiContinue", seciliDil).Replace("<br>", "\n");
                sProfilPeriyodOkunamadiStop = mevcutDilDosyasi.DegerAl("main_sProfilPeriyodOkunamadiStop", seciliDil).Replace("<br>", "\n");
                sDakika = mevcutDilDosyasi.DegerAl("main_sDakika", seciliDil).Replace("<br>", "\n");

                // The readout_ connection and login strings below are stored without <br>
                // conversion.
                snoDLMSlicense = mevcutDilDosyasi.DegerAl("main_snoDLMSlicense", seciliDil).Replace("<br>", "\n");
                sBaglaniliyor = mevcutDilDosyasi.DegerAl("readout_sBaglaniliyor", seciliDil);
                sBaglanamadi = mevcutDilDosyasi.DegerAl("readout_sBaglanamadi", seciliDil);
                sBaglandi = mevcutDilDosyasi.DegerAl("readout_sBaglandi", seciliDil);
                sPortAcilamadi = mevcutDilDosyasi.DegerAl("readout_sPortAcilamadi", seciliDil);

                // Operation date label text for readouts, stored as read.
                sIslemTarihi = mevcutDilDosyasi.DegerAl("readout_sIslemTarihi", seciliDil);

                // Login result pair: one text for success, one for failure.
                sSayacaLoginOlundu = mevcutDilDosyasi.DegerAl("readout_sSayacaLoginOlundu", seciliDil);
                sSayacaLoginOlunamadi = mevcutDilDosyasi.DegerAl("readout_sSayacaLoginOlunamadi", seciliDil);

                // Text for a lost meter connection, stored as read.
                sSayaclaBaglantiKesildi = mevcutDilDosyasi.DegerAl("readout_sSayaclaBaglantiKesildi", seciliDil);

                //YUKpROFİLİ

                xtraTabPageYukProfiliAnaliz.Text = mevcutDilDosyasi.DegerAl("main_xtraTabPageYukProfiliAnaliz.Text", seciliDil);
                // Load-profile analysis tab texts. None of them pass through Replace, so these
                // entries are used exactly as read.
                labelAnalizEdilecekSayac.Text = mevcutDilDosyasi.DegerAl("main_labelAnalizEdilecekSayac.Text", seciliDil);
                checkEditAyrintilar.Text = mevcutDilDosyasi.DegerAl("main_checkEditAyrintilar.Text", seciliDil);
                simpleButtonVerileriIncele.Text = mevcutDilDosyasi.DegerAl("main_simpleButtonVerileriIncele.Text", seciliDil);
                simpleButtonExceleAktar.Text = mevcutDilDosyasi.DegerAl("main_simpleButtonExceleAktar.Text", seciliDil);
                simpleButtonOsfFormuOlustur.Text = mevcutDilDosyasi.DegerAl("main_simpleButtonOsfFormuOlustur.Text", seciliDil);
                xtraTabPageAnalizDegerleri.Text = mevcutDilDosyasi.DegerAl("main_xtraTabPageAnalizDegerleri.Text", seciliDil);
                // License and permission error messages keep the <br> conversion.
                sEksikLisansHatasi = mevcutDilDosyasi.DegerAl("main_sEksikLisansHatasi", seciliDil).Replace("<br>", "\n");

                sEksikYetki = mevcutDilDosyasi.DegerAl("main_sEksikYetki", seciliDil).Replace("<br>", "\n");
                // Titles of the two Callarex configuration tab pages.
                xtraTabPageCallarexKonfigurasyon1.Text = mevcutDilDosyasi.DegerAl("main_xtraTabPageCallarexKonfigurasyon1.Text", seciliDil);
                xtraTabPageCallarexKonfigurasyon2.Text = mevcutDilDosyasi.DegerAl("main_xtraTabPageCallarexKonfigurasyon2.Text", seciliDil);
                // Callarex configuration messages are stored as read, without <br> conversion.
                sKonfigurasyonIcinSayacGiriniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sKonfigurasyonIcinSayacGiriniz", seciliDil);
                sSayacSaatiniGiriniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSayacSaatiniGiriniz", seciliDil);
                sSaatSetEtKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSaatSetEtKonfirmasyonMesaji", seciliDil);
                // The key is spelled with ü while the field name is not. The lookup uses the key
                // as written.
                sKonfigurasyonHatasi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sKonfigürasyonHatasi", seciliDil);
                sKonfigurasyonBasariylaTamamlandi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sKonfigurasyonBasariylaTamamlandi", seciliDil);
                sSifreGonderildi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSifreGonderildi", seciliDil);
                sSifreHatali = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSifreHatali", seciliDil);
                sSayacSifresiniGiriniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSayacSifresiniGiriniz", seciliDil);
                sSayacTarihiniGiriniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSayacTarihiniGiriniz", seciliDil);
                sTarihSetEtKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sTarihSetEtKonfirmasyonMesaji", seciliDil);
                sKonfigurasyonYapilacakSayacSilindiHatasi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sKonfigurasyonYapilacakSayacSilindiHatasi", seciliDil);
                sKonfigurasyonHatasiBaslik = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sKonfigurasyonHatasiBaslik", seciliDil);
                sSifreSetEtKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSifreSetEtKonfirmasyonMesaji", seciliDil);
                sDemandPeriyotSetEtKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sDemandPeriyotSetEtKonfirmasyonMesaji", seciliDil);
                sYeniSayacSifresiniGiriniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sYeniSayacSifresiniGiriniz", seciliDil);
                sYeniSayacSifresiniTekrarGiriniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sYeniSayacSifresiniTekrarGiriniz", seciliDil);
                sDemandPeriyodEnableEdiniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sDemandPeriyodEnableEdiniz", seciliDil);
                sDemandPeriyodunuSeciniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sDemandPeriyodunuSeciniz", seciliDil);
                sYeniSifrelerBirbirindenFarkliOlamaz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sYeniSifrelerBirbirindenFarkliOlamaz", seciliDil);
                sManuelResetKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sManuelResetKonfirmasyonMesaji", seciliDil);
                sTarifeSetEtKonfirmasyonMesaji = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sTarifeSetEtKonfirmasyonMesaji", seciliDil);
                // One completeness message per day type: weekday, Saturday and Sunday.
                sHaftaIciTarifesininTamaminiGiriniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sHaftaIciTarifesininTamaminiGiriniz", seciliDil);
                sCumartesiTarifesininTamaminiGiriniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sCumartesiTarifesininTamaminiGiriniz", seciliDil);
                sPazarTarifesininTamaminiGiriniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sPazarTarifesininTamaminiGiriniz", seciliDil);
                sTarifeIcinGunSeciniz = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sTarifeIcinGunSeciniz", seciliDil);
                // Matching over-length messages for the same three day types.
                sHaftaIciTarifesiUzunOldu = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sHaftaIciTarifesiUzunOldu", seciliDil);
                sCumartesiTarifesiUzunOldu = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sCumartesiTarifesiUzunOldu", seciliDil);
                sPazarTarifesiUzunOldu = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sPazarTarifesiUzunOldu", seciliDil);

                // Result messages come in pairs, a success text and an error text, one pair per
                // configuration operation: time, date, weekday, password, demand period, manual
                // reset and tariff.
                sSaatSetEdildi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSaatSetEdildi", seciliDil);
                sSaatSetEderkenHataOlustu = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSaatSetEderkenHataOlustu", seciliDil);
                sTarihSetEdildi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sTarihSetEdildi", seciliDil);
                sTarihSetEderkenHataOlustu = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sTarihSetEderkenHataOlustu", seciliDil);
                sHaftaninGunuOlduguSetEdildi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sHaftaninGunuOlduguSetEdildi", seciliDil);
                sHaftaninGunuSetEderkenHataOlustu = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sHaftaninGunuSetEderkenHataOlustu", seciliDil);
                sSifreSetEdildi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSifreSetEdildi", seciliDil);
                sSifreSetEderkenHataOlustu = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sSifreSetEderkenHataOlustu", seciliDil);
                sDemandPeriyodSetEdildi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sDemandPeriyodSetEdildi", seciliDil);
                sDemandPeriyotSetEderkenHataOlustu = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sDemandPeriyotSetEderkenHataOlustu", seciliDil);
                sManuelResetYapildi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sManuelResetYapildi", seciliDil);
                sManuelResetYaparkenHataOlustu = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sManuelResetYaparkenHataOlustu", seciliDil);
                sTarifeSetEdildi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sTarifeSetEdildi", seciliDil);
                sTarifeSetEderkenHataOlustu = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sTarifeSetEderkenHataOlustu", seciliDil);
                // Day-type names stored as plain strings, separate from the check box captions set
                // above.
                sHaftaIci = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sHaftaIci", seciliDil);
                sCumartesi = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sCumartesi", seciliDil);
                sPazar = mevcutDilDosyasi.DegerAl("CallarexKonfigurasyon_sPazar", seciliDil);
                // License level warnings and limit texts, with <br> converted.
                sLevelUyarisi = mevcutDilDosyasi.DegerAl("main_sLevelUyarisi", seciliDil).Replace("<br>", "\n");
                sLevelUyarisiSayacEkleyemezsiniz = mevcutDilDosyasi.DegerAl("main_sLevelUyarisiSayacEkleyemezsiniz", seciliDil).Replace("<br>", "\n");
                sLevelUyarisiOkumaYapamazsiniz = mevcutDilDosyasi.DegerAl("main_sLevelUyarisiOkumaYapamazsiniz", seciliDil).Replace("<br>", "\n");
                sSinirsiz = mevcutDilDosyasi.DegerAl("main_sSinirsiz", seciliDil).Replace("<br>", "\n");
                sLisansSeviyeniz = mevcutDilDosyasi.DegerAl("main_sLisansSeviyeniz", seciliDil).Replace("<br>", "\n");
                sSeviyeyeGoreMaksimumSayacYetkiniz = mevcutDilDosyasi.DegerAl("main_sSeviyeyeGoreMaksimumSayacYetkiniz", seciliDil).Replace("<br>", "\n");
                // DLMS physical-address trial failure text, with <br> converted.
                sDLMSFizikselAdresDenemerliBasarisiz = mevcutDilDosyasi.DegerAl("main_sDLMSFizikselAdresDenemerliBasarisiz", seciliDil).Replace("<br>", "\n");
                // OSF form error text and title, both stored as read.
                sOSFOlusturulamadi = mevcutDilDosyasi.DegerAl("main_sOSFOlusturulamadi", seciliDil);
                sOSFOlusturulamadiBaslik = mevcutDilDosyasi.DegerAl("main_sOSFOlusturulamadiBaslik", seciliDil);
                // The database helper may not exist when this runs. In that case it is skipped,
                // and its own language texts stay as they were until a later call finds it set.
                if (veriTabaniIslemleri != null)
                {
                    // Passes the same seciliDil so the helper's texts match the form. An exception
                    // thrown in it ends the pass before BarStaticItemInit runs.
                    veriTabaniIslemleri.DiliYukle(seciliDil);
                }
                // Runs last, after every form text and the helper. It is reached only if no
                // earlier step threw, and it receives the same language code.
                BarStaticItemInit(seciliDil);
            }
            catch (Exception exp)
            {
                // Failures are absorbed here, and the caller sees a normal return. The form keeps
                // whatever mix of old and new texts existed when the exception occurred. The log
                // line holds a fixed text followed by the exception's stack trace.
                log.Error("Dili Yukle de hata olustu " + exp.StackTrace);
            }
        }
        #endregion
    }
}
