/*
 * Writes a DataTable into the given stream as a one-sheet .xls (HSSF) workbook. The constructor
 * only keeps the stream. ExcelOlustur builds the whole workbook in memory, with column names in
 * row 0 and data below, then writes it out in one call.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ReadY
{
    /// <summary>
    /// Veri tablosunu .xls dosyasi olarak yazar (NPOI)
    /// </summary>
    public class ExcelWriter
    {
        private Stream stream;

        public ExcelWriter(Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// Ilk satira kolon adlarini, sonraki satirlara tablonun satirlarini yazar
        /// </summary>
        public void ExcelOlustur(DataTable tablo)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");

            IRow baslik = sheet.CreateRow(0);
            for (int j = 0; j < tablo.Columns.Count; j++)
                baslik.CreateCell(j).SetCellValue(tablo.Columns[j].ColumnName);

            for (int i = 0; i < tablo.Rows.Count; i++)
            {
                // Row 0 holds the column names, so data row i lands on sheet row i + 1.
                IRow satir = sheet.CreateRow(i + 1);
                for (int j = 0; j < tablo.Columns.Count; j++)
                {
                    object deger = tablo.Rows[i][j];
                    // Only these six numeric types become numeric cells. Any other value, such as
                    // a byte, a DateTime or DBNull, is stored as its string form, and DBNull gives
                    // an empty text cell.
                    if (deger is double || deger is float || deger is decimal || deger is long || deger is int || deger is short)
                        satir.CreateCell(j).SetCellValue(Convert.ToDouble(deger));
                    else
                        satir.CreateCell(j).SetCellValue(Convert.ToString(deger));
                }
            }

            workbook.Write(stream);
        }
    }
}
