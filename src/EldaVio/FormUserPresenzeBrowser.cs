/*
 * Lists who attended a course. The constructor loads the course title and its sessions, then runs
 * Search once for all sessions. Search reads the stamps from PresenzeInSalaGet, groups them by
 * fiscal code and builds one summary row per participant into dtDb. The list shows dtDb, and both
 * toolbar buttons export it. Changing the session raises btnSearch_Click.
 */
namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Controls;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.Data;
    using TCS.Desk.UI.Controls;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The attendance list of a course, opened from the check-in desk: one row per participant
    /// who was stamped in the chosen session (or in every session), with his first acceptance
    /// or entry, his last exit and the number of stamps. Download gives the list as a
    /// spreadsheet, Stampa as a PDF to print.
    /// </summary>
    public class FormUserPresenzeBrowser : FormBrowser
    {
        #region Fields
        private readonly int m_IdCorso;
        private IEnumerable<ListViewColumnBinder> _ListColumns;
        internal TCSListView lvResult;
        internal ComboBox cbSessione;
        private ToolStrip toolBar;
        internal ToolStripButton tsbDownload;
        internal ToolStripButton tsbPrint;
        internal ToolStripButton tsbExit;
        private Label lblCorso;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblInfo;
        #endregion

        #region Constructors
        public FormUserPresenzeBrowser(int idCorso, CMDGUIFormMode mode)
            : base(mode)
        {
            InitializeComponent();

            m_IdCorso = idCorso;
            CMDANC corso = new CMDANC();
            if (corso.Load(idCorso))
                lblCorso.Text = corso.Titolo;

            // Code "0" is the all-sessions choice and is passed to PresenzeInSalaGet as session 0;
            // each session item carries its Id as its code.
            cbSessione.Items.Add(new CMDENUGenericCode("0", "Tutte le sessioni", "0"));
            foreach (DataRow r in CMDCommon.ACSGet(idCorso).Rows)
                cbSessione.Items.Add(new CMDENUGenericCode(r["Id"].ToString(), r["Descrizione"].ToString(), r["Id"].ToString()));
            cbSessione.SelectedIndex = 0;
            // Subscribed only after the default is chosen, so setting it does not raise the
            // handler; the Search call below loads the first list.
            cbSessione.SelectedIndexChanged += new EventHandler(btnSearch_Click);

            // dtDb is the table from the last Search, so the file holds the rows shown.
            tsbDownload.Click += (s, e) => ExportDataSetToExcel(dtDb, false);
            tsbPrint.Click += new EventHandler(tsbPrint_Click);
            tsbExit.Click += new EventHandler(tsbExit_Click);

            Search(false);
        }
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
                // Built once and cached; the binder names match the columns that Search creates.
                return _ListColumns ?? (_ListColumns = new List<ListViewColumnBinder>
                {
                    new ListViewColumnBinder("CodiceFiscale", "C.F."),
                    new ListViewColumnBinder("Cognome", "Cognome"),
                    new ListViewColumnBinder("Nome", "Nome"),
                    new ListViewColumnBinder("PrimoIngresso", "Primo Ingresso"),
                    new ListViewColumnBinder("UltimaUscita", "Ultima Uscita"),
                    new ListViewColumnBinder("Timbrature", "Timbrature")
                });
            }
        }
        #endregion

        #region FormBrowser
        /// <summary>One row per participant stamped in the chosen session.</summary>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);
            // The code of the chosen item is the session Id, or 0 for all sessions.
            int idSessione = int.Parse(((CMDENUGenericCode)cbSessione.SelectedItem).Code);
            DataTable timbrature = CMDCommon.PresenzeInSalaGet(m_IdCorso, idSessione, 2);

            DataTable dt = new DataTable("Presenze");
            dt.Columns.Add("CodiceFiscale", typeof(string));
            dt.Columns.Add("Cognome", typeof(string));
            dt.Columns.Add("Nome", typeof(string));
            dt.Columns.Add("PrimoIngresso", typeof(string));
            dt.Columns.Add("UltimaUscita", typeof(string));
            dt.Columns.Add("Timbrature", typeof(int));
            // Rows are grouped by fiscal code in upper case, so the same code typed in different
            // case counts as one participant.
            foreach (IGrouping<string, DataRow> g in timbrature.Rows.Cast<DataRow>().GroupBy(r => r["CodiceFiscale"].ToString().ToUpper()))
            {
                // The first entry is the first row that is not an exit, and the last exit is the
                // last exit row, in the order the rows come back. Example: rows in, out, in, out
                // at 09:00, 13:00, 14:00, 18:00 give 09:00, 18:00 and 4 stamps.
                DataRow primo = g.FirstOrDefault(r => r["Operazione"].ToString() != "Uscita");
                DataRow uscita = g.LastOrDefault(r => r["Operazione"].ToString() == "Uscita");
                // Surname and name come from the group's first row; a participant with no row of a
                // kind gets an empty time.
                dt.Rows.Add(g.Key, g.First()["Cognome"], g.First()["Nome"],
                    primo == null ? string.Empty : Convert.ToDateTime(primo["Ingresso"]).ToString("dd/MM/yyyy HH:mm"),
                    uscita == null ? string.Empty : Convert.ToDateTime(uscita["Ingresso"]).ToString("dd/MM/yyyy HH:mm"),
                    g.Count());
            }
            dtDb = dt;
            listBind(dtDb, "CodiceFiscale", null, "Cognome, Nome");
            // Counts the rows bound to the list, one per participant.
            lblInfo.Text = lvResult.Items.Count + " partecipanti presenti";
        }
        #endregion

        #region Event handlers
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // Printing reads Presenze.pdf from the Desktop folder after the export call, so that
            // file must exist there by then or ReadAllBytes throws.
            EldaVio.Classi.tool.ExportDataTableToPdf(dtDb);
            string pdf = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Presenze.pdf");
            PrintAndOpenFile(System.IO.File.ReadAllBytes(pdf));
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            this.toolBar = new ToolStrip();
            this.tsbDownload = new ToolStripButton();
            this.tsbPrint = new ToolStripButton();
            this.tsbExit = new ToolStripButton();
            this.lblCorso = new Label();
            this.cbSessione = new ComboBox();
            this.lvResult = new TCSListView();
            this.statusStrip = new StatusStrip();
            this.lblInfo = new ToolStripStatusLabel();
            this.toolBar.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.tsbDownload.Text = "Download";
            this.tsbDownload.ToolTipText = "Lista presenze (Excel)";
            this.tsbPrint.Text = "Stampa";
            this.tsbExit.Text = "Chiudi";
            this.tsbExit.Alignment = ToolStripItemAlignment.Right;
            this.toolBar.Items.AddRange(new ToolStripItem[] { this.tsbDownload, this.tsbPrint, this.tsbExit });
            this.toolBar.Dock = DockStyle.Top;
            // 
            // lblCorso, cbSessione
            // 
            this.lblCorso.AutoSize = true;
            this.lblCorso.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.lblCorso.Location = new Point(12, 35);
            Label lblSessione = new Label();
            lblSessione.Text = "Sessione";
            lblSessione.AutoSize = true;
            lblSessione.Location = new Point(12, 65);
            this.cbSessione.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSessione.Location = new Point(80, 62);
            this.cbSessione.Size = new Size(250, 21);
            // 
            // lvResult
            // 
            this.lvResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvResult.FullRowSelect = true;
            this.lvResult.HideSelection = false;
            this.lvResult.MultiSelect = false;
            this.lvResult.View = View.Details;
            this.lvResult.Location = new Point(12, 92);
            this.lvResult.Size = new Size(700, 320);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.Add(this.lblInfo);
            this.statusStrip.Dock = DockStyle.Bottom;
            this.Controls.AddRange(new Control[] { this.lvResult, this.lblCorso, lblSessione, this.cbSessione, this.statusStrip, this.toolBar });
            // 
            // FormUserPresenzeBrowser
            // 
            this.ClientSize = new Size(724, 440);
            this.Font = new Font("Tahoma", 8.25F);
            this.Name = "FormUserPresenzeBrowser";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Registro Presenze";
            this.toolBar.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
