namespace EldaVio
{
    using System.Drawing;
    using System.Windows.Forms;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The layout the program's own record cards share: each field on its own row, the caption
    /// on the left and the control beside it, and OK and Annulla under the last row.
    /// </summary>
    public abstract class FormCard : FormDetail
    {
        #region Fields
        /// <summary>Where the next row goes.</summary>
        protected int m_NextRowTop = 12;
        private readonly int m_FieldsLeft;
        #endregion

        #region Constructors
        /// <summary>fieldsLeft: where the controls of the rows start.</summary>
        protected FormCard(CMDGUIFormMode mode, int fieldsLeft = 160)
            : base(mode)
        {
            m_FieldsLeft = fieldsLeft;
        }
        #endregion

        #region Layout
        protected TextBox AddField(string caption)
        {
            TextBox box = new TextBox();
            box.Size = new Size(340, 21);
            AddRow(caption, box);
            return box;
        }

        protected void AddRow(string caption, Control control)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new Point(12, m_NextRowTop + 3);
            control.Location = new Point(m_FieldsLeft, m_NextRowTop);
            this.Controls.Add(label);
            this.Controls.Add(control);
            m_NextRowTop += RowHeight(control);
        }

        /// <summary>How far a row moves the next one down.</summary>
        protected virtual int RowHeight(Control control)
        {
            return 27;
        }

        /// <summary>
        /// Puts the confirm and cancel buttons at the right, gap under the last row, and makes the
        /// card a fixed dialog width wide around them.
        /// </summary>
        protected void AddButtons(Button buttonOk, Button buttonCancel, string okText = "OK", string cancelText = "Annulla", int width = 520, int gap = 12)
        {
            buttonOk.Text = okText;
            buttonOk.Location = new Point(width - 176, m_NextRowTop + gap);
            buttonCancel.Text = cancelText;
            buttonCancel.Location = new Point(width - 95, m_NextRowTop + gap);
            this.Controls.Add(buttonOk);
            this.Controls.Add(buttonCancel);
            this.AcceptButton = buttonOk;
            this.CancelButton = buttonCancel;
            this.ClientSize = new Size(width, m_NextRowTop + gap + 36);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterParent;
        }
        #endregion
    }
}
