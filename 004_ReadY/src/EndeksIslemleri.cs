using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using XMLArayuz;

namespace ReadY
{
    /// <summary>
    /// IEC 62056-21 mod C sayaclarin endeks (readout) okumasini yapar ve okunan degerleri ekrandaki editorlere yerlestirir.
    /// </summary>
    public class EndeksIslemleri
    {
        public enum HaberlesmeTipi
        {
            SERIOptik, SERIRS, ETH, GPRS
        }

        public enum MemoEditeYazmaSekli
        {
            Duz, Ters
        }

        private string sIslemTarihi;
        private string sBaglaniliyor;
        private string sBaglandi;
        private string sBaglanamadi;
        private string sPortAcilamadi;
        private string sOkunurkenHataOlustu;
        private string sSayacaLoginOlundu;
        private string sSayacaLoginOlunamadi;

        /// <summary>
        /// Son okumada SayacVeriIslemleri.OkunanEndeksDegerleriniDuzenle'nin cikardigi degerler.
        /// </summary>
        private List<string> okunanEndeksDegerleri = new List<string>();

        public EndeksIslemleri(string seciliDil, string dilDosyasiLocation)
        {
            XmlDosyasi dil = new XmlDosyasi(dilDosyasiLocation);

            sIslemTarihi = dil.DegerAl("readout_sIslemTarihi", seciliDil);
            sBaglaniliyor = dil.DegerAl("readout_sBaglaniliyor", seciliDil);
            sBaglandi = dil.DegerAl("readout_sBaglandi", seciliDil);
            sBaglanamadi = dil.DegerAl("readout_sBaglanamadi", seciliDil);
            sPortAcilamadi = dil.DegerAl("readout_sPortAcilamadi", seciliDil);
            sOkunurkenHataOlustu = dil.DegerAl("main_sOkunurkenHataOlustu", seciliDil);
            sSayacaLoginOlundu = dil.DegerAl("readout_sSayacaLoginOlundu", seciliDil);
            sSayacaLoginOlunamadi = dil.DegerAl("readout_sSayacaLoginOlunamadi", seciliDil);
        }

