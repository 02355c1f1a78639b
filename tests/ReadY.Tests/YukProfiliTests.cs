using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using MeterStandIn;
using NPOI.HSSF.UserModel;
using UglyToad.PdfPig;
using Xunit;
using static ReadY.Tests.Form1Tests;

namespace ReadY.Tests
{
    // Jobs 12 to 17 (schedules, load profile, stored data, Excel, OSF, chart) through the main window's handlers, under
    // Xvfb, against the meter stand-in and fresh copies of the shipped files (Form1Tests' set-up). The licence stand-in
    // refuses, so the program runs at level 0: at most 5 meters and no DLMS right; the meter-record and load-profile
    // pages are shown as a licensed user would see them.
    [Collection("Program klasoru")]
    public class YukProfiliTests : IDisposable
    {
        readonly Form1Tests dosyalar = new Form1Tests();
        /// <summary>
        /// Field initializers run in declaration order, so the fresh copies of the shipped files
        /// exist before Ac opens the window.
        /// </summary>
        readonly Form1 f = Ac();
        readonly MeterState st = new MeterState();
        readonly TcpListener sayac;

        public YukProfiliTests()
        {
            // Port 0 lets the system pick a free port; SayacEkle reads the actual one from
            // LocalEndpoint.
            sayac = MeterStandIn.Program.Start(0, st);
            foreach (string p in new[] { "ribbonPageSayacKayit", "ribbonPageYukProfili" })
                Alan<RibbonPage>(f, p).Visible = true;
        }

        public void Dispose()
        {
            f.Close();
            sayac.Stop();
            dosyalar.Dispose();
        }

        string Memo => string.Join("\n", Alan<MemoEdit>(f, "z").Lines);

        // Adds an ETH meter record of the given type at the stand-in's port; returns its id.
        int SayacEkle(string tip)
        {
            Alan<RibbonControl>(f, "ribbonControlMain").SelectedPage = Alan<RibbonPage>(f, "ribbonPageSayacKayit");
            // The ETH item is made visible so that it can be clicked.
            Alan<BarItem>(f, "barCheckItemSayacKayitETH").Visibility = BarItemVisibility.Always;
            Tikla(f, "barCheckItemSayacKayitETH");
            SayacBilgileri(f, tip + " trafo", tip, ((IPEndPoint)sayac.LocalEndpoint).Port);
            Diyaloglarla(() => Tikla(f, "barButtonItemSayacEkle"));
            // Splitting "X (a)(7)" on '(' and ')' gives "X ", "a", "", "7", "": the id is the one
            // before the trailing empty item.
            string[] s = ((string)Duzen(f, "barEditItemKayitliSayaclar").EditValue).Split('(', ')');
            Assert.StartsWith(tip + " trafo", s[0]);
            return int.Parse(s[s.Length - 2]);
        }

        // The load-profile page with its dates (and one trial, so a failed read is not retried after two minutes).
        void Tarihler(DateTime baslangic, DateTime bitis)
        {
            Alan<RibbonControl>(f, "ribbonControlMain").SelectedPage = Alan<RibbonPage>(f, "ribbonPageYukProfili");
            Duzen(f, "barEditItemBaslangicTarihi").EditValue = baslangic;
            Duzen(f, "barEditItemBitisTarihi").EditValue = bitis;
            Duzen(f, "barEditItemDenemeSayisi").EditValue = "1";
        }

        // Reads the load profile of the picked meter with barButtonItemYukProfiliOku; `arada` runs while it reads.
        void ProfilOku(Func<bool> arada = null)
        {
            // Any dialog during a read fails the test.
            Assert.Empty(Diyaloglarla(() =>
            {
                Tikla(f, "barButtonItemYukProfiliOku");
                // arada is evaluated first and on every poll, so the wait ends only once arada
                // returns true and the reading thread has ended.
                Bekle(() => (arada == null || arada()) && !Alan<Thread>(f, "threadSessizOkuyucu").IsAlive);
            }));
            // This lets memo updates still queued on the UI thread land before the asserts read
            // them.
            Application.DoEvents();
        }

