/*
 * Declares the state of the main Form1 window: a protocol handle, XML settings and language file
 * objects with their paths, three thread references, two read-mode values, a long list of message
 * strings, saved splitter positions, chart selection data and every ribbon, editor, tab, chart,
 * printing and gauge control the window uses. No method is declared here. Because the class is
 * partial, all methods of Form1 share these fields. None of the fields is static, so each value
 * belongs to one window instance. Fields without an initializer start as null, 0 or false until
 * code assigns them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using DevExpress.XtraEditors.Controls;
using System.Data.SQLite;
using DevExpress.XtraEditors;
using XMLArayuz;
using DrariNix.XmlPdu;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using System.Xml.Serialization;


namespace ReadY
{
    public partial class Form1 : Form
    {
        #region PUBLIC VARIABLES

        /// <summary>
        /// This is the only protected field in the list, so a class derived from Form1 can also
        /// reach this protocol object. It is null until assigned.
        /// </summary>
        protected DrariNix.EzHdlc.HDLCProtocol hdlc;
        /// <summary>
        /// Being readonly, the reference is fixed once construction ends, and assigning it anywhere
        /// else will not compile. The object it points to can still be changed through its own
        /// members.
        /// </summary>
        private readonly XmlDosyasi ayarlarDosyasi;
        /// <summary>
        /// Readonly like the settings file object: it is set at construction, and afterwards only
        /// the object's contents can change.
        /// </summary>
        private readonly XmlDosyasi mevcutDilDosyasi;
        /// <summary>
        /// Both path strings are readonly, so a path cannot be swapped while the form is open.
        /// Pointing to a different file means changing the value given at construction.
        /// </summary>
        private readonly string dilDosyasiLocation;
        private readonly string ayarlarDosyasiLocation;
        /// <summary>
        /// Unlike the paths above it, this field is not readonly, so its value can change while the
        /// form runs. It is null until first assigned.
        /// </summary>
        private string seciliDil;
        /// <summary>
        /// There are three separate Thread references, so up to three background threads can be
        /// tracked at once. Code running on any of them must not touch the controls declared below
        /// directly. Windows Forms controls belong to the thread that created them, and calls from
        /// other threads must go through Invoke or BeginInvoke.
        /// </summary>
        private Thread t;
        /// <summary>
        /// This reference is held apart from t, so storing a new thread in one field does not
        /// overwrite the reference kept in the other.
        /// </summary>
        private Thread threadGrafikOlustur;
        private Thread threadSessizOkuyucu;
        /// <summary>
        /// This field holds the default value of its type until a mode is assigned: the zero member
        /// if the type is an enum, or null if it is a class.
        /// </summary>
        private OkumaSekli okumaSekli;
        /// <summary>
        /// The same default rule applies here as for the field above, since it also has no
        /// initializer.
        /// </summary>
        private YukProfiliOkunacakSayacTipi yukProfiliOkunacakSayacTipi;
        /// <summary>
        /// All of these message strings are declared in one comma-separated statement, so they
        /// share the private modifier and the string type. Each is null until assigned. A new one
        /// is added by inserting its name and a comma anywhere in the list. Concatenating a string
        /// that is still null yields the other operand alone rather than throwing.
        /// </summary>
        private string sGenelhata, sKayitHatasiText, sKayitHatasiBaslik, sYazdirmaHataBaslik, sYazdirmaHataMesaj, sLisanslandirmaHatasi, sLisanslandirmaHatasiBaslik, sSayacKaydetKonfirmasyonMesaji, sSayacDuzenleKonfirmasyonMesaji, sSayacSilKonfirmasyonMesaji, sCizelgeKaydetKonfirmasyonMesaji, sCizelgeSilKonfirmasyonMesaji, sSayacSilindiHatasi, sSayacSilindiHatasiBaslik, sDenemeNo, sBasarisizMesaji, sKayit, sTrialsUnsuccessfull, sTrialsSuccessfull, sOkunacakKayit, sCizelgeTekrarlanacakMesaji, sDegerlerSorgulaniyor, sToplamYukProfiliKayitSayisi, sSonYukProfiliKayitNo, sYukProfiliKayitlariOkunacakMesaji, sKayitNo, sOkundu, sOkunurkenHataOlustu, sGunOncekiKayitlarOkundu, sGunOncekiKayitlarOkunamadi, sGunOnceHataOlustu, sOkunacakSayacGir, sEksikGirdi, sYanlisGirdi, sCizelgeIcinSayacSeciniz, sOkunacakKayitGunSayisiGiriniz, sSayacTipiYukProfiliOkunmaz, sDenemeSayisiGiriniz, sHaberlesmeCihazininComPortunuGiriniz, sBaslangicBaudHiziniGiriniz,
                             sHaberlesmeCihazininIpsiniGiriniz, sHaberlesmeCihazininPortunuGiriniz, sHizKarsilastirmaSuresiniGiriniz, sHedefHizSecimGiriniz,
                             sHedefHiziniGiriniz,
                             sAdres4Haneolmalidir,
                             sAdres5Haneolmalidir,
                             sSayacLokasyonunuGiriniz,
                             sSayacSeriNoGiriniz,
                             sSayacSeriNo8HaneliOlmalidir,
                             sActarisFizikselAdresHatasi,
                             sActarisFizikselAdresBelirlenmemis,
                             sSayacTipiniGiriniz,
                             sSayacCarpaniniGiriniz,
                             sSayacCarpaniniSifirGiremezsiniz,
                             sSayacCarpaniniDogruGiriniz,
                             sEksikLisansHatasi,
                             sEksikYetki,
                             sLevelUyarisiOkumaYapamazsiniz,
                             sLevelUyarisiSayacEkleyemezsiniz,
                             sLevelUyarisi,
                             sSinirsiz,
                             sLisansSeviyeniz,
                             sSeviyeyeGoreMaksimumSayacYetkiniz,
                             sDLMSFizikselAdresDenemerliBasarisiz,
                             sProfilPeriyodOkundu,
                             sProfilPeriyodOkunamadiContinue,
                             sProfilPeriyodOkunamadiStop,
                             sDakika,
                             snoDLMSlicense,
                             sKonfigurasyonIcinSayacGiriniz,
                             sSayacSaatiniGiriniz,
                             sSaatSetEtKonfirmasyonMesaji,
                             sKonfigurasyonHatasi,
                             sKonfigurasyonBasariylaTamamlandi,
                             sSifreGonderildi,
                             sSifreHatali,
                             sSayacSifresiniGiriniz,
                             sSayacTarihiniGiriniz,
                             sTarihSetEtKonfirmasyonMesaji,
                             sKonfigurasyonYapilacakSayacSilindiHatasi,
                             sKonfigurasyonHatasiBaslik,
                             sSifreSetEtKonfirmasyonMesaji,
                             sDemandPeriyotSetEtKonfirmasyonMesaji,
                             sYeniSayacSifresiniGiriniz,
                             sYeniSayacSifresiniTekrarGiriniz,
                             sDemandPeriyodEnableEdiniz,
                             sDemandPeriyodunuSeciniz,
                             sYeniSifrelerBirbirindenFarkliOlamaz,
                             sManuelResetKonfirmasyonMesaji,
                             sTarifeSetEtKonfirmasyonMesaji,
                             sHaftaIciTarifesininTamaminiGiriniz,
                             sCumartesiTarifesininTamaminiGiriniz,
                             sPazarTarifesininTamaminiGiriniz,
                             sTarifeIcinGunSeciniz,
                             sHaftaIciTarifesiUzunOldu,
                             sCumartesiTarifesiUzunOldu,
                             sPazarTarifesiUzunOldu,
                             sSaatSetEdildi,
                             sSaatSetEderkenHataOlustu,
                             sTarihSetEdildi,
                             sTarihSetEderkenHataOlustu,
                             sHaftaninGunuOlduguSetEdildi,
                             sHaftaninGunuSetEderkenHataOlustu,
                             sSifreSetEdildi,
                             sSifreSetEderkenHataOlustu,
                             sDemandPeriyodSetEdildi,
                             sDemandPeriyotSetEderkenHataOlustu,
                             sManuelResetYapildi,
                             sManuelResetYaparkenHataOlustu,
                             sTarifeSetEdildi,
                             sTarifeSetEderkenHataOlustu,
                             sHaftaIci,
                             sCumartesi,
                             sPazar,
                             sIslemTarihi,
                             sBaglaniliyor,
                             sPortAcilamadi,
                             sBaglanamadi,
                             sBaglandi,
                             sSayacaLoginOlundu,
                             sSayacaLoginOlunamadi,
                             sSayaclaBaglantiKesildi,
                             sOSFOlusturulamadi,
                             sOSFOlusturulamadiBaslik;
        /// <summary>
        /// This is a plain int with no initializer, so it reads 0 until code stores a count in it.
        /// </summary>
        private int okunacakGunSayisi;
        /// <summary>
        /// The field has no access modifier, which in a C# class means private, the same as the
        /// fields around it. It stays null until a form instance is assigned.
        /// </summary>
        LisansKontrolForm lisansKontrolForm;                              //Lisans kontrolü yapan form.
        /// <summary>
        /// The field is null until an instance is created. Any member call through it before then
        /// throws NullReferenceException.
        /// </summary>
        private EndeksIslemleri endeksIslemleri;                        //Anlık endeks bilgilerinin okunduğu class.
        private YukProfiliKaydi tarih;                                  //Yük Profili kaydını Tarih ve DateTime türüne çeviren Class.
#pragma warning disable 414
        /// <summary>
        /// Both ints are declared in one statement, share the private modifier and start at 0.
        /// </summary>
        private int yetkiSeviyesi, level;
#pragma warning restore 414
        /// <summary>
        /// The explicit false matches the bool default. Field initializers run before the
        /// constructor body, so the value is already false when the constructor starts.
        /// </summary>
        private bool kapat = false;
        /// <summary>
        /// Unlike db below, this field is not readonly, so the database helper can be replaced
        /// after construction. It is null until then.
        /// </summary>
        private VeriTabaniIslemleri veriTabaniIslemleri;                //Tüm veri tabanı işlemlerini yapan class.
        /// <summary>
        /// As a field rather than a local, this counter keeps its value between calls and starts at
        /// 0. It changes only when code writes it.
        /// </summary>
        private int okunmusKayit;                                       //DoSayac Yuk Profili okunurken okunan kayıt tutuluyor.
        /// <summary>
        /// All eight connection fields that follow are strings, port numbers included. Code that
        /// needs a numeric TCP port or a serial port name must parse or pass these strings. Each is
        /// null until assigned.
        /// </summary>
        private string aktifOkunanYukProfiliSayacHaberlesmeTipi;        //Yük Profili okuyan sayacın haberleşme tipi.
        private string aktifOkunanYukProfiliSayaciIpNo;                 //Yük Profili okuyan sayacın ip numarası.
        private string aktifOkunanYukProfiliSayaciPortNo;               //Yük Profili okuyan sayacın port numarası.
        private string aktifOkunanYukProfiliSayaciComPort;              //Yük Profili okuyan sayacın port numarası.
        /// <summary>
        /// This second group of four has the same string types as the first but is stored
        /// separately. That way the two groups can hold different connection details at the same
        /// time.
        /// </summary>
        private string konfigurasyonYapilanSayacHaberlesmeTipi;         //Konfigurasyon yapan sayacın haberleşme tipi.
        private string konfigurasyonYapilanSayacIpNo;                   //Konfigurasyon yapan sayacın ip numarası.
        private string konfigurasyonYapilanSayacPortNo;                 //Konfigurasyon yapan sayacın port numarası.
        private string konfigurasyonYapilanSayacComPort;                //Konfigurasyon yapan sayacın port numarası.
        /// <summary>
        /// These six int positions each start at 0 until a position is saved, and they cover three
        /// modes for each of two splitters.
        /// </summary>
        private int mainSplitterPositionSeriETHGPRS;                    //Seri, ETH veya GPRS modda sağ ve sol panellerin son bilinen konumları.
        private int mainSplitterPositionLoadProfile;                    //Yük Profili modda sağ ve sol panellerin son bilinen konumları.
        private int mainSplitterPositionCALLAREXConfig;                   //BLU-SKY Konfigurasyon modda sağ ve sol panellerin son bilinen konumları.
        /// <summary>
        /// SplitContainerControl.SplitterPosition is an int, the same type as these saved values,
        /// so a saved value can be assigned straight back to a splitter control.
        /// </summary>
        private int degerlerSplitterPositionSeriETHGPRS;                //Seri, ETH, GPRS modda anlık endeks ve diğer değerlerin bulunduğu panellerin son bilinen konumları.
        private int degerlerSplitterPositionLoadProfile;                //Yük Profili modda anlık endeks ve diğer değerlerin bulunduğu panellerin son bilinen konumları.
        private int degerlerSplitterPositionCALLAREXConfig;               //BLU-SKY Konfigurasyon modda anlık endeks ve diğer değerlerin bulunduğu panellerin son bilinen konumları.
        /// <summary>
        /// Being readonly, the connection object is assigned at construction and stays the same
        /// object for the life of the form.
        /// </summary>
        private readonly SQLiteDatabase db;                             //Program ile ilgili ayarların veri tabanına bağlantı yolu.
        /// <summary>
        /// Both arrays and the list below start as null. Looping over any of them before it is
        /// created throws NullReferenceException.
        /// </summary>
        private string[] grafikVeriKolonlari;                           //Grafiği çizilen, veri tabanındaki sayaç verisi sütunlarının adları.
        /// <summary>
        /// The element type is CheckEdit, the same type as the chart-option check edits declared in
        /// the layout further down, so those controls can be stored in this array.
        /// </summary>
        private CheckEdit[] grafikCheckEditleri;                        //Kullanıcı taradından seçilen grafiklerin işaretlenmesi amaçlı kullanılan checkEdit.
        /// <summary>
        /// List&lt;T&gt; grows as items are added, unlike the two fixed-length arrays above, whose
        /// length is set when they are created.
        /// </summary>
        private List<YukProfiliGrafik> grafikDataList;                  //Grafik oluşturmak için seçilen değerler.
        /// <summary>
        /// The int starts at 0, which is also the first index of any zero-based .NET collection.
        /// </summary>
        private int seriIndex;                                          //Grafiğe eklenecek serinin sırası.

        #endregion

        #region CONTROLS

        /// <summary>
        /// This is the root of the ribbon. In DevExpress a RibbonControl holds RibbonPage tabs,
        /// each page holds RibbonPageGroup blocks, and bar items such as BarButtonItem,
        /// BarEditItem, BarStaticItem and BarCheckItem sit inside those groups. Every control field
        /// in this region is null until constructed, so no handler may use one before the form is
        /// built.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControlMain;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageSeri;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFastRead;
        /// <summary>
        /// A BarButtonItem raises ItemClick when pressed, and that event is where the work of each
        /// ribbon button starts.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItemFastOku;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSerialSettings;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSavePrint;
        /// <summary>
        /// A BarEditItem shows an in-place editor whose kind is set by a RepositoryItem. The
        /// current value travels through the item's EditValue, which is typed as object, so readers
        /// must cast or convert it and must allow for null.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemContinuousRead;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// A BarStaticItem only displays text and takes no input. Its Caption is the only text it
        /// shows.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStaticItemCOMPort;
        private DevExpress.XtraBars.BarEditItem barEditItemSeeCom;
        /// <summary>
        /// A RepositoryItemComboBox keeps its choices in an Items collection. The chosen value
        /// reaches code through the owning BarEditItem's EditValue, not through the repository item
        /// itself.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSeeCom;
        private DevExpress.XtraBars.BarStaticItem barStaticItemAdres;
        private DevExpress.XtraBars.BarEditItem barEditItemPhysicalAddress;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraBars.BarStaticItem barStaticItemInitBaud;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        private DevExpress.XtraBars.BarEditItem barEditItemIntBaud;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        /// <summary>
        /// A RepositoryItemRadioGroup keeps its options as RadioGroupItem entries in Items. The
        /// Value of the chosen entry becomes the owning item's EditValue.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup2;
        private DevExpress.XtraBars.BarStaticItem barStaticItemIP;
        private DevExpress.XtraBars.BarStaticItem barStaticItemIPPort;
        private DevExpress.XtraBars.BarStaticItem barStaticItemAdresETH;
        private DevExpress.XtraBars.BarEditItem barEditItemIPNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarEditItem barEditItemPortNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraBars.BarEditItem barEditItemPhysicalAddressETH;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraBars.BarStaticItem barStaticItemHizKarsilastirma;
        private DevExpress.XtraBars.BarStaticItem barStaticItemHedefHizSelection;
        private DevExpress.XtraBars.BarStaticItem barStaticItemBos;
        private DevExpress.XtraBars.BarEditItem barEditItemHizKarsilastirmaSuresi;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private DevExpress.XtraBars.BarEditItem barEditItemHedefHizSecim;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup3;
        private DevExpress.XtraBars.BarEditItem barEditItemHedefHiz;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox5;
        /// <summary>
        /// Items placed on a RibbonStatusBar appear along the bottom edge of the ribbon form.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBarMain;
        private DevExpress.XtraBars.BarStaticItem barStaticItemBaglantiTipi;
        private DevExpress.XtraBars.BarStaticItem barStaticItemOkumaTipi;
        /// <summary>
        /// A BarEditItem with a RepositoryItemProgressBar shows progress through its EditValue. The
        /// repository item's default range is 0 to 100 unless Minimum and Maximum are changed.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraBars.BarStaticItem barStaticItemBaglantiDetaylari;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTR;
        private DevExpress.XtraBars.BarButtonItem barButtonItemENG;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAbout;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageAyarlar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLanguage;
        /// <summary>
        /// This is the only public field in the list, so code outside Form1 can open, close or
        /// reconfigure this port directly. Opening an instance that is already open throws
        /// InvalidOperationException. DataReceived is raised on a thread-pool thread, not the UI
        /// thread, so handlers must marshal any control updates.
        /// </summary>
        public System.IO.Ports.SerialPort serialPortMain;
        /// <summary>
        /// For both file dialogs, ShowDialog returns DialogResult.OK only when the user confirms.
        /// FileName is meaningful only in that case.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLisans;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLisans;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAbout;
        private DevExpress.XtraBars.BarStaticItem barStaticItemLokasyonAdi;
        private DevExpress.XtraBars.BarStaticItem barStaticItemSayacTipi;
        private DevExpress.XtraBars.BarStaticItem barStaticItemSayac;
        private DevExpress.XtraBars.BarEditItem barEditItemLokasyonAdi;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraBars.BarEditItem barEditItemSayacCarpani;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSayacEkle;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSayacDuzenle;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSayacSil;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
        private DevExpress.XtraBars.BarEditItem barEditItemSayacTipi;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox6;
        private DevExpress.XtraBars.BarStaticItem barStaticItemKayitliSayaclar;
        private DevExpress.XtraBars.BarEditItem barEditItemKayitliSayaclar;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox7;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupKayitliSayac;
        private DevExpress.XtraBars.BarStaticItem barStaticItemSayacSeriNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageYukProfili;
        private DevExpress.XtraBars.BarStaticItem barStaticItemOkumaListesi;
        private DevExpress.XtraBars.BarStaticItem barStaticItemOkunacakKayitGunSayisi;
        private DevExpress.XtraBars.BarEditItem barEditItemOkunacakKayitGunSayisi;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOkumaCizelgesi;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCizelgeEkle;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCizelgeSil;
        private DevExpress.XtraBars.BarButtonItem barButtonItemYukProfiliOku;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOkuma;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCizelgeIslemleri;
        /// <summary>
        /// A RepositoryItemSpinEdit edits a decimal value with up and down buttons. When MinValue
        /// and MaxValue are both 0, no range limit is applied.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.BarStaticItem barStaticItemDenemeSayisi;
        private DevExpress.XtraBars.BarEditItem barEditItemDenemeSayisi;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
        /// <summary>
        /// Memo editors accept multi-line text. A RepositoryItemMemoExEdit shows that text in a
        /// dropdown popup instead of inline.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit3;
        private DevExpress.XtraBars.BarEditItem barEditItemSayacSeriNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit4;
        private DevExpress.XtraBars.BarEditItem barEditItemOkumaListesi;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox8;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageCallarexKonfigurasyon;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupKonfigürasyonIslemleri;
        private DevExpress.XtraBars.BarEditItem barEditItemCallarexSayaclar;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox9;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCallarexSayaclar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSayacSifresi;
        /// <summary>
        /// The time and date repository items place a boxed DateTime in EditValue. A null EditValue
        /// means no value has been picked.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItemSayacSifresi;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit14;
        private DevExpress.XtraBars.BarStaticItem barStaticItemSayacSifresi;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaatSetEt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTarihSetEt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTarifeSetEt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemManuelReset;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSifreSetEt;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        /// <summary>
        /// ColorDialog.ShowDialog returns OK when a colour is chosen, and the choice is then
        /// available in its Color property.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread through the message loop, so its
        /// handler may update controls directly, unlike code on the Thread fields above. It does
        /// nothing until Enabled is true or Start is called, and a slow handler delays the next
        /// tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDemandPeriyodSetEt;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTarifeOku;
        /// <summary>
        /// A SplitContainerControl has two panels and an int SplitterPosition. The saved position
        /// fields above hold values of that property type.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlDegerler;
        /// <summary>
        /// An XtraTabControl shows one XtraTabPage at a time, chosen through its SelectedTabPage.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControlTuketim;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTuketimMevcut;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut160Tarih;
        private DevExpress.XtraEditors.TextEdit textEditMevcut160Tarih;
        /// <summary>
        /// Standard Windows Forms Label controls are mixed here with DevExpress LabelControl. Both
        /// only display text, but DevExpress skins style only the DevExpress controls.
        /// </summary>
        private System.Windows.Forms.Label labelRcEXPAciklama;
        private System.Windows.Forms.Label labelRiIMPAciklama;
        private System.Windows.Forms.Label labelRcEXPDeger;
        private System.Windows.Forms.Label labelRiIMPDeger;
        private DevExpress.XtraEditors.TextEdit textEditMevcut160;
        private DevExpress.XtraEditors.TextEdit textEditMevcut880;
        private DevExpress.XtraEditors.TextEdit textEditMevcut580;
        private DevExpress.XtraEditors.TextEdit textEditMevcut183;
        private DevExpress.XtraEditors.TextEdit textEditMevcut182;
        private DevExpress.XtraEditors.TextEdit textEditMevcut181;
        private DevExpress.XtraEditors.TextEdit textEditMevcut180;
        private DevExpress.XtraEditors.LabelControl labelControlMevuct160;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut880;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut580;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut183;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut182;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut181;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut180;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTuketimEOB;
        /// <summary>
        /// A GroupControl is a captioned container, so moving, hiding or disabling it does the same
        /// to every editor placed inside it.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControlIMPEndeksDegerler;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOBTarih;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB160;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOBTarih;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB880;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB580;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB183;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB182;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB181;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB180;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB880;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB580;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB183;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB182;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB181;
        private System.Windows.Forms.Label labelBironcekiEOBTarih;
        private System.Windows.Forms.Label labelBironcekiEOB160;
        private System.Windows.Forms.Label labelMevcutEOBTarih;
        private System.Windows.Forms.Label labelMevcutEOB160;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB180;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB880;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB580;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB183;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB182;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB181;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB180;
        private System.Windows.Forms.Label labelMevcutEOBDegerleri;
        private System.Windows.Forms.Label labelBironcekiEOBDegerleri;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB160;
        private DevExpress.XtraEditors.GroupControl groupControlIMPNetDegerler;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET880;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET580;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET183;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET182;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET181;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET180;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET880;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET580;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET183;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET182;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET181;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET880;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET580;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET183;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET182;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET181;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET180;
        private System.Windows.Forms.Label labelMevcutNETDegerleri;
        private System.Windows.Forms.Label labelBironcekiNETDegerleri;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET180;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageYukProfiliAnaliz;
        /// <summary>
        /// A standard DateTimePicker always holds a non-null DateTime in Value. The DevExpress date
        /// editors differ, because their EditValue can be null.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerOSFTarihi;
        /// <summary>
        /// A SimpleButton raises Click when pressed.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonOsfFormuOlustur;
        private DevExpress.XtraEditors.SimpleButton simpleButtonVerileriIncele;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExceleAktar;
        /// <summary>
        /// A CheckEdit exposes a bool Checked and raises CheckedChanged each time that value flips.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditAyrintilar;
        /// <summary>
        /// The ComboBoxEdit list lives in Properties.Items. SelectedItem is null when nothing has
        /// been chosen.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAnalizEdilecekSayaclar;
        private System.Windows.Forms.Label labelAnalizEdilecekSayac;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCallarexKonfigurasyon1;
        private DevExpress.XtraEditors.TextEdit textBoxYeniSifreTekrar;
        private DevExpress.XtraEditors.TextEdit textBoxYeniSifre;
        /// <summary>
        /// DateEdit holds a DateTime in EditValue. Its DateTime property returns DateTime.MinValue
        /// while EditValue is null.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDemandPeriyodSecimi;
        private DevExpress.XtraEditors.CheckEdit checkEditPeriyodSecimi;
        private DevExpress.XtraEditors.CheckEdit checkEditSifreTanimlama;
        private DevExpress.XtraEditors.CheckEdit checkEditSistemZamani;
        private System.Windows.Forms.Label labelYeniSifreTekrar;
        private System.Windows.Forms.Label labelYeniSifre;
        private System.Windows.Forms.Label labelTarihSecimi;
        private System.Windows.Forms.Label labelSaatSecimi;
        private DevExpress.XtraEditors.TimeEdit timeEdit;
        /// <summary>
        /// This second XtraTabControl is separate from the one above, so each keeps its own
        /// selected page.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControlUretim;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageUretimMevcut;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut260Tarih;
        private DevExpress.XtraEditors.TextEdit textEditMevcut260Tarih;
        private System.Windows.Forms.Label labelRcIMPAciklama;
        private System.Windows.Forms.Label labelRiEXPAciklama;
        private System.Windows.Forms.Label labelRcIMPDeger;
        private System.Windows.Forms.Label labelRiEXPDeger;
        private DevExpress.XtraEditors.TextEdit textEditMevcut260;
        private DevExpress.XtraEditors.TextEdit textEditMevcut780;
        private DevExpress.XtraEditors.TextEdit textEditMevcut680;
        private DevExpress.XtraEditors.TextEdit textEditMevcut283;
        private DevExpress.XtraEditors.TextEdit textEditMevcut282;
        private DevExpress.XtraEditors.TextEdit textEditMevcut281;
        private DevExpress.XtraEditors.TextEdit textEditMevcut280;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut260;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut780;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut680;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut283;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut282;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut281;
        private DevExpress.XtraEditors.LabelControl labelControlMevcut280;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageUretimEOB;
        private DevExpress.XtraEditors.GroupControl groupControlEXPNetDegerler;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET780;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET680;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET283;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET282;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET281;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiNET280;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET780;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET680;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET283;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET282;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET281;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET780;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET680;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET283;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET282;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET281;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutNET280;
        private System.Windows.Forms.Label labelMevcutNETDegerleriEXP;
        private System.Windows.Forms.Label labelBironcekiNETDegerleriEXP;
        private DevExpress.XtraEditors.TextEdit textEditMevcutNET280;
        private DevExpress.XtraEditors.GroupControl groupControlEXPEndeksDegerler;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOBTarihEXP;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB260;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOBTarihEXP;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB780;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB680;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB283;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB282;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB281;
        private DevExpress.XtraEditors.TextEdit textEditBironcekiEOB280;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB780;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB680;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB283;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB282;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB281;
        private System.Windows.Forms.Label labelBironcekiEOBTarihEXP;
        private System.Windows.Forms.Label labelBironcekiEOB260;
        private System.Windows.Forms.Label labelMevcutEOBTarihEXP;
        private System.Windows.Forms.Label labelMevcutEOB260;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB280;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB780;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB680;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB283;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB282;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB281;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutEOB280;
        private System.Windows.Forms.Label labelMevcutEOBDegerleriEXP;
        private System.Windows.Forms.Label labelBironcekiEOBDegerleriEXP;
        private DevExpress.XtraEditors.TextEdit textEditMevcutEOB260;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAnalizDegerleri;
        /// <summary>
        /// DataGridView shows rows either from its DataSource or from rows added directly. It is
        /// the only standard Windows Forms grid in this list.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewData;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCallarexKonfigurasyon2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPazaraKopyala;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCumartesiyeKopyala;
        /// <summary>
        /// Three check edits, checkEditPazar, checkEditCumartesi and checkEditHaftaIci, each sit
        /// beside a block of 24 TextEdits and 24 LabelControls in declaration order. The C1 to C24
        /// edits go with labels 49 to 72, B1 to B24 with labels 17, 18 and 27 to 48, and A1 to A24
        /// with labels 1 to 16 and 19 to 26. That makes 72 edits and 72 labels.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditPazar;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private DevExpress.XtraEditors.LabelControl labelControl55;
        private DevExpress.XtraEditors.LabelControl labelControl56;
        private DevExpress.XtraEditors.LabelControl labelControl57;
        private DevExpress.XtraEditors.LabelControl labelControl58;
        private DevExpress.XtraEditors.LabelControl labelControl59;
        private DevExpress.XtraEditors.LabelControl labelControl60;
        private DevExpress.XtraEditors.LabelControl labelControl61;
        private DevExpress.XtraEditors.LabelControl labelControl62;
        private DevExpress.XtraEditors.LabelControl labelControl63;
        private DevExpress.XtraEditors.LabelControl labelControl64;
        private DevExpress.XtraEditors.LabelControl labelControl65;
        private DevExpress.XtraEditors.LabelControl labelControl66;
        private DevExpress.XtraEditors.LabelControl labelControl67;
        private DevExpress.XtraEditors.LabelControl labelControl68;
        private DevExpress.XtraEditors.LabelControl labelControl69;
        private DevExpress.XtraEditors.LabelControl labelControl70;
        private DevExpress.XtraEditors.LabelControl labelControl71;
        private DevExpress.XtraEditors.LabelControl labelControl72;
        /// <summary>
        /// The C edits are declared from 24 down to 1. None of these fields has an initializer, so
        /// declaration order changes nothing at run time, and only the number in each name tells
        /// the edits apart.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditC24;
        private DevExpress.XtraEditors.TextEdit textEditC23;
        private DevExpress.XtraEditors.TextEdit textEditC22;
        private DevExpress.XtraEditors.TextEdit textEditC21;
        private DevExpress.XtraEditors.TextEdit textEditC20;
        private DevExpress.XtraEditors.TextEdit textEditC19;
        private DevExpress.XtraEditors.TextEdit textEditC18;
        private DevExpress.XtraEditors.TextEdit textEditC17;
        private DevExpress.XtraEditors.TextEdit textEditC16;
        private DevExpress.XtraEditors.TextEdit textEditC15;
        private DevExpress.XtraEditors.TextEdit textEditC14;
        private DevExpress.XtraEditors.TextEdit textEditC13;
        private DevExpress.XtraEditors.TextEdit textEditC12;
        private DevExpress.XtraEditors.TextEdit textEditC11;
        private DevExpress.XtraEditors.TextEdit textEditC10;
        private DevExpress.XtraEditors.TextEdit textEditC9;
        private DevExpress.XtraEditors.TextEdit textEditC8;
        private DevExpress.XtraEditors.TextEdit textEditC7;
        private DevExpress.XtraEditors.TextEdit textEditC6;
        private DevExpress.XtraEditors.TextEdit textEditC5;
        private DevExpress.XtraEditors.TextEdit textEditC4;
        private DevExpress.XtraEditors.TextEdit textEditC3;
        private DevExpress.XtraEditors.TextEdit textEditC2;
        private DevExpress.XtraEditors.TextEdit textEditC1;
        private DevExpress.XtraEditors.CheckEdit checkEditCumartesi;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        /// <summary>
        /// The B block follows the same pattern: 24 edits declared in descending order. Their
        /// labels are declared just above them, ahead of checkEditCumartesi.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditB24;
        private DevExpress.XtraEditors.TextEdit textEditB23;
        private DevExpress.XtraEditors.TextEdit textEditB22;
        private DevExpress.XtraEditors.TextEdit textEditB21;
        private DevExpress.XtraEditors.TextEdit textEditB20;
        private DevExpress.XtraEditors.TextEdit textEditB19;
        private DevExpress.XtraEditors.TextEdit textEditB18;
        private DevExpress.XtraEditors.TextEdit textEditB17;
        private DevExpress.XtraEditors.TextEdit textEditB16;
        private DevExpress.XtraEditors.TextEdit textEditB15;
        private DevExpress.XtraEditors.TextEdit textEditB14;
        private DevExpress.XtraEditors.TextEdit textEditB13;
        private DevExpress.XtraEditors.TextEdit textEditB12;
        private DevExpress.XtraEditors.TextEdit textEditB11;
        private DevExpress.XtraEditors.TextEdit textEditB10;
        private DevExpress.XtraEditors.TextEdit textEditB9;
        private DevExpress.XtraEditors.TextEdit textEditB8;
        private DevExpress.XtraEditors.TextEdit textEditB7;
        private DevExpress.XtraEditors.TextEdit textEditB6;
        private DevExpress.XtraEditors.TextEdit textEditB5;
        private DevExpress.XtraEditors.TextEdit textEditB4;
        private DevExpress.XtraEditors.TextEdit textEditB3;
        private DevExpress.XtraEditors.TextEdit textEditB2;
        private DevExpress.XtraEditors.TextEdit textEditB1;
        private DevExpress.XtraEditors.CheckEdit checkEditHaftaIci;
        /// <summary>
        /// There are four ColorEdit controls and four Label controls, each numbered 1 to 4.
        /// ColorEdit.Color returns the chosen System.Drawing.Color.
        /// </summary>
        private DevExpress.XtraEditors.ColorEdit colorEdit4;
        private DevExpress.XtraEditors.ColorEdit colorEdit3;
        private DevExpress.XtraEditors.ColorEdit colorEdit2;
        private DevExpress.XtraEditors.ColorEdit colorEdit1;
        private System.Windows.Forms.Label labelTarife4;
        private System.Windows.Forms.Label labelTarife3;
        private System.Windows.Forms.Label labelTarife2;
        private System.Windows.Forms.Label labelTarife1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// The A block completes the third set of 24 edits. It is also declared from 24 down to 1,
        /// and its labels are declared just above it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditA24;
        private DevExpress.XtraEditors.TextEdit textEditA23;
        private DevExpress.XtraEditors.TextEdit textEditA22;
        private DevExpress.XtraEditors.TextEdit textEditA21;
        private DevExpress.XtraEditors.TextEdit textEditA20;
        private DevExpress.XtraEditors.TextEdit textEditA19;
        private DevExpress.XtraEditors.TextEdit textEditA18;
        private DevExpress.XtraEditors.TextEdit textEditA17;
        private DevExpress.XtraEditors.TextEdit textEditA16;
        private DevExpress.XtraEditors.TextEdit textEditA15;
        private DevExpress.XtraEditors.TextEdit textEditA14;
        private DevExpress.XtraEditors.TextEdit textEditA13;
        private DevExpress.XtraEditors.TextEdit textEditA12;
        private DevExpress.XtraEditors.TextEdit textEditA11;
        private DevExpress.XtraEditors.TextEdit textEditA10;
        private DevExpress.XtraEditors.TextEdit textEditA9;
        private DevExpress.XtraEditors.TextEdit textEditA8;
        private DevExpress.XtraEditors.TextEdit textEditA7;
        private DevExpress.XtraEditors.TextEdit textEditA6;
        private DevExpress.XtraEditors.TextEdit textEditA5;
        private DevExpress.XtraEditors.TextEdit textEditA4;
        private DevExpress.XtraEditors.TextEdit textEditA3;
        private DevExpress.XtraEditors.TextEdit textEditA2;
        private DevExpress.XtraEditors.TextEdit textEditA1;
        private DevExpress.XtraEditors.MemoEdit z;
        /// <summary>
        /// This is the outer SplitContainerControl. Its int SplitterPosition matches the type of
        /// the three saved main positions above.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlMain;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageSayacKayit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHaberlesmeTipi;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSeriAyarlar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupETHGPRSAyarlar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSayacKayitKayitliSayac;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSayacBilgi;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupIslem;
        private DevExpress.XtraBars.BarEditItem barEditItemHaberlesmeTipi;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroupHaberlesmeTipi;
        private DevExpress.XtraBars.BarStaticItem barStaticItemCarpani;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxSayacKayitHaberlesmeTip;
        /// <summary>
        /// Each date BarEditItem gets its DateTime, boxed as object, through EditValue. The two
        /// values are stored independently of each other.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemBitisTarihi;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.BarEditItem barEditItemBaslangicTarihi;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit3;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageETHGPRS;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupETHGPRSOkuma;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupETHGRSAyarlar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupETHGPRSKayitliSayac;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupKayitYazdirma;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxETHGPRS;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupEHTGPRSHaberlesmeTipi;
        /// <summary>
        /// A BarCheckItem keeps a Checked state that toggles on each click and raises
        /// CheckedChanged when that state changes.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItemGPRS;
        private DevExpress.XtraBars.BarCheckItem barCheckItemETH;
        private DevExpress.XtraBars.BarCheckItem barCheckItemSayacKayitETH;
        private DevExpress.XtraBars.BarCheckItem barCheckItemSayacKayitGPRS;
        private DevExpress.XtraBars.BarCheckItem barCheckItemSayacKayitSERI;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupListeIslemleri;
        private DevExpress.XtraBars.BarStaticItem barStaticItemBaslangicTarih;
        private DevExpress.XtraBars.BarStaticItem barStaticItemBitisTarih;
        private DevExpress.XtraBars.BarStaticItem barStaticItemBos2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageAyrintiliVeriAnalizi;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGrafik;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGrafikOlustur;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGrafikOlusturmaSecenekleri;
        private DevExpress.XtraBars.BarStaticItem barStaticItemVeriSunumSecenekleri;
        private DevExpress.XtraBars.BarEditItem barEditItemVeriSunumSecenekleri;
        /// <summary>
        /// A RepositoryItemPopupContainerEdit opens a PopupContainerControl as its dropdown, so
        /// controls placed in that container show up inside the ribbon editor's popup.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditVeriSunumSecenekleri;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox10;
        private DevExpress.XtraBars.BarEditItem barEditItemGosterimSecenekleri;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxGosterimSecenekleri;
        private DevExpress.XtraBars.BarStaticItem barStaticItemGosterimSecenekleri;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupGrafikKayitYazdirma;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        /// <summary>
        /// LayoutControl arranges its child controls through LayoutControlItem entries under a
        /// LayoutControlGroup root, and each item wraps exactly one control. The 26 check edits
        /// below and the 26 layout items after them have equal counts.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Each of these check edits is read through its bool Checked. The grafikCheckEditleri
        /// array above has the same element type, so they can be gathered into it.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditIMPRKapasitifEnerjiAvrg;
        private DevExpress.XtraEditors.CheckEdit checkEditEXPRInduktifEnerjiAvrg;
        private DevExpress.XtraEditors.CheckEdit checkEditEXPRKapasitifEnerjiAvrg;
        private DevExpress.XtraEditors.CheckEdit checkEditIMPRInduktifEnerjiAvrg;
        private DevExpress.XtraEditors.CheckEdit checkEditEXPInduktifEnerjiIndeks;
        private DevExpress.XtraEditors.CheckEdit checkEditIMPKapasitifEnerjiIndeks;
        private DevExpress.XtraEditors.CheckEdit checkEditEXPAktifEnerjiIndeks;
        private DevExpress.XtraEditors.CheckEdit checkEditEXPReaktifEnerjiAvrg;
        private DevExpress.XtraEditors.CheckEdit checkEditIMPReaktifEnerjiAvrg;
        private DevExpress.XtraEditors.CheckEdit checkEditEXPAktifEnerjiAvrg;
        private DevExpress.XtraEditors.CheckEdit checkEditIMPAktifEnerjiAvrg;
        private DevExpress.XtraEditors.CheckEdit checkEditExpInduktifEnerji;
        private DevExpress.XtraEditors.CheckEdit checkEditImpKapasitifEnerji;
        private DevExpress.XtraEditors.CheckEdit checkEditExpAktifEnerji;
        private DevExpress.XtraEditors.CheckEdit checkEditInduktifEnerji;
        private DevExpress.XtraEditors.CheckEdit checkEditKapasitifEnerji;
        private DevExpress.XtraEditors.CheckEdit checkEditAktifEnerji;
        private DevExpress.XtraEditors.CheckEdit checkEditI3;
        private DevExpress.XtraEditors.CheckEdit checkEditI2;
        private DevExpress.XtraEditors.CheckEdit checkEditI1;
        private DevExpress.XtraEditors.CheckEdit checkEditV3;
        private DevExpress.XtraEditors.CheckEdit checkEditV2;
        private DevExpress.XtraEditors.CheckEdit checkEditV1;
        private DevExpress.XtraEditors.CheckEdit checkEditInduktifEnerjiIndeks;
        private DevExpress.XtraEditors.CheckEdit checkEditKapasitifEnerjiIndeks;
        private DevExpress.XtraEditors.CheckEdit checkEditAktifEnerjiIndeks;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The generic layout item numbers skip 8, running 1 to 7 and then 9 to 12. Layout is set
        /// by each item's place in the group, not by its name.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAktifEnerjiIndeks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKapasitifEnerjiIndeks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInduktifEnerjiIndeks;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemV1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemV2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemV3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemI1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemI2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemI3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAktifEnerji;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKapasitifEnerji;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInduktifEnerji;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExpAktifEnerji;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImpKapasitifEnerji;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemExpInduktifEnerji;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        /// <summary>
        /// ChartControl draws the Series objects in its Series collection. Each series carries its
        /// own view type and points. The chart can be printed or exported through the DevExpress
        /// printing system.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chartControl1;
        /// <summary>
        /// PrintingSystem holds the generated document pages. A PrintableComponentLink turns the
        /// component it is given into pages inside a PrintingSystem once CreateDocument is called.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGrafikSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGrafikPrint;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLinkChart;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox11;
        private DevExpress.XtraBars.BarStaticItem barStaticItemSerialType;
        private DevExpress.XtraBars.BarEditItem barEditItemOptikyadaRS;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroupOptikRS;
        private DevExpress.XtraBars.BarEditItem barEditItemProfilOkumaSaati;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEditProfilOkumaSaati;
        private DevExpress.XtraBars.BarStaticItem barStaticItemBos3;
        /// <summary>
        /// The chosen profile option arrives as the Value of a RadioGroupItem through this item's
        /// EditValue.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemProfilOkumaSecenekRadioButonlari;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroupProfilOkumaSecenekleri;
        private DevExpress.XtraBars.BarStaticItem barStaticItemProfilOkumaSecenekleri;
        private DevExpress.XtraBars.BarStaticItem barStaticItemOkumaSaati;
        private DevExpress.XtraBars.BarStaticItem barStaticItemOkumaGunu;
        private DevExpress.XtraBars.BarEditItem barEditItemProfilOkumaGunu;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxProfilOkumaGunu;
        /// <summary>
        /// Each GaugeControl is built from one CircularGauge and four parts: a background layer, an
        /// arc scale, a needle and a spindle cap. In declaration order, the parts ending in 1 go
        /// with ultraGaugeRiImp, 2 with ultraGaugeRcEXP, 3 with ultraGaugeRcIMP and 4 with
        /// ultraGaugeRiEXP.
        /// </summary>
        private DevExpress.XtraGauges.Win.GaugeControl ultraGaugeRiImp;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent1;
        /// <summary>
        /// The needle points at ArcScaleComponent.Value, which is read against the scale's MinValue
        /// and MaxValue. Changing the scale range changes where the same value appears on the dial.
        /// </summary>
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent1;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent arcScaleSpindleCapComponent1;
        /// <summary>
        /// This gauge uses the same five-part set as the first one, with suffix 2.
        /// </summary>
        private DevExpress.XtraGauges.Win.GaugeControl ultraGaugeRcEXP;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent2;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent arcScaleSpindleCapComponent2;
        /// <summary>
        /// This gauge uses the same five-part set, with suffix 3.
        /// </summary>
        private DevExpress.XtraGauges.Win.GaugeControl ultraGaugeRcIMP;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent3;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent arcScaleSpindleCapComponent3;
        /// <summary>
        /// This last gauge uses the same five-part set, with suffix 4.
        /// </summary>
        private DevExpress.XtraGauges.Win.GaugeControl ultraGaugeRiEXP;
        private DevExpress.XtraGauges.Win.Gauges.Circular.CircularGauge circularGauge4;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleBackgroundLayerComponent arcScaleBackgroundLayerComponent4;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleComponent arcScaleComponent4;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleNeedleComponent arcScaleNeedleComponent4;
        private DevExpress.XtraGauges.Win.Gauges.Circular.ArcScaleSpindleCapComponent arcScaleSpindleCapComponent4;

        #endregion
    }
}
