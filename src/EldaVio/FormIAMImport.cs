/*
 * Runs a staged import of member data from an XML file into the server's IA tables through
 * SecureWS. On load the server tables are fetched into dbDataSet and bound to the result list.
 * Importing reads a file into importedDataSet and shows its schema, its tree and its table names
 * beside the server's table names. Saving runs a pre-processing procedure, reloads the server
 * tables, updates their main table from the imported one and queues the result in dsQueued for
 * preview. The two confirm buttons then send that data and run post-processing, and
 * changePageState enables the buttons in that order: save, first confirm, second confirm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using PDTLibrary.Utils;
using PDTLibrary.PDTWS;
using PDTLibrary.Data;
using TCS.Desk.Code.Controls;
using TCS.Desk.UI.Forms;
using PDTLibrary;
using TCS.Data.WS.Helpers;

namespace EldaVio
{
    public partial class FormIAMImport : FormBrowser
    {
        #region Constructor

        /// <summary>
        /// Path chosen in the last open dialog; it is not reset between imports.
        /// </summary>
        private string filename;
        private IEnumerable<string> importedTablesName;
        private IEnumerable<string> dbTablesName;
        private string mainTableNameDb;
        /// <summary>
        /// Server table name with everything up to and including the first underscore removed, e.g.
        /// "IAID_IdentificazioneIscritto" gives "IdentificazioneIscritto"; with no underscore
        /// IndexOf returns -1, so the whole name is kept.
        /// </summary>
        private string mainTableNameImported { get { return mainTableNameDb.Substring(mainTableNameDb.IndexOf("_") + 1); } }
        #region IAMapper defaults
        /// <summary>
        /// Key and compare column names passed to DataSetUtils.UpdateDataSet when the imported data
        /// is applied to the server data.
        /// </summary>
        private string refKeyDb;
        private string refKeyImport;
        private string compareColumnName;
        private string compareOldColumnName;
        private string deletedOnKey;
        private string dateTimeConvertionFormat;
        #endregion
        /// <summary>
        /// Column name given to UpdateDataSet for the full-dataset update on the first confirm.
        /// </summary>
        private string dsToUpdate_deletedOnColumn;
        private DataSet _importedDataSet;

        public FormIAMImport()
        {
            mainTableNameDb = "IAID_IdentificazioneIscritto";
            #region iamapper
            refKeyDb = "IdIscritto";
            refKeyImport = "IdentificazioneIscritto_Id";
            compareColumnName = "CodiceFiscaleAttuale";
            compareOldColumnName = "CodiceFiscaleVariato";
            deletedOnKey = "DeletedOn";
            dateTimeConvertionFormat = "yyyy-MM-dd";
            #endregion
            dsToUpdate_deletedOnColumn = "DeletedOn";
            // importedDataSet is assigned only after InitializeComponent because its setter
            // touches tsbExportDb, which does not exist before then.
            components = null;
            InitializeComponent();
            filename = null;
            importedDataSet = null;

            // The designer does not attach a handler to the exit button, so it is attached here.
            tsbExit.Click += this.tsbExit_Click;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Setting this also enables or disables the save-to-database button, so clearing the
        /// import disables that step.
        /// </summary>
        private DataSet importedDataSet
        {
            get
            {
                return _importedDataSet;
            }
            set
            {
                _importedDataSet = value;
                tsbExportDb.Enabled = value != null;
            }
        }
        private DataSet dbDataSet;

        /// <summary>
        /// Maps each row state to the tab control that lists rows in that state; built on first use
        /// because the tab controls exist only after InitializeComponent.
        /// </summary>
        protected Dictionary<DataRowState, TabControl> rowStatesTab
        {
            get
            {
                return _rowStatesTab
                    ?? (_rowStatesTab = new Dictionary<DataRowState, TabControl>() {
                        { DataRowState.Added,tbcToAdd},
                        { DataRowState.Modified,tbcToEdit},
                        { DataRowState.Deleted,tbcToDelete}
                    });
            }
        }
        /// <summary>
        /// Server data updated from the imported main table by the save step and waiting for the
        /// first confirm.
        /// </summary>
        private DataSet dsQueued;
        private Dictionary<DataRowState, TabControl> _rowStatesTab;
        private List<ListViewColumnBinder> _ListColumns;

        /// <summary>
        /// Columns for the server data list, created once and reused on later reads.
        /// </summary>
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                if (this._ListColumns == null)
                    this._ListColumns = new List<ListViewColumnBinder>
                        {
                            new ListViewColumnBinder("CodiceFiscaleAttuale")
                            ,new ListViewColumnBinder("CodiceAlrarex")
                            , new ListViewColumnBinder("PosizioneIncongruente")
                        };
                return this._ListColumns;
            }
        }

        public override TCS.Desk.UI.Controls.TCSListView ListResult { get { return this.lvResult; } }

        public override TreeView TreeResult { get { return this.trvResult; } }

        #endregion
        #region Methods

        /// <summary>
        /// Removes every per-table page from the added, modified and deleted tab controls before
        /// they are rebuilt.
        /// </summary>
        private void clearStatesTab()
        {
            foreach (var c in this.rowStatesTab.Select(rsC => rsC.Value))
                c.Controls.Clear();

            GC.Collect();
        }
        private void fillDbDataSet()
        {
            // Clearing the import disables the save button until a new file is read.
            importedDataSet = null;

            PDTLibrary.PDTWS.CMDWSXResponse resp = null;

            using (SecureWS ws = new SecureWS())
                resp = ws.IATablesGet(true, 0);

            // ShowError returning true is treated as success here and in every later call.
            if (this.ShowError(resp.ConvertResponse()))
            {
                this.dbDataSet = resp.DataSet;
                this.listBind(this.dbDataSet.Tables[0]);
            }
            else
            {
                this.trvResult.Nodes.Clear();
            }
        }
        /// <summary>
        /// With no argument this uses dsQueued, and it returns without changes when both are null.
        /// Each row state gets one page per table, so a dataset of 2 tables gives 6 pages, 2 in
        /// each of the 3 tab controls, each list showing only rows in that state.
        /// </summary>
        private void populateChanges(DataSet ds = null)
        {
            if (ds == null)
                ds = dsQueued;

            if (ds == null)
                return;

            // Clearing first stops pages from an earlier preview from building up beside the new
            // ones.
            clearStatesTab();

            foreach (var kRowState in rowStatesTab)
            {
                foreach (DataTable rsTable in ds.Tables)
                {
                    TCS.Desk.UI.Controls.TCSListView lv = new TCS.Desk.UI.Controls.TCSListView() { View = View.Details, Dock = DockStyle.Fill };
                    TabPage rsPage = new TabPage(rsTable.TableName) { Dock = DockStyle.Fill };
                    rsPage.Controls.Add(lv);
                    kRowState.Value.Controls.Add(rsPage);
                    this.listBind(rsTable, listView: lv, listViewColumns: this.GetListViewColumnBinderListFromDataTable(rsTable), rowState: kRowState.Key);
                }
            }
        }
        /// <summary>
        /// The steps of the import flow, each with its own button state.
        /// </summary>
        enum PageState { Default, ExportExcel, ImportExcel, ExportPEC, ConfirmedExport1, ConfirmedExport2 }
        private void changePageState(PageState state)
        {
            switch (state)
            {
                // Unknown states fall through to Default and disable every step.
                default:
                case PageState.Default:
                    this.tsbExportDb.Enabled = this.btnConfirmDbExport.Enabled = this.btnConfirmDbExport2.Enabled = false;
                    break;
                case PageState.ExportExcel:
                    this.tsbExportDb.Enabled = false;
                    this.btnConfirmDbExport.Enabled = true;
                    this.btnConfirmDbExport2.Enabled = false;
                    populateChanges();
                    tabControl1.SelectedTab = tbpgModifiedData;
                    break;
                case PageState.ImportExcel:
                    this.tsbExportDb.Enabled = true;
                    this.btnConfirmDbExport.Enabled = this.btnConfirmDbExport2.Enabled = false;
                    this.tabControl1.SelectedTab = this.tbpgImportData;
                    break;
                // Exporting the PEC document does not change which steps are enabled.
                case PageState.ExportPEC:
                    break;
                case PageState.ConfirmedExport1:
                    this.tsbExportDb.Enabled = false;
                    this.btnConfirmDbExport.Enabled = false;
                    this.btnConfirmDbExport2.Enabled = true;
                    break;
                case PageState.ConfirmedExport2:
                    this.tsbExportDb.Enabled = this.btnConfirmDbExport.Enabled = this.btnConfirmDbExport2.Enabled = false;
                    break;
            }
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.fillDbDataSet();
            this.changePageState(PageState.Default);
        }


        private void tsbImportExcel_Click(object sender, EventArgs e)
        {
            // Asking first matters because reading a new file replaces the imported data and the
            // preview built from it.
            if (importedDataSet != null)
            {
                DialogResult res;
                res = MessageBox.Show("Procedendo si perderanno le modifiche effettuate!"
                    , "Procedere?", MessageBoxButtons.YesNo);
                if (res == System.Windows.Forms.DialogResult.No)
                    return;
            }
            changePageState(PageState.Default);
            importedDataSet = null;
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.DefaultExt = "xml";
                d.SupportMultiDottedExtensions = false;
                DialogResult res;
                if ((res = d.ShowDialog()) == DialogResult.OK)
                {
                    filename = d.FileName;
                }

            }

            {
                if (!string.IsNullOrEmpty(filename))
                {
                    importedDataSet = new DataSet();
                    // DTD processing is prohibited and no resolver is set, so the file cannot pull
                    // in external entities or DTDs.
                    XmlReaderSettings xmlSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    try
                    {
                        using (XmlReader xmlReader = XmlReader.Create(filename, xmlSettings))
                            importedDataSet.ReadXml(xmlReader);
                    }
                    catch (Exception ex)
                    {
                        importedDataSet = null;
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    // The schema inferred from the file is shown as text in the Schema tab.
                    this.textBox1.Text = importedDataSet.GetXmlSchema();
                }
            }

            if (importedDataSet != null)
            {
                this.treeviewBind(_importedDataSet, 3);
                this.lvXmlTablesName.Items.Clear();
                // Imported table names are listed in alphabetical order.
                this.importedTablesName = this.importedDataSet.Tables.OfType<DataTable>().Select(dt => dt.TableName).OrderBy(dtName => dtName);
                foreach (string tn in this.importedTablesName)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = tn;
                    this.lvXmlTablesName.Items.Add(lvi);
                }
                this.lvXmlTablesName.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

                PDTLibrary.PDTWS.CMDWSXResponse resp = null;
                using (SecureWS ws = new SecureWS())
                    resp = ws.IATablesSchemaGet(string.Empty);

                this.lvDbTablesName.Items.Clear();
                if (!this.ShowError(resp.ConvertResponse()))
                    return;
                // Server table names come from the TableName column of the schema response. They
                // are shown with the prefix up to the first underscore stripped, the same way
                // mainTableNameImported is built, so the two lists can be compared.
                this.dbTablesName = resp.DataSet.Tables[0].Rows.OfType<DataRow>().Select<DataRow, string>(dr => dr["TableName"].ToString()).OrderBy(dr => dr);
                foreach (string dtn in this.dbTablesName)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = dtn.Substring(dtn.IndexOf('_') + 1);
                    this.lvDbTablesName.Items.Add(lvi);
                }
                this.lvDbTablesName.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            // This runs even when no file was read; tsbExportDb_Click then returns at once because
            // importedDataSet is null.
            changePageState(PageState.ImportExcel);
        }

        /// <summary>
        /// Needs both the server data and an import. A failed pre-processing call is reported but
        /// does not stop the step; a failed table reload does.
        /// </summary>
        private void tsbExportDb_Click(object sender, EventArgs e)
        {
            if (dbDataSet == null || importedDataSet == null)
                return;

            PDTLibrary.PDTWS.CMDWSXResponse resp = null;
            using (SecureWS ws = new SecureWS())
                base.ShowError(ws.ProcedureExecute("IAXCMDPreProcessing", "6000").ConvertResponse());
            using (SecureWS ws = new SecureWS())
                resp = ws.IATablesGet(false, 0);
            if (!base.ShowError(resp.ConvertResponse()))
                return;
            // Only the main table of each side is passed, matched through the current and previous
            // tax code columns; dsQueued then holds the reloaded server dataset, including the
            // updated table.
            DataSetUtils.UpdateDataSet(resp.DataSet.Tables[mainTableNameDb], importedDataSet.Tables[mainTableNameImported]
                                                       , compareColumnName, compareOldColumnName, deletedOnKey);
            dsQueued = resp.DataSet;
            // Moves to the preview step, which fills the change tabs from dsQueued and selects the
            // changes page.
            changePageState(PageState.ExportExcel);
        }

        /// <summary>
        /// When dsQueued is null the send and reload are skipped and the update uses the dbDataSet
        /// already held.
        /// </summary>
        private void btnConfirmDbExport_Click(object sender, EventArgs e)
        {
            if (dsQueued != null)
            {
                using (SecureWS ws = new SecureWS())
                {
                    // The queued members are sent first, then the server data is reloaded. If the
                    // send or the reload fails, the method stops before the data comparison.
                    if (!base.ShowError(ws.IADataSet(dsQueued, true, false, false).ConvertResponse()))
                        return;
                    TCS.Data.WS.Helpers.CMDWSXResponse getRes = ws.IATablesGet(true, 0).ConvertResponse();
                    if (!base.ShowError(getRes))
                        return;
                    this.dbDataSet = getRes.DataSet;
                }
            }

            // Applies the whole import to the server data, matching the main tables by the given
            // keys and dates by the given format; a non-empty return text is shown to the user.
            string retMsg = DataSetUtils.UpdateDataSet(dbDataSet, importedDataSet
                    , compareColumnName, mainTableNameDb, mainTableNameImported, refKeyDb, refKeyImport
                    , dateTimeConvertionFormat, dsToUpdate_deletedOnColumn);


            if (!String.IsNullOrEmpty(retMsg))
                MessageBox.Show(retMsg);

            changePageState(PageState.ConfirmedExport1);

            // Rebuilds the change tabs from dbDataSet so the rows this update added, changed or
            // deleted can be checked before the final send.
            populateChanges(dbDataSet);
        }

        /// <summary>
        /// Runs only after the user confirms the notification for dbDataSet. Errors from the send
        /// or the post-processing are shown but do not stop the next call, and the state moves to
        /// the end of the flow either way.
        /// </summary>
        private void btnConfirmDbExport2_Click(object sender, EventArgs e)
        {
            if (base.ShowNotificationConfirmation(this.dbDataSet))
            {
                using (SecureWS ws = new SecureWS())
                {
                    // The result of this first call is not checked, and it runs before the longer
                    // timeout is set.
                    ws.IADataSet(null, false, true, true);
                    ws.Timeout = 1800000; //Half An Hour
                    base.ShowError(ws.IADataSet(this.dbDataSet, false, true, false).ConvertResponse());
                    base.ShowError(ws.ProcedureExecute("IAXCMDPostProcessing", "6000").ConvertResponse());
                }
                changePageState(PageState.ConfirmedExport2);
            }
        }

        /// <summary>
        /// Exports the selected rows to Excel through the base form's export method.
        /// </summary>
        private void tsbExportPec_Click(object sender, EventArgs e)
        {
            this.ExportDataSetToExcel(exportSelected: true);
            changePageState(PageState.ExportPEC);
        }

        /// <summary>
        /// Sets the checked state of every item in the server data list to match this check box.
        /// </summary>
        private void chkSelDel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSelDel.Checked)
            {
                foreach (ListViewItem lvi in this.lvResult.Items)
                    lvi.Checked = true;
            }
            else
            {
                foreach (ListViewItem lvi in this.lvResult.Items)
                    lvi.Checked = false;
            }
        }
    }
}
