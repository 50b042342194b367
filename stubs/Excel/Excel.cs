// Stand-in for Microsoft.Office.Interop.Excel (no Excel/COM here): the members that
// BLL.ExcelBLL.SqlitePartToExcel calls, doing the work on the workbook file with NPOI.
using System;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlDirection { xlDown = -4121 }

    public enum XlInsertFormatOrigin { xlFormatFromLeftOrAbove = 0 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string filename)
        {
            using (FileStream fs = File.OpenRead(filename))
                return new Workbook(WorkbookFactory.Create(fs));
        }
    }

    public class Workbook
    {
        private readonly IWorkbook book;

        internal Workbook(IWorkbook book)
        {
            this.book = book;
            Worksheets = new Sheets(book);
        }

        public Sheets Worksheets { get; }

        public bool Saved { get; set; }

        public void SaveCopyAs(object filename)
        {
            using (FileStream fs = File.Create(filename.ToString()))
                book.Write(fs);
        }
    }

    /// <summary>Worksheets by 1-based index or by name.</summary>
    public class Sheets
    {
        private readonly IWorkbook book;

        internal Sheets(IWorkbook book) { this.book = book; }

        public object this[object index]
        {
            get { return new Worksheet(index is string ? book.GetSheet((string)index) : book.GetSheetAt(Convert.ToInt32(index) - 1)); }
        }
    }

    public class Worksheet
    {
        private readonly ISheet sheet;

        internal Worksheet(ISheet sheet)
        {
            this.sheet = sheet;
            Rows = Cells = new Range(sheet, 0, 0, 0, 0);
            Range = new RangeIndexer(sheet);
        }

        /// <summary>Rows[row, Type.Missing] gives a whole row.</summary>
        public Range Rows { get; }

        /// <summary>Cells[row, col] = value writes one cell.</summary>
        public Range Cells { get; }

        /// <summary>Range["B31", "C31"], Excel's indexed property.</summary>
        public RangeIndexer Range { get; }
    }

    public class RangeIndexer
    {
        private readonly ISheet sheet;

        internal RangeIndexer(ISheet sheet) { this.sheet = sheet; }

        public Range this[object cell1, object cell2]
        {
            get
            {
                CellReference a = new CellReference(cell1.ToString()), b = new CellReference((cell2 ?? cell1).ToString());
                return new Range(sheet, a.Row, a.Col, b.Row, b.Col);
            }
        }
    }

    /// <summary>A block of cells, 0-based inside; the indexer takes Excel's 1-based row and column.</summary>
    public class Range
    {
        private readonly ISheet sheet;
        private readonly int row1, col1, row2, col2;

        internal Range(ISheet sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet;
            this.row1 = row1;
            this.col1 = col1;
            this.row2 = row2;
            this.col2 = col2;
        }

        public object this[object row, object col]
        {
            get
            {
                int r = row1 + Convert.ToInt32(row) - 1;
                if (col == Type.Missing)
                    return new Range(sheet, r, 0, r, 255);
                int c = col1 + Convert.ToInt32(col) - 1;
                return new Range(sheet, r, c, r, c);
            }
            set
            {
                int r = row1 + Convert.ToInt32(row) - 1, c = col1 + Convert.ToInt32(col) - 1;
                IRow sheetRow = sheet.GetRow(r) ?? sheet.CreateRow(r);
                ICell cell = sheetRow.GetCell(c) ?? sheetRow.CreateCell(c);
                // Excel stores text that reads as a number as a number
                double number;
                if (value is string && double.TryParse((string)value, out number))
                    cell.SetCellValue(number);
                else
                    cell.SetCellValue(Convert.ToString(value));
            }
        }

        public Range EntireRow
        {
            get { return new Range(sheet, row1, 0, row2, 255); }
        }

        public bool MergeCells
        {
            get
            {
                // Only the range's top-left cell is tested, while Excel looks at the whole range.
                for (int i = 0; i < sheet.NumMergedRegions; i++)
                    if (sheet.GetMergedRegion(i).IsInRange(row1, col1))
                        return true;
                return false;
            }
        }

        /// <summary>Inserts rows here, moving the rows below down; the new rows take the styles of the row above.</summary>
        public object Insert(object shift, object copyOrigin)
        {
            // Both arguments are ignored, and rows always move down, whereas Excel can also shift
            // cells right.
            int count = row2 - row1 + 1;
            if (row1 <= sheet.LastRowNum)
                sheet.ShiftRows(row1, sheet.LastRowNum, count, true, false);
            IRow above = row1 > 0 ? sheet.GetRow(row1 - 1) : null;
            for (int r = row1; r <= row2; r++)
            {
                IRow newRow = sheet.CreateRow(r);
                if (above == null)
                    continue;
                newRow.Height = above.Height;
                foreach (ICell cell in above.Cells)
                    newRow.CreateCell(cell.ColumnIndex).CellStyle = cell.CellStyle;
            }
            return true;
        }

        public object Merge(object across)
        {
            // The across argument is ignored, so the block is always merged as one region; Excel,
            // given true, merges each row on its own.
            sheet.AddMergedRegion(new CellRangeAddress(row1, row2, col1, col2));
            return null;
        }
    }
}
