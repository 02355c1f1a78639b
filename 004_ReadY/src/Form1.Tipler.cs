namespace ReadY
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    using DrariNix.XmlPdu;

    using log4net;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Passed to DisableEnableAccordingToReadingDelegate to choose which kind of reading the
        /// enable or disable applies to.
        /// </summary>
        private enum ReadingType
        {
            YukProfili,
            Endeks
        }

        /// <summary>
        /// Yük Profili okunacak sayaç tipini tutan enum yapısı
        /// </summary>
        private enum YukProfiliOkunacakSayacTipi
        {
            /// <summary>
            /// Makel sayacı tipi
            /// </summary>
            Makel,

            /// <summary>
            /// Elster sayacı tipi
            /// </summary>
            Elster,

            /// <summary>
            /// CALLAREX sayacı tipi
            /// </summary>
            CALLAREX
        }

        /// <summary>
        /// Yük Profili sürekli okuma seçeneklerini tutan enum yapısı
        /// </summary>
        private enum YukProfiliSurekiOkumaSecenekleri
        {
            /// <summary>
            /// Güne bir kez okuma elemanı
            /// </summary>
            GundeBir,

            /// <summary>
            /// Aya bir kez okuma elemanı
            /// </summary>
            AydaBir
        }
        /// <summary>
        /// The logger is named after Form1 itself, so entries from every partial file of the form
        /// share one logger name.
        /// </summary>
        private readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Pairs one timestamp with one energy value. The constructor goes through the property
        /// setters, so both fields are always set.
        /// </summary>
        private class YukProfiliGrafik
        {
            private DateTime dateTime;
            private double enerjiDegeri;

            public YukProfiliGrafik(DateTime dateTime, double enerjiDegeri)
            {
                this.DateTime = dateTime;
                this.EnerjiDegeri = enerjiDegeri;
            }

            public DateTime DateTime
            {
                get { return this.dateTime; }
                set { this.dateTime = value; }
            }

            public double EnerjiDegeri
            {
                get { return this.enerjiDegeri; }
                set { this.enerjiDegeri = value; }
            }
        }
        /// <summary>
        /// These delegates let the background reading thread pass work to the UI thread through
        /// Invoke, because form controls may only be touched from the thread that created them.
        /// </summary>
        private delegate void TarifeyiYerlestirDelegate(string tarifeStructure, string tarifeZone, int type);
        private delegate void MemoEditeYazDelegate(string yazilacak);
        private delegate void MemoEditSifirlaDelegate();
        private delegate void CloseSerialOnExitDelegate();
        private delegate void NowCloseDelegate();
        private delegate void VerileriTemizleDelegate(EndeksIslemleri endeksIslemleri, object[] editorler);
        private delegate void VerileriYerlestirDelegate(EndeksIslemleri endeksIslemleri, object[] editorler);
        private delegate void DisableEnableAccordingToReadingDelegate(ReadingType type, bool status);
        private delegate void TumCizelgeleriSorgulaDelegate();
        private delegate void SeriesEkleDelegate();

        /// <summary>
        /// Yük profili grafiğini açana kadar Disable olacak metod
        /// </summary>
        private delegate void DisableGrafikDelegate();

        /// <summary>
        /// Grafik oluşturma işlemleri bittiğinde Enable olacak metod
        /// </summary>
        private delegate void EnableAtEndOfGrafikDelegate();
        private delegate void MemoEditColorChangeDelegate(System.Drawing.Color renk);
        private delegate void barEditItemKayitliSayaclarChangedDelegate(object sender, EventArgs e);
        private delegate void KonfigurasyonButonlariniEnableDisableDelegate(bool isEnabled);
        private delegate void OkumaButonlariEnableDisableDelegate(bool isEnabled);
        /// <summary>
        /// The explicit values fix each member's integer. Starting a one-shot load-profile read
        /// adds a schedule with AutoAdd.
        /// </summary>
        private enum CizelgeEklemeTipi
        {
            UserAdded = 0,
            AutoAdd = 1
        }
        /// <summary>
        /// Grafik gösterimi olarak yapılabilecek seçenekleri tutar
        /// </summary>
        private enum GrafikGosterimSekli
        {
            /// <summary>
            /// Saatlik seçilmesi halinde kullanılacak seçim numarası
            /// </summary>
            Saatlik = 0,

            /// <summary>
            /// Günlük seçilmesi halinde kullanılacak seçim numarası
            /// </summary>
            Gunluk = 1
        }

        /// <summary>
        /// Sayaçtan okuma yapılırken kullanılan Okuma Yapısı sürekli okuma
        /// veya 1 defa okuma olabiliyor
        /// </summary>
        private enum OkumaSekli : int
        {
            /// <summary>
            /// Sürekli okuma belirtir
            /// </summary>
            Surekli = 0,

            /// <summary>
            /// 1 kez okuma belirtir
            /// </summary>
            Tek = 1,
        }

        
    }
}
