namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Controls;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.Code.Utils;
    using TCS.Desk.UI.Controls;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The plain list of a course's rows that FormSO opens (logistics, payments, disciplines,
    /// certificates): a list and a status line with the count. A browser gives its title, its
    /// columns and its rows (Rows), and searches once its own fields are set.
    /// </summary>
    public abstract class FormCourseListBrowser : FormBrowser
    {
        #region Fields
        protected readonly int m_IdCorso;
        private IEnumerable<ListViewColumnBinder> _ListColumns = null;
        private readonly bool m_ColumnsOfRows;
        private TCSListView lvResult;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel LBLAnpsInfo;
        #endregion

        #region Properties
        public override TCSListView ListResult
        {
            get { return lvResult; }
        }

        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get { return _ListColumns; }
        }
        #endregion

        #region Constructors
        /// <summary>No columns given: one for each column of the rows, made again at each search.</summary>
        protected FormCourseListBrowser(CMDGUIFormMode mode, int idCorso, string title, params ListViewColumnBinder[] columns)
            : base(mode)
        {
            InitializeComponent();
            m_IdCorso = idCorso;
            _ListColumns = columns;
            m_ColumnsOfRows = columns.Length == 0;
            this.Text = title;
        }
        #endregion

        #region Search
        /// <summary>The rows to list, with their key in "Id".</summary>
        protected abstract DataTable Rows();

        /// <summary>The participants of the course (all of them, or only id when above 0).</summary>
        protected DataTable Participants(int id)
        {
            return CMDCommon.ANPGet(id, m_IdCorso, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue, string.Empty, string.Empty, 0, 0, 0, -1, -1, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, string.Empty, DateTime.MinValue, DateTime.MinValue, -1);
        }

        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);
            try
            {
                dtDb = Rows();
                if (m_ColumnsOfRows)
                {
                    _ListColumns = GetListViewColumnBinderListFromDataTable(dtDb);
                    lvResult.Columns.Clear();
                }
                listBind(dtDb, "Id");
                LBLAnpsInfo.Text = lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
            }
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            this.lvResult = new TCSListView();
            this.statusStrip1 = new StatusStrip();
            this.LBLAnpsInfo = new ToolStripStatusLabel();
            this.SuspendLayout();
            // 
            // lvResult
            // 
            this.lvResult.Dock = DockStyle.Fill;
            this.lvResult.FullRowSelect = true;
            this.lvResult.GridLines = true;
            this.lvResult.MultiSelect = false;
            this.lvResult.View = View.Details;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.Add(this.LBLAnpsInfo);
            // 
            // the form, named as the browser's class
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.statusStrip1);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