        /// <summary>
        /// Each query opens the program's own database anew, so it sees what the reading thread
        /// stored.
        /// </summary>
        static DataTable Veri(string sql) => new SQLiteDatabase(Application.StartupPath + "/ready.s3db").GetDataTable(sql);

        static DataTable Kayitlar(int sayacId) => Veri("SELECT * FROM SayacVerileri WHERE SayacId=" + sayacId + " ORDER BY SayacTarihZamani");

        static DataTable Cizelgeler() => Veri("SELECT * FROM Cizelge");

        // A Makel meter with the two days of profile before `bitis` read into the database, picked for analysis.
        void KayitliVeri(DateTime bitis)
        {
            SayacEkle("Makel");
            Tarihler(bitis.AddDays(-2), bitis);
            ProfilOku();
            // The last item is the meter that was just added.
            Alan<ComboBoxEdit>(f, "comboBoxEditAnalizEdilecekSayaclar").EditValue = Alan<ComboBoxEdit>(f, "comboBoxEditAnalizEdilecekSayaclar").Properties.Items.Cast<object>().Last();
        }

        [Fact]
        public void CizelgeEklenirSilinirBaslangicBitistenSonraysaReddedilir()
        {
            int id = SayacEkle("Makel");
            RepositoryItemComboBox liste = Alan<RepositoryItemComboBox>(f, "repositoryItemComboBox8");

            // The start date lies after the end date: the user confirms, then gets the
            // incomplete-input message, and nothing is added.
            Tarihler(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-3));
            Assert.Equal(new[] { "|" + Alan<string>(f, "sCizelgeKaydetKonfirmasyonMesaji"), Alan<string>(f, "sEksikGirdi") + "|" + Alan<string>(f, "sOkunacakKayitGunSayisiGiriniz") },
                Diyaloglarla(() => Tikla(f, "barButtonItemCizelgeEkle")));
            Assert.Empty(liste.Items);

            Tarihler(DateTime.Today.AddDays(-3), DateTime.Today);
            Diyaloglarla(() => Tikla(f, "barButtonItemCizelgeEkle"));
            string cizelge = (string)Assert.Single(liste.Items);
            // The item reads "(days - ... - trials ) (id)#": 3 days, 1 trial.
            Assert.StartsWith("Makel trafo (3 - ", cizelge);
            Assert.Contains(" - 1 ) (" + id + ")#", cizelge);
            Assert.Equal(cizelge, Duzen(f, "barEditItemOkumaListesi").EditValue);

            Diyaloglarla(() => Tikla(f, "barButtonItemCizelgeSil"));
            Assert.Empty(liste.Items);
            Assert.Null(Duzen(f, "barEditItemOkumaListesi").EditValue);
        }

