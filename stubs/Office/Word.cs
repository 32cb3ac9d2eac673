// Stand-in for the Word automation library (Microsoft.Office.Interop.Word), which needs Word
// installed. It opens nothing and shows no window: the wall's calls run and its area stays empty.
namespace Microsoft.Office.Interop.Word
{
    public class _Application
    {
        private Documents m_Documents = new Documents();

        public Documents Documents
        {
            get { return m_Documents; }
        }

        public Application Application
        {
            get { return (Application)this; }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Application : _Application
    {
        /// <summary>
        /// These only keep the value given, while in Word they set the window's title, visibility,
        /// size and place.
        /// </summary>
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
        public int Top { get; set; }
        public int Left { get; set; }

        public void Activate()
        {
        }

        /// <summary>
        /// Quit, like the ref overload above, does nothing here, while Word's closes the
        /// application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Documents
    {
        public Document Open(object FileName, object ConfirmConversions, object ReadOnly, object AddToRecentFiles,
            object PasswordDocument, object PasswordTemplate, object Revert, object WritePasswordDocument,
            object WritePasswordTemplate, object Format, object Encoding, object Visible, object OpenAndRepair,
            object DocumentDirection, object NoEncodingDialog, object XMLTransform)
        {
            return new Document();
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return new Document();
        }
    }

    public class Document
    {
        public void Activate()
        {
        }
    }
}
