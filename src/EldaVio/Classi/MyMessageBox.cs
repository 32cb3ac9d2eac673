using System.Windows.Forms;

namespace EldaVio.Classi
{
    public class MyMessageBox
    {
        /// <summary>
        /// Shows an information message with its caption and one OK button.
        /// </summary>
        public static DialogResult Show(string Text, string Caption)
        {
            return MessageBox.Show(Text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
