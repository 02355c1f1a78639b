using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using MeterStandIn;
using Xunit;
using static ReadY.Tests.Form1Tests;

namespace ReadY.Tests
{
    // Callarex configuration and tariff (jobs 10, 11) through Form1's buttons, against the meter stand-in, under Xvfb.
    // The window, its files beside the test host and its dialog answering are Form1Tests' (same collection, so the
    // two never hold the window or those files at once). As there, the licence refuses (level 0); the tests show the
    // meter-record and Callarex pages as a licensed user would see them.
    [Collection("Program klasoru")]
    public class CallarexTests : IDisposable
    {
        /// <summary>
        /// Built with each test so that its Dispose runs at that test's end, after the listener has
        /// stopped.
        /// </summary>
        readonly Form1Tests dosyalar = new Form1Tests();
        readonly MeterState sayac = new MeterState { Maker = "CLX" };
        readonly TcpListener meter;

        /// <summary>
        /// Port 0 lets the system pick a free port. The real port is read back from
        /// meter.LocalEndpoint when the meter is recorded.
        /// </summary>
        public CallarexTests() { meter = MeterStandIn.Program.Start(0, sayac); }

        public void Dispose() { meter.Stop(); dosyalar.Dispose(); }

        // Opens the window, records a Callarex ETH meter at the stand-in and picks it on the Callarex page with its password.
        Form1 CallarexSayaciyla()
        {
            Form1 f = Ac();
            // With the licence at level 0, these pages and the ETH toggle would stay hidden, so
            // they are forced visible before they are clicked.
            Alan<RibbonPage>(f, "ribbonPageSayacKayit").Visible = true;
            Alan<RibbonControl>(f, "ribbonControlMain").SelectedPage = Alan<RibbonPage>(f, "ribbonPageSayacKayit");
            Alan<BarItem>(f, "barCheckItemSayacKayitETH").Visibility = BarItemVisibility.Always;
            Tikla(f, "barCheckItemSayacKayitETH");
            SayacBilgileri(f, "Trafo", "Callarex", ((IPEndPoint)meter.LocalEndpoint).Port);
            // Adding the meter raises dialogs; Diyaloglarla answers them so the click does not
            // block.
            Diyaloglarla(() => Tikla(f, "barButtonItemSayacEkle"));
            Alan<RibbonPage>(f, "ribbonPageCallarexKonfigurasyon").Visible = true;
            Alan<RibbonControl>(f, "ribbonControlMain").SelectedPage = Alan<RibbonPage>(f, "ribbonPageCallarexKonfigurasyon");
            Assert.StartsWith("Trafo (Callarex - 12345678 )", (string)Duzen(f, "barEditItemCallarexSayaclar").EditValue);
            Duzen(f, "barEditItemSayacSifresi").EditValue = sayac.Password;
            return f;
        }

        // Clicks a button, answers its dialogs (Yes), waits for the job's thread; returns the dialogs and the memo's lines.
        static List<string> Calistir(Form1 f, string buton)
        {
            // The wait runs inside Diyaloglarla so dialogs raised by the job thread are answered
            // while waiting. Dialog texts therefore come first in the list, before the memo lines.
            List<string> gorulen = Diyaloglarla(() =>
            {
                Tikla(f, buton);
                // Bekle polls until the job thread in field t has finished.
                Bekle(() => !Alan<Thread>(f, "t").IsAlive);
            });
            gorulen.AddRange(Alan<MemoEdit>(f, "z").Lines);
            return gorulen;
        }

        // A meter that closes the connection in the middle of its load-profile answer (before ETX): the read ends.
        [Fact]
        public void ProfilCevabiYarimKalirsaOkumaBiter()
        {
            var sahte = EndeksOkuTests.SahteSayac(s =>
            {
                // The fake meter answers only with STX and an opening bracket, then its script
                // ends.
                while (s.ReadByte() != 3) { }      // the R5 request up to its ETX, then its BCC
                s.ReadByte();
                s.Write(new byte[] { 2, (byte)'(' }, 0, 2);
            });
            try
            {
                SerialPort port = new SerialPort();
                Callarex callarex = new Callarex(ref port);
                callarex.SayaclaBaglantiKur(EndeksIslemleri.HaberlesmeTipi.ETH, new object[] { "127.0.0.1", ((IPEndPoint)sahte.LocalEndpoint).Port.ToString() });
                List<YukProfiliKaydi> kayitlar = new List<YukProfiliKaydi>();
                // A thrown exception is turned into false, so both a false result and an error
                // pass. The 10 s Wait fails the test if the read hangs instead.
                Task<bool> okuma = Task.Run(() => { try { return callarex.YukProfiliSor(1, DateTime.Today, ref kayitlar); } catch (Exception) { return false; } });
                Assert.True(okuma.Wait(10000));
                Assert.False(okuma.Result);
            }
            finally { sahte.Stop(); }
        }

