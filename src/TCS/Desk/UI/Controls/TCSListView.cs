using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TCS.Desk.UI.Controls
{
    /// <summary>
    /// The result list of the browsers: a ListView whose rows carry the record id in their first
    /// cell, and whose content can be copied as text.
    /// </summary>
    public class TCSListView : ListView
    {
        private bool m_HadSelection;

        #region Properties
        /// <summary>When false a column cannot be narrowed to nothing, so none can be hidden.</summary>
        public bool CanDisableColumns { get; set; }
        #endregion

        #region Methods
        /// <summary>The headers and every row, cells separated by tabs and rows by new lines.</summary>
        public string getBuffer()
        {
            StringBuilder buffer = new StringBuilder();
            buffer.AppendLine(string.Join("\t", Columns.Cast<ColumnHeader>().Select(c => c.Text)));
            foreach (ListViewItem item in Items)
                buffer.AppendLine(string.Join("\t", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
            return buffer.ToString();
        }

        /// <summary>
        /// Raises SelectedIndexChanged when the selected rows were removed with the items (Windows
        /// raises it while the items are cleared, Mono does not), so that the forms disable what
        /// needs a selection.
        /// </summary>
        internal void NotifyItemsReplaced()
        {
            if (m_HadSelection && SelectedItems.Count == 0)
                OnSelectedIndexChanged(System.EventArgs.Empty);
        }
        #endregion

        #region Overrides
        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            m_HadSelection = SelectedItems.Count > 0;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            if (!CanDisableColumns && e.NewWidth <= 0)
                e.Cancel = true;
            base.OnColumnWidthChanging(e);
        }

        // The designers set OwnerDraw; the list is drawn as a plain one.
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }
        #endregion
    }
}
