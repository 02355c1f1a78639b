/*
 * Reads IEC meters over ETH, either from the MeterStandIn meter server or from one-connection fake
 * meters that the test scripts itself. The cases are a full index read with its placement into
 * editors, a port nobody listens on, a session end that gets no answer, and a block with a wrong
 * BCC. Two parsing helpers are also checked directly. DilDosyasi and Gosterge are shared with
 * DlmsTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using Xunit;

namespace ReadY.Tests
{
    public class EndeksOkuTests
    {
        // the language file the build ships next to the program
        internal static string DilDosyasi()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dilpaketi/diller.xml");
        }

        static object[] Eth(int port)
        {
            // An empty physical address and only ip and port are varied; the other fields match
            // the DLMS tests.
            return new object[] { "127.0.0.1", port.ToString(), "", false, 9600, 0, "12345678" };
        }

        internal static object Gosterge()
        {
            // There is one circular gauge with one arc scale, because the test reads
            // Gauges[0].Scales[0].Value.
            var gauge = new CircularGauge();
            gauge.Scales.Add(new ArcScaleComponent());
            var g = new GaugeControl();
            g.Gauges.Add(gauge);
            return g;
        }

        static int Port(TcpListener l) { return ((IPEndPoint)l.LocalEndpoint).Port; }

        // A meter of the test's own on a loopback port: it takes one connection and `konus` answers on it.
        internal static TcpListener SahteSayac(Action<NetworkStream> konus)
        {
            // Port 0 lets the OS pick a free port. The thread accepts just one client and is a
            // background thread, so a script that never returns does not keep the test process
            // alive.
            var sahte = new TcpListener(IPAddress.Loopback, 0);
            sahte.Start();
            new Thread(() =>
            {
                using (TcpClient c = sahte.AcceptTcpClient())
                    konus(c.GetStream());
            }) { IsBackground = true }.Start();
            return sahte;
        }

        [Fact]
        public void EndeksStandIndenOkunurVeEditorlereYerlesir()
        {
            var meter = MeterStandIn.Program.Start(0, new MeterStandIn.MeterState { Maker = "KHL" });
            try
            {
                var endeks = new EndeksIslemleri("TR", DilDosyasi());
                var z = new MemoEdit();
                Assert.True(endeks.EndeksOku(z, "Kohler", EndeksIslemleri.HaberlesmeTipi.ETH, Eth(Port(meter))));
                string[] satirlar = z.Lines;
                Assert.StartsWith("İşlem Tarihi (", satirlar[0]);
                Assert.StartsWith("/KHL5", satirlar[4]);
                Assert.Equal("\u00020.0.0(12345678)", satirlar[6]);
                Assert.Equal("!", satirlar.Last());

                object[] editorler = Enumerable.Range(0, 80).Select(i =>
                    i == 24 || i == 26 || i == 64 || i == 66 ? Gosterge() :
                    i == 25 || i == 27 || i == 65 || i == 67 ? (object)new Label() : new TextEdit()).ToArray();
                endeks.VerileriYerlestir(editorler);
                Func<int, string> metin = i => ((Control)editorler[i]).Text;
                // Slots 0 to 2 take three index values in the order the meter sends them.
                Assert.Equal(new[] { "012345.678", "011728.394", "011111.110" }, new[] { metin(0), metin(1), metin(2) });
                Assert.Equal("012.345", metin(18));
                Assert.EndsWith("-01,10:15", metin(21));
                Assert.Equal("9.00 %", metin(25));                     // (5.8.0 - EOB) / (1.8.0 - EOB)
                // The gauge at slot 24 shows the same 9 as the percentage text in slot 25.
                Assert.Equal(9f, ((CircularGauge)((GaugeControl)editorler[24]).Gauges[0]).Scales[0].Value);
                Assert.Equal("12024.178", metin(28));                  // 1.8.0 - 2.8.0
                Assert.Equal("000321.500", metin(40));
                // The reverse difference, 321.500 − 12345.678, gives −12024.178.
                Assert.Equal("-12024.178", metin(68));                 // 2.8.0 - 1.8.0
                Assert.Equal("-422.222", metin(76));                   // 6.8.0 - 8.8.0
            }
            finally { meter.Stop(); }
        }

        [Fact]
        public void KimseDinlemiyorsaFalseVeMemoBaglanamadiDer()
        {
            // A free port is found and its listener stopped, so connecting to it is refused.
            var bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            int port = Port(bos);
            bos.Stop();
            var z = new MemoEdit();
            Assert.False(new EndeksIslemleri("TR", DilDosyasi()).EndeksOku(z, "Makel", EndeksIslemleri.HaberlesmeTipi.ETH, Eth(port)));
            Assert.Contains("Bağlanamadı.", z.Lines);
        }

        // a demand line with one bracket pair (no time) keeps its value
        [Fact]
        public void TekParantezliDemantDegeriAlinir()
        {
            // Result index 18 is the 1.6.0 demand value, the same slot the editors show it in.
            List<string> degerler = SayacVeriIslemleri.OkunanEndeksDegerleriniDuzenle(new List<string> { "1.8.0(012345.678)", "1.6.0(012.345)" });
            Assert.Equal("012.345", degerler[18]);
        }

        // an IEC value with no decimal part, and a negative one whose fraction counts against it
        [Fact]
        public void SayiyaCevirTamVeEksiDegerler()
        {
            Assert.Equal(12, IECDriver.SayiyaCevir("12"));
            Assert.Equal(-1.5, IECDriver.SayiyaCevir("-1.5"));
        }

        // a meter that doesn't answer the break (B0): ending the session gives false after its 2 s wait, it doesn't throw
        [Fact]
        public void OturumSonuCevapsizKalirsaFalseDoner()
        {
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort();
            foreach (IECDriver surucu in new IECDriver[] { new Makel(), new Callarex(ref port) })
            {
                // The script reads up to ETX (byte 3) and one byte after it, then stays silent for
                // 5 s. That is longer than the 2 s the driver waits.
                var sahte = SahteSayac(s => { while (s.ReadByte() != 3) { } s.ReadByte(); Thread.Sleep(5000); });
                try
                {
                    // Only ip and port are given; both drivers connect over ETH here.
                    surucu.SayaclaBaglantiKur(EndeksIslemleri.HaberlesmeTipi.ETH, new object[] { "127.0.0.1", Port(sahte).ToString() });
                    Assert.False(surucu.HaberlesmeyiSonlandir());
                }
                finally { sahte.Stop(); }
            }
        }

        [Fact]
        public void BccYanlisBlokReddedilir()
        {
            // STX ... !CRLF ETX ve yanlis BCC gonderen bir sayac
            var sahte = SahteSayac(s =>
            {
                var r = new StreamReader(s, Encoding.ASCII);
                var w = new StreamWriter(s, Encoding.ASCII) { AutoFlush = true };
                r.ReadLine();
                w.Write("/MKL5X\r\n");
                r.ReadLine();
                // The block ends with ETX and a 0x00 that does not match the block's check
                // character.
                w.Write("\u00021.8.0(000001.000*kWh)\r\n!\r\n\u0003\u0000");
                // The socket stays open for 500 ms after the write before the script returns and
                // the client is closed.
                Thread.Sleep(500);
            });
            try
            {
                var z = new MemoEdit();
                Assert.False(new EndeksIslemleri("TR", DilDosyasi()).EndeksOku(z, "Makel", EndeksIslemleri.HaberlesmeTipi.ETH, Eth(Port(sahte))));
                // The BCC error is the last memo line, so the read stopped at the check.
                Assert.Equal("BCC okunurken hata oluştu.", z.Lines.Last());
            }
            finally { sahte.Stop(); }
        }
    }
}
