using System.Windows.Forms;

namespace TCS.Desk.Code.Extensions
{
    /// <summary>
    /// Helpers on controls.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Enables or disables the controls inside a container; the container itself stays as it
        /// is, so its caption keeps its colour.
        /// </summary>
        public static void ChangeEnabledState(this Control c, bool enabled)
        {
            foreach (Control child in c.Controls)
                child.Enabled = enabled;
        }
    }
}
