using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using TCS.Data.Model;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.UI.Controls;
using TCS.Desk.UI.Controls.ToolStripHost;
using Excel = Microsoft.Office.Interop.Excel;

namespace TCS.Desk.UI.Forms
{
    /// <summary>
    /// The base of the browsers: a form that searches records, lists them in ListResult (one row
    /// per record, the record id in the first cell) and acts on the selected or checked ones.
    /// A browser gives its list, its columns and its query (Search, which fills dtDb and calls
    /// listBind); the toolbar and search fields are its own.
    /// </summary>
    public class FormBrowser : FormBase
    {
        #region Fields
        private readonly CMDGUIFormMode m_Mode;

        /// <summary>The rows of the last search.</summary>
        protected DataTable dtDb;

        // What was last bound into ListResult: the export reads it, and the paging selector binds
        // it again on another page.
        private DataTable m_BoundTable;
        private Action m_BindAgain;
        private bool m_PagingHooked;
        private bool m_Binding;
        #endregion

        #region Constructors
        public FormBrowser()
            : this(CMDGUIFormMode.Edit)
        {
        }

        public FormBrowser(CMDGUIFormMode mode)
        {
            m_Mode = mode;
        }
        #endregion

        #region Properties
        /// <summary>The mode the browser was opened in (Select: to pick a record).</summary>
        public CMDGUIFormMode Mode
        {
            get { return m_Mode; }
        }

        /// <summary>The list the records are shown in.</summary>
        public virtual TCSListView ListResult
        {
            get { return null; }
        }

        /// <summary>The columns of ListResult after the id.</summary>
        public virtual IEnumerable<ListViewColumnBinder> ListColumns
        {
            get { return Enumerable.Empty<ListViewColumnBinder>(); }
        }

        /// <summary>The tree treeviewBind fills, for browsers that have one.</summary>
        public virtual TreeView TreeResult
        {
            get { return null; }
        }

        /// <summary>The page chooser of a long list, for browsers that have one.</summary>
        public virtual TCSToolStripPagingSelector PagingSelector
        {
            get { return null; }
        }

        /// <summary>The id of the selected row, or -1 when no row is selected.</summary>
        public int ListResult_SelectedRowId
        {
            get { return ListResult.SelectedItems.Count == 0 ? -1 : ItemId(ListResult.SelectedItems[0]); }
        }

        /// <summary>The ids of the selected rows.</summary>
        public IEnumerable<int> ListResult_SelectedId
        {
            get { return ListResult.SelectedItems.Cast<ListViewItem>().Select(ItemId).ToList(); }
        }

        /// <summary>The ids of the checked rows.</summary>
        public IEnumerable<int> ListResult_CheckedId
        {
            get { return ListResult.CheckedItems.Cast<ListViewItem>().Select(ItemId).ToList(); }
        }
        #endregion

        #region Search and binding
        /// <summary>
        /// Runs the browser's query and lists its rows. showLastSearchData repeats the last filter
        /// instead of reading the search fields; refreshOnly marks a reload after a change.
        /// </summary>
        public virtual void Search(bool showLastSearchData, bool refreshOnly = false)
        {
        }

