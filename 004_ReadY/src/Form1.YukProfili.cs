/*
 * Reads load-profile records from electricity meters over a serial, Ethernet or GPRS link on a
 * worker thread, and writes each record batch to the database through veriTabaniIslemleri. It also
 * fills and analyses the meter selection shown in a grid. The button handler toggles the shared
 * flag dur and starts a thread that runs YukProfiliSessizOku over the chosen meter list. There is
 * one reader per meter brand, and all three check dur between records. All three also share the
 * form field okunmusKayit, which counts records already read so a later call can resume instead of
 * starting over. Progress lines are pushed onto the top of the memo z through Invoke, because the
 * readers run off the UI thread. The rest of the file covers the date-range guards for the profile
 * window and the analysis view, which shows either detailed or hourly meter data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.IO.Ports;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using System.Threading;
using System.Timers;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;

namespace ReadY
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Kohler reader that returns true only when the loop ends without a stop request.
        /// Parameter layout for ETH/GPRS: [0] IP, [1] port, [2] physical address, [6] meter ID, [7]
        /// multiplier. For serial links: [0] COM port, [1] physical address, [3] the SerialPort,
        /// [4] meter ID, [5] multiplier.
        /// </summary>
        private bool KohlerProfilOkuSessiz(int okunacakKayit, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, params object[] parametreler)
        {
            Kohler kohlerCihazi = new Kohler();

            string cevap = "";
            bool ackAlindi = true;
            int toplamKayitSayisi = 0, sonKayitNo = 0;
            // The transport type and address of the meter being read are kept in form-level
            // fields, so other form code can see which meter is active.
            aktifOkunanYukProfiliSayacHaberlesmeTipi = haberlesmeTipi.ToString();

            string fizikselAdres;
            int sayacID;
            float carpan;
            if(haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH ||
                haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                fizikselAdres = (string)parametreler[2];
                sayacID = (int)parametreler[6];
                carpan = (float)parametreler[7];

                aktifOkunanYukProfiliSayaciIpNo = (string)parametreler[0];
                aktifOkunanYukProfiliSayaciPortNo = (string)parametreler[1];
            }
            else
            {
                fizikselAdres = (string)parametreler[1];
                sayacID = (int)parametreler[4];
                carpan = (float)parametreler[5];

                aktifOkunanYukProfiliSayaciComPort = (string)parametreler[0];
            }

            BarStaticItemInit(seciliDil);


            // The memo must be written on the UI thread, so every progress line from this worker
            // goes through Invoke with the MemoEditeTersYaz delegate.
            z.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1})", sIslemTarihi, (DateTime)barEditItemBitisTarihi.EditValue));
            Thread.Sleep(1000);
            z.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sBaglaniliyor);
            try
            {
                // Each connection failure closes the link before returning through
                // ExceptionAninda. UnauthorizedAccessException reports that the port could not be
                // opened, while socket and other errors report that the connection failed.
                kohlerCihazi.SayaclaBaglantiKur(haberlesmeTipi, parametreler);
            }
            catch (UnauthorizedAccessException hata)
            {
                kohlerCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return ExceptionAninda(sPortAcilamadi, hata.Message, hata.StackTrace);
            }
            catch (System.Net.Sockets.SocketException hata)
            {
                kohlerCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return ExceptionAninda(sBaglanamadi, hata.Message, hata.StackTrace);
            }
            catch (Exception hata)
            {
                kohlerCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return ExceptionAninda(sBaglanamadi, hata.Message, hata.StackTrace);
            }
            z.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sBaglandi);
            Thread.Sleep(1000);
            try
            {
                // The opening query carries the physical address, and its reply is checked by
                // IlkCevapOnaylama before any profile request is made.
                cevap = kohlerCihazi.IlkSorguYolla(fizikselAdres);
                Console.WriteLine(serialPortMain.BaudRate);
                ackAlindi = (bool)kohlerCihazi.IlkCevapOnaylama(cevap, haberlesmeTipi, parametreler);
                //baudrate 300 ile baglanip 9600 ile devam edilebilecegi için bunun kontrolu yapılıp gerekli duzenleme acilabilir.
                if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik ||
                haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
                {
                    ((SerialPort)parametreler[3]).BaudRate = kohlerCihazi.bulunanBaudRate;
                    // On serial links the port is switched to the baud rate the handshake settled
                    // on (bulunanBaudRate), then a short pause is taken before further traffic.
                    Thread.Sleep(250);
                }
                Console.WriteLine(serialPortMain.BaudRate);
                this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sDegerlerSorgulaniyor);
                // The reply array holds the total record count at index 0 and the newest record
                // number at index 1.
                int[] sonuclar = kohlerCihazi.YukProfiliKayitSayisiveSonKayıtSor();
                sonKayitNo = sonuclar[1];
                toplamKayitSayisi = sonuclar[0];
            }
            catch (Exception hata)
            {
                Console.WriteLine("Yuk profili kayit sayisi ve son kayit no sorulma esnasında exception olustu\n ");
                Console.WriteLine("\nMessage ---\n{0}", hata.Message);
                Console.WriteLine("\nStackTrace ---\n{0}", hata.StackTrace);
                log.Error("Yuk profili kayit sayisi ve son kayit no sorulma esnasında exception olustu\n " + hata.StackTrace);
                kohlerCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return false;
            }
            // A meter reporting no records is disconnected and false is returned, and nothing is
            // written to the database.
            if (toplamKayitSayisi == 0)
            {
                kohlerCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return false;
            }
            this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}{2}{3}", sToplamYukProfiliKayitSayisi,
                                                                                  toplamKayitSayisi,
                                                                                  sSonYukProfiliKayitNo,
                                                                                  sonKayitNo));

            // The request is capped at the meter's total, and the records already read in earlier
            // calls are subtracted. Example: asking for 100 with 80 stored and okunmusKayit 30
            // leaves 50 to read.
            if (okunacakKayit > toplamKayitSayisi) okunacakKayit = toplamKayitSayisi;
            okunacakKayit -= okunmusKayit;

            Thread.Sleep(200); //sayacın işlemi bitirmesi için gerekli bekleme süresi
            this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sYukProfiliKayitlariOkunacakMesaji);
            Thread.Sleep(2000);
            List<YukProfiliKaydi> gonderilecekListe = new List<YukProfiliKaydi>();

            //okunmusKayit değiskeninin 0 dan büyük olmasi, seri porttan gunluk okumayı nerede bıraktığını gösterir. kayıtlara sıfır dan baslamaz..
            sonKayitNo -= okunmusKayit;
            // The start point moves back past already-read records and wraps into the ring when it
            // drops below 1. Example: newest 10, read 30, total 80 gives 10 - 30 = -20, then +80 =
            // 60.
            if (sonKayitNo < 1) sonKayitNo += toplamKayitSayisi;
            // The index sent to the meter is one below the record number, which is why the
            // progress messages print sonKayitNo_i + 1.
            int sonKayitNo_i = sonKayitNo - 1; //zaten elde 1 kayıt ulasılmısstır. bir onceki kaydın okunması gerekir
            // Walks backward through the meter's circular record store, reading one record per
            // pass until the remaining count reaches zero or a stop is requested.
            while (okunacakKayit > 0)
            {
                try
                {
                    /*
                     *  TCP icin ilk cevap kontrolünde okunan ilk kaydın 'DrariNix'|','  ile baslamaması halinde sonraki kayda goz atacak bir onceki request istenmemis gibi
                     *  kalacağı icin profil okumadaki tüm kayıtları okuma işlemini yapamıyor. bu yuzden sonraki her request yapmadan önce request burada yeniden yollanır.
                     */
                    if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS ||
                        haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH && sonKayitNo_i == (sonKayitNo - 1))
                    {
                        // Because && binds tighter than ||, GPRS re-sends the opening query before
                        // every record, while ETH re-sends it only on the first pass, when
                        // sonKayitNo_i still equals sonKayitNo - 1. Serial links reuse the earlier
                        // reply.
                        cevap = kohlerCihazi.IlkSorguYolla(fizikselAdres);
                    }
                    /*
                     *  yine ilk ilk cevap kontrolünde SAPLANTIA veya WAKE mesajı gibi dinyanın icinden gelen cevaplar var mı kontrolu yapılıyor
                     */
                    ackAlindi = (bool)kohlerCihazi.IlkCevapOnaylama(cevap, haberlesmeTipi, parametreler);
                    // The record is fetched by its zero-based index and kept in memory. The shared
                    // okunmusKayit counter advances, so a later call resumes after it.
                    gonderilecekListe.Add(kohlerCihazi.YukProfiliKayitSor(sonKayitNo_i));
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}{2}", sKayitNo, (sonKayitNo_i + 1), sOkundu));
                    okunmusKayit++;
                }
                catch (Exception hata)
                {
                    // On any read failure the link is closed, the records gathered so far are
                    // still stored, and false is returned so the caller sees an incomplete read.
                    Console.WriteLine("Yuk profil kaydi okunma esnasinda exception olustu\n ");
                    Console.WriteLine("\nMessage ---\n{0}", hata.Message);
                    Console.WriteLine("\nStackTrace ---\n{0}", hata.StackTrace);
                    log.Error("Yuk profil kaydi okunma esnasinda exception olustu\n " + hata.StackTrace);
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}{2}", sKayitNo, (sonKayitNo_i + 1), sOkunurkenHataOlustu));
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), hata.Message);
                    kohlerCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                    //zaten okunmuş ve ekrana yazılmış kayıtları Veritabanına da kaydediyorum.
                    if (gonderilecekListe.Count > 0)
                    {
                        veriTabaniIslemleri.YeniDegerleriTabloyaEkle(sayacID, gonderilecekListe, carpan);
                    }
                    return false;
                }
                // GPRS gets an extra half-second gap between record requests.
                if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS) Thread.Sleep(500);
                // Wrap-around: when index 0 has just been read it is set to the total and then
                // decremented below, so the next request is total - 1. Example with 80 records:
                // indices 1, 0, then 79.
                if (sonKayitNo_i == 0) sonKayitNo_i = toplamKayitSayisi;
                okunacakKayit--;
                // A stop request breaks out before the index moves on, and still falls through to
                // the database write and disconnect below.
                if (dur)
                {
                    break;
                }
                sonKayitNo_i--;
            }            
            //okunanlari Veritabanına kaydediyoruz.
            veriTabaniIslemleri.YeniDegerleriTabloyaEkle(sayacID, gonderilecekListe, carpan);
            kohlerCihazi.SayaclaBaglantiyiKes(haberlesmeTipi,parametreler);
            
            // Returns false when the user stopped the read, even though the records read up to
            // then were saved.
            return !dur;
        }

        /// <summary>
        /// Landis reader that logs in, makes sure the profile period is known, reads the record
        /// template, then requests profile blocks for i from okunmusKayit up to okunacakKayit and
        /// stores each block as it arrives. Parameter layout for ETH/GPRS: [0] IP, [1] port, [6]
        /// serial no, [7] multiplier, [8] meter ID, [9] password, [10] period, [11] start date. For
        /// serial links: [0] COM port, then [4] to [9] in the same order.
        /// </summary>
        private bool LandisProfilOkuSessiz(int okunacakKayit, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, params object[] parametreler)
        {

            EndeksIslemleri yerelEndeksIslemleri = new EndeksIslemleri(seciliDil, dilDosyasiLocation);
            Landis landisCihazi = new Landis();
            int periyot, sayacID;
            string sayacSeriNo, sayacSifresi;
            float carpan;
            bool okundu = true;
            DateTime baslangicTarihi;
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH ||
                haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                sayacSeriNo = (string)parametreler[6];
                carpan = (float)parametreler[7];
                sayacID = (int)parametreler[8];
                sayacSifresi = (string)parametreler[9];
                periyot = (int)parametreler[10];

                aktifOkunanYukProfiliSayaciIpNo = (string)parametreler[0];
                aktifOkunanYukProfiliSayaciPortNo = (string)parametreler[1];
                baslangicTarihi = (DateTime)parametreler[11];
            }
            else
            {
                sayacSeriNo = (string)parametreler[4];
                carpan = (float)parametreler[5];
                sayacID = (int)parametreler[6];
                sayacSifresi = (string)parametreler[7];
                periyot = (int)parametreler[8];

                aktifOkunanYukProfiliSayaciComPort = (string)parametreler[0];
                baslangicTarihi = (DateTime)parametreler[9];
            }

            // Login is done by EndeksIslemleri, which receives the device and the memo by ref so
            // it can report progress itself. A failed login ends the read without any further
            // requests.
            bool LandisSayacaLoginOlmus = yerelEndeksIslemleri.LandisSayacaLoginOl(ref landisCihazi, ref z, haberlesmeTipi, parametreler, EndeksIslemleri.MemoEditeYazmaSekli.Ters);
            if (!LandisSayacaLoginOlmus)
            {
                this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sActarisFizikselAdresBelirlenmemis);
                return false;
            }

            // A period of 0 means it is not known, so it is read from the meter and saved for this
            // meter ID. If that read fails, the Landis path logs it and carries on with periyot
            // still 0.
            if (periyot == 0)
            {
                try
                {
                    periyot = landisCihazi.YukProfiliPeriyodunuOku();
                    VeriTabaniIslemleri vt = new VeriTabaniIslemleri();
                    vt.SayacPeriyoduGuncelle (sayacID, periyot);
                    this.Invoke (new MemoEditeYazDelegate (MemoEditeTersYaz), string.Format ("{0}{1}{2}", sProfilPeriyodOkundu, periyot, sDakika));
                }
                catch (Exception hata)
                {
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}", sProfilPeriyodOkunamadiContinue));
                    log.Error(string.Format("Landis için Yuk profil kayıt periyodu okuma esnasinda exception olustu, bir sonraki işlem ile devam edilecek\n{0}\n{1}", hata.Message, hata.StackTrace));
                }
            }

            


            try
            {
                // The record template must be read before profile requests are made; on failure
                // the link is closed and false is returned.
                landisCihazi.YukProfiliKayitSablonOku();
            }
            catch (Exception hata)
            {
                this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), hata.Message);
                log.Error(string.Format("Landis için Yuk profili kayit sablonu okunurken hata olustu.\n{0}\n{1}", hata.Message, hata.StackTrace));
                landisCihazi.SayaclaBaglantiyiKes(haberlesmeTipi);
                return false;
            }
            this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sYukProfiliKayitlariOkunacakMesaji);
            List<YukProfiliKaydi> gonderilecekListe = null;
            // Unlike the Kohler path, okunacakKayit is not capped against anything here; the loop
            // starts from okunmusKayit, so a resumed call skips the blocks already stored.
            for (int i = okunmusKayit; i < okunacakKayit; i++)
            {
                try
                {
                    // A fresh list per pass means the catch below saves only the records from the
                    // block that was in progress. Each block is reversed before storing.
                    gonderilecekListe = new List<YukProfiliKaydi>();
                    okundu = landisCihazi.YukProfiliSor(i, baslangicTarihi, ref gonderilecekListe, periyot);
                    if (okundu)
                    {
                        if (gonderilecekListe.Count > 0)
                        {
                            gonderilecekListe.Reverse();
                            veriTabaniIslemleri.YeniDegerleriTabloyaEkle(sayacID, gonderilecekListe, carpan);
                        }
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}", (i + 1), sGunOncekiKayitlarOkundu));
                        okunmusKayit++;
                    }
                    else
                    {
                        // When YukProfiliSor reports failure, disconnecting is wrapped in its own
                        // try, so an error while closing only prints a stack trace and false is
                        // still returned.
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}", (i + 1), sGunOncekiKayitlarOkunamadi));
                        try
                        {
                            landisCihazi.SayaclaBaglantiyiKes(haberlesmeTipi);
                        }
                        catch (Exception hata)
                        {
                            Console.WriteLine(hata.StackTrace);
                        }
                        return false;
                    }
                }
                catch (Exception hata)
                {
                    // The list is assigned at the top of the try before any device call, so it is
                    // not null here.
                    if (gonderilecekListe.Count > 0)
                    {
                        //bulundugumuz gune kadar okunmus degerleri veri tabanına kaydediyoruz.
                        gonderilecekListe.Reverse();
                        veriTabaniIslemleri.YeniDegerleriTabloyaEkle(sayacID, gonderilecekListe, carpan);
                    }
                    // Errors whose message contains "Unexpected frame kind" only produce the
                    // could-not-read line. All other errors are also written to the memo, the
                    // console and the log.
                    if (hata.Message.Contains("Unexpected frame kind"))
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}", (i + 1), sGunOncekiKayitlarOkunamadi));
                    }
                    else
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}", (i + 1), sGunOnceHataOlustu));
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), hata.Message);
                        Console.WriteLine(string.Format("Yuk profili okunurken hata olustu. \n{0}\n{1}", hata.Message, hata.StackTrace));
                        log.Error(string.Format("Yuk profili okunurken hata olustu.\n{0}\n{1}", hata.Message, hata.StackTrace));
                    }
                    landisCihazi.SayaclaBaglantiyiKes(haberlesmeTipi);

                    return false;
                }
                // A stop request closes the link and returns false without the disconnected
                // message.
                if (dur)
                {
                    landisCihazi.SayaclaBaglantiyiKes(haberlesmeTipi);
                    return false;
                }
            }
            landisCihazi.SayaclaBaglantiyiKes(haberlesmeTipi);
            this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sSayaclaBaglantiKesildi);

            return true;
        }

        /// <summary>
        /// Actaris reader with the same parameter layout and flow as the Landis reader. Login is
        /// given the form field aktifSayacSifresi as the password. A failed period read stops the
        /// whole read instead of continuing.
        /// </summary>
        private bool ActarisProfilOkuSessiz(int okunacakKayit, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, params object[] parametreler)
        {

            EndeksIslemleri yerelEndeksIslemleri = new EndeksIslemleri(seciliDil, dilDosyasiLocation);
            Actaris actarisCihazi = new Actaris();
            int periyot, sayacID;
            string sayacSeriNo, sayacSifresi;
            float carpan;
            bool okundu = true;
            DateTime baslangicTarihi;
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH ||
                haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                sayacSeriNo = (string)parametreler[6];
                carpan = (float)parametreler[7];
                sayacID = (int)parametreler[8];
                sayacSifresi = (string)parametreler[9];
                periyot = (int)parametreler[10];

                aktifOkunanYukProfiliSayaciIpNo = (string)parametreler[0];
                aktifOkunanYukProfiliSayaciPortNo = (string)parametreler[1];
                baslangicTarihi = (DateTime)parametreler[11];
            }
            else
            {
                sayacSeriNo = (string)parametreler[4];
                carpan = (float)parametreler[5];
                sayacID = (int)parametreler[6];
                sayacSifresi = (string)parametreler[7];
                periyot = (int)parametreler[8];

                aktifOkunanYukProfiliSayaciComPort = (string)parametreler[0];
                baslangicTarihi = (DateTime)parametreler[9];
            }

            bool ActarisSayacaLoginOlmus = yerelEndeksIslemleri.ActarisSayacaLoginOl(ref actarisCihazi, ref z, haberlesmeTipi, parametreler, aktifSayacSifresi, EndeksIslemleri.MemoEditeYazmaSekli.Ters);
            if (!ActarisSayacaLoginOlmus)
            {
                this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sActarisFizikselAdresBelirlenmemis);
                return false;
            }

            if (periyot == 0)
            {
                try
                {
                    // The period read from the meter is written back for this meter ID, so later
                    // reads find a non-zero period in their parameters.
                    periyot = actarisCihazi.YukProfiliPeriyodunuOku();
                    VeriTabaniIslemleri vt = new VeriTabaniIslemleri();
                    //altta sayaç periyodunu güncelliyor.
                    vt.SayacPeriyoduGuncelle(sayacID, periyot);                    
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}{2}", sProfilPeriyodOkundu, periyot, sDakika));
                }
                catch (Exception hata)
                {
                    // The Actaris path treats an unknown period as fatal and returns false at this
                    // point.
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}", sProfilPeriyodOkunamadiStop));
                    log.Error(string.Format("Actaris için Yuk profil kayıt periyodu okuma esnasinda exception olustu, işlem sonlandırılacak\n{0}\n{1}", hata.Message, hata.StackTrace));
                    return false;
                }
            }

            try
            {
                // The record template read must succeed before any profile blocks are requested.
                actarisCihazi.YukProfiliKayitSablonOku();
            }
            catch (Exception hata)
            {
                this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), hata.Message);
                log.Error(string.Format("Actaris için Yuk profili kayit sablonu okunurken hata olustu.\n{0}\n{1}", hata.Message, hata.StackTrace));
                actarisCihazi.SayaclaBaglantiyiKes(haberlesmeTipi);
                return false;
            }
            this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sYukProfiliKayitlariOkunacakMesaji);
            List<YukProfiliKaydi> gonderilecekListe = null;
            for (int i = okunmusKayit; i < okunacakKayit; i++)
            {
                try
                {
                    // A new list is used on each pass so partial data from a failed block can be
                    // saved on its own. Reversing flips the block's order before storage.
                    gonderilecekListe = new List<YukProfiliKaydi>();
                    okundu = actarisCihazi.YukProfiliSor(i, baslangicTarihi, ref gonderilecekListe, periyot);
                    if (okundu)
                    {
                        if (gonderilecekListe.Count > 0)
                        {
                            gonderilecekListe.Reverse();
                            veriTabaniIslemleri.YeniDegerleriTabloyaEkle(sayacID, gonderilecekListe, carpan);
                        }
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}", (i + 1), sGunOncekiKayitlarOkundu));
                        okunmusKayit++;
                    }
                    else
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}", (i + 1), sGunOncekiKayitlarOkunamadi));
                        try
                        {
                            // Closing is guarded separately so a broken link cannot turn this
                            // failure path into an unhandled exception.
                            actarisCihazi.SayaclaBaglantiyiKes(haberlesmeTipi);
                        }
                        catch (Exception hata)
                        {
                            Console.WriteLine(hata.StackTrace);
                        }
                        return false;
                    }
                }
                catch (Exception hata)
                {
                    // The list was assigned at the start of the try, so whatever this block
                    // gathered before the error is saved.
                    if (gonderilecekListe.Count > 0)
                    {
                        //bulundugumuz gune kadar okunmus degerleri veri tabanına kaydediyoruz.
                        gonderilecekListe.Reverse();
                        veriTabaniIslemleri.YeniDegerleriTabloyaEkle(sayacID, gonderilecekListe, carpan);
                    }
                    if (hata.Message.Contains("Unexpected frame kind"))
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}", (i + 1), sGunOncekiKayitlarOkunamadi));
                    }
                    else
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1}", (i + 1), sGunOnceHataOlustu));
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), hata.Message);
                        Console.WriteLine(string.Format("Yuk profili okunurken hata olustu. \n{0}\n{1}", hata.Message, hata.StackTrace));
                        log.Error(string.Format("Yuk profili okunurken hata olustu.\n{0}\n{1}", hata.Message, hata.StackTrace));
                    }
                    actarisCihazi.SayaclaBaglantiyiKes(haberlesmeTipi);

                    return false;
                }
                // The shared stop flag is checked after each block, so a stop takes effect only
                // between blocks.
                if (dur)
                {
                    actarisCihazi.SayaclaBaglantiyiKes(haberlesmeTipi);
                    return false;
                }
            }
            actarisCihazi.SayaclaBaglantiyiKes(haberlesmeTipi);
            this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sSayaclaBaglantiKesildi);

            return true;
        }

        /*
        * buEventDelegate.Invoke ile baska threaddden baska thread deki form erişilemediği için bu delegate i oluşturduk ve istediğimiz controlün 
        * neresinde isek memoEdit in Invoke u ile bu delegateyi çalistiriyoruz.
        */

        private void MemoEditeTersYaz(string yazilacak)
        {
            // Puts the new text at the top. The current lines are copied, the array grows by one,
            // each line shifts one slot down starting from the end, and the text goes into index
            // 0. Example: ["b","a"] plus "c" gives ["c","b","a"]. Update repaints at once, since
            // workers call this through Invoke between blocking device calls.
            string[] yeniCizgilerListesi = z.Lines;
            Array.Resize<string>(ref yeniCizgilerListesi, yeniCizgilerListesi.Length + 1);
            if (yeniCizgilerListesi.Length == 1)
            {
                yeniCizgilerListesi[0] = yazilacak;
            }
            else
            {
                for (int i = 0; i <= yeniCizgilerListesi.Length - 2; i++)
                {
                    yeniCizgilerListesi[yeniCizgilerListesi.Length - 1 - i] = yeniCizgilerListesi[yeniCizgilerListesi.Length - 2 - i];
                }
                yeniCizgilerListesi[0] = yazilacak;
            }
            z.Lines = yeniCizgilerListesi;
            z.Update();
        }

        private string[] yukProfiliOkunacakSayacListesiniAl()
        {
            // Copies the combo items in order as strings; the cast fails if any item is not a
            // string.
            string[] okunacakSayacListesi = new string[repositoryItemComboBox8.Items.Count];
            for (int i = 0; i < repositoryItemComboBox8.Items.Count; i++)
            {
                okunacakSayacListesi[i] = (string)repositoryItemComboBox8.Items[i];
            }
            return okunacakSayacListesi;
        }

        /// <summary>
        /// The same button starts and stops reading. The first click sets yukProfiliOkunuyor, shows
        /// the stop caption and clears dur. The second click sets dur, which the reader loops check
        /// between records, and returns without starting anything.
        /// </summary>
        private void barButtonItemYukProfiliOku_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reading is refused when the licence level check fails, and a message shows the level
            // and the meter allowance for it.
            if (!LevelKontroluYap(1))
            {
                MessageBox.Show(string.Format("{0}={1}. {2}={3} {4}",sLisansSeviyeniz,level,sSeviyeyeGoreMaksimumSayacYetkiniz,getLevelaGoreSayacYetkisi(),sLevelUyarisiOkumaYapamazsiniz), sLisanslandirmaHatasiBaslik, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!yukProfiliOkunuyor)
            {
                yukProfiliOkunuyor = true;
                barButtonItemYukProfiliOku.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemyukProfiliOku_Durdur.Caption", seciliDil);
                dur = false;
            }
            else
            {
                yukProfiliOkunuyor = false;
                barButtonItemYukProfiliOku.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemyukProfiliOku_Oku.Caption", seciliDil);
                dur = true;
                return;
            }
            string[] okunacakSayacListesi;
            // Without the schedule group or continuous reading, the schedule is rebuilt from
            // scratch. It is cleared and re-queried, the attempt count defaults to 1 when empty or
            // blank, and an automatic entry is added before the meter list is taken.
            if (!ribbonPageGroupOkumaCizelgesi.Visible || ((bool)barEditItemContinuousRead.EditValue == false))
            {
                veriTabaniIslemleri.CizelgeSil();
                this.Invoke(new TumCizelgeleriSorgulaDelegate(TumCizelgeleriSorgula));
                
                if (barEditItemDenemeSayisi.EditValue == null) {
                    barEditItemDenemeSayisi.EditValue = 1;
                } else {
                    string denemeSayisi = Convert.ToString(barEditItemDenemeSayisi.EditValue);
                    if (denemeSayisi.Length == 0) barEditItemDenemeSayisi.EditValue = 1;
                }
                CizelgeEkle(CizelgeEklemeTipi.AutoAdd);
                okunacakSayacListesi = yukProfiliOkunacakSayacListesiniAl();
            }
            else
            {
                okunacakSayacListesi = yukProfiliOkunacakSayacListesiniAl();
                // With continuous reading on, an empty list is rejected and the toggle state is
                // reset, so the next click starts reading again.
                if (okunacakSayacListesi.Length == 0)
                {
                    MessageBox.Show(sOkunacakSayacGir, sEksikGirdi, MessageBoxButtons.OK);
                    yukProfiliOkunuyor = false;
                    barButtonItemYukProfiliOku.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemyukProfiliOku_Oku.Caption", seciliDil);
                    dur = true;
                    return;
                }
            }
            // The lambda captures the array, so the worker reads the list as it was at click time;
            // the UI thread then refreshes the schedule view.
            threadSessizOkuyucu = new Thread(new ThreadStart(() => YukProfiliSessizOku(okunacakSayacListesi)));
            threadSessizOkuyucu.Start();
            
            TumCizelgeleriSorgula();
        }

        private void barEditItemYukProfiliBaslangic_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // The new start date is rejected when it is more than 396 whole days before the
                // end date or later than today. Example: 397 days before the end date is
                // cancelled, 396 is accepted.
                DateTime baslangicTarihi = (DateTime)e.NewValue;
                if ((((DateTime)barEditItemBitisTarihi.EditValue).Subtract(baslangicTarihi).Days > 396) || (DateTime)e.NewValue > DateTime.Today) e.Cancel = true;
                else e.Cancel = false;
            }
            catch (Exception)
            {

                // Any cast failure, such as a cleared value, resets the start to today instead of
                // cancelling.
                e.NewValue = DateTime.Today;
                log.Error("Yük profili başlangıç tarihi seçilirken hata");
            }
        }

        private void barEditItemYukProfiliBitis_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try {
                DateTime baslangicTarihi = (DateTime)barEditItemBaslangicTarihi.EditValue;
                // The new end date is rejected when it is more than 396 whole days after the
                // start, or tomorrow or later, so today is still allowed.
                if ((((DateTime)e.NewValue).Subtract(baslangicTarihi).Days > 396) || (DateTime)e.NewValue >= DateTime.Today.AddDays(1)) e.Cancel = true;
                else e.Cancel = false;
            } catch (Exception) {

                e.NewValue = DateTime.Today;
                log.Error("Yük profili bitiş tarihi seçilirken hata");
            }
        }

        private void AnalizEdilecekSayaclariSorgula()
        {
            // Each meter row becomes an item shaped "Location (Type - SerialNo ) (ID)".
            // SeciliAnalizEdilecekSayacinIdsiniAl depends on that trailing "(ID)", so this format
            // and that parser must change together.
            DataRowCollection aktarilacakSayacLokasyonlari = veriTabaniIslemleri.TumSayaclariSorgula();

            int aktarilacakSayacSayisi;
            if (aktarilacakSayacLokasyonlari != null)
                aktarilacakSayacSayisi = aktarilacakSayacLokasyonlari.Count;
            else
                aktarilacakSayacSayisi = 0;
            if (aktarilacakSayacSayisi > 0)
            {
                this.comboBoxEditAnalizEdilecekSayaclar.Properties.Items.Clear();
                for (int i = 0; i < aktarilacakSayacSayisi; i++)
                {
                    string itemText = "";
                    itemText = string.Format("{0} ({1} - {2} ) ({3})", aktarilacakSayacLokasyonlari[i]["LokasyonAdi"], aktarilacakSayacLokasyonlari[i]["SayacTipi"], aktarilacakSayacLokasyonlari[i]["SayacSeriNo"], aktarilacakSayacLokasyonlari[i]["ID"]);
                    this.comboBoxEditAnalizEdilecekSayaclar.Properties.Items.Add(itemText);
                }
                // The first meter is preselected whenever any exist; with none, the list is
                // emptied and the selection set to null.
                this.comboBoxEditAnalizEdilecekSayaclar.EditValue = this.comboBoxEditAnalizEdilecekSayaclar.Properties.Items[0];
            }
            else
            {
                this.comboBoxEditAnalizEdilecekSayaclar.Properties.Items.Clear();
                this.comboBoxEditAnalizEdilecekSayaclar.EditValue = null;
            }
        }
        private int SeciliAnalizEdilecekSayacinIdsiniAl()
        {

            string bulunan = Convert.ToString(comboBoxEditAnalizEdilecekSayaclar.EditValue);
            char[] delimiterChars = { '(', ')' };
            string[] words = bulunan.Split(delimiterChars);
            // Splitting on both parentheses leaves the ID as the second-to-last part, because the
            // text ends with ')'. Example: "Depo (X - 123 ) (42)" gives ["Depo ","X - 123 ","
            // ","42",""] and returns 42. An empty selection yields a single part, so the index is
            // out of range and the callers' catch handles it.
            return Convert.ToInt32(words[words.Length - 2]);
        }

        private void simpleButtonVerileriIncele_Click(object sender, EventArgs e)
        {
            // The details checkbox chooses between the full record grid and the hourly summary.
            if (checkEditAyrintilar.Checked == true)
            {
                GrideAyrintiKoy();
            }
            else
            {
                GrideSaatlikKoy();
            }
        }

        private void GrideAyrintiKoy()
        {
            int SeciliSayacinIdsi = -1;
            try
            {
                SeciliSayacinIdsi = SeciliAnalizEdilecekSayacinIdsiniAl();
                DataTable tmpTable = veriTabaniIslemleri.SayacVerileriniAyrintiliSorgula(SeciliSayacinIdsi);
                // Columns are cleared before rebinding so columns from the previous table do not
                // remain. Rows are then sorted newest first on the meter timestamp column.
                this.dataGridViewData.Columns.Clear();
                this.dataGridViewData.DataSource = tmpTable;
                dataGridViewData.Sort(dataGridViewData.Columns[VeriTabaniIslemleri.sSayacTarihZamani], System.ComponentModel.ListSortDirection.Descending);
                this.dataGridViewData.Refresh();
            }
            catch (Exception hata)
            {
                // The logged ID stays -1 when parsing the selection itself failed.
                log.Error(string.Format("{0} idli sayac bilgileri goruntulerinirken hata olustu\n{1}", SeciliSayacinIdsi, hata.StackTrace));
            }
        }

        void GrideSaatlikKoy()
        {
            int SeciliSayacinIdsi = -1;
            try
            {
                SeciliSayacinIdsi = SeciliAnalizEdilecekSayacinIdsiniAl();
                // Same binding as the detailed view, but uses the hourly query for the selected
                // meter ID.
                DataTable tmpTable = veriTabaniIslemleri.SayacVerileriniSaatlikSorgula(SeciliSayacinIdsi);
                this.dataGridViewData.Columns.Clear();
                this.dataGridViewData.DataSource = tmpTable;
                dataGridViewData.Sort(dataGridViewData.Columns[VeriTabaniIslemleri.sSayacTarihZamani], System.ComponentModel.ListSortDirection.Descending);
                this.dataGridViewData.Refresh();
            }
            catch (Exception hata)
            {
                log.Error(string.Format("{0} idli sayac bilgileri goruntulerinirken hata olustu\n{1}", SeciliSayacinIdsi, hata.StackTrace));
            }

        }
    }
}
