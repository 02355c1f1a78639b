using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using XMLArayuz;
using Xunit;

namespace ReadY.Tests
{
    // The main window (jobs 1, 2, 3, 5, 6, 8, 18) through Form1's own handlers, under Xvfb. The licence stand-in refuses,
    // so the program runs with the rights of a refused licence (level 0: at most 5 meters, only the settings page);
    // where a handler needs a page or item that licence hides, the test shows it as a licensed user would see it.
    // Form1 reads its files from Application.StartupPath, which under the test host is the host's folder: each test
    // puts fresh copies of the shipped Ayarlar.xml, diller.xml and ready.s3db there (or backs them up when it is the
    // build's folder) and takes them away again; test classes that share those files join the collection "Program klasoru".
    [Collection("Program klasoru")]
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Build output folder, where the shipped copies of the program's files are found.
        /// </summary>
        static readonly string Kaynak = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// True when the test host starts from a folder other than the build output. Trailing
        /// slashes are trimmed so the same folder written two ways still counts as one.
        /// </summary>
        static readonly bool Ayri = Path.GetFullPath(Application.StartupPath).TrimEnd('/') != Path.GetFullPath(Kaynak).TrimEnd('/');
        static readonly string[] Dosyalar = { "init/Ayarlar.xml", "dilpaketi/diller.xml", "ready.s3db", "init/TEIAS SABLON_60_TR.xls" };

        public Form1Tests()
        {
            foreach (string d in Dosyalar)
            {
                // Form1 builds its paths as StartupPath + "/" + relative path, so the tests build
                // theirs the same way.
                string hedef = Application.StartupPath + "/" + d;
                Directory.CreateDirectory(Path.GetDirectoryName(hedef));
                // In a separate folder, copy the shipped file in. In the build folder, back up the
                // current file to .yedek, overwriting any older backup, so Dispose can put it
                // back.
                File.Copy(Ayri ? Path.Combine(Kaynak, d) : hedef, Ayri ? hedef : hedef + ".yedek", true);
            }
            // Saving a reading writes under Results; the reading test expects its file there.
            Directory.CreateDirectory(Application.StartupPath + "/Results");
        }

        public void Dispose()
        {
            foreach (string d in Dosyalar)
            {
                string hedef = Application.StartupPath + "/" + d;
                // Restore before deleting: the backup is the only copy of the build folder's file.
                if (!Ayri) File.Copy(hedef + ".yedek", hedef, true);
                File.Delete(Ayri ? hedef : hedef + ".yedek");
            }
        }

        /// <summary>
        /// Finds only instance non-public fields declared on the runtime type. A wrong name gives
        /// null from GetField and then a NullReferenceException.
        /// </summary>
        internal static T Alan<T>(object o, string ad)
            => (T)o.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        internal static void Tikla(Form1 f, string ad) => Alan<BarItem>(f, ad).PerformClick();

        internal static BarEditItem Duzen(Form1 f, string ad) => Alan<BarEditItem>(f, ad);

        static string Ayar(string id) => new XmlDosyasi(Application.StartupPath + "/init/Ayarlar.xml").DegerAl(id);

        internal static string Metin(string id) => new XmlDosyasi(Application.StartupPath + "/dilpaketi/diller.xml").DegerAl(id, "TR");

        internal static void Bekle(Func<bool> kosul)
        {
            // Gives up after 1500 × 20 ms = 30 s without failing; the caller's assertions then
            // report the failure. DoEvents keeps the UI thread pumping so work that worker threads
            // post to it can run.
            for (int i = 0; i < 1500 && !kosul(); i++) { Application.DoEvents(); Thread.Sleep(20); }
        }

        // Opens the window as Program.Main does: the licence check runs and refuses, Load applies its rights. The check
        // shows its form on its own thread; the window is shown once it is done (Load waits for it too), because Mono's
        // System.Drawing (libgdiplus) can corrupt its heap when two threads draw text at once.
        internal static Form1 Ac()
        {
            Form1 f = new Form1();
            // Here t holds the licence-check thread. The reading test later finds the reading
            // thread in the same field.
            Alan<Thread>(f, "t").Join();
            f.Show();
            Application.DoEvents();
            return f;
        }

