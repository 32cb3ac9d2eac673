// Stand-in for the Excel automation library (Microsoft.Office.Interop.Excel), which needs Excel
// installed. It shows no window (Hwnd 0); a workbook is read and written with ClosedXML, so the
// cells it is given are saved into its file by Save and can be read back.
using System;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private Workbooks m_Workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return m_Workbooks; }
        }

        public bool Visible { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public double Top { get; set; }
        public double Left { get; set; }

        /// <summary>No window here.</summary>
        public int Hwnd
        {
            get { return 0; }
        }

        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // A Windows path: its backslashes are folder separators here too (the drive is a folder
            // of the working folder, as MONO_IOMAP leaves it).
            return new Workbook(new XLWorkbook(Filename.Replace('\\', '/')));
        }
    }

    public class _Workbook
    {
        private XLWorkbook m_Book;

        internal _Workbook(XLWorkbook book)
        {
            m_Book = book;
        }

        public object ActiveSheet
        {
            get { return new Worksheet(m_Book.Worksheets.FirstOrDefault(s => s.TabActive) ?? m_Book.Worksheet(1)); }
        }

        public Sheets Worksheets
        {
            get { return new Sheets(m_Book); }
        }

        public void Save()
        {
            m_Book.Save();
        }

        /// <summary>Closes without saving: what was not saved is lost.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            m_Book.Dispose();
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(XLWorkbook book) : base(book)
        {
        }
    }

    public class Sheets
    {
        private XLWorkbook m_Book;

        internal Sheets(XLWorkbook book)
        {
            m_Book = book;
        }

        /// <summary>A sheet by name or by 1-based position.</summary>
        public object this[object Index]
        {
            get { return new Worksheet(Index is string ? m_Book.Worksheet((string)Index) : m_Book.Worksheet(Convert.ToInt32(Index))); }
        }
    }

    public class _Worksheet
    {
        private IXLWorksheet m_Sheet;

        internal _Worksheet(IXLWorksheet sheet)
        {
            m_Sheet = sheet;
        }

        public Range Cells
        {
            get { return new Range(m_Sheet, null); }
        }

        public Hyperlinks Hyperlinks
        {
            get { return new Hyperlinks(); }
        }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(IXLWorksheet sheet) : base(sheet)
        {
        }
    }

    public class Range
    {
        private IXLWorksheet m_Sheet;
        private IXLCell m_Cell;

        internal Range(IXLWorksheet sheet, IXLCell cell)
        {
            m_Sheet = sheet;
            m_Cell = cell;
        }

        internal IXLCell Cell
        {
            get { return m_Cell; }
        }

        /// <summary>A cell by 1-based row and column; setting it writes the cell's value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(m_Sheet, m_Sheet.Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex))); }
            set { m_Sheet.Cell(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)).Value = value; }
        }
    }

    public class Hyperlinks
    {
        public object Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
        {
            IXLCell cell = ((Range)Anchor).Cell;
            if (TextToDisplay is string)
                cell.Value = TextToDisplay;
            // An empty address links nowhere: the cell keeps only its text.
            if (String.IsNullOrEmpty(Address))
                return null;
            XLHyperlink link = new XLHyperlink(Address);
            if (ScreenTip is string)
                link.Tooltip = (string)ScreenTip;
            cell.Hyperlink = link;
            return link;
        }
    }
}
