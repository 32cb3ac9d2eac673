/*
 * Writes an error to the trace log, then shows it in a modal error box; callers share the one
 * instance behind Instance.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TCS.Desk.Code.Utils
{
    /// <summary>
    /// Reports errors to the user and to the trace log.
    /// </summary>
    public class LogUtils
    {
        private static readonly LogUtils m_Instance = new LogUtils();

        public static LogUtils Instance
        {
            get { return m_Instance; }
        }

        public void ReportError(string message, string caption)
        {
            Trace.TraceError(message);
            MessageBox.Show(message, caption ?? "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ReportError(Exception ex)
        {
            // Only the exception's message is logged and shown, captioned "Errore".
            ReportError(ex.Message, "Errore");
        }
    }
}
