/*
 * Fills WinForms combo boxes with lookup data fetched through CMDCommon and reads the chosen item
 * back. Each single-box overload wraps the box in an array and calls the array overload, so the
 * lookup query runs once however many boxes are filled. Every box is cleared before filling, then
 * given a starting selection when there is one. Two application names are read once from CMDCommon
 * settings keys when the class is first used.
 */
using System.Windows.Forms;
using System.Data;
using TCS.Desk.Data;
using PDTLibrary.Model;

namespace EldaVio.Code
{
    public static class DataHelper
    {
        public static readonly string applicationName = CMDCommon.Getkey("ApplicationName");
        public static readonly string applicationNameInfo = CMDCommon.Getkey("ApplicationNameInfo");
        public static void PopulateComboBox_Provincia(ComboBox comboBox, string codeRegione = null)
        {
            PopulateComboBox_Provincia(new ComboBox[] { comboBox }, codeRegione);
        }

        public static void PopulateComboBox_Provincia(ComboBox[] comboBoxes, string codeRegione = null)
        {
            // A null region code is sent as an empty string.
            var dataTable = CMDCommon.ProvinciaGet(
                0,
                codeRegione == null ? string.Empty : codeRegione,
                string.Empty);

            foreach (var comboBox in comboBoxes)
            {
                comboBox.Items.Clear();
                // Items are bound from the table's Id, Descrizione and Regione columns.
                TCS.Desk.Data.CMDENUGenericCode.Bindings.BindToList(
                    comboBox.Items,
                    dataTable,
                    "Id",
                    "Descrizione",
                    "Regione",
                    null);
                // The first province is selected only if any were bound; an empty table leaves the
                // box with no selection.
                if (comboBox.Items.Count > 0) comboBox.SelectedIndex = 0;
            }
        }

        public static void PopulateComboBox_StatoIscrizione(
            ComboBox comboBox,
            int? selectIndex = 0)
        {
            PopulateComboBox_StatoIscrizione(new ComboBox[] { comboBox }, selectIndex);
        }

        public static void PopulateComboBox_StatoIscrizione(
            ComboBox[] comboBoxes,
            int? selectIndex = 0)
        {
            var dataTable = CMDCommon.ATIStatoIscrizioneGet(string.Empty, string.Empty);

            foreach (var comboBox in comboBoxes)
            {
                comboBox.Items.Clear();
                foreach (DataRow r in dataTable.Rows)
                    comboBox.Items.Add(new TCS.Desk.Data.CMDENUGenericCode(r["ATI_ID"].ToString(), r["ATI_DESCRIZIONE"].ToString(), r["ATI_ID"].ToString()));
                // A null selectIndex leaves nothing selected, and an index past the end, such as 3
                // with three states, is ignored instead of throwing.
                if (selectIndex != null)
                    if (comboBox.Items.Count > selectIndex)
                        comboBox.SelectedIndex = (int)selectIndex;
            }
        }

        /// <summary>
        /// Returns true only when the selected item is a CMDENUGenericCode whose Code is "2". With
        /// no selection the member access throws, and with another item type the cast throws;
        /// either exception is swallowed and false is returned.
        /// </summary>
        public static bool PopulateComboBox_StatoIscrizioneAnnullato(ComboBox comboBox)
        {
            try
            {
                return ((TCS.Desk.Data.CMDENUGenericCode)comboBox.SelectedItem).Code == "2";
            }
            catch
            {
            }
            return false;
        }
    }
}