        /// <summary>
        /// Lists the rows of dt in listView (ListResult when null) with listViewColumns (ListColumns
        /// when null). Each item's text is the row's key (keyColumn, else "Id", else the first
        /// column) and its cells follow the binders; a binder of the key column only gives the
        /// first header. rowFilter and sort are DataTable.Select expressions; rowState keeps only
        /// the rows in that state; a row is listed only if every filter condition holds. The
        /// columns are made on the first bind; the items are replaced each time.
        /// </summary>
        protected void listBind(DataTable dt, string keyColumn = null, string rowFilter = null, string sort = null,
            TCSListView listView = null, IEnumerable<ListViewColumnBinder> listViewColumns = null,
            DataRowState? rowState = null, IEnumerable<Func<DataRow, bool>> filterConditions = null)
        {
            TCSListView lv = listView ?? ListResult;
            string key = keyColumn ?? (dt.Columns.Contains("Id") ? "Id" : dt.Columns[0].ColumnName);
            List<ListViewColumnBinder> binders = (listViewColumns ?? ListColumns).ToList();
            ListViewColumnBinder keyBinder = binders.FirstOrDefault(b => string.Equals(b.ColumnName, key, StringComparison.OrdinalIgnoreCase));
            binders.Remove(keyBinder);

            IEnumerable<DataRow> rows = rowFilter == null && sort == null ? dt.Rows.Cast<DataRow>() : dt.Select(rowFilter, sort);
            if (rowState.HasValue)
                rows = rows.Where(r => r.RowState == rowState.Value);
            if (filterConditions != null)
                rows = rows.Where(r => filterConditions.All(condition => condition(r)));
            List<DataRow> list = rows.ToList();

            if (lv == ListResult)
            {
                m_BoundTable = dt;
                TCSToolStripPagingSelector pager = PagingSelector;
                if (pager != null)
                {
                    m_BindAgain = () => listBind(dt, keyColumn, rowFilter, sort, listView, listViewColumns, rowState, filterConditions);
                    if (!m_PagingHooked)
                    {
                        pager.PageChanged += (s, e) => { if (!m_Binding) m_BindAgain(); };
                        m_PagingHooked = true;
                    }
                    m_Binding = true;
                    pager.RowCount = list.Count;
                    m_Binding = false;
                    list = list.Skip((pager.Page - 1) * pager.PageSize).Take(pager.PageSize).ToList();
                }
            }

            lv.BeginUpdate();
            try
            {
                if (lv.Columns.Count == 0)
                {
                    lv.Columns.Add(keyBinder == null ? key : keyBinder.Title);
                    foreach (ListViewColumnBinder binder in binders)
                        lv.Columns.Add(binder.Title);
                }
                lv.Items.Clear();
                foreach (DataRow row in list)
                {
                    ListViewItem item = new ListViewItem(ListViewColumnBinder.GetValue(row, key).ToString());
                    foreach (ListViewColumnBinder binder in binders)
                        binder.Bind(item.SubItems.Add(string.Empty), row);
                    lv.Items.Add(item);
                }
            }
            finally
            {
                lv.EndUpdate();
            }
            lv.NotifyItemsReplaced();
        }

        /// <summary>One binder for each column of the table, titled with the column name.</summary>
        protected IEnumerable<ListViewColumnBinder> GetListViewColumnBinderListFromDataTable(DataTable dt)
        {
            return dt.Columns.Cast<DataColumn>().Select(c => new ListViewColumnBinder(c.ColumnName)).ToList();
        }

        /// <summary>
        /// Shows the DataSet in TreeResult: a node for each table; below depth 2 a node for each
        /// row (its first value); below depth 3 a node for each value ("column: value").
        /// </summary>
        protected void treeviewBind(DataSet ds, int depth)
        {
            TreeView tree = TreeResult;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (DataTable table in ds.Tables)
            {
                TreeNode tableNode = tree.Nodes.Add(string.Format("{0} ({1})", table.TableName, table.Rows.Count));
                if (depth < 2) continue;
                foreach (DataRow row in table.Rows)
                {
                    TreeNode rowNode = tableNode.Nodes.Add(table.Columns.Count == 0 ? string.Empty : row[0].ToString());
                    if (depth < 3) continue;
                    foreach (DataColumn column in table.Columns)
                        rowNode.Nodes.Add(column.ColumnName + ": " + row[column]);
                }
            }
            tree.EndUpdate();
        }

        private static int ItemId(ListViewItem item)
        {
            return int.Parse(item.Text);
        }
        #endregion