        // A meter that sends its heartbeat ("\r\n> ") before its answer: the answer is read with the same 600 ms wait, not the 19 s one.
        [Fact]
        public void HeartbeatSonrasiCevapKisaBeklemeyleOkunur()
        {
            var sahte = EndeksOkuTests.SahteSayac(s =>
            {
                while (s.ReadByte() != 10) { }      // the acknowledgement up to its LF
                s.Write(new byte[] { 13, 10, (byte)'>', (byte)' ' }, 0, 4);
                Thread.Sleep(900);
                s.Write(new byte[] { 2, (byte)'!', 13, 10, 3, 0 }, 0, 6);
                // Holding the connection open for 25 s means a 19 s wait would show up as elapsed
                // time, rather than ending early on a closed socket.
                Thread.Sleep(25000);
            });
            try
            {
                SerialPort port = new SerialPort();
                Callarex callarex = new Callarex(ref port);
                object[] parametreler = { "127.0.0.1", ((IPEndPoint)sahte.LocalEndpoint).Port.ToString(), "", false, 9600, 0 };
                callarex.SayaclaBaglantiKur(EndeksIslemleri.HaberlesmeTipi.ETH, parametreler);
                var sure = System.Diagnostics.Stopwatch.StartNew();
                callarex.IlkCevapOnaylama("/CLX5CLX", EndeksIslemleri.HaberlesmeTipi.ETH, parametreler);
                // The 10 s bound sits well below the 19 s wait, so only the short wait passes.
                Assert.InRange(sure.ElapsedMilliseconds, 0, 10000);
            }
            finally { sahte.Stop(); }
        }

        /// <summary>
        /// Each job must leave these buttons enabled again once its thread ends.
        /// </summary>
        static void ButonlarAcik(Form1 f)
        {
            foreach (string b in new[] { "barButtonItemTarihSetEt", "barButtonItemSifreSetEt", "barButtonItemTarifeOku", "barButtonItemFastOku" })
                Assert.True(Alan<BarItem>(f, b).Enabled, b);
        }

        [Fact]
        public void TarihSaatSifreDemandPeriyoduSayacaYazilirManuelResetOnaylanir()
        {
            Form1 f = CallarexSayaciyla();
            try
            {
                Alan<CheckEdit>(f, "checkEditSistemZamani").Checked = false;
                Alan<DateEdit>(f, "dateEdit1").DateTime = new DateTime(2031, 11, 27);
                Assert.Contains(Metin("CallarexKonfigurasyon_sKonfigurasyonBasariylaTamamlandi"), Calistir(f, "barButtonItemTarihSetEt"));
                Assert.Equal(new DateTime(2031, 11, 27), sayac.Now.Date);
                ButonlarAcik(f);

                TimeSpan saat = new TimeSpan(9, 5, 7);
                Alan<TimeEdit>(f, "timeEdit").Time = DateTime.Today + saat;
                Calistir(f, "barButtonItemSaatSetEt");
                // sayac.Now keeps running after the write, so the window allows 30 s for the job's
                // own duration.
                Assert.InRange(sayac.Now.TimeOfDay, saat, saat.Add(TimeSpan.FromSeconds(30)));
                // Writing the time must keep the date written just before.
                Assert.Equal(new DateTime(2031, 11, 27), sayac.Now.Date);

                Alan<CheckEdit>(f, "checkEditSifreTanimlama").Checked = true;
                Alan<TextEdit>(f, "textBoxYeniSifre").Text = "87654321";
                Alan<TextEdit>(f, "textBoxYeniSifreTekrar").Text = "87654321";
                Calistir(f, "barButtonItemSifreSetEt");
                Assert.Equal("87654321", sayac.Password);

                // The meter now holds the new password, so the form must send it; the
                // wrong-password test shows a stale one is refused.
                Duzen(f, "barEditItemSayacSifresi").EditValue = "87654321";
                Alan<CheckEdit>(f, "checkEditPeriyodSecimi").Checked = true;
                Alan<ComboBoxEdit>(f, "comboBoxDemandPeriyodSecimi").SelectedItem = "30";
                Calistir(f, "barButtonItemDemandPeriyodSetEt");
                Assert.Equal(30, sayac.DemandPeriod);

                Assert.Contains(Metin("CallarexKonfigurasyon_sManuelResetYapildi"), Calistir(f, "barButtonItemManuelReset"));
                Assert.Equal(3, sayac.ResetCount);
                ButonlarAcik(f);

                MemoEdit z = Alan<MemoEdit>(f, "z");   // the caret moved back: a new line still goes to the end
                z.SelectionStart = 0;
                // MemoEditeYaz is private, so it is reached by reflection.
                typeof(Form1).GetMethod("MemoEditeYaz", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { "x" });
                Assert.Equal(z.Text.Length, z.SelectionStart);
            }
            finally { f.Close(); }
        }

