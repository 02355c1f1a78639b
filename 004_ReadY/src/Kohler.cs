/*
 * Talks to a meter over TCP or a serial port and decodes its load-profile replies, using message
 * helpers inherited from IECDriver. SayaclaBaglantiKur must run first, because it sets the shared
 * writer, reader and kohlerStream that every later call uses. IlkSorguYolla sends the opening
 * request and returns the reply line. IlkCevapOnaylama sends an acknowledgement carrying a speed
 * code and checks the single reply byte. The profile queries each write a fixed request, read a
 * fixed-length reply and verify its checksum before parsing, and SayaclaBaglantiyiKes releases the
 * streams and the connection.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace ReadY
{
    class Kohler:IECDriver
    {
        /// <summary>
        /// Raw stream under the reader, either the TCP network stream or the serial port's base
        /// stream. IlkSorguYolla builds a new reader on it, and IlkCevapOnaylama reads the single
        /// reply byte straight from it.
        /// </summary>
        public Stream kohlerStream;
        private NetworkStream netStream;
        private StreamReader reader;
        private StreamWriter writer;
        private TcpClient tcpClient;

        #region Bağlantı Kurma ve Write/Read Streamlerini Alma

        /// <summary>
        /// For ETH and GPRS, parametreler[0] is the host and parametreler[1] the port as a string.
        /// Otherwise parametreler[0] is the port name, parametreler[2] the baud rate and
        /// parametreler[3] the SerialPort to reuse.
        /// </summary>
        public override void SayaclaBaglantiKur(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                tcpClient = new TcpClient((string)parametreler[0], Convert.ToInt32((string)parametreler[1]));
                tcpClient.ReceiveTimeout = 15000;
                // Receives may block for 15 seconds before an IOException, but sends are limited
                // to 5 ms.
                tcpClient.SendTimeout = 5;
                tcpClient.ReceiveBufferSize = 81920;
                netStream = tcpClient.GetStream();
                writer = new StreamWriter(netStream);
                reader = new StreamReader(netStream);
                // AutoFlush makes each Write go out at once, so the meter sees a request before
                // the following blocking read starts.
                writer.AutoFlush = true;
                kohlerStream = reader.BaseStream;
            }
            else
            {
                ((SerialPort)parametreler[3]).Close();
                ((SerialPort)parametreler[3]).PortName = (string)parametreler[0];
                ((SerialPort)parametreler[3]).Open();
                ((SerialPort)parametreler[3]).BaudRate = (int)parametreler[2];
                ((SerialPort)parametreler[3]).DiscardInBuffer();
                ((SerialPort)parametreler[3]).DiscardOutBuffer();
                writer = new StreamWriter(((SerialPort)parametreler[3]).BaseStream);
                reader = new StreamReader(((SerialPort)parametreler[3]).BaseStream);
                writer.AutoFlush = true;
                kohlerStream = reader.BaseStream;
            }
        }
	
        #endregion Bağlantı Kurma

        #region Bağlantı Kesme

        public override void SayaclaBaglantiyiKes(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                if (tcpClient != null)
                {
                    // Errors from Disconnect are swallowed so that the disposals below still run
                    // on a connection that is already broken.
                    try
                    {
                        if (tcpClient.Client != null)
                            tcpClient.Client.Disconnect(false);
                    }
                    catch (Exception)
                    {

                    }  
                }
                
                // Disposing the writer also closes the network stream, so the later reader
                // disposal and netStream.Close act on an already closed stream.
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
                // Disposing the reader first closes the shared serial base stream, so the writer's
                // final flush can throw. The try keeps the port Close below reachable.
                if (reader != null) reader.Dispose();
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
                
                
                if (parametreler[3] != null)
                    ((SerialPort)parametreler[3]).Close();
            }
            Console.WriteLine("Sayacla baglanti kesildi.");
        }

        #endregion Bağlantı Kesme

        #region Server ile sayac arasında gerçekleşen ilk konuşma
        /// <summary>
        /// An empty address selects the request overload that takes no address. ReadLine blocks
        /// until a line ending arrives, and on TCP it fails after the 15-second receive timeout.
        /// </summary>
        public override string IlkSorguYolla(string adres)
        {
            char[] ilkistek;
            string metin = "";

            //reader objesini tekrar tanımlamak gerekiyor iyi çalışması için
            reader = new StreamReader(kohlerStream);


            if (adres.Length > 0)
                ilkistek = IECDriver.RequestMessage(adres);
            else
                ilkistek = IECDriver.RequestMessage();

            writer.Write(ilkistek);
            metin = reader.ReadLine();

            return metin;
        }
        #endregion Server ile sayac arasında gerçekleşen ilk konuşma

        #region Sayaca Hız Vermek

        /// <summary>
        /// parametreler[3] means different things per transport. On ETH and GPRS it is a bool that
        /// picks the speed source, with a fixed speed in parametreler[4] and a wait in milliseconds
        /// in parametreler[5]. On serial it is the SerialPort and is not read here.
        /// </summary>
        public override object IlkCevapOnaylama(string hizcevap, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {
            char[] ilkonayistegi;
            char baudkod = '0';
             
            //sayacın cevabından hangi hızda vereceğini analiz edecek metot çağırılıyor
            //kohler sayacında birleşik hızlar bulunmuyor
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                if (!(bool)parametreler[3]) //eğer otomatik hız seçimi seçili değilse
                {
                    baudkod = IECDriver.SayacCevabindanHiziBul(hizcevap);
                }
                else
                {
                    baudkod = IECDriver.ParametrelerdenSabitHiziBul((int)parametreler[4]);
                }
               
                Thread.Sleep((int)parametreler[5]); //eth ile konuşurken threadi bekletiyoruz
            }
            else
            {
                baudkod = IECDriver.SayacCevabindanHiziBul(hizcevap);
                // On serial the speed character from the reply is also turned into a number and
                // kept in bulunanBaudRate.
                bulunanBaudRate = IECDriver.SwitchBauduKarakterdenInteCevir(baudkod);
                Thread.Sleep(250);
            }
            ilkonayistegi = IECDriver.AcknowledgementMessageYarat(baudkod, IECDriver.ACKTipi.Profil);
            writer.Write(ilkonayistegi);
            // The reply is one raw byte taken from kohlerStream. End of stream gives -1, which
            // fails the ACK check, so the caller gets a boxed false.
            int cevap = kohlerStream.ReadByte();
            return ACKCheck(cevap);
        }

        #endregion Sayaca Hız Vermek

        #region Yük Profili Kayıt Sayısı ve Son Kayıt Numarasını Çekmek

        /// <summary>
        /// Reads exactly 26 characters. ReadBlock waits until it has them all or the stream ends.
        /// If the checksum fails, the result is {0, 0} instead of counts.
        /// </summary>
        public int[] YukProfiliKayitSayisiveSonKayıtSor()
        {
            char[] istek = YukProfiliMessage();
            char[] cevap;
            cevap = new char[26];
            writer.Write(istek);
            reader.ReadBlock(cevap, 0, cevap.Length);

            if (CevapBlokAnalizKohler(cevap))
                return KayitSayisiAl(cevap);
            else
            {
                return new int[2];
            }
        }
        /// <summary>
        /// Joins the reply into one string and splits it on parentheses. For "...(01EB)(0003)..."
        /// the parts are [prefix, "01EB", "", "0003", ...], so parts 1 and 3 hold the two hex
        /// numbers. A reply without two adjacent bracketed values throws, either an index error or
        /// a FormatException.
        /// </summary>
        private static int[] KayitSayisiAl(char[] cevap)
        {

            string deger = "";
            for (int i = 0; i < cevap.Length; i++)
                deger += Convert.ToString(cevap[i]);
            char[] parantezler = { '(', ')' };
            string[] degerler = deger.Split(parantezler);
            int kayitsayisi = Convert.ToInt32(degerler[1], 16); //01EB= 491 toplam kayıt sayısı
            int sonkayitno = Convert.ToInt32(degerler[3], 16); //0003= 3 son kayıt numarası

            return new int[] { kayitsayisi, sonkayitno };
        }


        /// <summary>
        /// The reply is 17 characters. If the checksum fails the method returns an empty string, so
        /// the caller must check for that.
        /// </summary>
        public string YukProfilKayıtPeriyoduSor()
        {
            char[] istek = ProfilPeriyodMessage();
            char[] cevap = new char[17];

            writer.Write(istek);
            reader.ReadBlock(cevap, 0, cevap.Length);
            if (CevapBlokAnalizKohler(cevap))
                return IECDriver.ParantezIciAl(cevap);
            else
                return "";
        }


        #endregion Yük Profili Kayıt Sayısı ve Son Kayıt Numarasını Çekmek

        #region Sayacın Yük Profili Kayıtını Çekmek

        /// <summary>
        /// The reply is 73 characters. If the checksum fails the method returns a default
        /// YukProfiliKaydi, which the caller cannot tell from a real record by shape alone.
        /// </summary>
        public YukProfiliKaydi YukProfiliKayitSor(int kayitno)
        {
            char[] istek = ProfilKayitMessage(kayitno);
            char[] cevap = new char[73];
            writer.Write(istek);
            reader.ReadBlock(cevap, 0, cevap.Length);
            if (CevapBlokAnalizKohler(cevap))
                return YukProfiliDegerAl(IECDriver.ParantezIciAl(cevap));
            else
                return new YukProfiliKaydi();
        }

        #endregion Sayacın Yük Profili Kayıtını Çekmek

        #region Yardımcı Metotlar

        /// <summary>
        /// Expects at least 58 characters, or Substring throws. Character 2 is skipped when
        /// building the date. The values after it are 4-character hex fields at offsets 10 to 54.
        /// Energy values join a low field and a high field, while voltages and currents use a
        /// single field with two decimals.
        /// </summary>
        private static YukProfiliKaydi YukProfiliDegerAl(string cevap)
        {
            YukProfiliKaydi yp = new YukProfiliKaydi();

            //Kayıt Tarihi
            string tarih = cevap.Substring(0, 2) + cevap.Substring(3, 7);
            string iactivedeger = cevap.Substring(10, 4);
            string iactivedeger2 = cevap.Substring(14, 4);
            string iinductivedeger = cevap.Substring(18, 4);
            string iinductivedeger2 = cevap.Substring(22, 4);
            string iapparentdeger = cevap.Substring(26, 4);
            string iapparentdeger2 = cevap.Substring(30, 4);
            string v1 = cevap.Substring(34, 4);
            string v2 = cevap.Substring(38, 4);
            string v3 = cevap.Substring(42, 4);
            string i1 = cevap.Substring(46, 4);
            string i2 = cevap.Substring(50, 4);
            string i3 = cevap.Substring(54, 4);

            //Kayıt Datetimesi
            yp.KayitTarihi = TarihAnalayze(tarih);


            // The pair read from offsets 18 and 22 fills ImpInductiveIndex, and the pair from 26
            // and 30 fills ExpCapacitiveIndex.
            double iactive2 = DegerAl2(iactivedeger2, 3);
            yp.ImpActiveIndex = DegerAl(iactivedeger, 3) + iactive2;


            //Kapasitif ind
            double iapparent2 = DegerAl2(iapparentdeger2, 3);
            yp.ExpCapacitiveIndex = DegerAl(iapparentdeger, 3) + iapparent2;

            //ind active
            double iinductive2 = DegerAl2(iinductivedeger2, 3);
            yp.ImpInductiveIndex = DegerAl(iinductivedeger, 3) + iinductive2;

            yp.VRMS1 = DegerAl(v1, 2);
            yp.VRMS2 = DegerAl(v2, 2);
            yp.VRMS3 = DegerAl(v3, 2);
            yp.IRMS1 = DegerAl(i1, 2);
            yp.IRMS2 = DegerAl(i2, 2);
            yp.IRMS3 = DegerAl(i3, 2);

            return yp;

        }

        /// <summary>
        /// Gives the upper 16 bits of a 32-bit value, so it is added to the DegerAl result of the
        /// paired field. Example: "0100" gives 1·16^4 = 65536, which becomes 65.536 with three
        /// decimals.
        /// </summary>
        private static double DegerAl2(string deger, int ondaliksayisi)
        {
            double sonuc = HexAl(deger[1]) * Math.Pow(16, 4) + HexAl(deger[0]) * Math.Pow(16, 5) + HexAl(deger[3]) * Math.Pow(16, 6) + HexAl(deger[2]) * Math.Pow(16, 7);
            for (int i = 0; i < ondaliksayisi; i++)
            {
                sonuc = sonuc / 10;
            }
            return Math.Round(sonuc, ondaliksayisi);
        }
        /// <summary>
        /// The field is two bytes with the low byte first, and each byte is two hex digits.
        /// Example: "1A00" gives A + 1·16 = 26, which becomes 0.026 with three decimals.
        /// </summary>
        private static double DegerAl(string deger, int ondaliksayisi)
        {
            double sonuc = HexAl(deger[1]) + HexAl(deger[0]) * 16 + HexAl(deger[3]) * 256 + HexAl(deger[2]) * 4096;
            for (int i = 0; i < ondaliksayisi; i++)
            {
                sonuc = sonuc / 10;
            }
            //yuvarlama
            return Math.Round(sonuc, ondaliksayisi);
        }
        /// <summary>
        /// Reads 9 hex digits: two for the year after 2000, one for the month, and two each for
        /// day, hour and minute. Example: "18C1F0A1E" gives 2024-12-31 10:30. Out-of-range parts
        /// make the DateTime constructor throw.
        /// </summary>
        private static DateTime TarihAnalayze(string tarih)
        {
            int year = HexAl(tarih[0]) * 16 + HexAl(tarih[1]) + 2000;
            int month = HexAl(tarih[2]);
            int day = HexAl(tarih[3]) * 16 + HexAl(tarih[4]);
            int saat = HexAl(tarih[5]) * 16 + HexAl(tarih[6]);
            int dakika = HexAl(tarih[7]) * 16 + HexAl(tarih[8]);
            return new DateTime(year, month, day, saat, dakika, 0);
        }
        /// <summary>
        /// Only digits and uppercase A–F are recognised. Any other character, including lowercase,
        /// counts as 0 without raising an error.
        /// </summary>
        private static int HexAl(char i)
        {
            switch (i)
            {
                case '0':
                    return 0;

                case '1':
                    return 1;

                case '2':
                    return 2;

                case '3':
                    return 3;

                case '4':
                    return 4;

                case '5':
                    return 5;

                case '6':
                    return 6;

                case '7':
                    return 7;

                case '8':
                    return 8;

                case '9':
                    return 9;

                case 'A':
                    return 10;

                case 'B':
                    return 11;

                case 'C':
                    return 12;

                case 'D':
                    return 13;

                case 'E':
                    return 14;

                case 'F':
                    return 15;

                default:
                    return 0;

            }
        }
        /// <summary>
        /// Turns a value from 0 to 15 into one digit character of a record number. Any other value
        /// yields the same character as 0.
        /// </summary>
        private static char HexVer(int i)
        {
            switch (i)
            {
                case 0:
                    return Convert.ToChar(0x30);

                case 1:
                    return Convert.ToChar(0x31);

                case 2:
                    return Convert.ToChar(0x32);

                case 3:
                    return Convert.ToChar(0x33);

                case 4:
                    return Convert.ToChar(0x34);

                case 5:
                    return Convert.ToChar(0x35);

                case 6:
                    return Convert.ToChar(0x36);

                case 7:
                    return Convert.ToChar(0x37);

                case 8:
                    return Convert.ToChar(0x38);

                case 9:
                    return Convert.ToChar(0x39);

                case 10:
                    return Convert.ToChar(0x41);

                case 11:
                    return Convert.ToChar(0x42);

                case 12:
                    return Convert.ToChar(0x43);

                case 13:
                    return Convert.ToChar(0x44);

                case 14:
                    return Convert.ToChar(0x45);

                case 15:
                    return Convert.ToChar(0x46);

                default:
                    return Convert.ToChar(0x30);
            }
        }

        #endregion Yardımcı Metotlar

        #region Cevap Fonksiyonları

        private static bool ACKCheck(int ackread)
        {
            // ackread is compared with the ACK constant inherited from IECDriver.
            if (ackread == ACK)
                return true;
            else
                return false;
        }

        #endregion Cevap Fonksiyonları

        #region Mesaj Yaratanlar

        private static char[] YukProfiliMessage()
        {
            char[] mesaj = new char[19];

            mesaj[0] = SOH;
            mesaj[1] = Convert.ToChar(0x52);
            mesaj[2] = Convert.ToChar(0x32);
            mesaj[3] = STX;
            mesaj[4] = Convert.ToChar(0x31);
            mesaj[5] = Convert.ToChar(0x32);
            mesaj[6] = Convert.ToChar(0x38);
            mesaj[7] = Convert.ToChar(0x2E);
            mesaj[8] = Convert.ToChar(0x31);
            mesaj[9] = Convert.ToChar(0x30);
            mesaj[10] = Convert.ToChar(0x2E);
            mesaj[11] = Convert.ToChar(0x30);
            mesaj[12] = Convert.ToChar(0x30);
            mesaj[13] = Convert.ToChar(0x30);
            mesaj[14] = Convert.ToChar(0x30);
            mesaj[15] = Convert.ToChar(0x28);
            mesaj[16] = Convert.ToChar(0x29);
            mesaj[17] = ETX;
            mesaj[18] = IECDriver.SonKarakterUret(mesaj);


            return mesaj;
        }

        private static char[] ProfilPeriyodMessage()
        {
            char[] mesaj = new char[14];

            mesaj[0] = SOH;
            mesaj[1] = Convert.ToChar(0x52);
            mesaj[2] = Convert.ToChar(0x32);
            mesaj[3] = STX;
            mesaj[4] = Convert.ToChar(0x39);
            mesaj[5] = Convert.ToChar(0x39);
            mesaj[6] = Convert.ToChar(0x2E);
            mesaj[7] = Convert.ToChar(0x31);
            mesaj[8] = Convert.ToChar(0x2E);
            mesaj[9] = Convert.ToChar(0x30);
            mesaj[10] = Convert.ToChar(0x28);
            mesaj[11] = Convert.ToChar(0x29);
            mesaj[12] = ETX;
            mesaj[13] = IECDriver.SonKarakterUret(mesaj);

            return mesaj;
        }

        private static char[] ProfilKayitMessage(int kayitno)
        {
            char[] mesaj = new char[19];
            //01 52 32 02 31 32 38 2E 35 30 2E 34 28 00 00 00 29 03 CF
            mesaj[0] = SOH;
            mesaj[1] = Convert.ToChar(0x52);
            mesaj[2] = Convert.ToChar(0x32);
            mesaj[3] = STX;
            mesaj[4] = Convert.ToChar(0x31);
            mesaj[5] = Convert.ToChar(0x32);
            mesaj[6] = Convert.ToChar(0x38);
            mesaj[7] = Convert.ToChar(0x2E);
            mesaj[8] = Convert.ToChar(0x35);
            mesaj[9] = Convert.ToChar(0x30);
            mesaj[10] = Convert.ToChar(0x2E);
            mesaj[11] = Convert.ToChar(0x34);
            mesaj[12] = Convert.ToChar(0x28);



            // Splits the record number into three base-16 digits. For example, 491 gives 1, 14 and
            // 11. Numbers of 4096 or more give a first digit above 15, which HexVer writes as the
            // 0 character.
            int yuzluklerbasamagi = kayitno / 256;
            int kalan = kayitno % 256;
            int onluklarbasamagi = kalan / 16;
            int birliklerbasamagi = kalan % 16;
            mesaj[13] = HexVer(yuzluklerbasamagi);
            mesaj[14] = HexVer(onluklarbasamagi);
            mesaj[15] = HexVer(birliklerbasamagi);

            mesaj[16] = Convert.ToChar(0x29);
            mesaj[17] = ETX;
            // The last character is the checksum that IECDriver.SonKarakterUret computes over the
            // message, so it must be added after every other byte is set.
            mesaj[18] = IECDriver.SonKarakterUret(mesaj);
            return mesaj;
        }

        /// <summary>
        /// XORs every character except the last two into a value that starts at 1, then compares
        /// the result with the last character. So the next-to-last character is not covered by the
        /// check. A character above 255 makes Convert.ToByte throw.
        /// </summary>
        private static bool CevapBlokAnalizKohler(char[] response)
        {
            int checkvalue = 1;
            int deger = 0;
            for (int i = 0; i < response.Length - 2; i++)
            {
                deger = Convert.ToByte(response[i]);
                checkvalue = checkvalue ^ deger;

            }
            if (checkvalue == response[response.Length - 1])
                return true;
            else
                return false;
        }

        #endregion Mesaj Yaratanlar

    }
}
