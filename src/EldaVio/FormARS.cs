namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.Data;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// Links a speaker to a course, opened by FormARSBrowser: the user picks a speaker from the
    /// register, or enters a new one (saved in the register on OK), with the speaker's role and
    /// credits. OK writes the link into the record the browser handed over (Result Ok); the
    /// browser saves it.
    /// </summary>
    public class FormARS : FormDetail
    {
        #region Fields
        private readonly int m_IdCorso;
        internal ComboBox cbRelatore;
        internal TextBox txtCognome;
        internal TextBox txtNome;
        internal TextBox txtEmail;
        internal NumericUpDown numTipoRelatore;
        internal NumericUpDown numCrediti;
        internal Button buttonOk;
        internal Button buttonCancel;
        #endregion

        #region Properties
        private CMDARS m_Entity
        {
            get { return (CMDARS)Entity; }
        }

        private bool NuovoRelatore
        {
            get { return cbRelatore.SelectedIndex <= 0; }
        }
        #endregion

        #region Constructors
        /// <summary>id: the link's id (0 for a new one); idCorso: the course the speaker is linked to.</summary>
        public FormARS(ref CMDARS associazione, CMDGUIFormMode mode, int id, int idCorso)
            : base(mode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);
            cbRelatore.SelectedIndexChanged += new EventHandler(cbRelatore_SelectedIndexChanged);

            m_IdCorso = idCorso;
            cbRelatore.Items.Add(new CMDENUGenericId(0, "(nuovo relatore)", string.Empty));
            foreach (DataRow row in CMDCommon.ANRGet(0, string.Empty, string.Empty).Rows)
                cbRelatore.Items.Add(new CMDENUGenericId((int)row["Id"], row["Cognome"] + " " + row["Nome"], row["Email"].ToString()));

            Entity = associazione;
            this.Text = "Associa Relatore al Corso";
            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            cbRelatore.SelectedIndex = Math.Max(0, CMDENUGenericId.Bindings.FindIndexById(cbRelatore.Items, m_Entity.IdRelatore));
            numTipoRelatore.Value = Math.Min(numTipoRelatore.Maximum, Math.Max(0, m_Entity.TipoRelatore));
            numCrediti.Value = Math.Min(numCrediti.Maximum, Math.Max(0, m_Entity.Crediti));
            cbRelatore_SelectedIndexChanged(cbRelatore, EventArgs.Empty);
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            m_Entity.IdCorso = m_IdCorso;
            m_Entity.IdRelatore = ((CMDENUGenericId)cbRelatore.SelectedItem).Id;
            m_Entity.TipoRelatore = (int)numTipoRelatore.Value;
            m_Entity.Crediti = (int)numCrediti.Value;
        }

        /// <summary>A new speaker needs surname and name; a speaker is linked to a course once.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (NuovoRelatore)
            {
                if (txtCognome.Text.Trim().Length == 0)
                    errorsValidationMessages.Add(txtCognome, "Inserire il cognome del relatore");
                if (txtNome.Text.Trim().Length == 0)
                    errorsValidationMessages.Add(txtNome, "Inserire il nome del relatore");
                if (txtEmail.Text.Trim().Length > 0 && !TCS.Lib.Data.Validation.Email.Check(txtEmail.Text.Trim()))
                    errorsValidationMessages.Add(txtEmail, "Email non valida");
            }
            else if (CMDCommon.ARSGet(0, m_IdCorso, ((CMDENUGenericId)cbRelatore.SelectedItem).Id, string.Empty, 0).Rows.Count > 0)
                errorsValidationMessages.Add(cbRelatore, "Il relatore è già associato al corso");
        }
        #endregion

        #region Event handlers
        private void cbRelatore_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtCognome.Enabled = txtNome.Enabled = txtEmail.Enabled = NuovoRelatore;
        }

        /// <summary>A new speaker is saved in the register first, then the link is written.</summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            if (NuovoRelatore)
            {
                CMDANR anr = new CMDANR();
                anr.Cognome = txtCognome.Text.Trim();
                anr.Nome = txtNome.Text.Trim();
                anr.Email = txtEmail.Text.Trim();
                if (!anr.Save())
                {
                    MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", anr.LastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                CMDENUGenericId item = new CMDENUGenericId(anr.Id, anr.Cognome + " " + anr.Nome, anr.Email);
                cbRelatore.Items.Add(item);
                cbRelatore.SelectedItem = item;
            }
            ControlsToData();
            Result = CMDGUIFormResult.Ok;
            Close();
        }
        #endregion

        #region Layout
        private int m_NextRowTop = 12;

        private TextBox AddField(string caption)
        {
            TextBox box = new TextBox();
            box.Size = new Size(340, 21);
            AddRow(caption, box);
            return box;
        }

        // Each field goes on its own row: the caption on the left, the control beside it.
        private void AddRow(string caption, Control control)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new Point(12, m_NextRowTop + 3);
            control.Location = new Point(160, m_NextRowTop);
            this.Controls.Add(label);
            this.Controls.Add(control);
            m_NextRowTop += 27;
        }

        private void InitializeComponent()
        {
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.cbRelatore = new ComboBox();
            this.numTipoRelatore = new NumericUpDown();
            this.numCrediti = new NumericUpDown();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.cbRelatore.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRelatore.Size = new Size(340, 21);
            this.AddRow("Relatore", this.cbRelatore);
            this.txtCognome = this.AddField("Cognome");
            this.txtNome = this.AddField("Nome");
            this.txtEmail = this.AddField("Email");
            this.numTipoRelatore.Maximum = 99;
            this.AddRow("Tipo relatore", this.numTipoRelatore);
            this.numCrediti.Maximum = 1000;
            this.AddRow("Crediti", this.numCrediti);
            // 
            // buttonOk, buttonCancel
            // 
            this.buttonOk.Text = "OK";
            this.buttonOk.Location = new Point(344, m_NextRowTop + 12);
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.Location = new Point(425, m_NextRowTop + 12);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            // 
            // FormARS
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(520, m_NextRowTop + 48);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormARS";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
