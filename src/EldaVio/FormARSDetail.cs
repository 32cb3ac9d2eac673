namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The record of a speaker linked to a course, opened by FormARSBrowser on the link's id:
    /// the speaker's register data and, for this course, role and credits. OK checks and saves
    /// both (Result Ok); the browser then reloads its list.
    /// </summary>
    public class FormARSDetail : FormDetail
    {
        #region Fields
        private readonly CMDARS m_Associazione;
        internal TextBox txtCognome;
        internal TextBox txtNome;
        internal TextBox txtCodiceFiscale;
        internal TextBox txtEmail;
        internal TextBox txtTelefono;
        internal NumericUpDown numTipoRelatore;
        internal NumericUpDown numCrediti;
        internal Button buttonOk;
        internal Button buttonCancel;
        private Label lblId;
        #endregion

        #region Properties
        private CMDANR m_Entity
        {
            get { return (CMDANR)Entity; }
        }
        #endregion

        #region Constructors
        /// <summary>associazione is loaded with the link idAssociazione; its speaker is the record shown.</summary>
        public FormARSDetail(ref CMDARS associazione, CMDGUIFormMode mode, int idAssociazione)
            : base(mode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            associazione.Load(idAssociazione);
            m_Associazione = associazione;
            CMDANR relatore = new CMDANR();
            relatore.Load(associazione.IdRelatore);
            Entity = relatore;
            this.Text = "Gestione Relatore";
            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            lblId.Text = m_Entity.Id == 0 ? string.Empty : m_Entity.Id.ToString();
            txtCognome.Text = m_Entity.Cognome;
            txtNome.Text = m_Entity.Nome;
            txtCodiceFiscale.Text = m_Entity.CodiceFiscale;
            txtEmail.Text = m_Entity.Email;
            txtTelefono.Text = m_Entity.Telefono;
            numTipoRelatore.Value = Math.Min(numTipoRelatore.Maximum, Math.Max(0, m_Associazione.TipoRelatore));
            numCrediti.Value = Math.Min(numCrediti.Maximum, Math.Max(0, m_Associazione.Crediti));
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            m_Entity.Cognome = txtCognome.Text.Trim();
            m_Entity.Nome = txtNome.Text.Trim();
            m_Entity.CodiceFiscale = txtCodiceFiscale.Text.Trim().ToUpper();
            m_Entity.Email = txtEmail.Text.Trim();
            m_Entity.Telefono = txtTelefono.Text.Trim();
            m_Associazione.TipoRelatore = (int)numTipoRelatore.Value;
            m_Associazione.Crediti = (int)numCrediti.Value;
        }

        /// <summary>The speaker needs surname and name; tax code and e-mail, when given, must be valid.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtCognome.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtCognome, "Inserire il cognome del relatore");
            if (txtNome.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtNome, "Inserire il nome del relatore");
            if (txtCodiceFiscale.Text.Trim().Length > 0 && !TCS.Lib.Data.Validation.CodiceFiscale.Check(txtCodiceFiscale.Text.Trim().ToUpper()))
                errorsValidationMessages.Add(txtCodiceFiscale, "Codice fiscale non valido");
            if (txtEmail.Text.Trim().Length > 0 && !TCS.Lib.Data.Validation.Email.Check(txtEmail.Text.Trim()))
                errorsValidationMessages.Add(txtEmail, "Email non valida");
            if (txtEmail.Text.Trim().Length == 0)
                warningValidationMessages.Add(txtEmail, "Email non indicata: al relatore non si potrà inviare l'attestato.");
        }
        #endregion

        #region Event handlers
        /// <summary>Valid data are saved in the speaker and in the link; a failed save keeps the card open.</summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            ControlsToData();
            if (!m_Entity.Save() || !m_Associazione.Save())
            {
                MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", m_Entity.LastError + m_Associazione.LastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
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
            this.lblId = new Label();
            this.numTipoRelatore = new NumericUpDown();
            this.numCrediti = new NumericUpDown();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.lblId.AutoSize = true;
            this.AddRow("Id", this.lblId);
            this.txtCognome = this.AddField("Cognome");
            this.txtNome = this.AddField("Nome");
            this.txtCodiceFiscale = this.AddField("Codice fiscale");
            this.txtEmail = this.AddField("Email");
            this.txtTelefono = this.AddField("Telefono");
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
            // FormARSDetail
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(520, m_NextRowTop + 48);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormARSDetail";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