        // Runs a handler and answers each modal window it opens: message boxes with `cevap`, file dialogs with their
        // Save/Open button, any other window by closing it. Returns what each showed ("caption|text", or the title).
        internal static List<string> Diyaloglarla(Action @is, DialogResult cevap = DialogResult.Yes)
        {
            List<string> gorulen = new List<string>();
            // A WinForms timer ticks on the UI thread, which keeps pumping while a modal window is
            // open. This lets it answer windows the handler opens and waits on.
            System.Windows.Forms.Timer zaman = new System.Windows.Forms.Timer { Interval = 100 };
            zaman.Tick += delegate
            {
                // Snapshot first: closing forms changes OpenForms during enumeration.
                foreach (Form d in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!d.Modal || !d.Visible) continue;
                    // MessageBoxForm and DialogForm are the type names of Mono's message box and
                    // file dialog; msgbox_text is the message box's private text field.
                    if (d.GetType().Name == "MessageBoxForm")
                    {
                        gorulen.Add(d.Text + "|" + Alan<string>(d, "msgbox_text"));
                        // Setting DialogResult on a modal form closes it with that answer.
                        d.DialogResult = cevap;
                    }
                    else if (d.GetType().Name == "DialogForm")
                    {
                        gorulen.Add(d.Text);
                        // First throws if the dialog has no button captioned Save or Open, so only
                        // English button captions are handled.
                        d.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
                    else
                    {
                        gorulen.Add(d.Text);
                        d.Close();
                    }
                }
            };
            // Started before the handler, because the handler blocks inside the modal loop until
            // the window is answered.
            zaman.Start();
            try { @is(); }
            finally { zaman.Stop(); zaman.Dispose(); }
            return gorulen;
        }

        [Fact]
        public void AcilistaAyarlarSayfasiDilDegisirHakkindaAcilirAyarlarKapanistaKaydedilir()
        {
            Form1 f = Ac();
            try
            {
                RibbonControl serit = Alan<RibbonControl>(f, "ribbonControlMain");
                // Under a refused licence only the settings page stays visible.
                Assert.Equal(new[] { "ribbonPageAyarlar" }, new[] { "ribbonPageSeri", "ribbonPageETHGPRS", "ribbonPageSayacKayit", "ribbonPageYukProfili",
                    "ribbonPageCallarexKonfigurasyon", "ribbonPageAyrintiliVeriAnalizi", "ribbonPageAyarlar" }.Where(p => Alan<RibbonPage>(f, p).Visible));
                Assert.Same(Alan<RibbonPage>(f, "ribbonPageAyarlar"), serit.SelectedPage);
                Assert.Equal("Hakkında", Alan<BarItem>(f, "barButtonItemAbout").Caption);

                // Switching language relabels the window and writes main_dil to Ayarlar.xml at
                // once.
                Tikla(f, "barButtonItemENG");
                Assert.Equal("About", Alan<BarItem>(f, "barButtonItemAbout").Caption);
                Assert.Equal("Settings", Alan<RibbonPage>(f, "ribbonPageAyarlar").Text);
                Assert.Equal("ENG", Ayar("main_dil"));
                Tikla(f, "barButtonItemTR");
                Assert.Equal("Hakkında", Alan<BarItem>(f, "barButtonItemAbout").Caption);
                Assert.Equal("TR", Ayar("main_dil"));

                Assert.Equal(new[] { "Hakkında" }, Diyaloglarla(() => Tikla(f, "barButtonItemAbout")));

                // Only the editors change here; Ayarlar.xml gets these values when the window
                // closes.
                Duzen(f, "barEditItemIPNo").EditValue = "10.1.2.3";
                Duzen(f, "barEditItemIntBaud").EditValue = "9600";
            }
            finally { f.Close(); }
            // Read after Close, because the values are saved while the window closes.
            Assert.Equal("10.1.2.3", Ayar("ETH_IP"));
            Assert.Equal("9600", Ayar("seri_startbaud"));
            Assert.Equal("TR", Ayar("main_dil"));
        }