        /// <summary>
        /// Sayaca mod C ile baglanir, readout'u okur ve memoya yazar: 0. satir islem tarihi, 4. satir sayac kimligi,
        /// 6. satirdan (STX ile baslar) "!" satirina kadar okunan veri. BCC dogruysa degerleri saklar.
        /// </summary>
        /// <param name="parametreler">
        /// Seri: [0] port, [1] fiziksel adres, [2] baud, [3] SerialPort, [4] seri no.
        /// ETH/GPRS: [0] ip, [1] port, [2] fiziksel adres, [3] sabit hiz, [4] hedef baud, [5] bekleme (ms), [6] seri no.
        /// </param>
        public bool EndeksOku(MemoEdit z, string sayacTipi, HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {
            TcpClient tcpClient = null;
            SerialPort serialPort = null;
            Stream akis;
            string adres;
            bool ethernet = haberlesmeTipi == HaberlesmeTipi.ETH || haberlesmeTipi == HaberlesmeTipi.GPRS;

            MemoEditeYaz(z, string.Format("{0}{1})", sIslemTarihi, DateTime.Now), MemoEditeYazmaSekli.Duz);
            MemoEditeYaz(z, sBaglaniliyor, MemoEditeYazmaSekli.Duz);
            try
            {
                akis = BaglantiAc(haberlesmeTipi, parametreler, 8000, 8000, ref tcpClient, ref serialPort, out adres);
            }
            catch (Exception hata)
            {
                MemoEditeYaz(z, hata is UnauthorizedAccessException || (!ethernet && hata is IOException) ? sPortAcilamadi : sBaglanamadi, MemoEditeYazmaSekli.Duz);
                MemoEditeYaz(z, hata.Message, MemoEditeYazmaSekli.Duz);
                BaglantiyiKes(tcpClient, serialPort);
                return false;
            }
            MemoEditeYaz(z, sBaglandi, MemoEditeYazmaSekli.Duz);

            try
            {
                StreamReader reader = new StreamReader(akis, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(akis, Encoding.ASCII);
                writer.AutoFlush = true;

                char[] istek = adres.Length > 0 ? IECDriver.RequestMessage(adres) : IECDriver.RequestMessage();
                writer.Write(istek);
                MemoEditeYaz(z, new string(istek).TrimEnd(), MemoEditeYazmaSekli.Duz);
                string kimlik = reader.ReadLine();
                MemoEditeYaz(z, kimlik, MemoEditeYazmaSekli.Duz);

                char baud;
                if (ethernet)
                {
                    baud = (bool)parametreler[3] ? IECDriver.ParametrelerdenSabitHiziBul((int)parametreler[4]) : IECDriver.SayacCevabindanHiziBul(kimlik);
                    Thread.Sleep((int)parametreler[5]);
                }
                else
                {
                    baud = IECDriver.SayacCevabindanHiziBul(kimlik);
                    Thread.Sleep(250);
                }
                char[] onay = IECDriver.AcknowledgementMessageYarat(baud, sayacTipi.Contains("Makel") ? IECDriver.ACKTipi.MakelEndeks : IECDriver.ACKTipi.Standart);
                writer.Write(onay);
                MemoEditeYaz(z, "<ACK>" + new string(onay, 1, 3), MemoEditeYazmaSekli.Duz);
                if (!ethernet)
                {
                    Thread.Sleep(250);
                    serialPort.BaudRate = IECDriver.SwitchBauduKarakterdenInteCevir(baud);
                }

                // cevap[0] kimlik, cevap[1] STX ile baslayan ilk satir, ... son satir "!"; ardindan ETX ve BCC gelir
                List<string> cevap = new List<string>();
                cevap.Add(kimlik);
                string satir;
                do
                {
                    satir = reader.ReadLine();
                    if (satir == null) throw new IOException(sOkunurkenHataOlustu);
                    cevap.Add(satir);
                    MemoEditeYaz(z, satir, MemoEditeYazmaSekli.Duz);
                } while (satir != "!");
                int etx = reader.Read();
                int bcc = reader.Read();
                BaglantiyiKes(tcpClient, serialPort);

                if (etx != IECDriver.ETX || !IECDriver.BccKontrolEt(cevap, bcc))
                {
                    MemoEditeYaz(z, "BCC" + sOkunurkenHataOlustu, MemoEditeYazmaSekli.Duz);
                    return false;
                }
                okunanEndeksDegerleri = SayacVeriIslemleri.OkunanEndeksDegerleriniDuzenle(cevap.GetRange(1, cevap.Count - 1));
                return true;
            }
            catch (Exception hata)
            {
                MemoEditeYaz(z, sOkunurkenHataOlustu, MemoEditeYazmaSekli.Duz);
                MemoEditeYaz(z, hata.Message, MemoEditeYazmaSekli.Duz);
                BaglantiyiKes(tcpClient, serialPort);
                return false;
            }
        }

        /// <summary>
        /// Editorleri (VerileriYerlestir ile ayni sirada) temizler.
        /// </summary>
        public void VerileriTemizle(object[] editorler)
        {
            for (int i = 0; i < editorler.Length; i++)
                Yaz(editorler[i], "", 0);
        }

        /// <summary>
        /// Son okunan degerleri editorlere yerlestirir. Sira: 1.8.0-1.8.3, 5.8.0, 8.8.0 ucluleri (mevcut, mevcut EOB,
        /// bir onceki EOB), 1.6.0 degerleri ve tarihleri, Ri (5.8.0 / 1.8.0) ve Rc (8.8.0 / 1.8.0) gostergeleri ve etiketleri,
        /// NET degerler (cekis - veris: 1.8.x - 2.8.x, 5.8.0 - 7.8.0, 8.8.0 - 6.8.0), ardindan veris tarafi ayni duzende
        /// (2.8.0-2.8.3, 6.8.0, 7.8.0, 2.6.0, Ri 7.8.0 / 2.8.0, Rc 6.8.0 / 2.8.0, NET veris - cekis).
        /// Gostergeler bu donemin tuketimi uzerinden yuzde olarak hesaplanir.
        /// </summary>
        public void VerileriYerlestir(object[] editorler)
        {
            List<string> d = okunanEndeksDegerleri;
            // d[0..17] cekis endeksleri, d[18..20] 1.6.0, d[21..22] 0.1.2*, d[23..40] veris endeksleri, d[41..43] 2.6.0;
            // uclulerde +12 ikinci reaktif (5.8.0 / 6.8.0), +15 ucuncu (8.8.0 / 7.8.0)
            TarafiYerlestir(editorler, 0, d, 0, 18, 23, 12, 15);
            TarafiYerlestir(editorler, 40, d, 23, 41, 0, 15, 12);
        }

        /// <summary>
        /// Bir tarafin 40 editorunu doldurur: endeks tarafin d icindeki ilk yeri, karsi karsi tarafinki, ri / rc
        /// gostergelerin reaktif uclusunun endekse gore yeri.
        /// </summary>
        private static void TarafiYerlestir(object[] e, int ilk, List<string> d, int endeks, int demand, int karsi, int ri, int rc)
        {
            for (int i = 0; i < 18; i++)
                Yaz(e[ilk + i], Deger(d[endeks + i]), 0);
            for (int i = 0; i < 3; i++)
            {
                string[] degerTarih = d[demand + i].Split('\n');
                Yaz(e[ilk + 18 + i], Deger(degerTarih[0]), 0);
                Yaz(e[ilk + 21 + i], degerTarih.Length > 1 ? degerTarih[1] : "", 0);
            }
            double aktif = Sayi(d[endeks]) - Sayi(d[endeks + 1]);
            int[] reaktifler = { ri, rc };
            for (int g = 0; g < 2; g++)
            {
                double reaktif = Sayi(d[endeks + reaktifler[g]]) - Sayi(d[endeks + reaktifler[g] + 1]);
                double oran = aktif > 0 ? Math.Round(100 * reaktif / aktif, 2) : 0;
                Yaz(e[ilk + 24 + 2 * g], "", oran);
                Yaz(e[ilk + 25 + 2 * g], oran.ToString("0.00", CultureInfo.InvariantCulture) + " %", 0);
            }
            for (int t = 0; t < 4; t++)
            {
                Yaz(e[ilk + 28 + t], Net(d[endeks + 3 * t], d[karsi + 3 * t]), 0);
                Yaz(e[ilk + 32 + t], Net(d[endeks + 3 * t + 2], d[karsi + 3 * t + 2]), 0);
            }
            // 5.8.0 - 7.8.0, 8.8.0 - 6.8.0 (veris tarafinda 6.8.0 - 8.8.0, 7.8.0 - 5.8.0)
            for (int r = 0; r < 2; r++)
            {
                Yaz(e[ilk + 36 + r], Net(d[endeks + 12 + 3 * r], d[karsi + 15 - 3 * r]), 0);
                Yaz(e[ilk + 38 + r], Net(d[endeks + 14 + 3 * r], d[karsi + 17 - 3 * r]), 0);
            }
        }

        private static string Net(string cekis, string veris)
        {
            if (cekis.Length == 0 || veris.Length == 0) return "";
            return (Sayi(cekis) - Sayi(veris)).ToString("0.000", CultureInfo.InvariantCulture);
        }

        /// <summary>"012345.678*kWh" -> "012345.678"</summary>
        private static string Deger(string okunan)
        {
            return okunan.Split('*')[0];
        }

        private static double Sayi(string okunan)
        {
            double sonuc;
            double.TryParse(Deger(okunan.Split('\n')[0]), NumberStyles.Float, CultureInfo.InvariantCulture, out sonuc);
            return sonuc;
        }

        private static void Yaz(object editor, string metin, double gostergeDegeri)
        {
            GaugeControl gosterge = editor as GaugeControl;
            if (gosterge != null)
                ((CircularGauge)gosterge.Gauges[0]).Scales[0].Value = (float)gostergeDegeri;
            else
                ((Control)editor).Text = metin;
        }

        /// <summary>
        /// Parametrelerin tarif ettigi TCP baglantisini ya da seri portu acar, akisini ve fiziksel adresi verir; bekleme sureleri ms.
        /// Seri: [0] port, [1] fiziksel adres, [2] baud, [3] SerialPort. ETH/GPRS: [0] ip, [1] port, [2] fiziksel adres.
        /// </summary>
        internal static Stream BaglantiAc(HaberlesmeTipi haberlesmeTipi, object[] parametreler, int tcpBekleme, int seriBekleme,
            ref TcpClient tcpClient, ref SerialPort serialPort, out string adres)
        {
            if (haberlesmeTipi == HaberlesmeTipi.ETH || haberlesmeTipi == HaberlesmeTipi.GPRS)
            {
                tcpClient = new TcpClient((string)parametreler[0], Convert.ToInt32((string)parametreler[1]));
                tcpClient.ReceiveTimeout = tcpBekleme;
                adres = (string)parametreler[2];
                return tcpClient.GetStream();
            }
            serialPort = (SerialPort)parametreler[3];
            serialPort.Close();
            serialPort.PortName = (string)parametreler[0];
            serialPort.BaudRate = (int)parametreler[2];
            serialPort.ReadTimeout = seriBekleme;
            serialPort.Open();
            serialPort.DiscardInBuffer();
            adres = (string)parametreler[1];
            return serialPort.BaseStream;
        }

        internal static void BaglantiyiKes(TcpClient tcpClient, SerialPort serialPort)
        {
            if (tcpClient != null) tcpClient.Close();
            if (serialPort != null && serialPort.IsOpen) serialPort.Close();
        }

        private delegate void MemoEditeYazDelegate(MemoEdit z, string yazilacak, MemoEditeYazmaSekli sekil);

        /// <summary>
        /// Memoya bir satir yazar: Duz ise sona, Ters ise basa. Bos memonun ilk satiri dogrudan doldurulur.
        /// </summary>
        private static void MemoEditeYaz(MemoEdit z, string yazilacak, MemoEditeYazmaSekli sekil)
        {
            if (z.InvokeRequired)
            {
                z.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), z, yazilacak, sekil);
                return;
            }
            List<string> satirlar = new List<string>(z.Lines);
            if (satirlar.Count == 1 && satirlar[0].Length == 0) satirlar.Clear();
            if (sekil == MemoEditeYazmaSekli.Ters) satirlar.Insert(0, yazilacak);
            else satirlar.Add(yazilacak);
            z.Lines = satirlar.ToArray();
        }

