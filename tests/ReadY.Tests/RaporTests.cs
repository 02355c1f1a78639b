/*
 * Builds each report type from a fixed readout memo through the print-options form, the way a user
 * would, then reads the exported PDF's text back with PdfPig to check which readout values reached
 * it. DilDosyasi writes a throwaway language file in which every caption equals its own id, so any
 * caption printed in the PDF appears as its id and the expected strings can name ids directly.
 * Olustur sets the form's radio groups, presses Create and records the caption of any message box.
 * RaporOlustur adds the PDF checks and deletes the file. The short-memo test checks the refusal
 * path, where no file is written.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ReadY;
using UglyToad.PdfPig;
using Xunit;

namespace ReadY.Tests
{
    // Job 9: the readout reports (standard, TEDAS active, TEDAS combi) built through YazdirmaSecenekleriForm
    // from a readout memo as the IEC readout writes it, exported to PDF under the program's Results folder.
    public class RaporTests
    {
        // every id YazdirmaSecenekleriForm.DilAl and SayacVeriIslemleri.DiliAl read: each caption is its own id
        const string Idler = "print_sYFormBaslik print_sYRaporTipGrupBaslik print_sYYazdirmaSecenekGrupBaslik print_sYOlusturDugmeText print_sYIptalDugmeText print_sYRaporTipStandart print_sYRaporTipAktif print_sYRaporTipKombi print_sYYazdirmaSecenekPrint print_sYYazdirmaSecenekPDF print_sStandartRaporBaslik print_sStandartRaporAltYazi print_sSayacID print_sOkumaTarihi print_sYazdirmaTarihi print_sYazdirilamadi print_sYazdirilamadiBaslik"
            + " sAktifRaporBaslik sOkumaTarihiSaati sYazdirmaTarihiSaati sGenelBilgiler sSonEnerjiDegerleri sSayacId sSayacSeriNo sSayacSaati sSayacTarihi sHaftaninGunu sDemantPeriyodu sUretimTarihi sTarifeDegisiklikZamani sKalibrasyonTarihi sPilDurumu sGovdeAcilmaZamaniAdedi sKlemensAcilmaZamaniAdedi sAktifEnerjiEndeksleri sMaksAktifDemantTarihiSaati sZamanDilimleriVeTarifeler sHaftaIci sCumartesi sPazar sGeriyeDonukBilgiler sAktifEnerjiler sDonemi sKodu sMaksimumDemantlar sTarihi sSaati sKlemensKapagiAcilmalari sAcilmaTarihi sSayisi"
            + " sOcak sSubat sMart sNisan sMayis sHaziran sTemmuz sAgustos sEylul sEkim sKasim sAralik sSayfa sHata sPazartesi sSali sCarsamba sPersembe sCuma sIyi sKotu sOnceki sReaktifEnerjiEndeksleri sReaktifEnerjiler sRiInduktifReaktif sRcKapasitifReaktif sEndeksi sSaklamaSifirlamaZamanlari sSifirlamaSayisi"
            + " SSaati sGerilimUyarilari sGerilimUyariSayaci sBaslamaTarihi sBitisTarihi sAkimUyarilari sAkimUyariSayaci sUcFazKesintileri sUcFazKesintiSayisi sL1FazKesintileri sL1FazKesintiSayisi sL2FazKesintileri sL2FazKesintiSayisi sL3FazKesintileri sL3FazKesintiSayisi sAktifRaporSayfaSonu";

        /// <summary>
        /// Rewritten at the same temp path on every call. Ids without the "print_" prefix get
        /// "sayacVerileri_" in their id attribute but keep the bare id as caption, so sOcak is
        /// stored as id "sayacVerileri_sOcak" with TR caption "sOcak".
        /// </summary>
        static string DilDosyasi()
        {
            string yol = Path.Combine(Path.GetTempPath(), "rapor-diller.xml");
            // The inline DTD declares id as an ID-type attribute; XML id lookups such as
            // XmlDocument.GetElementById only recognise ids declared this way.
            File.WriteAllText(yol, "<?xml version=\"1.0\" encoding=\"utf-8\"?><!DOCTYPE diller [<!ELEMENT dil ANY><!ATTLIST dil id ID #REQUIRED>]><diller>"
                + string.Concat(Idler.Split(' ').Select(id => string.Format("<dil id=\"{0}{1}\" TR=\"{1}\"/>", id.StartsWith("print_") ? "" : "sayacVerileri_", id)))
                + "</diller>");
            return yol;
        }

        // the memo as the IEC readout leaves it: (reading time), identification on line 4, STX data from line 6 to "!"
        static readonly string[] Okuma = {
            "(2026-12-10 14:30:00)", "", "", "", "/MKL5MKL-TEDAS-1", "", "\u00020.0.0(12345678)",
            "0.9.1(14:29:50)", "0.9.2(26-12-10)", "0.9.5(4)", "0.8.0(15)", "96.1.3(25-01-15)", "96.2.2(26-01-01)", "96.2.5(25-01-10)",
            "96.6.1(1)", "96.70(26-02-03,09:15)(3)", "96.71(26-03-04,10:20)(2)",
            "1.8.0(012345.678)", "1.8.1(006000.100)", "1.8.2(004000.200)", "1.8.3(002345.378)", "1.8.4(000000.000)",
            "5.8.0(001111.111)", "8.8.0(000444.444)", "1.6.0(012.345)(26-12-01,10:15)",
            "96.50(0600170022009999)", "96.60(12300000)", "96.51(0800999999999999)", "96.61(21000000)", "96.52(9999999999999999)", "96.62(10000000)",
            "1.8.0*01(011000.001)", "5.8.0*01(001000.002)", "8.8.0*01(000400.003)", "1.6.0*01(011.111)(26-11-20,13:45)",
            "0.1.0(7)", "0.1.2*01(26-12-01,00:05)",
            "96.7.4(5)", "96.77.4*1(26-11-02,10:00,26-11-02,10:30)", "96.7.5(0)", "96.7.0(2)", "96.77.0*1(26-10-01,11:00,26-10-01,11:05)",
            "96.7.1(0)", "96.7.2(0)", "96.7.3(0)",
            "96.71*01(26-02-07,07:07)(4)", "!" };

        /// <summary>
        /// Static, so it is shared by every test in the class; Olustur clears it before each run.
        /// </summary>
        static string mesaj;   // the caption of the message box Olustur last closed

        // the user's way: pick the report type and "Export to PDF", press Create; a message box it shows is closed
        static DialogResult Olustur(string[] memo, int raporTipi, string dosya)
        {
            // Deleted first so the PDF reads and File.Exists checks see only this run's output.
            File.Delete(dosya);
            mesaj = null;
            using (Timer timer = new Timer { Interval = 200 })
            using (YazdirmaSecenekleriForm form = new YazdirmaSecenekleriForm(memo, "TR", DilDosyasi(), "Makel 12345678"))
            {
                // Runs on the UI thread whenever messages are pumped, including inside a message
                // box's own loop, so a box shown during the click is closed and PerformClick
                // returns.
                timer.Tick += delegate
                {
                    Form m = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    // With this language file the caption is the caption id itself, which is what
                    // the refusal test compares.
                    if (m != null) { mesaj = m.Text; m.Close(); }
                };
                timer.Start();
                form.Show();
                ((RadioGroup)form.Controls.Find("radioGroupRapor", true)[0]).SelectedIndex = raporTipi;
                ((RadioGroup)form.Controls.Find("radioGroupYazdirma", true)[0]).SelectedIndex = 1;
                ((SimpleButton)form.Controls.Find("simpleButtonCreate", true)[0]).PerformClick();
                // Stays None when Create refuses, as the short-memo test expects; a written report
                // gives OK.
                return form.DialogResult;
            }
        }

        static string RaporOlustur(int raporTipi, string dosyaAdi, string[] memo = null)
        {
            // This name is never given to the form: the test only deletes and reads it, so it must
            // equal the name the form derives from the memo and the report type.
            string dosya = Application.StartupPath + "/Results/" + dosyaAdi;
            Assert.Equal(DialogResult.OK, Olustur(memo ?? Okuma, raporTipi, dosya));
            // The header is checked first, so output that is not a PDF fails with a plain
            // assertion instead of a parser error.
            Assert.StartsWith("%PDF-", File.ReadAllText(dosya));
            string metin;
            using (PdfDocument pdf = PdfDocument.Open(dosya))
                metin = string.Join("\n", pdf.GetPages().Select(p => p.Text));
            File.Delete(dosya);
            return metin;
        }

        [Fact]
        public void StandartRapor_OkumaninTumSatirlariniTasir()
        {
            // 0 is the first entry of radioGroupRapor, the standard report, which copies the
            // memo's data lines as they are.
            string metin = RaporOlustur(0, "MKL_2026-12-10-14-30-00_Standart.pdf");

            // Since captions equal their ids, a caption and its value print run together, as
            // "print_sSayacID" followed by "MKL".
            foreach (string beklenen in new[] { "print_sStandartRaporBaslik", "print_sSayacIDMKL", "print_sOkumaTarihi2026-12-10 14:30:00",
                "0.0.0(12345678)", "1.8.0(012345.678)", "96.71*01(26-02-07,07:07)(4)", "print_sStandartRaporAltYazi" })
                Assert.Contains(beklenen, metin);
            Assert.Equal("12345678", SayacVeriIslemleri.StandartRaporDegerleriAl(Okuma.ToList())[1]);   // the serial, from 0.0.0
        }

        [Fact]
        public void TedasAktifRapor_GenelBilgilerEndekslerTarifelerDemantVeKlemens()
        {
            // 1 selects the TEDAS active report, which reformats the readout into labelled
            // sections.
            string metin = RaporOlustur(1, "MKL12345678_2026-12-10-14-30-00_TedasAktif.pdf");

            // Values are reformatted: "4 sPersembe" is 0.9.5(4) with its day caption, "1(sIyi)" is
            // 96.6.1(1) with its caption, and the tariff strings pair the four-digit times of
            // 96.50 (0600, 1700, 2200, then 9999) with the digits of 96.60 in order.
            foreach (string beklenen in new[] { "sAktifRaporBaslik", "sSayacSeriNo", "12345678", "14:29:50", "4 sPersembe", "1(sIyi)", "26-02-03,09:15,3",
                "012345.678", "002345.378", "012.345", "26-12-01,10:15", "06:00T(1)17:00T(2)22:00T(3)00:00", "08:00T(2)00:00T(1)", "00:00T(1)",
                "011000.001", "011.111", "26-11-20", "13:45",
                "26-02-07", "07:07" })   // the klemens opening on the last data line before "!"
                Assert.Contains(beklenen, metin);
            Assert.DoesNotContain("001111.111", metin);   // reactive energy belongs to the combi report only
        }

        // a meter that sends no third tariff day (96.52, 96.62), and a second one with no end mark and two slots
        [Fact]
        public void TedasAktifRapor_EksikTarifelerleOlusur()
        {
            // Removes the third day's lines and rewrites the second day so 96.51 holds two slots
            // with no 9999 end mark and 96.61 only two tariff digits.
            string[] memo = Okuma.Where(s => !s.StartsWith("96.52") && !s.StartsWith("96.62"))
                .Select(s => s.StartsWith("96.51") ? "96.51(08001000)" : s.StartsWith("96.61") ? "96.61(21)" : s).ToArray();
            // The two slots read without an end mark still give 08:00 with tariff 2 and 10:00 with
            // tariff 1, closed by 00:00.
            Assert.Contains("08:00T(2)10:00T(1)00:00", RaporOlustur(1, "MKL12345678_2026-12-10-14-30-00_TedasAktif.pdf", memo));
        }

        [Fact]
        public void TedasKombiRapor_ReaktifSifirlamaVeOlaylar()
        {
            // 2 selects the combi report, which adds the reactive indexes 5.8.0 and 8.8.0, their
            // *01 previous-period values and the reset and event sections.
            string metin = RaporOlustur(2, "MKL12345678_2026-12-10-14-30-00_TedasKombi.pdf");

            foreach (string beklenen in new[] { "sReaktifEnerjiEndeksleri", "001111.111", "000444.444", "001000.002", "000400.003",
                "00:05", "26-11-02", "10:30", "1 sOnceki", "sUcFazKesintileri", "26-10-01", "11:05", "26-02-07" })
                Assert.Contains(beklenen, metin);
            // 7 is the reset count from 0.1.0(7); \s* allows any spacing the PDF text puts between
            // caption and value.
            Assert.Matches("sSifirlamaSayisi\\s*7", metin);
            Assert.Matches("sGerilimUyariSayaci\\s*5", metin);   // the count of 96.7.4, not the first 96.77.4 event
        }

        [Fact]
        public void KisaMemo_YazdirilamadiMesajiylaReddedilir()
        {
            // The name the standard report would be written under, so its absence after the
            // refusal shows nothing was exported.
            string dosya = Application.StartupPath + "/Results/MKL_2026-12-10-14-30-00_Standart.pdf";
            // Take(6) keeps only the reading-time line, blank lines and the identification line,
            // with no STX data; Create then shows the print-failed box and leaves DialogResult at
            // None.
            Assert.Equal(DialogResult.None, Olustur(Okuma.Take(6).ToArray(), 0, dosya));
            Assert.Equal("print_sYazdirilamadiBaslik", mesaj);
            Assert.False(File.Exists(dosya));
        }
    }
}