        // Each IEC maker's layout: every record the stand-in holds for the range, at its capture time, with its energy
        // in the column that maker's records fill (Kohler: the newest 8 records, the count its schedule asks for).
        [Theory]
        [InlineData("Makel", "MKL", "AktifEnerjiIndeks", 2 * 96)]
        [InlineData("Elster", "ELS", "AktifEnerjiIndeks", 2 * 96)]
        [InlineData("Callarex", "CLX", "AktifEnerji", 2 * 96)]
        [InlineData("Kohler", "KHL", "AktifEnerjiIndeks", 8)]
        public void YukProfiliOkunurKayitlarZamanVeEnerjileriyleSaklanir(string tip, string maker, string kolon, int adet)
        {
            st.Maker = maker;
            int id = SayacEkle(tip);
            Tarihler(DateTime.Today.AddDays(-2), DateTime.Today);
            // Only the Kohler case depends on this: it gets exactly 8 records.
            Duzen(f, "barEditItemOkunacakKayitGunSayisi").EditValue = "8";
            ProfilOku();
            Assert.Contains(Alan<string>(f, "sKayit") + tip + " trafo " + Alan<string>(f, "sTrialsSuccessfull"), Memo);

            DataTable t = Kayitlar(id);
            Assert.Equal(adet, t.Rows.Count);
            for (int i = 0; i < t.Rows.Count; i++)
            {
                DateTime zaman = (DateTime)t.Rows[i]["SayacTarihZamani"];
                // Consecutive records must be exactly one profile period apart, with none missing
                // or doubled.
                if (i > 0) Assert.Equal(TimeSpan.FromMinutes(st.ProfilePeriod), zaman - (DateTime)t.Rows[i - 1]["SayacTarihZamani"]);
                Assert.Equal(st.ProfileValues(zaman)[0], (double)t.Rows[i][kolon], 3);
            }
            // Two days of 15-minute periods give 192 records: from 00:15 two days back up to
            // today's 00:00; the period ending at the start 00:00 is not taken.
            if (tip != "Kohler")
                Assert.Equal(new[] { DateTime.Today.AddDays(-2).AddMinutes(15), DateTime.Today },
                    new[] { (DateTime)t.Rows[0]["SayacTarihZamani"], (DateTime)t.Rows[t.Rows.Count - 1]["SayacTarihZamani"] });
        }

        // Level 0 carries no DLMS right (DLMSKontrolEt): the program refuses Actaris and Landis profiles before
        // connecting, says so in the memo and stores nothing.
        [Theory]
        [InlineData("Actaris")]
        [InlineData("Landis")]
        public void DlmsYukProfiliLisanssizReddedilir(string tip)
        {
            int id = SayacEkle(tip);
            Tarihler(DateTime.Today.AddDays(-2), DateTime.Today);
            ProfilOku();
            Assert.Contains(Alan<string>(f, "snoDLMSlicense"), Memo);
            Assert.Contains(Alan<string>(f, "sKayit") + tip + " trafo " + Alan<string>(f, "sTrialsUnsuccessfull"), Memo);
            Assert.Empty(Kayitlar(id).Rows);
        }

        // The meter stops answering after the first day is stored: that day stays, the memo names the failed day.
        [Fact]
        public void SayacCevapVermezseOkunanlarSaklanirMemodaYazar()
        {
            int id = SayacEkle("Makel");
            Tarihler(DateTime.Today.AddDays(-2), DateTime.Today);
            bool kilitli = false;
            try
            {
                ProfilOku(() => kilitli || (kilitli = Kayitlar(id).Rows.Count > 0 && Monitor.TryEnter(st)));
            }
            finally { if (kilitli) Monitor.Exit(st); }

            // 96 records make one day of 15-minute periods.
            Assert.Equal(96, Kayitlar(id).Rows.Count);
            Assert.Contains("2" + Alan<string>(f, "sGunOnceHataOlustu"), Memo);
            Assert.Contains(Alan<string>(f, "sKayit") + "Makel trafo " + Alan<string>(f, "sTrialsUnsuccessfull"), Memo);
        }

        // The user stops the read after a day of three: the days read stay, the read counts as unsuccessful, its schedule stays.
        [Fact]
        public void OkumaDurdurulursaBasarisizSayilirCizelgeKalir()
        {
            int id = SayacEkle("Makel");
            Tarihler(DateTime.Today.AddDays(-3), DateTime.Today);
            bool durduruldu = false;
            // Clicking the read button again stops the read; Durdur returns true so the flag
            // latches and the click happens once.
            ProfilOku(() => durduruldu || (durduruldu = Kayitlar(id).Rows.Count > 0 && Durdur()));

            // The stop may land after the second of the three days, so 96 to 192 records are
            // accepted.
            Assert.InRange(Kayitlar(id).Rows.Count, 96, 2 * 96);
            Assert.Contains(Alan<string>(f, "sKayit") + "Makel trafo " + Alan<string>(f, "sTrialsUnsuccessfull"), Memo);
            Assert.Single(Cizelgeler().Rows);
        }

