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
    /// The disciplines of a course, opened from FormSO: those of its participants, each once (the model's participants, CMDANP).
    /// </summary>
    public class FormARPBrowser : FormBrowser
    {
        #region Fields
        private readonly int m_IdCorso;
        private IEnumerable<ListViewColumnBinder> _ListColumns = null;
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
            get
            {
                if (_ListColumns == null)
                {
                    _ListColumns = new List<ListViewColumnBinder>()
                    {
                        new ListViewColumnBinder("Id"),
                        new ListViewColumnBinder("TipoDisciplinaDesc", "Disciplina")
                    };
                }
                return _ListColumns;
            }
        }
        #endregion

        #region Constructors
        public FormARPBrowser(int id, int idCorso, CMDGUIFormMode mode)
            : base(mode)
        {
            InitializeComponent();
            m_IdCorso = idCorso;
            this.Text = "Discipline";
            Search(true);
        }
        #endregion

        #region Search
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);
            try
            {
                dtDb = CMDCommon.ANPGet(0, m_IdCorso, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue, string.Empty, string.Empty, 0, 0, 0, -1, -1, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, string.Empty, DateTime.MinValue, DateTime.MinValue, -1)
                    .DefaultView.ToTable(true, "TipoDisciplina", "TipoDisciplinaDesc");
                dtDb.Columns["TipoDisciplina"].ColumnName = "Id";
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
            // FormARPBrowser
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.statusStrip1);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "FormARPBrowser";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
