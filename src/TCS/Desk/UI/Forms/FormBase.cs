using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TCS.Desk.Code.Enums;

namespace TCS.Desk.UI.Forms
{
    /// <summary>
    /// The base of every form: it tells its opener how it was closed.
    /// </summary>
    public class FormBase : Form
    {
        public FormBase()
        {
        }

        #region Properties
        /// <summary>How the form was closed; Undefined until it is.</summary>
        public CMDGUIFormResult Result { get; protected set; }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the PDF to a file in the temporary folder and opens it with the program the
        /// system uses for PDF files, from which the user prints it.
        /// </summary>
        protected void PrintAndOpenFile(byte[] pdf)
        {
            string path = Path.Combine(Path.GetTempPath(), string.Format("{0}_{1:yyyyMMddHHmmssfff}.pdf", Name, DateTime.Now));
            File.WriteAllBytes(path, pdf);
            OpenFile(path);
        }

        /// <summary>
        /// Opens a document or an address with the program the system uses for it. Mono hands
        /// neither to that program: on Linux the desktop's opener opens it, the Windows path's
        /// backslashes made slashes.
        /// </summary>
        public static void OpenFile(string path)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + path.Replace('\\', '/') + "\"");
            else
                Process.Start(path);
        }
        #endregion
    }
}
