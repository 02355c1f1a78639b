using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using DrariNix.EzHdlc;
using DrariNix.XmlPdu;
using DrariNix.XmlPdu.Infra;

namespace ReadY
{
    /// <summary>
    /// DLMS/COSEM sayaclarin (ITRON/Actaris, Landis &amp; Gyr) ortak islemleri: HDLC (DrariNix.EzHdlc) baglantisi,
    /// istekler XmlPduInterface.XmlToPdu ile kurulur, cevaplar PduToXml ile okunur.
    /// </summary>
    abstract class DLMSSayaci
    {
        /// <summary>1.0.99.1.0.255 yuk profili (sinif 7)</summary>
        const string YukProfiliObis = "0100630100FF";
        /// <summary>0.0.1.0.0.255 saat (sinif 8)</summary>
        const string SaatObis = "0000010000FF";

        private HDLCProtocol hdlc;
        private TcpClient tcpClient;
        private SerialPort serialPort;

        /// <summary>Yuk profili kayit sablonu: her sutunun OBIS kodu ve degerin 10 ussu (scaler, k birimine)</summary>
        private List<string> kayitSablonu = new List<string>();
        private List<int> kayitUsleri = new List<int>();

        /// <summary>HDLC istemci adresi</summary>
        private ushort istemciAdresi;

        /// <summary>
        /// Son baglantida sayac denenen fiziksel adreste cevap vermediyse true: cagiran baska adresle tekrar dener.
        /// </summary>
        public static bool BaglantiHatasiFizikselAdrestenOlabilir;

        protected DLMSSayaci(ushort istemciAdresi)
        {
            this.istemciAdresi = istemciAdresi;
        }

        /// <summary>
        /// Parametrelerin tarif ettigi port ya da TCP uzerinden sayaca HDLC ile baglanir ve oturum acar (AARQ / AARE).
        /// Seri: [0] port, [1] fiziksel adres, [2] baud, [3] SerialPort. ETH/GPRS: [0] ip, [1] port, [2] fiziksel adres.
        /// sifre null ise sifresiz (en dusuk guvenlik), degilse dusuk seviye guvenlik (LLS) ile.
        /// </summary>
        public void SayacaBaglan(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler, string sifre)
        {
            string fizikselAdres;

            BaglantiHatasiFizikselAdrestenOlabilir = false;
            Stream akis = EndeksIslemleri.BaglantiAc(haberlesmeTipi, parametreler, 3000, 500, ref tcpClient, ref serialPort, out fizikselAdres);

            HDLCParameters hdlcParametreleri = new HDLCParameters();
            hdlcParametreleri.ClientMACAddress = istemciAdresi;
            hdlcParametreleri.ServerAddressSize = 4;
            hdlcParametreleri.ServerUpperMACAddressValue = 1;
            hdlcParametreleri.ServerLowerMACAddressValue = Convert.ToUInt16(fizikselAdres);
            hdlc = new HDLCProtocol(hdlcParametreleri, akis);
            try
            {
                hdlc.Connect();
            }
            catch (Exception)
            {
                // sayac bu adreste SNRM'ye cevap vermedi
                BaglantiHatasiFizikselAdrestenOlabilir = true;
                throw;
            }

            string guvenlik = "";
            if (sifre != null)
                guvenlik = "<SenderACSERequirements Value=\"1\" /><MechanismName Value=\"LOW_SECURITY\" /><CallingAuthenticationValue Value=\""
                    + Misc.visibleStrtoHexStr(new StringBuilder(sifre)) + "\" />";
            XmlDocument aare = Gonder("<AssociationRequest><ApplicationContextName Value=\"LN\" />" + guvenlik
                + "<InitiateRequest><ProposedDlmsVersionNumber Value=\"06\" /><ProposedConformance><ConformanceBit Name=\"Get\" />"
                + "<ConformanceBit Name=\"SelectiveAccess\" /></ProposedConformance><ProposedMaxPduSize Value=\"FFFF\" /></InitiateRequest>"
                + "</AssociationRequest>");
            XmlNode sonuc = aare.SelectSingleNode("//AssociationResult");
            if (sonuc == null || sonuc.Attributes["Value"].Value != "00")
                throw new Exception("Sayac oturumu reddetti (AARE)");
        }

        /// <summary>
        /// HDLC baglantisi kurulu mu (oturum acilamasa da)
        /// </summary>
        public bool HDLCBagli
        {
            get { return hdlc != null && hdlc.State == HDLCProtocolState.NRM; }
        }

