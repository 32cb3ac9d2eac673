/*
 * Lists the rows returned by CMDCommon.ARSGet, filtered by m_lastSearch, and lets the user act on
 * the selected row. The toolbar inserts a row through FormARS or deletes the selected one. The
 * context menu attaches a curriculum, opens FormARSDetail, or prints or mails the row's
 * certificate. Each action that changes data and ends with Ok, and every delete attempt, calls
 * Search(true), which reloads the list with the same filter. The constructor sets the first
 * filter, and Search(false) replaces it with an all-zero, empty-string one.
 */
#undef DEBUG

using System;
using System.Collections.Generic;
using System.Windows.Forms;


using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;
using TCS.Desk.UI.Forms;
using PDTLibrary;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;
using PDTLibrary.Model.Types;

namespace EldaVio
{
    public partial class FormARSBrowser : FormBrowser
    {
        /// <summary>
        /// Set only by tsbSelect_Click from column 0 of the selected row; stays 0 until then.
        /// </summary>
        public int SelectedId { get { return m_SelectedId; } }
        public override TCS.Desk.UI.Controls.TCSListView ListResult { get { return lvResult; } }
        /// <summary>
        /// The binders are built on first read and cached in _ListColumns. Their order matches the
        /// column headers, so index 0 is Id and index 1 is IdCorso. The handlers below read
        /// SubItems by those indexes, so reordering this list would change what they parse.
        /// </summary>
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                if (_ListColumns == null)
                {
                    _ListColumns = new List<ListViewColumnBinder>{
                                             new ListViewColumnBinder("Id"),
                                             new ListViewColumnBinder("IdCorso"),
                                             new ListViewColumnBinder("IdRelatore"),
                                             new ListViewColumnBinder("Nominativo"),
                                             new ListViewColumnBinder("FileCurriculum"),
                                             new ListViewColumnBinder("TipoRelatore")
                                             };
                }
                return _ListColumns;
            }
        }

        private int m_SelectedId = 0;

        private bool Loading = false;

        /// <summary>
        /// The filter passed to ARSGet. tsbInsert_Click also reads its IdCorso as the fallback
        /// course when no row is selected.
        /// </summary>
        private CMDARS m_lastSearch;

        private IEnumerable<ListViewColumnBinder> _ListColumns = null;

        /// <summary>
        /// tsbExit is wired here rather than in InitializeComponent. Search(true) runs last so the
        /// list is filled with the id and id_corso filter before the form is shown.
        /// </summary>
        public FormARSBrowser(int id, int id_corso, CMDGUIFormMode mode) : base(mode)
        {
            InitializeComponent();

            tsbExit.Click += new EventHandler(tsbExit_Click);
            
            m_lastSearch = new CMDARS(id, id_corso, 0, string.Empty, 0, 0);

            Search(true);
        }
        #region GESTIONE EVENTI SU CONTROLLI
        /// <summary>
        /// Picks the course for the new row from column 1 of the selected row, otherwise from the
        /// last search. For example, a selected row showing IdCorso "12" gives curso 12. With no
        /// selection, a form built with id_corso 7 gives 7. A non-numeric cell makes
        /// Convert.ToInt32 throw, and nothing here catches it.
        /// </summary>
        private void tsbInsert_Click(object sender, EventArgs e)
        {
            int columnIndex = 1;

            int curso = 0;
            if (lvResult.SelectedItems.Count > 0)
                curso = Convert.ToInt32(lvResult.SelectedItems[0].SubItems[columnIndex].Text);
            else
                curso = Convert.ToInt32(m_lastSearch.IdCorso);

            CMDARS newObject = new CMDARS();
            newObject.IdCorso = curso;

            CMDGUIFormResult dr;
            // FormARS fills newObject through the ref argument. Result is copied before the using
            // block disposes the form.
            using (FormARS f = new FormARS(ref newObject, CMDGUIFormMode.Insert, 0, curso))
            {
                f.ShowDialog(this);
                dr = f.Result;
            }
            if (dr == CMDGUIFormResult.Ok)
            {
                // The save happens only after the dialog returns Ok. The reload then shows the new
                // row under the unchanged filter.
                SaveAndShowAlert(newObject);

                Search(true);
            }
        }

        /// <summary>
        /// Loads the selected row and builds an attachment keyed on its Id, seeded with its current
        /// FileCurriculum. After Ok, the form's OperazioneRichiesta decides whether the attachment
        /// is disassociated or saved.
        /// </summary>
        private void allegaCurriculumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDARS lp = new CMDARS();
            lp.Load(ListResult_SelectedRowId);
            CMDATTAttachment item2Edit = new CMDATTAttachment(CMDDATTipoAllegati.ARS, lp.FileCurriculum, string.Empty, CMDDATReferenceAllegato.IdItem, lp.Id.ToString());
            FormAttachment f = new FormAttachment(ref item2Edit, CMDGUIFormMode.Insert, CMDDATTipoAllegati.ARS, string.Empty);
            f.ShowDialog(this);
            CMDGUIFormResult dr = f.Result;
            f.Dispose();
            if (dr == CMDGUIFormResult.Ok)
            {
                if (f.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
                {
                    if (item2Edit.Disassocia())
                    {
                        MessageBox.Show("Record eliminato con successo.", "Informazione",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", item2Edit.GetLastError), "Errore",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    if (item2Edit.Save())
                    {
                        MessageBox.Show("Record inserito con successo.", "Informazione",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", item2Edit.GetLastError), "Errore",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Runs after any Ok result, whether Disassocia or Save returned true or false.
                Search(true);
            }
        }

        /// <summary>
        /// Any answer other than Yes returns before anything is deleted.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Attenzione!\n" +
                "La cancellazione del record comporterà la perdita di tutti i suoi dati.\n" +
                "Procedere con la cancellazione?",
                "Attenzione",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            CMDARS item = new CMDARS();
            // The id comes from column 0 of the first selected row. tsbDelete starts disabled and
            // is enabled only by lvResult_SelectedIndexChanged when a row is selected.
            if (item.Delete(int.Parse(lvResult.SelectedItems[0].SubItems[0].Text)))
                MessageBox.Show("Record cancellato con successo.", "Informazione",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);

            // The list is reloaded after both success and failure.
            Search(true);
            return;
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            m_SelectedId = int.Parse(lvResult.SelectedItems[0].SubItems[0].Text);
            Result = CMDGUIFormResult.Ok;
            Close();
        }

        private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The non-short-circuit & evaluates both counts, which gives the same result as &&
            // here.
            tsbDelete.Enabled = lvResult.Items.Count > 0 & lvResult.SelectedItems.Count > 0;
        }
        #endregion
        #region Routines
        /// <summary>
        /// The base search runs first. showLastSearchData false swaps the filter for an all-zero,
        /// empty-string one before querying. Any exception is logged and swallowed. If ARSGet
        /// throws, Items.Clear is never reached, so the previous rows stay on screen.
        /// </summary>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                if (!showLastSearchData)
                {
                    m_lastSearch = new CMDARS(0, 0, 0, string.Empty, 0, 0); ;
                }

                // Every filter field is passed positionally, so the argument order must match
                // ARSGet's parameters.
                dtDb = CMDCommon.ARSGet(m_lastSearch.Id, m_lastSearch.IdCorso, m_lastSearch.IdRelatore, m_lastSearch.FileCurriculum, m_lastSearch.TipoRelatore); 
                
                lvResult.Items.Clear();
                base.listBind(dtDb);

                // Selecting the first row gives the context-menu actions a row to work on right
                // after a reload.
                if (lvResult.Items.Count > 0)
                    lvResult.Items[0].Selected = true;
                lvResult.Refresh();
                LBLAnpsInfo.Text = lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
            }
        }
        #endregion
       #region ATTESTATO
        /// <summary>
        /// One mail service and one report service serve the whole loop. For each id, the
        /// participant is loaded and the certificate bytes are fetched. An empty erro means
        /// success, and then two spooler entries are queued: one to the participant's Mail and one
        /// to the address stored in the SegreteriaECMMail setting. A failure shows a message and
        /// the loop goes on with the next id.
        /// </summary>
        private void sendCertificateMail(IEnumerable<int> anpIds)
        {
            using (PDTLibrary.Data.SecureWS ws = new PDTLibrary.Data.SecureWS())
            {
                string eMailSegreteria = ws.GetConfig("SegreteriaECMMail");

                using (PDTLibrary.PDTCrystalService.WebWebService wsc = new PDTLibrary.PDTCrystalService.WebWebService())
                {
                    foreach (int anpId in anpIds)
                    {
                        //spooler
                        CMDANP anp = new CMDANP();
                        anp.Load(anpId);
                        
                        // erro is reset on every pass, so an error from one participant does not
                        // block the next.
                        string erro = "";
                        byte[] a = new byte[0];
                        a = wsc.GetBytesOfANPAttestato(anpId, ref erro);
                        if (erro.Length == 0)
                        {
                            ws.MailBoxSetAtt(0, anp.Mail, "coursecertificate.html", PDTLibrary.Emails.SpoolerUtils.GetParams_CourseCertificate(anp), 0, a, false);
                            ws.MailBoxSetAtt(0, eMailSegreteria, "coursecertificate.html", PDTLibrary.Emails.SpoolerUtils.GetParams_CourseCertificate(anp), 0, a, false);
                            MessageBox.Show("l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + " è stato correttamente inviato", "Invio Attestato");
                        }
                        else
                        {
                            MessageBox.Show("Attenzione non è possibile inviare l'attestato al partecipante " + anp.Nome + " " + anp.Cognome + "\n" + erro + "\nNel caso di multiselezione il procedimento continuerà regolarmante per gli altri partecipanti", "Errore Invio Attestato");
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Sends to every checked row rather than to the selected one.
        /// </summary>
        private void tsbAttestato_Click(object sender, EventArgs e)
        {
            sendCertificateMail(ListResult_CheckedId);
        }

        /// <summary>
        /// FormARSDetail gets an empty CMDARS by ref plus the row id parsed from column 0. The list
        /// is reloaded only on Ok.
        /// </summary>
        private void gestioneRelatoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDARS r = new CMDARS();

            CMDGUIFormResult dr;
            using (FormARSDetail f = new FormARSDetail(ref r, CMDGUIFormMode.Update, int.Parse(lvResult.SelectedItems[0].SubItems[0].Text)))
            {
                f.ShowDialog(this);
                dr = f.Result;
            }
            if (dr == CMDGUIFormResult.Ok)
                Search(true);
        }

        /// <summary>
        /// Fetches the certificate for the selected row's Id. The bytes reach PrintAndOpenFile only
        /// when the service left erro empty. Otherwise the error text is shown with the row's
        /// Nominativo.
        /// </summary>
        private void stampaAttestatoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDARS r = new CMDARS();
            r.Load(ListResult_SelectedRowId);
            string erro = "";
            byte[] a = new byte[0];
            using (PDTLibrary.PDTCrystalService.WebWebService wsc = new PDTLibrary.PDTCrystalService.WebWebService())
            {
                a = wsc.GetBytesOfANRAttestato(r.Id, ref erro);
            }
            if (erro.Length == 0)
            {
                PrintAndOpenFile(a);
            }
            else
                MessageBox.Show("Attenzione non è possibile stampare l'attestato al relatore " + r.Nominativo + "\n" + erro, "Errore Stampa Attestato");
                
        }

        /// <summary>
        /// Loads the row, then the CMDANR record whose id is the row's IdRelatore. The email is
        /// checked first, so an invalid address returns before any service is called.
        /// </summary>
        private void inviaAttestatoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDARS r = new CMDARS();
            CMDANR anr = new CMDANR();
            r.Load(ListResult_SelectedRowId); string erro = "";
            anr.Load(r.IdRelatore);
            if (!TCS.Lib.Data.Validation.Email.Check(anr.Email))
            {
                MessageBox.Show("Attenzione non è possibile inviare l'attestato al partecipante " + anr.Nome + " " + anr.Cognome +
                    "\nPer il relatore non è stata specificata un'email valida", "Impossibile inviare l'Attestato");

                return;
            }

            byte[] a = new byte[0];
            using (PDTLibrary.PDTCrystalService.WebWebService wsc = new PDTLibrary.PDTCrystalService.WebWebService())
            {
                a = wsc.GetBytesOfANRAttestato(r.Id, ref erro);
            }

            // GetConfig runs even when fetching the certificate failed. Only the erro check
            // decides whether mail is queued.
            using (PDTLibrary.Data.SecureWS ws = new PDTLibrary.Data.SecureWS())
            {
                string eMailSegreteria = ws.GetConfig("SegreteriaECMMail");

                if (erro.Length == 0)
                {
                    //spooler
                    string parms = PDTLibrary.Emails.SpoolerUtils.GetParams_CourseCertificate(r, anr);
                    // The same parameter string and bytes are queued twice, to the record's Email
                    // and to the configured address.
                    ws.MailBoxSetAtt(0, anr.Email, "coursecertificaterelatore.html", parms, 0, a, false);
                    ws.MailBoxSetAtt(0, eMailSegreteria, "coursecertificaterelatore.html", parms, 0, a, false);
                    MessageBox.Show("l'attestato al relatore " + anr.Nome + " " + anr.Cognome + " è stato correttamente inviato", "Invio Attestato");
                }
                else
                {
                    MessageBox.Show("Attenzione non è possibile inviare l'attestato al partecipante " + anr.Nome + " " + anr.Cognome + "!\n" + erro, "Errore Invio Attestato");
                }
            }




        }

    }
}
