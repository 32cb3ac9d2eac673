using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EldaVio.Tests
{
    /// <summary>
    /// Forms driven as a user would: their fields read, their handlers pressed, the cards FormMain
    /// opens, and the message boxes and dialogs they open answered.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>The form's field of that name, declared by its class or one of its bases.</summary>
        public static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>Runs the form's event handler as its control does.</summary>
        public static void Click(object form, string handler, EventArgs args = null)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, args ?? EventArgs.Empty });
        }

        /// <summary>Runs the form's method of that name with these arguments.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>The card FormMain opens for a record of the section (node).</summary>
        public static T CardOf<T>(string node, PDTLibrary.Model.CMDDATMessageSpooler message, TCS.Desk.Code.Enums.CMDGUIFormMode mode, string text)
        {
            return (T)typeof(FormMain).GetMethod("Card", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { PDTLibrary.Model.CMDCommon.TreeViewCardGet(node), message, mode, Convert.ToInt32(node) + 1000, text });
        }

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
