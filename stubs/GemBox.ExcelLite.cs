// Stand-in for GemBox.ExcelLite, which NuGet does not serve: only the members that src/ calls,
// writing a real .xls workbook through NPOI.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace GemBox.ExcelLite
{
    public class ExcelFile
    {
        private readonly HSSFWorkbook workbook = new HSSFWorkbook();

        public ExcelFile()
        {
            Worksheets = new ExcelWorksheetCollection(workbook);
        }

        public ExcelWorksheetCollection Worksheets { get; private set; }

        public void SaveXls(string fileName)
        {
            using (FileStream file = File.Create(fileName))
            {
                workbook.Write(file);
            }
        }
    }

    public class ExcelWorksheetCollection
    {
        private readonly HSSFWorkbook workbook;

        internal ExcelWorksheetCollection(HSSFWorkbook workbook)
        {
            this.workbook = workbook;
        }

        public ExcelWorksheet Add(string name)
        {
            return new ExcelWorksheet(workbook.CreateSheet(name));
        }
    }

    public class ExcelWorksheet
    {
        internal ExcelWorksheet(ISheet sheet)
        {
            Cells = new CellRange(sheet);
        }

        public CellRange Cells { get; private set; }
    }

    public class CellRange
    {
        private readonly ISheet sheet;

        internal CellRange(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public ExcelCell this[int row, int column]
        {
            get
            {
                IRow sheetRow = sheet.GetRow(row) ?? sheet.CreateRow(row);
                return new ExcelCell(sheetRow.GetCell(column) ?? sheetRow.CreateCell(column));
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

        public object Value
        {
            set
            {
                if (value == null) cell.SetBlank();
                else cell.SetCellValue(value.ToString());
            }
        }
    }
}
