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
    /// The logistics of a course, opened from FormSO: where and when each of its sessions takes place (the model's sessions, ACS).
    /// </summary>
    public class FormACLBrowser : FormBrowser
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
                        new ListViewColumnBinder("Descrizione", "Sessione"),
                        new ListViewColumnBinder("Sede"),
                        new ListViewColumnBinder("Indirizzo"),
                        new ListViewColumnBinder("DataInizio", "Inizia il", "{0: dd/MM/yyyy HH:mm}"),
                        new ListViewColumnBinder("DataFine", "Finisce il", "{0: dd/MM/yyyy HH:mm}")
                    };
                }
                return _ListColumns;
            }
        }
        #endregion

        #region Constructors
        public FormACLBrowser(int id, int idCorso, CMDGUIFormMode mode)
            : base(mode)
        {
            InitializeComponent();
            m_IdCorso = idCorso;
            this.Text = "Logistica Corso";
            Search(true);
        }
        #endregion

        #region Search
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);
            try
            {
                dtDb = CMDCommon.ACSGet(0, m_IdCorso, string.Empty, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, 0, string.Empty, string.Empty, 0);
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
            // FormACLBrowser
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.statusStrip1);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "FormACLBrowser";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