        bool Durdur()
        {
            Tikla(f, "barButtonItemYukProfiliOku");
            return true;
        }

        // Continuous reading from the schedule list, two trials: the first succeeds and is not repeated; the schedule stays
        // for the next round. The user stops the reading after the first round.
        [Fact]
        public void SurekliOkumadaBasariliDenemeTekrarlanmazCizelgeKalir()
        {
            int id = SayacEkle("Makel");
            Tarihler(DateTime.Today.AddDays(-2), DateTime.Today);
            Duzen(f, "barEditItemDenemeSayisi").EditValue = "2";
            Alan<RibbonPageGroup>(f, "ribbonPageGroupOkumaCizelgesi").Visible = true;
            // This runs the handler the editor would call before the continuous-read value
            // changes, so the value set next is accepted.
            typeof(Form1).GetMethod("barEditItemContinuousRead_SelectedIndexChanging", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { null, new ChangingEventArgs(true) });
            Duzen(f, "barEditItemContinuousRead").EditValue = true;
            Diyaloglarla(() => Tikla(f, "barButtonItemCizelgeEkle"));
            string basarili = Alan<string>(f, "sKayit") + "Makel trafo " + Alan<string>(f, "sTrialsSuccessfull");
            bool durduruldu = false;
            // The read is stopped once the first success line is in the memo, which ends the
            // round.
            ProfilOku(() => durduruldu || (durduruldu = Memo.Contains(basarili) && Durdur()));

            Assert.Contains(basarili, Memo);
            // No failure message means the second trial was never started after the first
            // succeeded.
            Assert.DoesNotContain(Alan<string>(f, "sBasarisizMesaji"), Memo);
            // Exactly two days are stored: no record is written twice.
            Assert.Equal(2 * 96, Kayitlar(id).Rows.Count);
            Assert.Single(Cizelgeler().Rows);
        }