        /// <summary>
        /// Returns the 24 hourly boxes of one day row: A weekday, B Saturday, C Sunday, as the
        /// assertions below use them.
        /// </summary>
        static TextEdit[] Satir(Form1 f, char gun)
            => Enumerable.Range(1, 24).Select(i => Alan<TextEdit>(f, "textEdit" + gun + i)).ToArray();

        [Fact]
        public void TarifeYazilirGeriOkununcaTabloyaYerlesir()
        {
            // weekday: T3 until 09:00 (the hour that once lost its leading zero), T1 until 17:00, T2 until 22:00, then T3
            string[] haftaIci = Enumerable.Range(0, 24).Select(h => h < 9 || h >= 22 ? "3" : h < 17 ? "1" : "2").ToArray();
            // Sunday ends on another tariff than it starts with: T3 until 10:00, T1 until 20:00, then T4
            string[] pazar = Enumerable.Range(0, 24).Select(h => h < 10 ? "3" : h < 20 ? "1" : "4").ToArray();
            Form1 f = CallarexSayaciyla();
            try
            {
                Alan<CheckEdit>(f, "checkEditHaftaIci").Checked = true;
                for (int i = 0; i < 24; i++) Satir(f, 'A')[i].Text = haftaIci[i];
                Alan<ColorEdit>(f, "colorEdit2").Color = System.Drawing.Color.Red;   // a tariff's colour paints its hours
                Assert.Equal(System.Drawing.Color.Red, Satir(f, 'A')[17].BackColor);
                Alan<CheckEdit>(f, "checkEditCumartesi").Checked = true;
                // Copying the weekday row to Saturday is why Saturday's written zone and structure
                // equal the weekday's.
                Alan<SimpleButton>(f, "simpleButtonCumartesiyeKopyala").PerformClick();
                Alan<CheckEdit>(f, "checkEditPazar").Checked = true;
                for (int i = 0; i < 24; i++) Satir(f, 'C')[i].Text = pazar[i];

                Calistir(f, "barButtonItemTarifeSetEt");
                // Worked example for the weekday: T3 from 0000, T1 from 0900, T2 from 1700, T3
                // from 2200 give zone 0000090017002200 padded with 9 and structure 3123 padded
                // with 0. Sunday gives 000010002000 and 314.
                Assert.Equal(new[] { "00000900170022009999999999999999", "00000900170022009999999999999999", "00001000200099999999999999999999" }, sayac.TariffZones);
                Assert.Equal(new[] { "31230000", "31230000", "31400000" }, sayac.TariffStructures);

                Assert.Contains(Metin("CallarexKonfigurasyon_sKonfigurasyonBasariylaTamamlandi"), Calistir(f, "barButtonItemTarifeOku"));
                Assert.Equal(haftaIci, Satir(f, 'A').Select(t => t.Text));
                Assert.Equal(haftaIci, Satir(f, 'B').Select(t => t.Text));
                Assert.Equal(pazar, Satir(f, 'C').Select(t => t.Text));
                ButonlarAcik(f);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void SayacSecilmedenVeSifresizReddedilirYanlisSifreyiSayacReddeder()
        {
            Form1 f = CallarexSayaciyla();
            try
            {
                // Dialogs are recorded as caption|text, and the caption resource holds <br> where
                // the dialog shows a line break.
                string eksik = Metin("main_sEksikGirdi").Replace("<br>", "\n");
                Thread onceki = Alan<Thread>(f, "t");
                object secili = Duzen(f, "barEditItemCallarexSayaclar").EditValue;
                Duzen(f, "barEditItemCallarexSayaclar").EditValue = null;
                Assert.Equal(eksik + "|" + Metin("CallarexKonfigurasyon_sKonfigurasyonIcinSayacGiriniz"), Calistir(f, "barButtonItemTarifeOku")[0]);
                // The same Thread object in t proves no job was started.
                Assert.Same(onceki, Alan<Thread>(f, "t"));

                Duzen(f, "barEditItemCallarexSayaclar").EditValue = secili;
                Duzen(f, "barEditItemSayacSifresi").EditValue = "";
                Assert.Equal(eksik + "|" + Metin("CallarexKonfigurasyon_sSayacSifresiniGiriniz"), Calistir(f, "barButtonItemManuelReset")[1]);
                Assert.Same(onceki, Alan<Thread>(f, "t"));
                // The count staying at 2 confirms that no reset reached the meter.
                Assert.Equal(2, sayac.ResetCount);

                Duzen(f, "barEditItemSayacSifresi").EditValue = "00000000";
                Alan<CheckEdit>(f, "checkEditPeriyodSecimi").Checked = true;
                Alan<ComboBoxEdit>(f, "comboBoxDemandPeriyodSecimi").SelectedItem = "60";
                Assert.Contains(Metin("CallarexKonfigurasyon_sSifreHatali"), Calistir(f, "barButtonItemDemandPeriyodSetEt"));
                Assert.Equal(15, sayac.DemandPeriod);
                ButonlarAcik(f);
            }
            finally { f.Close(); }
        }
    }
}
