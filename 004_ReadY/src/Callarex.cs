/*
 * Talks to a meter over IEC 62056-21 style framed messages, through either a TCP socket or a
 * serial port, and one StreamWriter/StreamReader pair carries every exchange. A session runs in
 * order: SayaclaBaglantiKur opens the link and builds the reader and writer, IlkSorguYolla sends
 * the opening request, IlkCevapOnaylama sends the acknowledgement and collects the meter's reply
 * block, then load profile reads or setting writes follow, and SayaclaBaglantiyiKes sends the end
 * message and closes the link. Frames built here are char arrays of SOH, command letters, STX, a
 * register code, a parenthesised value and ETX, and SonKarakterUret fills the last slot. The
 * setting writes read one reply char and succeed only when it equals ACK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.IO;
using System.Security.Cryptography;
using System.Timers;
using System.Threading;
using System.IO.Ports;

namespace ReadY
{
    /// <summary>
    /// Callarex sayacları ile iletisim kuran fonksiyonları barindirir.  IEC 62056-21 protokolunu kullanmaktadir.
    /// </summary>
    class Callarex : IECDriver
    {
        /// <summary>
        /// Public handle on whichever stream carries the link: the NetworkStream for TCP, otherwise
        /// the serial port's BaseStream. SayaclaBaglantiKur is the only place that sets it.
        /// </summary>
        public Stream callarexStream;
        private NetworkStream netStream = null;
        /// <summary>
        /// The reader and writer wrap the same underlying stream, and every request and reply in
        /// this class goes through them, so no other method works before SayaclaBaglantiKur has
        /// run.
        /// </summary>
        private StreamReader reader = null;
        private StreamWriter writer = null;
        private TcpClient tcpClient;
        private SerialPort serialPort;
        /// <summary>
        /// IlkCevapOnaylama compares the whole collected reply with this text and reads again only
        /// on an exact match, so a heartbeat with even one extra char is taken as the real answer.
        /// </summary>
        private const string HEARTBEAT = "\r\n> "; //Devamsiz sokete baglanilan durumlarda sayacin gonderdigi heartbeat
        private string ip = null;
        private int port = 0;
        private string comPort = null;


        /// <summary>
        /// The serial port object passed in is kept and reused. SayaclaBaglantiKur reconfigures and
        /// opens it, IlkCevapOnaylama changes its baud rate and SayaclaBaglantiyiKes closes it, so
        /// the caller's own object sees all of these changes.
        /// </summary>
        public Callarex(ref SerialPort serialPortInput) 
        {
            serialPort = serialPortInput;
        }
        /// <summary>
        /// Sayaca TCP-IP veya (optik / K baris) üzerinden baglanti kurar.
        /// </summary>
        /// <param name="haberlesmeTipi">TCP/IP veya GPRS ile baglanacaksa ETH veya GPRS, diger  durumlarda SERIAL.</param>
        /// <param name="parametreler">
        /// Eger TCP kullanilacaksa parametreler[0]= ip adresi , parametreler[1]=port Eger baglanti  seri port uzerinden yapilacaksa : parametreler[0] = portAdi , parametreler[2] =bitsPerSecond degeri .
        /// </param>
        public override void SayaclaBaglantiKur(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {
            // ETH and GPRS both take the TCP path, and any other communication type is handled as
            // serial.
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                ip = (string)parametreler[0];
                // parametreler[1] is cast to string before conversion, so the port must be passed
                // as text; a boxed int throws InvalidCastException here.
                port = Convert.ToInt32((string)parametreler[1]);
                comPort = null;

                // The TcpClient constructor connects at once. An unreachable host throws here,
                // after ip and port are recorded but before the stream, reader and writer are set.
                tcpClient = new TcpClient((string)parametreler[0], Convert.ToInt32((string)parametreler[1]));
                // Reads on TCP may wait up to 19 s. Beyond that, NetworkStream fails with an
                // IOException, which the read helpers below either catch or pass on.
                tcpClient.ReceiveTimeout = 19000;
                tcpClient.SendTimeout = 5;
                tcpClient.ReceiveBufferSize = 81920;
                netStream = tcpClient.GetStream();

                writer = new StreamWriter(netStream);
                reader = new StreamReader(netStream);
                // AutoFlush sends each Write at once. YukProfiliOkumaAraligiSor depends on this
                // because it writes its query without calling Flush.
                writer.AutoFlush = true;
                callarexStream = netStream;
            }
            else
            {
                ip = null;
                port = 0;
                comPort = (string)parametreler[0];

                // The shared port is closed first because SerialPort does not allow PortName to
                // change while it is open.
                serialPort.Close();
                serialPort.PortName = (string)parametreler[0];
                serialPort.ReadTimeout = 19000;
                serialPort.WriteTimeout = 19000;
                serialPort.Open();

                // The baud rate is applied after Open, and parametreler[2] must be a boxed int,
                // not a string.
                serialPort.BaudRate = (int)parametreler[2]; // 300 var baska sorgu yok

                // Bytes left from an earlier session are dropped so the first reply read belongs
                // to this session.
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();

                writer = new StreamWriter(serialPort.BaseStream);
                reader = new StreamReader(serialPort.BaseStream);
                writer.AutoFlush = true;
                // writer.BaseStream is the serial port's BaseStream, the same stream the reader
                // uses.
                callarexStream = writer.BaseStream;
            }
            Console.WriteLine("Sayacla baglanti kuruldu.");
        }
        /// <summary>
        /// Sayaci ile iletisim kurmayi sonlandirir ve sayac ile olan baglantiyi sonlandirir.
        /// </summary>
        public override void SayaclaBaglantiyiKes(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {
            // The end message is best effort and any exception from it is swallowed. The 1 s pause
            // then gives the meter time before the link is torn down.
            try
            {
                HaberlesmeyiSonlandir();//Baglantiyi sonlandirma mesaji
                Thread.Sleep(1000);
            }
            catch (Exception)
            {
            }

            //Baglantiyi kesmek icin;
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                // Disconnect(false) shuts the socket without allowing reuse. Its errors are
                // ignored so the disposal steps below still run.
                if (tcpClient != null)
                {
                    try
                    {
                        if (tcpClient.Client != null)
                            tcpClient.Client.Disconnect(false);
                    }
                    catch (Exception)
                    {
                    }
                }

                // The reader and writer are disposed, but the fields keep their references, so a
                // new session needs a fresh SayaclaBaglantiKur before any other call.
                if (writer != null) writer.Dispose();
                if (reader != null) reader.Dispose();
                if (netStream != null) netStream.Close();
                if (tcpClient != null)
                {
                    tcpClient.Close();
                    tcpClient = null;
                }
            }
            else
            {
                if (reader != null) reader.Dispose();
                // Disposing the writer flushes it, and that can throw on a failing port. The
                // exception is ignored so the ports below are still closed.
                if (writer != null)
                {
                    try
                    {
                        writer.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }

                if (serialPort != null) serialPort.Close();
                // Here parametreler[3] must be a SerialPort, so a serial disconnect needs at least
                // four parameters.
                if (parametreler[3] != null) ((SerialPort)parametreler[3]).Close();
            }
            Console.WriteLine("Sayacla baglanti kesildi.");
        }

        /// <summary>
        /// Baglanti kuruldugunda sayaca ilk gidecek sorgu (Request Message).
        /// </summary>
        /// <param name="adres">Sayaci tanimlayan alfanumerik bir kimlik.</param>
        /// <returns>Sayacin cevap mesaji.</returns>
        public override string IlkSorguYolla(string adres)
        {
            char[] b;
            string response = "";
            System.Threading.Thread.Sleep(250);
            // A non-empty address selects the addressed form of RequestMessage and an empty one
            // the generic form, both after a 250 ms pause. A null address throws at adres.Length.
            if (adres.Length > 0)
                b = RequestMessage(adres);
            else
                b = RequestMessage();

            writer.Write(b);
            writer.Flush();
            // ReadLine returns the meter's first reply line without its line ending, or null at
            // end of stream. IlkCevapOnaylama expects this string as hizcevap.
            response = reader.ReadLine();
            Console.WriteLine("Hız Cevap = " + response);
            return response;
        }

        /// <summary>
        /// Sayaca ilk onay mesajini gonderir ve sayacin cevabini alir.
        /// </summary>
        /// <param name="hizcevap">Sayacin ilk sorgu cevabi</param>
        public override object IlkCevapOnaylama(string hizcevap, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {
            char[] b;
            char baudOkuma = '0';

            // On TCP, parametreler[3] is a bool. False takes the rate from the meter's reply, and
            // true takes a fixed rate from the int at [4]. The int at [5] is a pause in
            // milliseconds before the acknowledgement. On serial, [3] is a SerialPort instead and
            // is read further down.
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                if (!((bool)parametreler[3]))
                {
                    baudOkuma = SayacCevabindanHiziBul(hizcevap);
                }
                else
                {
                    baudOkuma = ParametrelerdenSabitHiziBul((int)(parametreler[4]));
                }
                Thread.Sleep((int)(parametreler[5]));
            }
            else
            {
                baudOkuma = SayacCevabindanHiziBul(hizcevap);
                // Only the serial path stores the decoded rate in bulunanBaudRate.
                bulunanBaudRate = SwitchBauduKarakterdenInteCevir(baudOkuma);
            }
            // Every acknowledgement built here uses ACKTipi.Profil.
            b = AcknowledgementMessageYarat(baudOkuma, ACKTipi.Profil);

            System.Threading.Thread.Sleep(200);
            writer.Write(b);
            writer.Flush();

            // The acknowledgement has already gone out at the old rate. Only after a 250 ms pause
            // is serialPort switched to the rate decoded from baudOkuma, because in IEC 62056-21
            // the meter changes speed after the acknowledgement; swapping the steps would send it
            // at the new rate. The log lines read the rate from parametreler[3], while the change
            // goes to serialPort.
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)

            {
                System.Console.WriteLine("Baud Rate = " + ((SerialPort)parametreler[3]).BaudRate);
                Thread.Sleep(250);
                serialPort.BaudRate = SwitchBauduKarakterdenInteCevir(baudOkuma);
                Thread.Sleep(10);
                System.Console.WriteLine("Baud Rate = " + ((SerialPort)parametreler[3]).BaudRate);
            }

            // The caller's timeout is saved so it can be restored after the short 600 ms reads
            // below.
            int timeoutvalue = reader.BaseStream.ReadTimeout;
            char[] cevap;
            string kontrolString;
            // The whole collection repeats while the text equals HEARTBEAT, so heartbeat prompts
            // are skipped until a real reply arrives. There is no limit on how many are skipped.
            do
            {
                // The reply is gathered until the stream stays silent for 600 ms. The inner loop
                // has no exit of its own and ends only when something throws: a read timeout, or
                // the OverflowException Convert.ToChar raises for the -1 returned at end of
                // stream. In the end-of-stream case the array has already grown, so a trailing
                // '\0' remains. If even the first read fails, cevap is a single '\0'.
                reader.BaseStream.ReadTimeout = 600;
                cevap = new char[1];
                try
                {
                    cevap[0] = Convert.ToChar(reader.Read());


                    while (true)
                    {
                        int karakter = reader.Read();
                        Array.Resize<char>(ref cevap, cevap.Length + 1);
                        cevap[cevap.Length - 1] = Convert.ToChar(karakter);
                    }
                }
                catch (Exception) { }

                reader.BaseStream.ReadTimeout = timeoutvalue;
                // After the timed-out read, the TCP socket is set back to blocking mode before
                // later reads.
                if (tcpClient != null)
                    tcpClient.Client.Blocking = true;

                kontrolString = "";
                for (int i = 0; i < cevap.Length; i++)
                {
                    kontrolString += cevap[i];
                }
            } while (kontrolString == HEARTBEAT);

            Console.Write("Sayactan gelen cevap:");
            for (int i = 0; i < cevap.Length; i++)
                Console.Write(cevap[i]);
            Console.WriteLine("");

            // CevapBlokAnaliz decides whether the block is accepted. If it is, only the text
            // inside the parentheses is returned; otherwise an empty string is returned.
            if (CevapBlokAnaliz(cevap))
                return ParantezIciAl(cevap);
            else
                return "";

        }

        /// <summary>
        /// Sayac ile haberlesme sonlandirilir. Haberlesme baglantisi kesilmez.
        /// </summary>
        public override bool HaberlesmeyiSonlandir()
        {
            // SonlandirMessage builds the end-of-session frame, and the link itself stays open.
            char[] b = SonlandirMessage();

            writer.Write(b);
            writer.Flush();
            
            
            // The wait for the reply is cut to 2 s, and the old timeout is restored on both the
            // success path and the timeout path.
            int oldTimeout = reader.BaseStream.ReadTimeout;
            reader.BaseStream.ReadTimeout = 2000;
            try
            {
                int cevap = reader.Read();
                reader.BaseStream.ReadTimeout = oldTimeout;
                if (tcpClient != null)
                    tcpClient.Client.Blocking = true;
                if (cevap == ACK)
                    return true;
                else
                    return false;
            }
            catch (Exception ex) when (ex is TimeoutException || ex is IOException)
            {
                reader.BaseStream.ReadTimeout = oldTimeout;
                if (tcpClient != null)
                    tcpClient.Client.Blocking = true;
                return false;
            }
        }

        #region Profil

        /// <summary>
        /// Okuma baslama tarihinden kacGunGeriye gun oncesine ait yuk profili kayitlarini sayactan okur.
        /// </summary>
        /// <param name="kacGunGeriye">Okumanin kac gun geriden baslayacagi.</param>
        /// <param name="OkumaBaslamaTarihi">Okumanin referans tarihi.</param>
        /// <param name="cevaplar">Okunan yuk profili kayitlari.</param>
        public override bool YukProfiliSor(Int32 kacGunGeriye, DateTime OkumaBaslamaTarihi, ref List<YukProfiliKaydi> cevaplar)
        {
            string kayitdeger = "";
            DateTime simdikitar = OkumaBaslamaTarihi;
            // Subtracting 23 h 59 min moves a start of 23:59 on day D to 00:00 of day D, and a
            // start of 00:00 to 00:01 of day D-1. With kacGunGeriye = 1 the window runs from that
            // moment minus one day up to that moment. With 2, the whole one-day window moves one
            // day earlier.
            simdikitar = simdikitar.AddHours(-23);
            simdikitar = simdikitar.AddMinutes(-59);
            DateTime bitisTarihi = simdikitar.AddDays( 1 - kacGunGeriye);
            DateTime baslangicTarihi = simdikitar.AddDays(- kacGunGeriye);
            
            // KayitAl turns the two moments into the range text placed inside the query.
            kayitdeger = KayitAl(baslangicTarihi, bitisTarihi);

            return YukProfiliOkumaAraligiSor(kayitdeger, ref cevaplar);
        }
        /// <summary>
        /// Verilen okuma araligi icin sayactan yuk profili kayitlarini ister ve cevabi kayitlara cevirir.
        /// </summary>
        private bool YukProfiliOkumaAraligiSor(string okumaAraligi, ref List<YukProfiliKaydi> cevaplar)
        {
            
            char[] sorgu = YukProfiliMessage(okumaAraligi);
            char[] cevap = new char[0];

            writer.Write(sorgu);

            //burada 3 gelene kadar boyutu artirmak suretiyle cevabi aliyorum...
            while(true)
            {
                int karakter = reader.Read();
                if (karakter < 0)
                    break;
                Array.Resize<char>(ref cevap, cevap.Length + 1);
                cevap[cevap.Length - 1] = (char)karakter;
                if (cevap.Length >= 2)
                    if (cevap[cevap.Length - 2] == ETX)//bitim flagi yakaladi
                        break;
            } 
           
            Console.WriteLine(cevap);
            // If the block check fails, records with repeated timestamps are removed by
            // YukProfiliDegerleriniEle, and the result is checked again below.
            if (!CevapBlokAnaliz(cevap))
                cevap = YukProfiliDegerleriniEle(cevap);

            Console.WriteLine("Elenmis Kayitlar");
            Console.WriteLine(cevap);


            // A reply of one char or less, or one that still fails the check, falls through. A
            // reply containing "ER38" counts as success with an empty list. Anything else returns
            // false and leaves cevaplar unchanged.
            if (cevap.Length > 1 && CevapBlokAnaliz(cevap))
            {
                cevaplar = YukProfiliDegerleriniAl(cevap);
                return true;
            }
            else if (ConvertToString(cevap).Contains("ER38"))
            {
                cevaplar = new List<YukProfiliKaydi>();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Concatenates the chars one by one, which lets the ER38 search use string.Contains.
        /// </summary>
        private static string ConvertToString(char[] cevap)
        {
            string gelencevap = "";
            for (int i = 0; i < cevap.Length; i++)
            {

                gelencevap += cevap[i];
            }
            return gelencevap;
        }
        /// <summary>
        /// Yuk profili okuma araligi icin baslangic ve bitis tarihlerinden sorgu stringi olusturur.
        /// </summary>
        private static string KayitAl(DateTime baslangic, DateTime bitis)
        {
            // Each part is padded to two digits and the year is taken mod 100, giving
            // "yy-MM-dd,HH:mm;yy-MM-dd,HH:mm", which is always 29 chars. For example, month 3 and
            // hour 7 become "03" and "07". YukProfiliMessage copies exactly 29 chars of this text.
            string baslangicyil = (baslangic.Year % 100).ToString();
            string baslangicay = baslangic.Month.ToString();
            string baslangicgun = baslangic.Day.ToString();
            string baslangicsaat = baslangic.Hour.ToString();
            string baslangicdakika = baslangic.Minute.ToString();

            if (baslangicyil.Length < 2) baslangicyil = "0" + baslangicyil;
            if (baslangicay.Length < 2) baslangicay = "0" + baslangicay;
            if (baslangicgun.Length < 2) baslangicgun = "0" + baslangicgun;
            if (baslangicsaat.Length < 2) baslangicsaat = "0" + baslangicsaat;
            if (baslangicdakika.Length < 2) baslangicdakika = "0" + baslangicdakika;

            string bitisyil = (bitis.Year % 100).ToString();
            string bitisay = bitis.Month.ToString();
            string bitisgun = bitis.Day.ToString();
            string bitissaat = bitis.Hour.ToString();
            string bitisdakika = bitis.Minute.ToString();

            if (bitisyil.Length < 2) bitisyil = "0" + bitisyil;
            if (bitisay.Length < 2) bitisay = "0" + bitisay;
            if (bitisgun.Length < 2) bitisgun = "0" + bitisgun;
            if (bitissaat.Length < 2) bitissaat = "0" + bitissaat;
            if (bitisdakika.Length < 2) bitisdakika = "0" + bitisdakika;

            return String.Format("{0}-{1}-{2},{3}:{4};{5}-{6}-{7},{8}:{9}", baslangicyil, baslangicay, baslangicgun, baslangicsaat, baslangicdakika, bitisyil, bitisay, bitisgun, bitissaat, bitisdakika);
        }

        /// <summary>
        /// Removes repeated load profile records. The text from the first STX up to, but not
        /// including, the last char is split into lines. When a line over 37 chars has the same
        /// timestamp as the previous such line, that line and the entry right after it are blanked.
        /// The remaining entries are rejoined with CR LF and the final char is put back. With no
        /// STX, sayac runs to the end and the content is empty.
        /// </summary>
        private static char[] YukProfiliDegerleriniEle(char[] cevap)
        {
            int sayac = 0;
            while (sayac < cevap.Length && cevap[sayac] != STX)
            {
                sayac++;
            }
            string icerik = "";
            for (int i = sayac; i < cevap.Length - 1; i++)
            {
                icerik += cevap[i];
            }
            string[] kayitlarDizisi = icerik.Split(CR, LF);

            // eleyecekkayitlarDizisi is the same array, not a copy, so an entry blanked at i+1 is
            // seen when the loop reaches it; it has length 0 and is skipped in the timestamp
            // check. Splitting on CR and LF separately leaves an empty piece between them, so with
            // CR LF line ends the entry after a record is that empty piece.
            string[] eleyecekkayitlarDizisi = kayitlarDizisi;
            string oncekiKayitTarihZamani = "";
            bool ilkEleme = false;
            bool ikinciEleme = false;
            for (int i = 0; i < kayitlarDizisi.Length; i++)
            {
                // Only lines over 37 chars are treated as records. Shorter lines pass through
                // untouched unless the rule below blanks them.
                if (kayitlarDizisi[i].Length > 37)
                {
                    string anlikKayitTarihZamani = KayitTarihZamaniAl(kayitlarDizisi[i]);
                    if (!oncekiKayitTarihZamani.Equals("") && anlikKayitTarihZamani.Equals(oncekiKayitTarihZamani))
                    {
                        ilkEleme = true;
                        ikinciEleme = true;
                    }
                    else
                    {
                        ilkEleme = false;
                        ikinciEleme = false;
                    }
                    oncekiKayitTarihZamani = anlikKayitTarihZamani;
                }
                if (ilkEleme)
                {
                    eleyecekkayitlarDizisi[i] = "";
                    ilkEleme = false;
                }
                if (ikinciEleme && (i + 1 < kayitlarDizisi.Length))
                {
                    eleyecekkayitlarDizisi[i + 1] = "";
                    ikinciEleme = false;
                }
            }

            string eleyecekkayitlar = "";

            for (int i = 0; i < eleyecekkayitlarDizisi.Length; i++)
            {
                if (eleyecekkayitlarDizisi[i].Length > 0)
                {
                    if (i == eleyecekkayitlarDizisi.Length - 1)
                        eleyecekkayitlar += eleyecekkayitlarDizisi[i];
                    else
                        eleyecekkayitlar += eleyecekkayitlarDizisi[i] + CR + LF;
                    
                }
            }
            // This is the char read after ETX, which was left out of the split above. An empty
            // cevap makes this index throw.
            eleyecekkayitlar += cevap[cevap.Length-1];
            return eleyecekkayitlar.ToCharArray();
        }

        /// <summary>
        /// Builds a "yyyyMMddHHmm00" key from the first parenthesised value, and this method only
        /// compares the key for equality. Digits are read at fixed positions 0-1, 3-4, 6-7, 9-10
        /// and 12-13, so the separators at 2, 5, 8 and 11 are never checked. The year is 2000 plus
        /// the two-digit value, and values under 10 get a leading zero, so month 3 becomes "03".
        /// </summary>
        private static string KayitTarihZamaniAl(string kayit)
        {
            string[] parcalar = kayit.Split('(', ')');
            string tarih = parcalar[1];

            int yil = 2000 + 10 * SayiyaCevir(tarih[0]) + SayiyaCevir(tarih[1]);
            int ay = 10 * SayiyaCevir(tarih[3]) + SayiyaCevir(tarih[4]);
            int gun = 10 * SayiyaCevir(tarih[6]) + SayiyaCevir(tarih[7]);
            int saat = 10 * SayiyaCevir(tarih[9]) + SayiyaCevir(tarih[10]);
            int dakika = 10 * SayiyaCevir(tarih[12]) + SayiyaCevir(tarih[13]);

            string ay2, gun2, saat2, dakika2;

            if (ay < 10)
                ay2 = string.Format("0{0}", ay);
            else
                ay2 = "" + ay;

            if (gun < 10)
                gun2 = string.Format("0{0}", gun);
            else
                gun2 = "" + gun;

            if (saat < 10)
                saat2 = string.Format("0{0}", saat);
            else
                saat2 = "" + saat;

            if (dakika < 10)
                dakika2 = string.Format("0{0}", dakika);
            else
                dakika2 = "" + dakika;
            

            return string.Format("{0}{1}{2}{3}{4}00", yil, ay2, gun2, saat2, dakika2);
                                                                                                                                  
        }

        /// <summary>
        /// Sayactan gelen yuk profili cevabini satirlara ayirip kayitlara cevirir.
        /// </summary>
        /// <param name="cevap"></param>
        private static List<YukProfiliKaydi> YukProfiliDegerleriniAl(char[] cevap)
        {
            // Joins all chars except the last one (the char read after ETX), splits on CR and LF,
            // and parses each piece longer than 37 chars with ProfilKayitAl. Shorter pieces, such
            // as the empty ones between CR and LF, are skipped. A malformed long line throws from
            // ProfilKayitAl and aborts the whole list.
            List<YukProfiliKaydi> cevaplar = new List<YukProfiliKaydi>();
            YukProfiliKaydi yeniKayit; 
            string icerik = "";//cevap STX ETX char[] arrayi

            for (int i = 0; i < cevap.Length-1; i++)
            {
                icerik += cevap[i];
            }

            String[] kayitlarDizisi = icerik.Split(CR, LF);

            for (int i = 0; i < kayitlarDizisi.Length; i++)
            {
                if (kayitlarDizisi[i].Length > 37)
                {
                    yeniKayit = ProfilKayitAl(kayitlarDizisi[i]);
                    cevaplar.Add(yeniKayit);
                }
            }

            return cevaplar;
        }

        /// <summary>
        /// Yük profil okurken sayactan gelen veriyi yorumlamayı sağlayan fonksiyon
        /// </summary>
        /// <param name="kayit"></param>
        private static YukProfiliKaydi ProfilKayitAl(string kayit)
        {
            // Splitting on '(' and ')' puts the parenthesised values at odd indices, with an empty
            // piece for each ")(" pair: "X(a)(b)(c)" gives X, a, "", b, "", c, "". So [1] is the
            // timestamp and [3] goes to ImpActiveIndex. With more than 11 pieces, [5] goes to
            // ExpActiveIndex and [7] is the status; otherwise [5] is the status.
            YukProfiliKaydi yeniKayit = new YukProfiliKaydi();

            String[] parcalar = kayit.Split('(', ')');
            string tarih = parcalar[1];
            int yil = 2000 + 10 * SayiyaCevir(tarih[0]) + SayiyaCevir(tarih[1]);
            int ay = 10 * SayiyaCevir(tarih[3]) + SayiyaCevir(tarih[4]);
            int gun = 10 * SayiyaCevir(tarih[6]) + SayiyaCevir(tarih[7]);
            int saat = 10 * SayiyaCevir(tarih[9]) + SayiyaCevir(tarih[10]);
            int dakika = 10 * SayiyaCevir(tarih[12]) + SayiyaCevir(tarih[13]);

            // new DateTime throws ArgumentOutOfRangeException for an impossible value such as
            // month 13 or minute 75.
            yeniKayit.KayitTarihi = new DateTime(yil, ay, gun, saat, dakika, 0);

            if (parcalar.Length > 11)
            {
                yeniKayit.ImpActiveIndex = SayiyaCevir(parcalar[3]);
                yeniKayit.ExpActiveIndex = SayiyaCevir(parcalar[5]);
                yeniKayit.Durum = DurumAl(parcalar[7]);
            }
            else
            {
                yeniKayit.ImpActiveIndex = SayiyaCevir(parcalar[3]);
                yeniKayit.Durum = DurumAl(parcalar[5]);
            }

            return yeniKayit;
        }

        /// <summary>
        /// Yük profil okunan degerlerin durum degerleri
        /// </summary>
        /// <param name="deger"></param>
        private static int DurumAl(string deger)
        {
            // Reads the status as a hex byte and returns the position of the highest set bit among
            // 0x80, 0x40 and 0x20. For example, "C0" gives 7, "25" gives 5 and "1F" gives 0. Text
            // that is not hex throws FormatException.
            Console.WriteLine("Durum:" + deger);
            if ((Convert.ToByte(deger, 16) & 0x80) > 0)
                return 7;
            if ((Convert.ToByte(deger, 16) & 0x40) > 0)
                return 6;
            if ((Convert.ToByte(deger, 16) & 0x20) > 0)
                return 5;
            return 0;
        }

        /// <summary>
        /// Yük profili okumak için gidecek mesajı oluşturur
        /// </summary>
        /// <param name="okumaAraligi"></param>
        private static char[] YukProfiliMessage(string okumaAraligi)
        {
            // A range text longer than one char gives a 42-char frame: 10 header chars, the range
            // text at indices 10 to 38, then ')', ETX and the last char. This fits the 29-char
            // text from KayitAl exactly; a shorter text throws IndexOutOfRangeException and a
            // longer one is cut. A text of zero or one char gives a 14-char frame with ';' as the
            // value.
            char[] ana;
            char[] dizi = okumaAraligi.ToCharArray();
            if (okumaAraligi.Length > 1)
                ana = new char[42];
            else 
                ana = new char[14];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0X52);//R
            ana[2] = Convert.ToChar(0X35);//5
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x39);//9
            ana[5] = Convert.ToChar(0x39);//9
            ana[6] = Convert.ToChar(0x2E);//.
            ana[7] = Convert.ToChar(0x30);//0
            ana[8] = Convert.ToChar(0x31);//1
            ana[9] = Convert.ToChar(0x28);//(
            if (okumaAraligi.Length <= 1)
                ana[10] = Convert.ToChar(0x3B);
            else
                for (int i = 10; i < ana.Length - 3; i++)
                    ana[i] = dizi[i - 10];
            ana[ana.Length - 3] = Convert.ToChar(0x29);//)
            ana[ana.Length - 2] = ETX;//3
            // The last slot is still '\0' when SonKarakterUret receives the array.
            ana[ana.Length - 1] = SonKarakterUret(ana);          
            return ana;
        }

        /// <summary>
        /// The frame is fixed at 21 chars: 10 header chars, 8 value chars, ')', ETX and the last
        /// char. saatString must therefore be exactly 8 chars. A longer value throws
        /// IndexOutOfRangeException, and a shorter one leaves '\0' chars after the final char.
        /// </summary>
        private static char[] SaatSetEtMessage(String saatString)
        {
            char[] ana = new char[21];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x57);//W
            ana[2] = Convert.ToChar(0x32);//2
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x30);//0
            ana[5] = Convert.ToChar(0x2E);//.
            ana[6] = Convert.ToChar(0x39);//9
            ana[7] = Convert.ToChar(0x2E);//.
            ana[8] = Convert.ToChar(0x31);//1
            ana[9] = Convert.ToChar(0x28);//(

            int i = 10;
            for (; i < saatString.Length + 10; i++)
                ana[i] = saatString[i - 10];

            ana[i++] = Convert.ToChar(0x29);//)
            ana[i++] = ETX;//3

            ana[i] = SonKarakterUret(ana);
            return ana;
        }

        /// <summary>
        /// Sized as 17 + n: 10 header chars, the value, "*min)", ETX and the last char. For
        /// example, "15" gives a 19-char frame carrying "(15*min)".
        /// </summary>
        private static char[] DemandPeriyotSetEtMessage(String demandPeriyotString)
        {
            char[] ana = new char[17+demandPeriyotString.Length];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x57);//W
            ana[2] = Convert.ToChar(0x32);//2
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x30);//0
            ana[5] = Convert.ToChar(0x2E);//.
            ana[6] = Convert.ToChar(0x38);//8
            ana[7] = Convert.ToChar(0x2E);//.
            ana[8] = Convert.ToChar(0x30);//0
            ana[9] = Convert.ToChar(0x28);//(

            int i = 10;
            for (; i < demandPeriyotString.Length + 10; i++)
                ana[i] = demandPeriyotString[i - 10];

            ana[i++] = Convert.ToChar(0x2A);//*
            ana[i++] = Convert.ToChar(0x6D);//m
            ana[i++] = Convert.ToChar(0x69);//i
            ana[i++] = Convert.ToChar(0x6E);//n
            ana[i++] = Convert.ToChar(0x29);//)
            ana[i++] = ETX;//3

            ana[i] = SonKarakterUret(ana);
            return ana;
        }

        /// <summary>
        /// A fixed 13-char frame with empty parentheses that takes no value.
        /// </summary>
        private static char[] ManuelResetMessage()
        {
            char[] ana = new char[13];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x45);//E
            ana[2] = Convert.ToChar(0x32);//2
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x31);//1
            ana[5] = Convert.ToChar(0x2E);//.
            ana[6] = Convert.ToChar(0x36);//6
            ana[7] = Convert.ToChar(0x2E);//.
            ana[8] = Convert.ToChar(0x30);//0
            ana[9] = Convert.ToChar(0x28);//(
            ana[10] = Convert.ToChar(0x29);//)
            ana[11] = ETX;//3
            ana[12] = SonKarakterUret(ana);
            return ana;
        }

        /// <summary>
        /// Sized as 13 + n, so any password length fits exactly.
        /// </summary>
        private static char[] SifreSetEtMessage(String yeniSifreString)
        {
            char[] ana = new char[13 + yeniSifreString.Length];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x57);//W
            ana[2] = Convert.ToChar(0x32);//2
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x39);//9
            ana[5] = Convert.ToChar(0x36);//6
            ana[6] = Convert.ToChar(0x2E);//.
            ana[7] = Convert.ToChar(0x39);//9
            ana[8] = Convert.ToChar(0x36);//6
            ana[9] = Convert.ToChar(0x28);//(

            int i = 10;
            for (; i < yeniSifreString.Length+10; i++)
                ana[i] = yeniSifreString[i - 10];

            ana[i++] = Convert.ToChar(0x29);//)
            ana[i++] = ETX;//3

            ana[i] = SonKarakterUret(ana);
            return ana;
        }

        /// <summary>
        /// Same layout as SaatSetEtMessage but for register 0.9.2, and it also needs an 8-char
        /// value.
        /// </summary>
        private static char[] TarihSetEtMessage(String tarihString)
        {
            char[] ana = new char[21];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x57);//W
            ana[2] = Convert.ToChar(0x32);//2
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x30);//0
            ana[5] = Convert.ToChar(0x2E);//.
            ana[6] = Convert.ToChar(0x39);//9
            ana[7] = Convert.ToChar(0x2E);//.
            ana[8] = Convert.ToChar(0x32);//2
            ana[9] = Convert.ToChar(0x28);//(

            int i = 10;
            for (; i < tarihString.Length + 10; i++)
                ana[i] = tarihString[i - 10];

            ana[i++] = Convert.ToChar(0x29);//)
            ana[i++] = ETX;//3

            ana[i] = SonKarakterUret(ana);
            return ana;
        }

        /// <summary>
        /// Only the first char of haftaninGunu is sent, and an empty string throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static char[] HaftaninGununuSetEtMessage(String haftaninGunu)
        {
            char[] ana = new char[14];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x57);//W
            ana[2] = Convert.ToChar(0x32);//2
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x30);//0
            ana[5] = Convert.ToChar(0x2E);//.
            ana[6] = Convert.ToChar(0x39);//9
            ana[7] = Convert.ToChar(0x2E);//.
            ana[8] = Convert.ToChar(0x35);//5
            ana[9] = Convert.ToChar(0x28);//(
            ana[10] = haftaninGunu[0];
            ana[11] = Convert.ToChar(0x29);//)
            ana[12] = ETX;//3
            ana[13] = SonKarakterUret(ana);
            return ana;
        }

        /// <summary>
        /// This frame has no register code: the value starts right after STX and '(' at index 5,
        /// giving n + 8 chars.
        /// </summary>
        private static char[] SifreGonderMessage(String sifreString)
        {
            char[] ana = new char[sifreString.Length + 8];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x50);//P
            ana[2] = Convert.ToChar(0x31);//1
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x28);//(

            int i = 5;
            for (; i < sifreString.Length + 5; i++)
                ana[i] = sifreString[i - 5];

            ana[i++] = Convert.ToChar(0x29);//)
            ana[i++] = ETX;//3
            ana[i] = SonKarakterUret(ana);
            return ana;
        }
       
        /// <summary>
        /// Sayaca saat yollar
        /// </summary>
        /// <param name="saatString"></param>
        public bool SaatSetEt(String saatString)
        {
            // Blocks for one reply char under the stream's read timeout and returns true only for
            // ACK. A timeout exception is not caught here. The other single-frame setters below
            // follow the same pattern.
            char[] b =SaatSetEtMessage(saatString);

            writer.Write(b);
            writer.Flush();

            int cevap = reader.Read();
            if (cevap == ACK)
                return true;
            else 
                return false;
        }

        /// <summary>
        /// Sayaca tarih yollar
        /// </summary>
        /// <param name="tarihString"></param>
        public bool TarihSetEt(String tarihString)
        {
            char[] b = TarihSetEtMessage(tarihString);

            writer.Write(b);
            writer.Flush();

            int cevap = reader.Read();
            if (cevap == ACK)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sayaca haftanın gunu yollar
        /// </summary>
        /// <param name="haftaninGunu"></param>
        public bool HaftaninGununuSetEt(String haftaninGunu)
        {
            char[] b = HaftaninGununuSetEtMessage(haftaninGunu);

            writer.Write(b);
            writer.Flush();

            int cevap = reader.Read();
            if (cevap == ACK)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sayaca demand hesaplama peryodu yollar. Girilmesi istenen periyot degeri dakika cinsinden integer olmalidir.
        /// </summary>
        /// <param name="demandPeriyotString"></param>
        public bool DemandPeriyotSetEt(String demandPeriyotString)
        {
            char[] b = DemandPeriyotSetEtMessage(demandPeriyotString);

            writer.Write(b);
            writer.Flush();

            int cevap = reader.Read();
            if (cevap == ACK)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sayaca manuel reset yollar (Rölesi surekli kesing sayaclar icin onemli)
        /// </summary>
        public bool ManuelResetYap()
        {
            char[] b = ManuelResetMessage();
            writer.Write(b);
            writer.Flush();

            int cevap = reader.Read();
            if (cevap == ACK)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sayaca sifre tanimlar
        /// </summary>
        /// <param name="yeniSifreString"></param>
        public bool SifreSetEt(String yeniSifreString)
        {
            char[] b = SifreSetEtMessage(yeniSifreString);
            writer.Write(b);
            writer.Flush();

            int cevap = reader.Read();
            if (cevap == ACK)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Sayaca tarife tanimlar
        /// </summary>
        /// <param name="tarifeTipi"></param>
        /// <param name="tarifeSaatleri"></param>
        /// <param name="tarifeDilimleri"></param>
        public bool TarifeSetEt(int tarifeTipi, string tarifeSaatleri, string tarifeDilimleri)
        {
            // The tariff is written as two frames, hours first and zones second. The zones frame
            // is sent, after a 1 s pause, only when the hours frame is ACKed. A false result can
            // therefore follow an ACKed first frame.
            char[] b = TarifeSaatiSetEtMessage(tarifeTipi, tarifeSaatleri);

            writer.Write(b);
            writer.Flush();

            int cevap1 = reader.Read();
            if (cevap1 == ACK)
            {
                Thread.Sleep(1000);
                b = TarifeDilimleriSetEtMessage(tarifeTipi, tarifeDilimleri);

                writer.Write(b);
                writer.Flush();
                int cevap2 = reader.Read();
                if (cevap2 == ACK)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }



        /// <summary>
        /// Uses register 96.5 plus the tariff digit. A tarifeTipi outside 0 to 2 leaves ana[8] as
        /// '\0'.
        /// </summary>
        private static char[] TarifeSaatiSetEtMessage(int tarifeTipi, String tarifeSaatleri)
        {
            char[] ana = new char[13 + tarifeSaatleri.Length];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x57);//W
            ana[2] = Convert.ToChar(0x32);//2
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x39);//9
            ana[5] = Convert.ToChar(0x36);//6
            ana[6] = Convert.ToChar(0x2E);//.
            ana[7] = Convert.ToChar(0x35);//5
            if (tarifeTipi == 0)
                ana[8] = Convert.ToChar(0x30);//0
            else if (tarifeTipi == 1)
                ana[8] = Convert.ToChar(0x31);//1
            else if (tarifeTipi == 2)
                ana[8] = Convert.ToChar(0x32);//2

            ana[9] = Convert.ToChar(0x28);//(
            int i = 10;
            for (; i < tarifeSaatleri.Length + 10; i++)
                ana[i] = tarifeSaatleri[i - 10];

            ana[i++] = Convert.ToChar(0x29);//)
            ana[i++] = ETX;//3
            ana[i] = SonKarakterUret(ana);
            return ana;
        }

        /// <summary>
        /// Uses register 96.6 plus the tariff digit, with the same rule for tarifeTipi as the hours
        /// frame.
        /// </summary>
        private static char[] TarifeDilimleriSetEtMessage(int tarifeTipi, String tarifeDilimleri)
        {
            char[] ana = new char[13 + tarifeDilimleri.Length];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x57);//W
            ana[2] = Convert.ToChar(0x32);//2
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x39);//9
            ana[5] = Convert.ToChar(0x36);//6
            ana[6] = Convert.ToChar(0x2E);//.
            ana[7] = Convert.ToChar(0x36);//6
            if (tarifeTipi == 0)
                ana[8] = Convert.ToChar(0x30);//0
            else if (tarifeTipi == 1)
                ana[8] = Convert.ToChar(0x31);//1
            else if (tarifeTipi == 2)
                ana[8] = Convert.ToChar(0x32);//2

            ana[9] = Convert.ToChar(0x28);//(
            int i = 10;
            for (; i < tarifeDilimleri.Length + 10; i++)
                ana[i] = tarifeDilimleri[i - 10];

            ana[i++] = Convert.ToChar(0x29);//)
            ana[i++] = ETX;//3
            ana[i] = SonKarakterUret(ana);
            return ana;
        }

        /// <summary>
        /// Mevcutta sayaca tanimli tarifeyi okur
        /// </summary>
        /// <param name="tarifeTipi"></param>
        public string TarifeStructureOku(int tarifeTipi)
        {
            // Queries register 96.6x, the one TarifeDilimleriSetEtMessage writes. ReadBlock waits
            // for exactly 18 chars or end of stream. Extra chars stay buffered for later reads,
            // and a shorter reply waits until the read times out.
            char[] sorgu = TarifeStructureOkuMessage(tarifeTipi);

            writer.Write(sorgu);
            writer.Flush();

            char[] cevap = new char[18];
            reader.ReadBlock(cevap, 0, cevap.Length);

            return ParantezIciAl(cevap);
        }

        /// <summary>
        /// Mevcutta sayaca tanimli tarifeyi okur
        /// </summary>
        /// <param name="tarifeTipi"></param>
        public string TarifeZoneOku(int tarifeTipi)
        {
            // Queries register 96.5x, the one TarifeSaatiSetEtMessage writes, and reads exactly 42
            // chars the same way.
            char[] sorgu = TarifeZoneOkuMessage(tarifeTipi);

            writer.Write(sorgu);
            writer.Flush();

            char[] cevap = new char[42];
            reader.ReadBlock(cevap, 0, cevap.Length);

            return ParantezIciAl(cevap);
        }

        private static char[] TarifeZoneOkuMessage(int tarifeTipi)
        {
            char[] ana = new char[13];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x52);//R
            ana[2] = Convert.ToChar(0x32);//2
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x39);//9
            ana[5] = Convert.ToChar(0x36);//6
            ana[6] = Convert.ToChar(0x2E);//.
            ana[7] = Convert.ToChar(0x35);//5
            if (tarifeTipi == 0)
                ana[8] = Convert.ToChar(0x30);//0
            else if (tarifeTipi == 1)
                ana[8] = Convert.ToChar(0x31);//1
            else if (tarifeTipi == 2)
                ana[8] = Convert.ToChar(0x32);//2

            ana[9] = Convert.ToChar(0x28);//(
            ana[10] = Convert.ToChar(0x29);//)
            ana[11] = ETX;//3
            ana[12] = SonKarakterUret(ana);
            return ana;
        }
      
        private static char[] TarifeStructureOkuMessage(int tarifeTipi)
        {
            char[] ana = new char[13];
            ana[0] = SOH;//1
            ana[1] = Convert.ToChar(0x52);//R
            ana[2] = Convert.ToChar(0x32);//2
            ana[3] = STX;//2
            ana[4] = Convert.ToChar(0x39);//9
            ana[5] = Convert.ToChar(0x36);//6
            ana[6] = Convert.ToChar(0x2E);//.
            ana[7] = Convert.ToChar(0x36);//6
            if (tarifeTipi == 0)
                ana[8] = Convert.ToChar(0x30);//0
            else if (tarifeTipi == 1)
                ana[8] = Convert.ToChar(0x31);//1
            else if (tarifeTipi == 2)
                ana[8] = Convert.ToChar(0x32);//2

            ana[9] = Convert.ToChar(0x28);//(
            ana[10] = Convert.ToChar(0x29);//)
            ana[11] = ETX;//3
            ana[12] = SonKarakterUret(ana);
            return ana;
        }

        
        /// <summary>
        /// Sayaca sifre gonderir
        /// </summary>
        /// <param name="sifreString"></param>
        public bool SifreGonder(String sifreString)
        {
            char[] b = SifreGonderMessage(sifreString);
            writer.Write(b);
            writer.Flush();

            int cevap = reader.Read();
            if (cevap == ACK)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 24 saatlik tarife dizisinden tarifenin degistigi saatleri iceren stringi olusturur.
        /// </summary>
        /// <param name="saatler"></param>
        public static string TarifeSaatleriStringiOlustur(params string[] saatler)
        {
            // saatler needs at least 24 entries, one per hour. The text starts with "0000" and
            // adds "HH00" for each hour whose value differs from the hour before, then pads with
            // '9' to 32 chars. For example, hours 0-5 "1", 6-16 "2", 17-21 "3" and 22-23 "1" give
            // "0000060017002200" followed by sixteen '9' chars. More than seven changes make the
            // text longer than 32, and it is not cut.
            string satirsonucu = "0000";
            string karsilastirilacak = saatler[0];
            for (int i = 0; i < 24; i++)
            {
                if (saatler[i] != karsilastirilacak)
                {
                    karsilastirilacak = saatler[i];
                    if (i < 10)
                        satirsonucu += string.Format("0{0}00",i);
                    else
                        satirsonucu += string.Format("{0}00", i);
                }
            }
            while (satirsonucu.Length<32)
            {
            satirsonucu += "9";
            }
            return satirsonucu;
        }

        /// <summary>
        /// Bu  fonksiyon demand'ın tarifelerini saatlerden yola cikarak bulur
        /// </summary>
        /// <param name="saatler"></param>
        public static string TarifeDilimleriStringiOlustur(params string[] saatler)
        {
            // Records the first hour's value and each value that differs from the hour before,
            // then pads with '0' to 8 chars. The same example gives "1231" and then "12310000".
            // With single-char values, the Nth char here matches the Nth time in the string from
            // TarifeSaatleriStringiOlustur. Longer input is not cut.
            string tarifelerDegeri = ""; 
            string karsilastirilacak = saatler[0];
            tarifelerDegeri = karsilastirilacak;
            for (int i = 0; i < 24; i++)
            {
                if (saatler[i] != karsilastirilacak)
                {
                    karsilastirilacak = saatler[i];
                    tarifelerDegeri += karsilastirilacak;   
                }
            }
            while (tarifelerDegeri.Length<8)
            {
            tarifelerDegeri += "0";
            }
            return tarifelerDegeri;
        }

        #endregion

        /// <summary>
        /// Seven configuration kinds whose names match the public operations here: clock, date,
        /// tariff write and read, manual reset, password and demand period.
        /// </summary>
        public enum KonfigurasyonTipi
        {
            SAAT,
            TARIH,
            TARIFEYAZ,
            TARIFEOKU,
            MANUELRESET,
            SIFRE,
            DEMANDPERIYOD
        }
    }
}
