/*
 * Shows a searchable list of PEC mailbox requests and lets the user change their status, edit
 * them, send notifications, export and copy. The constructor seeds a first filter from the id it
 * receives, fills both status combos from the request-status enumeration, and runs the first
 * search. Search either turns the filter controls into a new m_lastSearch or reuses the saved one,
 * queries through CMDCommon, and binds the rows to lvResult through FormBrowser.listBind keyed on
 * "Id". Each action handler works on the selected row or the checked rows and then calls
 * Search(true), so the list refreshes with the same filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TCS.Desk.Code.Controls;
using TCS.Desk.Data;
using TCS.Desk.UI.Forms;
using TCS.Desk.Media;
using TCS.Desk.Code.Utils;
using TCS.Desk.Code.Enums;
using PDTLibrary.Model;


namespace EldaVio
{
    public partial class FormPECBrowser : FormBrowser
    {
        /// <summary>
        /// Id dell'entità selezionata restituito al chiamante.
        /// </summary>
        int m_SelectedId = 0;
        /// <summary>
        /// Makes modificaToolStripMenuItem1_Click open FormPEC in Insert mode instead of Edit; it
        /// starts false, and a save made in Insert mode does not refresh the list.
        /// </summary>
        bool m_enteringMode = false;



        /// <summary>
        /// Dati dell'ultima ricerca effettuata.
        /// </summary>
        CMDDATUserPECRequest m_lastSearch = null;

        /// <summary>
        /// Built on the first read of ListColumns and reused on every later read.
        /// </summary>
        IEnumerable<ListViewColumnBinder> _ListColumns = null;

        /// <summary>
        /// id becomes the Id filter of the first search; mode is passed on to FormBrowser.
        /// </summary>
        public FormPECBrowser(int id, CMDGUIFormMode mode)
            : base(mode)
        {
            this.InitializeComponent();

            // The exit handler is wired here because the designer file leaves tsbExit without a
            // Click handler.
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            
            // Only the Id field is set; every other text field is empty and the numeric fields are
            // 0, so the first search is keyed by the incoming id.
            m_lastSearch = new CMDDATUserPECRequest(
                id, 0, "", "", "", "", "", "", "", "", "", "", "", "", "",
                "", 0);

            // cbStatoRichiesta2 gets only the real statuses, because choosing one writes that
            // status to the checked rows.
            cbStatoRichiesta2.Items.Clear();
            CMDENUGenericId.Bindings.BindToList(cbStatoRichiesta2.Items, CMDCommon.GetEnum("CMDENUPecRequestStatus"), "Id", "Caption", "Description");
            // The extra "Tutti" entry has Id 0, the same value Search passes when no status is
            // selected.
            cbStatoRichiesta.Items.Add(new CMDENUGenericId(0, "Tutti", "Tutti"));
            CMDENUGenericId.Bindings.BindToList(cbStatoRichiesta.Items, CMDCommon.GetEnum("CMDENUPecRequestStatus"), "Id", "Caption", "Description");

            // true reuses the filter built just above instead of reading the empty filter
            // controls.
            Search(true);
        }




        /// <summary>
        /// Restitusce la collezione di Binder utilizzata per popolare la lista in libreria.
        /// </summary>
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                if (_ListColumns == null)
                {
                    _ListColumns = new List<ListViewColumnBinder>()
                                {
                                    new ListViewColumnBinder("Nome"),
                                    new ListViewColumnBinder("Cognome"),
                                    new ListViewColumnBinder("CodiceFiscale"),
                                        new ListViewColumnBinder("RagioneSociale"),
                                    new ListViewColumnBinder("PartitaIVA"),
                                    new ListViewColumnBinder("Indirizzo"),
                                    new ListViewColumnBinder("Comune"),
                                    new ListViewColumnBinder("Provincia"),
                                    new ListViewColumnBinder("CAP"),
                                    new ListViewColumnBinder("Email"),
                                    new ListViewColumnBinder("Telefono"),
                                    new ListViewColumnBinder("CasellaEmailPEC"),
                                    new ListViewColumnBinder("DominioCasellaPEC"),
                                    new ListViewColumnBinder("PasswordCasellaPEC"),
                                    new ListViewColumnBinder("RequestStatus"),
                                };
                }

                return _ListColumns;
            }
        }




        //Override necessario pe usare la lvResult's base class invece di FormBrowser.listresults
        public override TCSListView ListResult
        {
            get
            {
                return lvResult;
            }
        }

        /// <summary>
        /// Restituisce l'Id dell'entità selezionata all'apertura per
        /// simulare una form di scelta o standard.
        /// </summary>
        public int SelectedId
        {
            get
            {
                return m_SelectedId;
            }
        }


        #region Contex Menu Handlers

        private void tsbtnExportExcel_Click(object sender, EventArgs e)
        {
            this.ExportDataSetToExcel();
        }
   
        private void confermaRichiestaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs only when the base class reports a positive selected row id. It loads that
            // request, writes status id 4, saves it and reruns the saved search.
            if (base.ListResult_SelectedRowId > 0)
            {
                CMDDATUserPECRequest user = new CMDDATUserPECRequest();
                user.Load(base.ListResult_SelectedRowId);
                user.RequestStatusId = 4;
                user.Save();
                this.Search(true);
            }
        }

        /// <summary>
        /// Same steps as the confirm handler, but writes status id 2.
        /// </summary>
        private void annullaRichiestaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (base.ListResult_SelectedRowId > 0)
            {
                CMDDATUserPECRequest user = new CMDDATUserPECRequest();
                user.Load(base.ListResult_SelectedRowId);
                user.RequestStatusId = 2;
                user.Save();
                this.Search(true);
            }
        }

        #endregion

        private void toolStripLabel4_Click(object sender, EventArgs e)
        {
            Search(true);
        }

        private void cbStatoRichiesta2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection has no target status, and sel below would be null.
            if (cbStatoRichiesta2.SelectedIndex < 0) return;
            // The checked ids are copied into a list before any record is changed or reloaded.
            List<int> i = base.ListResult_CheckedId.ToList<int>();

            CMDENUGenericId sel = (cbStatoRichiesta2.SelectedItem as CMDENUGenericId);

            // For each checked id, the callback loads the record and returns it with the new
            // status only when the status differs. It returns null for records already in that
            // status. The boolean result is ignored, and the list is refreshed in either case.
            if (base.ChangeEntitiesStateByCombo<CMDDATUserPECRequest, int>(cbStatoRichiesta2,
                    sel.Caption, i, (id =>
                    {
                        CMDDATUserPECRequest u = new CMDDATUserPECRequest();
                        u.Load(id);
                        if (u.RequestStatusId != sel.Id)
                        {
                            u.RequestStatusId = sel.Id;
                            return u;
                        }
                        return null;
                    })))
            { }
            Search(true);
        }




        #region Funzioni per lvResult e filtercontrols

        /// <summary>
        /// Effettua una ricerca con i controlli di ricerca, oppure
        /// ripete l'ultima ricerca con i dati salvati in LastSearch.
        /// </summary>
        /// <param name="showLastSearchData">Usa i controlli di ricerca oppure l'ultima ricerca?</param>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                // With false, the current filter controls are saved into m_lastSearch, so later
                // Search(true) calls repeat that filter.
                if (!showLastSearchData)
                {
                    m_lastSearch = new CMDDATUserPECRequest(
                        0, 0, "", txtCognome.Text, txtCodFiscale.Text, "", "", "", "", "", "", txtEmail.Text, "", txtCasellaPEC.Text, "", "",
                        cbStatoRichiesta.SelectedIndex >= 0 ? ((CMDENUGenericId)cbStatoRichiesta.SelectedItem).Id : 0);
                }

                // The status argument is read from cbStatoRichiesta at call time, not from
                // m_lastSearch. For example, a search for Cognome "Rossi" is followed by the combo
                // being set to "Tutti" without pressing search; the next Search(true) reruns
                // "Rossi" with status 0.
                dtDb = CMDCommon.CMDDATUserPECRequestGet(
                m_lastSearch.Id, m_lastSearch.UserId, m_lastSearch.Nome, m_lastSearch.Cognome,
                m_lastSearch.CodiceFiscale, m_lastSearch.RagioneSociale, m_lastSearch.PartitaIVA,
                m_lastSearch.Indirizzo, m_lastSearch.Comune, m_lastSearch.Provincia, m_lastSearch.CAP,
                m_lastSearch.Email,  m_lastSearch.Telefono, m_lastSearch.CasellaEmailPEC, m_lastSearch.DominioCasellaPEC,
                m_lastSearch.PasswordCasellaPEC,
                    cbStatoRichiesta.SelectedIndex >= 0 ? ((CMDENUGenericId)cbStatoRichiesta.SelectedItem).Id : 0
               );



                // Old rows are removed before binding the new table.
                lvResult.Items.Clear();

                base.listBind(dtDb, "Id");
          
               // MultiSelect is off, so this makes the first result the single selected row.
               if(lvResult.Items.Count > 0)
                    lvResult.Items[0].Selected = true;


                lvResult.Refresh();
               // For example, 12 bound rows show "12 Risultati Filtrati!".
               lblAnpsInfo.Text = lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, so the list and the status label can keep
                // their earlier contents.
                LogUtils.Instance.ReportError(e);
            }
        }

        #endregion

        private void btnSearch_Click_2(object sender, EventArgs e)
        {
            // false builds a new filter from the search controls.
            this.Search(false);
        }

        #region Ricerca - Seleziona Tutti

        private void btnCerca_Click(object sender, EventArgs e)
        {
            // Only shows or hides the filter panel; it runs no search.
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
        }

        private void chkSelTutti_CheckedChanged(object sender, EventArgs e)
        {
            // Affects only the rows listed now, and the caption switches to the opposite action.
            if (chkSelTutti.Checked)
            {
                foreach (ListViewItem item in lvResult.Items)
                    item.Checked = true;
                chkSelTutti.Text = "Deseleziona Tutti";
            }
            else
            {
                foreach (ListViewItem item in lvResult.Items)
                {
                    item.Checked = false;
                }
                chkSelTutti.Text = "Seleziona Tutti";
            }
        }

        #endregion

        private void modificaToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CMDDATUserPECRequest user = new CMDDATUserPECRequest();
            // If the load fails, for example when no row is selected, the handler stops before any
            // form opens.
            if (!user.Load(ListResult_SelectedRowId)) return;

            CMDGUIFormResult result;
            CMDGUIFormMode mode = m_enteringMode ? CMDGUIFormMode.Insert : CMDGUIFormMode.Edit;
            using (FormPEC frm = new FormPEC(user, mode))
            {
                frm.ShowDialog(this);
                // Result is read inside the using block, before the dialog is disposed.
                result = frm.Result;
            }

            //se salvato in modifica ripete la ricerca... altrimenti lascia i dati
            if (result == CMDGUIFormResult.Save && mode != CMDGUIFormMode.Insert)
                this.Search(true);

        }

        /// <summary>
        /// Invia notifica via email su PEC alla PEc dell'utente con notifica di avvenuta emissione delle credenziali.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inviaNotificaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The count comes from the checked items, not from the highlighted row.
            if (MessageBox.Show("Inviare Email di notifica a " + ListResult.CheckedItems.Count.ToString()
                + " partecipanti selezionati?" ,
                "Attenzione",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            //Conteggio notifiche inviate
            int Sent = 0;
            int NotSent = 0;

            string NotSentString = "";

            // Each checked id gets one AddPECNotification call. For a failed call the record is
            // loaded only to add its surname and name to the report.
            foreach (int Id in ListResult_CheckedId)
            {
                if (CMDDATUserPECRequest.AddPECNotification(Id))
                    Sent++;
                else
                {
                    //Non sono riuscito a inviare la notifica, avviso l'utente
                    NotSent++;

                    CMDDATUserPECRequest PEC = new CMDDATUserPECRequest();


                    PEC.Load(Id);

                    NotSentString +=PEC.Cognome + " " + PEC.Nome + "\n";

                }
            }

            // For example, with 3 checked rows and one failure, this shows "2 Notifiche
            // inviate..." and "1 Notifiche non inviate..." followed by that person's surname and
            // name.
            MessageBox.Show(Sent + " Notifiche inviate con successo.\n" + NotSent + " Notifiche non inviate per i seguenti utenti:\n"
                                + NotSentString, "Notifica", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void copiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The clipboard is cleared first, then filled with the text that getBuffer builds from
            // the list.
            Clipboard.Clear();
            Clipboard.SetText(ListResult.getBuffer());
        }





    }
}
