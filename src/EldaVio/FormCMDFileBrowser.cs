/*
 * Lists stored file records in a list view, filtered by file type and by an item id, and lets the
 * user insert, edit or delete them and attach a file record to a course through an attachment
 * dialog. The constructor fills the type combo, builds the first search criteria into m_lastSearch
 * and runs the first search, with isInternalChange suppressing the combo's change event meanwhile.
 * Every toolbar and menu action ends by calling Search(true, false), which re-runs m_lastSearch so
 * the list keeps its current filter. Changing the combo calls Search(false, false), which rebuilds
 * m_lastSearch first.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using TCS.Desk.Code.Controls;
using PDTLibrary.PDTWS;
using System.Collections.Generic;
using EldaVio.Code;


namespace EldaVio
{
    public partial class FormCMDFileBrowser : TCS.Desk.UI.Forms.FormBrowser
    {
        /// <summary>
        /// Id of the chosen row, set by tsbSelect_Click just before the form closes and read back
        /// through SelectedId.
        /// </summary>
        private int m_SelectedId;

        #region Form Variables
        private NotifyIcon notifyIcon1;
        private NotifyIcon notifyIcon2;
        private System.Windows.Forms.Button button1;
        bool Loading = false;

        /// <summary>
        /// Item id passed to every file query; tsbInsert_Click_1 copies it into new records only
        /// when it is positive.
        /// </summary>
        private int m_ItemId = 0;

        /// <summary>
        /// Criteria of the last search; Search(true, ...) reuses them, while Search(false, ...)
        /// rebuilds them from fileType or the combo.
        /// </summary>
        PDTLibrary.Model.CMDFile m_lastSearch;
        #endregion

        #region Descrizione Binding Liste
        /// <summary>
        /// Built lazily on first read of ListColumns and then kept for the life of the form.
        /// </summary>
        IEnumerable<ListViewColumnBinder> _ListColumns = null;
        /// <summary>
        /// Lazy Cast over the combo items, so it is read again from cbFileType.Items each time a
        /// FileType cell is bound.
        /// </summary>
        IEnumerable<TCS.Desk.Data.CMDENUGenericCode> listaTipoFile;
        #endregion

        /// <summary>
        /// When set, it fixes the type filter: the combo is disabled and Search ignores its
        /// selection.
        /// </summary>
        private ENUFileType? fileType;

        #region Costruttore
        public FormCMDFileBrowser(ENUFileType? _fileType, int id, TCS.Desk.Code.Enums.CMDGUIFormMode mode)
            : base(mode)
        {
            // Stays true until the setup is done, so that setting SelectedIndex below does not run
            // Search through cbFileType_SelectedIndexChanged before m_lastSearch exists.
            isInternalChange = true;

            InitializeComponent();

            // Inizializzo i Bottoni di uscita
            tsbExit.Click += new EventHandler(base.tsbExit_Click);

            fileType = _fileType;
            if (fileType != null)
                cbFileType.Enabled = false;

            m_ItemId = id;

            cbFileType.Items.Clear();
            DataTable tavolaFileType = PDTLibrary.Model.CMDCommon.FileTypeGet(string.Empty, string.Empty, string.Empty, 0, string.Empty);

            // Entry with code "0" comes first, so index 0 is the default and converts to type 0 in
            // the search criteria.
            cbFileType.Items.Add(new TCS.Desk.Data.CMDENUGenericCode("0", "Tutti", "Tutti"));
            foreach (DataRow dr in tavolaFileType.Rows)
            {
                // One entry per file type row, using the row's Id as the code, Caption as the
                // shown text and Description as the third value.
                cbFileType.Items.Add(new TCS.Desk.Data.CMDENUGenericCode(dr["Id"].ToString(), dr["Caption"].ToString(), dr["Description"].ToString()));
            }

            if (fileType != null)
            {
                // Selects the entry whose code equals the enum's integer value, e.g. a type of
                // value 3 selects the entry with code "3".
                cbFileType.SelectedIndex = TCS.Desk.Data.CMDENUGenericCode.Bindings.FindIndexByCode(cbFileType.Items, ((int)fileType).ToString());
            }
            else
                cbFileType.SelectedIndex = 0;


            listaTipoFile = cbFileType.Items.Cast<TCS.Desk.Data.CMDENUGenericCode>();

            // Preparo la ricerca
            m_lastSearch = new PDTLibrary.Model.CMDFile(0, string.Empty, ((TCS.Desk.Data.CMDENUGenericCode)cbFileType.SelectedItem).Code.ToString() == "" ? 0 : Convert.ToInt32(((TCS.Desk.Data.CMDENUGenericCode)cbFileType.SelectedItem).Code.ToString()),
                string.Empty, string.Empty, DateTime.MinValue, -1, m_ItemId, string.Empty, string.Empty);

            // From here on, combo changes trigger Search again.
            isInternalChange = false;

            // Runs the first query with the criteria just built in m_lastSearch.
            Search(true, false);
        }

        // Costruttore che viene chiamato per fare navigazione nel materiale didattico
        public FormCMDFileBrowser(int id, TCS.Desk.Code.Enums.CMDGUIFormMode mode)
            : this(null, id, mode)
        {
        }

        #endregion

        #region Proprietà Pubbliche
        /// <summary>
        /// Exposes the designer list view to the base browser.
        /// </summary>
        public override TCS.Desk.UI.Controls.TCSListView ListResult
        {
            get
            {
                return this.lvResult;
            }
        }

        /// <summary>
        /// While true, Search returns at once without querying.
        /// </summary>
        private bool isInternalChange;
        public int SelectedId
        {
            get
            {
                return this.m_SelectedId;
            }
        }
        #endregion

        #region Metodi confronto GALNELIN
        /// <summary>
        /// Binders map result columns to list cells in this order: ID, FilePath, FileType, Name,
        /// Description, ReferenceDate, IsPublic.
        /// </summary>
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                if (_ListColumns == null)
                {
                    // FileType shows the Caption of the combo entry whose code matches the stored
                    // value; IsPublic is cast to bool and shown as "Si" or "No"; ReferenceDate is
                    // formatted as day/month/year.
                    _ListColumns = new List<ListViewColumnBinder>(){ new ListViewColumnBinder("ID"),
                                                                     new ListViewColumnBinder("FilePath"),
                                                                     new ListViewColumnBinder("FileType", delegate(object dSetValue) { return ((TCS.Desk.Data.CMDENUGeneric)TCS.Desk.Data.CMDENUGenericCode.Bindings.FindByCode(listaTipoFile, dSetValue.ToString())).Caption; }),
                                                                     new ListViewColumnBinder("Name"),
                                                                     new ListViewColumnBinder("Description"),
                                                                     new ListViewColumnBinder("ReferenceDate", "Data Riferimento", "{0: dd/MM/yyyy}"),
                                                                     new ListViewColumnBinder("IsPublic", (dSetValue) => (bool)(dSetValue) ? "Si" : "No"),
                                                                    };
                }
                return _ListColumns;
            }
        }
        #endregion

        #region Eventi relativi ai bottoni

        /// <summary>
        /// Inizio definizione Metodi del Frame relativi alla toolbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbUpdate_Click(object sender, System.EventArgs e)
        {
            PDTLibrary.Model.CMDFile Item = new PDTLibrary.Model.CMDFile();

            // Stops without a dialog when the selected record cannot be loaded.
            if (!Item.Load(ListResult_SelectedRowId))
                return;

            // Edits the loaded Item through ref; the dialog is disposed by the using block before
            // the save.
            using (FormCMDFile frm = new FormCMDFile(ref Item, TCS.Desk.Code.Enums.CMDGUIFormMode.Update, ListResult_SelectedRowId, this.fileType))
            {
                frm.ShowDialog(this);

                // Anything other than Ok leaves the record unsaved and the list unrefreshed.
                if (frm.Result != TCS.Desk.Code.Enums.CMDGUIFormResult.Ok)
                    return;
            }

            SaveAndShowAlert(Item);

            // Refreshes with the same criteria so the edited row shows with the current filter.
            Search(true, false);
        }
        #endregion

        private void tsbDelete_Click(object sender, System.EventArgs e)
        {
            // Runs only after the user answers Yes to the warning.
            if (MessageBox.Show("Attenzione!\nLa cancellazione del record comporterà la perdita di tutti i suoi dati.\nProcedere con la cancellazione?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                PDTLibrary.Model.CMDFile Item = new PDTLibrary.Model.CMDFile();

                // The record id is read as text from the first cell of the selected row and
                // parsed; the button is enabled only while a row is selected.
                if (Item.Delete(int.Parse(lvResult.SelectedItems[0].SubItems[0].Text)))
                    MessageBox.Show("Record cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Refreshes whether the delete succeeded or not.
                Search(true, false);
            }
        }
        #region Metodi del Browser

        private void tsbSelect_Click(object sender, System.EventArgs e)
        {
            // Takes the id from the first cell of the selected row, for callers reading SelectedId
            // after the dialog closes.
            this.m_SelectedId = int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text);
            Result = TCS.Desk.Code.Enums.CMDGUIFormResult.Ok;
            Close();
        }

        private void lvResult_DoubleClick(object sender, System.EventArgs e)
        {
        }

        private void lvResult_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Update and Delete are enabled only while the list has items and a row is selected;
            // both conditions are evaluated.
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
        #endregion

        #region Metodi per la gestione puntuale del form

        #region Eventi relativi ai Bottoni

        private void tsbInsert_Click_1(object sender, EventArgs e)
        {
            PDTLibrary.Model.CMDFile Item = new PDTLibrary.Model.CMDFile();

            // Se sono in modalità inserimento da navigazione nel materiale didattico ...
            if (this.m_ItemId > 0)
                Item.ItemId = this.m_ItemId;

            // Insert mode passes id 0, since the record does not exist yet.
            using (FormCMDFile frm = new FormCMDFile(ref Item, TCS.Desk.Code.Enums.CMDGUIFormMode.Insert, 0, this.fileType))
            {
                frm.ShowDialog(this);

                if (frm.Result != TCS.Desk.Code.Enums.CMDGUIFormResult.Ok)
                    return;
            }

            SaveAndShowAlert(Item);

            Search(true, false);
        }
        #endregion

        private void fileMaterialeDidatticoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu does nothing when no row is selected.
            if (lvResult.SelectedItems.Count == 0)
                return;

            PDTLibrary.Model.CMDFile myFile = new PDTLibrary.Model.CMDFile();
            myFile.Load(ListResult_SelectedRowId);
            // The attachment points at the file's path and references it as course material by the
            // id in the row's first cell.
            PDTLibrary.Model.CMDATTAttachment oldAttachment = new PDTLibrary.Model.CMDATTAttachment(PDTLibrary.Model.Types.CMDDATTipoAllegati.EsercitazioneViaggio, myFile.FilePath, string.Empty, PDTLibrary.Model.Types.CMDDATReferenceAllegato.MaterialeDidattico, lvResult.SelectedItems[0].SubItems[0].Text);

            // When the file is of type 8, the attachment also carries the file's ItemId as
            // IdCorso.
            if (myFile.FileType == 8)
                oldAttachment.IdCorso = myFile.ItemId.ToString();

            FormAttachment frmAttach = new FormAttachment(ref oldAttachment, TCS.Desk.Code.Enums.CMDGUIFormMode.Insert, PDTLibrary.Model.Types.CMDDATTipoAllegati.EsercitazioneViaggio, "");
            frmAttach.ShowDialog(this);
            // The result is copied before Dispose so the checks below use the dialog's final
            // choice.
            TCS.Desk.Code.Enums.CMDGUIFormResult attachResult = frmAttach.Result;
            frmAttach.Dispose();
            if (attachResult != TCS.Desk.Code.Enums.CMDGUIFormResult.Ok)
            {
                return;
            }

            // The dialog's requested operation chooses between unlinking the attachment and saving
            // it; each path shows its own success or error message.
            if (frmAttach.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
            {
                if (oldAttachment.Disassocia())
                    MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", oldAttachment.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (oldAttachment.Save())
                    MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", oldAttachment.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Refreshes with the current criteria after either outcome.
            Search(true, false);
        }

        private void btnSearch_Click_1(object sender, EventArgs e)
        {
        }

        private void cbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // False makes Search rebuild the criteria from the new combo selection.
            Search(false, false);
        }
        #endregion

        #region Metodi di ricerca in DB
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            // Skips the query while the constructor is still setting up the combo.
            if (isInternalChange)
                return;

            // Base search runs first, before this form queries and fills the list.
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                if (!showLastSearchData)
                {
                    // Se ho un tipo file passato in input, prelevo tutti i file di quel tipo
                    // altrimenti faccio la ricerca anche per quel campo
                    if (fileType != null)
                        m_lastSearch = new PDTLibrary.Model.CMDFile(0, string.Empty, (int)fileType, string.Empty, string.Empty, DateTime.MinValue, -1, m_ItemId, string.Empty, string.Empty);
                    else
                        m_lastSearch = new PDTLibrary.Model.CMDFile(0, string.Empty, ((TCS.Desk.Data.CMDENUGenericCode)cbFileType.SelectedItem).Code.ToString() == "" ? 0 : Convert.ToInt32(((TCS.Desk.Data.CMDENUGenericCode)cbFileType.SelectedItem).Code.ToString()),
                            string.Empty, string.Empty, DateTime.MinValue, -1, m_ItemId, string.Empty, string.Empty);
                }

                // Both date bounds are left at DateTime.MinValue and the item filter always comes
                // from m_ItemId rather than from the criteria object.
                this.dtDb = PDTLibrary.Model.CMDCommon.CMDFileGet(m_lastSearch.Id, m_lastSearch.FilePath, m_lastSearch.FileType, m_lastSearch.Name, m_lastSearch.Description, DateTime.MinValue, DateTime.MinValue, m_lastSearch.IsPublic, m_ItemId, m_lastSearch.Author, m_lastSearch.Subject);

                // Bind della lista
                lvResult.Items.Clear();
                // The old rows are cleared first, then rows are bound from dtDb keyed on the "Id"
                // column.
                this.listBind(this.dtDb, "Id");

                // Selecting the first row enables Update and Delete through
                // lvResult_SelectedIndexChanged.
                if (this.lvResult.Items.Count > 0)
                    this.lvResult.Items[0].Selected = true;

                this.ListResult.Refresh();

                // Non ho il pager ma visualizzo
                // comunque il numero di risultati filtrati
                this.LBLAnpsInfo.Text = this.lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed query can leave the list empty
                // or partly filled with the label unchanged.
                TCS.Desk.Code.Utils.LogUtils.Instance.ReportError(ex);
            }
        }

        private void allegaLinkYouTubeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion

    }
}