        [Fact]
        public void VerilerGrideAyrintiliVeSaatlikGelirExceleAktarilir()
        {
            KayitliVeri(DateTime.Today);
            DataGridView grid = Alan<DataGridView>(f, "dataGridViewData");

            Alan<CheckEdit>(f, "checkEditAyrintilar").Checked = true;
            Alan<SimpleButton>(f, "simpleButtonVerileriIncele").PerformClick();
            // The grid's new-row placeholder is not counted.
            Assert.Equal(2 * 96, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            // The detailed view puts the newest record, today's 00:00, first.
            Assert.Equal(DateTime.Today, grid.Rows[0].Cells[VeriTabaniIslemleri.sSayacTarihZamani].Value);
            Alan<CheckEdit>(f, "checkEditAyrintilar").Checked = false;
            Alan<SimpleButton>(f, "simpleButtonVerileriIncele").PerformClick();
            Assert.Equal(2 * 24, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

            Diyaloglarla(() => Alan<SimpleButton>(f, "simpleButtonExceleAktar").PerformClick());
            string dosya = Alan<SaveFileDialog>(f, "saveFileDialog1").FileName;
            try
            {
                using (FileStream s = File.OpenRead(dosya))
                {
                    var sayfa = new HSSFWorkbook(s).GetSheetAt(0);
                    // LastRowNum is zero-based: a header on row 0 plus 48 hourly rows gives 48.
                    Assert.Equal(2 * 24, sayfa.LastRowNum);
                }
            }
            finally { File.Delete(dosya); }
        }

        // Mono's Application.StartupPath is the folder of the process's first argument
        [DllImport("__Internal")]
        static extern int mono_runtime_set_main_args(int argc, string[] argv);

        [Fact]
        public void OsfFormuOlusturulur()
        {
            KayitliVeri(DateTime.Today);
            Alan<DateTimePicker>(f, "dateTimePickerOSFTarihi").Value = DateTime.Today;
            // the program run from a folder whose name holds a '-', with the OSF template and Results there
            string klasor = Path.Combine(Path.GetTempPath(), "ReadY-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(klasor + "/Results");
            Directory.CreateDirectory(klasor + "/init");
            // The handler reads its template from StartupPath/init, so the template must be in the
            // new folder.
            File.Copy(Application.StartupPath + "/init/TEIAS SABLON_60_TR.xls", klasor + "/init/TEIAS SABLON_60_TR.xls");
            string[] argumanlar = Environment.GetCommandLineArgs();
            // Under Mono, Application.StartupPath follows the first argument, which moves the
            // program to klasor until finally restores the arguments for later tests.
            mono_runtime_set_main_args(1, new[] { klasor + "/ReadY.exe" });
            // the handler opens the workbook it wrote with Process.Start: with no viewer on this machine that throws, and its
            // catch then shows sOSFOlusturulamadi although the workbook is written
            try { Diyaloglarla(() => Alan<SimpleButton>(f, "simpleButtonOsfFormuOlustur").PerformClick()); }
            finally { mono_runtime_set_main_args(argumanlar.Length, argumanlar); }
            // The space in "Makel trafo" is dropped and the year and month are not padded.
            string dosya = klasor + "/Results/Makeltrafo_" + DateTime.Today.Year + "_" + DateTime.Today.Month + "_OSFFormu_TR.xls";
            try
            {
                using (FileStream s = File.OpenRead(dosya))
                {
                    var sayfa = new HSSFWorkbook(s).GetSheetAt(0);
                    Assert.Equal("12345678", sayfa.GetRow(8).GetCell(3).StringCellValue);
                    Assert.Equal("01." + DateTime.Today.Month + "." + DateTime.Today.Year, sayfa.GetRow(16).GetCell(3).StringCellValue);
                    // Rows 22..69 and columns 2..32 are the 48 hour rows and 31 day columns the
                    // OSF grid fills; at least one must hold a reading.
                    Assert.Contains(Enumerable.Range(22, 48).SelectMany(r => Enumerable.Range(2, 31).Select(c => sayfa.GetRow(r).GetCell(c).NumericCellValue)), v => v != 0);
                }
            }
            finally { Directory.Delete(klasor, true); }
        }

        [Fact]
        public void GrafikCizilirPdfOlarakKaydedilir()
        {
            // the chart's range ends on a month's last day: it takes the records up to the next month's first 00:00
            DateTime ay = DateTime.Today.AddDays(1 - DateTime.Today.Day);
            KayitliVeri(ay);
            // The chart range ends on the last day of the previous month and still takes the
            // records up to ay's 00:00: 2 × 96.
            Tarihler(ay.AddDays(-2), ay.AddDays(-1));
            Tikla(f, "barButtonItemGrafik");
            Bekle(() => !Alan<Thread>(f, "threadGrafikOlustur").IsAlive);
            Application.DoEvents();
            ChartControl grafik = Alan<ChartControl>(f, "chartControl1");
            Assert.Equal(26, grafik.Series.Count);
            Assert.Equal(2 * 96, ((IList)grafik.Series[0].DataSource).Count);

            // the handler then opens the PDF it wrote with Process.Start, which throws where no viewer is installed (here)
            Assert.Equal(new[] { "Save As" }, Diyaloglarla(() => { try { Tikla(f, "barButtonItemGrafikSave"); } catch (Win32Exception) { } }));
            string dosya = Alan<SaveFileDialog>(f, "saveFileDialog1").FileName;
            try
            {
                using (PdfDocument pdf = PdfDocument.Open(dosya))
                    Assert.Single(pdf.GetPage(1).GetImages());
            }
            finally { File.Delete(dosya); }
        }
    }
}