        // Fills the meter-record fields of an ETH meter at 127.0.0.1:port.
        internal static void SayacBilgileri(Form1 f, string lokasyon, string tip, int port)
        {
            Duzen(f, "barEditItemLokasyonAdi").EditValue = lokasyon;
            Duzen(f, "barEditItemSayacTipi").EditValue = tip;
            Duzen(f, "barEditItemSayacSeriNo").EditValue = "12345678";
            Duzen(f, "barEditItemSayacCarpani").EditValue = "1";
            Duzen(f, "barEditItemIPNo").EditValue = "127.0.0.1";
            Duzen(f, "barEditItemPortNo").EditValue = port.ToString();
            Duzen(f, "barEditItemPhysicalAddressETH").EditValue = "";
            Duzen(f, "barEditItemHizKarsilastirmaSuresi").EditValue = "0";
            Duzen(f, "barEditItemHedefHizSecim").EditValue = false;
            Duzen(f, "barEditItemHedefHiz").EditValue = "9600";
        }

        internal static string[] Sayaclar(Form1 f)
            => Alan<RepositoryItemComboBox>(f, "repositoryItemComboBox7").Items.Cast<object>().Select(o => o.ToString()).ToArray();

        [Fact]
        public void SayacEklenirDuzenlenirSecilirSilinirSeviyeSiniriVeBosAlanReddedilir()
        {
            Form1 f = Ac();
            try
            {
                // the meter-record page with its ETH choice, as a licence with meter management shows it
                Alan<RibbonPage>(f, "ribbonPageSayacKayit").Visible = true;
                Alan<RibbonControl>(f, "ribbonControlMain").SelectedPage = Alan<RibbonPage>(f, "ribbonPageSayacKayit");
                Alan<BarItem>(f, "barCheckItemSayacKayitETH").Visibility = BarItemVisibility.Always;
                Tikla(f, "barCheckItemSayacKayitETH");
                // Count before adding, so the checks below compare against the database's starting
                // state.
                int once = Sayaclar(f).Length;

                SayacBilgileri(f, "", "Makel", 4059);
                // With an empty location the confirmation (empty caption) is answered Yes, then
                // the missing-input warning follows and nothing is added.
                Assert.Equal(new[] { "|" + Metin("main_sSayacKaydetKonfirmasyonMesaji"), Metin("main_sEksikGirdi") + "|" + Metin("main_sSayacLokasyonunuGiriniz") },
                    Diyaloglarla(() => Tikla(f, "barButtonItemSayacEkle")));
                Assert.Equal(once, Sayaclar(f).Length);

                SayacBilgileri(f, "Trafo 1", "Makel", 4059);
                Assert.Single(Diyaloglarla(() => Tikla(f, "barButtonItemSayacEkle")));
                string eklenen = Sayaclar(f).Last();
                // Item text is "location (type - serial )", with a space before the closing
                // parenthesis.
                Assert.StartsWith("Trafo 1 (Makel - 12345678 )", eklenen);
                Assert.Equal(eklenen, Duzen(f, "barEditItemKayitliSayaclar").EditValue);

                Duzen(f, "barEditItemLokasyonAdi").EditValue = "Trafo 2";
                // Edit renames the selected record in place.
                Diyaloglarla(() => Tikla(f, "barButtonItemSayacDuzenle"));
                Assert.StartsWith("Trafo 2 (Makel", Sayaclar(f).Last());

                // level 0 allows 5 meters: fill up to 5, then pick the first (its fields filled), then a sixth is refused
                Duzen(f, "barEditItemLokasyonAdi").EditValue = "Trafo 3";
                // Each pass relies on the add succeeding while fewer than five meters exist.
                while (Sayaclar(f).Length < 5)
                    Diyaloglarla(() => Tikla(f, "barButtonItemSayacEkle"));
                // Fields are cleared first, so the assertions below prove that picking a meter
                // fills them.
                Duzen(f, "barEditItemLokasyonAdi").EditValue = "";
                Duzen(f, "barEditItemPortNo").EditValue = "";
                Duzen(f, "barEditItemKayitliSayaclar").EditValue = Sayaclar(f)[0];
                // Item [0] is the meter added and renamed above; this holds only if the shipped
                // database starts with no meters.
                Assert.Equal("Trafo 2", Duzen(f, "barEditItemLokasyonAdi").EditValue);
                Assert.Equal("4059", Duzen(f, "barEditItemPortNo").EditValue);
                Assert.Equal("127.0.0.1", Duzen(f, "barEditItemIPNo").EditValue);

                List<string> red = Diyaloglarla(() => Tikla(f, "barButtonItemSayacEkle"));
                Assert.Single(red);
                // The box text ends with the level warning, with its <br> shown as a line break.
                Assert.EndsWith(Metin("main_sLevelUyarisiSayacEkleyemezsiniz").Replace("<br>", "\n"), red[0]);
                Assert.Equal(5, Sayaclar(f).Length);

                string silinen = Sayaclar(f).Last();
                Duzen(f, "barEditItemKayitliSayaclar").EditValue = silinen;
                Diyaloglarla(() => Tikla(f, "barButtonItemSayacSil"));
                Assert.Equal(4, Sayaclar(f).Length);
                Assert.DoesNotContain(silinen, Sayaclar(f));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void EndeksFastOkuIleStandIndenOkunurKaydedilirAcilir()
        {
            // Port 0 lets the system choose a free port; the actual port is read from
            // LocalEndpoint. The maker KHL reappears as the saved file's name prefix.
            var meter = MeterStandIn.Program.Start(0, new MeterStandIn.MeterState { Maker = "KHL" });
            Form1 f = Ac();
            try
            {
                // the ETH reading page, as a licence with ETH reading shows it; an IEC meter record at the stand-in's port, picked
                Alan<RibbonPage>(f, "ribbonPageETHGPRS").Visible = true;
                Alan<BarItem>(f, "barCheckItemSayacKayitETH").Visibility = BarItemVisibility.Always;
                Alan<VeriTabaniIslemleri>(f, "veriTabaniIslemleri").YeniSayacEkle("Trafo", "Kohler", "12345678", "ETH", "", "127.0.0.1",
                    ((IPEndPoint)meter.LocalEndpoint).Port.ToString(), "0", false, "9600", "0", "0", "1");
                // Private method, reached by reflection. It switches to the ETH page and fills the
                // fields from the stored record, including the type Kohler.
                typeof(Form1).GetMethod("TumSayaclariSorgula", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
                Assert.Same(Alan<RibbonPage>(f, "ribbonPageETHGPRS"), Alan<RibbonControl>(f, "ribbonControlMain").SelectedPage);
                Assert.True(Alan<BarCheckItem>(f, "barCheckItemETH").Checked);
                Assert.Equal("Kohler", Duzen(f, "barEditItemSayacTipi").EditValue);

                Tikla(f, "barButtonItemFastOku");
                // t now holds the reading thread. Once it ends, one more DoEvents lets its last UI
                // updates land.
                Bekle(() => !Alan<Thread>(f, "t").IsAlive);
                Application.DoEvents();
                Assert.Equal("012345.678", Alan<TextEdit>(f, "textEditMevcut180").Text);
                Assert.Equal("000321.500", Alan<TextEdit>(f, "textEditMevcut280").Text);
                Assert.Equal("9.00 %", Alan<Label>(f, "labelRiIMPDeger").Text);
                MemoEdit z = Alan<MemoEdit>(f, "z");
                Assert.Contains("\u00020.0.0(12345678)", z.Lines);

                // Lines are kept before the memo is cleared, to compare with what Open loads back.
                string[] okunan = z.Lines;
                Assert.Equal(new[] { "Save As" }, Diyaloglarla(() => Tikla(f, "barButtonItemSave")));
                string dosya = Alan<SaveFileDialog>(f, "saveFileDialog1").FileName;
                Assert.Equal(Application.StartupPath + "/Results", Path.GetDirectoryName(dosya));
                Assert.StartsWith("KHL_", Path.GetFileName(dosya));

                // Cleared so the comparison below proves the text came from the file.
                z.Lines = new string[0];
                // The auto-clicked Open button takes this preset name.
                Alan<OpenFileDialog>(f, "openFileDialog1").FileName = dosya;
                Assert.Equal(new[] { "Open" }, Diyaloglarla(() => Tikla(f, "barButtonItemOpen")));
                // The loaded text ends with a line break after the last line.
                Assert.Equal(string.Join(Environment.NewLine, okunan) + Environment.NewLine, z.Text);
                // Results is not cleaned by Dispose, so the file is removed here.
                File.Delete(dosya);

                // an empty target speed: the click's conversion fails in its handler, before a reading thread starts
                Duzen(f, "barEditItemHedefHiz").EditValue = "";
                Thread okuyan = Alan<Thread>(f, "t");
                Tikla(f, "barButtonItemFastOku");
                // Same Thread object: no new reading thread was started.
                Assert.Same(okuyan, Alan<Thread>(f, "t"));
            }
            finally { f.Close(); meter.Stop(); }
        }
    }
}
