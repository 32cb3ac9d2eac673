using System;
using System.Data;
using System.Windows.Forms;

namespace TCS.Desk.Code.Controls
{
    /// <summary>
    /// Binds one column of a DataTable to one column of a list: the header text and how each
    /// row's value becomes the cell text.
    /// </summary>
    /// <remarks>
    /// The binders that take a delegate take the title as object, so that a call with two null
    /// arguments, ("Id", null, null), picks the title/format binder.
    /// </remarks>
    public class ListViewColumnBinder
    {
        #region Fields
        private readonly string m_ColumnName;
        private readonly string m_Title;
        private readonly string m_Format;
        private readonly Func<object, string> m_ValueToText;
        private readonly Action<ListViewItem.ListViewSubItem, object> m_Action;
        private readonly Func<DataRow, string> m_RowToText;
        #endregion

        #region Constructors
        /// <summary>The value as text, under the given title (the column name when null); format is a
        /// .NET format ("dd/MM/yyyy") or a composite one ("{0: dd/MM/yyyy}").</summary>
        public ListViewColumnBinder(string columnName, string title = null, string format = null)
        {
            m_ColumnName = columnName;
            m_Title = title;
            m_Format = format;
        }

        /// <summary>The text is what valueToText returns for the value.</summary>
        public ListViewColumnBinder(string columnName, Func<object, string> valueToText)
            : this(columnName, null, valueToText)
        {
        }

        public ListViewColumnBinder(string columnName, object title, Func<object, string> valueToText)
        {
            m_ColumnName = columnName;
            m_Title = (string)title;
            m_ValueToText = valueToText;
        }

        /// <summary>action sets the cell (text and colours) from the value.</summary>
        public ListViewColumnBinder(string columnName, object title, Action<ListViewItem.ListViewSubItem, object> action)
        {
            m_ColumnName = columnName;
            m_Title = (string)title;
            m_Action = action;
        }

        /// <summary>The text is computed from the whole row.</summary>
        public ListViewColumnBinder(Func<DataRow, string> rowToText, string title)
        {
            m_RowToText = rowToText;
            m_Title = title;
        }
        #endregion

        #region Properties
        /// <summary>The DataTable column, or null for a binder computed from the whole row.</summary>
        public string ColumnName
        {
            get { return m_ColumnName; }
        }

        /// <summary>The header text: the title, else the column name.</summary>
        public string Title
        {
            get { return m_Title ?? m_ColumnName; }
        }
        #endregion

        #region Binding
        /// <summary>The value of the row's column; a deleted row gives its original value.</summary>
        public static object GetValue(DataRow row, string columnName)
        {
            return row.RowState == DataRowState.Deleted ? row[columnName, DataRowVersion.Original] : row[columnName];
        }

        /// <summary>Sets the cell of this column for the row.</summary>
        public void Bind(ListViewItem.ListViewSubItem subItem, DataRow row)
        {
            if (m_RowToText != null)
            {
                subItem.Text = m_RowToText(row);
                return;
            }
            object value = GetValue(row, m_ColumnName);
            if (m_Action != null)
                m_Action(subItem, value);
            else if (m_ValueToText != null)
                subItem.Text = m_ValueToText(value);
            else if (value == DBNull.Value)
                subItem.Text = string.Empty;
            else if (string.IsNullOrEmpty(m_Format))
                subItem.Text = value.ToString();
            else if (m_Format.Contains("{0"))
                subItem.Text = string.Format(m_Format, value);
            else
                subItem.Text = value is IFormattable ? ((IFormattable)value).ToString(m_Format, null) : value.ToString();
        }
        #endregion
    }
}
