/*
 * Lists course participants (CMDANP records) in the inherited browser list and, when opened in
 * entering mode, works as a check-in desk driven by the fiscal-code box. Search turns either the
 * stored filter or the on-screen filters into a CMDCommon.ANPGet query and binds the result
 * through ListColumns. When entering mode yields exactly one match, it opens FormAccessoCorsi for
 * the course's first session, using the static mode chosen by the Accettazione, Ingresso and
 * Uscita buttons. The constructor must fill the state combos before the first Search, because
 * Search copies the combo items into listaTipoStatoIscrizione, which the state column binder
 * reads. The mail, certificate, export and print actions work on the selected row or on the
 * checked rows, and report any failures in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Extensions;
using TCS.Desk.Data;
using TCS.Lib.Data.Coding;

using PDTLibrary.Emails;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;
using PDTLibrary.Data;
using System.Data.Sql;
using System.Drawing;
using EldaVio.Code;
using EldaVio.Classi;


namespace EldaVio
{
    public partial class FormANPUBrowser : TCS.Desk.UI.Forms.FormBrowser
    {
        /// <summary>
        /// Current desk mode: "A" from BTNAccettazione, "I" from BTNIngresso, "U" from BTNUscita.
        /// It is static, so every instance of the form shares one value, which Search passes to
        /// SessionUserAccess and FormAccessoCorsi.
        /// </summary>
        public static string mode = "A";

        /// <summary>
        /// Only tsbSelect_Click fills this, just before closing; callers read it through
        /// SelectedId.
        /// </summary>
        private int m_SelectedId;
        /// <summary>
        /// When true, the search panel is shown, a single search hit is processed as a check-in,
        /// and OnActivated puts focus back on the fiscal-code box.
        /// </summary>
        private bool m_enteringMode;
        private bool Loading = false;
        /// <summary>
        /// Filter used when Search is called with showLastSearchData true; it is rebuilt from the
        /// search controls when that flag is false.
        /// </summary>
        private PDTLibrary.Model.CMDANP m_lastSearch;
        public int SelectedId
        {
            get { return m_SelectedId; }
        }

        /// <summary>
        /// These three statics are written by the check-in path of Search just before
        /// FormAccessoCorsi is opened, so they hold the values of the most recent check-in.
        /// </summary>
        public static int idAnp;
        public static int idSessione;
        public static int idCorso1;
        /// <summary>
        /// Set inside Search from the items of cbTipoStatoIscrizione before listBind runs, because
        /// the TipoStatoIscrizione column binder looks codes up in it.
        /// </summary>
        private IEnumerable<CMDENUGenericCode> listaTipoStatoIscrizione;

        /// <summary>
        /// Created on first access of ListColumns and reused after that, so the binders and their
        /// lambdas are built only once.
        /// </summary>
        private IEnumerable<ListViewColumnBinder> _ListColumns;
        public bool trovato = false;
        /// <summary>
        /// Each binder names a column of the dataset returned by ANPGet; the optional lambdas
        /// either turn a raw value into display text or write the sub-item themselves.
        /// </summary>
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                return _ListColumns ??
                    (_ListColumns = new List<ListViewColumnBinder>()
                    {
                        new ListViewColumnBinder("IdCorso"),
                        new ListViewColumnBinder("IdSessioneCorso"),
                        new ListViewColumnBinder("Nome"),
                        new ListViewColumnBinder("Cognome"),
                        new ListViewColumnBinder("CodiceFiscale"),
                        new ListViewColumnBinder("TipoStatoIscrizione", dSetValue => 
                            {
                                // Finds the state code among the combo items and shows its
                                // caption, for example turning a stored state code into its label;
                                // a code missing from the combo will make FindByCode return
                                // nothing to cast.
                                return ((CMDENUGeneric)CMDENUGenericCode.Bindings.FindByCode(listaTipoStatoIscrizione, dSetValue.ToString())).Caption;
                            }
                        ),
                        new ListViewColumnBinder("DataInserimento", title : "Data Inserimento", action :
                            (listSubItem, dSetValue) => 
                            {
                                // Starts empty and is overwritten either by the formatted date or
                                // by the warning text.
                                string text = "";
                                try
                                {
                                    // The cast throws when the cell is not a DateTime, for example
                                    // a DBNull from a missing date, which sends control to the
                                    // catch below.
                                    text = ((DateTime)dSetValue).ToString();
                                }
                                catch
                                {
                                    // Marks the row visibly so a missing insertion date stands out
                                    // in the grid.
                                    text = "- nessuna data su DB!";
                                    listSubItem.BackColor = Color.Red;
                                }
                                listSubItem.Text = text;
                            }
                        ),
                        new ListViewColumnBinder("DataAnnullamento",  title : "Data Annullamento"),
                        new ListViewColumnBinder("TipoProfessione", title : "E' Ecm", action :
                            (listSubItem, dSetValue) => 
                            {
                                // Defaults to "No" so that zero, negative or unreadable values all
                                // show as not ECM.
                                listSubItem.Text = "No";
                                
                                try
                                {
                                    // Only a positive integer profession type counts as ECM, for
                                    // example 3 gives "Si" and 0 gives "No"; a non-int value such
                                    // as DBNull throws into the catch.
                                    if (((int)dSetValue) > 0)
                                    {
                                        listSubItem.Text = "Si";
                                    }
                                }
                                catch
                                {
                                    // Keeps the "No" text but colours it red to flag that the
                                    // value could not be read as an int.
                                    listSubItem.ForeColor = Color.Red;
                                }
                            }
                        ),
                    });
               
            }
        }
        /// <summary>
        /// Lets the base browser bind and read rows through this form's list view.
        /// </summary>
        public override TCS.Desk.UI.Controls.TCSListView ListResult
        {
            get { return this.lvResult; }
        }

        private PDTLibrary.Model.CMDANC _Corso;
        public PDTLibrary.Model.CMDANC Corso
        {
            get { return _Corso; }
            // Assigning a course also shows its title in the status bar; assigning null leaves the
            // label unchanged.
            private set
            {
                _Corso = value;
                if (value != null)
                    this.LBLAnpsInfo.Text = value.Titolo;
            }
        }

        /// <summary>
        /// Re-checks the rows whose first-column text matches one of the given ids; this depends on
        /// listBind having keyed each item's Text on "Id". Ids with no matching row are skipped.
        /// </summary>
        private void selectAnpId_Checked(IEnumerable<int> idList)
        {
            IEnumerable<ListViewItem> lvItems = this.lvResult.Items.OfType<ListViewItem>();
            foreach (var item in idList)
            {
                var lvItem = lvItems.FirstOrDefault(l => l.Text == item.ToString());
                if (lvItem != null)
                    lvItem.Checked = true;
            }
        }

        /// <summary>
        /// Builds the initial filter from the arguments, resolves the course, fills the combos,
        /// runs the first search, and only then attaches the search and exit handlers.
        /// </summary>
        public FormANPUBrowser(int id, CMDGUIFormMode mode, int idcorso, int idsessionecorso, bool enteringMode = false)
            : base(mode)
            {
            this.m_enteringMode = enteringMode;
            InitializeComponent();

            // The search and mode panel is visible only for the check-in desk; otherwise the list
            // fills the form.
            this.splitContent.Panel1Collapsed = !m_enteringMode;

            // Initial filter: only the participant id, course and session come from the arguments,
            // and every text field is empty.
            this.m_lastSearch = new PDTLibrary.Model.CMDANP(id, idcorso, idsessionecorso,
                string.Empty, //nome
                string.Empty, //cognome
                string.Empty, //codfisc
                string.Empty, //sesso
                string.Empty, //telefono
                string.Empty, //cellulare
                string.Empty, //fax
                string.Empty, //mail
                string.Empty, //indirizzo
                string.Empty, //cap
                string.Empty, //citta
                string.Empty, //provincia
                DateTime.MinValue, //datanascita
                string.Empty, //CittaNascita
                string.Empty, //ProvNascita
                0, //ProvenienzaOrdine
                0, //TipoProfessione
                0, //tipodisciplina
                -1,
                -1,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                string.Empty,
                0,
                string.Empty, 
                DateTime.MinValue,
                string.Empty,
                0);

            // A course id below 1 opens a general browser with no course; the filter id is set to
            // 1 and the title gets "Generale".
            if (idcorso < 1)
            {
                this.Corso = null;
                this.m_lastSearch.Id = 1;
                this.Text += "Generale";
            }
            else
            {
                // Loads the course so its id and title can be used by Search, the title bar and
                // the course-bound actions.
                this.Corso = new CMDANC();
                this.Corso.Load(idcorso);
                this.Text += " - Corso: " + this.Corso.Titolo;
            }
            // Both combos receive the state list; only the search combo gets the extra "Tutti"
            // entry.
            DataHelper.PopulateComboBox_StatoIscrizione(new ComboBox[]{ cbTipoStatoIscrizione, cbTipoStatoIscrizioneEdit});
            // "Tutti" has an empty code, which Search turns into a state filter of 0.
            this.cbTipoStatoIscrizione.Items.Add(new CMDENUGenericCode(string.Empty, "Tutti", "Tutti"));
            // Selects "Tutti", the last item, before the SelectedIndexChanged search handler is
            // attached below, so this selection does not trigger a search.
            this.cbTipoStatoIscrizione.SelectedIndex = this.cbTipoStatoIscrizione.Items.Count - 1;
            // With no selection, the edit combo's handler returns at once instead of changing the
            // state of checked rows.
            this.cbTipoStatoIscrizioneEdit.SelectedIndex = -1;

            //search
            this.Search(true, false);
            // If the first search ended in one of its early returns, trovato is false and the
            // constructor stops here: the handlers below are not attached and the certificate
            // menus keep their default state.
            if (trovato== false )
             return;
            //active events
            this.btnSearch.Click += new EventHandler(base.btnSearch_Click);
            tsbExit.Click += new EventHandler(base.tsbExit_Click);
            txtCodiceFiscale.KeyPress += new KeyPressEventHandler(base.filterTextes_KeyPress);
            txtCognome.KeyPress += new KeyPressEventHandler(base.filterTextes_KeyPress);
            cbTipoStatoIscrizione.SelectedIndexChanged += new EventHandler(base.btnSearch_Click);
                       
            // Certificate items are disabled for a general browser and for courses whose
            // IsCertificateDownloadable is false, and both get a tooltip explaining why.
            if (Corso == null || !Corso.IsCertificateDownloadable.Value)
            {
                invioAttestatoToolStripMenuItem.ToolTipText = stampaAttestatoToolStripMenuItem.ToolTipText = "Non è possibile generare l'attestato di partecipazione al corso poiché lo stesso non è abilitato a rilasciarne!";
                invioAttestatoToolStripMenuItem.Enabled = stampaAttestatoToolStripMenuItem.Enabled =  false;
            }
        }

        /// <summary>
        /// Asks for confirmation, deletes the record of the selected row and reports the outcome;
        /// the list is reloaded with the stored filter whether or not the delete succeeded.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Attenzione!\nLa cancellazione del record comporterà la perdita di tutti i suoi dati.\nProcedere con la cancellazione?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                PDTLibrary.Model.CMDANP p_Element = new PDTLibrary.Model.CMDANP();
                if (p_Element.Delete(this.ListResult_SelectedRowId))
                    MessageBox.Show("Record cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.Search(true, false);
            }
        }

        /// <summary>
        /// Shows or hides the search panel.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            this.splitContent.Panel1Collapsed = !this.splitContent.Panel1Collapsed;
        }

        /// <summary>
        /// Records the selected row id and closes with an OK result, so the opener can read
        /// SelectedId.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            this.m_SelectedId = ListResult_SelectedRowId;
            Result = CMDGUIFormResult.OK;
            this.Close();
        }

        /// <summary>
        /// Runs the base search first, then loads and binds the participants; in entering mode it
        /// also handles a single hit as a check-in. trovato ends true unless an early return is
        /// taken.
        /// </summary>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);

            // Zero stands for "no course", which is what a general browser passes to ANPGet.
            int idcorso = 0;
            if (Corso != null)
                idcorso = Corso.Id;

            try
            {
                
                // Builds a fresh filter from the search controls, keeping only the session of the
                // previous filter and resetting the id to 0.
                if (!showLastSearchData)
                {
                    // The state argument comes from the combo: no selection or the empty-code
                    // "Tutti" gives 0, otherwise the code is parsed, so a code of "2" gives a
                    // state filter of 2.
                    this.m_lastSearch = new PDTLibrary.Model.CMDANP(0, idcorso, this.m_lastSearch.IdSessioneCorso,
                    string.Empty, //nome
                    this.txtCognome.Text, //cognome
                    this.txtCodiceFiscale.Text, //codfisc
                    string.Empty, //sesso
                    string.Empty, //telefono
                    string.Empty, //cellulare
                    string.Empty, //fax
                    string.Empty, //mail
                    string.Empty, //indirizzo
                    string.Empty, //cap
                    string.Empty, //citta
                    string.Empty, //provincia
                    DateTime.MinValue, //datanascita
                    string.Empty, //CittaNascita
                    string.Empty, //ProvNascita                         
                    0, //ProvenienzaOrdine
                    0, //TipoProfessione
                    0, //tipodisciplina
                    -1,
                    -1,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    string.Empty,
                    cbTipoStatoIscrizione.SelectedItem == null || ((CMDENUGenericCode)this.cbTipoStatoIscrizione.SelectedItem).Code.ToString() == "" ? 0 : Convert.ToInt32(((CMDENUGenericCode)this.cbTipoStatoIscrizione.SelectedItem).Code),
                    string.Empty,
                    DateTime.MinValue,
                    string.Empty,
                    0);
                }

                // Both end-date arguments are passed as DateTime.MinValue, and the course id comes
                // from Corso rather than from the stored filter.
                this.dtDb = PDTLibrary.Model.CMDCommon.ANPGet(
                    m_lastSearch.Id,
                    idcorso, 
                    m_lastSearch.IdSessioneCorso, 
                    m_lastSearch.Nome, 
                    m_lastSearch.Cognome, 
                    m_lastSearch.CodiceFiscale, 
                    m_lastSearch.Sesso, 
                    m_lastSearch.Telefono, 
                    m_lastSearch.Cellulare, 
                    m_lastSearch.Fax, 
                    m_lastSearch.Mail, 
                    m_lastSearch.Indirizzo, 
                    m_lastSearch.Cap, 
                    m_lastSearch.Citta, 
                    m_lastSearch.Provincia, 
                    m_lastSearch.DataNascita,
                    DateTime.MinValue, // data fine
                    m_lastSearch.CittaNascita, 
                    m_lastSearch.ProvNascita, 
                    m_lastSearch.TipoProfessione, 
                    m_lastSearch.TipoDisciplina, 
                    m_lastSearch.TipoProsizioneProfessionale, 
                    m_lastSearch.Esterno, 
                    m_lastSearch.Specializzando, 
                    m_lastSearch.EnteLavoro, 
                    m_lastSearch.RepartoLavoro, 
                    m_lastSearch.CittaLavoro, 
                    m_lastSearch.OrdineAppartenenza, 
                    m_lastSearch.IscrizioneOrdineMediciNum, 
                    m_lastSearch.IscrizioneOrdineOdontoiatriNum, 
                    m_lastSearch.TipoStatoIscrizione, 
                    m_lastSearch.InfoPagamento,
                    m_lastSearch.DataInserimento,
                    DateTime.MinValue, // data fine
                    -1);

                // Takes the current combo items, "Tutti" included, for the state column binder;
                // Cast is lazy, so they are enumerated when the rows are bound.
                this.listaTipoStatoIscrizione = cbTipoStatoIscrizione.Items.Cast<CMDENUGenericCode>();

                // Fills the list from dtDb, keying each item's Text on the "Id" column, which
                // selectAnpId_Checked and the row-id helpers rely on.
                base.listBind(this.dtDb, "Id");
                // Replaces the course title in the status bar with the row count, for example "12
                // preiscritti filtrati!".
                this.LBLAnpsInfo.Text = this.lvResult.Items.Count + " preiscritti filtrati!";



                // Whichever branch runs, the first row ends up selected whenever the list is not
                // empty.
                if (m_enteringMode && lvResult.Items.Count == 1)
                    lvResult.Items[0].Selected = true;
                else
                {
                    if (lvResult.Items.Count > 0)
                    {
                        lvResult.Items[0].Selected = true;
                    }
                }
                lvResult.Refresh();
                // Check-in path: it runs only in entering mode and only when the fiscal code
                // matched exactly one participant.
                if (m_enteringMode && lvResult.Items.Count == 1)
                {
                    idCorso1 = idcorso;
                    // The course's sessions are fetched and the first row is used as the session
                    // for this access.
                    DataTable sessioni = CMDCommon.ACSGet(idcorso);
                    if (sessioni.Rows.Count > 0)
                    {
                        idSessione = Convert.ToInt32(sessioni.Rows[0]["id"]);

                        // Access lookup for this fiscal code, session and desk mode; the returned
                        // table supplies the page to open.
                        DataTable table2 = CMDCommon.SessionUserAccess(idcorso, txtCodiceFiscale.Text, idSessione,mode);

                        // In exit mode a null table means the participant has already left, so the
                        // box is cleared for the next code and the method returns without setting
                        // trovato.
                        if (table2 == null && mode == "U")
                        {
                            MyMessageBox.Show("Partecipante già in uscita", "Informazione");
                            txtCodiceFiscale.Text = "";
                            txtCodiceFiscale.Focus();
                            return;
                        }
                        // Uses the participant id from the single row just bound.
                        idAnp = Convert.ToInt32(dtDb.Rows[0]["Id"]);

                            // Page address is the configured SiteUrl followed by the "pagina"
                            // value of the first access row.
                            var SiteAccessPage = CMDCommon.Getkey("SiteUrl") + table2.Rows[0]["pagina"].ToString();

                            // The access form is modal: the search does not continue until it is
                            // closed, and it is disposed when the using block ends.
                            using (FormAccessoCorsi Frm = new FormAccessoCorsi(SiteAccessPage, idCorso1, idSessione, idAnp,mode))
                            {
                                Frm.ShowDialog(this);

                                Frm.AcceptButton = Frm.BtnOk;
                                Frm.BtnOk.Focus();
                                Frm.CancelButton = Frm.BtnAnnulla;
                            }
                    }
                    else
                    {
                        // A course with no session rows cannot take an access, so the desk reports
                        // it, marks the search as not found and clears the box.
                        MyMessageBox.Show("Nessuna Sessione Attiva per il corso selezionato", "Informazione");
                        trovato = false;
                        txtCodiceFiscale.Text = "";
                        return;
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Errors from the query, binding or check-in are logged and not shown to the user;
                // execution then goes on to the final two statements.
                TCS.Desk.Code.Utils.LogUtils.Instance.ReportError(ex);
            }
            // Every path that does not return early, including a logged error, marks the search as
            // done and empties the box so the next code starts fresh.
            trovato = true;
            txtCodiceFiscale.Text = "";
        }

       
        /// <summary>
        /// Each time the form is activated in entering mode, focus and a full selection go to the
        /// fiscal-code box, so the next input replaces what was there.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            if (m_enteringMode)
            {
                this.txtCodiceFiscale.Focus();
                this.txtCodiceFiscale.SelectAll();
            }
        }

        /// <summary>
        /// The toolbar checkbox checks or unchecks every row in the list, which sets what the
        /// multi-row actions will act on.
        /// </summary>
        private void chkSelDel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.tcsckbSelDel.Checked)
            {
                foreach (ListViewItem item in this.lvResult.Items)
                    item.Checked = true;
            }
            else
            {
                foreach (ListViewItem item in this.lvResult.Items)
                    item.Checked = false;
            }
        }

        /// <summary>
        /// Opens the participant editor for the selected row and stops if that record cannot be
        /// loaded; in entering mode the editor opens in ENTERING and the list is not reloaded
        /// afterwards.
        /// </summary>
        private void gestionePartecipanteToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            PDTLibrary.Model.CMDANP p_Element = new PDTLibrary.Model.CMDANP();
            if (!p_Element.Load(ListResult_SelectedRowId)) return;

            CMDGUIFormResult result;
            // This local mode is the form mode for FormANP and hides the static desk mode of the
            // same name.
            CMDGUIFormMode mode = (this.m_enteringMode ?
                CMDGUIFormMode.ENTERING : CMDGUIFormMode.MODIFY);

            using (var frm = new FormANP(p_Element, mode))
            {
                frm.ShowDialog(this);
                result = frm.Result;
            }
            if (result == CMDGUIFormResult.OK && mode != CMDGUIFormMode.ENTERING)
                Search(true, false);
        }
        /// <summary>
        /// Builds the participant sheet as HTML and sends it to printing only if some markup came
        /// back.
        /// </summary>
        private void stampaMailPartecipazioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PDTLibrary.Model.CMDANP anp = new PDTLibrary.Model.CMDANP();
            anp.Load(ListResult_SelectedRowId);
            string html = anp.GetHTMLofScheda();
            if (html.Length > 0)
                PrintToWebBrowser(html);
        }

        /// <summary>
        /// The single-row handlers use the selected row id; the two flags choose participant,
        /// secretariat or both as recipients.
        /// </summary>
        private void inviaPartecipationMail_Single_Partecipante_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(this.ListResult_SelectedId, null, true, false);
        }

        private void inviaPartecipationMail_Single_Segreteria_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(this.ListResult_SelectedId, null, false, true);
        }

        private void inviaPartecipationMail_Single_Entrambi_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(this.ListResult_SelectedId, null, true, true);
        }

        /// <summary>
        /// The multi-row handlers act on every checked row instead of the selected one.
        /// </summary>
        private void inviaPartecipationMail_Multi_Partecipante_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(this.ListResult_CheckedId, null, true, false);
        }

        private void inviaPartecipationMail_Multi_Segreteria_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(this.ListResult_CheckedId, null, false, true);
        }

        private void inviaPartecipationMail_Multi_Entrambi_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(this.ListResult_CheckedId, null, true, true);
        }

        /// <summary>
        /// Sends the ECM certificate to each checked participant.
        /// </summary>
        private void inviaCertificateMail_Multi_Partecipante_Click(object sender, EventArgs e)
        {
            sendCertificateMail(this.ListResult_CheckedId);
        }

        /// <summary>
        /// The bool chooses whether the cancellation mail is built with the overbooking recall.
        /// </summary>
        private void annullamento_ConRichiamo_Multi_Click(object sender, EventArgs e)
        {
            sendConfirmationMail(this.ListResult_CheckedId, true);
        }

        private void annullamento_SenzaRichiamo_Multi_Click(object sender, EventArgs e)
        {
            sendConfirmationMail(this.ListResult_CheckedId, false);
        }

        private void annullamento_ConRichiamo_Single_Click(object sender, EventArgs e)
        {
            this.sendConfirmationMail(this.ListResult_SelectedId, true);
        }

        private void annullamento_SenzaRichiamo_Single_Click(object sender, EventArgs e)
        {
            sendConfirmationMail(this.ListResult_SelectedId, false);
        }

        /// <summary>
        /// Adds a participant to the current course: it needs a course, opens an empty record with
        /// the course preset, and reloads the list only when the editor returns OK.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (Corso == null) return;

            CMDANP anp = new CMDANP();
            anp.IdCorso = Corso.Id;
            using (var frm = new FormANP(anp, CMDGUIFormMode.NAVIGATION))
            {
                frm.ShowDialog(this);
                CMDGUIFormResult result = frm.Result;
                frm.Dispose();

                if (result != CMDGUIFormResult.OK)
                    return;

                this.Search(true, false);
            }
        }

        /// <summary>
        /// Gets the certificate PDF for the selected participant from the report service; an empty
        /// error string counts as success, and then the bytes are printed and opened.
        /// </summary>
        private void stampaAttestatoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PDTLibrary.Model.CMDANP anp = new PDTLibrary.Model.CMDANP();
            anp.Load(ListResult_SelectedRowId);
            string errori = "";
            byte[] ret;
            using (PDTLibrary.PDTCrystalService.WebWebService WebSrv = new PDTLibrary.PDTCrystalService.WebWebService())
            {
                ret = WebSrv.GetBytesOfANPAttestato(anp.Id, ref errori);
            }

            if (errori.Length == 0)
            {
                base.PrintAndOpenFile(ret);
            }
            else
                MessageBox.Show("Attenzione non è possibile stampare l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + "\n" + errori, "Errore Stampa Attestato");
        }

        /// <summary>
        /// For each id, loads the participant, builds the cancellation-mail parameters and queues
        /// the "courseparticipantconfirmation.html" template to the participant's address; each
        /// failed response adds one log line.
        /// </summary>
        private void sendConfirmationMail(IEnumerable<int> anpIds, bool sendMailToNewNonOverbookingUser)
        {
            var sendLog = new List<string>();
            foreach (int id in anpIds)
            {
                var anp = new CMDANP();
                anp.Load(id);

                string courseName;
                // A general browser has no Corso, so the course title is loaded for each
                // participant from its own IdCorso.
                if (Corso == null)
                {
                    var anCourse = new CMDANC();
                    anCourse.Load(anp.IdCorso);
                    courseName = anCourse.Titolo;
                }
                else
                    courseName = Corso.Titolo;

                var htmlParams = SpoolerUtils.GetParams_CoursePartecipationConfirmationMail(courseName, anp.IdCorso, anp, sendMailToNewNonOverbookingUser);
                PDTLibrary.PDTWS.CMDWSXResponse response = null;
                using (SecureWS WebSrv = new SecureWS())
                {
                    response =
                        WebSrv.MailBoxSet(
                        0,
                        anp.Mail,
                        "courseparticipantconfirmation.html",
                        htmlParams,
                        0,
                        false);
                }
                // A false Result is logged with the participant's id, name, mail and the service's
                // error code and description.
                if (!response.Result)
                    sendLog.Add(anp.Id + " : " + anp.Cognome + " " + anp.Nome + "  " + anp.Mail + " Errore: " + response.ErrorCode + " " + response.ErrorDescription);
            }
            // The summary compares the failure count with the number of selected list rows: for
            // example, one selected row and one failure gives "Non è stata inviata alcuna mail",
            // while any other nonzero count lists the failed lines.
            if (sendLog.Count > 0)
                if (sendLog.Count == lvResult.SelectedItems.Count)
                    MessageBox.Show("Non è stata inviata alcuna mail", "Errore imprevisto");
                else
                    MessageBox.Show("Alcune email non sono state inviate: " + Environment.NewLine + "  " + string.Join(Environment.NewLine + "  ", sendLog.ToArray()), "Errore imprevisto");
            else
                MessageBox.Show("Operazione coorettamente Effettuata ", "Esito Operazione");


        }
        /// <summary>
        /// Sends the attendance certificate (GetBytesOfANPAttestatoFrequenza) to each participant
        /// and to the ECM secretariat address from configuration; otherwise it follows the same
        /// steps as sendCertificateMail.
        /// </summary>
        private void sendCertificateMailPartecipazione(IEnumerable<int> anpIds)
        {
            int nSend = 0;
            int nErr = 0;
            string errori = "";
            // An empty or null id list only shows a prompt to select participants.
            if (anpIds == null || anpIds.Count() == 0)
            {
                MessageBox.Show("Selezionare uno o piu partecipanti");
                return;
            }

            using (SecureWS WebSrv = new SecureWS())
            {
                // The secretariat address is read once and reused for every participant.
                string segreteria_Mail = WebSrv.GetConfig("SegreteriaECMMail");
                using (PDTLibrary.PDTCrystalService.WebWebService Srv = new PDTLibrary.PDTCrystalService.WebWebService())
                {
                    foreach (int id in anpIds)
                    {
                        var anp = new CMDANP();
                        anp.Load(id);
                        string errore = "";
                        // The PDF is produced per participant; a non-empty error means that
                        // participant gets no mail.
                        byte[] pdfAttestato = Srv.GetBytesOfANPAttestatoFrequenza(id, ref errore);
                        if (errore.Length == 0)
                        {

                            // The same PDF and template go to the participant and then to the
                            // secretariat.
                            WebSrv.MailBoxSetAtt(0, anp.Mail, "coursecertificate.html", SpoolerUtils.GetParams_CourseCertificate(anp), 0, pdfAttestato, false);
                            WebSrv.MailBoxSetAtt(0, segreteria_Mail, "coursecertificate.html", SpoolerUtils.GetParams_CourseCertificate(anp), 0, pdfAttestato, false);
                            // With notification on, each outcome gets its own message box and the
                            // counters stay at zero; with it off, results are only counted for the
                            // summary.
                            if (chkNotification.Checked)
                            {
                                MessageBox.Show("l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + " è stato correttamente inviato", "Invio Attestato");
                            }
                            else
                                nSend++;
                            

                        }
                        else
                        {
                            if (chkNotification.Checked)
                            {
                                MessageBox.Show("Attenzione non è possibile inviare l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + "\n" + errore + "\nNel caso di multiselezione il procedimento continuerà regolarmante per gli altri partecipanti", "Errore Invio Attestato");
                            }
                            else
                            {
                                // Failures are collected into one text with a header added once,
                                // for example two failures give the header followed by two
                                // name-and-cause blocks.
                                nErr = nErr + 1;
                                if (errori.Length == 0) errori = "Attenzione mancato invio per i seguenti parecipanti :" + Environment.NewLine;
                                errori = errori + anp.Nome + " " + anp.Cognome + "\n Causa dell'errore: " + errore + "\n" + Environment.NewLine;
                            }
                        }
                    }
                    //Output del messageBox  in automatico 
                    if (!chkNotification.Checked)
                        MessageBox.Show(nSend + " Attestati correttamente inviati" + Environment.NewLine + (errori.Length > 0 ? "Durante l'invio si sono verificati " + nErr + " errori  DettagLio degli errori : " + errori : ""));

                }
            }
        }
        /// <summary>
        /// Sends the ECM certificate PDF (GetBytesOfANPAttestato) to each participant and to the
        /// secretariat address read from configuration. With chkNotification unchecked, a final
        /// summary reports the sent count and the collected errors; for example, 5 ids with 1
        /// failure give "4 Attestati correttamente inviati" plus 1 error in detail.
        /// </summary>
        private void sendCertificateMail(IEnumerable<int> anpIds)
        {
            int nSend = 0;
            int nErr = 0;
            string errori = "";
            if (anpIds == null || anpIds.Count() == 0)
            {
                MessageBox.Show("Selezionare uno o piu partecipanti");
                return;
            }

            using (SecureWS WebSrv = new SecureWS())
            {
                string segreteria_Mail = WebSrv.GetConfig("SegreteriaECMMail");
                using (PDTLibrary.PDTCrystalService.WebWebService Srv = new PDTLibrary.PDTCrystalService.WebWebService())
                {
                    foreach (int id in anpIds)
                    {
                        var anp = new CMDANP();
                        anp.Load(id);
                        string errore = "";
                        byte[] pdfAttestato = Srv.GetBytesOfANPAttestato(id, ref errore);
                        if (errore.Length == 0)
                        {
                            
                            // nSend counts participants whose PDF came back without error; the two
                            // mail calls are made one after the other, participant first.
                            WebSrv.MailBoxSetAtt(0, anp.Mail, "coursecertificate.html", SpoolerUtils.GetParams_CourseCertificate(anp), 0, pdfAttestato, false);
                            WebSrv.MailBoxSetAtt(0, segreteria_Mail, "coursecertificate.html", SpoolerUtils.GetParams_CourseCertificate(anp), 0, pdfAttestato, false);
                            if (chkNotification.Checked)
                            {
                                MessageBox.Show("l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + " è stato correttamente inviato", "Invio Attestato");
                            }
                            else
                                nSend++;
                        }
                        else
                        {
                            if (chkNotification.Checked)
                            {
                                MessageBox.Show("Attenzione non è possibile inviare l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + "\n" + errore + "\nNel caso di multiselezione il procedimento continuerà regolarmante per gli altri partecipanti", "Errore Invio Attestato");
                            }
                            else
                            {
                                nErr = nErr + 1;
                                if (errori.Length == 0) errori = "Attenzione mancato invio per i seguenti parecipanti :" + Environment.NewLine;
                                errori = errori + anp.Nome + " " + anp.Cognome + "\n Causa dell'errore: " + errore + "\n" + Environment.NewLine;
                            }
                        }
                    }
                    //Output del messageBox  in automatico 
                    if (!chkNotification.Checked)
                        MessageBox.Show(nSend + " Attestati correttamente inviati" + Environment.NewLine + (errori.Length > 0 ? "Durante l'invio si sono verificati " + nErr + " errori  DettagLio degli errori : " + errori : ""));

                }
            }
        }
        /// <summary>
        /// Queues the subscription mail for each id through SpoolerUtils, with recipients chosen by
        /// toUser and toSecretary; without a course the method does nothing.
        /// </summary>
        private void sendPartecipationMail(IEnumerable<int> anpIds, string userEmail, bool toUser, bool toSecretary)
        {
            if (this.Corso == null)
                return;

            // The secretariat address comes from the course's SegreteriaId and is loaded once for
            // all ids.
            var segreteria = new CMDASO();
            segreteria.Load(Corso.SegreteriaId);

            var sendLog = new List<string>();
            foreach (int id in anpIds)
            {
                var anp = new CMDANP();
                anp.Load(id);

                var outcome = SpoolerUtils.Send_CourseSubscriptionMail(id, anp, null, userEmail, toUser, segreteria.ASO_EMAIL, toSecretary, null, "applicationName");
                // Each entry of the outcome becomes one log line tagged with the participant, and
                // its Value is used as the error text.
                sendLog.AddRange(outcome.Select(e => anp.Id + " : " + anp.Cognome + " " + anp.Nome + "  " + anp.Mail + " Errore: " + e.Value));
            }

            if (sendLog.Count > 0)
                if (sendLog.Count == lvResult.SelectedItems.Count)
                    MessageBox.Show("Non è stata inviata alcuna mail", "Errore imprevisto");
                else
                    MessageBox.Show("Alcune email non sono state inviate: " + Environment.NewLine + "  " + string.Join(Environment.NewLine + "  ", sendLog.ToArray()), "Errore imprevisto");
            else
                MessageBox.Show("Operazione correttamente Effettuata ", "Esito Operazione");
        }

        /// <summary>
        /// Closes through the base exit handler.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            tsbExit_Click(null, null);
        }

        /// <summary>
        /// Both handlers export to Excel, passing null rather than a specific table.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.ExportDataSetToExcel(null, false);
        }

        private void listaPartecipantiExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExportDataSetToExcel(null, false);
        }

        /// <summary>
        /// Exports the federation list for the current course; in a general browser the menu item
        /// is only disabled.
        /// </summary>
        private void listaPartecipantiPerFeredazioneExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Corso == null)
            {
                this.listaPartecipantiPerFeredazioneExcelToolStripMenuItem.Enabled = false;
            }
            else
            {
                DataTable dtDb = new DataTable();
                CMDWSXResponse listaAPN = null;
                using (SecureWS WebSrv = new SecureWS())
                {
                    listaAPN = WebSrv.ANPGetFederazione(Corso.Id);
                }
                if (listaAPN != null)
                {
                    // ErrorCode 0 means success, and then the first table of the response is
                    // exported; any other code is shown together with its description.
                    if (listaAPN.ErrorCode == 0)
                    {
                        this.ExportDataSetToExcel(listaAPN.DataSet.Tables[0], false);
                    }
                    else
                        MessageBox.Show("Si è verificato il seguente errore durante il caricamento da database: " + listaAPN.ErrorCode + " - " + listaAPN.ErrorDescription);
                }
                else
                {
                    MessageBox.Show("Si è verificato un errore durante il caricamento da database");
                }
            }
        }

        /// <summary>
        /// Same flow as the federation export, using the service's secretariat list for the course.
        /// </summary>
        private void listaPartecipantiPerSegreteriaExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {          
            if (Corso == null)
            {
                this.listaPartecipantiPerSegreteriaExcelToolStripMenuItem.Enabled = false;
            }
            else
            {
                DataTable dtDb = new DataTable();
                CMDWSXResponse listaAPN = null;
                using (SecureWS WebSrv = new SecureWS())
                {
                    listaAPN = WebSrv.ANPGetSegreteria(Corso.Id);
                }
                if (listaAPN != null)
                {
                    if (listaAPN.ErrorCode == 0)
                    {
                        this.ExportDataSetToExcel(listaAPN.DataSet.Tables[0], false);
                    }
                    else
                        MessageBox.Show("Si è verificato il seguente errore durante il caricamento da database: " + listaAPN.ErrorCode + " - " + listaAPN.ErrorDescription);
                }
                else
                {
                    MessageBox.Show("Si è verificato un errore durante il caricamento da database");
                }
            }
        }

        /// <summary>
        /// Applies the chosen enrollment state to every checked participant; index -1, including
        /// the reset done in the constructor, does nothing.
        /// </summary>
        private void cbTipoStatoIscrizioneEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbTipoStatoIscrizioneEdit.SelectedIndex < 0)
                return;

            // The checked ids are captured as a list before the change, so they can be checked
            // again afterwards.
            var anpIds = this.ListResult_CheckedId.ToList();

            var selectedItem = this.cbTipoStatoIscrizioneEdit.SelectedItem as CMDENUGenericCode;
            // The combo code is parsed as an int, for example "3" becomes state 3.
            var newAnpStatus = int.Parse(selectedItem.Code);
            if (
                this.ChangeEntitiesStateByCombo<CMDANP, int>(this.cbTipoStatoIscrizioneEdit, selectedItem.Caption, anpIds,
                    anpId =>
                        {
                            // The lambda returns the loaded participant only when its state
                            // differs; returning null leaves a participant already in that state
                            // out of the update.
                            var anp = new CMDANP();
                            anp.Load(anpId);
                            if (anp.TipoStatoIscrizione != newAnpStatus)
                            {
                                anp.TipoStatoIscrizione = newAnpStatus;
                                return anp;
                            }
                            return null;
                        }
                    )
                )
            {
                // After a successful change, the rows for the ids captured before the change are
                // checked again.
                this.selectAnpId_Checked(anpIds);
            }
        }

        /// <summary>
        /// Removes leading and trailing asterisks, for example "*ABC*" becomes "ABC"; assigning
        /// Text raises this event again, but that pass finds nothing left to trim.
        /// </summary>
        private void txtCodiceFiscale_TextChanged(object sender, EventArgs e)
        {
            this.txtCodiceFiscale.Text = this.txtCodiceFiscale.Text.Trim('*');
        }

        /// <summary>
        /// Replaces the clipboard with the whole list as built by getBuffer.
        /// </summary>
        private void copiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            Clipboard.SetText(ListResult.getBuffer());
        }

        /// <summary>
        /// Copies the selected row only when exactly one row is selected, with tab-separated cells
        /// for every column and a line break at the end.
        /// </summary>
        private void copiaRigaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvResult.SelectedIndices.Count == 1)
            {
                Clipboard.Clear();
                System.Text.StringBuilder r_clipboardBuffer = new System.Text.StringBuilder();
                for (int i = 0; i < lvResult.SelectedItems.Count; i++)
                {
                    for (int col = 0; col < lvResult.Columns.Count; col++)
                    {
                        r_clipboardBuffer.Append(lvResult.Items[lvResult.SelectedIndices[0]].SubItems[col].Text);
                        r_clipboardBuffer.Append("\t");
                    }
                    r_clipboardBuffer.Append(Environment.NewLine);
                }
                Clipboard.SetText(r_clipboardBuffer.ToString());
            }
        }

        /// <summary>
        /// Requires exactly one checked participant: the loop counts the checked ids and keeps the
        /// last, so zero or two or more checked rows stop with a message.
        /// </summary>
        private void copiaAlCorsoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int anpToCopyId = 0;
            int cnt = 0;
            foreach (var item in this.ListResult_CheckedId)
            {
                ++cnt;
                anpToCopyId = item;
            }

            if (cnt != 1)
            {
                MessageBox.Show("Selezionare un solo Partecipante da copiare");
                return;
            }
                

            var anpToCopy = new CMDANP();
            anpToCopy.Load(anpToCopyId);
            
            // Opens FormSO in ENTERING mode with the participant's data; an OK result closes this
            // browser.
            var frm = new FormSO(anpToCopy, CMDGUIFormMode.ENTERING);
            frm.ShowDialog();
            if (frm.Result == CMDGUIFormResult.OK)
            {
                this.Close();
            }
        }


        /// <summary>
        /// Prints the participant list as a report: it queries with the on-screen filters for the
        /// whole course, ignoring the stored session, then adds course title, date and a QR code to
        /// each row.
        /// </summary>
        private void tsbPrint_Click(object sender, System.EventArgs e)
        {
            int idcorso = 0;
            if (Corso != null)
                idcorso = Corso.Id;

            var selezioneDataSet = new DataSet();
            var dtlistaPartecipanti = CMDCommon.ANPGet(
                    0,
                    idcorso, //ora viene considerato solo il corso [id] 
                    0,
                    string.Empty, //nome
                    this.txtCognome.Text, //cognome
                    this.txtCodiceFiscale.Text, //codfisc
                    string.Empty, //sesso
                    string.Empty, //telefono
                    string.Empty, //cellulare
                    string.Empty, //fax
                    string.Empty, //mail
                    string.Empty, //indirizzo
                    string.Empty, //cap
                    string.Empty, //citta
                    string.Empty, //provincia
                    DateTime.MinValue, //datanascita
                    DateTime.MinValue, // data fine
                    string.Empty, //CittaNascita
                    string.Empty, //ProvNascita
                    0, //TipoProfessione
                    0, //tipodisciplina
                    0, //posizione professionale
                    -1, //esterno
                    -1, //specializzando
                    string.Empty, //ente lavoro
                    string.Empty, //reparto lavoro
                    string.Empty, //citta lavoro
                    string.Empty, //ordine medici di appartenenza
                    string.Empty, //num iscr ordine medici
                    string.Empty, //num iscr ordine odontoiatri
                    cbTipoStatoIscrizione.SelectedItem == null || ((CMDENUGenericCode)this.cbTipoStatoIscrizione.SelectedItem).Code.ToString() == "" ? 0 : Convert.ToInt32(((CMDENUGenericCode)this.cbTipoStatoIscrizione.SelectedItem).Code), //tipo stato richiesta (code[])
                    string.Empty, //info pagamento
                    DateTime.MinValue, //data inserimento dal
                    DateTime.MinValue, //data inserimento al
                    -1 //validato
                    );
            // Report-only columns are added to the returned table before it is filled row by row.
            dtlistaPartecipanti.Columns.Add("Titolo", Type.GetType("System.String"));
            dtlistaPartecipanti.Columns.Add("DataCorso", Type.GetType("System.String"));
            dtlistaPartecipanti.Columns.Add("QrCode", Type.GetType("System.Byte[]"));

            CMDANC anc = new CMDANC();
            // The course is loaded with idcorso, which is 0 for a general browser.
            anc.Load(idcorso);
            foreach (DataRow dtr in dtlistaPartecipanti.Rows)
                try
                {
                    // The QR payload is the uppercase fiscal code; a row that throws here keeps
                    // empty report columns and the loop moves on.
                    byte[] QrByte = TCS.Lib.Data.Coding.QRCode.Encode(dtr["CodiceFiscale"].ToString().ToUpper(), 100);
                    dtr["QrCode"] = QrByte;
                    dtr["DataCorso"] = anc.DataInizio.ToString();
                    dtr["Titolo"] = anc.Titolo;
                }
                catch(Exception )
                {
                
                }
        
            // The table is named "Partecipanti" and a copy is put in the dataset sent to the
            // "Partecipanti.rpt" report.
            dtlistaPartecipanti.TableName = "Partecipanti";

            selezioneDataSet.Tables.Add(dtlistaPartecipanti.Copy());

            try
            {
                    string errori = "";
                    using (PDTLibrary.PDTCrystalService.WebWebService Srv = new PDTLibrary.PDTCrystalService.WebWebService())
                    {
                        // An empty error string means the rendered bytes are printed and opened;
                        // otherwise the error is shown, and exceptions from the service are
                        // dropped.
                        byte[] retrpt = Srv.GetBytesOfReport(
                            "Partecipanti.rpt", selezioneDataSet, new string[0], ref errori);
                        if (errori.Length == 0)
                        {
                            base.PrintAndOpenFile(retrpt);
                        }
                        else
                            MessageBox.Show("Attenzione non è possibile stampare la lista dei partecipanti\n" + errori, "Errore Stampa");
                    }
            }
            catch (Exception ex)
            {


            }

        }

        /// <summary>
        /// Sets the mode label's starting text before a mode button is pressed.
        /// </summary>
        private void FormANPBrowser_Load(object sender, EventArgs e)
        {
                this.LBLMode.Text = "Modalità:";
        }

        /// <summary>
        /// Opens the attendance form for the selected participant of the current course; it needs a
        /// course.
        /// </summary>
        private void presenzeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Corso == null) return;
            CMDGUIFormResult result;
            int idCorso = Corso.Id;
            int idCorsoUser = ListResult_SelectedRowId;
            using (FormUserPresenzeCorso Frm = new FormUserPresenzeCorso(idCorso, idCorsoUser, CMDGUIFormMode.NAVIGATION))
            {
                Frm.ShowDialog(this);
                result = Frm.Result;
            }
        }

        /// <summary>
        /// Asks the service to send every certificate for the course, with -1 as the second
        /// argument; any exception is dropped without a message.
        /// </summary>
        private void btnAttestati_Click(object sender, EventArgs e)
        {
            int idCorso = 0;
            if (Corso != null)
                idCorso = Corso.Id;
            
            using (PDTLibrary.Data.SecureWS WebSrv = new PDTLibrary.Data.SecureWS())
            {
                try
                {
                    WebSrv.SendMailAttestato(idCorso, -1);
                        
                }
                catch (Exception ex)
                {


                }
            }
 
        }

        /// <summary>
        /// Same request as btnAttestati_Click, but it reports success or failure to the user.
        /// </summary>
        private void tsbAttestati_Click(object sender, EventArgs e)
        {
            int idCorso = 0;
            if (Corso != null)
                idCorso = Corso.Id;

            using (PDTLibrary.Data.SecureWS WebSrv = new PDTLibrary.Data.SecureWS())
            {
                try
                {
                    WebSrv.SendMailAttestato(idCorso, -1);
                    MessageBox.Show("Invio attestati effettuato correttamente");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Errore durante l'invio degli attestati.");
                }
            }
        }

        /// <summary>
        /// Sends the attendance certificate to each checked participant.
        /// </summary>
        private void invioAttestatoDiPartecipazioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sendCertificateMailPartecipazione(this.ListResult_CheckedId);
        }

        /// <summary>
        /// Each mode button sets the static mode, highlights itself in green, shows the mode in the
        /// label and moves focus back to the fiscal-code box for the next input.
        /// </summary>
        private void BTNAccettazione_Click(object sender, EventArgs e)
        {
            this.BTNAccettazione.BackColor = Color.LimeGreen;
            this.BTNIngresso.BackColor = Color.LightGray;
            this.BTNUscita.BackColor = Color.LightGray;
            mode = "A";
            this.LBLMode.Text = "Modalità ACCETTAZIONE";
            this.txtCodiceFiscale.Focus();

        }

        private void BTNIngresso_Click(object sender, EventArgs e)
        {
            this.LBLMode.Text = "Modalità INGRESSO";
            mode = "I";
            // The other two buttons take the panel's background colour, while the acceptance
            // button uses light grey for them.
            this.BTNAccettazione.BackColor = this.splitContent.Panel1.BackColor;
            this.BTNIngresso.BackColor =  Color.LimeGreen;
            this.BTNUscita.BackColor = this.splitContent.Panel1.BackColor;
            this.txtCodiceFiscale.Focus();
        }

        private void BTNUscita_Click(object sender, EventArgs e)
        {
            this.BTNAccettazione.BackColor = this.splitContent.Panel1.BackColor;
            this.BTNIngresso.BackColor =  this.splitContent.Panel1.BackColor;
            this.BTNUscita.BackColor = Color.LimeGreen;
            this.LBLMode.Text = "Modalità USCITA";
            mode = "U";
            this.txtCodiceFiscale.Focus();

        }

        /// <summary>
        /// Keeps the three mode buttons in equal thirds: a panel 1064 wide gives 354 per button
        /// with the remainder dropped, and Ingresso starts at 354. Accettazione and Uscita are
        /// docked to the left and right edges.
        /// </summary>
        private void splitContent_Panel1_Resize(object sender, EventArgs e)
        {
            this.panel1.Width = this.splitContent.Panel1.Width;
            int dimTasti = System.Convert.ToInt32(this.panel1.Width / 3);
            this.BTNAccettazione.Width = dimTasti;
            this.BTNIngresso.Width =dimTasti;
            this.BTNIngresso.Left = dimTasti;
            this.BTNUscita.Width =  dimTasti;
        }
        /// <summary>
        /// Opens the registration form for the current course, then puts focus back on the
        /// fiscal-code box; it reads Corso.Id, so it needs a course.
        /// </summary>
        private void BtnRegister_Click(object sender, EventArgs e)
        {
            using (FormTsRequest Frm = new FormTsRequest())
            {
                Frm.idcorso = Corso.Id;
                Frm.ShowDialog();
            }
            this.txtCodiceFiscale.Focus();

        }

        /// <summary>
        /// Left empty; the constructor attaches the base search handler to the same button's Click
        /// event.
        /// </summary>
        private void btnSearch_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both buttons open an attendance view for the current course in ENTERING mode; each reads
        /// Corso.Id.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            using (FormUserPresenzeBrowser Frm = new FormUserPresenzeBrowser(Corso.Id,CMDGUIFormMode.ENTERING))
            {
                Frm.ShowDialog(this);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            using (FormUserPresenzeInSala Frm = new FormUserPresenzeInSala(Corso.Id,CMDGUIFormMode.ENTERING))
            {
                Frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Left empty; this is the handler for the search group box's Enter event.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }
    }
}
