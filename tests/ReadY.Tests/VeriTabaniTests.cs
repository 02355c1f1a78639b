/*
 * Exercises the database layer without any window: meter and schedule records, load-profile
 * storage, its detailed, hourly and monthly OSF queries, and the spreadsheets built from them.
 * Each test instance copies the shipped ready.s3db into its own temporary folder and, by
 * reflection, points the private db field of a fresh VeriTabaniIslemleri at the copy, so the
 * shipped file is never written and Dispose removes the folder with everything in it. Queries
 * whose column aliases are language captions need DilYukle first. Load-profile records are handed
 * over newest first, and stored energies are index differences times the multiplier given with the
 * batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using GemBox.Spreadsheet;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace ReadY.Tests
{
    // Jobs 5, 12, 14, 15, 16 through VeriTabaniIslemleri, each test on its own copy of the shipped ready.s3db
    public class VeriTabaniTests : IDisposable
    {
        /// <summary>
        /// The shipped database and the OSF template are read from beside the test assembly.
        /// </summary>
        private static readonly string programKlasoru = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// xUnit creates one instance per test, so the GUID gives each test its own folder.
        /// </summary>
        private readonly string klasor = Path.Combine(Path.GetTempPath(), "ready-vt-" + Guid.NewGuid().ToString("N"));
        private readonly VeriTabaniIslemleri vt = new VeriTabaniIslemleri();

        public VeriTabaniTests()
        {
            Directory.CreateDirectory(klasor);
            string kopya = Path.Combine(klasor, "ready.s3db");
            File.Copy(Path.Combine(programKlasoru, "ready.s3db"), kopya);
            // Replaces the connection the constructor made; the reflected field name "db" must
            // match the class's private field.
            typeof(VeriTabaniIslemleri).GetField("db", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(vt, new SQLiteDatabase(kopya));
        }

        public void Dispose()
        {
            Directory.Delete(klasor, true);
        }

        /// <summary>
        /// The new record's id is found by serial number among all meters, -1 if none matches; the
        /// final "2" comes back as the Carpan column.
        /// </summary>
        private int SayacEkle(string tip, string seriNo)
        {
            vt.YeniSayacEkle("Trafo 1", tip, seriNo, "ETH", "1", "127.0.0.1", "5000", "10", true, "9600", "0", "0", "2");
            foreach (DataRow r in vt.TumSayaclariSorgula())
                if ((string)r["SayacSeriNo"] == seriNo)
                    return Convert.ToInt32(r["ID"]);
            return -1;
        }

        /// <summary>
        /// Only the time and the two active indexes are set; every other field keeps its default.
        /// </summary>
        private static YukProfiliKaydi Kayit(DateTime zaman, double imp, double exp)
        {
            return new YukProfiliKaydi { KayitTarihi = zaman, ImpActiveIndex = imp, ExpActiveIndex = exp };
        }

        // the shipped language file: its TR captions are the column aliases of the queries
        private void DilYukle()
        {
            // Uses the language file that EndeksOkuTests locates.
            vt.setDilDosyasiLocation(EndeksOkuTests.DilDosyasi());
            vt.DiliYukle("TR");
        }

        [Fact]
        public void SayacEklenirBulunurDuzenlenirSilinir()
        {
            int id = SayacEkle("Makel C500", "12345678");
            DataRow sayac = vt.SayacSorgula(id);
            Assert.Equal("ETH", sayac["HaberlesmeSekli"]);
            // Carpan is stored as a number, so the string "2" reads back as the double 2.0.
            Assert.Equal(2.0, sayac["Carpan"]);

            vt.SayacGuncelle(id, "Trafo 2", "Makel C500", "12345678", "SERIOptik", "2", "0", "0", "0", "0", "0", "COM3", "300", "1.5");
            sayac = vt.SayacSorgula(id);
            Assert.Equal("Trafo 2", sayac["LokasyonAdi"]);
            Assert.Equal("COM3", sayac["ComPort"]);
            Assert.Equal(1.5, sayac["Carpan"]);

            vt.SayacSil(id);
            // A deleted id gives null rather than an exception.
            Assert.Null(vt.SayacSorgula(id));
        }

        [Fact]
        public void CizelgeEklenirSilinir()
        {
            int id = SayacEkle("Kohler", "555");
            vt.YeniCizelgeEkle(id, 3, 2, new DateTime(2026, 3, 1, 8, 30, 0), new DateTime(2026, 3, 4, 0, 0, 0));
            // Index 0 and the Assert.Empty below rely on the copied database holding no other
            // schedule.
            DataRow cizelge = vt.TumCizelgeleriSorgula()[0];
            Assert.Equal(id, Convert.ToInt32(cizelge["SayacId"]));
            Assert.Equal(new DateTime(2026, 3, 1, 8, 30, 0), cizelge["DataBaslangicTarihi"]);
            Assert.Equal(new DateTime(2026, 3, 4, 0, 0, 0), cizelge["DataBitisTarihi"]);

            vt.CizelgeSil(Convert.ToInt32(cizelge["Id"]));
            Assert.Empty(vt.TumCizelgeleriSorgula());
        }

        [Fact]
        public void ProfilIkiKezKaydedilirAyrintiliSaatlikOkunurExceleAktarilir()
        {
            int id = SayacEkle("Makel C500", "777");
            // 11:00 back to 09:15 every 15 minutes, newest first as the meter gives them; the index rises 1 a period
            List<YukProfiliKaydi> kayitlar = new List<YukProfiliKaydi>();
            // k = 0 is 11:00 with index 107, k = 7 is 09:15 with index 100.
            for (int k = 0; k < 8; k++)
                kayitlar.Add(Kayit(new DateTime(2026, 3, 5, 11, 0, 0).AddMinutes(-15 * k), 107 - k, 0));
            // The first batch is the five newest records, 11:00 down to 10:00.
            vt.YeniDegerleriTabloyaEkle(id, kayitlar.GetRange(0, 5), 2);
            vt.YeniDegerleriTabloyaEkle(id, kayitlar, 2);   // its first 5 are duplicates: skipped, the 3 after them kept

            DilYukle();
            // Worked: the first batch gives four differences of 1 times 2, so 8; of the second
            // batch only 09:45, 09:30 and 09:15 are kept, giving 2, 2 and 0, so 4; together 12.
            DataTable ayrintili = vt.SayacVerileriniAyrintiliSorgula(id);
            Assert.Equal(8, ayrintili.Rows.Count);
            Assert.Equal(12.0, ayrintili.Compute("SUM(AktifEnerji)", ""));   // the last record of each batch has no difference: 0
            // Index 100 at 09:15 times the multiplier 2 gives 200.
            Assert.Equal(200.0, ayrintili.Select("SayacTarihZamani = #2026-03-05 09:15#")[0]["AktifEnerjiIndeks"]);

            // Rows come newest first, each hour labelled by its end: 10:15 to 11:00 gives 2+2+2+2
            // = 8; 10:00 (0 as the first batch's last), 09:45, 09:30 and 09:15 (0) give 4.
            DataTable saatlik = vt.SayacVerileriniSaatlikSorgula(id);
            Assert.Equal(2, saatlik.Rows.Count);
            Assert.Equal(new DateTime(2026, 3, 5, 11, 0, 0), saatlik.Rows[0]["SayacTarihZamani"]);
            Assert.Equal(8.0, saatlik.Rows[0]["AktifEnerji"]);
            Assert.Equal(4.0, saatlik.Rows[1]["AktifEnerji"]);

            MemoryStream akim = new MemoryStream();
            new ExcelWriter(akim).ExcelOlustur(saatlik);
            // Read back with NPOI's HSSF reader, so the writer's output must be an .xls workbook;
            // row 0 holds the column names.
            ISheet sayfa = new HSSFWorkbook(new MemoryStream(akim.ToArray())).GetSheetAt(0);
            Assert.Equal("SayacTarihZamani", sayfa.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("AktifEnerji", sayfa.GetRow(0).GetCell(1).StringCellValue);
            Assert.Equal(8.0, sayfa.GetRow(1).GetCell(1).NumericCellValue);
            Assert.Equal(4.0, sayfa.GetRow(2).GetCell(1).NumericCellValue);
        }

        [Fact]
        public void OsfDizisiKayitlardanDolarSablonaYazilir()
        {
            int id = SayacEkle("Callarex", "888");
            List<YukProfiliKaydi> kayitlar = new List<YukProfiliKaydi> {
                Kayit(new DateTime(2026, 4, 1, 0, 0, 0), 5, 0),
                Kayit(new DateTime(2026, 3, 5, 11, 0, 0), 4, 0),
                Kayit(new DateTime(2026, 3, 5, 10, 45, 0), 3, 0),
                Kayit(new DateTime(2026, 3, 5, 10, 30, 0), 2, 0),
                Kayit(new DateTime(2026, 3, 5, 10, 15, 0), 1, 1),
                Kayit(new DateTime(2026, 3, 1, 0, 0, 0), 7, 0) };
            vt.YeniDegerleriTabloyaEkle(id, kayitlar, 1);

            // The array is indexed [day - 1, hour - 1], and a record counts toward the hour its
            // time closes; with multiplier 1 the values are the records' own, so 10:15 to 11:00
            // give 1+2+3+4 = 10 at [4, 10].
            VeriTabaniIslemleri.OSFDegerleri[,] osf = vt.SayacVerileriniOSFSaatlikSorgula(id, "2026", "3");
            Assert.Equal(10.0, osf[4, 10].aImp);   // 10:15 .. 11:00 summed into day 5, hour 11
            Assert.Equal(1.0, osf[4, 10].aExp);
            Assert.Equal(5.0, osf[30, 23].aImp);   // 1 April 00:00 closes 31 March
            Assert.Equal(0.0, osf[27, 23].aImp);   // 1 March 00:00 belongs to February

            // what the OSF form does with the array (simpleButtonOsfFormuOlustur_Click, TR)
            SpreadsheetInfo.SetLicense("YOUR-GEMBOX-LICENSE-KEY");
            ExcelFile ef = new ExcelFile();
            ef.LoadXls(programKlasoru + "/init/TEIAS SABLON_60_TR.xls");
            ExcelWorksheet ws = ef.Worksheets[0];
            // Day i and hour j land in column i + 2, export in row 22 + 2j and import in row 23 +
            // 2j; day 5 hour 11 (i = 4, j = 10) gives column 6, rows 42 and 43.
            for (int i = 0; i < 31; i++)
                for (int j = 0; j < 24; j++)
                {
                    ws.Cells[20 + 2 * (j + 1), 1 + (i + 1)].Value = osf[i, j].aExp;
                    ws.Cells[20 + 1 + 2 * (j + 1), 1 + (i + 1)].Value = osf[i, j].aImp;
                }
            // Row 8 column 3 takes the serial number and row 16 column 3 the month's first day as
            // text.
            ws.Cells[8, 3].Value = "888";
            ws.Cells[16, 3].Value = "01.3.2026";
            string dosya = Path.Combine(klasor, "osf.xls");
            ef.SaveXls(dosya);

            // Written with GemBox and read back with NPOI, so the check does not rely on the
            // writer's own reader.
            using (FileStream fs = File.OpenRead(dosya))
            {
                ISheet sayfa = new HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Equal(1.0, sayfa.GetRow(42).GetCell(6).NumericCellValue);
                Assert.Equal(10.0, sayfa.GetRow(43).GetCell(6).NumericCellValue);
                // i = 30, j = 23 gives column 32 and import row 69, the last cell pair of the
                // table.
                Assert.Equal(5.0, sayfa.GetRow(69).GetCell(32).NumericCellValue);
                Assert.Equal("888", sayfa.GetRow(8).GetCell(3).StringCellValue);
                Assert.Equal("01.3.2026", sayfa.GetRow(16).GetCell(3).StringCellValue);
            }
        }
    }
}
