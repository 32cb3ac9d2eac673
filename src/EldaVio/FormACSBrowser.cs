/*
 * Shows the sessions of one course (IdCorso) in lvResult and runs the edit dialogs and session
 * actions on the selected row. The constructor stores the course id and calls Search, which
 * reloads the whole table from CMDCommon.ACSGet and binds it through ListColumns. Every handler
 * that changes stored data calls Search(true) afterwards, so the list always reflects the store.
 * Row selection enables or disables the update and delete buttons. The context menu actions load a
 * CMDACS by the base class's selected row id, change it and save it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TCS.Desk.Code.Enums;
using PDTLibrary.Model;
using System.Data;
using TCS.Desk.Code.Controls;

namespace EldaVio
{
    public partial class FormACSBrowser : TCS.Desk.UI.Forms.FormBrowser
    {
        #region -------------------------------------------------------------------------------------------------- PRIVATE MEMBERS
        /// <summary>
        /// Set only by tsbSelect_Click, so it stays 0 unless the user confirms a selection.
        /// </summary>
        private int m_SelectedId;
        private NotifyIcon notifyIcon1;       
        private NotifyIcon notifyIcon2;
        
        private Button button1;
        #endregion ---------------------------------------------------------------------------------------------------------   

        #region -------------------------------------------------------------------------------------------------- PROPERTIES      # override
        /// <summary>
        /// Exposes this form's list view to the base FormBrowser, so base code working on
        /// ListResult acts on lvResult.
        /// </summary>
        public override TCS.Desk.UI.Controls.TCSListView ListResult
        {
            get { return lvResult; }
        }

        
         /// <summary>
         /// Meaningful only after the form closes with Result OK; read it after the dialog returns.
         /// </summary>
         public int SelectedId
        {
            get { return m_SelectedId; }
        }

        /// <summary>
        /// Course whose sessions are listed. It is the filter in Search, becomes the parent of new
        /// sessions, and is passed to the participant browser and the certificate mailing.
        /// </summary>
        public int IdCorso
        { get; private set; }

        #endregion ---------------------------------------------------------------------------------------------------------           

        #region -------------------------------------------------------------------------------------------------- CONSTRUCTORS    # overload

        #region DEFAULT
        public FormACSBrowser(int id, int id_corso, CMDGUIFormMode mode)
            : base(mode)              
        {
            // Controls must exist before Search fills lvResult, and IdCorso must be set before
            // Search because the query filters on it.
            InitializeComponent();
            // The designer does not subscribe the exit button, so it is wired here to the base
            // handler.
            this.tsbExit.Click += new EventHandler(this.tsbExit_Click);

            IdCorso = id_corso;
            Search(true);
        }

        private bool Loading;

        private IEnumerable<ListViewColumnBinder> _ListColumns;
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                // Built once on first access and cached, so every later bind reuses the same
                // binder instances.
                if (_ListColumns == null)
                {
                    // Binders read DataRow fields by name, and dates use the dd/MM/yyyy pattern.
                    // The last column is computed: an IsOnAir of 0 shows "NO" and any other value,
                    // for example 1, shows "SI".
                    _ListColumns = new List<ListViewColumnBinder>()
                    {
                        new ListViewColumnBinder("Id")
                        , new ListViewColumnBinder("Descrizione")
                        , new ListViewColumnBinder("DataInizio", "Inizia il", "{0: dd/MM/yyyy}")
                        , new ListViewColumnBinder("DataFine", "Finisce il", "{0: dd/MM/yyyy}")
                        , new ListViewColumnBinder("NumeroPartecipanti")
                        , new ListViewColumnBinder("Selezionabile")
                        , new ListViewColumnBinder("Sede")
                        , new ListViewColumnBinder("Indirizzo")
                        , new ListViewColumnBinder("NumeroOverbooking")
                        , new ListViewColumnBinder((DataRow dr) => Convert.ToInt32(dr["IsOnAir"]) == 0 ? "NO" : "SI", "Attiva")
                        
                    };
                }
                return _ListColumns;
            }           
        }       
        #endregion DEFAULT

        #endregion ---------------------------------------------------------------------------------------------------------   

        #region -------------------------------------------------------------------------------------------------- EVENTS          # abstract, virtual, override

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            CMDACS Selected = new CMDACS();
            // If the record cannot be loaded, no dialog opens and nothing is refreshed.
            if (Selected.Load(ListResult_SelectedRowId) == false) return;

            CMDGUIFormResult Result;
            // Update mode passes -1 as the course id because the loaded record already carries its
            // own course.
            using (FormACS pne = new FormACS(Selected, CMDGUIFormMode.Update, -1))
            {
                pne.ShowDialog(this);
                Result = pne.Result;
            }
            if (Result == CMDGUIFormResult.OK)
            {
                Search(true);
            }
        }
       
        private void tsbDelete_Click(object sender, EventArgs e)
        {           
            // Asks for confirmation first; answering No leaves the data and the list untouched.
            if (MessageBox.Show("Attenzione!\nLa cancellazione del record comporterà la perdita di tutti i suoi dati.\nProcedere con la cancellazione?", "Attenzione",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
			CMDACS selected = new CMDACS();
            
            // The id is parsed from the first column's text. MultiSelect is off, so
            // SelectedItems[0] is the single selected row.
            if (selected.Delete(int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text)))
                MessageBox.Show("Record cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
			
			// Refreshes whether or not the delete succeeded.
			Search(true);
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {           
            // Setting Result to OK before Close tells the caller that SelectedId holds a chosen
            // id.
            m_SelectedId = int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text);
            Result = CMDGUIFormResult.OK;
            Close();
        }

        private void lvResult_DoubleClick(object sender, EventArgs e)
        {           
        }
        private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses a non-short-circuit &, so both counts are always evaluated. The designer starts
            // both buttons disabled, and this keeps them in step with the selection.
            if (lvResult.Items.Count > 0 & lvResult.SelectedItems.Count > 0)
            {
                tsbUpdate.Enabled = true;
                tsbDelete.Enabled = true;
            }
            else
            {
                tsbUpdate.Enabled = false;
                tsbDelete.Enabled = false;
            }
        }

        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            // The base runs first with both flags. The query below ignores them and always reloads
            // everything.
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                // Ricerca (query)
                dtDb = CMDCommon.ACSGet(0, IdCorso, String.Empty ,DateTime.MinValue,DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, 0, String.Empty, String.Empty,0);

                lvResult.Items.Clear();

                // Rows are keyed by the "Id" field.
                listBind(dtDb, "Id");

                // Selecting the first row gives update and delete a target right after each
                // refresh.
                if (lvResult.Items.Count > 0) lvResult.Items[0].Selected = true;

                this.lvResult.Refresh();
                LBLAnpsInfo.Text = lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so a failed query can leave the list cleared
                // with a stale count.
                TCS.Desk.Code.Utils.LogUtils.Instance.ReportError(e);
            }
        }

        private void tsbInsert_Click_1(object sender, EventArgs e)
        {
            CMDGUIFormResult Result;

            CMDACS newAcs = new CMDACS();
            // The new session is tied to this form's course through IdCorso. The list is refreshed
            // only when the dialog returns OK.
            using (FormACS pne = new FormACS(newAcs, CMDGUIFormMode.Insert, IdCorso))
            {
                pne.ShowDialog(this);
                Result = pne.Result;
            }
            
            if (Result == CMDGUIFormResult.OK) Search(true);
        }

        private void partecipantiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the participant browser in Select mode for this course and the selected
            // session. The browser has no owner window, and nothing is refreshed afterwards.
            if (ListResult_SelectedRowId > 0)
            {
                using (FormANPBrowser pne = new FormANPBrowser(0, CMDGUIFormMode.Select, IdCorso, ListResult_SelectedRowId, false))
                {
                    pne.ShowDialog();
                }
            }
        }
        
        private void attivaSessioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDACS ACS = new CMDACS();
            // The course is taken from the loaded record (ACS.IdCorso) rather than from IdCorso.
            // The Load result is not checked.
            ACS.Load(ListResult_SelectedRowId);

            //Imposto tutte le sessioni a non on-Air
            DataTable dt = CMDCommon.ACSGet(0, ACS.IdCorso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, -1, "", "", -1, 1, -1);
            // Every session returned for the course is saved with IsOnAir 0 before the chosen one
            // is set to 1. Reversing the order would let the loop turn the chosen session off
            // again. Example: for sessions 5, 6 and 7 with 6 on air, activating 7 saves 5, 6 and 7
            // as 0, then saves 7 as 1.
            foreach (DataRow dr in dt.Rows)
            {
                CMDACS SessioneCorso = new PDTLibrary.Model.CMDACS();
                SessioneCorso.Load((int)dr["Id"]);
                SessioneCorso.IsOnAir = 0;
                SessioneCorso.Save();
            }
            //Poi imposto solo quella desiderata
            ACS.IsOnAir = 1;
            ACS.Save();

            MessageBox.Show("La sessione " + ACS.Descrizione + " è on Air", "Attivazione Sessione");
            Search(true);
        }

        private void disattivaSessioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDACS ACS = new CMDACS();
            // Clears only the selected session and leaves the others as they are.
            ACS.Load(ListResult_SelectedRowId);
            ACS.IsOnAir = 0;
            ACS.Save();
            Search(true);
        }

        private void allegatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returns silently when no row id is selected.
            if (ListResult_SelectedRowId < 1) return;

            CMDACS Acs = new CMDACS();
            Acs.Load(ListResult_SelectedRowId);

            // Describes an invitation-type attachment bound to this session, keyed by the row id
            // as a string.
            PDTLibrary.Model.CMDATTAttachment attach = new PDTLibrary.Model.CMDATTAttachment(PDTLibrary.Model.Types.CMDDATTipoAllegati.Invito, Acs.Attachments,
                                                                string.Empty, PDTLibrary.Model.Types.CMDDATReferenceAllegato.Session, ListResult_SelectedRowId.ToString());

            CMDGUIFormResult Result;
            // attach is passed by ref, so the dialog may replace the instance that is later saved
            // or detached.
            using (FormAttachment pne = new FormAttachment(ref attach, CMDGUIFormMode.Insert, PDTLibrary.Model.Types.CMDDATTipoAllegati.Invito, ""))
            {
                pne.ShowDialog(this);
                Result = pne.Result;
                // Any result other than OK returns before the refresh.
                if (Result != CMDGUIFormResult.OK) return;
                // A Delete exit detaches the attachment; any other exit saves it. Failures report
                // attach.GetLastError.
                if (pne.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
                {
                    if (attach.Disassocia())
                        MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", attach.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (attach.Save())
                        MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", attach.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Search(true);
        }
       
        private void inviaAttestatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sends certificates for the course and the selected session, with no confirmation and
            // no refresh.
            CMDCommon.SendMailAttestatoSessione(IdCorso, ListResult_SelectedRowId, -1);
        }
        #endregion ---------------------------------------------------------------------------------------------------------   
    }
}
