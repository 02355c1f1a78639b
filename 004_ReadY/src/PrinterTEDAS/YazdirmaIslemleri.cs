/*
 * Lays out meter reading reports as lists of text pieces placed at fixed point positions, one list
 * per A4 page, and later prints those pages or saves them as a PDF. Each builder starts a fresh
 * page list with RaporaBasla. It then adds headings and column tables that move the shared y
 * cursor down and open a new page when a block would pass altSinir. Finally it stamps footers with
 * RaporuBitir and keeps the result in its own field. A builder must run before the matching print
 * or export call, because those only replay the stored pages. The builders share sayfalar and y,
 * so only one report is laid out at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace PrinterTEDAS
{
    /// <summary>
    /// Okuma raporlari (standart, TEDAŞ aktif, TEDAŞ kombi): rapor A4 sayfalara yazi olarak dizilir,
    /// ayni sayfalar yaziciya (System.Drawing.Printing) ya da Results klasorune PDF olarak cizilir.
    /// Olcu birimi nokta (1/72 inc).
    /// </summary>
    public class YazdirmaIslemleri
    {
        private const string yaziTipi = "DejaVu Sans";
        private const float sayfaGenislik = 595f, sayfaYukseklik = 842f, kenar = 36f;
        /// <summary>
        /// Lowest y that body text may start at: 842 - 36 - 24 = 782. Footers go at altSinir + 10 =
        /// 792.
        /// </summary>
        private const float altSinir = sayfaYukseklik - kenar - 24f;

        /// <summary>
        /// One text run, with X and Y as the top-left corner on its page in points, Boyut as the
        /// font size in points, and Kalin meaning bold.
        /// </summary>
        private class Yazi
        {
            public float X, Y, Boyut;
            public string Metin;
            public bool Kalin;
        }

        /// <summary>
        /// Each finished report is kept in its own field so it can be printed or exported later;
        /// the field stays null until its builder has run.
        /// </summary>
        private List<List<Yazi>> standartRapor, tedasAktifRapor, tedasKombiRapor;
        private List<List<Yazi>> sayfalar;
        /// <summary>
        /// Vertical cursor in points from the page top where the next text goes; YeniSayfa resets
        /// it to kenar.
        /// </summary>
        private float y;

        public void StandartRaporOlustur(string[] degerler)
        {
            // 0 baslik, 1 sayac id, 2 okuma tarihi, 3 yazdirma tarihi, 4 okunan degerler, 5 alt yazi
            RaporaBasla(degerler[0], new string[] { degerler[1], degerler[2], degerler[3] });
            // All readings go into one single-column table, so each '\n'-separated line becomes a
            // row, and a long list flows over as many pages as it needs.
            Tablo(new float[] { kenar }, null, degerler[4]);
            // No page label is passed, so standard reports get the footer text but no page
            // numbers.
            standartRapor = RaporuBitir(degerler[5], null);
        }

        /// <summary>
        /// d holds values at indexes 2–21 and label texts at 22–41, so it needs at least 42
        /// entries; indexes 0 and 1 are not read here.
        /// </summary>
        public void TEDASAktifRaporOlustur(string[] d)
        {
            RaporaBasla(d[22], new string[] { d[23] + " " + d[2], d[24] + " " + d[3] });

            Bolum(d[25]);
            Tablo(new float[] { kenar, 250f }, null, d[27], d[4]);
            Bolum(d[26]);
            AltBaslik(d[28]);
            // The fixed code column sits beside d[5]. Line k of d[5] lines up with the k-th code,
            // and any further lines get no code.
            Tablo(new float[] { kenar, 250f }, null, "1.8.0\n1.8.1\n1.8.2\n1.8.3\n1.8.4", d[5]);
            AltBaslik(d[29]);
            Tablo(new float[] { kenar, 250f }, null, "1.6.0", d[6]);
            Bolum(d[30]);
            Tablo(new float[] { kenar, 150f }, null, d[31], d[7]);

            Bolum(d[32]);
            AltBaslik(d[33]);
            Tablo(new float[] { kenar, 130f, 210f, 290f, 370f, 450f }, new string[] { d[34] + " / " + d[35], "1.8.0", "1.8.1", "1.8.2", "1.8.3", "1.8.4" }, d[8], d[9], d[10], d[11], d[12], d[13]);
            AltBaslik(d[36]);
            // The header is d[34] followed by the titles cut out of the tab-aligned label line
            // d[37] by Basliklar.
            Tablo(new float[] { kenar, 130f, 210f, 290f }, new string[] { d[34] }.Concat(Basliklar(d[37])).ToArray(), d[14], d[15], d[16], d[17]);
            AltBaslik(d[38]);
            Tablo(new float[] { kenar, 130f, 210f, 290f }, new string[] { d[34] }.Concat(Basliklar(d[39])).ToArray(), d[18], d[19], d[20], d[21]);

            tedasAktifRapor = RaporuBitir(d[40], d[41]);
        }

        /// <summary>
        /// Values sit at indexes 2–64 and labels at 65–120, so d needs at least 121 entries.
        /// </summary>
        public void TEDASKombiRaporOlustur(string[] d)
        {
            RaporaBasla(d[65], new string[] { d[66] + " " + d[2], d[67] + " " + d[3] });

            Bolum(d[68]);
            Tablo(new float[] { kenar, 250f }, null, d[70], d[4]);
            Bolum(d[69]);
            AltBaslik(d[71]);
            Tablo(new float[] { kenar, 250f }, null, "1.8.0\n1.8.1\n1.8.2\n1.8.3\n1.8.4", d[5]);
            AltBaslik(d[72]);
            Tablo(new float[] { kenar, 250f }, null, "5.8.0\n8.8.0", d[6]);
            AltBaslik(d[73]);
            Tablo(new float[] { kenar, 250f }, null, "1.6.0", d[7]);
            Bolum(d[74]);
            Tablo(new float[] { kenar, 150f }, null, d[75], d[8]);

            Bolum(d[76]);
            AltBaslik(d[77]);
            Tablo(new float[] { kenar, 130f, 210f, 290f, 370f, 450f }, new string[] { d[78] + " / " + d[79], "1.8.0", "1.8.1", "1.8.2", "1.8.3", "1.8.4" }, d[9], d[10], d[11], d[12], d[13], d[14]);
            AltBaslik(d[80]);
            // This two-column table has no left-margin column; it prints a row of labels at 130
            // and 290 above the table that follows.
            Tablo(new float[] { 130f, 290f }, null, d[81], d[82]);
            // Tekrar repeats a code once per line of d[15]; three lines in d[15] give
            // "5.8.0\n5.8.0\n5.8.0". Both code columns are sized from d[15], so they match the
            // counter column's row count.
            Tablo(new float[] { kenar, 130f, 210f, 290f, 370f }, new string[] { d[83], d[84], d[85], d[86], d[87] }, d[15], Tekrar("5.8.0", d[15]), d[16], Tekrar("8.8.0", d[15]), d[17]);
            AltBaslik(d[88]);
            Tablo(new float[] { kenar, 130f, 210f, 290f, 370f }, Basliklar(d[91]), d[18], Tekrar("1.6.0", d[18]), d[19], d[20], d[21]);
            AltBaslik(d[89]);
            Tablo(new float[] { kenar, 250f }, null, d[90], d[22]);
            Tablo(new float[] { kenar, 130f, 210f }, Basliklar(d[92]), Tekrar("0.1.2", d[23]), d[23], d[24]);
            AltBaslik(d[93]);
            Tablo(new float[] { kenar, 130f, 210f, 290f }, new string[] { d[78] }.Concat(Basliklar(d[94])).ToArray(), d[25], d[26], d[27], d[28]);

            // gerilim, akim, uc faz, L1, L2, L3 olaylari: sayac ve son 10 olay (baslama tarihi, saati, bitis tarihi, saati)
            for (int i = 0; i < 6; i++)
            {
                // Each event block uses four labels and six values. For i = 2, the labels are
                // 103–106 and the values 41–46. The last block, i = 5, ends at label 118 and value
                // 64, just before the footer texts at 119 and 120.
                int b = 95 + 4 * i, v = 29 + 6 * i;
                AltBaslik(d[b]);
                Tablo(new float[] { kenar, 250f }, null, d[b + 1], d[v]);
                Tablo(new float[] { kenar, 130f, 210f, 290f, 370f }, new string[] { d[b + 2].Trim() }.Concat(Basliklar(d[b + 3])).ToArray(), d[v + 1], d[v + 2], d[v + 3], d[v + 4], d[v + 5]);
            }

            tedasKombiRapor = RaporuBitir(d[119], d[120]);
        }

        public void StandartRaporYazdir()
        {
            Yazdir(standartRapor);
        }

        public void TedasAktifRaporYazdir()
        {
            Yazdir(tedasAktifRapor);
        }

        public void TedasKombiRaporYazdir()
        {
            Yazdir(tedasKombiRapor);
        }

        public void StandartRaporExportPDF(string sayac, string okumaTarihi)
        {
            ExportPDF(standartRapor, sayac, okumaTarihi, "Standart");
        }

        public void TedasAktifRaporExportPDF(string sayac, string okumaTarihi)
        {
            ExportPDF(tedasAktifRapor, sayac, okumaTarihi, "TedasAktif");
        }

        public void TedasKombiRaporExportPDF(string sayac, string okumaTarihi)
        {
            ExportPDF(tedasKombiRapor, sayac, okumaTarihi, "TedasKombi");
        }

        private void RaporaBasla(string baslik, string[] ustBilgiler)
        {
            sayfalar = new List<List<Yazi>>();
            YeniSayfa();
            Ekle(kenar, baslik, 14f, true);
            y += 24f;
            foreach (string ustBilgi in ustBilgiler)
            {
                Ekle(kenar, ustBilgi, 9f, false);
                y += 12f;
            }
        }

        // her sayfanin altina alt yazi ve "Sayfa n / m"
        private List<List<Yazi>> RaporuBitir(string altYazi, string sayfa)
        {
            // Footers are added only after layout, when the total page count is known. With label
            // L and three pages, the second page reads "L 2 / 3" at x = 595 - 36 - 80 = 479.
            for (int i = 0; i < sayfalar.Count; i++)
            {
                sayfalar[i].Add(new Yazi { X = kenar, Y = altSinir + 10f, Metin = altYazi, Boyut = 8f });
                if (sayfa != null) sayfalar[i].Add(new Yazi { X = sayfaGenislik - kenar - 80f, Y = altSinir + 10f, Metin = String.Format("{0} {1} / {2}", sayfa, i + 1, sayfalar.Count), Boyut = 8f });
            }
            return sayfalar;
        }

        private void YeniSayfa()
        {
            sayfalar.Add(new List<Yazi>());
            y = kenar;
        }

        private void Ekle(float x, string metin, float boyut, bool kalin)
        {
            // Adds to the last page at the current y without moving y. metin must not be null,
            // since Replace is called on it; tabs become four spaces.
            sayfalar[sayfalar.Count - 1].Add(new Yazi { X = x, Y = y, Metin = metin.Replace("\t", "    "), Boyut = boyut, Kalin = kalin });
        }

        private void Bolum(string baslik)
        {
            // Reserves 40 points, more than the 24 the heading uses, so a heading does not end up
            // alone at the foot of a page.
            if (y + 40f > altSinir) YeniSayfa();
            y += 8f;
            Ekle(kenar, baslik, 11f, true);
            y += 16f;
        }

        private void AltBaslik(string baslik)
        {
            // Same rule as Bolum, with 30 points against the 17 the subheading uses.
            if (y + 30f > altSinir) YeniSayfa();
            y += 4f;
            Ekle(kenar, baslik, 9f, true);
            y += 13f;
        }

        // '\n' ile ayrilmis sutunlari satir satir yan yana dizer; sayfa dolunca yeni sayfaya gecer
        private void Tablo(float[] xler, string[] basliklar, params string[] sutunlar)
        {
            // A null column counts as empty. Trailing newlines are cut, so "a\nb\n" gives two
            // rows, not a third empty one.
            string[][] satirlar = sutunlar.Select(s => (s ?? "").TrimEnd('\n').Split('\n')).ToArray();
            // The longest column sets the row count; shorter columns leave blank cells below their
            // last line.
            int satirSayisi = satirlar.Max(s => s.Length);

            if (basliklar != null)
            {
                // The header row (11 points) and at least one data row must fit together. The
                // header is not repeated when the table later breaks onto a new page.
                if (y + 22f > altSinir) YeniSayfa();
                // Titles beyond the number of x positions are dropped.
                for (int j = 0; j < basliklar.Length && j < xler.Length; j++) Ekle(xler[j], basliklar[j], 8f, true);
                y += 11f;
            }
            for (int i = 0; i < satirSayisi; i++)
            {
                // The space check runs before each 10-point row, so a table can split across pages
                // at any row.
                if (y + 10f > altSinir) YeniSayfa();
                for (int j = 0; j < satirlar.Length; j++)
                {
                    // Empty cells add no text piece. Every column needs an x position in xler, or
                    // indexing fails.
                    if (i < satirlar[j].Length && satirlar[j][i].Length > 0) Ekle(xler[j], satirlar[j][i], 8f, false);
                }
                y += 10f;
            }
            y += 4f;
        }

        // "\t P (kW) \t Tarihi\t Saati" gibi hizalanmis baslik satirini sutun basliklarina ayirir
        private static string[] Basliklar(string satir)
        {
            // Drops "-->", splits at tabs or runs of two or more spaces, trims and removes empty
            // pieces. "\t P (kW) \t Tarihi\t Saati" gives P (kW), Tarihi, Saati; single spaces
            // stay inside a title.
            return Regex.Split(satir.Replace("-->", ""), @"\t|\s{2,}").Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
        }

        private static string Tekrar(string kod, string sutun)
        {
            // Counts lines the same way Tablo does, dropping trailing newlines first, so the
            // repeated column has exactly as many rows. An empty column still counts as one line.
            int adet = sutun.TrimEnd('\n').Split('\n').Length;
            return String.Join("\n", Enumerable.Repeat(kod, adet));
        }

        private void Yazdir(List<List<Yazi>> rapor)
        {
            // Captured by the handler below. PrintPage is raised once per page, and this counter
            // picks which stored page to draw.
            int sayfaNo = 0;

            using (PrintDocument printDocument = new PrintDocument())
            {
                printDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    // Points make the stored coordinates mean the same here as in the PDF.
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    foreach (Yazi yazi in rapor[sayfaNo])
                    {
                        using (Font font = new Font(yaziTipi, yazi.Boyut, yazi.Kalin ? FontStyle.Bold : FontStyle.Regular))
                        {
                            e.Graphics.DrawString(yazi.Metin, font, Brushes.Black, yazi.X, yazi.Y);
                        }
                    }
                    sayfaNo++;
                    // With two pages, the first call leaves sayfaNo = 1 < 2, so printing goes on;
                    // the second gives false and ends the job.
                    e.HasMorePages = sayfaNo < rapor.Count;
                };
                printDocument.Print();
            }
        }

        private void ExportPDF(List<List<Yazi>> rapor, string sayac, string okumaTarihi, string raporTipi)
        {
            // The Results folder sits next to the executable; CreateDirectory does nothing if it
            // already exists.
            string klasor = Application.StartupPath + "/Results";
            Directory.CreateDirectory(klasor);
            // Every character other than letters, digits, underscore, dot and hyphen becomes '-'.
            // Meter "AB 1" read at "12:30" gives "AB-1_12-30_Standart".
            string dosyaAdi = Regex.Replace(String.Format("{0}_{1}_{2}", sayac, okumaTarihi, raporTipi), @"[^\w.-]", "-");

            PdfDocument belge = new PdfDocument();
            foreach (List<Yazi> sayfa in rapor)
            {
                PdfPage pdfSayfa = belge.AddPage();
                pdfSayfa.Width = sayfaGenislik;
                pdfSayfa.Height = sayfaYukseklik;
                using (XGraphics g = XGraphics.FromPdfPage(pdfSayfa))
                {
                    foreach (Yazi yazi in sayfa)
                    {
                        // TopLeft makes Y the top of the text, as Graphics.DrawString at a point
                        // does, so print and PDF match.
                        g.DrawString(yazi.Metin, new XFont(yaziTipi, yazi.Boyut, yazi.Kalin ? XFontStyle.Bold : XFontStyle.Regular), XBrushes.Black, yazi.X, yazi.Y, XStringFormats.TopLeft);
                    }
                }
            }
            belge.Save(klasor + "/" + dosyaAdi + ".pdf");
        }
    }
}