        /// <summary>
        /// Oturumu kapatir (RLRQ), HDLC baglantisini keser (DISC) ve portu / TCP baglantisini kapatir.
        /// </summary>
        public void SayaclaBaglantiyiKes(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi)
        {
            try
            {
                if (HDLCBagli)
                {
                    Gonder("<ReleaseRequest></ReleaseRequest>");
                    hdlc.Disconnect();
                }
            }
            finally
            {
                EndeksIslemleri.BaglantiyiKes(tcpClient, serialPort);
            }
        }

        /// <summary>
        /// Endeks okumasi: seri no, saat, enerji registerlari (deger * 10^scaler) ve demandlar (yakalama zamanlari ile),
        /// IEC readout satirlari olarak ("1.8.0(012345.678*kWh)"), sayacin tutmadigi registerlar atlanir.
        /// </summary>
        public List<string> EndeksSatirlariOku()
        {
            List<string> satirlar = new List<string>();
            CultureInfo inv = CultureInfo.InvariantCulture;

            satirlar.Add("0.0.0(" + Encoding.ASCII.GetString(HexByte(Oku(1, "0000600100FF", 2))) + ")");
            DateTime saat = TarihSaat(Oku(8, SaatObis, 2));
            satirlar.Add("0.9.1(" + saat.ToString("HH:mm:ss", inv) + ")");
            satirlar.Add("0.9.2(" + saat.ToString("yy-MM-dd", inv) + ")");
            foreach (string kod in new string[] { "1.8.0", "1.8.1", "1.8.2", "1.8.3", "1.8.4", "2.8.0", "2.8.1", "2.8.2", "2.8.3", "2.8.4",
                "5.8.0", "6.8.0", "7.8.0", "8.8.0", "1.6.0", "2.6.0" })
            {
                string[] cde = kod.Split('.');
                bool demand = cde[1] == "6";
                int sinif = demand ? 4 : 3;
                string obis = string.Format("0100{0:X2}{1:X2}{2:X2}FF", int.Parse(cde[0]), int.Parse(cde[1]), int.Parse(cde[2]));
                XmlNode deger = Oku(sinif, obis, 2);
                if (deger == null)
                    continue;
                string birim = (cde[0] == "1" || cde[0] == "2" ? "*kW" : "*kvar") + (demand ? "" : "h");
                string satir = kod + "(" + Olcekle(Sayi(deger), Us(sinif, obis)).ToString(demand ? "000.000" : "000000.000", inv) + birim + ")";
                if (demand)
                    satir += "(" + TarihSaat(Oku(sinif, obis, 5)).ToString("yy-MM-dd,HH:mm", inv) + ")";
                satirlar.Add(satir);
            }
            return satirlar;
        }

        /// <summary>
        /// Yuk profili kayit periyodu (dakika).
        /// </summary>
        public int YukProfiliPeriyodunuOku()
        {
            return (int)Sayi(Oku(7, YukProfiliObis, 4)) / 60;
        }

        /// <summary>
        /// Yuk profilinin kayit sablonunu (capture objects) ve sutunlarin carpanlarini okur; kayitlar sutun sutun bununla okunur.
        /// </summary>
        public void YukProfiliKayitSablonOku()
        {
            kayitSablonu.Clear();
            kayitUsleri.Clear();
            foreach (XmlNode nesne in Oku(7, YukProfiliObis, 3).ChildNodes)
            {
                int sinif = (int)Sayi(nesne.ChildNodes[0]);
                string obis = nesne.ChildNodes[1].Attributes["Value"].Value;
                kayitSablonu.Add(obis);
                kayitUsleri.Add(sinif == 3 || sinif == 4 ? Us(sinif, obis) : 0);
            }
        }

        /// <summary>
        /// OkumaBaslamaTarihi'nden gunOnce gun onceki bir gunun yuk profili kayitlarini tarih araligi ile (range selective access) okur.
        /// Saat sutunu bos gelen kayit bir oncekinden periyot dakika sonradir.
        /// </summary>
        public bool YukProfiliSor(int gunOnce, DateTime baslangic, ref List<YukProfiliKaydi> kayitlar, int periyot)
        {
            DateTime ilk = baslangic.AddHours(-23).AddMinutes(-59).AddDays(-gunOnce);
            DateTime son = ilk.AddDays(1);
            XmlNode tampon = Oku(7, YukProfiliObis, 2, "<AccessSelection><AccessSelector Value=\"01\" /><AccessParameters><Structure Qty=\"04\" >"
                + "<Structure Qty=\"04\" ><LongUnsigned Value=\"0008\" /><OctetString Value=\"" + SaatObis + "\" /><Integer Value=\"02\" />"
                + "<LongUnsigned Value=\"0000\" /></Structure><OctetString Value=\"" + TarihSaatHex(ilk) + "\" />"
                + "<OctetString Value=\"" + TarihSaatHex(son) + "\" /><Array Qty=\"00\" ></Array></Structure></AccessParameters></AccessSelection>");
            if (tampon == null)
                return false;

            DateTime kayitZamani = ilk;
            foreach (XmlNode satir in tampon.ChildNodes)
            {
                YukProfiliKaydi kayit = new YukProfiliKaydi();
                for (int i = 0; i < satir.ChildNodes.Count && i < kayitSablonu.Count; i++)
                {
                    XmlNode deger = satir.ChildNodes[i];
                    if (kayitSablonu[i] == SaatObis)
                    {
                        kayitZamani = deger.Name == "OctetString" ? TarihSaat(deger) : kayitZamani.AddMinutes(periyot);
                        kayit.KayitTarihi = kayitZamani;
                    }
                    else if (deger.Attributes["Value"] != null)
                        KayitDegeriYaz(kayit, kayitSablonu[i], Olcekle(Sayi(deger), kayitUsleri[i]));
                }
                kayitlar.Add(kayit);
            }
            return true;
        }

