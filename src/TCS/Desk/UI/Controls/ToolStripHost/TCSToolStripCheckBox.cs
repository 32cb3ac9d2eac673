/*
 * Hosts a CheckBox on a tool strip and re-raises its check changes from the host item, exposing
 * Checked straight through.
 */
using System;
using System.Windows.Forms;

namespace TCS.Desk.UI.Controls.ToolStripHost
{
    /// <summary>A check box on a tool bar.</summary>
    public class TCSToolStripCheckBox : ToolStripControlHost
    {
        public event EventHandler CheckedChanged;

        public TCSToolStripCheckBox()
            : base(new CheckBox())
        {
            CheckBox.BackColor = System.Drawing.Color.Transparent;
            // Handlers receive this item as sender, not the inner CheckBox; without subscribers
            // nothing is raised.
            CheckBox.CheckedChanged += (s, e) => { if (CheckedChanged != null) CheckedChanged(this, e); };
        }

        public CheckBox CheckBox
        {
            get { return (CheckBox)Control; }
        }

        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }
    }
}
