using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TCS.Desk.Data
{
    /// <summary>
    /// A look-up item shown in combo boxes and lists: its caption is what the user sees.
    /// </summary>
    public class CMDENUGeneric
    {
        public string Caption { get; set; }
        public string Description { get; set; }

        public CMDENUGeneric(string caption, string description)
        {
            Caption = caption;
            Description = description;
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    /// <summary>
    /// A look-up item keyed by a text code.
    /// </summary>
    public class CMDENUGenericCode : CMDENUGeneric
    {
        public string Code { get; set; }

        /// <summary>The "Tutti" entry: an empty code means no filter.</summary>
        public static CMDENUGenericCode AllItem
        {
            get { return new CMDENUGenericCode(string.Empty, "Tutti", "Tutti"); }
        }

        public CMDENUGenericCode(string code, string caption, string description)
            : base(caption, description)
        {
            Code = code;
        }

        /// <summary>The code of the selected item, or an empty string when none is selected.</summary>
        public static string GetSelectedCode(ComboBox comboBox)
        {
            CMDENUGenericCode item = comboBox.SelectedItem as CMDENUGenericCode;
            return item == null ? string.Empty : item.Code;
        }

        public static class Bindings
        {
            /// <summary>
            /// Adds one item for each row of the table; firstItem, when given, goes before them.
            /// </summary>
            public static void BindToList(IList items, DataTable table, string codeColumn, string captionColumn, string descriptionColumn, CMDENUGenericCode firstItem = null)
            {
                if (firstItem != null) items.Add(firstItem);
                foreach (DataRow row in table.Rows)
                    items.Add(new CMDENUGenericCode(row[codeColumn].ToString(), row[captionColumn].ToString(), row[descriptionColumn].ToString()));
            }

            public static int FindIndexByCode(IList items, string code)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    CMDENUGenericCode item = items[i] as CMDENUGenericCode;
                    if (item != null && item.Code == code) return i;
                }
                return -1;
            }

            public static CMDENUGenericCode FindByCode(IEnumerable<CMDENUGenericCode> items, string code)
            {
                return items.FirstOrDefault(i => i.Code == code);
            }
        }
    }

    /// <summary>
    /// A look-up item keyed by a number.
    /// </summary>
    public class CMDENUGenericId : CMDENUGeneric
    {
        public int Id { get; set; }

        /// <summary>The "Tutti" entry: id 0 means no filter.</summary>
        public static CMDENUGenericId AllItem
        {
            get { return new CMDENUGenericId(0, "Tutti", "Tutti"); }
        }

        public CMDENUGenericId(int id, string caption, string description)
            : base(caption, description)
        {
            Id = id;
        }

        public static class Bindings
        {
            public static void BindToList(IList items, DataTable table, string idColumn, string captionColumn, string descriptionColumn)
            {
                foreach (DataRow row in table.Rows)
                    items.Add(new CMDENUGenericId(Convert.ToInt32(row[idColumn]), row[captionColumn].ToString(), row[descriptionColumn].ToString()));
            }

            public static int FindIndexById(IList items, int id)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    CMDENUGenericId item = items[i] as CMDENUGenericId;
                    if (item != null && item.Id == id) return i;
                }
                return -1;
            }

            public static CMDENUGenericId FindById(IEnumerable<CMDENUGenericId> items, int id)
            {
                return items.FirstOrDefault(i => i.Id == id);
            }
        }
    }
}