        /// <summary>
        /// Yuk profilinin bir sutununu (OBIS kodu, hex) kaydin ilgili alanina yazar.
        /// </summary>
        protected abstract void KayitDegeriYaz(YukProfiliKaydi kayit, string obis, double deger);

        /// <summary>
        /// Register degerinin 10 ussu: scaler, W / VA / var / Wh / VAh / varh birimleri k birimine cevrilir (-3).
        /// </summary>
        private int Us(int sinif, string obis)
        {
            XmlNode scalerUnit = Oku(sinif, obis, 3);
            int birim = (int)Sayi(scalerUnit.ChildNodes[1]);
            return (int)Sayi(scalerUnit.ChildNodes[0]) - (birim >= 27 && birim <= 32 ? 3 : 0);
        }

        private static double Olcekle(double sayi, int us)
        {
            return us < 0 ? sayi / Math.Pow(10, -us) : sayi * Math.Pow(10, us);
        }

        /// <summary>
        /// GET-Request-Normal; cevabin Data icerigi, sayac veriyi vermezse (DataAccessResult) null.
        /// </summary>
        private XmlNode Oku(int sinif, string obis, int nitelik, string erisim = "")
        {
            XmlDocument cevap = Gonder(string.Format("<GetRequest><GetRequestNormal><InvokeIdAndPriority Value=\"C1\" /><AttributeDescriptor>"
                + "<ClassId Value=\"{0:X4}\" /><InstanceId Value=\"{1}\" /><AttributeId Value=\"{2:X2}\" /></AttributeDescriptor>{3}"
                + "</GetRequestNormal></GetRequest>", sinif, obis, nitelik, erisim));
            XmlNode data = cevap.SelectSingleNode("//Result/Data");
            if (data == null)
            {
                if (cevap.SelectSingleNode("//Result/DataAccessResult") != null)
                    return null;
                throw new Exception("Beklenmeyen cevap: " + cevap.DocumentElement.Name);
            }
            return data.FirstChild;
        }

        private XmlDocument Gonder(string istek)
        {
            XmlDocument cevap = new XmlDocument();
            cevap.LoadXml(XmlPduInterface.PduToXml(hdlc.SendReceive(XmlPduInterface.XmlToPdu(new StringBuilder(istek)).ToArray())).ToString());
            return cevap;
        }

        private static double Sayi(XmlNode deger)
        {
            string hex = deger.Attributes["Value"].Value;
            long sayi = Convert.ToInt64(hex, 16);
            bool isaretli = deger.Name == "Integer" || deger.Name == "Long" || deger.Name == "DoubleLong";
            if (isaretli && sayi >= 1L << (hex.Length * 4 - 1))
                sayi -= 1L << (hex.Length * 4);
            return sayi;
        }

        private static byte[] HexByte(XmlNode deger)
        {
            return Misc.hexStrToByteArray(new StringBuilder(deger.Attributes["Value"].Value));
        }

        /// <summary>COSEM date-time (12 bayt): yil, ay, gun, haftanin gunu, saat, dakika, saniye, ...; FF belirtilmemis</summary>
        private static DateTime TarihSaat(XmlNode deger)
        {
            byte[] b = HexByte(deger);
            return new DateTime(b[0] << 8 | b[1], b[2], b[3], b[5] == 0xFF ? 0 : b[5], b[6] == 0xFF ? 0 : b[6], b[7] == 0xFF ? 0 : b[7]);
        }

        private static string TarihSaatHex(DateTime t)
        {
            return string.Format("{0:X4}{1:X2}{2:X2}FF{3:X2}{4:X2}{5:X2}00800000", t.Year, t.Month, t.Day, t.Hour, t.Minute, t.Second);
        }
    }
}
