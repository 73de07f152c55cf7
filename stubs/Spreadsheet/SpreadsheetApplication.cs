// Stand-in for the spreadsheet program's application object and the parts of its object model an
// export uses: workbooks, sheets, cells by [row, col], ranges with bold font, fill colour and
// borders, AutoFit, SaveAs and Close. Workbooks are real .xlsx files written with ClosedXML.
// Cast what it hands out to the interop interfaces: (Workbooks)app.Workbooks, (_Worksheet)sheets[1].
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ClosedXML.Excel;

namespace Spreadsheet
{
    public class SpreadsheetApplication
    {
        private readonly Books books = new Books();

        /// <summary>The open workbooks, for the interop interface Workbooks.</summary>
        public object Workbooks
        {
            get { return LateBound.Wrap(books); }
        }

        /// <summary>Closes every workbook still open, unsaved.</summary>
        public void Quit()
        {
            foreach (Book book in books.Open.ToArray())
            {
                book.Close(false, null);
            }
        }
    }

    internal class Books
    {
        public readonly List<Book> Open = new List<Book>();

        /// <summary>A new workbook of one worksheet, whatever the template.</summary>
        public Book Add(object Template)
        {
            Book book = new Book(this);
            Open.Add(book);
            return book;
        }
    }

    internal class Book
    {
        private readonly Books owner;
        private readonly XLWorkbook workbook = new XLWorkbook();
        private string path;

        public Book(Books owner)
        {
            this.owner = owner;
            workbook.Worksheets.Add("Sheet1");
        }

        public SheetList Sheets
        {
            get { return new SheetList(workbook); }
        }

        public void SaveAs(object Filename)
        {
            path = (string)Filename;
            workbook.SaveAs(path);
        }

        /// <summary>Closes the workbook, saving it first when SaveChanges is true.</summary>
        public void Close(object SaveChanges, object Filename)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                SaveAs(Filename as string ?? path);
            }
            workbook.Dispose();
            owner.Open.Remove(this);
        }
    }

    internal class SheetList
    {
        private readonly XLWorkbook workbook;

        public SheetList(XLWorkbook workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>A sheet by its position (from 1) or its name.</summary>
        [IndexerName("_Default")]
        public Sheet this[object Index]
        {
            get { return new Sheet(Index is string ? workbook.Worksheet((string)Index) : workbook.Worksheet(Convert.ToInt32(Index))); }
        }
    }

    internal class Sheet
    {
        private readonly IXLWorksheet sheet;

        public Sheet(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public CellRange Cells
        {
            get { return new CellRange(sheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); }
        }

        public CellRange Columns
        {
            get { return Cells; }
        }

        /// <summary>The range between two cells (ranges or "A1" addresses); one alone is the range itself.</summary>
        [IndexerName("Range")]
        public CellRange this[object Cell1, object Cell2]
        {
            get
            {
                CellRange first = Corner(Cell1);
                CellRange last = Cell2 == null ? first : Corner(Cell2);
                return new CellRange(sheet, Math.Min(first.Top, last.Top), Math.Min(first.Left, last.Left), Math.Max(first.Bottom, last.Bottom), Math.Max(first.Right, last.Right));
            }
        }

        private CellRange Corner(object cell)
        {
            if (cell is string)
            {
                IXLRangeAddress address = sheet.Range((string)cell).RangeAddress;
                return new CellRange(sheet, address.FirstAddress.RowNumber, address.FirstAddress.ColumnNumber, address.LastAddress.RowNumber, address.LastAddress.ColumnNumber);
            }
            return (CellRange)cell;
        }
    }

    internal class CellRange
    {
        private readonly IXLWorksheet sheet;
        public readonly int Top, Left, Bottom, Right;

        public CellRange(IXLWorksheet sheet, int top, int left, int bottom, int right)
        {
            this.sheet = sheet;
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        private IXLRange Range
        {
            get { return sheet.Range(Top, Left, Bottom, Right); }
        }

        /// <summary>Reading gives the cell at [row, col] counted from the range's corner; writing sets its value.</summary>
        [IndexerName("_Default")]
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Top + Convert.ToInt32(RowIndex) - 1;
                int column = Left + Convert.ToInt32(ColumnIndex) - 1;
                return new CellRange(sheet, row, column, row, column);
            }
            set
            {
                sheet.Cell(Top + Convert.ToInt32(RowIndex) - 1, Left + Convert.ToInt32(ColumnIndex) - 1).Value = XLCellValue.FromObject(value);
            }
        }

        public FontPart Font
        {
            get { return new FontPart(Range); }
        }

        public InteriorPart Interior
        {
            get { return new InteriorPart(Range); }
        }

        public BordersPart Borders
        {
            get { return new BordersPart(Range); }
        }

        /// <summary>Fits the width of the range's columns, up to the last one used, to their contents.</summary>
        public object AutoFit()
        {
            IXLColumn lastUsed = sheet.LastColumnUsed();
            if (lastUsed != null && Left <= lastUsed.ColumnNumber())
            {
                sheet.Columns(Left, Math.Min(Right, lastUsed.ColumnNumber())).AdjustToContents();
            }
            return true;
        }
    }

    internal class FontPart
    {
        private readonly IXLRange range;

        public FontPart(IXLRange range)
        {
            this.range = range;
        }

        public object Bold
        {
            get { return range.Style.Font.Bold; }
            set { range.Style.Font.Bold = Convert.ToBoolean(value); }
        }
    }

    internal class InteriorPart
    {
        private readonly IXLRange range;

        public InteriorPart(IXLRange range)
        {
            this.range = range;
        }

        /// <summary>The fill as the program's RGB number: red + green * 256 + blue * 65536.</summary>
        public object Color
        {
            get
            {
                XLColor color = range.Style.Fill.BackgroundColor;
                return color.Color.R + color.Color.G * 256 + color.Color.B * 65536;
            }
            set
            {
                int rgb = Convert.ToInt32(value);
                range.Style.Fill.BackgroundColor = XLColor.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF);
            }
        }
    }

    internal class BordersPart
    {
        /// <summary>The program's "no line" style; every other style draws thin lines here.</summary>
        private const int LineStyleNone = -4142;

        private readonly IXLRange range;

        public BordersPart(IXLRange range)
        {
            this.range = range;
        }

        /// <summary>The lines round and between every cell of the range.</summary>
        public object LineStyle
        {
            get { return range.Style.Border.TopBorder == XLBorderStyleValues.None ? LineStyleNone : 1; }
            set
            {
                XLBorderStyleValues style = Convert.ToInt32(value) == LineStyleNone ? XLBorderStyleValues.None : XLBorderStyleValues.Thin;
                range.Style.Border.OutsideBorder = style;
                range.Style.Border.InsideBorder = style;
            }
        }
    }
}
