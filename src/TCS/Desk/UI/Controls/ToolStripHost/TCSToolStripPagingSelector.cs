using System;
using System.Windows.Forms;

namespace TCS.Desk.UI.Controls.ToolStripHost
{
    /// <summary>
    /// Chooses the page of a long result list shown on a status or tool bar: the browser shows
    /// PageSize rows at a time and binds the page chosen here.
    /// </summary>
    public class TCSToolStripPagingSelector : ToolStripControlHost
    {
        private readonly NumericUpDown m_Page;
        private readonly Label m_Count;
        private int m_RowCount;

        /// <summary>Raised when the user chooses another page.</summary>
        public event EventHandler PageChanged;

        public TCSToolStripPagingSelector()
            : base(new FlowLayoutPanel { AutoSize = true, WrapContents = false, BackColor = System.Drawing.Color.Transparent })
        {
            m_Page = new NumericUpDown { Minimum = 1, Maximum = 1, Width = 60 };
            m_Count = new Label { AutoSize = true, Anchor = AnchorStyles.Left };
            Control.Controls.Add(new Label { Text = "Pagina", AutoSize = true, Anchor = AnchorStyles.Left });
            Control.Controls.Add(m_Page);
            Control.Controls.Add(m_Count);
            PageSize = 500;
            m_Page.ValueChanged += (s, e) => { if (PageChanged != null) PageChanged(this, e); };
            RowCount = 0;
        }

        /// <summary>Rows shown on one page.</summary>
        public int PageSize { get; set; }

        /// <summary>The chosen page, from 1.</summary>
        public int Page
        {
            get { return (int)m_Page.Value; }
        }

        /// <summary>Rows of the whole result: sets the number of pages.</summary>
        public int RowCount
        {
            get { return m_RowCount; }
            set
            {
                m_RowCount = value;
                int pages = Math.Max(1, (value + PageSize - 1) / PageSize);
                m_Page.Maximum = pages;
                m_Count.Text = string.Format("di {0} ({1} righe)", pages, value);
            }
        }
    }
}
