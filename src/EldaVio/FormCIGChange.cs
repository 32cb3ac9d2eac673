/*
 * Asks for a replacement CIG beside the current one, which is shown read-only, and checks it. It
 * then sends the old and new CIG, with the operator's user name, to the web service and shows the
 * service's reply in lblEsito. The constructor keeps the trimmed current CIG in m_CIG, which both
 * the validation and the call read. After one call the Aggiorna button is disabled, leaving only
 * Chiudi.
 */
namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Data;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// "Aggiorna CIG": puts a new CIG in place of the tender's, on every tender row and card that
    /// carries it (the tender, its act, the published copies). FormGare reloads the card afterwards.
    /// </summary>
    public class FormCIGChange : FormDetail
    {
        #region Variabili di Istanza
        /// <summary>
        /// Trimmed current CIG, empty when null was passed. In that case validation only rejects an
        /// empty new CIG, since a non-empty one never equals it.
        /// </summary>
        private readonly string m_CIG;

        internal TextBox txtCIG;
        internal TextBox txtNuovoCIG;
        internal Button buttonOk;
        internal Button buttonCancel;
        internal Label lblEsito;
        #endregion

        #region Costruttori
        public FormCIGChange(CMDDATMessageSpooler entity, string cig)
            : base(CMDGUIFormMode.Edit)
        {
            InitializeComponent();
            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);
            Entity = entity;
            m_CIG = (cig ?? "").Trim();
            txtCIG.Text = m_CIG;
        }
        #endregion

        #region Data
        /// <summary>The new CIG must be given and differ from the current one.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            string nuovo = txtNuovoCIG.Text.Trim();
            if (nuovo.Length == 0)
                errorsValidationMessages.Add(txtNuovoCIG, "Inserire il nuovo CIG");
            else if (nuovo.ToUpper() == m_CIG.ToUpper())
                errorsValidationMessages.Add(txtNuovoCIG, "Il nuovo CIG è uguale a quello attuale");
        }
        #endregion

        #region Eventi
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            using (SecureWS ws = new SecureWS())
                lblEsito.Text = ws.Temis_CIGChange(m_CIG, txtNuovoCIG.Text.Trim().ToUpper(), Program.Operator.UserName);
            // Result becomes OK whatever text the service returned.
            Result = CMDGUIFormResult.OK;
            buttonOk.Enabled = false;
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            Label label1 = new Label();
            Label label2 = new Label();
            this.txtCIG = new TextBox();
            this.txtNuovoCIG = new TextBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.lblEsito = new Label();
            this.SuspendLayout();
            label1.Text = "CIG attuale";
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            this.txtCIG.Location = new Point(120, 12);
            this.txtCIG.Size = new Size(200, 21);
            this.txtCIG.ReadOnly = true;
            label2.Text = "Nuovo CIG";
            label2.AutoSize = true;
            label2.Location = new Point(12, 42);
            this.txtNuovoCIG.Location = new Point(120, 39);
            this.txtNuovoCIG.Size = new Size(200, 21);
            this.buttonOk.Text = "Aggiorna";
            this.buttonOk.Location = new Point(164, 72);
            this.buttonCancel.Text = "Chiudi";
            this.buttonCancel.Location = new Point(245, 72);
            this.lblEsito.AutoSize = true;
            this.lblEsito.Location = new Point(12, 106);
            this.Controls.AddRange(new Control[] { label1, this.txtCIG, label2, this.txtNuovoCIG, this.buttonOk, this.buttonCancel, this.lblEsito });
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(420, 132);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCIGChange";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Aggiorna CIG";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
