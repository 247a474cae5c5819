// A small working replacement for the Aspose.Cells members that ExcelServiceInfo calls (Aspose.Cells
// needs a paid licence key). It reads .xlsx files through ClosedXML; rows and columns are 0-based.
using ClosedXML.Excel;
using System;

namespace Aspose.Cells
{
    public class Workbook
    {
        public Workbook(string path)
        {
            Worksheets = new WorksheetCollection(new XLWorkbook(path));
        }

        public WorksheetCollection Worksheets { get; }
    }

    public class WorksheetCollection
    {
        private readonly XLWorkbook workbook;

        internal WorksheetCollection(XLWorkbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count => workbook.Worksheets.Count;

        public Worksheet this[int index] => new Worksheet(workbook.Worksheet(index + 1));
    }

    public class Worksheet
    {
        private readonly IXLWorksheet sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
            Cells = new Cells(sheet);
        }

        public string Name => sheet.Name;

        public Cells Cells { get; }
    }

    public class Cells
    {
        private readonly IXLWorksheet sheet;

        internal Cells(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// Index of the last row that holds data, or -1 for an empty sheet.
        /// </summary>
        public int MaxDataRow => (sheet.LastRowUsed(XLCellsUsedOptions.Contents)?.RowNumber() ?? 0) - 1;

        /// <summary>
        /// Index of the last column that holds data, or -1 for an empty sheet.
        /// </summary>
        public int MaxDataColumn => (sheet.LastColumnUsed(XLCellsUsedOptions.Contents)?.ColumnNumber() ?? 0) - 1;

        public Cell this[int row, int column] => new Cell(sheet.Cell(row + 1, column + 1));
    }

    public class Cell
    {
        private readonly IXLCell cell;

        internal Cell(IXLCell cell)
        {
            this.cell = cell;
        }

        /// <summary>
        /// Null for a blank cell, a boxed int for a whole number, a double for any other number and
        /// the text otherwise.
        /// </summary>
        public object Value
        {
            get
            {
                XLCellValue value = cell.Value;
                if (value.IsBlank)
                {
                    return null;
                }
                if (value.IsNumber)
                {
                    double number = value.GetNumber();
                    if (number == Math.Floor(number) && number >= int.MinValue && number <= int.MaxValue)
                    {
                        return (int)number;
                    }
                    return number;
                }
                return value.ToString();
            }
        }
    }
}
