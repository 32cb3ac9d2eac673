/*
 * Lists courses in a filterable grid and opens editors, sub-browsers and attachment dialogs for
 * the selected course from a context menu and a toolbar. The constructors fill the state,
 * event-type and provider combo boxes from CMDCommon lookups, each ending with a "Tutti" entry,
 * and then run a first Search. Search turns the filter controls into a CMDANC kept in
 * m_lastSearch, queries CMDCommon.ANCGet with it and hands the table to the base FormBrowser,
 * which binds it through the ListColumns binders; those binders resolve codes through the lists
 * taken from the combo boxes. Handlers that change data call Search(true) afterwards, so the
 * reload reuses the stored filter rather than re-reading the controls. Most handlers take the
 * course id from the first sub-item of the selected row or from base.ListResult_SelectedRowId, so
 * they expect a row to be selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Utils;
using TCS.Desk.Code.Enums;
using TCS.Desk.UI.Forms;
using PDTLibrary.Model;
using TCS.Desk.Data;
using EldaVio.Classi;
using PDTLibrary.Model.Types;
using TCS.Desk.UI.Controls;

namespace EldaVio
{
    public partial class FormSO : FormBrowser
    {
        /// <summary>
        /// Id picked by tsbSelect_Click and exposed through SelectedId; it stays 0 until that
        /// handler runs.
        /// </summary>
        int m_SelectedId = 0;
        bool Loading = false;
        /// <summary>
        /// Cache for ListColumns, built on its first read and reused afterwards.
        /// </summary>
        IEnumerable<ListViewColumnBinder> _ListColumns = null;
        /// <summary>
        /// Lookups that the column binders use to turn stored codes into captions. The constructors
        /// assign them as deferred Cast sequences over the combo boxes' Items, so each lookup walks
        /// the combo contents at bind time, including the trailing "Tutti" entry.
        /// </summary>
        IEnumerable<CMDENUGenericCode> listaStatoCorsi;
        /// <summary>
        /// Only the id-based constructor assigns this; the participant-copy constructor leaves it
        /// null.
        /// </summary>
        IEnumerable<CMDENUGenericId> listaProvider;
        IEnumerable<CMDENUGenericCode> listaTipoEvento;
        #region Delegates
        #endregion

        #region Variables
        /// <summary>
        /// Filter behind the current list. Search(false) rebuilds it from the controls, while
        /// Search(true) reuses it, so reloads after an edit repeat the filter that produced the
        /// list even if the controls changed since.
        /// </summary>
        CMDANC m_lastSearch;
        /// <summary>
        /// Participant handed to the copy constructor; tsbSelezionaPerCopia_Click changes and saves
        /// this same object.
        /// </summary>
        CMDANP m_ANP;
        #endregion

        #region Properties
        /// <summary>
        /// Hands the designer's list to the base FormBrowser, which binds search results into it.
        /// </summary>
        public override TCSListView ListResult
        {
            get
            {
                return lvResult;
            }
        }

        /// <summary>
        /// Read by the caller after this form closes with CMDGUIFormResult.Confirmed.
        /// </summary>
        public int SelectedId
        {
            get { return m_SelectedId; }
        }
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                if (_ListColumns == null)
                {
                    // The sixteen binders map table columns to list columns in this order. Plain
                    // names bind the value as is; TipoStato and TipoEvento turn the value to a
                    // string and look it up by code, e.g. a state value of 3 becomes "3" and shows
                    // the Caption of the listaStatoCorsi entry with that code. The Provider binder
                    // casts to Int32 and looks up by id inside a catch, so a DBNull value, a
                    // missing entry or a null list all show as an empty string; the state and
                    // event-type binders have no such guard. The dates use the composite format
                    // given in the third argument.
                    _ListColumns =
                        new List<ListViewColumnBinder>()
                        {
                            new ListViewColumnBinder("Id"),
                            new ListViewColumnBinder("CodiceMinisteriale"),
                            new ListViewColumnBinder("Titolo"),
                            new ListViewColumnBinder("Crediti"),
                            new ListViewColumnBinder("TipoStato", "Stato", (dSetValue) => ((CMDENUGeneric)CMDENUGenericCode.Bindings.FindByCode(listaStatoCorsi, dSetValue.ToString())).Caption),
                            new ListViewColumnBinder("TipoProvider", "Provider", (dSetValue) =>{ try { return ((CMDENUGeneric)CMDENUGenericId.Bindings.FindById(listaProvider, (Int32)dSetValue)).Caption; } catch { return "";} }),
                            new ListViewColumnBinder("DataInizio", "Data Inizio", "{0: dd/MM/yyy}"),
                            new ListViewColumnBinder("DataFine", "Data Fine", "{0: dd/MM/yyy}"),
                            new ListViewColumnBinder("Sede"),
                            new ListViewColumnBinder("DichiarazioneAssenzaFinanziamenti"),
                            new ListViewColumnBinder("FileDichiarazioneAssenzaConflittoInteresse"),
                            new ListViewColumnBinder("FileRegolamento"),
                            new ListViewColumnBinder("FileProgramma"),
                            new ListViewColumnBinder("FileBrochure"),
                            new ListViewColumnBinder("FileSchedaIscrizione"),
                            new ListViewColumnBinder("TipoEvento", (dSetValue) => ((CMDENUGeneric)CMDENUGenericCode.Bindings.FindByCode(listaTipoEvento, dSetValue.ToString())).Caption)
                        };
                }
                return _ListColumns;
            }
        }
        #endregion

        #region Costruttori
        /// <summary>
        /// Browser mode with the context menu of course actions. The id only seeds the first
        /// m_lastSearch, which Search(false) then rebuilds from the controls.
        /// </summary>
        public FormSO(int id, CMDGUIFormMode mode):
            base(mode)
        {
            InitializeComponent();
            // The designer attaches no Click handler to tsbExit, so each constructor hooks the
            // base class handler here.
            this.tsbExit.Click += new System.EventHandler(base.tsbExit_Click);
            // The course actions that no control of the designer calls, one item each in the list's context menu.
            this.toolMenu.Items.Add("Nuovo Corso", null, tsbInsert_Click);
            this.toolMenu.Items.Add("Modifica Corso", null, tsbUpdate_Click);
            this.toolMenu.Items.Add("Sessioni", null, sessioniCorsiToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Relatori", null, relatoriToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Materiale Didattico", null, materialeDidatticoToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Partecipanti", null, partecipantiToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Logistica Corso", null, logisticaCorsoToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Pagamenti Accettati", null, pagamentiAccettatiToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Discipline", null, disciplineToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Attestati Inviati", null, attestatiInviatiToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Attestati Crediti Relatori", null, attestatiCreditiRelatori_Click);
            this.toolMenu.Items.Add("Photo Gallery", null, photoGalleryToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Video", null, videoToolStripMenuItem1_Click);
            this.toolMenu.Items.Add("File Brochure", null, fileBrochureToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Dichiarazione Assenza Finanziamenti", null, dichiarazioneAssenzaFinanziamentiToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Dichiarazione Assenza Conflitto di Interesse", null, fileDichiarazioneAssenzaConflittoInteresseToolStripMenuItem_Click_1);
            this.toolMenu.Items.Add("Regolamento", null, regolamentoToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Scheda Iscrizione", null, schedaIscrizioneToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Programma", null, programmaToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Copia", null, copiaToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Copia Riga", null, copiaRigaToolStripMenuItem_Click);
            this.toolMenu.Items.Add("Wall", null, wallToolStripMenuItem_Click);
            // The guard returns before any database lookup when the form is created in the
            // designer.
            if (base.DesignMode)
                return;
            this.cbStatoCorso.Items.Clear();
            // Each state row becomes an entry whose code comes from the Id column, so the codes
            // are the numeric strings that Search later converts with Convert.ToInt32.
            DataTable statiCorso = CMDCommon.StatoCorsoGet(string.Empty, string.Empty, string.Empty);
            foreach (DataRow _res in statiCorso.Rows)
                cbStatoCorso.Items.Add(new CMDENUGenericCode(_res["Id"].ToString(), _res["Descrizione"].ToString(), _res["Significato"].ToString()));

            // The extra "Tutti" entry has an empty code and is selected by default. Search maps an
            // empty code to 0.
            cbStatoCorso.Items.Add(new CMDENUGenericCode(string.Empty, "Tutti", "Tutti"));
            cbStatoCorso.SelectedIndex = cbStatoCorso.Items.Count - 1;

            this.cbTipoEvento.Items.Clear();
            // Event types are loaded the same way, again with the row Id as the code that Search
            // parses.
            DataTable tipiEvento = CMDCommon.TipoEventoGet(string.Empty, string.Empty, string.Empty);
            foreach (DataRow _res in tipiEvento.Rows)
                cbTipoEvento.Items.Add(new CMDENUGenericCode(_res["Id"].ToString(), _res["Descrizione"].ToString(), _res["Code"].ToString()));

            cbTipoEvento.Items.Add(new CMDENUGenericCode(string.Empty, "Tutti", "Tutti"));
            cbTipoEvento.SelectedIndex = cbTipoEvento.Items.Count - 1;

            this.cbProvider.Items.Clear();
            // Providers use integer ids. The cast (int)_res["Id"] needs the column to hold Int32
            // values, and the display text joins code and description, e.g. code "123" and
            // description "Nord" give "123-Nord".
            DataTable provider = CMDCommon.ProviderGet(0,string.Empty, "");
            foreach (DataRow _res in provider.Rows)
            {
                cbProvider.Items.Add(new CMDENUGenericId((int)_res["Id"], _res["CodiceMinisteriale"].ToString() + "-" + _res["Descrizione"].ToString(), _res["Descrizione"].ToString()));
            }

            // The "Tutti" provider uses id 0 and is selected by default.
            cbProvider.Items.Add(new CMDENUGenericId(0, "Tutti", "Tutti"));
            cbProvider.SelectedIndex = cbProvider.Items.Count - 1;
            // Cast is deferred, so these sequences read the combo boxes' current Items each time
            // they are enumerated, not a snapshot.
            this.listaProvider = cbProvider.Items.Cast<CMDENUGenericId>();
            this.listaStatoCorsi = cbStatoCorso.Items.Cast<CMDENUGenericCode>();
            this.listaTipoEvento = cbTipoEvento.Items.Cast<CMDENUGenericCode>();
            // The default date window runs from one month back to five months ahead, e.g. a form
            // opened on 15 March filters from 15 February to 15 August.
            this.dtDataInizio.Value = DateTime.Now.AddMonths(-1);
            this.dtDataFine.Value = DateTime.Now.AddMonths(5);

            m_lastSearch = new CMDANC(id, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, DateTime.MinValue, DateTime.MinValue, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, 0, 0, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, 0, 0, 0, 0, 0, 0, string.Empty, 0, 0, string.Empty, 0, string.Empty, 0, 0, string.Empty, string.Empty, 0, string.Empty, 0, string.Empty, -1, -1, string.Empty, 0, string.Empty, string.Empty, null, null, string.Empty, string.Empty, string.Empty, null, string.Empty, false);
            // Because showLastSearchData is false, Search replaces the object just built with one
            // made from the filter controls before querying.
            Search(false, false);
        }
        #endregion
        /// <summary>
        /// Picker mode used to move a given participant into the course the user selects. It adds
        /// no items to the context menu and fills no provider list.
        /// </summary>
        public FormSO(CMDANP PartecipanteDaCopiare, CMDGUIFormMode mode):
            base(mode)
        {
            InitializeComponent();
            m_ANP = PartecipanteDaCopiare;
            // The designer hides both the toolbar and the select-for-copy button; this mode shows
            // them.
            this.tsbSelezionaPerCopia.Visible = this.toolBar.Visible = true;
            this.tsbExit.Click += new System.EventHandler(base.tsbExit_Click);
            if (base.DesignMode)
                return;
            // The same state and event-type lookups as the other constructor, each with its
            // trailing "Tutti" default.
            this.cbStatoCorso.Items.Clear();
            DataTable statiCorso = CMDCommon.StatoCorsoGet(string.Empty, string.Empty, string.Empty);
            foreach (DataRow _res in statiCorso.Rows)
                cbStatoCorso.Items.Add(new CMDENUGenericCode(_res["Id"].ToString(), _res["Descrizione"].ToString(), _res["Significato"].ToString()));

            cbStatoCorso.Items.Add(new CMDENUGenericCode(string.Empty, "Tutti", "Tutti"));
            cbStatoCorso.SelectedIndex = cbStatoCorso.Items.Count - 1;

            this.cbTipoEvento.Items.Clear();
            DataTable tipiEvento = CMDCommon.TipoEventoGet(string.Empty, string.Empty, string.Empty);
            foreach (DataRow _res in tipiEvento.Rows)
                cbTipoEvento.Items.Add(new CMDENUGenericCode(_res["Id"].ToString(), _res["Descrizione"].ToString(), _res["Code"].ToString()));

            cbTipoEvento.Items.Add(new CMDENUGenericCode(string.Empty, "Tutti", "Tutti"));
            cbTipoEvento.SelectedIndex = cbTipoEvento.Items.Count - 1;

            this.listaStatoCorsi = cbStatoCorso.Items.Cast<CMDENUGenericCode>();
            this.listaTipoEvento = cbTipoEvento.Items.Cast<CMDENUGenericCode>();
            this.dtDataInizio.Value = DateTime.Now.AddMonths(-1);
            this.dtDataFine.Value = DateTime.Now.AddMonths(5);

            // As in the other constructor, this initial filter is replaced by Search(false) before
            // the first query.
            m_lastSearch = new CMDANC(1, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, DateTime.MinValue, DateTime.MinValue, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, 0, 0, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, 0, 0, 0, 0, 0, 0, string.Empty, 0, 0, string.Empty, 0, string.Empty, 0, 0, string.Empty, string.Empty, 0, string.Empty, 0, string.Empty, -1, -1, string.Empty, 0, string.Empty, string.Empty, null, null, string.Empty, string.Empty, string.Empty, null, string.Empty, false);
            Search(false, false);
        }
        #region Events
        /// <summary>
        /// Creates a course in FormANC. The list reloads only when the dialog confirms.
        /// </summary>
        private void tsbInsert_Click(object sender, EventArgs e)
        {
            CMDANC objANC = new CMDANC();
            CMDGUIFormResult result;
            // The result is copied inside the using block because the form is disposed at its end.
            using (EldaVio.FormANC form = new FormANC(ref objANC, CMDGUIFormMode.toInsert))
            {
                form.ShowDialog(this);
                result = form.Result;
            }
            if (result == CMDGUIFormResult.Confirmed)
            {
                // Search(true) reloads with the stored filter, so the list keeps the filter the
                // user last applied.
                Search(true);
            }
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            CMDANC objANC = new CMDANC();
            // The id comes from the first sub-item of the selected row. tsbUpdate is enabled only
            // while a row is selected. If Load returns false, nothing is shown or reloaded.
            if (objANC.Load(int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text)))
            {
                CMDGUIFormResult result;
                using (EldaVio.FormANC form = new EldaVio.FormANC(ref objANC, CMDGUIFormMode.toEdit))
                {
                    form.ShowDialog(this);
                    result = form.Result;
                }
                if (result == CMDGUIFormResult.Confirmed) Search(true);
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Deletion needs an explicit Yes; any other answer leaves the record and the list
            // unchanged.
            if (MessageBox.Show("Attenzione!\nLa cancellazione del record comporterà la perdita di tutti i suoi dati.\nProcedere con la cancellazione?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                CMDANC objANC = new CMDANC();
                if (objANC.Delete(int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text)))
                    MessageBox.Show("Record cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The list reloads after both success and failure, so a failed delete still
                // refreshes the view.
                Search(true);
            }
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // Each click shows or hides the filter panel at the top of the split container.
            splitContent.Panel1Collapsed = !splitContent.Panel1Collapsed;
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            // Stores the chosen id for SelectedId and closes with Confirmed so the caller can read
            // it.
            this.m_SelectedId = int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text);
            this.Result = CMDGUIFormResult.Confirmed;
            this.Close();
        }

        private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update and delete are enabled only while some row is selected.
            this.tsbUpdate.Enabled = this.lvResult.SelectedItems.Count > 0;
            this.tsbDelete.Enabled = this.lvResult.SelectedItems.Count > 0;
            // The Id column is shrunk to zero width, but its text stays in SubItems[0], where most
            // handlers read the course id.
            lvResult.Columns[0].Width = 0;
            // Index 15 needs at least sixteen columns; ListColumns declares sixteen binders.
            lvResult.Columns[15].Width = 1300;
            cmsSelect.Enabled = this.tsbDelete.Enabled;

            PDTLibrary.Model.CMDANC objCorso = new PDTLibrary.Model.CMDANC();
            // Every selection change loads the full course from the store. The Entrate item is
            // enabled only when the course state equals CMDENUTipoStatoCorso.InFiscalizzazione as
            // an integer.
            objCorso.Load(base.ListResult_SelectedRowId);
            this.entrateToolStripMenuItem.Enabled = objCorso.TipoStato == Convert.ToInt32(PDTLibrary.Model.Types.CMDENUTipoStatoCorso.InFiscalizzazione);
        }
        #endregion

        #region Business metods

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.Search(false);
        }

        private void txtSede_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.Search(false);
        }

        private void txtId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.Search(false);
        }

        private void txtTitolo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.Search(false);
        }

        /// <summary>
        /// Runs a query and rebinds the list. showLastSearchData true reuses m_lastSearch, false
        /// rebuilds it from the filter controls; refreshOnly is only passed on to the base class.
        /// </summary>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            // The base search runs first, before the filter is built and the table is replaced.
            base.Search(showLastSearchData, refreshOnly);
            try
            {
                if (!showLastSearchData)
                {
                    // Only title, place, the two dates, event type and course state come from the
                    // controls; every other field is empty or zero. For each combo the selected
                    // code is converted, e.g. "Tutti" has code "" and gives 0, while a state with
                    // code "4" gives 4. The text boxes are read even while hidden.
                    m_lastSearch = new CMDANC(0, txtTitolo.Text, txtSede.Text, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, this.dtDataInizio.Value, this.dtDataFine.Value, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, 0, ((CMDENUGenericCode)this.cbTipoEvento.SelectedItem).Code.ToString() == "" ? 0 : Convert.ToInt32(((CMDENUGenericCode)this.cbTipoEvento.SelectedItem).Code.ToString()), 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, 0, 0, 0, 0, 0, 0, string.Empty, 0, 0, string.Empty, 0, string.Empty, 0, 0, string.Empty, string.Empty, ((CMDENUGenericCode)this.cbStatoCorso.SelectedItem).Code.ToString() == "" ? 0 : Convert.ToInt32(((CMDENUGenericCode)this.cbStatoCorso.SelectedItem).Code.ToString()), string.Empty, 0, string.Empty, -1, -1, string.Empty, 0, string.Empty, string.Empty, null, null, string.Empty, string.Empty, "", null, string.Empty, false);
                }
                //Popolo il dataset principale
                
                base.dtDb = CMDCommon.ANCGet
                (
                    m_lastSearch.Id,
                    m_lastSearch.Titolo,
                    m_lastSearch.Sede,
                    m_lastSearch.Crediti,
                    m_lastSearch.TipoStato,
                    m_lastSearch.TipoEvento,
                    m_lastSearch.DataInizio,
                    m_lastSearch.DataFine,
                    DateTime.MinValue, DateTime.MinValue,
                    m_lastSearch.DichiarazioneAssenzaFinanziamenti,
                    m_lastSearch.FileDichiarazioneAssenzaConflittoInteresse, m_lastSearch.FileRegolamento,
                    m_lastSearch.FileProgramma,
                    m_lastSearch.FileBrochure,
                    m_lastSearch.FileSchedaIscrizione,
                    m_lastSearch.AccettaOverbooking, m_lastSearch.AccettaEsterni, m_lastSearch.CodiceMinisteriale, m_lastSearch.TipoProvider,m_lastSearch.IndirizzoExtra, m_lastSearch.CustomMailMessage, m_lastSearch.IsEcm, m_lastSearch.IsCertificateDownloadable,m_lastSearch.IsAttestatoDownloadable,
                    m_lastSearch.QuestionarioPin
                );
                // Existing items are removed before binding so rows from the previous search do
                // not remain.
                this.lvResult.Items.Clear();

                // The base class binds the new table using "Id" as the key column.
                base.listBind(base.dtDb, "Id");
                // Selecting the first row raises SelectedIndexChanged, which enables the edit
                // buttons and sets the Entrate item for that course.
                if (this.lvResult.Items.Count > 0) this.lvResult.Items[0].Selected = true;
                this.lvResult.Refresh();
                // The status bar shows the row count, e.g. 12 rows give "12 Risultati Filtrati!".
                this.LBLAnpsInfo.Text = this.lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (Exception ex)
            {
                // Any failure in building the filter, querying or binding is logged and swallowed;
                // the list stays as it was left, possibly cleared, and the status text keeps its
                // previous value.
                LogUtils.Instance.ReportError(ex);
            }

        }

        private void allegatiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Manages the brochure file of the selected course. The same flow is repeated for the
        /// other attachment kinds: load the course, wrap its current file in a CMDATTAttachment,
        /// let FormAttachment choose between save and delete, then reload.
        /// </summary>
        private void fileBrochureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDGUIFormResult result;
            PDTLibrary.Model.CMDANC objCorso = new PDTLibrary.Model.CMDANC();
            // The course is loaded only to get the file name already stored for it, which seeds
            // the attachment.
            objCorso.Load(base.ListResult_SelectedRowId);
            //Controllo se il corso ha già il file...
            PDTLibrary.Model.CMDATTAttachment objAtt = new PDTLibrary.Model.CMDATTAttachment(PDTLibrary.Model.Types.CMDDATTipoAllegati.FileBrochure, objCorso.FileBrochure, string.Empty, PDTLibrary.Model.Types.CMDDATReferenceAllegato.Corso, this.lvResult.SelectedItems[0].SubItems[0].Text);
            // The dialog always opens in insert mode; whether the file is saved or detached is
            // decided afterwards by its OperazioneRichiesta.
            FormAttachment form = new FormAttachment(ref objAtt, CMDGUIFormMode.toInsert, CMDDATTipoAllegati.FileBrochure, "");
            form.ShowDialog(this);
            result = form.Result;
            form.Dispose();
            // A cancelled dialog returns without saving or reloading.
            if (result != CMDGUIFormResult.Confirmed) return;
            if (form.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
            {
                //Confermo: Disassocio il file dal corso...
                if (objAtt.Disassocia())
                    MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else //Confermo: Salvo il file per il corso...
            {
                if (objAtt.Save())
                    MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The list reloads after a save or a detach, whether it succeeded or not.
            Search(true);
        }

        /// <summary>
        /// Same flow as the brochure handler, using the stored DichiarazioneAssenzaFinanziamenti
        /// file and attachment type.
        /// </summary>
        private void dichiarazioneAssenzaFinanziamentiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDGUIFormResult result;
            PDTLibrary.Model.CMDANC objCorso = new PDTLibrary.Model.CMDANC();
            objCorso.Load(base.ListResult_SelectedRowId);
            //Controllo se il corso ha già il file...
            //objAtt conterrà l'allegato Dichiarazione assenza
            PDTLibrary.Model.CMDATTAttachment objAtt = new PDTLibrary.Model.CMDATTAttachment(PDTLibrary.Model.Types.CMDDATTipoAllegati.DichiarazioneAssenzaFinanziamenti, objCorso.DichiarazioneAssenzaFinanziamenti, string.Empty, PDTLibrary.Model.Types.CMDDATReferenceAllegato.Corso, this.lvResult.SelectedItems[0].SubItems[0].Text);
            FormAttachment form = new FormAttachment(ref objAtt, CMDGUIFormMode.toInsert, CMDDATTipoAllegati.DichiarazioneAssenzaFinanziamenti, "");
            form.ShowDialog(this);
            result = form.Result;
            form.Dispose();
            if (result != CMDGUIFormResult.Confirmed) return;
            if (form.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
            {
                //Confermo: Disassocio il file dal corso...
                if (objAtt.Disassocia())
                    MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else //Confermo: Salvo il file per il corso...
            {
                if (objAtt.Save())
                    MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Search(true);
        }

        /// <summary>
        /// Same flow as the brochure handler, using the course's FileRegolamento.
        /// </summary>
        private void regolamentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDGUIFormResult result;
            PDTLibrary.Model.CMDANC objCorso = new PDTLibrary.Model.CMDANC();
            objCorso.Load(base.ListResult_SelectedRowId);
            //Controllo se il corso ha già il file...
            PDTLibrary.Model.CMDATTAttachment objAtt = new PDTLibrary.Model.CMDATTAttachment(PDTLibrary.Model.Types.CMDDATTipoAllegati.Regolamento, objCorso.FileRegolamento, string.Empty, PDTLibrary.Model.Types.CMDDATReferenceAllegato.Corso, this.lvResult.SelectedItems[0].SubItems[0].Text);
            FormAttachment form = new FormAttachment(ref objAtt, CMDGUIFormMode.toInsert, CMDDATTipoAllegati.Regolamento, "");
            form.ShowDialog(this);
            result = form.Result;
            form.Dispose();
            if (result != CMDGUIFormResult.Confirmed) return;
            if (form.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
            {
                //Confermo: Disassocio il file dal corso...
                if (objAtt.Disassocia())
                    MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else //Confermo: Salvo il file per il corso...
            {
                if (objAtt.Save())
                    MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Search(true);
        }

        /// <summary>
        /// Same flow as the brochure handler, using the course's FileSchedaIscrizione.
        /// </summary>
        private void schedaIscrizioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDGUIFormResult result;
            PDTLibrary.Model.CMDANC objCorso = new PDTLibrary.Model.CMDANC();
            objCorso.Load(base.ListResult_SelectedRowId);
            //Controllo se il corso ha già il file...
            PDTLibrary.Model.CMDATTAttachment objAtt = new PDTLibrary.Model.CMDATTAttachment(PDTLibrary.Model.Types.CMDDATTipoAllegati.SchedaIscrizione, objCorso.FileSchedaIscrizione, string.Empty, PDTLibrary.Model.Types.CMDDATReferenceAllegato.Corso, base.ListResult_SelectedRowId.ToString());
            FormAttachment form = new FormAttachment(ref objAtt, CMDGUIFormMode.toInsert, CMDDATTipoAllegati.SchedaIscrizione, "");
            form.ShowDialog(this);
            result = form.Result;
            form.Dispose();
            if (result != CMDGUIFormResult.Confirmed) return;
            if (form.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
            {
                //Confermo: Disassocio il file dal corso...
                if (objAtt.Disassocia())
                    MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else //Confermo: Salvo il file per il corso...
            {
                if (objAtt.Save())
                    MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Search(true);
        }

        /// <summary>
        /// Same flow as the brochure handler, using the course's FileProgramma.
        /// </summary>
        private void programmaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMDGUIFormResult result;
            PDTLibrary.Model.CMDANC objCorso = new PDTLibrary.Model.CMDANC();
            objCorso.Load(base.ListResult_SelectedRowId);
            //Controllo se il corso ha già il file...
            PDTLibrary.Model.CMDATTAttachment objAtt = new PDTLibrary.Model.CMDATTAttachment(PDTLibrary.Model.Types.CMDDATTipoAllegati.Programma, objCorso.FileProgramma, string.Empty, PDTLibrary.Model.Types.CMDDATReferenceAllegato.Corso, this.lvResult.SelectedItems[0].SubItems[0].Text);
            FormAttachment form = new FormAttachment(ref objAtt, CMDGUIFormMode.toInsert, CMDDATTipoAllegati.Programma, "");
            form.ShowDialog(this);
            result = form.Result;
            form.Dispose();
            if (result != CMDGUIFormResult.Confirmed) return;
            if (form.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
            {
                //Confermo: Disassocio il file dal corso...
                if (objAtt.Disassocia())
                    MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else //Confermo: Salvo il file per il corso...
            {
                if (objAtt.Save())
                    MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Search(true);
        }

        private void sessioniCorsiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the sessions browser for the selected course in view mode, with 0 as the first
            // argument and the course id as the second; the same pattern serves logistics,
            // payments, speakers and disciplines below.
            using (FormACSBrowser form = new FormACSBrowser(0, Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text), CMDGUIFormMode.toView))
            {
                //Apro La GUI
                form.ShowDialog();
            }
        }

        private void logisticaCorsoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormACLBrowser form = new FormACLBrowser(0, Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text), CMDGUIFormMode.toView))
            {
                //Apro La GUI
                form.ShowDialog();
            }
        }

        private void pagamentiAccettatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormACPBrowser form = new FormACPBrowser(0, Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text), CMDGUIFormMode.toView))
            {
                //Apro La GUI
                form.ShowDialog();
            }
        }

        private void relatoriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormARSBrowser form = new FormARSBrowser(0, Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text), CMDGUIFormMode.toView))
            {
                //Apro La GUI
                form.ShowDialog();
            }
        }

        private void disciplineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormARPBrowser form = new FormARPBrowser(0, Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text), CMDGUIFormMode.toView))
            {
                //Apro La GUI
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Unlike the sibling handlers, this one loads no course and starts the attachment with an
        /// empty file name. The save or detach flow is the same.
        /// </summary>
        private void fileDichiarazioneAssenzaConflittoInteresseToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            CMDGUIFormResult result;
            PDTLibrary.Model.CMDATTAttachment objAtt = new PDTLibrary.Model.CMDATTAttachment(PDTLibrary.Model.Types.CMDDATTipoAllegati.DichiarazioneAssenzaConflittoInteresse, string.Empty, string.Empty, PDTLibrary.Model.Types.CMDDATReferenceAllegato.Corso, this.lvResult.SelectedItems[0].SubItems[0].Text);
            FormAttachment form = new FormAttachment(ref objAtt, CMDGUIFormMode.toInsert, CMDDATTipoAllegati.DichiarazioneAssenzaConflittoInteresse, "");
            form.ShowDialog(this);
            result = form.Result;
            form.Dispose();
            if (result != CMDGUIFormResult.Confirmed) return;
            if (form.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
            {
                //Confermo: Disassocio il file dal corso...
                if (objAtt.Disassocia())
                    MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else //Confermo: Salvo il file per il corso...
            {
                if (objAtt.Save())
                    MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", objAtt.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Search(true);
        }

        private void materialeDidatticoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The teaching-material browser takes the selected row id directly, with no leading 0
            // argument.
            using (FormACMBrowser form = new FormACMBrowser(base.ListResult_SelectedRowId,CMDGUIFormMode.toView))
            {
                //Apro La GUI
                form.ShowDialog();
            }
        }

        private void partecipantiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The participants browser gets the selected course id as its third argument and false
            // as its last.
            using (FormANPUBrowser form = new FormANPUBrowser(0, CMDGUIFormMode.toView, Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text), 0,false))
            {
                //Apro La GUI
                form.ShowDialog();
            }
        }
        /// <summary>
        /// The toolbar's Participants button passes 0 where the context-menu version passes the
        /// selected course id.
        /// </summary>
        private void partecipantiToolStripMenuItem_Click2(object sender, EventArgs e)
        {
            using (FormANPUBrowser form = new FormANPUBrowser(0, CMDGUIFormMode.toView, 0, 0,false))
            {
                //Apro La GUI
                form.ShowDialog();
            }
        }

        private void stampaAllegatoAToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases a COM object and ignores any exception, including one thrown when the argument
        /// is not a COM object.
        /// </summary>
        public static void ReleaseComObject(Object o)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the file browser for the selected course with the ENUFileType.Room file type.
        /// </summary>
        private void photoGalleryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormCMDFileBrowser filebrowser = new FormCMDFileBrowser(PDTLibrary.PDTWS.ENUFileType.Room,base.ListResult_SelectedRowId,CMDGUIFormMode.toView))
            {
                filebrowser.ShowDialog(this);
            }
        }

        private void entrateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void copiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Clipboard.Clear();
            // The clipboard receives whatever text the list's getBuffer returns.
            System.Windows.Forms.Clipboard.SetText(ListResult.getBuffer());
        }

        private void copiaRigaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs only with exactly one selected row; with MultiSelect off the loop runs once and
            // always reads SelectedIndices[0].
            if (this.lvResult.SelectedIndices.Count == 1)
            {
                Clipboard.Clear();
                StringBuilder strBuffer = new StringBuilder();
                for (int i = 0; i < this.lvResult.SelectedItems.Count; i++)
                {
                    for (int j = 0; j < this.lvResult.Columns.Count; j++)
                    {
                        // Every column's sub-item is written, the hidden Id included, each
                        // followed by a tab, e.g. cells "12", "ABC", "Corso" give
                        // "12\tABC\tCorso\t" and then a new line. Each item needs at least as many
                        // sub-items as there are columns.
                        strBuffer.Append(this.lvResult.Items[this.lvResult.SelectedIndices[0]].SubItems[j].Text);
                        strBuffer.Append("\t");
                    }
                    strBuffer.Append(Environment.NewLine);
                }
                Clipboard.SetText(strBuffer.ToString());
            }
        }

        private void tsbSelezionaPerCopia_Click(object sender, EventArgs e)
        {
            CMDANP anpCopia = new CMDANP();
            // This assignment makes anpCopia the same object as m_ANP, so the new CMDANP created
            // above is discarded. The changes below alter the participant passed to the
            // constructor even if the user then answers No.
            anpCopia = m_ANP;
            // Id is reset to 0 and the course and insertion date are set to the selected course
            // and its DataInizio before saving.
            anpCopia.Id = 0;
            anpCopia.IdCorso = Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text);
            CMDANC objAnpCorso = new CMDANC();
            objAnpCorso.Load(Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text));
            anpCopia.DataInserimento = objAnpCorso.DataInizio;
            // The prompt joins surname and name without a space and appends the participant's
            // current LastError text.
            if (MessageBox.Show("ATTENZIONE!  Si è sicuri di voler spostare il partecipante: " + anpCopia.Cognome + anpCopia.Nome + " nel corso: '" + objAnpCorso.Titolo + "'?" + anpCopia.LastError, "Conferma Spostamento Partecipante", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                anpCopia.Save();
                // Success is judged by an empty LastError after Save. On success the form closes
                // with Confirmed; on failure it shows the error and stays open.
                if (anpCopia.LastError == "")
                {
                    MessageBox.Show("Il Partecipante: " + anpCopia.Cognome + " " + anpCopia.Nome + " è stato aggiunto al corso: '" + objAnpCorso.Titolo + "'.");
                    this.Result = CMDGUIFormResult.Confirmed;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("ATTENZIONE!  Si è verificato il seguente errore:" + anpCopia.LastError);
                }
            }
        }

        private void attestatiInviatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the certificates browser for the selected course with false as the first
            // argument; the next handler passes true for the speakers' credit certificates.
            using (FormANCCertificatesBrowser form = new FormANCCertificatesBrowser(false, Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text),0, CMDGUIFormMode.toView))
            {
                //Apro La GUI
                form.ShowDialog();
            }
        }

        private void attestatiCreditiRelatori_Click(object sender, EventArgs e)
        {
            using (FormANCCertificatesBrowser form = new FormANCCertificatesBrowser(true, Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text), 0, CMDGUIFormMode.toView))
            {
                //Apro La GUI
                form.ShowDialog();
            }
        }

        private void wallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With more than one screen the frmWall2CMD variant is used, otherwise frmWall. In
            // both cases the dialog is shown only if the form's Result after construction is not
            // Goto.
            if(System.Windows.Forms.Screen.AllScreens.Count() > 1)
                using(LordaTro.frmWall2CMD frmWall2 = new LordaTro.frmWall2CMD(Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text)))
                {
                    if (frmWall2.Result != CMDGUIFormResult.Goto)
                        frmWall2.ShowDialog();
                }
            else
                using(LordaTro.frmWall frmWall = new LordaTro.frmWall(Convert.ToInt32(this.lvResult.SelectedItems[0].SubItems[0].Text)))
                {
                    if (frmWall.Result != CMDGUIFormResult.Goto)
                        frmWall.ShowDialog();
                }
        }

        /// <summary>
        /// Opens the file browser for the selected course with the ENUFileType.Video file type.
        /// </summary>
        private void videoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using (FormCMDFileBrowser filebrowser = new FormCMDFileBrowser(PDTLibrary.PDTWS.ENUFileType.Video, base.ListResult_SelectedRowId, CMDGUIFormMode.toView))
            {
                filebrowser.ShowDialog(this);
            }
        }

        private void lvResult_DoubleClick(object sender, EventArgs e)
        {
            // A double click first checks for sessions of the selected course; with none it shows
            // a notice and returns without opening anything.
            DataTable dtt = CMDCommon.ACSGet(base.ListResult_SelectedRowId);
            if (dtt.Rows.Count > 0)
            {
                DataRow _resACS = dtt.Rows[0];
                Int32 t = Convert.ToInt32(_resACS["id"]);
            }
            else
            {
                MyMessageBox.Show("Nessuna Sessione Attiva per il corso selezionato", "Informazione");
                return;
            }
            // Opens the participants browser for the selected course with true as the last
            // argument. The dialog is shown only when the form reports trovato as true.
            using (FormANPUBrowser form = new FormANPUBrowser(0, CMDGUIFormMode.toView, base.ListResult_SelectedRowId, 0, true))
            {
                //Apro La GUI
                if(form.trovato)
                    form.ShowDialog();
            }
        }
        #endregion
    }
}