        /// <summary>
        /// ITRON/Actaris sayacin endeksini DLMS ile okur (sifre ile). Memo IEC readout duzeninde yazilir: 0. satir islem tarihi,
        /// 4. satir "/SLB5" ve seri no, 5. satir fiziksel adres, 6. satirdan (STX ile baslar) "!" satirina kadar okunan degerler.
        /// </summary>
        public bool EndeksOkuActaris(MemoEdit z, HaberlesmeTipi haberlesmeTipi, object[] parametreler, string sifre)
        {
            Actaris actaris = new Actaris();
            MemoEditeYaz(z, string.Format("{0}{1})", sIslemTarihi, DateTime.Now), MemoEditeYazmaSekli.Duz);
            return ActarisSayacaLoginOl(ref actaris, ref z, haberlesmeTipi, parametreler, sifre, MemoEditeYazmaSekli.Duz)
                && DLMSEndeksOku(z, actaris, haberlesmeTipi, parametreler, "SLB");
        }

        /// <summary>
        /// Landis &amp; Gyr sayacin endeksini DLMS ile okur (sifresiz); memo EndeksOkuActaris'teki gibi, kimlik "/LGZ5".
        /// </summary>
        public bool EndeksOkuLandis(MemoEdit z, HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {
            Landis landis = new Landis();
            MemoEditeYaz(z, string.Format("{0}{1})", sIslemTarihi, DateTime.Now), MemoEditeYazmaSekli.Duz);
            return LandisSayacaLoginOl(ref landis, ref z, haberlesmeTipi, parametreler, MemoEditeYazmaSekli.Duz)
                && DLMSEndeksOku(z, landis, haberlesmeTipi, parametreler, "LGZ");
        }

        /// <summary>
        /// Actaris sayaca baglanir ve sifre ile oturum acar; olmazsa memoya yazar, baglantiyi kapatir ve false doner.
        /// </summary>
        internal bool ActarisSayacaLoginOl(ref Actaris actaris, ref MemoEdit z, HaberlesmeTipi haberlesmeTipi, object[] parametreler, string sifre, MemoEditeYazmaSekli sekil)
        {
            return DLMSSayacaLoginOl(actaris, z, haberlesmeTipi, parametreler, sifre, sekil);
        }

        /// <summary>
        /// Landis sayaca baglanir ve sifresiz oturum acar; olmazsa memoya yazar, baglantiyi kapatir ve false doner.
        /// </summary>
        internal bool LandisSayacaLoginOl(ref Landis landis, ref MemoEdit z, HaberlesmeTipi haberlesmeTipi, object[] parametreler, MemoEditeYazmaSekli sekil)
        {
            return DLMSSayacaLoginOl(landis, z, haberlesmeTipi, parametreler, null, sekil);
        }

        public void VerileriYerlestirActaris(object[] editorler)
        {
            VerileriYerlestir(editorler);
        }

        public void VerileriYerlestirLandis(object[] editorler)
        {
            VerileriYerlestir(editorler);
        }

        private bool DLMSSayacaLoginOl(DLMSSayaci sayac, MemoEdit z, HaberlesmeTipi haberlesmeTipi, object[] parametreler, string sifre, MemoEditeYazmaSekli sekil)
        {
            MemoEditeYaz(z, sBaglaniliyor, sekil);
            try
            {
                sayac.SayacaBaglan(haberlesmeTipi, parametreler, sifre);
            }
            catch (Exception hata)
            {
                if (sayac.HDLCBagli)
                {
                    MemoEditeYaz(z, sBaglandi, sekil);
                    MemoEditeYaz(z, sSayacaLoginOlunamadi, sekil);
                }
                else
                {
                    MemoEditeYaz(z, sBaglanamadi, sekil);
                    MemoEditeYaz(z, hata.Message, sekil);
                }
                try
                {
                    sayac.SayaclaBaglantiyiKes(haberlesmeTipi);
                }
                catch (Exception)
                {
                }
                return false;
            }
            MemoEditeYaz(z, sBaglandi, sekil);
            MemoEditeYaz(z, sSayacaLoginOlundu, sekil);
            return true;
        }

        /// <summary>
        /// Oturum acilmis DLMS sayacin endeks satirlarini okur, memoya readout duzeninde yazar ve degerleri saklar.
        /// </summary>
        private bool DLMSEndeksOku(MemoEdit z, DLMSSayaci sayac, HaberlesmeTipi haberlesmeTipi, object[] parametreler, string uretici)
        {
            bool ethernet = haberlesmeTipi == HaberlesmeTipi.ETH || haberlesmeTipi == HaberlesmeTipi.GPRS;
            try
            {
                List<string> satirlar = sayac.EndeksSatirlariOku();
                sayac.SayaclaBaglantiyiKes(haberlesmeTipi);
                MemoEditeYaz(z, "/" + uretici + "5" + satirlar[0].Substring(6, satirlar[0].Length - 7), MemoEditeYazmaSekli.Duz);
                MemoEditeYaz(z, "HDLC " + (ethernet ? parametreler[2] : parametreler[1]), MemoEditeYazmaSekli.Duz);
                satirlar[0] = IECDriver.STX + satirlar[0];
                satirlar.Add("!");
                foreach (string satir in satirlar)
                    MemoEditeYaz(z, satir, MemoEditeYazmaSekli.Duz);
                okunanEndeksDegerleri = SayacVeriIslemleri.OkunanEndeksDegerleriniDuzenle(satirlar);
                return true;
            }
            catch (Exception hata)
            {
                MemoEditeYaz(z, sOkunurkenHataOlustu, MemoEditeYazmaSekli.Duz);
                MemoEditeYaz(z, hata.Message, MemoEditeYazmaSekli.Duz);
                try
                {
                    sayac.SayaclaBaglantiyiKes(haberlesmeTipi);
                }
                catch (Exception)
                {
                }
                return false;
            }
        }
    }
}
