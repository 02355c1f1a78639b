// Stand-in for GemBox.Spreadsheet (a commercial library that is not served): only the members ReadY's OSF form
// uses (SpreadsheetInfo.SetLicense, ExcelFile.LoadXls / SaveXls / Worksheets, ExcelWorksheet.Cells[row, col].Value),
// handing the .xls work on to NPOI. Own code, not GemBox's.
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace GemBox.Spreadsheet
{
    public static class SpreadsheetInfo
    {
        // the key is only taken: ReadY checks nothing here
        public static void SetLicense(string serialKey)
        {
        }
    }

    public class ExcelFile
    {
        private HSSFWorkbook workbook;

        public List<ExcelWorksheet> Worksheets { get; } = new List<ExcelWorksheet>();

        public void LoadXls(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                workbook = new HSSFWorkbook(fs);
            Worksheets.Clear();
            for (int i = 0; i < workbook.NumberOfSheets; i++)
                Worksheets.Add(new ExcelWorksheet(workbook.GetSheetAt(i)));
        }

        public void SaveXls(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                workbook.Write(fs);
        }
    }

    public class ExcelWorksheet
    {
        public ExcelCellCollection Cells { get; }

        internal ExcelWorksheet(ISheet sheet)
        {
            Cells = new ExcelCellCollection(sheet);
        }
    }

    public class ExcelCellCollection
    {
        private readonly ISheet sheet;

        internal ExcelCellCollection(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public ExcelCell this[int row, int column]
        {
            get
            {
                IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
                return new ExcelCell(r.GetCell(column) ?? r.CreateCell(column));
            }
        }
    }

    public class ExcelCell
    {
        private readonly ICell cell;

        internal ExcelCell(ICell cell)
        {
            this.cell = cell;
        }

        // numbers stay numbers, anything else is written as text
        public object Value
        {
            set
            {
                if (value is double || value is float)
                    cell.SetCellValue(System.Convert.ToDouble(value));
                else
                    cell.SetCellValue(System.Convert.ToString(value));
            }
        }
    }
}
