/*
 * Reads Actaris and Landis DLMS meters over ETH from the MeterStandIn meter server, which each
 * test starts on a loopback port and stops in its finally block. The index tests check the memo
 * text and the slots of an 80-entry editor array that the placement methods fill. The load profile
 * test logs in and then reads the period, the record template and one day of records, in that
 * order. The failure tests cover a wrong physical address and a wrong password. One test drives
 * Form1's retry path through the same field and click helpers Form1Tests uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using MeterStandIn;
using Xunit;
using static ReadY.Tests.Form1Tests;

namespace ReadY.Tests
{
    /// <summary>
    /// Sharing the collection with Form1Tests keeps xUnit from running these tests in parallel with
    /// the ones that copy files into the program folder, because one test here opens Form1 on those
    /// files.
    /// </summary>
    [Collection("Program klasoru")]
    public class DlmsTests
    {
        // ETH: [0] ip, [1] port, [2] fiziksel adres, [3] sabit hiz, [4] hedef baud, [5] bekleme, [6] seri no
        static object[] Eth(System.Net.Sockets.TcpListener meter, string adres)
        {
            // The server is started on port 0, so its real port is read back from the listener.
            // The serial 12345678 is the one the meter reports in its 0.0.0 line.
            return new object[] { "127.0.0.1", ((IPEndPoint)meter.LocalEndpoint).Port.ToString(), adres, false, 9600, 0, "12345678" };
        }

        /// <summary>
        /// Each address is the serial's last four digits, plus 1000 for Landis: 5678 + 1000 = 6678.
        /// Each identity line carries the maker's own prefix.
        /// </summary>
        [Theory]
        [InlineData("Actaris", "5678", "/SLB512345678")]
        [InlineData("Landis", "6678", "/LGZ512345678")]
        public void EndeksOkunurVeEditorlereYerlesir(string sayacTipi, string adres, string kimlik)
        {
            var meter = MeterStandIn.Program.Start(0, new MeterState());
            try
            {
                var endeks = new EndeksIslemleri("TR", EndeksOkuTests.DilDosyasi());
                var z = new MemoEdit();
                // Slots 24, 26, 64 and 66 hold gauges and the slot after each holds a Label. All
                // other slots are TextEdits, laid out the same way as in EndeksOkuTests.
                object[] editorler = Enumerable.Range(0, 80).Select(i =>
                    i == 24 || i == 26 || i == 64 || i == 66 ? EndeksOkuTests.Gosterge() :
                    i == 25 || i == 27 || i == 65 || i == 67 ? (object)new Label() : new TextEdit()).ToArray();
                if (sayacTipi == "Actaris")
                {
                    // The last argument is the password: 12345678 logs in, while 00000000 is
                    // refused in the wrong-password test.
                    Assert.True(endeks.EndeksOkuActaris(z, EndeksIslemleri.HaberlesmeTipi.ETH, Eth(meter, adres), "12345678"));
                    endeks.VerileriYerlestirActaris(editorler);
                }
                else
                {
                    Assert.True(endeks.EndeksOkuLandis(z, EndeksIslemleri.HaberlesmeTipi.ETH, Eth(meter, adres)));
                    endeks.VerileriYerlestirLandis(editorler);
                }
                string[] satirlar = z.Lines;
                Assert.StartsWith("İşlem Tarihi (", satirlar[0]);
                Assert.Equal(kimlik, satirlar[4]);
                Assert.Equal("\u00020.0.0(12345678)", satirlar[6]);
                Assert.Equal("!", satirlar.Last());
                Func<int, string> metin = i => ((Control)editorler[i]).Text;
                Assert.Equal("012345.678", metin(0));
                Assert.Equal("002345.378", metin(9));                  // 1.8.3
                Assert.Equal("012.345", metin(18));
                Assert.EndsWith("-01,10:15", metin(21));
                // Slot 0's 1.8.0 value minus slot 40's value gives the difference: 12345.678 −
                // 321.500 = 12024.178.
                Assert.Equal("12024.178", metin(28));                  // 1.8.0 - 2.8.0
                Assert.Equal("000321.500", metin(40));
                Assert.Equal("001.234", metin(58));                    // 2.6.0
            }
            finally { meter.Stop(); }
        }

        // The ETH page's read of a Landis meter at a wrong physical address: the first try gets no answer, the retry takes
        // the Landis address (the serial's last four digits + 1000) and reads it as Landis, although the stand-in holds a
        // password. The page and the DLMS right (bit 27) as a licence with DLMS reading gives them (Form1Tests' set-up).
        [Fact]
        public void LandisYanlisFizikselAdresteLandisAdresiyleYenidenOkunur()
        {
            // Constructing Form1Tests copies the program's files into place, and Dispose in the
            // finally block takes them away again.
            var dosyalar = new Form1Tests();
            var meter = MeterStandIn.Program.Start(0, new MeterState());
            Form1 f = Ac();
            try
            {
                typeof(Form1).GetField("yetkiSeviyesi", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, 1 << 27);
                Alan<RibbonPage>(f, "ribbonPageETHGPRS").Visible = true;
                Alan<RibbonControl>(f, "ribbonControlMain").SelectedPage = Alan<RibbonPage>(f, "ribbonPageETHGPRS");
                Tikla(f, "barCheckItemETH");
                SayacBilgileri(f, "Trafo", "Landis", ((IPEndPoint)meter.LocalEndpoint).Port);
                Duzen(f, "barEditItemPhysicalAddressETH").EditValue = "4321";
                Tikla(f, "barButtonItemFastOku");
                // Bekle polls up to 1500 × 20 ms, which is 30 s, for the reading thread t to end.
                // DoEvents then runs pending UI work before the editors are read.
                Bekle(() => !Alan<Thread>(f, "t").IsAlive);
                Application.DoEvents();
                Assert.Contains("/LGZ512345678", Alan<MemoEdit>(f, "z").Lines);
                Assert.Equal("012345.678", Alan<TextEdit>(f, "textEditMevcut180").Text);
            }
            finally { f.Close(); meter.Stop(); dosyalar.Dispose(); }
        }

        [Theory]
        [InlineData("Actaris", "5678")]
        [InlineData("Landis", "6678")]
        public void BirGununYukProfiliOkunur(string sayacTipi, string adres)
        {
            // The state is kept so the test can take its clock and its profile values as the
            // expected results.
            var state = new MeterState();
            var meter = MeterStandIn.Program.Start(0, state);
            try
            {
                var endeks = new EndeksIslemleri("TR", EndeksOkuTests.DilDosyasi());
                var z = new MemoEdit();
                var tip = EndeksIslemleri.HaberlesmeTipi.ETH;
                DLMSSayaci sayac;
                if (sayacTipi == "Actaris")
                {
                    Actaris actaris = new Actaris();
                    Assert.True(endeks.ActarisSayacaLoginOl(ref actaris, ref z, tip, Eth(meter, adres), "12345678", EndeksIslemleri.MemoEditeYazmaSekli.Ters));
                    sayac = actaris;
                }
                else
                {
                    Landis landis = new Landis();
                    Assert.True(endeks.LandisSayacaLoginOl(ref landis, ref z, tip, Eth(meter, adres), EndeksIslemleri.MemoEditeYazmaSekli.Ters));
                    sayac = landis;
                }
                // The default meter state has a 15-minute profile period. The template read must
                // come before the query.
                Assert.Equal(15, sayac.YukProfiliPeriyodunuOku());
                sayac.YukProfiliKayitSablonOku();
                var kayitlar = new List<YukProfiliKaydi>();
                DateTime bugun = state.Now.Date;
                // Asking for 1 day before today returns records stamped at the end of each
                // interval. The span runs from 00:15 two days ago to 00:00 yesterday, which is 24
                // h / 15 min = 96 records.
                Assert.True(sayac.YukProfiliSor(1, bugun, ref kayitlar, 15));
                sayac.SayaclaBaglantiyiKes(tip);

                Assert.Equal(96, kayitlar.Count);                       // 2 gun once 00:15 .. dun 00:00
                DateTime ilk = bugun.AddDays(-2).AddMinutes(15);
                Assert.Equal(ilk, kayitlar[0].KayitTarihi);
                Assert.Equal(bugun.AddDays(-1), kayitlar[95].KayitTarihi);
                // Records fall at 00:15, 00:30 and 00:45, so index 2 is ilk + 30 minutes. Actaris
                // and Landis put the same four values into differently named fields.
                double[] v = state.ProfileValues(ilk.AddMinutes(30));
                YukProfiliKaydi k = kayitlar[2];
                if (sayacTipi == "Actaris")
                    Assert.Equal(new[] { v[0], v[1], v[2], v[3] }, new[] { k.ImpActiveIndex, k.ExpActiveIndex, k.ImpInductiveIndex, k.ExpCapacitiveIndex });
                else
                    Assert.Equal(new[] { v[0], v[1], v[2], v[3] }, new[] { k.IMPAktifEnerjiAvrg, k.EXPAktifEnerjiAvrg, k.IMPReaktifEnerjiAvrg, k.EXPReaktifEnerjiAvrg });
            }
            finally { meter.Stop(); }
        }

        [Fact]
        public void YanlisFizikselAdresVeYanlisSifre()
        {
            var meter = MeterStandIn.Program.Start(0, new MeterState());
            try
            {
                var endeks = new EndeksIslemleri("TR", EndeksOkuTests.DilDosyasi());
                var z = new MemoEdit();
                Assert.False(endeks.EndeksOkuActaris(z, EndeksIslemleri.HaberlesmeTipi.ETH, Eth(meter, "1234"), "12345678"));
                Assert.True(Actaris.BaglantiHatasiFizikselAdrestenOlabilir);
                Assert.Equal("Bağlanamadı.", z.Lines[2]);

                z = new MemoEdit();
                // With the right address the connection succeeds and only the login fails, so the
                // memo reports the connection before the login error.
                Assert.False(endeks.EndeksOkuActaris(z, EndeksIslemleri.HaberlesmeTipi.ETH, Eth(meter, "5678"), "00000000"));
                Assert.False(Actaris.BaglantiHatasiFizikselAdrestenOlabilir);
                Assert.Equal(new[] { "Bağlandı.", "Sayaca login olunamadı." }, z.Lines.Skip(2));
            }
            finally { meter.Stop(); }
        }
    }
}
