namespace ReadY
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Form1 üzerindeki kontrolleri yaratır, yerleştirir ve olaylarına bağlar.
        /// Yerleşim: şerit (ribbon) üstte, durum çubuğu altta, ortada bölünmüş paneller; yazılar DiliYukle ile gelir.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.FlowLayoutPanel flowXtraTabPageTuketimMevcut = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowXtraTabPageUretimMevcut = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowGroupControlIMPEndeksDegerler = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowGroupControlIMPNetDegerler = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowGroupControlEXPEndeksDegerler = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowGroupControlEXPNetDegerler = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowXtraTabPageYukProfiliAnaliz = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowXtraTabPageCallarexKonfigurasyon1 = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowXtraTabPageCallarexKonfigurasyon2 = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowPopupContainerControl1 = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.Label bosluk1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label bosluk2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label bosluk3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label bosluk4 = new System.Windows.Forms.Label();
            this.ribbonControlMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPageSeri = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFastRead = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemFastOku = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupSerialSettings = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSavePrint = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barEditItemContinuousRead = new DevExpress.XtraBars.BarEditItem();
            this.barStaticItemCOMPort = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemSeeCom = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItemSeeCom = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemAdres = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemPhysicalAddress = new DevExpress.XtraBars.BarEditItem();
            this.barStaticItemInitBaud = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemIntBaud = new DevExpress.XtraBars.BarEditItem();
            this.barStaticItemIP = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemIPPort = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemAdresETH = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemIPNo = new DevExpress.XtraBars.BarEditItem();
            this.barEditItemPortNo = new DevExpress.XtraBars.BarEditItem();
            this.barEditItemPhysicalAddressETH = new DevExpress.XtraBars.BarEditItem();
            this.barStaticItemHizKarsilastirma = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemHedefHizSelection = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemBos = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemHizKarsilastirmaSuresi = new DevExpress.XtraBars.BarEditItem();
            this.barEditItemHedefHizSecim = new DevExpress.XtraBars.BarEditItem();
            this.barEditItemHedefHiz = new DevExpress.XtraBars.BarEditItem();
            this.barStaticItemBaglantiTipi = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemOkumaTipi = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemBaglantiDetaylari = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemTR = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemENG = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAbout = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageAyarlar = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupLanguage = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.serialPortMain = new System.IO.Ports.SerialPort(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.barButtonItemLisans = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupLisans = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAbout = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barStaticItemLokasyonAdi = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemSayacTipi = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemSayac = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemLokasyonAdi = new DevExpress.XtraBars.BarEditItem();
            this.barEditItemSayacCarpani = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItemSayacEkle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSayacDuzenle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSayacSil = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemSayacTipi = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox6 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItemKayitliSayaclar = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemKayitliSayaclar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox7 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonPageGroupKayitliSayac = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barStaticItemSayacSeriNo = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPageYukProfili = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.barStaticItemOkunacakKayitGunSayisi = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemOkunacakKayitGunSayisi = new DevExpress.XtraBars.BarEditItem();
            this.ribbonPageGroupOkumaCizelgesi = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemCizelgeEkle = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCizelgeSil = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemYukProfiliOku = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupOkuma = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupCizelgeIslemleri = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barStaticItemDenemeSayisi = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemDenemeSayisi = new DevExpress.XtraBars.BarEditItem();
            this.barEditItemSayacSeriNo = new DevExpress.XtraBars.BarEditItem();
            this.barEditItemOkumaListesi = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox8 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonPageCallarexKonfigurasyon = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupKonfigürasyonIslemleri = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barEditItemCallarexSayaclar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox9 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonPageGroupCallarexSayaclar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSayacSifresi = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barEditItemSayacSifresi = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItemSaatSetEt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTarihSetEt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTarifeSetEt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemManuelReset = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSifreSetEt = new DevExpress.XtraBars.BarButtonItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.barButtonItemDemandPeriyodSetEt = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTarifeOku = new DevExpress.XtraBars.BarButtonItem();
            this.splitContainerControlDegerler = new DevExpress.XtraEditors.SplitContainerControl();
            this.xtraTabControlTuketim = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageTuketimMevcut = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlMevcut160Tarih = new DevExpress.XtraEditors.LabelControl();
            this.textEditMevcut160Tarih = new DevExpress.XtraEditors.TextEdit();
            this.labelRcEXPAciklama = new System.Windows.Forms.Label();
            this.labelRiIMPAciklama = new System.Windows.Forms.Label();
            this.labelRcEXPDeger = new System.Windows.Forms.Label();
            this.labelRiIMPDeger = new System.Windows.Forms.Label();
            this.textEditMevcut160 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut880 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut580 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut183 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut182 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut181 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut180 = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPageTuketimEOB = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlIMPEndeksDegerler = new DevExpress.XtraEditors.GroupControl();
            this.textEditBironcekiEOBTarih = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB160 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOBTarih = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB880 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB580 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB183 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB182 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB181 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB180 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOB880 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOB580 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOB183 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOB182 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOB181 = new DevExpress.XtraEditors.TextEdit();
            this.labelBironcekiEOBTarih = new System.Windows.Forms.Label();
            this.labelBironcekiEOB160 = new System.Windows.Forms.Label();
            this.labelMevcutEOBTarih = new System.Windows.Forms.Label();
            this.labelMevcutEOB160 = new System.Windows.Forms.Label();
            this.textEditMevcutEOB180 = new DevExpress.XtraEditors.TextEdit();
            this.labelMevcutEOBDegerleri = new System.Windows.Forms.Label();
            this.labelBironcekiEOBDegerleri = new System.Windows.Forms.Label();
            this.textEditMevcutEOB160 = new DevExpress.XtraEditors.TextEdit();
            this.groupControlIMPNetDegerler = new DevExpress.XtraEditors.GroupControl();
            this.textEditBironcekiNET880 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiNET580 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiNET183 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiNET182 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiNET181 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiNET180 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutNET880 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutNET580 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutNET183 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutNET182 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutNET181 = new DevExpress.XtraEditors.TextEdit();
            this.labelMevcutNETDegerleri = new System.Windows.Forms.Label();
            this.labelBironcekiNETDegerleri = new System.Windows.Forms.Label();
            this.textEditMevcutNET180 = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPageYukProfiliAnaliz = new DevExpress.XtraTab.XtraTabPage();
            this.dateTimePickerOSFTarihi = new System.Windows.Forms.DateTimePicker();
            this.simpleButtonOsfFormuOlustur = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonVerileriIncele = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExceleAktar = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditAyrintilar = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditAnalizEdilecekSayaclar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelAnalizEdilecekSayac = new System.Windows.Forms.Label();
            this.xtraTabPageCallarexKonfigurasyon1 = new DevExpress.XtraTab.XtraTabPage();
            this.textBoxYeniSifreTekrar = new DevExpress.XtraEditors.TextEdit();
            this.textBoxYeniSifre = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxDemandPeriyodSecimi = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditPeriyodSecimi = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSifreTanimlama = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSistemZamani = new DevExpress.XtraEditors.CheckEdit();
            this.labelYeniSifreTekrar = new System.Windows.Forms.Label();
            this.labelYeniSifre = new System.Windows.Forms.Label();
            this.labelTarihSecimi = new System.Windows.Forms.Label();
            this.labelSaatSecimi = new System.Windows.Forms.Label();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.xtraTabControlUretim = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageUretimMevcut = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlMevcut260Tarih = new DevExpress.XtraEditors.LabelControl();
            this.textEditMevcut260Tarih = new DevExpress.XtraEditors.TextEdit();
            this.labelRcIMPAciklama = new System.Windows.Forms.Label();
            this.labelRiEXPAciklama = new System.Windows.Forms.Label();
            this.labelRcIMPDeger = new System.Windows.Forms.Label();
            this.labelRiEXPDeger = new System.Windows.Forms.Label();
            this.textEditMevcut260 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut780 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut680 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut283 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut282 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut281 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcut280 = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPageUretimEOB = new DevExpress.XtraTab.XtraTabPage();
            this.groupControlEXPNetDegerler = new DevExpress.XtraEditors.GroupControl();
            this.textEditBironcekiNET780 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiNET680 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiNET283 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiNET282 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiNET281 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiNET280 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutNET780 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutNET680 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutNET283 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutNET282 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutNET281 = new DevExpress.XtraEditors.TextEdit();
            this.labelMevcutNETDegerleriEXP = new System.Windows.Forms.Label();
            this.labelBironcekiNETDegerleriEXP = new System.Windows.Forms.Label();
            this.textEditMevcutNET280 = new DevExpress.XtraEditors.TextEdit();
            this.groupControlEXPEndeksDegerler = new DevExpress.XtraEditors.GroupControl();
            this.textEditBironcekiEOBTarihEXP = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB260 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOBTarihEXP = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB780 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB680 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB283 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB282 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB281 = new DevExpress.XtraEditors.TextEdit();
            this.textEditBironcekiEOB280 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOB780 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOB680 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOB283 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOB282 = new DevExpress.XtraEditors.TextEdit();
            this.textEditMevcutEOB281 = new DevExpress.XtraEditors.TextEdit();
            this.labelBironcekiEOBTarihEXP = new System.Windows.Forms.Label();
            this.labelBironcekiEOB260 = new System.Windows.Forms.Label();
            this.labelMevcutEOBTarihEXP = new System.Windows.Forms.Label();
            this.labelMevcutEOB260 = new System.Windows.Forms.Label();
            this.textEditMevcutEOB280 = new DevExpress.XtraEditors.TextEdit();
            this.labelMevcutEOBDegerleriEXP = new System.Windows.Forms.Label();
            this.labelBironcekiEOBDegerleriEXP = new System.Windows.Forms.Label();
            this.textEditMevcutEOB260 = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPageAnalizDegerleri = new DevExpress.XtraTab.XtraTabPage();
            this.dataGridViewData = new System.Windows.Forms.DataGridView();
            this.xtraTabPageCallarexKonfigurasyon2 = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonPazaraKopyala = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCumartesiyeKopyala = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditPazar = new DevExpress.XtraEditors.CheckEdit();
            this.textEditC24 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC23 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC22 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC21 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC20 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC19 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC18 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC17 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC16 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC15 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC14 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC13 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC12 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC11 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC10 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC9 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC8 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC7 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC6 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC5 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC4 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC3 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditC1 = new DevExpress.XtraEditors.TextEdit();
            this.checkEditCumartesi = new DevExpress.XtraEditors.CheckEdit();
            this.textEditB24 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB23 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB22 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB21 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB20 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB19 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB18 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB17 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB16 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB15 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB14 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB13 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB12 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB11 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB10 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB9 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB8 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB7 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB6 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB5 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB4 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB3 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditB1 = new DevExpress.XtraEditors.TextEdit();
            this.checkEditHaftaIci = new DevExpress.XtraEditors.CheckEdit();
            this.colorEdit4 = new DevExpress.XtraEditors.ColorEdit();
            this.colorEdit3 = new DevExpress.XtraEditors.ColorEdit();
            this.colorEdit2 = new DevExpress.XtraEditors.ColorEdit();
            this.colorEdit1 = new DevExpress.XtraEditors.ColorEdit();
            this.labelTarife4 = new System.Windows.Forms.Label();
            this.labelTarife3 = new System.Windows.Forms.Label();
            this.labelTarife2 = new System.Windows.Forms.Label();
            this.labelTarife1 = new System.Windows.Forms.Label();
            this.textEditA24 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA23 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA22 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA21 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA20 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA19 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA18 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA17 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA16 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA15 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA14 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA13 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA12 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA11 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA10 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA9 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA8 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA7 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA6 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA5 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA4 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA3 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditA1 = new DevExpress.XtraEditors.TextEdit();
            this.z = new DevExpress.XtraEditors.MemoEdit();
            this.splitContainerControlMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.ribbonPageSayacKayit = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupHaberlesmeTipi = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSeriAyarlar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupETHGPRSAyarlar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSayacKayitKayitliSayac = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSayacBilgi = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupIslem = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barStaticItemCarpani = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemBitisTarihi = new DevExpress.XtraBars.BarEditItem();
            this.barEditItemBaslangicTarihi = new DevExpress.XtraBars.BarEditItem();
            this.ribbonPageETHGPRS = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupETHGPRSOkuma = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupETHGRSAyarlar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupETHGPRSKayitliSayac = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupKayitYazdirma = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemComboBoxETHGPRS = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonPageGroupEHTGPRSHaberlesmeTipi = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barCheckItemGPRS = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemETH = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemSayacKayitETH = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemSayacKayitGPRS = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemSayacKayitSERI = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPageGroupListeIslemleri = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barStaticItemBaslangicTarih = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemBitisTarih = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPageAyrintiliVeriAnalizi = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.barButtonItemGrafik = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroupGrafikOlustur = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupGrafikOlusturmaSecenekleri = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barStaticItemVeriSunumSecenekleri = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemPopupContainerEditVeriSunumSecenekleri = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.barEditItemGosterimSecenekleri = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBoxGosterimSecenekleri = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barStaticItemGosterimSecenekleri = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPageGroupGrafikKayitYazdirma = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.checkEditIMPRKapasitifEnerjiAvrg = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEXPRInduktifEnerjiAvrg = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEXPRKapasitifEnerjiAvrg = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIMPRInduktifEnerjiAvrg = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEXPInduktifEnerjiIndeks = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIMPKapasitifEnerjiIndeks = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEXPAktifEnerjiIndeks = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEXPReaktifEnerjiAvrg = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIMPReaktifEnerjiAvrg = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditEXPAktifEnerjiAvrg = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIMPAktifEnerjiAvrg = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExpInduktifEnerji = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditImpKapasitifEnerji = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExpAktifEnerji = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditInduktifEnerji = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditKapasitifEnerji = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAktifEnerji = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditI3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditI2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditI1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditV3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditV2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditV1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditInduktifEnerjiIndeks = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditKapasitifEnerjiIndeks = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAktifEnerjiIndeks = new DevExpress.XtraEditors.CheckEdit();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.barButtonItemGrafikSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemGrafikPrint = new DevExpress.XtraBars.BarButtonItem();
            this.printableComponentLinkChart = new DevExpress.XtraPrinting.PrintableComponentLink();
            this.barStaticItemSerialType = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemOptikyadaRS = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemRadioGroupOptikRS = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.barEditItemProfilOkumaSaati = new DevExpress.XtraBars.BarEditItem();
            this.barStaticItemBos3 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemProfilOkumaSecenekRadioButonlari = new DevExpress.XtraBars.BarEditItem();
            this.barStaticItemProfilOkumaSecenekleri = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemOkumaSaati = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemOkumaGunu = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemProfilOkumaGunu = new DevExpress.XtraBars.BarEditItem();
            this.ultraGaugeRiImp = new DevExpress.XtraGauges.Win.GaugeControl();
            this.ultraGaugeRcEXP = new DevExpress.XtraGauges.Win.GaugeControl();
            this.ultraGaugeRcIMP = new DevExpress.XtraGauges.Win.GaugeControl();
            this.ultraGaugeRiEXP = new DevExpress.XtraGauges.Win.GaugeControl();
            this.ribbonStatusBarMain = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemComboBox4 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemRadioGroup3 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemComboBox5 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemDateEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repositoryItemTimeEditProfilOkumaSaati = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemRadioGroupProfilOkumaSecenekleri = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemComboBoxProfilOkumaGunu = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barEditItemVeriSunumSecenekleri = new DevExpress.XtraBars.BarEditItem();
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem();
            this.circularGauge1 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.arcScaleNeedleComponent1 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.circularGauge2 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleComponent2 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.arcScaleNeedleComponent2 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.circularGauge3 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleComponent3 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.arcScaleNeedleComponent3 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.circularGauge4 = new DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge();
            this.arcScaleComponent4 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent();
            this.arcScaleNeedleComponent4 = new DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent();
            this.labelControlMevcut180 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut181 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut182 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut183 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut580 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut880 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevuct160 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut280 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut281 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut282 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut283 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut680 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut780 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcut260 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB180 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB181 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB182 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB183 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB580 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB880 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET180 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET181 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET182 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET183 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET580 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET880 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB280 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB281 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB282 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB283 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB680 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutEOB780 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET280 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET281 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET282 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET283 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET680 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutNET780 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // ribbonControlMain
            this.ribbonControlMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemFastOku,
            this.barEditItemContinuousRead,
            this.barStaticItemCOMPort,
            this.barEditItemSeeCom,
            this.barButtonItemSeeCom,
            this.barStaticItemAdres,
            this.barEditItemPhysicalAddress,
            this.barStaticItemInitBaud,
            this.barButtonItemSave,
            this.barButtonItemOpen,
            this.barButtonItemPrint,
            this.barEditItemIntBaud,
            this.barStaticItemIP,
            this.barStaticItemIPPort,
            this.barStaticItemAdresETH,
            this.barEditItemIPNo,
            this.barEditItemPortNo,
            this.barEditItemPhysicalAddressETH,
            this.barStaticItemHizKarsilastirma,
            this.barStaticItemHedefHizSelection,
            this.barStaticItemBos,
            this.barEditItemHizKarsilastirmaSuresi,
            this.barEditItemHedefHizSecim,
            this.barEditItemHedefHiz,
            this.barStaticItemBaglantiTipi,
            this.barStaticItemOkumaTipi,
            this.barStaticItemBaglantiDetaylari,
            this.barButtonItemTR,
            this.barButtonItemENG,
            this.barButtonItemAbout,
            this.barButtonItemLisans,
            this.barStaticItemLokasyonAdi,
            this.barStaticItemSayacTipi,
            this.barStaticItemSayac,
            this.barEditItemLokasyonAdi,
            this.barEditItemSayacCarpani,
            this.barButtonItemSayacEkle,
            this.barButtonItemSayacDuzenle,
            this.barButtonItemSayacSil,
            this.barEditItemSayacTipi,
            this.barStaticItemKayitliSayaclar,
            this.barEditItemKayitliSayaclar,
            this.barStaticItemSayacSeriNo,
            this.barStaticItemOkunacakKayitGunSayisi,
            this.barEditItemOkunacakKayitGunSayisi,
            this.barButtonItemCizelgeEkle,
            this.barButtonItemCizelgeSil,
            this.barButtonItemYukProfiliOku,
            this.barStaticItemDenemeSayisi,
            this.barEditItemDenemeSayisi,
            this.barEditItemSayacSeriNo,
            this.barEditItemOkumaListesi,
            this.barEditItemCallarexSayaclar,
            this.barEditItemSayacSifresi,
            this.barButtonItemSaatSetEt,
            this.barButtonItemTarihSetEt,
            this.barButtonItemTarifeSetEt,
            this.barButtonItemManuelReset,
            this.barButtonItemSifreSetEt,
            this.barButtonItemDemandPeriyodSetEt,
            this.barButtonItemTarifeOku,
            this.barStaticItemCarpani,
            this.barEditItemBitisTarihi,
            this.barEditItemBaslangicTarihi,
            this.barCheckItemGPRS,
            this.barCheckItemETH,
            this.barCheckItemSayacKayitETH,
            this.barCheckItemSayacKayitGPRS,
            this.barCheckItemSayacKayitSERI,
            this.barStaticItemBaslangicTarih,
            this.barStaticItemBitisTarih,
            this.barButtonItemGrafik,
            this.barStaticItemVeriSunumSecenekleri,
            this.barEditItemGosterimSecenekleri,
            this.barStaticItemGosterimSecenekleri,
            this.barButtonItemGrafikSave,
            this.barButtonItemGrafikPrint,
            this.barStaticItemSerialType,
            this.barEditItemOptikyadaRS,
            this.barEditItemProfilOkumaSaati,
            this.barStaticItemBos3,
            this.barEditItemProfilOkumaSecenekRadioButonlari,
            this.barStaticItemProfilOkumaSecenekleri,
            this.barStaticItemOkumaSaati,
            this.barStaticItemOkumaGunu,
            this.barEditItemProfilOkumaGunu,
            this.barEditItemVeriSunumSecenekleri});
            this.ribbonControlMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageSeri,
            this.ribbonPageETHGPRS,
            this.ribbonPageSayacKayit,
            this.ribbonPageYukProfili,
            this.ribbonPageCallarexKonfigurasyon,
            this.ribbonPageAyrintiliVeriAnalizi,
            this.ribbonPageAyarlar});
            this.ribbonControlMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox6,
            this.repositoryItemComboBox7,
            this.repositoryItemComboBox8,
            this.repositoryItemComboBox9,
            this.repositoryItemComboBoxETHGPRS,
            this.repositoryItemPopupContainerEditVeriSunumSecenekleri,
            this.repositoryItemComboBoxGosterimSecenekleri,
            this.repositoryItemRadioGroupOptikRS,
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit1,
            this.repositoryItemComboBox3,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3,
            this.repositoryItemTextEdit4,
            this.repositoryItemComboBox4,
            this.repositoryItemRadioGroup3,
            this.repositoryItemComboBox5,
            this.repositoryItemTextEdit5,
            this.repositoryItemTextEdit7,
            this.repositoryItemTextEdit11,
            this.repositoryItemTextEdit12,
            this.repositoryItemTextEdit13,
            this.repositoryItemTextEdit14,
            this.repositoryItemDateEdit2,
            this.repositoryItemDateEdit3,
            this.repositoryItemTimeEditProfilOkumaSaati,
            this.repositoryItemRadioGroupProfilOkumaSecenekleri,
            this.repositoryItemComboBoxProfilOkumaGunu});
            this.ribbonControlMain.StatusBar = this.ribbonStatusBarMain;
            this.ribbonControlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonPageSeri.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFastRead,
            this.ribbonPageGroupKayitliSayac,
            this.ribbonPageGroupSerialSettings,
            this.ribbonPageGroupSavePrint});
            this.ribbonPageGroupFastRead.ItemLinks.Add(this.barButtonItemFastOku);
            this.ribbonPageGroupFastRead.ItemLinks.Add(this.barEditItemContinuousRead);
            this.ribbonPageGroupKayitliSayac.ItemLinks.Add(this.barStaticItemKayitliSayaclar);
            this.ribbonPageGroupKayitliSayac.ItemLinks.Add(this.barEditItemKayitliSayaclar);
            this.ribbonPageGroupSerialSettings.ItemLinks.Add(this.barStaticItemCOMPort);
            this.ribbonPageGroupSerialSettings.ItemLinks.Add(this.barEditItemSeeCom);
            this.ribbonPageGroupSerialSettings.ItemLinks.Add(this.barButtonItemSeeCom);
            this.ribbonPageGroupSerialSettings.ItemLinks.Add(this.barStaticItemAdres);
            this.ribbonPageGroupSerialSettings.ItemLinks.Add(this.barEditItemPhysicalAddress);
            this.ribbonPageGroupSerialSettings.ItemLinks.Add(this.barStaticItemInitBaud);
            this.ribbonPageGroupSerialSettings.ItemLinks.Add(this.barEditItemIntBaud);
            this.ribbonPageGroupSerialSettings.ItemLinks.Add(this.barStaticItemSerialType);
            this.ribbonPageGroupSerialSettings.ItemLinks.Add(this.barEditItemOptikyadaRS);
            this.ribbonPageGroupSavePrint.ItemLinks.Add(this.barButtonItemSave);
            this.ribbonPageGroupSavePrint.ItemLinks.Add(this.barButtonItemOpen);
            this.ribbonPageGroupSavePrint.ItemLinks.Add(this.barButtonItemPrint);
            this.ribbonPageETHGPRS.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupEHTGPRSHaberlesmeTipi,
            this.ribbonPageGroupETHGPRSOkuma,
            this.ribbonPageGroupETHGPRSKayitliSayac,
            this.ribbonPageGroupETHGRSAyarlar,
            this.ribbonPageGroupKayitYazdirma});
            this.ribbonPageGroupEHTGPRSHaberlesmeTipi.ItemLinks.Add(this.barCheckItemETH);
            this.ribbonPageGroupEHTGPRSHaberlesmeTipi.ItemLinks.Add(this.barCheckItemGPRS);
            this.ribbonPageGroupETHGPRSOkuma.ItemLinks.Add(this.barButtonItemFastOku);
            this.ribbonPageGroupETHGPRSOkuma.ItemLinks.Add(this.barEditItemContinuousRead);
            this.ribbonPageGroupETHGPRSKayitliSayac.ItemLinks.Add(this.barStaticItemKayitliSayaclar);
            this.ribbonPageGroupETHGPRSKayitliSayac.ItemLinks.Add(this.barEditItemKayitliSayaclar);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barStaticItemIP);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barEditItemIPNo);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barStaticItemIPPort);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barEditItemPortNo);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barStaticItemAdresETH);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barEditItemPhysicalAddressETH);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barStaticItemHizKarsilastirma);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barEditItemHizKarsilastirmaSuresi);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barStaticItemHedefHizSelection);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barEditItemHedefHizSecim);
            this.ribbonPageGroupETHGRSAyarlar.ItemLinks.Add(this.barEditItemHedefHiz);
            this.ribbonPageGroupKayitYazdirma.ItemLinks.Add(this.barButtonItemSave);
            this.ribbonPageGroupKayitYazdirma.ItemLinks.Add(this.barButtonItemOpen);
            this.ribbonPageGroupKayitYazdirma.ItemLinks.Add(this.barButtonItemPrint);
            this.ribbonPageSayacKayit.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupHaberlesmeTipi,
            this.ribbonPageGroupSayacKayitKayitliSayac,
            this.ribbonPageGroupSayacBilgi,
            this.ribbonPageGroupSeriAyarlar,
            this.ribbonPageGroupETHGPRSAyarlar,
            this.ribbonPageGroupIslem});
            this.ribbonPageGroupHaberlesmeTipi.ItemLinks.Add(this.barCheckItemSayacKayitSERI);
            this.ribbonPageGroupHaberlesmeTipi.ItemLinks.Add(this.barCheckItemSayacKayitETH);
            this.ribbonPageGroupHaberlesmeTipi.ItemLinks.Add(this.barCheckItemSayacKayitGPRS);
            this.ribbonPageGroupSayacKayitKayitliSayac.ItemLinks.Add(this.barStaticItemKayitliSayaclar);
            this.ribbonPageGroupSayacKayitKayitliSayac.ItemLinks.Add(this.barEditItemKayitliSayaclar);
            this.ribbonPageGroupSayacBilgi.ItemLinks.Add(this.barStaticItemSayac);
            this.ribbonPageGroupSayacBilgi.ItemLinks.Add(this.barStaticItemLokasyonAdi);
            this.ribbonPageGroupSayacBilgi.ItemLinks.Add(this.barEditItemLokasyonAdi);
            this.ribbonPageGroupSayacBilgi.ItemLinks.Add(this.barStaticItemSayacTipi);
            this.ribbonPageGroupSayacBilgi.ItemLinks.Add(this.barEditItemSayacTipi);
            this.ribbonPageGroupSayacBilgi.ItemLinks.Add(this.barStaticItemSayacSeriNo);
            this.ribbonPageGroupSayacBilgi.ItemLinks.Add(this.barEditItemSayacSeriNo);
            this.ribbonPageGroupSayacBilgi.ItemLinks.Add(this.barStaticItemCarpani);
            this.ribbonPageGroupSayacBilgi.ItemLinks.Add(this.barEditItemSayacCarpani);
            this.ribbonPageGroupSeriAyarlar.ItemLinks.Add(this.barStaticItemCOMPort);
            this.ribbonPageGroupSeriAyarlar.ItemLinks.Add(this.barEditItemSeeCom);
            this.ribbonPageGroupSeriAyarlar.ItemLinks.Add(this.barButtonItemSeeCom);
            this.ribbonPageGroupSeriAyarlar.ItemLinks.Add(this.barStaticItemAdres);
            this.ribbonPageGroupSeriAyarlar.ItemLinks.Add(this.barEditItemPhysicalAddress);
            this.ribbonPageGroupSeriAyarlar.ItemLinks.Add(this.barStaticItemInitBaud);
            this.ribbonPageGroupSeriAyarlar.ItemLinks.Add(this.barEditItemIntBaud);
            this.ribbonPageGroupSeriAyarlar.ItemLinks.Add(this.barStaticItemSerialType);
            this.ribbonPageGroupSeriAyarlar.ItemLinks.Add(this.barEditItemOptikyadaRS);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barStaticItemIP);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barEditItemIPNo);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barStaticItemIPPort);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barEditItemPortNo);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barStaticItemAdresETH);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barEditItemPhysicalAddressETH);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barStaticItemHizKarsilastirma);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barEditItemHizKarsilastirmaSuresi);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barStaticItemHedefHizSelection);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barEditItemHedefHizSecim);
            this.ribbonPageGroupETHGPRSAyarlar.ItemLinks.Add(this.barEditItemHedefHiz);
            this.ribbonPageGroupIslem.ItemLinks.Add(this.barButtonItemSayacEkle);
            this.ribbonPageGroupIslem.ItemLinks.Add(this.barButtonItemSayacDuzenle);
            this.ribbonPageGroupIslem.ItemLinks.Add(this.barButtonItemSayacSil);
            this.ribbonPageYukProfili.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupListeIslemleri,
            this.ribbonPageGroupOkuma,
            this.ribbonPageGroupOkumaCizelgesi,
            this.ribbonPageGroupCizelgeIslemleri});
            this.ribbonPageGroupListeIslemleri.ItemLinks.Add(this.barStaticItemKayitliSayaclar);
            this.ribbonPageGroupListeIslemleri.ItemLinks.Add(this.barEditItemKayitliSayaclar);
            this.ribbonPageGroupOkuma.ItemLinks.Add(this.barButtonItemYukProfiliOku);
            this.ribbonPageGroupOkuma.ItemLinks.Add(this.barEditItemContinuousRead);
            this.ribbonPageGroupOkuma.ItemLinks.Add(this.barStaticItemBaslangicTarih);
            this.ribbonPageGroupOkuma.ItemLinks.Add(this.barEditItemBaslangicTarihi);
            this.ribbonPageGroupOkuma.ItemLinks.Add(this.barStaticItemBitisTarih);
            this.ribbonPageGroupOkuma.ItemLinks.Add(this.barEditItemBitisTarihi);
            this.ribbonPageGroupOkuma.ItemLinks.Add(this.barStaticItemOkunacakKayitGunSayisi);
            this.ribbonPageGroupOkuma.ItemLinks.Add(this.barEditItemOkunacakKayitGunSayisi);
            this.ribbonPageGroupOkuma.ItemLinks.Add(this.barStaticItemBos3);
            this.ribbonPageGroupOkuma.ItemLinks.Add(this.barStaticItemBos);
            this.ribbonPageGroupOkumaCizelgesi.ItemLinks.Add(this.barStaticItemProfilOkumaSecenekleri);
            this.ribbonPageGroupOkumaCizelgesi.ItemLinks.Add(this.barEditItemProfilOkumaSecenekRadioButonlari);
            this.ribbonPageGroupOkumaCizelgesi.ItemLinks.Add(this.barStaticItemOkumaSaati);
            this.ribbonPageGroupOkumaCizelgesi.ItemLinks.Add(this.barEditItemProfilOkumaSaati);
            this.ribbonPageGroupOkumaCizelgesi.ItemLinks.Add(this.barStaticItemOkumaGunu);
            this.ribbonPageGroupOkumaCizelgesi.ItemLinks.Add(this.barEditItemProfilOkumaGunu);
            this.ribbonPageGroupOkumaCizelgesi.ItemLinks.Add(this.barStaticItemDenemeSayisi);
            this.ribbonPageGroupOkumaCizelgesi.ItemLinks.Add(this.barEditItemDenemeSayisi);
            this.ribbonPageGroupCizelgeIslemleri.ItemLinks.Add(this.barButtonItemCizelgeEkle);
            this.ribbonPageGroupCizelgeIslemleri.ItemLinks.Add(this.barButtonItemCizelgeSil);
            this.ribbonPageGroupCizelgeIslemleri.ItemLinks.Add(this.barEditItemOkumaListesi);
            this.ribbonPageCallarexKonfigurasyon.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupCallarexSayaclar,
            this.ribbonPageGroupSayacSifresi,
            this.ribbonPageGroupKonfigürasyonIslemleri});
            this.ribbonPageGroupCallarexSayaclar.ItemLinks.Add(this.barEditItemCallarexSayaclar);
            this.ribbonPageGroupSayacSifresi.ItemLinks.Add(this.barEditItemSayacSifresi);
            this.ribbonPageGroupKonfigürasyonIslemleri.ItemLinks.Add(this.barButtonItemSaatSetEt);
            this.ribbonPageGroupKonfigürasyonIslemleri.ItemLinks.Add(this.barButtonItemTarihSetEt);
            this.ribbonPageGroupKonfigürasyonIslemleri.ItemLinks.Add(this.barButtonItemSifreSetEt);
            this.ribbonPageGroupKonfigürasyonIslemleri.ItemLinks.Add(this.barButtonItemDemandPeriyodSetEt);
            this.ribbonPageGroupKonfigürasyonIslemleri.ItemLinks.Add(this.barButtonItemManuelReset);
            this.ribbonPageGroupKonfigürasyonIslemleri.ItemLinks.Add(this.barButtonItemTarifeSetEt);
            this.ribbonPageGroupKonfigürasyonIslemleri.ItemLinks.Add(this.barButtonItemTarifeOku);
            this.ribbonPageAyrintiliVeriAnalizi.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupGrafikOlusturmaSecenekleri,
            this.ribbonPageGroupGrafikOlustur,
            this.ribbonPageGroupGrafikKayitYazdirma});
            this.ribbonPageGroupGrafikOlusturmaSecenekleri.ItemLinks.Add(this.barStaticItemVeriSunumSecenekleri);
            this.ribbonPageGroupGrafikOlusturmaSecenekleri.ItemLinks.Add(this.barEditItemVeriSunumSecenekleri);
            this.ribbonPageGroupGrafikOlusturmaSecenekleri.ItemLinks.Add(this.barStaticItemGosterimSecenekleri);
            this.ribbonPageGroupGrafikOlusturmaSecenekleri.ItemLinks.Add(this.barEditItemGosterimSecenekleri);
            this.ribbonPageGroupGrafikOlustur.ItemLinks.Add(this.barButtonItemGrafik);
            this.ribbonPageGroupGrafikKayitYazdirma.ItemLinks.Add(this.barButtonItemGrafikSave);
            this.ribbonPageGroupGrafikKayitYazdirma.ItemLinks.Add(this.barButtonItemGrafikPrint);
            this.ribbonPageAyarlar.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupLanguage,
            this.ribbonPageGroupLisans,
            this.ribbonPageGroupAbout});
            this.ribbonPageGroupLanguage.ItemLinks.Add(this.barButtonItemTR);
            this.ribbonPageGroupLanguage.ItemLinks.Add(this.barButtonItemENG);
            this.ribbonPageGroupLisans.ItemLinks.Add(this.barButtonItemLisans);
            this.ribbonPageGroupAbout.ItemLinks.Add(this.barButtonItemAbout);
            this.ribbonStatusBarMain.Ribbon = this.ribbonControlMain;
            this.ribbonStatusBarMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ribbonStatusBarMain.ItemLinks.Add(this.barStaticItemBaglantiTipi);
            this.ribbonStatusBarMain.ItemLinks.Add(this.barStaticItemBaglantiDetaylari);
            this.ribbonStatusBarMain.ItemLinks.Add(this.barStaticItemOkumaTipi);
            this.barEditItemContinuousRead.Edit = this.repositoryItemCheckEdit1;
            this.barEditItemSeeCom.Edit = this.repositoryItemComboBox1;
            this.barEditItemPhysicalAddress.Edit = this.repositoryItemTextEdit1;
            this.barEditItemIntBaud.Edit = this.repositoryItemComboBox3;
            this.barEditItemIPNo.Edit = this.repositoryItemTextEdit2;
            this.barEditItemPortNo.Edit = this.repositoryItemTextEdit3;
            this.barEditItemPhysicalAddressETH.Edit = this.repositoryItemTextEdit4;
            this.barEditItemHizKarsilastirmaSuresi.Edit = this.repositoryItemComboBox4;
            this.barEditItemHedefHizSecim.Edit = this.repositoryItemRadioGroup3;
            this.barEditItemHedefHiz.Edit = this.repositoryItemComboBox5;
            this.barEditItemLokasyonAdi.Edit = this.repositoryItemTextEdit5;
            this.barEditItemSayacCarpani.Edit = this.repositoryItemTextEdit7;
            this.barEditItemSayacTipi.Edit = this.repositoryItemComboBox6;
            this.barEditItemKayitliSayaclar.Edit = this.repositoryItemComboBox7;
            this.barEditItemSayacSeriNo.Edit = this.repositoryItemTextEdit13;
            this.barEditItemOkunacakKayitGunSayisi.Edit = this.repositoryItemTextEdit11;
            this.barEditItemDenemeSayisi.Edit = this.repositoryItemTextEdit12;
            this.barEditItemOkumaListesi.Edit = this.repositoryItemComboBox8;
            this.barEditItemCallarexSayaclar.Edit = this.repositoryItemComboBox9;
            this.barEditItemSayacSifresi.Edit = this.repositoryItemTextEdit14;
            this.barEditItemBitisTarihi.Edit = this.repositoryItemDateEdit2;
            this.barEditItemBaslangicTarihi.Edit = this.repositoryItemDateEdit3;
            this.barEditItemOptikyadaRS.Edit = this.repositoryItemRadioGroupOptikRS;
            this.barEditItemProfilOkumaSaati.Edit = this.repositoryItemTimeEditProfilOkumaSaati;
            this.barEditItemProfilOkumaSecenekRadioButonlari.Edit = this.repositoryItemRadioGroupProfilOkumaSecenekleri;
            this.barEditItemProfilOkumaGunu.Edit = this.repositoryItemComboBoxProfilOkumaGunu;
            this.barEditItemGosterimSecenekleri.Edit = this.repositoryItemComboBoxGosterimSecenekleri;
            this.barEditItemVeriSunumSecenekleri.Edit = this.repositoryItemPopupContainerEditVeriSunumSecenekleri;
            this.repositoryItemRadioGroup3.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(true, ""), new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "") });
            this.repositoryItemRadioGroupOptikRS.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(true, ""), new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "") });
            this.repositoryItemRadioGroupProfilOkumaSecenekleri.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Günlük"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Haftalık"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Aylık") });
            this.repositoryItemComboBox3.Items.AddRange(new object[] { "300", "600", "1200", "2400", "4800", "9600", "19200" });
            this.repositoryItemComboBox5.Items.AddRange(new object[] { "300", "600", "1200", "2400", "4800", "9600", "19200" });
            this.repositoryItemComboBox4.Items.AddRange(new object[] { "50", "100", "250", "500", "1000" });
            this.repositoryItemComboBoxGosterimSecenekleri.Items.AddRange(new object[] { "", "", "" });
            this.repositoryItemPopupContainerEditVeriSunumSecenekleri.PopupControl = this.popupContainerControl1;
            this.barEditItemContinuousRead.EditValue = false;
            this.barEditItemOptikyadaRS.EditValue = true;
            this.barEditItemProfilOkumaSecenekRadioButonlari.EditValue = 0;
            this.barCheckItemETH.Caption = "ETH";
            this.barCheckItemGPRS.Caption = "GPRS";
            this.barCheckItemSayacKayitETH.Caption = "ETH";
            this.barCheckItemSayacKayitGPRS.Caption = "GPRS";
            this.barStaticItemProfilOkumaSecenekleri.Caption = "Okuma Sıklığı";
            this.barStaticItemOkumaSaati.Caption = "Okuma Saati";
            this.barStaticItemOkumaGunu.Caption = "Okuma Günü";
            this.barEditItemOkumaListesi.Caption = "Okuma Listesi";
            this.comboBoxDemandPeriyodSecimi.Properties.Items.AddRange(new object[] { "15", "30", "60" });
            // splitContainerControlMain: solda/üstte değerler, sağda/altta okuma kaydı (z)
            this.splitContainerControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlMain.Horizontal = true;
            this.splitContainerControlMain.Panel1.Controls.Add(this.splitContainerControlDegerler);
            this.splitContainerControlMain.Panel2.Controls.Add(this.z);
            this.splitContainerControlMain.SplitterPosition = 640;
            this.splitContainerControlDegerler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControlDegerler.Horizontal = false;
            this.splitContainerControlDegerler.Panel1.Controls.Add(this.xtraTabControlTuketim);
            this.splitContainerControlDegerler.Panel2.Controls.Add(this.xtraTabControlUretim);
            this.splitContainerControlDegerler.SplitterPosition = 250;
            this.z.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlTuketim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlTuketim.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageTuketimMevcut,
            this.xtraTabPageTuketimEOB,
            this.xtraTabPageYukProfiliAnaliz,
            this.xtraTabPageCallarexKonfigurasyon1});
            this.xtraTabControlUretim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlUretim.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageUretimMevcut,
            this.xtraTabPageUretimEOB,
            this.xtraTabPageAnalizDegerleri,
            this.xtraTabPageCallarexKonfigurasyon2});
            this.groupControlIMPNetDegerler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlIMPEndeksDegerler.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControlIMPEndeksDegerler.Height = 150;
            this.xtraTabPageTuketimEOB.Controls.Add(this.groupControlIMPNetDegerler);
            this.xtraTabPageTuketimEOB.Controls.Add(this.groupControlIMPEndeksDegerler);
            this.groupControlEXPNetDegerler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControlEXPEndeksDegerler.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControlEXPEndeksDegerler.Height = 150;
            this.xtraTabPageUretimEOB.Controls.Add(this.groupControlEXPNetDegerler);
            this.xtraTabPageUretimEOB.Controls.Add(this.groupControlEXPEndeksDegerler);
            this.dataGridViewData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabPageAnalizDegerleri.Controls.Add(this.dataGridViewData);
            this.popupContainerControl1.Size = new System.Drawing.Size(420, 300);
            flowXtraTabPageTuketimMevcut.Dock = System.Windows.Forms.DockStyle.Fill;
            flowXtraTabPageTuketimMevcut.AutoScroll = true;
            flowXtraTabPageTuketimMevcut.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControlMevcut160Tarih,
            this.textEditMevcut160Tarih,
            this.labelControlMevcut180,
            this.textEditMevcut180,
            this.labelControlMevcut181,
            this.textEditMevcut181,
            this.labelControlMevcut182,
            this.textEditMevcut182,
            this.labelControlMevcut183,
            this.textEditMevcut183,
            this.labelControlMevcut580,
            this.textEditMevcut580,
            this.labelControlMevcut880,
            this.textEditMevcut880,
            this.labelControlMevuct160,
            this.textEditMevcut160,
            this.ultraGaugeRiImp,
            this.labelRiIMPAciklama,
            this.labelRiIMPDeger,
            this.ultraGaugeRcEXP,
            this.labelRcEXPAciklama,
            this.labelRcEXPDeger});
            flowXtraTabPageTuketimMevcut.SetFlowBreak(this.textEditMevcut160Tarih, true);
            flowXtraTabPageTuketimMevcut.SetFlowBreak(this.textEditMevcut183, true);
            flowXtraTabPageTuketimMevcut.SetFlowBreak(this.textEditMevcut160, true);
            flowXtraTabPageTuketimMevcut.SetFlowBreak(this.labelRiIMPDeger, true);
            this.xtraTabPageTuketimMevcut.Controls.Add(flowXtraTabPageTuketimMevcut);
            flowXtraTabPageUretimMevcut.Dock = System.Windows.Forms.DockStyle.Fill;
            flowXtraTabPageUretimMevcut.AutoScroll = true;
            flowXtraTabPageUretimMevcut.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelControlMevcut260Tarih,
            this.textEditMevcut260Tarih,
            this.labelControlMevcut280,
            this.textEditMevcut280,
            this.labelControlMevcut281,
            this.textEditMevcut281,
            this.labelControlMevcut282,
            this.textEditMevcut282,
            this.labelControlMevcut283,
            this.textEditMevcut283,
            this.labelControlMevcut680,
            this.textEditMevcut680,
            this.labelControlMevcut780,
            this.textEditMevcut780,
            this.labelControlMevcut260,
            this.textEditMevcut260,
            this.ultraGaugeRiEXP,
            this.labelRiEXPAciklama,
            this.labelRiEXPDeger,
            this.ultraGaugeRcIMP,
            this.labelRcIMPAciklama,
            this.labelRcIMPDeger});
            flowXtraTabPageUretimMevcut.SetFlowBreak(this.textEditMevcut260Tarih, true);
            flowXtraTabPageUretimMevcut.SetFlowBreak(this.textEditMevcut283, true);
            flowXtraTabPageUretimMevcut.SetFlowBreak(this.textEditMevcut260, true);
            flowXtraTabPageUretimMevcut.SetFlowBreak(this.labelRiEXPDeger, true);
            this.xtraTabPageUretimMevcut.Controls.Add(flowXtraTabPageUretimMevcut);
            flowGroupControlIMPEndeksDegerler.Dock = System.Windows.Forms.DockStyle.Fill;
            flowGroupControlIMPEndeksDegerler.AutoScroll = true;
            flowGroupControlIMPEndeksDegerler.Controls.AddRange(new System.Windows.Forms.Control[] {
            bosluk1,
            this.labelControlMevcutEOB180,
            this.labelControlMevcutEOB181,
            this.labelControlMevcutEOB182,
            this.labelControlMevcutEOB183,
            this.labelControlMevcutEOB580,
            this.labelControlMevcutEOB880,
            this.labelMevcutEOBDegerleri,
            this.textEditMevcutEOB180,
            this.textEditMevcutEOB181,
            this.textEditMevcutEOB182,
            this.textEditMevcutEOB183,
            this.textEditMevcutEOB580,
            this.textEditMevcutEOB880,
            this.labelBironcekiEOBDegerleri,
            this.textEditBironcekiEOB180,
            this.textEditBironcekiEOB181,
            this.textEditBironcekiEOB182,
            this.textEditBironcekiEOB183,
            this.textEditBironcekiEOB580,
            this.textEditBironcekiEOB880,
            this.labelMevcutEOB160,
            this.textEditMevcutEOB160,
            this.labelMevcutEOBTarih,
            this.textEditMevcutEOBTarih,
            this.labelBironcekiEOB160,
            this.textEditBironcekiEOB160,
            this.labelBironcekiEOBTarih,
            this.textEditBironcekiEOBTarih});
            flowGroupControlIMPEndeksDegerler.SetFlowBreak(this.labelControlMevcutEOB880, true);
            flowGroupControlIMPEndeksDegerler.SetFlowBreak(this.textEditMevcutEOB880, true);
            flowGroupControlIMPEndeksDegerler.SetFlowBreak(this.textEditBironcekiEOB880, true);
            flowGroupControlIMPEndeksDegerler.SetFlowBreak(this.textEditMevcutEOBTarih, true);
            flowGroupControlIMPEndeksDegerler.SetFlowBreak(this.textEditBironcekiEOBTarih, true);
            this.groupControlIMPEndeksDegerler.Controls.Add(flowGroupControlIMPEndeksDegerler);
            flowGroupControlIMPNetDegerler.Dock = System.Windows.Forms.DockStyle.Fill;
            flowGroupControlIMPNetDegerler.AutoScroll = true;
            flowGroupControlIMPNetDegerler.Controls.AddRange(new System.Windows.Forms.Control[] {
            bosluk2,
            this.labelControlMevcutNET180,
            this.labelControlMevcutNET181,
            this.labelControlMevcutNET182,
            this.labelControlMevcutNET183,
            this.labelControlMevcutNET580,
            this.labelControlMevcutNET880,
            this.labelMevcutNETDegerleri,
            this.textEditMevcutNET180,
            this.textEditMevcutNET181,
            this.textEditMevcutNET182,
            this.textEditMevcutNET183,
            this.textEditMevcutNET580,
            this.textEditMevcutNET880,
            this.labelBironcekiNETDegerleri,
            this.textEditBironcekiNET180,
            this.textEditBironcekiNET181,
            this.textEditBironcekiNET182,
            this.textEditBironcekiNET183,
            this.textEditBironcekiNET580,
            this.textEditBironcekiNET880});
            flowGroupControlIMPNetDegerler.SetFlowBreak(this.labelControlMevcutNET880, true);
            flowGroupControlIMPNetDegerler.SetFlowBreak(this.textEditMevcutNET880, true);
            flowGroupControlIMPNetDegerler.SetFlowBreak(this.textEditBironcekiNET880, true);
            this.groupControlIMPNetDegerler.Controls.Add(flowGroupControlIMPNetDegerler);
            flowGroupControlEXPEndeksDegerler.Dock = System.Windows.Forms.DockStyle.Fill;
            flowGroupControlEXPEndeksDegerler.AutoScroll = true;
            flowGroupControlEXPEndeksDegerler.Controls.AddRange(new System.Windows.Forms.Control[] {
            bosluk3,
            this.labelControlMevcutEOB280,
            this.labelControlMevcutEOB281,
            this.labelControlMevcutEOB282,
            this.labelControlMevcutEOB283,
            this.labelControlMevcutEOB680,
            this.labelControlMevcutEOB780,
            this.labelMevcutEOBDegerleriEXP,
            this.textEditMevcutEOB280,
            this.textEditMevcutEOB281,
            this.textEditMevcutEOB282,
            this.textEditMevcutEOB283,
            this.textEditMevcutEOB680,
            this.textEditMevcutEOB780,
            this.labelBironcekiEOBDegerleriEXP,
            this.textEditBironcekiEOB280,
            this.textEditBironcekiEOB281,
            this.textEditBironcekiEOB282,
            this.textEditBironcekiEOB283,
            this.textEditBironcekiEOB680,
            this.textEditBironcekiEOB780,
            this.labelMevcutEOB260,
            this.textEditMevcutEOB260,
            this.labelMevcutEOBTarihEXP,
            this.textEditMevcutEOBTarihEXP,
            this.labelBironcekiEOB260,
            this.textEditBironcekiEOB260,
            this.labelBironcekiEOBTarihEXP,
            this.textEditBironcekiEOBTarihEXP});
            flowGroupControlEXPEndeksDegerler.SetFlowBreak(this.labelControlMevcutEOB780, true);
            flowGroupControlEXPEndeksDegerler.SetFlowBreak(this.textEditMevcutEOB780, true);
            flowGroupControlEXPEndeksDegerler.SetFlowBreak(this.textEditBironcekiEOB780, true);
            flowGroupControlEXPEndeksDegerler.SetFlowBreak(this.textEditMevcutEOBTarihEXP, true);
            flowGroupControlEXPEndeksDegerler.SetFlowBreak(this.textEditBironcekiEOBTarihEXP, true);
            this.groupControlEXPEndeksDegerler.Controls.Add(flowGroupControlEXPEndeksDegerler);
            flowGroupControlEXPNetDegerler.Dock = System.Windows.Forms.DockStyle.Fill;
            flowGroupControlEXPNetDegerler.AutoScroll = true;
            flowGroupControlEXPNetDegerler.Controls.AddRange(new System.Windows.Forms.Control[] {
            bosluk4,
            this.labelControlMevcutNET280,
            this.labelControlMevcutNET281,
            this.labelControlMevcutNET282,
            this.labelControlMevcutNET283,
            this.labelControlMevcutNET680,
            this.labelControlMevcutNET780,
            this.labelMevcutNETDegerleriEXP,
            this.textEditMevcutNET280,
            this.textEditMevcutNET281,
            this.textEditMevcutNET282,
            this.textEditMevcutNET283,
            this.textEditMevcutNET680,
            this.textEditMevcutNET780,
            this.labelBironcekiNETDegerleriEXP,
            this.textEditBironcekiNET280,
            this.textEditBironcekiNET281,
            this.textEditBironcekiNET282,
            this.textEditBironcekiNET283,
            this.textEditBironcekiNET680,
            this.textEditBironcekiNET780});
            flowGroupControlEXPNetDegerler.SetFlowBreak(this.labelControlMevcutNET780, true);
            flowGroupControlEXPNetDegerler.SetFlowBreak(this.textEditMevcutNET780, true);
            flowGroupControlEXPNetDegerler.SetFlowBreak(this.textEditBironcekiNET780, true);
            this.groupControlEXPNetDegerler.Controls.Add(flowGroupControlEXPNetDegerler);
            flowXtraTabPageYukProfiliAnaliz.Dock = System.Windows.Forms.DockStyle.Fill;
            flowXtraTabPageYukProfiliAnaliz.AutoScroll = true;
            flowXtraTabPageYukProfiliAnaliz.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelAnalizEdilecekSayac,
            this.comboBoxEditAnalizEdilecekSayaclar,
            this.checkEditAyrintilar,
            this.simpleButtonVerileriIncele,
            this.simpleButtonExceleAktar,
            this.dateTimePickerOSFTarihi,
            this.simpleButtonOsfFormuOlustur});
            flowXtraTabPageYukProfiliAnaliz.SetFlowBreak(this.simpleButtonExceleAktar, true);
            this.xtraTabPageYukProfiliAnaliz.Controls.Add(flowXtraTabPageYukProfiliAnaliz);
            flowXtraTabPageCallarexKonfigurasyon1.Dock = System.Windows.Forms.DockStyle.Fill;
            flowXtraTabPageCallarexKonfigurasyon1.AutoScroll = true;
            flowXtraTabPageCallarexKonfigurasyon1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkEditSistemZamani,
            this.labelSaatSecimi,
            this.timeEdit,
            this.labelTarihSecimi,
            this.dateEdit1,
            this.checkEditSifreTanimlama,
            this.labelYeniSifre,
            this.textBoxYeniSifre,
            this.labelYeniSifreTekrar,
            this.textBoxYeniSifreTekrar,
            this.checkEditPeriyodSecimi,
            this.comboBoxDemandPeriyodSecimi});
            flowXtraTabPageCallarexKonfigurasyon1.SetFlowBreak(this.dateEdit1, true);
            flowXtraTabPageCallarexKonfigurasyon1.SetFlowBreak(this.textBoxYeniSifreTekrar, true);
            this.xtraTabPageCallarexKonfigurasyon1.Controls.Add(flowXtraTabPageCallarexKonfigurasyon1);
            flowXtraTabPageCallarexKonfigurasyon2.Dock = System.Windows.Forms.DockStyle.Fill;
            flowXtraTabPageCallarexKonfigurasyon2.AutoScroll = true;
            flowXtraTabPageCallarexKonfigurasyon2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelTarife1,
            this.colorEdit1,
            this.labelTarife2,
            this.colorEdit2,
            this.labelTarife3,
            this.colorEdit3,
            this.labelTarife4,
            this.colorEdit4,
            this.checkEditHaftaIci,
            this.textEditA1,
            this.textEditA2,
            this.textEditA3,
            this.textEditA4,
            this.textEditA5,
            this.textEditA6,
            this.textEditA7,
            this.textEditA8,
            this.textEditA9,
            this.textEditA10,
            this.textEditA11,
            this.textEditA12,
            this.textEditA13,
            this.textEditA14,
            this.textEditA15,
            this.textEditA16,
            this.textEditA17,
            this.textEditA18,
            this.textEditA19,
            this.textEditA20,
            this.textEditA21,
            this.textEditA22,
            this.textEditA23,
            this.textEditA24,
            this.checkEditCumartesi,
            this.simpleButtonCumartesiyeKopyala,
            this.textEditB1,
            this.textEditB2,
            this.textEditB3,
            this.textEditB4,
            this.textEditB5,
            this.textEditB6,
            this.textEditB7,
            this.textEditB8,
            this.textEditB9,
            this.textEditB10,
            this.textEditB11,
            this.textEditB12,
            this.textEditB13,
            this.textEditB14,
            this.textEditB15,
            this.textEditB16,
            this.textEditB17,
            this.textEditB18,
            this.textEditB19,
            this.textEditB20,
            this.textEditB21,
            this.textEditB22,
            this.textEditB23,
            this.textEditB24,
            this.checkEditPazar,
            this.simpleButtonPazaraKopyala,
            this.textEditC1,
            this.textEditC2,
            this.textEditC3,
            this.textEditC4,
            this.textEditC5,
            this.textEditC6,
            this.textEditC7,
            this.textEditC8,
            this.textEditC9,
            this.textEditC10,
            this.textEditC11,
            this.textEditC12,
            this.textEditC13,
            this.textEditC14,
            this.textEditC15,
            this.textEditC16,
            this.textEditC17,
            this.textEditC18,
            this.textEditC19,
            this.textEditC20,
            this.textEditC21,
            this.textEditC22,
            this.textEditC23,
            this.textEditC24});
            flowXtraTabPageCallarexKonfigurasyon2.SetFlowBreak(this.colorEdit4, true);
            flowXtraTabPageCallarexKonfigurasyon2.SetFlowBreak(this.textEditA24, true);
            flowXtraTabPageCallarexKonfigurasyon2.SetFlowBreak(this.textEditB24, true);
            this.xtraTabPageCallarexKonfigurasyon2.Controls.Add(flowXtraTabPageCallarexKonfigurasyon2);
            flowPopupContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            flowPopupContainerControl1.AutoScroll = true;
            flowPopupContainerControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkEditIMPRKapasitifEnerjiAvrg,
            this.checkEditEXPRInduktifEnerjiAvrg,
            this.checkEditEXPRKapasitifEnerjiAvrg,
            this.checkEditIMPRInduktifEnerjiAvrg,
            this.checkEditEXPInduktifEnerjiIndeks,
            this.checkEditIMPKapasitifEnerjiIndeks,
            this.checkEditEXPAktifEnerjiIndeks,
            this.checkEditEXPReaktifEnerjiAvrg,
            this.checkEditIMPReaktifEnerjiAvrg,
            this.checkEditEXPAktifEnerjiAvrg,
            this.checkEditIMPAktifEnerjiAvrg,
            this.checkEditExpInduktifEnerji,
            this.checkEditImpKapasitifEnerji,
            this.checkEditExpAktifEnerji,
            this.checkEditInduktifEnerji,
            this.checkEditKapasitifEnerji,
            this.checkEditAktifEnerji,
            this.checkEditI3,
            this.checkEditI2,
            this.checkEditI1,
            this.checkEditV3,
            this.checkEditV2,
            this.checkEditV1,
            this.checkEditInduktifEnerjiIndeks,
            this.checkEditKapasitifEnerjiIndeks,
            this.checkEditAktifEnerjiIndeks});
            this.popupContainerControl1.Controls.Add(flowPopupContainerControl1);
            this.textEditC24.Width = 28;
            this.textEditC23.Width = 28;
            this.textEditC22.Width = 28;
            this.textEditC21.Width = 28;
            this.textEditC20.Width = 28;
            this.textEditC19.Width = 28;
            this.textEditC18.Width = 28;
            this.textEditC17.Width = 28;
            this.textEditC16.Width = 28;
            this.textEditC15.Width = 28;
            this.textEditC14.Width = 28;
            this.textEditC13.Width = 28;
            this.textEditC12.Width = 28;
            this.textEditC11.Width = 28;
            this.textEditC10.Width = 28;
            this.textEditC9.Width = 28;
            this.textEditC8.Width = 28;
            this.textEditC7.Width = 28;
            this.textEditC6.Width = 28;
            this.textEditC5.Width = 28;
            this.textEditC4.Width = 28;
            this.textEditC3.Width = 28;
            this.textEditC2.Width = 28;
            this.textEditC1.Width = 28;
            this.textEditB24.Width = 28;
            this.textEditB23.Width = 28;
            this.textEditB22.Width = 28;
            this.textEditB21.Width = 28;
            this.textEditB20.Width = 28;
            this.textEditB19.Width = 28;
            this.textEditB18.Width = 28;
            this.textEditB17.Width = 28;
            this.textEditB16.Width = 28;
            this.textEditB15.Width = 28;
            this.textEditB14.Width = 28;
            this.textEditB13.Width = 28;
            this.textEditB12.Width = 28;
            this.textEditB11.Width = 28;
            this.textEditB10.Width = 28;
            this.textEditB9.Width = 28;
            this.textEditB8.Width = 28;
            this.textEditB7.Width = 28;
            this.textEditB6.Width = 28;
            this.textEditB5.Width = 28;
            this.textEditB4.Width = 28;
            this.textEditB3.Width = 28;
            this.textEditB2.Width = 28;
            this.textEditB1.Width = 28;
            this.textEditA24.Width = 28;
            this.textEditA23.Width = 28;
            this.textEditA22.Width = 28;
            this.textEditA21.Width = 28;
            this.textEditA20.Width = 28;
            this.textEditA19.Width = 28;
            this.textEditA18.Width = 28;
            this.textEditA17.Width = 28;
            this.textEditA16.Width = 28;
            this.textEditA15.Width = 28;
            this.textEditA14.Width = 28;
            this.textEditA13.Width = 28;
            this.textEditA12.Width = 28;
            this.textEditA11.Width = 28;
            this.textEditA10.Width = 28;
            this.textEditA9.Width = 28;
            this.textEditA8.Width = 28;
            this.textEditA7.Width = 28;
            this.textEditA6.Width = 28;
            this.textEditA5.Width = 28;
            this.textEditA4.Width = 28;
            this.textEditA3.Width = 28;
            this.textEditA2.Width = 28;
            this.textEditA1.Width = 28;
            this.labelRcEXPAciklama.AutoSize = true;
            this.labelRiIMPAciklama.AutoSize = true;
            this.labelRcEXPDeger.AutoSize = true;
            this.labelRiIMPDeger.AutoSize = true;
            this.labelAnalizEdilecekSayac.AutoSize = true;
            this.labelYeniSifreTekrar.AutoSize = true;
            this.labelYeniSifre.AutoSize = true;
            this.labelTarihSecimi.AutoSize = true;
            this.labelSaatSecimi.AutoSize = true;
            this.labelRcIMPAciklama.AutoSize = true;
            this.labelRiEXPAciklama.AutoSize = true;
            this.labelRcIMPDeger.AutoSize = true;
            this.labelRiEXPDeger.AutoSize = true;
            this.labelTarife4.AutoSize = true;
            this.labelTarife3.AutoSize = true;
            this.labelTarife2.AutoSize = true;
            this.labelTarife1.AutoSize = true;
            bosluk1.Width = 90;
            bosluk2.Width = 90;
            bosluk3.Width = 90;
            bosluk4.Width = 90;
            this.textEditMevcut160.Width = 72;
            this.textEditMevcut880.Width = 72;
            this.textEditMevcut580.Width = 72;
            this.textEditMevcut183.Width = 72;
            this.textEditMevcut182.Width = 72;
            this.textEditMevcut181.Width = 72;
            this.textEditMevcut180.Width = 72;
            this.textEditBironcekiEOB160.Width = 72;
            this.textEditBironcekiEOB880.Width = 72;
            this.textEditBironcekiEOB580.Width = 72;
            this.textEditBironcekiEOB183.Width = 72;
            this.textEditBironcekiEOB182.Width = 72;
            this.textEditBironcekiEOB181.Width = 72;
            this.textEditBironcekiEOB180.Width = 72;
            this.textEditMevcutEOB880.Width = 72;
            this.textEditMevcutEOB580.Width = 72;
            this.textEditMevcutEOB183.Width = 72;
            this.textEditMevcutEOB182.Width = 72;
            this.textEditMevcutEOB181.Width = 72;
            this.textEditMevcutEOB180.Width = 72;
            this.textEditMevcutEOB160.Width = 72;
            this.textEditBironcekiNET880.Width = 72;
            this.textEditBironcekiNET580.Width = 72;
            this.textEditBironcekiNET183.Width = 72;
            this.textEditBironcekiNET182.Width = 72;
            this.textEditBironcekiNET181.Width = 72;
            this.textEditBironcekiNET180.Width = 72;
            this.textEditMevcutNET880.Width = 72;
            this.textEditMevcutNET580.Width = 72;
            this.textEditMevcutNET183.Width = 72;
            this.textEditMevcutNET182.Width = 72;
            this.textEditMevcutNET181.Width = 72;
            this.textEditMevcutNET180.Width = 72;
            this.textEditMevcut260.Width = 72;
            this.textEditMevcut780.Width = 72;
            this.textEditMevcut680.Width = 72;
            this.textEditMevcut283.Width = 72;
            this.textEditMevcut282.Width = 72;
            this.textEditMevcut281.Width = 72;
            this.textEditMevcut280.Width = 72;
            this.textEditBironcekiNET780.Width = 72;
            this.textEditBironcekiNET680.Width = 72;
            this.textEditBironcekiNET283.Width = 72;
            this.textEditBironcekiNET282.Width = 72;
            this.textEditBironcekiNET281.Width = 72;
            this.textEditBironcekiNET280.Width = 72;
            this.textEditMevcutNET780.Width = 72;
            this.textEditMevcutNET680.Width = 72;
            this.textEditMevcutNET283.Width = 72;
            this.textEditMevcutNET282.Width = 72;
            this.textEditMevcutNET281.Width = 72;
            this.textEditMevcutNET280.Width = 72;
            this.textEditBironcekiEOB260.Width = 72;
            this.textEditBironcekiEOB780.Width = 72;
            this.textEditBironcekiEOB680.Width = 72;
            this.textEditBironcekiEOB283.Width = 72;
            this.textEditBironcekiEOB282.Width = 72;
            this.textEditBironcekiEOB281.Width = 72;
            this.textEditBironcekiEOB280.Width = 72;
            this.textEditMevcutEOB780.Width = 72;
            this.textEditMevcutEOB680.Width = 72;
            this.textEditMevcutEOB283.Width = 72;
            this.textEditMevcutEOB282.Width = 72;
            this.textEditMevcutEOB281.Width = 72;
            this.textEditMevcutEOB280.Width = 72;
            this.textEditMevcutEOB260.Width = 72;
            this.labelControlMevcut180.AutoSize = false;
            this.labelControlMevcut180.Width = 40;
            this.labelControlMevcut180.Text = "1.8.0";
            this.labelControlMevcut181.AutoSize = false;
            this.labelControlMevcut181.Width = 40;
            this.labelControlMevcut181.Text = "1.8.1";
            this.labelControlMevcut182.AutoSize = false;
            this.labelControlMevcut182.Width = 40;
            this.labelControlMevcut182.Text = "1.8.2";
            this.labelControlMevcut183.AutoSize = false;
            this.labelControlMevcut183.Width = 40;
            this.labelControlMevcut183.Text = "1.8.3";
            this.labelControlMevcut580.AutoSize = false;
            this.labelControlMevcut580.Width = 40;
            this.labelControlMevcut580.Text = "5.8.0";
            this.labelControlMevcut880.AutoSize = false;
            this.labelControlMevcut880.Width = 40;
            this.labelControlMevcut880.Text = "8.8.0";
            this.labelControlMevuct160.AutoSize = false;
            this.labelControlMevuct160.Width = 40;
            this.labelControlMevuct160.Text = "1.6.0";
            this.labelControlMevcut280.AutoSize = false;
            this.labelControlMevcut280.Width = 40;
            this.labelControlMevcut280.Text = "2.8.0";
            this.labelControlMevcut281.AutoSize = false;
            this.labelControlMevcut281.Width = 40;
            this.labelControlMevcut281.Text = "2.8.1";
            this.labelControlMevcut282.AutoSize = false;
            this.labelControlMevcut282.Width = 40;
            this.labelControlMevcut282.Text = "2.8.2";
            this.labelControlMevcut283.AutoSize = false;
            this.labelControlMevcut283.Width = 40;
            this.labelControlMevcut283.Text = "2.8.3";
            this.labelControlMevcut680.AutoSize = false;
            this.labelControlMevcut680.Width = 40;
            this.labelControlMevcut680.Text = "6.8.0";
            this.labelControlMevcut780.AutoSize = false;
            this.labelControlMevcut780.Width = 40;
            this.labelControlMevcut780.Text = "7.8.0";
            this.labelControlMevcut260.AutoSize = false;
            this.labelControlMevcut260.Width = 40;
            this.labelControlMevcut260.Text = "2.6.0";
            this.labelControlMevcutEOB180.AutoSize = false;
            this.labelControlMevcutEOB180.Width = 72;
            this.labelControlMevcutEOB180.Text = "1.8.0";
            this.labelControlMevcutEOB181.AutoSize = false;
            this.labelControlMevcutEOB181.Width = 72;
            this.labelControlMevcutEOB181.Text = "1.8.1";
            this.labelControlMevcutEOB182.AutoSize = false;
            this.labelControlMevcutEOB182.Width = 72;
            this.labelControlMevcutEOB182.Text = "1.8.2";
            this.labelControlMevcutEOB183.AutoSize = false;
            this.labelControlMevcutEOB183.Width = 72;
            this.labelControlMevcutEOB183.Text = "1.8.3";
            this.labelControlMevcutEOB580.AutoSize = false;
            this.labelControlMevcutEOB580.Width = 72;
            this.labelControlMevcutEOB580.Text = "5.8.0";
            this.labelControlMevcutEOB880.AutoSize = false;
            this.labelControlMevcutEOB880.Width = 72;
            this.labelControlMevcutEOB880.Text = "8.8.0";
            this.labelMevcutEOBDegerleri.AutoSize = false;
            this.labelMevcutEOBDegerleri.Width = 90;
            this.labelBironcekiEOBDegerleri.AutoSize = false;
            this.labelBironcekiEOBDegerleri.Width = 90;
            this.labelMevcutEOB160.AutoSize = false;
            this.labelMevcutEOB160.Width = 90;
            this.labelMevcutEOBTarih.AutoSize = false;
            this.labelMevcutEOBTarih.Width = 90;
            this.labelBironcekiEOB160.AutoSize = false;
            this.labelBironcekiEOB160.Width = 90;
            this.labelBironcekiEOBTarih.AutoSize = false;
            this.labelBironcekiEOBTarih.Width = 90;
            this.labelControlMevcutNET180.AutoSize = false;
            this.labelControlMevcutNET180.Width = 72;
            this.labelControlMevcutNET180.Text = "1.8.0";
            this.labelControlMevcutNET181.AutoSize = false;
            this.labelControlMevcutNET181.Width = 72;
            this.labelControlMevcutNET181.Text = "1.8.1";
            this.labelControlMevcutNET182.AutoSize = false;
            this.labelControlMevcutNET182.Width = 72;
            this.labelControlMevcutNET182.Text = "1.8.2";
            this.labelControlMevcutNET183.AutoSize = false;
            this.labelControlMevcutNET183.Width = 72;
            this.labelControlMevcutNET183.Text = "1.8.3";
            this.labelControlMevcutNET580.AutoSize = false;
            this.labelControlMevcutNET580.Width = 72;
            this.labelControlMevcutNET580.Text = "5.8.0";
            this.labelControlMevcutNET880.AutoSize = false;
            this.labelControlMevcutNET880.Width = 72;
            this.labelControlMevcutNET880.Text = "8.8.0";
            this.labelMevcutNETDegerleri.AutoSize = false;
            this.labelMevcutNETDegerleri.Width = 90;
            this.labelBironcekiNETDegerleri.AutoSize = false;
            this.labelBironcekiNETDegerleri.Width = 90;
            this.labelControlMevcutEOB280.AutoSize = false;
            this.labelControlMevcutEOB280.Width = 72;
            this.labelControlMevcutEOB280.Text = "2.8.0";
            this.labelControlMevcutEOB281.AutoSize = false;
            this.labelControlMevcutEOB281.Width = 72;
            this.labelControlMevcutEOB281.Text = "2.8.1";
            this.labelControlMevcutEOB282.AutoSize = false;
            this.labelControlMevcutEOB282.Width = 72;
            this.labelControlMevcutEOB282.Text = "2.8.2";
            this.labelControlMevcutEOB283.AutoSize = false;
            this.labelControlMevcutEOB283.Width = 72;
            this.labelControlMevcutEOB283.Text = "2.8.3";
            this.labelControlMevcutEOB680.AutoSize = false;
            this.labelControlMevcutEOB680.Width = 72;
            this.labelControlMevcutEOB680.Text = "6.8.0";
            this.labelControlMevcutEOB780.AutoSize = false;
            this.labelControlMevcutEOB780.Width = 72;
            this.labelControlMevcutEOB780.Text = "7.8.0";
            this.labelMevcutEOBDegerleriEXP.AutoSize = false;
            this.labelMevcutEOBDegerleriEXP.Width = 90;
            this.labelBironcekiEOBDegerleriEXP.AutoSize = false;
            this.labelBironcekiEOBDegerleriEXP.Width = 90;
            this.labelMevcutEOB260.AutoSize = false;
            this.labelMevcutEOB260.Width = 90;
            this.labelMevcutEOBTarihEXP.AutoSize = false;
            this.labelMevcutEOBTarihEXP.Width = 90;
            this.labelBironcekiEOB260.AutoSize = false;
            this.labelBironcekiEOB260.Width = 90;
            this.labelBironcekiEOBTarihEXP.AutoSize = false;
            this.labelBironcekiEOBTarihEXP.Width = 90;
            this.labelControlMevcutNET280.AutoSize = false;
            this.labelControlMevcutNET280.Width = 72;
            this.labelControlMevcutNET280.Text = "2.8.0";
            this.labelControlMevcutNET281.AutoSize = false;
            this.labelControlMevcutNET281.Width = 72;
            this.labelControlMevcutNET281.Text = "2.8.1";
            this.labelControlMevcutNET282.AutoSize = false;
            this.labelControlMevcutNET282.Width = 72;
            this.labelControlMevcutNET282.Text = "2.8.2";
            this.labelControlMevcutNET283.AutoSize = false;
            this.labelControlMevcutNET283.Width = 72;
            this.labelControlMevcutNET283.Text = "2.8.3";
            this.labelControlMevcutNET680.AutoSize = false;
            this.labelControlMevcutNET680.Width = 72;
            this.labelControlMevcutNET680.Text = "6.8.0";
            this.labelControlMevcutNET780.AutoSize = false;
            this.labelControlMevcutNET780.Width = 72;
            this.labelControlMevcutNET780.Text = "7.8.0";
            this.labelMevcutNETDegerleriEXP.AutoSize = false;
            this.labelMevcutNETDegerleriEXP.Width = 90;
            this.labelBironcekiNETDegerleriEXP.AutoSize = false;
            this.labelBironcekiNETDegerleriEXP.Width = 90;
            // ultraGaugeRiImp: yüzde göstergesi
            this.ultraGaugeRiImp.Size = new System.Drawing.Size(120, 120);
            this.ultraGaugeRiImp.Gauges.Add(this.circularGauge1);
            this.circularGauge1.Scales.Add(this.arcScaleComponent1);
            this.circularGauge1.Needles.Add(this.arcScaleNeedleComponent1);
            this.arcScaleNeedleComponent1.ArcScale = this.arcScaleComponent1;
            this.arcScaleComponent1.MinValue = 0F;
            this.arcScaleComponent1.MaxValue = 100F;
            // ultraGaugeRcEXP: yüzde göstergesi
            this.ultraGaugeRcEXP.Size = new System.Drawing.Size(120, 120);
            this.ultraGaugeRcEXP.Gauges.Add(this.circularGauge2);
            this.circularGauge2.Scales.Add(this.arcScaleComponent2);
            this.circularGauge2.Needles.Add(this.arcScaleNeedleComponent2);
            this.arcScaleNeedleComponent2.ArcScale = this.arcScaleComponent2;
            this.arcScaleComponent2.MinValue = 0F;
            this.arcScaleComponent2.MaxValue = 100F;
            // ultraGaugeRcIMP: yüzde göstergesi
            this.ultraGaugeRcIMP.Size = new System.Drawing.Size(120, 120);
            this.ultraGaugeRcIMP.Gauges.Add(this.circularGauge3);
            this.circularGauge3.Scales.Add(this.arcScaleComponent3);
            this.circularGauge3.Needles.Add(this.arcScaleNeedleComponent3);
            this.arcScaleNeedleComponent3.ArcScale = this.arcScaleComponent3;
            this.arcScaleComponent3.MinValue = 0F;
            this.arcScaleComponent3.MaxValue = 100F;
            // ultraGaugeRiEXP: yüzde göstergesi
            this.ultraGaugeRiEXP.Size = new System.Drawing.Size(120, 120);
            this.ultraGaugeRiEXP.Gauges.Add(this.circularGauge4);
            this.circularGauge4.Scales.Add(this.arcScaleComponent4);
            this.circularGauge4.Needles.Add(this.arcScaleNeedleComponent4);
            this.arcScaleNeedleComponent4.ArcScale = this.arcScaleComponent4;
            this.arcScaleComponent4.MinValue = 0F;
            this.arcScaleComponent4.MaxValue = 100F;
            this.chartControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printableComponentLinkChart.Component = this.chartControl1;
            this.printableComponentLinkChart.PrintingSystem = this.printingSystem1;
            this.saveFileDialog1.Filter = "Text Files(*.txt)|*.txt|All Files(*.*)|*.*";
            this.openFileDialog1.Filter = "Text Files(*.txt)|*.txt|All Files(*.*)|*.*";
            this.ribbonControlMain.SelectedPageChanged += new System.EventHandler(this.ribbonControlMain_SelectedPageChanged);
            this.barButtonItemFastOku.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFastOku_ItemClick);
            this.barEditItemSeeCom.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.barEditItemSeeCom_ShowingEditor);
            this.barEditItemSeeCom.EditValueChanged += new System.EventHandler(this.barEditItemSeeCom_EditValueChanged);
            this.barButtonItemSeeCom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSeeCom_ItemClick);
            this.barButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSave_ItemClick);
            this.barButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpen_ItemClick);
            this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
            this.barEditItemIPNo.EditValueChanged += new System.EventHandler(this.barEditItemIPNo_EditValueChanged);
            this.barEditItemPortNo.EditValueChanged += new System.EventHandler(this.barEditItemPortNo_EditValueChanged);
            this.barButtonItemTR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTR_ItemClick);
            this.barButtonItemENG.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemENG_ItemClick);
            this.barButtonItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbout_ItemClick);
            this.barButtonItemLisans.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLisans_ItemClick);
            this.barButtonItemSayacEkle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSayacEkleClick);
            this.barButtonItemSayacDuzenle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSayacDuzenleClick);
            this.barButtonItemSayacSil.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSayacSilClick);
            this.barEditItemSayacTipi.EditValueChanged += new System.EventHandler(this.barEditItemSayacTipi_EditValueChanged);
            this.barEditItemKayitliSayaclar.EditValueChanged += new System.EventHandler(this.barEditItemKayitliSayaclarChanged);
            this.barButtonItemCizelgeEkle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCizelgeEkle_ItemClick);
            this.barButtonItemCizelgeSil.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCizelgeSil_ItemClick);
            this.barButtonItemYukProfiliOku.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemYukProfiliOku_ItemClick);
            this.barEditItemCallarexSayaclar.EditValueChanged += new System.EventHandler(this.barEditItemCallarexSayaclar_EditValueChanged);
            this.barButtonItemSaatSetEt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaatSetEt_ItemClick);
            this.barButtonItemTarihSetEt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTarihSetEt_ItemClick);
            this.barButtonItemTarifeSetEt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTarifeSetEt_ItemClick);
            this.barButtonItemManuelReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemManuelReset_ItemClick);
            this.barButtonItemSifreSetEt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSifreSetEt_ItemClick);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.barButtonItemDemandPeriyodSetEt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDemandPeriyodSetEt_ItemClick);
            this.barButtonItemTarifeOku.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTarifeOku_ItemClick);
            this.splitContainerControlDegerler.SplitterMoved += new System.EventHandler(this.splitContainerControlDegerler_SplitterMoved);
            this.simpleButtonOsfFormuOlustur.Click += new System.EventHandler(this.simpleButtonOsfFormuOlustur_Click);
            this.simpleButtonVerileriIncele.Click += new System.EventHandler(this.simpleButtonVerileriIncele_Click);
            this.simpleButtonExceleAktar.Click += new System.EventHandler(this.simpleButtonExceleAktar_Click);
            this.checkEditPeriyodSecimi.CheckedChanged += new System.EventHandler(this.checkEditPeriyodSecimi_CheckedChanged);
            this.checkEditSifreTanimlama.CheckedChanged += new System.EventHandler(this.checkEditSifreTanimlama_CheckedChanged);
            this.simpleButtonPazaraKopyala.Click += new System.EventHandler(this.simpleButtonPazaraKopyala_Click);
            this.simpleButtonCumartesiyeKopyala.Click += new System.EventHandler(this.simpleButtonCumartesiyeKopyala_Click);
            this.checkEditPazar.CheckedChanged += new System.EventHandler(this.checkEditPazar_CheckedChanged);
            this.textEditC24.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC24.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC23.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC23.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC22.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC22.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC21.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC21.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC20.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC20.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC19.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC19.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC18.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC18.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC17.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC16.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC15.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC14.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC13.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditC1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditC1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditC1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.checkEditCumartesi.CheckedChanged += new System.EventHandler(this.checkEditCumartesi_CheckedChanged);
            this.textEditB24.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB24.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB23.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB23.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB22.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB22.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB21.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB21.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB20.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB20.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB19.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB19.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB18.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB18.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB17.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB16.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB15.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB14.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB13.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditB1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditB1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditB1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.checkEditHaftaIci.CheckedChanged += new System.EventHandler(this.checkEditHaftaIci_CheckedChanged);
            this.colorEdit1.Name = "colorEdit1";
            this.colorEdit2.Name = "colorEdit2";
            this.colorEdit3.Name = "colorEdit3";
            this.colorEdit4.Name = "colorEdit4";
            this.colorEdit4.ColorChanged += new System.EventHandler(this.colorEdit_ColorChanged);
            this.colorEdit3.ColorChanged += new System.EventHandler(this.colorEdit_ColorChanged);
            this.colorEdit2.ColorChanged += new System.EventHandler(this.colorEdit_ColorChanged);
            this.colorEdit1.ColorChanged += new System.EventHandler(this.colorEdit_ColorChanged);
            this.textEditA24.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA24.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA24.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA23.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA23.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA23.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA22.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA22.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA22.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA21.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA21.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA20.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA20.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA19.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA19.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA18.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA18.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA17.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA17.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA16.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA16.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA15.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA15.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA14.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA14.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA13.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA13.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA12.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA11.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA11.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.textEditA1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyUp);
            this.textEditA1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            this.textEditA1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_KeyDown);
            this.splitContainerControlMain.SplitterMoved += new System.EventHandler(this.splitContainerControlMain_SplitterMoved);
            this.barCheckItemGPRS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemGPRS_ItemClick);
            this.barCheckItemGPRS.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemGPRS_CheckedChanged);
            this.barCheckItemETH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemETH_ItemClick);
            this.barCheckItemETH.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemETH_CheckedChanged);
            this.barCheckItemSayacKayitETH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemSayacKayitETH_ItemClick);
            this.barCheckItemSayacKayitETH.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemSayacKayitETH_CheckedChanged);
            this.barCheckItemSayacKayitGPRS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemSayacKayitGPRS_ItemClick);
            this.barCheckItemSayacKayitGPRS.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemSayacKayitGPRS_CheckedChanged);
            this.barCheckItemSayacKayitSERI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemSayacKayitSERI_ItemClick);
            this.barCheckItemSayacKayitSERI.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemSayacKayitSERI_CheckedChanged);
            this.barButtonItemGrafik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGrafik_ItemClick);
            this.popupContainerControl1.VisibleChanged += new System.EventHandler(this.popupContainerControl1_VisibleChanged);
            this.barButtonItemGrafikSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGrafikSave_ItemClick);
            this.barButtonItemGrafikPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGrafikPrint_ItemClick);
            // Form1
            this.ClientSize = new System.Drawing.Size(1100, 720);
            this.Controls.Add(this.splitContainerControlMain);
            this.Controls.Add(this.chartControl1);
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.ribbonStatusBarMain);
            this.Controls.Add(this.ribbonControlMain);
            this.Name = "Form1";
            this.Text = "ReadY";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
