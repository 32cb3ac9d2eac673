/*
 * Lists the participant records of one course, or of all courses when no course is given, and runs
 * the actions on them. Search builds the filter from the tax-code, surname and enrolment-status
 * controls, or reuses the last one, and binds the rows through ListColumns. Context-menu and
 * toolbar handlers act on either the selected row or the checked rows. They queue mails through
 * SecureWS, fetch certificate and report bytes from the report WebWebService, and export lists to
 * Excel. The shared state is Corso, which is null in the general view, m_lastSearch, and the
 * status list that the column binder reads. The constructor fills the status combos before the
 * first Search, because both the filter and the binder depend on them.
 */
using EldaVio.Code;
using PDTLibrary.Emails;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TCS.Data;
using TCS.Desk;
using TCS.Desk.Code;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.UI.Forms;
using TCS.Lib.Data.Coding;
using PDTLibrary.PDTCrystalService;
using TCS.Desk.Code.Utils;
using PDTLibrary.Data;

namespace EldaVio
{
    public partial class FormANPBrowser : FormBrowser
    {
        /// <summary>
        /// Stays -1 until tsbSelect_Click stores the selected row id. Callers read it through
        /// SelectedId after the form closes with an Ok result.
        /// </summary>
        int m_SelectedId = -1;
        /// <summary>
        /// Set once in the constructor. When true, the search panel starts visible, the tax-code
        /// box takes focus on each activation, and a search with exactly one match opens that
        /// participant read-only.
        /// </summary>
        bool m_enteringMode = false;
        bool Loading = false;
        /// <summary>
        /// Filter of the most recent search. Search(true) sends it again unchanged. Search(false)
        /// rebuilds it from the filter controls but keeps its IdSessioneCorso. The constructor
        /// seeds it with the id, course and session it was given.
        /// </summary>
        PDTLibrary.Model.CMDANP m_lastSearch = null;
        /// <summary>
        /// Snapshot of the status filter combo items, taken in Search just before binding. The
        /// TipoStatoIscrizione column binder looks up each row's status code here to display its
        /// caption.
        /// </summary>
        IEnumerable<TCS.Desk.Data.CMDENUGenericCode> listaTipoStatoIscrizione = null;
        /// <summary>
        /// Column binders are built on first read and cached in _ListColumns. Each maps a data
        /// column to a list-view subitem, and three of them format the value themselves.
        /// </summary>
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                return _ListColumns ?? (
                    _ListColumns = new List<ListViewColumnBinder>
                    {
                        new ListViewColumnBinder("IdCorso"),
                        new ListViewColumnBinder("IdSessioneCorso"),

                        new ListViewColumnBinder("Nome"),
                        new ListViewColumnBinder("Cognome"),
                        new ListViewColumnBinder("CodiceFiscale"),
                        new ListViewColumnBinder("TipoStatoIscrizione", dSetValue => TCS.Desk.Data.CMDENUGenericCode.Bindings.FindByCode(listaTipoStatoIscrizione, dSetValue.ToString()).Caption),
                        new ListViewColumnBinder("DataInserimento", "Data Inserimento",
                            (listSubItem, dSetValue) =>
                            {
                                // Casting the cell to DateTime throws for DBNull or any non-date
                                // value. The catch shows a marker text and paints the cell red, so
                                // a missing insertion date is visible instead of aborting the
                                // bind.
                                var strDataIscrizione = "";
                                try
                                {
                                    strDataIscrizione = ((DateTime)dSetValue).ToString();
                                }
                                catch 
                                {
                                    strDataIscrizione = "- nessuna data su DB!";
                                    listSubItem.BackColor = Color.Red;
                                }
                                listSubItem.Text = strDataIscrizione;
                            }
                        ),
                        new ListViewColumnBinder("DataAnnullamento", "Data Annullamento"),
                        new ListViewColumnBinder("TipoProfessione", "E' Ecm",
                            (listSubItem, dSetValue) =>
                            {
                                // Shows "Si" when the profession value is an int greater than 0
                                // and "No" otherwise. If the value cannot be cast to int, for
                                // example DBNull, the cell keeps "No" and its text turns red.
                                listSubItem.Text = "No";
                                try { if ((int)dSetValue > 0)
                                    listSubItem.Text = "Si";
                                }
                                catch 
                                {
                                    listSubItem.ForeColor = Color.Red;
                                }
                            }
                        )
                    }
                );
            }
        }
        /// <summary>
        /// Null until ListColumns is first read. It is then reused for every later bind.
        /// </summary>
        private IEnumerable<ListViewColumnBinder> _ListColumns = null;

        /// <summary>
        /// Hands the designer's list view to the base browser, which reads selected and checked ids
        /// from it.
        /// </summary>
        public override TCS.Desk.UI.Controls.TCSListView ListResult
        {
            get { return lvResult; }
        }

        /// <summary>
        /// Course whose participants are listed, or null for the general view. Handlers that need a
        /// course return early when it is null. The setter puts the title in the status label, but
        /// Search then overwrites that label with the row count.
        /// </summary>
        public CMDANC Corso
        {
            get { return _Corso; }
            private set
            {
                _Corso = value;
                if (value != null) LBLAnpsInfo.Text = value.Titolo;
            }
        }
        CMDANC _Corso = null;
        

        /// <summary>
        /// Id recorded by tsbSelect_Click, or -1 if the form closed any other way.
        /// </summary>
        public int SelectedId
        {
            get { return m_SelectedId; }
        }
        /// <summary>
        /// Re-checks the rows whose first-column text equals one of the given ids. Ids with no
        /// matching row are ignored.
        /// </summary>
        private void selectAnpId_Checked(IEnumerable<int> idList)
        {
            var itms = lvResult.Items.OfType<ListViewItem>();
            foreach (var id in idList)
            {
                // Matching is by text, so an id matches only a row whose item text is exactly the
                // same number written as a string.
                var l = itms.FirstOrDefault(entry => entry.Text == id.ToString());
                if (l != null) l.Checked = true;
            }
        }

        /// <summary>
        /// InitializeComponent must run before any control is touched. The status combos are filled
        /// before the first Search because Search reads the filter combo. The control event
        /// handlers are attached only after that first Search, so setting the combo's initial index
        /// does not trigger a search.
        /// </summary>
        public FormANPBrowser(int id, CMDGUIFormMode mode, int idcorso, int idsessionecorso, bool enteringMode = false)
            : base(mode)
        {
            components = null; //for fixing FormBrowserDesigner plugin

            m_enteringMode = enteringMode;

            InitializeComponent();

            // The filter panel is expanded only in entering mode. tsbSearch_Click toggles it
            // later.
            splitContent.Panel1Collapsed = !m_enteringMode;

            // The first Search(true) sends exactly these ids, because it reuses m_lastSearch
            // rather than reading the controls.
            m_lastSearch = new PDTLibrary.Model.CMDANP(id, idcorso, idsessionecorso);

            // A course id below 1 opens the general view. Corso stays null, the search filter id
            // is set to 1, and the window caption gets "Generale" appended.
            if (idcorso < 1)
            {
                Corso = null;
                m_lastSearch.Id = 1;
                Text += "Generale";
            }
            else
            {
                // Loads the course so its title appears in the caption and its certificate flag
                // can be checked below.
                Corso = new PDTLibrary.Model.CMDANC();
                Corso.Load(idcorso);
                Text += " - Corso: " + Corso.Titolo;
            }

            // POPOLA COMBO STATO ISCRIZIONE

            DataHelper.PopulateComboBox_StatoIscrizione(
            new ComboBox[] { cbTipoStatoIscrizione, cbTipoStatoIscrizioneEdit },
            null 
            );

            // "Tutti" has an empty code and is added last, then selected. Search turns an empty
            // code into 0 for the status filter.
            cbTipoStatoIscrizione.Items.Add(new TCS.Desk.Data.CMDENUGenericCode(string.Empty, "Tutti", "Tutti"));
            cbTipoStatoIscrizione.SelectedIndex = cbTipoStatoIscrizione.Items.Count - 1;

            // No item is selected in the bulk-edit combo. Its SelectedIndexChanged handler ignores
            // negative indexes, so no status change starts from here.
            cbTipoStatoIscrizioneEdit.SelectedIndex = -1;
            // Initial load using the ids seeded into m_lastSearch.
            Search(true, false);

            btnSearch.Click += btnSearch_Click;
            txtCodiceFiscale.KeyPress += filterTextes_KeyPress;
            txtCognome.KeyPress += filterTextes_KeyPress;
            // Changing the status filter runs the same handler as the search button.
            cbTipoStatoIscrizione.SelectedIndexChanged += btnSearch_Click;
            tsbExit.Click += tsbExit_Click;

            // Certificate send and print items are disabled, with an explanatory tooltip, when
            // there is no course or the course flag is false.
            if (Corso == null || !Corso.IsCertificateDownloadable.Value)
            {
                invioAttestatoToolStripMenuItem.ToolTipText =
                stampaAttestatoToolStripMenuItem.ToolTipText = "Non è possibile generare l'attestato di partecipazione al corso poiché lo stesso non è abilitato a rilasciarne!";
                invioAttestatoToolStripMenuItem.Enabled = stampaAttestatoToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Asks for confirmation, deletes the record of the selected row, reports the outcome and
        /// reloads the list with the last filter.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Attenzione!\nLa cancellazione del record comporterà la perdita di tutti i suoi dati.\nProcedere con la cancellazione?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            var Model = new PDTLibrary.Model.CMDANP();
            if (Model.Delete(base.ListResult_SelectedRowId))
                MessageBox.Show("Record cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
		    Search(true, false);
        }

        /// <summary>
        /// Shows or hides the filter panel.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            this.splitContent.Panel1Collapsed = !this.splitContent.Panel1Collapsed;
        }

        /// <summary>
        /// Stores the selected row id for SelectedId, sets the result to Ok and closes the form.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            m_SelectedId = base.ListResult_SelectedRowId;
            Result = CMDGUIFormResult.Ok;
            Close();
        }

        /// <summary>
        /// With showLastSearchData false, the filter is rebuilt from the controls. With true,
        /// m_lastSearch is sent unchanged. Either way the course id sent is the current course id,
        /// or 0 with no course.
        /// </summary>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);

            int idc = 0;
            if (Corso != null) idc = Corso.Id;

            try
            {
                if (!showLastSearchData)
                {
                    // Only the course, session, surname, tax code and status come from state. All
                    // other fields get empty strings, MinValue, 0 or -1.
                    m_lastSearch = new PDTLibrary.Model.CMDANP(
                        0,//id
                        idc,//idCorso
                        m_lastSearch.IdSessioneCorso,//idSessioneCorso
                        string.Empty,//nome
                        txtCognome.Text,//cognome
                        txtCodiceFiscale.Text,//cf
                        string.Empty,//sesso
                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                        DateTime.MinValue, string.Empty, string.Empty, 0, 0, 0, -1, -1,
                        string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                        (cbTipoStatoIscrizione.SelectedItem == null || ((TCS.Desk.Data.CMDENUGenericCode)cbTipoStatoIscrizione.SelectedItem).Code.ToString() == "") ? 0 : Convert.ToInt32(((TCS.Desk.Data.CMDENUGenericCode)cbTipoStatoIscrizione.SelectedItem).Code),//tipostatoiscrizione
                        string.Empty, DateTime.MinValue, string.Empty, 0);
                }

                // The course argument is idc rather than m_lastSearch.IdCorso. The other arguments
                // are taken from m_lastSearch, except the literal MinValue and -1 values.
                dtDb = PDTLibrary.Model.CMDCommon.ANPGet(
                    m_lastSearch.Id, idc, m_lastSearch.IdSessioneCorso,
                    m_lastSearch.Nome, m_lastSearch.Cognome, m_lastSearch.CodiceFiscale, m_lastSearch.Sesso,
                    m_lastSearch.Telefono, m_lastSearch.Cellulare, m_lastSearch.Fax, m_lastSearch.Mail, m_lastSearch.Indirizzo, m_lastSearch.Cap, m_lastSearch.Citta, m_lastSearch.Provincia,
                    m_lastSearch.DataNascita, DateTime.MinValue, m_lastSearch.CittaNascita, m_lastSearch.ProvNascita,
                    m_lastSearch.TipoProfessione, m_lastSearch.TipoDisciplina, m_lastSearch.TipoProsizioneProfessionale, m_lastSearch.Esterno, m_lastSearch.Specializzando,
                    m_lastSearch.EnteLavoro, m_lastSearch.RepartoLavoro, m_lastSearch.CittaLavoro,
                    m_lastSearch.OrdineAppartenenza, m_lastSearch.IscrizioneOrdineMediciNum, m_lastSearch.IscrizioneOrdineOdontoiatriNum,
                    m_lastSearch.TipoStatoIscrizione,
                    m_lastSearch.InfoPagamento, m_lastSearch.DataInserimento, DateTime.MinValue, -1);

                // Must be set before listBind, because the status column binder resolves codes
                // through this list while rows are bound.
                listaTipoStatoIscrizione = cbTipoStatoIscrizione.Items.Cast<TCS.Desk.Data.CMDENUGenericCode>();
                listBind(dtDb);

                // Replaces any course title in the status label with the number of rows shown.
                LBLAnpsInfo.Text = lvResult.Items.Count + " preiscritti filtrati!";
                // Both branches select the first row whenever the list has at least one.
                if (m_enteringMode && lvResult.Items.Count == 1) lvResult.Items[0].Selected = true;
                else if (lvResult.Items.Count > 0) lvResult.Items[0].Selected = true;
                lvResult.Refresh();

                // In entering mode a single match opens the participant form at once. That form
                // reads the selected row id, which relies on the selection made just above.
                if (m_enteringMode && lvResult.Items.Count == 1)
                {
                    gestionePartecipanteToolStripMenuItem_Click_1(null, EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                // Any failure while querying or binding is logged through LogUtils and is not
                // shown to the user.
                LogUtils.Instance.ReportError(e);
            }
        }

        /// <summary>
        /// In entering mode, each activation puts focus in the tax-code box and selects its text,
        /// so the next input replaces the previous code.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            if (m_enteringMode)
            {
                txtCodiceFiscale.Focus();
                txtCodiceFiscale.SelectAll();
            }
        }

        /// <summary>
        /// Sets every row's check box to match the toolbar check box.
        /// </summary>
        private void chkSelDel_CheckedChanged(object sender, EventArgs e)
        {
            if (tcsckbSelDel.Checked)
            {
                foreach (ListViewItem x in this.lvResult.Items)
                    x.Checked = true;
            }
            else
            {
                foreach (ListViewItem x in this.lvResult.Items)
                    x.Checked = false;
            }
        }

        /// <summary>
        /// Stops if the selected record fails to load. The form opens read-only in entering mode
        /// and in update mode otherwise. The list reloads only after an Ok result in update mode.
        /// </summary>
        private void gestionePartecipanteToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            var itm = new PDTLibrary.Model.CMDANP();
            if (!itm.Load(base.ListResult_SelectedRowId))
                return;

            CMDGUIFormResult res;
            CMDGUIFormMode mode = (m_enteringMode) ? CMDGUIFormMode.Read : CMDGUIFormMode.Update;
            using (FormANP ff = new FormANP(itm, mode))
            {
                ff.ShowDialog(this);
                res = ff.Result;
            }
            if (res != CMDGUIFormResult.Ok || mode == CMDGUIFormMode.Read)
                return;
            Search(true, false);
        }

        /// <summary>
        /// Loads the selected record and prints its HTML sheet through the browser. Nothing happens
        /// when the HTML comes back empty.
        /// </summary>
        private void stampaMailPartecipazioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PDTLibrary.Model.CMDANP oEntry = new PDTLibrary.Model.CMDANP();
            oEntry.Load(ListResult_SelectedRowId);
            string buffertext = oEntry.GetHTMLofScheda();
            if (buffertext.Length == 0)
            {
            }
            else
                base.PrintToWebBrowser(buffertext);
        }

        /// <summary>
        /// The _Single_ mail handlers act on the selected row. The two flags choose whether the
        /// participant, the secretariat, or both get the mail.
        /// </summary>
        private void inviaPartecipationMail_Single_Partecipante_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(ListResult_SelectedId, null, true, false);
        }
        private void inviaPartecipationMail_Single_Segreteria_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(ListResult_SelectedId, null, false, true);
        }
        private void inviaPartecipationMail_Single_Entrambi_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(ListResult_SelectedId, null, true, true);
        }

        /// <summary>
        /// The _Multi_ mail handlers act on every checked row, with the same recipient flags as the
        /// _Single_ ones.
        /// </summary>
        private void inviaPartecipationMail_Multi_Partecipante_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(ListResult_CheckedId, null, true, false);
        }
        private void inviaPartecipationMail_Multi_Segreteria_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(ListResult_CheckedId, null, false, true);
        }
        private void inviaPartecipationMail_Multi_Entrambi_Click(object sender, EventArgs e)
        {
            sendPartecipationMail(ListResult_CheckedId, null, true, true);
        }

        /// <summary>
        /// Sends the ECM certificate to every checked participant.
        /// </summary>
        private void inviaCertificateMail_Multi_Partecipante_Click(object sender, EventArgs e)
        {
            sendCertificateMail(ListResult_CheckedId);
        }

        /// <summary>
        /// In the designer, the context-menu items named _Single are wired to this handler and its
        /// _SenzaRichiamo twin, so those items act on the checked rows. The flag selects the
        /// variant that recalls a non-overbooking user.
        /// </summary>
        private void annullamento_ConRichiamo_Multi_Click(object sender, EventArgs e)
        {
            sendConfirmationMail(ListResult_CheckedId, true);
        }

        private void annullamento_SenzaRichiamo_Multi_Click(object sender, EventArgs e)
        {
            sendConfirmationMail(ListResult_CheckedId, false);
        }

        /// <summary>
        /// In the designer, the toolbar items named _Multi are wired to this handler and its
        /// _SenzaRichiamo twin, so those items act on the selected row.
        /// </summary>
        private void annullamento_ConRichiamo_Single_Click(object sender, EventArgs e)
        {
            sendConfirmationMail(ListResult_SelectedId, true);
        }
        private void annullamento_SenzaRichiamo_Single_Click(object sender, EventArgs e)
        {
            sendConfirmationMail(ListResult_SelectedId, false);
        }

        /// <summary>
        /// Wired to the "Aggiungi" toolbar button. Creates a participant for the current course in
        /// an insert form and reloads the list after an Ok result. Without a course it does
        /// nothing.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (Corso == null)
                return;
            PDTLibrary.Model.CMDANP oEntry = new PDTLibrary.Model.CMDANP();
            oEntry.IdCorso = Corso.Id;

            // creo un form per l'inserimento del modello
            FormANP frmEntry = new FormANP(oEntry, CMDGUIFormMode.Insert);
            frmEntry.ShowDialog(this);

            CMDGUIFormResult res = frmEntry.Result;
            // The form is disposed explicitly once its Result has been read.
            frmEntry.Dispose();

            if (res != CMDGUIFormResult.Ok)
                return;
            Search(true, false);
        }

        /// <summary>
        /// Fetches the certificate of the selected participant from the report service. An empty
        /// Error string means success, and the bytes are then opened for printing. Otherwise the
        /// error is shown with the participant's name.
        /// </summary>
        private void stampaAttestatoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDANP anp = new CMDANP();
            anp.Load(this.ListResult_SelectedRowId);
            string Error = "";
            Byte[] ans= null;
            using(WebWebService x = new WebWebService())
            {
                ans = x.GetBytesOfANPAttestato(anp.Id, ref Error);
            }

            if (Error.Length == 0)
            {
                base.PrintAndOpenFile(ans);


            }
            else
                MessageBox.Show("Attenzione non è possibile stampare l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + "\n" + Error, "Errore Stampa Attestato");
        }

        /// <summary>
        /// For each id, loads the participant, builds the mail parameters and queues a mail with
        /// the given template in the MAIL_TOSEND state through SecureWS. Each failed queue adds one
        /// line to errors, so a single failure does not stop the other ids.
        /// </summary>
        private void sendConfirmationMail(IEnumerable<int> anpIds, bool sendMailToNewNonOverbookingUser)
        {
            List<string> errors = new List<string>();
            foreach (int id in anpIds)
            {
                var anp = new CMDANP();
                anp.Load(id);

                string courseTitle;
                // In the general view, the course title is loaded from the participant's own
                // course.
                if (Corso == null)
                {
                    var anc = new CMDANC();
                    anc.Load(anp.IdCorso);
                    courseTitle = anc.Titolo;
                }
                else courseTitle = Corso.Titolo;
                string data = SpoolerUtils.GetParams_CoursePartecipationConfirmationMail(courseTitle, anp.IdCorso, anp, sendMailToNewNonOverbookingUser);

                PDTLibrary.PDTWS.CMDWSXResponse res = null;
                using (SecureWS ss = new SecureWS())
                {
                    res = ss.MailBoxSet((int)PDTLibrary.Model.CMDSVMailStatus.MAIL_TOSEND, anp.Mail, "courseparticipantconfirmation.html", data, 0, false);
                }

                // Each failure line reads "id : Cognome Nome  Mail Errore: code description",
                // built from the participant and the service response.
                if (!res.Result) errors.Add(anp.Id + " : " + anp.Cognome + " " + anp.Nome + "  " + anp.Mail
                    + " Errore: " + res.ErrorCode + " " + res.ErrorDescription);
            }

            if (errors.Count > 0)
            {
                // The "no mail sent" message appears when the failure count equals
                // lvResult.SelectedItems.Count, which is at most 1 because the list is
                // single-select. Any other nonzero count lists each failure on its own indented
                // line.
                if (errors.Count == lvResult.SelectedItems.Count) MessageBox.Show("Non è stata inviata alcuna mail", "Errore imprevisto");
                else MessageBox.Show("Alcune email non sono state inviate: " + Environment.NewLine + "  "
                    + string.Join(Environment.NewLine + "  ", errors.ToArray()), "Errore imprevisto"
                    );
            }
            else MessageBox.Show("Operazione coorettamente Effettuata ", "Esito Operazione");
        }

        /// <summary>
        /// Sends the attendance certificate. It differs from sendCertificateMail only in calling
        /// GetBytesOfANPAttestatoFrequenza. A null or empty id list only prompts the user to choose
        /// participants.
        /// </summary>
        private void sendCertificateMailPartecipazione(IEnumerable<int> anpIds)
        {
            int ok = 0;
            int err = 0;
            string dettagliErr = "";
            if (anpIds == null || anpIds.Count() == 0)
            {
                MessageBox.Show("Selezionare uno o piu partecipanti");
            }
            else
            {
                using (SecureWS ss = new SecureWS())
                {
                    // The secretariat address is read once per batch from the "SegreteriaECMMail"
                    // configuration key. The same SecureWS and report service instances then serve
                    // every participant in the loop.
                    string eMail_Info = ss.GetConfig("SegreteriaECMMail");

                    using (WebWebService pr = new WebWebService())
                    {
                        foreach (int id in anpIds)
                        {

                            CMDANP anp = new CMDANP();
                            anp.Load(id);

                            string Error = "";
                            byte[] binArray = pr.GetBytesOfANPAttestatoFrequenza(id, ref Error);

                            if (Error.Length == 0)
                            {
                                // The same attachment is queued twice: once to the participant and
                                // once to the secretariat address. The results of these
                                // MailBoxSetAtt calls are not inspected, so ok counts participants
                                // whose certificate bytes came back without error.
                                ss.MailBoxSetAtt((int)PDTLibrary.Model.CMDSVMailStatus.MAIL_TOSEND, anp.Mail, "coursecertificate.html", SpoolerUtils.GetParams_CourseCertificate(anp), 0, binArray, false);
                                ss.MailBoxSetAtt((int)PDTLibrary.Model.CMDSVMailStatus.MAIL_TOSEND, eMail_Info, "coursecertificate.html", SpoolerUtils.GetParams_CourseCertificate(anp), 0, binArray, false);

                                // With notifications checked, every participant gets its own
                                // message box and the counters stay unused. With it unchecked,
                                // outcomes are only counted and reported once, after the loop.
                                if (chkNotification.Checked)
                                {
                                    MessageBox.Show("l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + " è stato correttamente inviato", "Invio Attestato");
                                }
                                else ok++;

                            }
                            else
                            {
                                if (chkNotification.Checked)
                                {
                                    MessageBox.Show("Attenzione non è possibile inviare l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + "\n" + Error + "\nNel caso di multiselezione il procedimento continuerà regolarmante per gli altri partecipanti", "Errore Invio Attestato");
                                }
                                else
                                {
                                    err++;
                                    // The header line is added only once, before the first failure
                                    // detail.
                                    if (dettagliErr.Length == 0) dettagliErr = "Attenzione mancato invio per i seguenti parecipanti :" + Environment.NewLine;

                                    dettagliErr += anp.Nome + " " + anp.Cognome + "\n Causa dell'errore: " + Error + "\n" + Environment.NewLine;
                                }

                            }
                        }
                        // Example with notifications off: 5 ids and 2 generation errors produce "3
                        // Attestati correttamente inviati", followed by the error count and both
                        // details.
                        if (!chkNotification.Checked)
                            MessageBox.Show(ok + " Attestati correttamente inviati" + Environment.NewLine + (dettagliErr.Length > 0 ? "Durante l'invio si sono verificati " + err + " errori  DettagLio degli errori : " + dettagliErr : ""));

                    }
                }
            }
        }

        /// <summary>
        /// Sends the ECM certificate fetched with GetBytesOfANPAttestato. Per participant, the
        /// flow, the two recipients and the notification handling match
        /// sendCertificateMailPartecipazione.
        /// </summary>
        private void sendCertificateMail(IEnumerable<int> anpIds)
        {
            int ok = 0;
            int err = 0;
            string dettagliErr = "";
            if (anpIds == null || anpIds.Count() == 0) {
                MessageBox.Show("Selezionare uno o piu partecipanti");
            }
            else
            {
                using (SecureWS ss = new SecureWS())
                {
                    // The secretariat copy goes to the address in the "SegreteriaECMMail"
                    // configuration key, read once before the loop.
                    string eMail_Info    = ss.GetConfig("SegreteriaECMMail");

                    using (WebWebService pr = new WebWebService())
                    {
                        foreach (int id in anpIds)
                        {

                            CMDANP anp = new CMDANP();
                            anp.Load(id);

                            string Error = "";
                            byte[] binArray = pr.GetBytesOfANPAttestato(id, ref Error);

                            if (Error.Length == 0)
                            {
                                // One mail goes to the participant and one identical mail to the
                                // secretariat, both with the certificate bytes attached.
                                ss.MailBoxSetAtt((int)PDTLibrary.Model.CMDSVMailStatus.MAIL_TOSEND, anp.Mail, "coursecertificate.html", SpoolerUtils.GetParams_CourseCertificate(anp), 0, binArray, false);
                                ss.MailBoxSetAtt((int)PDTLibrary.Model.CMDSVMailStatus.MAIL_TOSEND, eMail_Info, "coursecertificate.html", SpoolerUtils.GetParams_CourseCertificate(anp), 0, binArray, false);

                                if (chkNotification.Checked)
                                {
                                    MessageBox.Show("l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + " è stato correttamente inviato", "Invio Attestato");
                                }
                                else ok++;

                            }
                            else
                            {
                                if (chkNotification.Checked)
                                {
                                    MessageBox.Show("Attenzione non è possibile inviare l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + "\n" + Error + "\nNel caso di multiselezione il procedimento continuerà regolarmante per gli altri partecipanti", "Errore Invio Attestato");
                                }
                                else {
                                    err++;
                                    if (dettagliErr.Length == 0) dettagliErr = "Attenzione mancato invio per i seguenti parecipanti :" + Environment.NewLine;
                                    
                                    dettagliErr += anp.Nome + " " + anp.Cognome + "\n Causa dell'errore: " + Error + "\n" + Environment.NewLine;
                                }
                            
                            }
                        }
                        // The summary box appears only when per-participant notifications are off.
                        // Its error section is present only if at least one failure was recorded.
                        if (!chkNotification.Checked)
                            MessageBox.Show(ok + " Attestati correttamente inviati" + Environment.NewLine + (dettagliErr.Length>0? "Durante l'invio si sono verificati "+err+" errori  DettagLio degli errori : "+dettagliErr :""));

                    }
                }
            }
        }

        /// <summary>
        /// Needs a course and returns silently without one. The secretariat record is loaded once
        /// from the course's SegreteriaId to get its email address. Every call site passes null for
        /// userEmail.
        /// </summary>
        private void sendPartecipationMail(IEnumerable<int> anpIds, string userEmail, bool toUser, bool toSecretary)
        {
            if (Corso == null) return;
            PDTLibrary.Model.CMDASO aso = new PDTLibrary.Model.CMDASO();
            aso.Load(Corso.SegreteriaId);
            List<string> errors = new List<string>();
            foreach (int id in anpIds)
            {
                var anp = new CMDANP();
                anp.Load(id);

                // SpoolerUtils returns one key/value pair per problem. An empty list means the
                // mails for this participant went through.
                IList<KeyValuePair<string, string>> ress = SpoolerUtils.Send_CourseSubscriptionMail(id, anp, null, userEmail, toUser, aso.ASO_EMAIL, toSecretary, null, "applicationName");
                // Each returned pair becomes one error line ending in the pair's Value.
                errors.AddRange(ress.Select(e => anp.Id + " : " + anp.Cognome + " " + anp.Nome + "  " + anp.Mail + " Errore: " + e.Value));
            }
            // Same summary rule as sendConfirmationMail: the all-failed message appears only when
            // the failure count equals the selected-item count.
            if (errors.Count > 0)
            {
                if (errors.Count == lvResult.SelectedItems.Count) MessageBox.Show("Non è stata inviata alcuna mail", "Errore imprevisto");
                else MessageBox.Show("Alcune email non sono state inviate: " + Environment.NewLine + "  "
                    + string.Join(Environment.NewLine + "  ", errors.ToArray()), "Errore imprevisto"
                    );
            }
            else MessageBox.Show("Operazione correttamente Effettuata ", "Esito Operazione");
        }

        /// <summary>
        /// Delegates to tsbExit_Click, passing null sender and args.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            tsbExit_Click(null, null);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Exports the browser's current data set to Excel.
            ExportDataSetToExcel();
        }

        private void listaPartecipantiExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportDataSetToExcel();
        }

        /// <summary>
        /// Without a course, the click disables the menu item and exports nothing. With a course,
        /// the federation list comes from the service, and only ErrorCode 0 leads to the export of
        /// its first table.
        /// </summary>
        private void listaPartecipantiPerFeredazioneExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Corso == null)
            {
                listaPartecipantiPerFeredazioneExcelToolStripMenuItem.Enabled = false;
            }
            else
            {
                DataTable dt = new DataTable();

                CMDWSXResponse resp=null;
                using (SecureWS ss = new SecureWS())
                {
                    // The service client is disposed before the response is inspected.
                    resp = ss.ANPGetFederazione(Corso.Id);
                }

                if (resp != null)
                {
                    if (resp.ErrorCode == 0)
                    {
                        ExportDataSetToExcel(resp.DataSet.Tables[0]);
                    }
                    else
                        MessageBox.Show("Si è verificato il seguente errore durante il caricamento da database: " + resp.ErrorCode + " - " + resp.ErrorDescription);
                }
                else
                {
                    MessageBox.Show("Si è verificato un errore durante il caricamento da database");
                }

            }
        }

        /// <summary>
        /// Same flow as the federation export, but with ANPGetSegreteria and the secretariat menu
        /// item.
        /// </summary>
        private void listaPartecipantiPerSegreteriaExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Corso == null)
            {
                listaPartecipantiPerSegreteriaExcelToolStripMenuItem.Enabled = false;
            }
            else
            {
                DataTable dt = new DataTable();

                CMDWSXResponse resp = null;
                using (SecureWS ss = new SecureWS())
                {
                    resp = ss.ANPGetSegreteria(Corso.Id);
                }

                if (resp != null)
                {
                    if (resp.ErrorCode == 0)
                    {
                        ExportDataSetToExcel(resp.DataSet.Tables[0]);
                    }
                    else
                        MessageBox.Show("Si è verificato il seguente errore durante il caricamento da database: " + resp.ErrorCode + " - " + resp.ErrorDescription);
                }
                else
                {
                    MessageBox.Show("Si è verificato un errore durante il caricamento da database");
                }

            }

        }

        /// <summary>
        /// Bulk status change for the checked rows. An index below 0 means no status is chosen, so
        /// nothing happens. The checked ids are captured first so they can be checked again
        /// afterwards.
        /// </summary>
        private void cbTipoStatoIscrizioneEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTipoStatoIscrizioneEdit.SelectedIndex < 0) return;

            var idAnpList = ListResult_CheckedId.ToList();

            var newIscrizioneStatus = cbTipoStatoIscrizioneEdit.SelectedItem as TCS.Desk.Data.CMDENUGenericCode;
            // The item code must parse as an integer. int.Parse throws on an empty or non-numeric
            // code.
            int newAnpStatus = int.Parse(newIscrizioneStatus.Code);

            // The factory loads each participant and returns it with the new status. It returns
            // null for participants that already have that status.
            if (ChangeEntitiesStateByCombo(cbTipoStatoIscrizioneEdit, newIscrizioneStatus.Caption,
                idAnpList,
                anpId =>
                {
                    var anp = new CMDANP();
                    anp.Load(anpId);
                    if (anp.TipoStatoIscrizione != newAnpStatus)
                    {
                        anp.TipoStatoIscrizione = newAnpStatus;
                        return anp;
                    }
                    else return null;
                })
                )
            {
                // Runs only when the base helper returns true. Checks the same ids again.
                selectAnpId_Checked(idAnpList);
            }
        }

        private void txtCodiceFiscale_TextChanged(object sender, EventArgs e)
        {
            // Strips asterisks from both ends at every change. Example: "*ABC123*" becomes
            // "ABC123", while inner asterisks stay.
            txtCodiceFiscale.Text = txtCodiceFiscale.Text.Trim(new char[] { '*' });
        }

        private void copiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            // Copies the whole list's text buffer, as built by the list view, to the clipboard.
            Clipboard.SetText(ListResult.getBuffer());
        }

        /// <summary>
        /// Works only with exactly one selected row. Copies every column of that row, tab-separated
        /// and ending in a newline.
        /// </summary>
        private void copiaRigaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvResult.SelectedIndices.Count == 1)
            {
                Clipboard.Clear();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < lvResult.SelectedItems.Count; i++)
                {
                    for (int col = 0; col < lvResult.Columns.Count; col++)
                    {
                        // Reads through SelectedIndices[0], so each pass of the outer loop copies
                        // the same single selected row.
                        sb.Append(lvResult.Items[lvResult.SelectedIndices[0]].SubItems[col].Text);
                        sb.Append("\t");
                    }
                    sb.Append(Environment.NewLine);
                }
                Clipboard.SetText(sb.ToString());
            }
        }

        private void copiaAlCorsoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Counts the checked ids and keeps the last one. The action runs only when exactly one
            // row is checked.
            int selectedId = 0;
            int n = 0;
            foreach (var id in ListResult_CheckedId)
            {
                n++;
                selectedId = id;
            }

            if (n != 1)
            {
                MessageBox.Show("Selezionare un solo Partecipante da copiare");
            }
            else
            {

                PDTLibrary.Model.CMDANP itm = new PDTLibrary.Model.CMDANP();
                itm.Load(selectedId);

                // finestra
                FormSO f = new FormSO(
                    itm,
                    CMDGUIFormMode.Read);
                f.ShowDialog();
                // An Ok result from the opened form also closes this browser.
                if (f.Result == CMDGUIFormResult.Ok)
                    this.Close();
            }
        }

        /// <summary>
        /// Queries with the current filter controls and course id, not m_lastSearch. It adds
        /// report-only columns, fills them per row, then renders "Partecipanti.rpt" through the
        /// report service and opens the result.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            int idc = 0;
            if (Corso != null) idc = Corso.Id;
            DataSet ds = new DataSet();
            DataTable Risultati = PDTLibrary.Model.CMDCommon.ANPGet(
                0, idc, 0,
                "", txtCognome.Text, txtCodiceFiscale.Text, "",                                                                  // SESSO NON UTILIZZATO
                "", "", "", "", "", "", "", "",                                                                                  // CONTATTI NON UTILIZZATI
                DateTime.MinValue, DateTime.MinValue, "", "", 0, 0, 0, -1, -1,                                                   // DATI ANAGRAFICI NON UTILIZZATI
                "", "", "",                                                                                                      // DATI LAVORATIVI NON UTILIZZATI
                "", "", "",                                                                                                      // DATI ORDINE NON UTILIZZATI
                (cbTipoStatoIscrizione.SelectedItem == null || ((TCS.Desk.Data.CMDENUGenericCode)cbTipoStatoIscrizione.SelectedItem).Code.ToString() == "") ? 0 : Convert.ToInt32(((TCS.Desk.Data.CMDENUGenericCode)cbTipoStatoIscrizione.SelectedItem).Code),   // CAMPI DEL PAGAMENTO E DATA INSERIMENTO NON UTILIZZATI
                "", DateTime.MinValue, DateTime.MinValue, -1);

            // These columns exist only for the report. BarCode stays empty in this method.
            Risultati.Columns.Add("Titolo", System.Type.GetType("System.String"));
            Risultati.Columns.Add("DataCorso", System.Type.GetType("System.String"));
            Risultati.Columns.Add("QrCode", System.Type.GetType("System.Byte[]"));
            Risultati.Columns.Add("BarCode", System.Type.GetType("System.Byte[]"));

            CMDANC m = new CMDANC();
            // Loads the current course, or id 0 in the general view. Every row gets this course's
            // title and start date.
            m.Load(idc);
            foreach (DataRow dr in Risultati.Rows)
            {
                try
                {
                    // The QR image encodes the row's tax code in upper case, with 100 as the
                    // second argument to QRCode.Encode. A failure in any row is swallowed, so that
                    // row keeps empty report columns.
                    byte[] byteimg = QRCode.Encode((string)dr["CodiceFiscale"].ToString().ToUpper(), 100);
                    dr["QrCode"] = byteimg;
                    /// data corso
                    dr["DataCorso"] = m.DataInizio.ToString();
                    /// titolo
                    dr["Titolo"] = m.Titolo;

                }
                catch
                { }
            }
            // The table name must be "Partecipanti" to match the data set passed to the report.
            // Adding a copy keeps the Add valid even if the returned table already belongs to
            // another DataSet.
            Risultati.TableName = "Partecipanti";
            ds.Tables.Add(Risultati.Copy());
            PDTLibrary.PDTCrystalService.WebWebService service = new PDTLibrary.PDTCrystalService.WebWebService();
            try
            {
                string Res = "";
                using (PDTLibrary.PDTCrystalService.WebWebService y = new WebWebService())
                {

                    // An empty Res after the call means the report bytes are usable.
                    byte[] bin = y.GetBytesOfReport("Partecipanti.rpt", ds, new string[] { }, ref Res);

                    if (Res.Length == 0)
                    {
                        base.PrintAndOpenFile(bin);
                    }
                    else
                        MessageBox.Show("Attenzione non è possibile stampare la lista dei partecipanti\n" + Res, "Errore Stampa");

                }

            }
            catch (Exception ex) { }

        }

        private void FormANPBrowser_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens attendance entry for the selected participant. A course must be set; without one
        /// it returns without any message.
        /// </summary>
        private void presenzeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Corso == null)
                return;
            int idcorso = Corso.Id;
            int ianpId = this.ListResult_SelectedRowId;

            CMDGUIFormResult myFormResult;
            // Opens the attendance form in insert mode for the current course and the selected
            // row. The using block disposes it once ShowDialog returns.
            using(FormUserPresenzeCorso myFormPreseza= new FormUserPresenzeCorso(idcorso, ianpId, CMDGUIFormMode.Insert)) {
                myFormPreseza.ShowDialog(this);
                myFormResult = myFormPreseza.Result;
            }
        }

        /// <summary>
        /// Asks SecureWS to send the certificates for the current course, or id 0 in the general
        /// view. Any exception is swallowed without a message.
        /// </summary>
        private void btnAttestati_Click(object sender, EventArgs e)
        {
            int idCorso = 0;
            if (Corso != null) idCorso = Corso.Id;
            using (SecureWS ss = new SecureWS())
            {
                try
                {
                    ss.SendMailAttestato(idCorso, -1);
                }
                catch { }
            }
        }

        /// <summary>
        /// Same request as btnAttestati_Click, but it reports the outcome. Success here means only
        /// that SendMailAttestato returned without throwing.
        /// </summary>
        private void tsbAttestati_Click(object sender, EventArgs e)
        {
            int idCorso = 0;
            if (Corso != null) idCorso = Corso.Id;
            using (SecureWS ss = new SecureWS())
            {
                try
                {
                    ss.SendMailAttestato(idCorso, -1);
                    MessageBox.Show("Invio attestati effettuato correttamente");
                }
                catch
                {

                    MessageBox.Show("Errore durante l'invio degli attestati.");
                }
            }
        }

        /// <summary>
        /// Sends the attendance certificate to every checked participant.
        /// </summary>
        private void invioAttestatoDiPartecipazioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sendCertificateMailPartecipazione(ListResult_CheckedId);
        }

        private void toolStripDropDownButton2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the "Schede anagrafiche" toolbar button. Renders "AnagrafichePartecipanti.rpt"
        /// from getDataSet and opens it. A non-empty Res shows the service error, and exceptions
        /// are swallowed.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            DataSet ds = getDataSet();
            PDTLibrary.PDTCrystalService.WebWebService service = new PDTLibrary.PDTCrystalService.WebWebService();
            try
            {
                string Res = "";
                using (PDTLibrary.PDTCrystalService.WebWebService y = new WebWebService())
                {

                    byte[] bin = y.GetBytesOfReport("AnagrafichePartecipanti.rpt", ds, new string[] { }, ref Res);

                    if (Res.Length == 0)
                    {
                        base.PrintAndOpenFile(bin);
                    }
                    else
                        MessageBox.Show("Attenzione non è possibile stampare la lista dei partecipanti\n" + Res, "Errore Stampa");

                }

            }
            catch (Exception ex) { }
        }


        /// <summary>
        /// Builds the single-table data set for the registry-card report. It uses the same query
        /// and per-row filling as tsbPrint_Click, plus a barcode, the course address, the course
        /// site, and a textual specialisation flag.
        /// </summary>
        private DataSet getDataSet()
        {
            int idc = 0;
            if (Corso != null) idc = Corso.Id;
            DataSet ds = new DataSet();
            DataTable Risultati = PDTLibrary.Model.CMDCommon.ANPGet(
                0, idc, 0,
                "", txtCognome.Text, txtCodiceFiscale.Text, "",                                                                  // SESSO NON UTILIZZATO
                "", "", "", "", "", "", "", "",                                                                                  // CONTATTI NON UTILIZZATI
                DateTime.MinValue, DateTime.MinValue, "", "", 0, 0, 0, -1, -1,                                                   // DATI ANAGRAFICI NON UTILTZZATI
                "", "", "",                                                                                                      // DATI LAVORATIVI NON UTILTZZATI
                "", "", "",                                                                                                      // DATI ORDINE NON UTILTZZATI
                (cbTipoStatoIscrizione.SelectedItem == null || ((TCS.Desk.Data.CMDENUGenericCode)cbTipoStatoIscrizione.SelectedItem).Code.ToString() == "") ? 0 : Convert.ToInt32(((TCS.Desk.Data.CMDENUGenericCode)cbTipoStatoIscrizione.SelectedItem).Code),  // CAMPI DEL PAGAMENTO E DATA INSERIMENTO NON UTILTZZATI
                "", DateTime.MinValue, DateTime.MinValue, -1);

            Risultati.Columns.Add("Titolo", System.Type.GetType("System.String"));
            Risultati.Columns.Add("DataCorso", System.Type.GetType("System.String"));
            Risultati.Columns.Add("QrCode", System.Type.GetType("System.Byte[]"));
            Risultati.Columns.Add("BarCode", System.Type.GetType("System.Byte[]"));
            // No code here fills Logo. It is added so the table has the column.
            Risultati.Columns.Add("Logo", System.Type.GetType("System.Byte[]"));
            Risultati.Columns.Add("IndirizzoCorso", System.Type.GetType("System.String"));
            Risultati.Columns.Add("SedeCorso", System.Type.GetType("System.String"));

            CMDANC m = new CMDANC();
            m.Load(idc);
            foreach (DataRow dr in Risultati.Rows)
            {
                try
                {
                    byte[] byteimg = QRCode.Encode((string)dr["CodiceFiscale"].ToString().ToUpper(), 100);
                    dr["QrCode"] = byteimg;
                    // The barcode font file and family are read from configuration for every row
                    // and passed to BarCode39.Encode along with the upper-case tax code.
                    string BarCodeFontFile = PDTLibrary.Model.CMDCommon.Getkey("BarCodeFontFile");
                    string BarCodeFontFamily = PDTLibrary.Model.CMDCommon.Getkey("BarCodeFontFamily");
                    byteimg = BarCode39.Encode((string)dr["CodiceFiscale"].ToString().ToUpper(), 72, false, string.Empty, BarCodeFontFamily, BarCodeFontFile);
                    dr["BarCode"] = byteimg;
                    /// data corso
                    dr["DataCorso"] = m.DataInizio.ToString();
                    /// titolo
                    dr["Titolo"] = m.Titolo;
                    //indirizzo
                    dr["IndirizzoCorso"] = m.Indirizzo + " " + m.Comune + " " + m.Luogo;

                    //sede

                    dr["SedeCorso"] = m.Sede;


                    // Only the text "False" becomes "NO". Any other text, including an empty
                    // value, becomes "SI".
                    if (dr["Specializzando"].ToString() == "False")
                        dr["Specializzando"] = "NO";
                    else
                        dr["Specializzando"] = "SI";

                }
                catch
                { }
            }

            // Named "Partecipanti" and added as a copy, as in tsbPrint_Click.
            Risultati.TableName = "Partecipanti";
            ds.Tables.Add(Risultati.Copy());
            return ds;
        }

        /// <summary>
        /// Looks up an existing user card by the selected participant's tax code. If none exists,
        /// it opens a badge form for a card built in memory. If one exists, it opens the card form
        /// for the first match. Both forms open non-modally.
        /// </summary>
        private void stampaBagdeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PDTLibrary.Model.CMDANP itm = new PDTLibrary.Model.CMDANP();
            itm.Load(this.ListResult_SelectedRowId);
            // Every filter except the tax code is blank, 0, MinValue or -1.
            DataTable dt = PDTLibrary.Model.CMDCommon.CMDDATUserCardGet(
                0,//  idcard, 
                0,//  aziendaid,
                0,// TableManagement.aziendaidRicex,
                0,
                "",
                System.DateTime.MinValue,
                System.DateTime.MinValue,
                System.DateTime.MinValue,
                System.DateTime.MinValue,
                System.DateTime.MinValue,
                System.DateTime.MinValue,
                "",
                "",
                System.DateTime.MinValue,
                System.DateTime.MinValue,
                "", "", itm.CodiceFiscale,
                DateTime.MinValue,
                DateTime.MinValue, "",
                DateTime.MinValue,
                DateTime.MinValue, "", "", "",
                -1, -1);
            // No stored card, so the card is assembled from the participant's record and never
            // saved by this code.
            if (dt.Rows.Count == 0)
            {

                PDTLibrary.Model.CMDDATUserCard itmlocale = new PDTLibrary.Model.CMDDATUserCard();
                itmlocale.BARCode = "";
                itmlocale.CATCode = "";
                itmlocale.CodiceFiscale = itm.CodiceFiscale;
                itmlocale.Cognome = itm.Cognome;
                // Activation and issue dates are the current time, and the cessation date is
                // MinValue.
                itmlocale.DataAttivazione = DateTime.Now;
                itmlocale.DataCessazione = DateTime.MinValue; ;
                itmlocale.DataEmissione = DateTime.Now;
                itmlocale.DataIscrizioneAlboMedico = DateTime.MinValue;
                itmlocale.DataIscrizioneAlboOdontoiatra = DateTime.MinValue;
                itmlocale.DataNascita = itm.DataNascita;
                itmlocale.HasChip = false;
                itmlocale.HasPhoto = false;
                itmlocale.LuogoNascita = itm.CittaNascita;


                itmlocale.Nome = itm.Nome;
                // Overwrites the empty CATCode set above with the participant's order.
                itmlocale.CATCode = itm.OrdineAppartenenza;
                itmlocale.NumeroIscrizioneMedico = itm.IscrizioneOrdineMediciNum;
                itmlocale.NumeroIscrizioneOdontoiatra = itm.IscrizioneOrdineOdontoiatriNum;
                itmlocale.ProvinciaNascita = itm.ProvNascita;
                // The status is ECM and the card type is the online smart-card value from the same
                // enum.
                itmlocale.Stato = (int)PDTLibrary.Model.CMDCATWSUserCardStatus.ECM;
                itmlocale.TipoCarta = (int)PDTLibrary.Model.CMDCATWSUserCardStatus.CMDCATSmartCardType_Online;
                PDTLibrary.Model.CMDANC anc = new PDTLibrary.Model.CMDANC();
                anc.Load(itm.IdCorso);
                FormSmartCardMELRETIXBadge frm = new FormSmartCardMELRETIXBadge(itmlocale, TCS.Desk.Code.Enums.CMDGUIFormMode.Read, 0);
                frm.Show();
            }
            else
            {
                PDTLibrary.Model.CMDDATUserCard itmlocale = new PDTLibrary.Model.CMDDATUserCard();
                // Loads the card of the first matching row by its "Id" column. That card's own Id
                // is passed to the form.
                itmlocale.Load((int)dt.Rows[0]["Id"]);
                FormSmartCardMELRETIX frm = new FormSmartCardMELRETIX(itmlocale, TCS.Desk.Code.Enums.CMDGUIFormMode.Read, itmlocale.Id);
                frm.Show();
            }
        }

        private void toolMenu_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Prints the attendance certificate of the selected participant. An empty Error string
        /// from GetBytesOfANPAttestatoFrequenza means the bytes can be opened. Otherwise the error
        /// is shown with the participant's name.
        /// </summary>
        private void stampaAttestatoPartecipazioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDANP anp = new CMDANP();
            anp.Load(this.ListResult_SelectedRowId);
            string Error = "";
            using (WebWebService pr = new WebWebService())
            {
                Byte[] ans = pr.GetBytesOfANPAttestatoFrequenza(anp.Id, ref Error);

                if (Error.Length == 0)
                {
                    base.PrintAndOpenFile(ans);


                }
                else
                    MessageBox.Show("Attenzione non è possibile stampare l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + "\n" + Error, "Errore Stampa Attestato");
            }
        }
    }
}
