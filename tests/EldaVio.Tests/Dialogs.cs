using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EldaVio.Tests
{
    /// <summary>The message boxes and dialogs a form opens, answered as a user would.</summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Runs act; each message box that opens meanwhile is answered with the next of answers
        /// ("OK", "Yes", "No"), each other dialog is handled by dialog. Returns the messages shown.
        /// </summary>
        public static List<string> Answering(Action act, string[] answers, Action<Form> dialog = null)
        {
            List<string> shown = new List<string>();
            Queue<string> next = new Queue<string>(answers);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        shown.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        string answer = next.Count > 0 ? next.Dequeue() : "OK";
                        f.Controls.OfType<Button>().First(b => b.Text == answer || b.DialogResult.ToString() == answer || answer == "OK").PerformClick();
                    }
                    else if (f.Modal && dialog != null)
                        dialog(f);
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return shown;
        }
    }
}