        #region Actions
        /// <summary>Saves the record and tells the user how it went; true when saved.</summary>
        protected bool SaveAndShowAlert(ICMD entity)
        {
            if (entity.Save())
            {
                MessageBox.Show("Record salvato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", entity.LastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// Moves the records of ids to the state chosen in combo, after the user confirms:
        /// getChangedEntityOrNull gives each record with its new state, or null when it is already
        /// in it, and each one given is saved. The list is then reloaded and the combo cleared.
        /// True when every record was saved. With no record the user is told so, unless the combo
        /// was set while the browser was being built (it is not shown yet).
        /// </summary>
        protected bool ChangeEntitiesStateByCombo<TEntity, TKey>(ComboBox combo, string newStateCaption, IEnumerable<TKey> ids, Func<TKey, TEntity> getChangedEntityOrNull)
            where TEntity : class, ICMD
        {
            List<TKey> keys = ids.ToList();
            bool saved = false;
            if (keys.Count == 0)
            {
                if (Visible)
                    MessageBox.Show("Nessun record selezionato.", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (MessageBox.Show(string.Format("Confermi il passaggio allo stato \"{0}\" di {1} record?", newStateCaption, keys.Count),
                "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                StringBuilder errors = new StringBuilder();
                foreach (TKey id in keys)
                {
                    TEntity entity = getChangedEntityOrNull(id);
                    if (entity != null && !entity.Save())
                        errors.AppendFormat("{0}: {1}\n", id, entity.LastError);
                }
                saved = errors.Length == 0;
                if (!saved)
                    MessageBox.Show("Errore in fase di salvataggio.\n" + errors + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Search(true, true);
            }
            combo.SelectedIndex = -1;
            return saved;
        }

        /// <summary>
        /// Writes the rows (dt, else those last listed; with exportSelected only the checked ones)
        /// to an Excel workbook, a header row of the column names first, and opens it in Excel.
        /// </summary>
        protected void ExportDataSetToExcel(DataTable dt = null, bool exportSelected = false)
        {
            DataTable table = dt ?? m_BoundTable;
            IEnumerable<DataRow> rows = table.Rows.Cast<DataRow>();
            if (exportSelected)
            {
                HashSet<string> keys = new HashSet<string>(ListResult.CheckedItems.Cast<ListViewItem>().Select(i => i.Text));
                string key = table.Columns.Contains("Id") ? "Id" : table.Columns[0].ColumnName;
                rows = rows.Where(r => keys.Contains(r[key].ToString()));
            }

            string path = Path.Combine(Path.GetTempPath(), string.Format("{0}_{1:yyyyMMddHHmmssfff}.xlsx", Name, DateTime.Now));
            using (XLWorkbook book = new XLWorkbook())
            {
                IXLWorksheet sheet = book.AddWorksheet("Dati");
                for (int c = 0; c < table.Columns.Count; c++)
                    sheet.Cell(1, c + 1).Value = table.Columns[c].ColumnName;
                int r = 2;
                foreach (DataRow row in rows)
                {
                    for (int c = 0; c < table.Columns.Count; c++)
                        sheet.Cell(r, c + 1).Value = row.IsNull(c) ? string.Empty : row[c];
                    r++;
                }
                book.SaveAs(path);
            }

            Excel.Application excel = new Excel.Application();
            excel.Workbooks.Open(path);
            excel.Visible = true;
        }

        /// <summary>Opens the page in the web browser, from which the user prints it.</summary>
        protected void PrintToWebBrowser(string html)
        {
            string path = Path.Combine(Path.GetTempPath(), string.Format("{0}_{1:yyyyMMddHHmmssfff}.html", Name, DateTime.Now));
            File.WriteAllText(path, html, Encoding.UTF8);
            OpenFile(path);
        }

        /// <summary>True when the service answered without error; otherwise shows the error.</summary>
        protected bool ShowError(TCS.Data.WS.Helpers.CMDWSXResponse response)
        {
            if (response.ErrorCode == 0)
                return true;
            MessageBox.Show(string.Format("Errore {0}:\n{1}", response.ErrorCode, response.ErrorDescription), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>Lists the rows added, changed and deleted in each table and asks whether to send them.</summary>
        protected bool ShowNotificationConfirmation(DataSet ds)
        {
            StringBuilder message = new StringBuilder("Verranno inviate le seguenti modifiche:\n");
            foreach (DataTable table in ds.Tables)
            {
                List<DataRow> rows = table.Rows.Cast<DataRow>().ToList();
                message.AppendFormat("{0}: {1} nuovi, {2} modificati, {3} cancellati\n", table.TableName,
                    rows.Count(r => r.RowState == DataRowState.Added),
                    rows.Count(r => r.RowState == DataRowState.Modified),
                    rows.Count(r => r.RowState == DataRowState.Deleted));
            }
            message.Append("\nProcedere?");
            return MessageBox.Show(message.ToString(), "Conferma", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        #endregion

        #region Event handlers
        /// <summary>Searches with the filter in the search fields.</summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Search(false);
        }

        /// <summary>Enter in a search field searches.</summary>
        protected void filterTextes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter) return;
            e.Handled = true;
            Search(false);
        }

        /// <summary>Closes the browser without choosing a record.</summary>
        protected void tsbExit_Click(object sender, EventArgs e)
        {
            Result = CMDGUIFormResult.Cancel;
            Close();
        }
        #endregion
    }
}
