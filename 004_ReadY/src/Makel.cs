/*
 * Talks to a meter over TCP (ETH or GPRS) or a serial port, sending framed request messages and
 * parsing the framed replies. SayaclaBaglantiKur opens the link and sets up one shared reader and
 * writer that every later call uses. IlkSorguYolla then sends the opening request,
 * IlkCevapOnaylama acknowledges it (for serial links it also switches the port speed), and after
 * that time, date, serial-number or load-profile queries can run. HaberlesmeyiSonlandir sends the
 * closing message, and SayaclaBaglantiyiKes calls it before releasing the transport.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO.Ports;
using System.IO;
using System.Threading;

namespace ReadY
{
    /// <summary>
    /// Keeps state for one connection at a time, so calls on the same instance have to follow the
    /// connect, first query, acknowledge, query, disconnect order.
    /// </summary>
    class Makel : IECDriver
    {
        /// <summary>
        /// Points at the network stream or the serial port's base stream, whichever the last
        /// SayaclaBaglantiKur opened.
        /// </summary>
        public Stream makelStream;

        /// <summary>
        /// These fields are shared by all query methods; reader and writer wrap the same underlying
        /// stream.
        /// </summary>
        private NetworkStream netStream;
        private StreamReader reader;
        private StreamWriter writer;
        private TcpClient tcpClient;
        /// <summary>
        /// Holds the port taken from parametreler[3] in the serial branch.
        /// </summary>
        private SerialPort serialPort;

        /// <summary>
        /// Sayaç ile bağlantı kurar
        /// </summary>
        /// <param name="haberlesmeTipi"></param>
        /// <param name="parametreler"></param>
        public override void SayaclaBaglantiKur(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, Object[] parametreler)
        {
            // parametreler is read by position, and the meaning depends on transport. For TCP, [0]
            // is the IP string and [1] is the port as a string. For serial, [0] is the port name,
            // [2] is the int baud rate and [3] is the SerialPort.
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                var ip = (string)parametreler[0];
                var port = Convert.ToInt32((string)parametreler[1]);

                // The TcpClient constructor connects at once, so an unreachable host throws here
                // before any field below is set.
                tcpClient = new System.Net.Sockets.TcpClient(ip, port);
                // An 8000 ms receive timeout bounds every blocking ReadLine, Read and ReadBlock on
                // this link. A send timeout of 5 ms is set as well.
                tcpClient.ReceiveTimeout = 8000;
                tcpClient.SendTimeout = 5;
                tcpClient.ReceiveBufferSize = 81920;
                netStream = tcpClient.GetStream();
                writer = new StreamWriter(netStream);
                reader = new StreamReader(netStream);
                // With AutoFlush on, each Write goes out immediately, so query methods that never
                // call Flush still send their frame.
                writer.AutoFlush = true;

                makelStream = netStream;
            }
            else
            {

                // The port is closed first because SerialPort rejects a PortName change while it
                // is open. BaudRate, by contrast, can be changed after Open.
                serialPort = (SerialPort)parametreler[3];
                ((SerialPort)parametreler[3]).Close();
                ((SerialPort)parametreler[3]).PortName = (string)parametreler[0];
                ((SerialPort)parametreler[3]).ReadTimeout = 8000;
                ((SerialPort)parametreler[3]).WriteTimeout = 8000;
                ((SerialPort)parametreler[3]).Open();
                ((SerialPort)parametreler[3]).BaudRate = (int)parametreler[2];
                ((SerialPort)parametreler[3]).DiscardInBuffer();
                ((SerialPort)parametreler[3]).DiscardOutBuffer();

                // Both wrappers sit on the port's BaseStream, so the read and write timeouts set
                // above apply to them.
                writer = new StreamWriter(((SerialPort)parametreler[3]).BaseStream);
                reader = new StreamReader(((SerialPort)parametreler[3]).BaseStream);
                writer.AutoFlush = true;

                makelStream = writer.BaseStream;
            }

            Console.WriteLine("Sayacla baglanti kuruldu.");
        }

        /// <summary>
        /// Sayaç ile bağlantıyı keser.
        /// </summary>
        /// <param name="haberlesmeTipi"></param>
        /// <param name="parametreler"></param>
        public override void SayaclaBaglantiyiKes(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, Object[] parametreler)
        {
            // Sends the closing message and waits one second. Any exception is swallowed, for
            // example when the link was never opened and writer is still null, so the transport is
            // released regardless.
            try
            {
                HaberlesmeyiSonlandir();
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception e)
            {
            }

            // Only tcpClient is set to null here. The writer, reader and netStream fields keep
            // their disposed objects until the next SayaclaBaglantiKur replaces them.
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                if (tcpClient != null)
                {
                    try
                    {
                        if (tcpClient.Client != null) tcpClient.Client.Disconnect(false);

                    }
                    catch { }
                }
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
                if (writer != null)
                {
                    try
                    {
                        writer.Dispose();
                    }
                    catch (Exception e)
                    {
                    }
                }
                // For serial links, parametreler[3] has to be the same port object that was passed
                // to SayaclaBaglantiKur.
                if (parametreler[3] != null) ((SerialPort)parametreler[3]).Close();
            }
            Console.WriteLine("Sayacla baglanti kesildi.");
        }

        /// <summary>
        /// Sayaca birinci sorug yollar.
        /// </summary>
        /// <param name="adres"></param>
        /// <returns></returns>
        public override string IlkSorguYolla(string adres)
        {
            char[] pdu;
            string hizcevap = "";


            // A non-empty adres selects the RequestMessage overload that takes it. A null adres
            // throws a NullReferenceException on Length.
            if (adres.Length > 0)
                pdu = RequestMessage(adres);
            else
                pdu = RequestMessage();
            writer.Write(pdu);
            writer.Flush();
            // Blocks until the meter sends a full line or the receive timeout expires. At end of
            // stream the result is null.
            hizcevap = reader.ReadLine();


            Console.WriteLine("Hız Cevap = " + hizcevap);

            return hizcevap;
        }

        /// <summary>
        /// Sayacın birinci cevabını onaylar.
        /// </summary>
        /// <param name="hizcevap"></param>
        /// <param name="haberlesmeTipi"></param>
        /// <param name="parametreler"></param>
        /// <returns></returns>
        public override object IlkCevapOnaylama(string hizcevap, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, Object[] parametreler)
        {
            char[] pdu;
            char bauddesen = '0';
            // For TCP, parametreler[3] is a bool: false takes the speed character from the meter's
            // reply, true takes it from the fixed int in parametreler[4]. parametreler[5] is then
            // a delay in milliseconds before the acknowledgement is sent.
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                if (!(bool)parametreler[3])
                {
                    bauddesen = SayacCevabindanHiziBul(hizcevap);
                }
                else
                {
                    bauddesen = ParametrelerdenSabitHiziBul((int)parametreler[4]);
                }
                Thread.Sleep((int)parametreler[5]);
            }
            else
            {
                // In the serial branch the speed always comes from the reply, and the integer form
                // is also stored in bulunanBaudRate.
                bauddesen = SayacCevabindanHiziBul(hizcevap);
                bulunanBaudRate = SwitchBauduKarakterdenInteCevir(bauddesen);
                
                Thread.Sleep(250);

            }
            // The acknowledgement always uses ACKTipi.Profil, whatever query follows.
            pdu = AcknowledgementMessageYarat(bauddesen, IECDriver.ACKTipi.Profil);

            writer.Write(pdu);

            writer.Flush();

            // The 250 ms pause lets the acknowledgement leave at the old speed before the port is
            // switched to the new one. Reversing these steps would send part of the frame at the
            // wrong rate.
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
            {

                Thread.Sleep(250);
                ((SerialPort)parametreler[3]).BaudRate = SwitchBauduKarakterdenInteCevir(bauddesen);
                Thread.Sleep(10);
                Console.WriteLine("Baud Rate = " + ((SerialPort)parametreler[3]).BaudRate);
            }

            // ReadBlock waits for exactly 16 characters, or end of stream. A shorter reply ends
            // only by timeout, which throws to the caller.
            char[] sayac_cevap = new char[16];

            reader.ReadBlock(sayac_cevap, 0, sayac_cevap.Length);
            Console.Write("Sayactan gelen cevap:");
            for (int i = 0; i < 16; i++)
                Console.Write(sayac_cevap[i]);
            Console.WriteLine("");

            // Although the return type is object, the result is always a string: the bracketed
            // content when CevapBlokAnaliz accepts the block, otherwise the empty string.
            if (CevapBlokAnaliz(sayac_cevap))
                return ParantezIciAl(sayac_cevap);
            else
                return "";
        }

        /// <summary>
        /// Haberleşme sonlandırır.
        /// </summary>
        /// <returns></returns>
        public override Boolean HaberlesmeyiSonlandir()
        {


            // A null writer, meaning no open connection, throws here. SayaclaBaglantiyiKes catches
            // that.
            writer.Write(SonlandirMessage());

            writer.Flush();
            // The current timeout is saved and cut to 2000 ms, so a meter that never answers the
            // closing message delays the caller by at most two seconds. Both exits restore the
            // saved value.
            var to = reader.BaseStream.ReadTimeout;
            reader.BaseStream.ReadTimeout = 2000;
            try
            {
                var cevap = reader.Read();
                reader.BaseStream.ReadTimeout = to;
                if (tcpClient != null) tcpClient.Client.Blocking = true;
                // Returns true only when the single character read equals ACK. Any other
                // character, or -1 at end of stream, gives false.
                if (cevap == IECDriver.ACK)
                {
                    return true;
                }
                return false;

            }
            catch (Exception ex) when (ex is TimeoutException || ex is IOException)
            {
                reader.BaseStream.ReadTimeout = to;
                if (tcpClient != null) tcpClient.Client.Blocking = true;
                return false;
            }
        }

        /// <summary>
        /// Sayacın saatini sorgular.
        /// </summary>
        /// <returns></returns>
        public string SaatSor()
        {
            char[] pdu;
            // A fixed 18-character reply is expected. ReadBlock blocks until all 18 arrive or the
            // stream ends, and a longer reply leaves its remainder unread in the stream.
            char[] cevap = new char[18];
            pdu = SaatMessage();
            writer.Write(pdu);
            reader.ReadBlock(cevap, 0, cevap.Length);

            if (CevapBlokAnaliz(cevap))
                return ParantezIciAl(cevap);
            else
                return "";

        }

        /// <summary>
        /// Sayacın saatini sorgular.
        /// </summary>
        /// <param name="hizcevap"></param>
        /// <param name="haberlesmeTipi"></param>
        /// <param name="parametreler"></param>
        /// <returns></returns>
        public string SaatSor(string hizcevap, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, Object[] parametreler)
        {
            // The acknowledgement result is discarded; this overload only makes sure the handshake
            // is done before the time query. The TarihSor and SeriNoSor overloads below follow the
            // same pattern.
            IlkCevapOnaylama(hizcevap, haberlesmeTipi, parametreler);
            return SaatSor();
        }

        /// <summary>
        /// Sayacın tarihini sorgular.
        /// </summary>
        /// <returns></returns>
        public string TarihSor()
        {
            char[] pdu;
            // Same 18-character fixed-length read as SaatSor.
            char[] cevap = new char[18];
            pdu = TarihMessage();
            writer.Write(pdu);
            reader.ReadBlock(cevap, 0, cevap.Length);

            if (CevapBlokAnaliz(cevap))
                return ParantezIciAl(cevap);
            else
                return "";
        }

        /// <summary>
        /// Sayacın tarihini sorgular.
        /// </summary>
        /// <param name="hizcevap"></param>
        /// <param name="haberlesmeTipi"></param>
        /// <param name="parametreler"></param>
        /// <returns></returns>
        public string TarihSor(string hizcevap, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, Object[] parametreler)
        {
            IlkCevapOnaylama(hizcevap, haberlesmeTipi, parametreler);
            return TarihSor();
        }

        /// <summary>
        /// Sayacın seri numarasını sorgular.
        /// </summary>
        /// <returns></returns>
        public string SeriNoSor()
        {
            char[] pdu;
            // Same 18-character fixed-length read as SaatSor.
            char[] cevap = new char[18];
            pdu = SeriNoMessage();
            writer.Write(pdu);
            reader.ReadBlock(cevap, 0, cevap.Length);

            if (CevapBlokAnaliz(cevap))
                return ParantezIciAl(cevap);
            else
                return "";
        }

        /// <summary>
        /// Sayacın seri numarasını sorgular.
        /// </summary>
        /// <param name="hizcevap"></param>
        /// <param name="haberlesmeTipi"></param>
        /// <param name="parametreler"></param>
        /// <returns></returns>
        public string SeriNoSor(string hizcevap, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, Object[] parametreler)
        {
            IlkCevapOnaylama(hizcevap, haberlesmeTipi, parametreler);
            return SeriNoSor();
        }

        /// <summary>
        /// Saat sorgusunu oluşturur.
        /// </summary>
        /// <returns></returns>
        private static char[] SaatMessage()
        {
            char[] saatMessage;
            // A 13-character frame: SOH, two command characters, STX, seven payload characters,
            // ETX, and a last character computed by SonKarakterUret over the array while that last
            // slot is still empty.
            saatMessage = new char[13];
            saatMessage[0] = SOH;
            saatMessage[1] = Convert.ToChar(0x52);
            saatMessage[2] = Convert.ToChar(0x32);
            saatMessage[3] = STX;
            saatMessage[4] = Convert.ToChar(0x30);
            saatMessage[5] = Convert.ToChar(0x2E);
            saatMessage[6] = Convert.ToChar(0x39);
            saatMessage[7] = Convert.ToChar(0x2E);
            saatMessage[8] = Convert.ToChar(0x31);
            saatMessage[9] = Convert.ToChar(0x28);
            saatMessage[10] = Convert.ToChar(0x29);
            saatMessage[11] = ETX;
            saatMessage[12] = SonKarakterUret(saatMessage);

            return saatMessage;
        }

        /// <summary>
        /// Tarih sorgusunu oluşturur.
        /// </summary>
        /// <returns></returns>
        private static char[] TarihMessage()
        {
            char[] tarihMessage;
            // Same layout as SaatMessage; only the character at index 8 differs.
            tarihMessage = new char[13];
            tarihMessage[0] = SOH;
            tarihMessage[1] = Convert.ToChar(0x52);
            tarihMessage[2] = Convert.ToChar(0x32);
            tarihMessage[3] = STX;
            tarihMessage[4] = Convert.ToChar(0x30);
            tarihMessage[5] = Convert.ToChar(0x2E);
            tarihMessage[6] = Convert.ToChar(0x39);
            tarihMessage[7] = Convert.ToChar(0x2E);
            tarihMessage[8] = Convert.ToChar(0x32);
            tarihMessage[9] = Convert.ToChar(0x28);
            tarihMessage[10] = Convert.ToChar(0x29);
            tarihMessage[11] = ETX;
            tarihMessage[12] = SonKarakterUret(tarihMessage);

            return tarihMessage;
        }

        /// <summary>
        /// Seri No sorgusunu oluşturur.
        /// </summary>
        /// <returns></returns>
        private static char[] SeriNoMessage()
        {
            char[] seriNoMessage;
            // Same layout as SaatMessage; the characters at indexes 6 and 8 differ.
            seriNoMessage = new char[13];
            seriNoMessage[0] = SOH;
            seriNoMessage[1] = Convert.ToChar(0x52);
            seriNoMessage[2] = Convert.ToChar(0x32);
            seriNoMessage[3] = STX;
            seriNoMessage[4] = Convert.ToChar(0x30);
            seriNoMessage[5] = Convert.ToChar(0x2E);
            seriNoMessage[6] = Convert.ToChar(0x30);
            seriNoMessage[7] = Convert.ToChar(0x2E);
            seriNoMessage[8] = Convert.ToChar(0x30);
            seriNoMessage[9] = Convert.ToChar(0x28);
            seriNoMessage[10] = Convert.ToChar(0x29);
            seriNoMessage[11] = ETX;
            seriNoMessage[12] = SonKarakterUret(seriNoMessage);

            return seriNoMessage;
        }



        public override bool YukProfiliSor(int kacGunGeriye, DateTime OkumaBaslamaTarihi, ref List<YukProfiliKaydi> cevaplar)
        {

            String okumaAraligi = "";
            var baslamaTarihi = OkumaBaslamaTarihi;
            // The start time is moved back 23 hours 59 minutes, so 23:59 on day D becomes 00:00 on
            // day D. With kacGunGeriye = 3, baslangic is 00:00 on D-3 and bitis is 00:00 on D-2.
            // Whatever kacGunGeriye is, the requested window is always one day long.
            baslamaTarihi = baslamaTarihi.AddHours(-23);
            baslamaTarihi = baslamaTarihi.AddMinutes(-59);

            var bitis = baslamaTarihi.AddDays(1 - kacGunGeriye);
            var baslangic = baslamaTarihi.AddDays(-kacGunGeriye);
            okumaAraligi = KayitAl(baslangic, bitis);
            return YukProfiliOkumaAraligiSor(okumaAraligi, ref cevaplar);
        }

        private bool YukProfiliOkumaAraligiSor(String okumaAraligi, ref List<YukProfiliKaydi> cevaplar)
        {


            char[] pdu;
            char[] sayac_cevap = new char[0];
            pdu = YukProfiliMessage(okumaAraligi);
            writer.Write(pdu);


            // Reads one character at a time and stops at end of stream, or once the character
            // before the last one is ETX. In that case the loop has taken exactly one character
            // past ETX, the closing character of the block. A read timeout throws out of this
            // method.
            while (true)
            {
                int b = reader.Read();
                if (b < 0)
                    break;
                Array.Resize(ref sayac_cevap, sayac_cevap.Length + 1);
                sayac_cevap[sayac_cevap.Length - 1] = (char)b;

                if (sayac_cevap.Length > 2 && sayac_cevap[sayac_cevap.Length - 2] == ETX)
                {
                    break;
                }
            }

            // On failure, cevaplar keeps whatever the caller passed in and false is returned. On
            // success it is replaced by a new list.
            if (CevapBlokAnaliz(sayac_cevap))
            {
                cevaplar = YukProfiliDegerleriniAl(sayac_cevap);
                return true;
            }
            else
                return false;

        }
        /// <summary>
        /// Başlangıç ve bitiş tarihlerinden okuma aralığı yaratır.
        /// </summary>
        /// <param name="baslangic"></param>
        /// <param name="bitis"></param>
        /// <returns></returns>
        private static String KayitAl(DateTime baslangic, DateTime bitis)
        {
            string baslangicYil, baslangicAy, baslangicGun, baslangicSaat, baslangicDakika, bitisYil, bitisAy, bitisGun, bitisSaat, bitisDakika;
            // Each field is zero-padded to two digits: month 3 becomes "03" and minute 5 becomes
            // "05". The result is always 21 characters, two 10-digit year-month-day-hour-minute
            // stamps joined by ';', which is exactly the space YukProfiliMessage reserves.
            baslangicYil = (baslangic.Year % 100).ToString();
            baslangicAy = baslangic.Month.ToString();
            baslangicGun = baslangic.Day.ToString();
            baslangicSaat = baslangic.Hour.ToString();
            baslangicDakika = baslangic.Minute.ToString();
            if (baslangicYil.Length < 2)
                baslangicYil = "0" + baslangicYil;
            if (baslangicAy.Length < 2)
                baslangicAy = "0" + baslangicAy;
            if (baslangicGun.Length < 2)
                baslangicGun = "0" + baslangicGun;
            if (baslangicSaat.Length < 2)
                baslangicSaat = "0" + baslangicSaat;
            if (baslangicDakika.Length < 2)
                baslangicDakika = "0" + baslangicDakika;


            bitisYil = (bitis.Year % 100).ToString();
            bitisAy = bitis.Month.ToString();
            bitisGun = bitis.Day.ToString();
            bitisSaat = bitis.Hour.ToString();
            bitisDakika = bitis.Minute.ToString();
            if (bitisYil.Length < 2)
                bitisYil = "0" + bitisYil;
            if (bitisAy.Length < 2)
                bitisAy = "0" + bitisAy;
            if (bitisGun.Length < 2)
                bitisGun = "0" + bitisGun;
            if (bitisSaat.Length < 2)
                bitisSaat = "0" + bitisSaat;
            if (bitisDakika.Length < 2)
                bitisDakika = "0" + bitisDakika;
            return String.Format("{0}{1}{2}{3}{4};{5}{6}{7}{8}{9}", baslangicYil, baslangicAy, baslangicGun, baslangicSaat, baslangicDakika, bitisYil, bitisAy, bitisGun, bitisSaat, bitisDakika);

        }

        private static List<YukProfiliKaydi> YukProfiliDegerleriniAl(char[] cevap)
        {
            List<YukProfiliKaydi> degerler = new List<YukProfiliKaydi>();
            YukProfiliKaydi kayit;
            string cevapText = "";
            // The last character, the one read after ETX, is left out of the text before
            // splitting.
            for (int i = 0; i < cevap.Length - 1; i++)
            {

                cevapText += cevap[i];
            }

            // Splitting on both CR and LF leaves empty entries between them. The length test below
            // skips those, along with any other line of 37 characters or fewer.
            string[] kayitlar = cevapText.Split(CR, LF);

            for (int i = 0; i < kayitlar.Length; i++)
            {
                if (kayitlar[i].Length > 37)
                {
                    kayit = ProfilKayitAl(kayitlar[i]);
                    degerler.Add(kayit);
                }
            }

            return degerler;
        }



        private static YukProfiliKaydi ProfilKayitAl(String kayit)
        {
            YukProfiliKaydi kay = new YukProfiliKaydi();
            // After splitting on both bracket characters, odd indexes hold bracketed contents:
            // [1], [3] and [5] are the first three groups and [11] is the sixth. A line with fewer
            // groups throws an IndexOutOfRangeException.
            string[] degerlersayac = kayit.Split('(', ')');
            kay.ImpActiveIndex = SayiyaCevir(degerlersayac[1]);
            kay.ImpInductiveIndex = SayiyaCevir(degerlersayac[3]);
            kay.ExpCapacitiveIndex = SayiyaCevir(degerlersayac[5]);

            // The sixth group is read as ten characters: two each for year (added to 2000), month,
            // day, hour and minute, each pair combined as 10 × first + second. If SayiyaCevir maps
            // '0' to 0 and '9' to 9, the hour pair "09" gives 9. Seconds are always 0, and an
            // out-of-range value makes the DateTime constructor throw.
            var date = degerlersayac[11];
            var tyear = 2000 + 10 * SayiyaCevir(date[0]) + SayiyaCevir(date[1]);
            var tmonth = 10 * SayiyaCevir(date[2]) + SayiyaCevir(date[3]);
            var tday = 10 * SayiyaCevir(date[4]) + SayiyaCevir(date[5]);
            var thh = 10 * SayiyaCevir(date[6]) + SayiyaCevir(date[7]);
            var tmm = 10 * SayiyaCevir(date[8]) + SayiyaCevir(date[9]);
            kay.KayitTarihi = new DateTime(tyear, tmonth, tday, thh, tmm, 0);

            return kay;
        }



        private static char[] YukProfiliMessage(string okumaAraligi)
        {
            char[] yukProfiliMessage;
            char[] okumaAraligiChar = okumaAraligi.ToCharArray();


            // Any range longer than one character gets a 33-character frame. The loop fills
            // indexes 9 to 29, which is 21 characters, matching KayitAl's output. A longer string
            // is cut to its first 21 characters, and one of 2 to 20 characters throws an
            // IndexOutOfRangeException.
            if (okumaAraligi.Length > 1)
                yukProfiliMessage = new char[33];
            else
                yukProfiliMessage = new char[13];
            yukProfiliMessage[0] = SOH;
            yukProfiliMessage[1] = Convert.ToChar(0x52);
            yukProfiliMessage[2] = Convert.ToChar(0x32);
            yukProfiliMessage[3] = STX;
            yukProfiliMessage[4] = Convert.ToChar(0x50);
            yukProfiliMessage[5] = Convert.ToChar(0x2E);
            yukProfiliMessage[6] = Convert.ToChar(0x30);
            yukProfiliMessage[7] = Convert.ToChar(0x31);
            yukProfiliMessage[8] = Convert.ToChar(0x28);
            // A range of length 0 or 1 is never copied; a single fixed character fills index 9
            // instead, and the frame stays 13 characters long.
            if (okumaAraligi.Length <= 1)
            {
                yukProfiliMessage[9] = Convert.ToChar(0x3B);
            }
            else
            {
                for (int i = 9; i < yukProfiliMessage.Length - 3; i++)
                    yukProfiliMessage[i] = okumaAraligiChar[i - 9];
            }

            // The closing characters are placed relative to the array length, so both frame sizes
            // end the same way. The check character is computed last, over the already filled
            // array.
            yukProfiliMessage[yukProfiliMessage.Length - 3] = Convert.ToChar(0x29);
            yukProfiliMessage[yukProfiliMessage.Length - 2] = ETX;
            yukProfiliMessage[yukProfiliMessage.Length - 1] = SonKarakterUret(yukProfiliMessage);
            return yukProfiliMessage;
        }

    }

}
