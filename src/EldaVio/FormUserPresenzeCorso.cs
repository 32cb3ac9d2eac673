/*
 * Shows one participant's stamps in one course and lets the operator record new ones in a chosen
 * session. The constructor loads the participant into m_Anp and the course title, and fills the
 * session list from the course's session rows. It turns on the stamp buttons only when the form is
 * editable, there is at least one session and the participant has an Id, and then runs the first
 * Search. Search fetches the stamps of the whole course and binds only the rows whose fiscal code
 * is the participant's. Each stamp button calls Timbra with its own code; when the call gives back
 * a table, Timbra sets Result to OK and reloads the list.
 */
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
    using TCS.Desk.Data;
    using TCS.Desk.UI.Controls;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The attendance of one participant in a course, opened from the participant browsers:
    /// his stamps (acceptance, entry, exit) in every session, and, unless opened read-only, the
    /// buttons that record a new stamp in the chosen session, as the desk does. Result is OK
    /// when a stamp was recorded.
    /// </summary>
    public class FormUserPresenzeCorso : FormBrowser
    {
        #region Fields
        private readonly int m_IdCorso;
        /// <summary>
        /// Loaded once in the constructor; its CodiceFiscale filters the stamps in Search and is
        /// sent with every stamp in Timbra.
        /// </summary>
        private readonly CMDANP m_Anp = new CMDANP();
        /// <summary>
        /// Filled the first time ListColumns is read, then reused.
        /// </summary>
        private IEnumerable<ListViewColumnBinder> _ListColumns;
        internal TCSListView lvResult;
        internal ComboBox cbSessione;
        internal Button btnAccettazione;
        internal Button btnIngresso;
        internal Button btnUscita;
        internal Button btnChiudi;
        private Label lblPartecipante;
        private Label lblInfo;
        #endregion

        #region Constructors
        public FormUserPresenzeCorso(int idCorso, int idAnp, CMDGUIFormMode mode)
            : base(mode)
        {
            InitializeComponent();

            m_IdCorso = idCorso;
            // The load result is not checked here; canStamp below also requires m_Anp.Id > 0
            // before any stamp can be recorded.
            m_Anp.Load(idAnp);
            lblPartecipante.Text = m_Anp.Cognome + " " + m_Anp.Nome + " - " + m_Anp.CodiceFiscale;

            CMDANC corso = new CMDANC();
            // When the course does not load, the title set in the layout stays as it is.
            if (corso.Load(idCorso))
                this.Text = "Presenze - Corso: " + corso.Titolo;

            // Each session row becomes an item whose code is the session Id as text; Timbra parses
            // that code back into an int.
            foreach (DataRow r in CMDCommon.ACSGet(idCorso).Rows)
                cbSessione.Items.Add(new CMDENUGenericCode(r["Id"].ToString(), r["Descrizione"].ToString(), r["Id"].ToString()));
            // Choosing the first session means SelectedItem is set whenever there are sessions,
            // and Timbra relies on that.
            if (cbSessione.Items.Count > 0)
                cbSessione.SelectedIndex = 0;

            // Senza sessioni o in sola lettura le timbrature si vedono soltanto
            bool canStamp = mode != CMDGUIFormMode.Read && cbSessione.Items.Count > 0 && m_Anp.Id > 0;
            // One chained assignment gives all four controls the same Enabled value, so the
            // session can't be changed while stamping is off.
            btnAccettazione.Enabled = btnIngresso.Enabled = btnUscita.Enabled = cbSessione.Enabled = canStamp;

            // Acceptance, entry and exit send "A", "I" and "U" as the stamp mode.
            btnAccettazione.Click += (s, e) => Timbra("A");
            btnIngresso.Click += (s, e) => Timbra("I");
            btnUscita.Click += (s, e) => Timbra("U");
            btnChiudi.Click += (s, e) => Close();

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
                // The first column is bound to the "Ingresso" field and headed Data/Ora.
                return _ListColumns ?? (_ListColumns = new List<ListViewColumnBinder>
                {
                    new ListViewColumnBinder("Ingresso", "Data/Ora"),
                    new ListViewColumnBinder("Operazione", "Operazione")
                });
            }
        }
        #endregion

        #region FormBrowser
        /// <summary>The participant's stamps in the course, oldest first.</summary>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            // The base call runs first; dtDb is then replaced with the fresh course data before
            // binding.
            base.Search(showLastSearchData, refreshOnly);
            // This reads the stamps of the whole course; only the filter in listBind narrows them
            // down to this participant.
            dtDb = CMDCommon.PresenzeInSalaGet(m_IdCorso, 0, 2);
            // A null fiscal code becomes empty, so the filter lambda never compares against null.
            string cf = m_Anp.CodiceFiscale ?? string.Empty;
            // A row is kept when its CodiceFiscale equals the participant's, ignoring case; "abc"
            // matches "ABC".
            listBind(dtDb, "Ingresso", null, null, null, null, null,
                new Func<DataRow, bool>[] { r => string.Equals(r["CodiceFiscale"].ToString(), cf, StringComparison.OrdinalIgnoreCase) });
            // The count is taken after filtering, so it covers this participant's stamps only.
            lblInfo.Text = lvResult.Items.Count + " timbrature";
        }
        #endregion

        #region Event handlers
        /// <summary>Records a stamp of the participant in the chosen session.</summary>
        private void Timbra(string modo)
        {
            // SelectedItem is never null here, because the buttons are enabled only when there are
            // sessions, and the first one is then selected.
            int idSessione = int.Parse(((CMDENUGenericCode)cbSessione.SelectedItem).Code);
            DataTable accesso = CMDCommon.SessionUserAccess(m_IdCorso, m_Anp.CodiceFiscale, idSessione, modo);
            // A null answer is shown to the operator as a participant who has already exited.
            if (accesso == null)
                lblInfo.Text = "Partecipante già in uscita";
            else
            {
                // OK tells the caller that a stamp was recorded; Search(true) then reloads the
                // list with the new stamp.
                Result = CMDGUIFormResult.OK;
                Search(true);
            }
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            this.lblPartecipante = new Label();
            this.cbSessione = new ComboBox();
            this.btnAccettazione = new Button();
            this.btnIngresso = new Button();
            this.btnUscita = new Button();
            this.lvResult = new TCSListView();
            this.lblInfo = new Label();
            this.btnChiudi = new Button();
            this.SuspendLayout();
            // 
            // lblPartecipante
            // 
            this.lblPartecipante.AutoSize = true;
            this.lblPartecipante.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.lblPartecipante.Location = new Point(12, 12);
            // 
            // cbSessione, timbrature
            // 
            Label lblSessione = new Label();
            lblSessione.Text = "Sessione";
            lblSessione.AutoSize = true;
            lblSessione.Location = new Point(12, 45);
            this.cbSessione.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSessione.Location = new Point(80, 42);
            this.cbSessione.Size = new Size(200, 21);
            this.btnAccettazione.Text = "Accettazione";
            this.btnAccettazione.Location = new Point(290, 40);
            this.btnAccettazione.Size = new Size(90, 25);
            this.btnIngresso.Text = "Ingresso";
            this.btnIngresso.Location = new Point(385, 40);
            this.btnIngresso.Size = new Size(90, 25);
            this.btnUscita.Text = "Uscita";
            this.btnUscita.Location = new Point(480, 40);
            this.btnUscita.Size = new Size(90, 25);
            // 
            // lvResult
            // 
            this.lvResult.FullRowSelect = true;
            this.lvResult.HideSelection = false;
            this.lvResult.MultiSelect = false;
            this.lvResult.View = View.Details;
            this.lvResult.Location = new Point(12, 75);
            this.lvResult.Size = new Size(560, 250);
            // 
            // lblInfo, btnChiudi
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(12, 340);
            this.btnChiudi.Text = "Chiudi";
            this.btnChiudi.Location = new Point(497, 335);
            this.Controls.AddRange(new Control[] { this.lblPartecipante, lblSessione, this.cbSessione, this.btnAccettazione,
                this.btnIngresso, this.btnUscita, this.lvResult, this.lblInfo, this.btnChiudi });
            // 
            // FormUserPresenzeCorso
            // 
            this.CancelButton = this.btnChiudi;
            this.ClientSize = new Size(584, 370);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserPresenzeCorso";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Presenze";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
