namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.Data;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The card of a PEC mailbox request, opened by FormPECBrowser: the applicant's data, the
    /// mailbox given and the request's status. OK saves the request and closes the card with
    /// Result Save.
    /// </summary>
    public class FormPEC : FormDetail
    {
        #region Variabili di Istanza
        internal Label lblId;
        internal TextBox txtNome;
        internal TextBox txtCognome;
        internal TextBox txtCodiceFiscale;
        internal TextBox txtRagioneSociale;
        internal TextBox txtPartitaIVA;
        internal TextBox txtIndirizzo;
        internal TextBox txtComune;
        internal TextBox txtProvincia;
        internal TextBox txtCAP;
        internal TextBox txtEmail;
        internal TextBox txtTelefono;
        internal TextBox txtCasellaPEC;
        internal TextBox txtDominioPEC;
        internal TextBox txtPasswordPEC;
        internal ComboBox cbStatoRichiesta;
        internal Button buttonOk;
        internal Button buttonCancel;
        #endregion

        #region Proprietà
        private CMDDATUserPECRequest m_Entity
        {
            get { return (CMDDATUserPECRequest)Entity; }
        }
        #endregion

        #region Costruttori
        public FormPEC(CMDDATUserPECRequest request, CMDGUIFormMode mode)
            : base(mode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            Entity = request;
            this.Text = mode == CMDGUIFormMode.Insert ? "Nuova Richiesta PEC" : "Modifica Richiesta PEC";

            cbStatoRichiesta.Items.Clear();
            CMDENUGenericId.Bindings.BindToList(cbStatoRichiesta.Items, CMDCommon.GetEnum("CMDENUPecRequestStatus"), "Id", "Caption", "Description");

            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            lblId.Text = m_Entity.Id == 0 ? string.Empty : m_Entity.Id.ToString();
            txtNome.Text = m_Entity.Nome;
            txtCognome.Text = m_Entity.Cognome;
            txtCodiceFiscale.Text = m_Entity.CodiceFiscale;
            txtRagioneSociale.Text = m_Entity.RagioneSociale;
            txtPartitaIVA.Text = m_Entity.PartitaIVA;
            txtIndirizzo.Text = m_Entity.Indirizzo;
            txtComune.Text = m_Entity.Comune;
            txtProvincia.Text = m_Entity.Provincia;
            txtCAP.Text = m_Entity.CAP;
            txtEmail.Text = m_Entity.Email;
            txtTelefono.Text = m_Entity.Telefono;
            txtCasellaPEC.Text = m_Entity.CasellaEmailPEC;
            txtDominioPEC.Text = m_Entity.DominioCasellaPEC;
            txtPasswordPEC.Text = m_Entity.PasswordCasellaPEC;
            cbStatoRichiesta.SelectedIndex = CMDENUGenericId.Bindings.FindIndexById(cbStatoRichiesta.Items, m_Entity.RequestStatusId);
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            m_Entity.Nome = txtNome.Text.Trim();
            m_Entity.Cognome = txtCognome.Text.Trim();
            m_Entity.CodiceFiscale = txtCodiceFiscale.Text.Trim().ToUpper();
            m_Entity.RagioneSociale = txtRagioneSociale.Text.Trim();
            m_Entity.PartitaIVA = txtPartitaIVA.Text.Trim();
            m_Entity.Indirizzo = txtIndirizzo.Text.Trim();
            m_Entity.Comune = txtComune.Text.Trim();
            m_Entity.Provincia = txtProvincia.Text.Trim().ToUpper();
            m_Entity.CAP = txtCAP.Text.Trim();
            m_Entity.Email = txtEmail.Text.Trim();
            m_Entity.Telefono = txtTelefono.Text.Trim();
            m_Entity.CasellaEmailPEC = txtCasellaPEC.Text.Trim();
            m_Entity.DominioCasellaPEC = txtDominioPEC.Text.Trim();
            m_Entity.PasswordCasellaPEC = txtPasswordPEC.Text.Trim();
            m_Entity.RequestStatusId = ((CMDENUGenericId)cbStatoRichiesta.SelectedItem).Id;
        }

        /// <summary>A request needs the applicant's name and the e-mail the notice goes to.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtCognome.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtCognome, "Inserire il cognome");
            if (txtNome.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtNome, "Inserire il nome");
            if (txtEmail.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtEmail, "Inserire l'email a cui inviare la notifica");
            if (cbStatoRichiesta.SelectedIndex < 0)
                errorsValidationMessages.Add(cbStatoRichiesta, "Selezionare lo stato della richiesta");
        }
        #endregion

        #region Eventi
        /// <summary>Valid data are written into the request and saved; the card then closes with Save.</summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            ControlsToData();
            if (!m_Entity.Save())
            {
                MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", m_Entity.LastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Result = CMDGUIFormResult.Save;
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
            this.lblId = new Label();
            this.cbStatoRichiesta = new ComboBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.lblId.AutoSize = true;
            this.AddRow("Id", this.lblId);
            this.txtNome = this.AddField("Nome");
            this.txtCognome = this.AddField("Cognome");
            this.txtCodiceFiscale = this.AddField("Codice Fiscale");
            this.txtRagioneSociale = this.AddField("Ragione Sociale");
            this.txtPartitaIVA = this.AddField("Partita IVA");
            this.txtIndirizzo = this.AddField("Indirizzo");
            this.txtComune = this.AddField("Comune");
            this.txtProvincia = this.AddField("Provincia");
            this.txtCAP = this.AddField("CAP");
            this.txtEmail = this.AddField("Email");
            this.txtTelefono = this.AddField("Telefono");
            this.txtCasellaPEC = this.AddField("Casella PEC");
            this.txtDominioPEC = this.AddField("Dominio PEC");
            this.txtPasswordPEC = this.AddField("Password PEC");
            this.cbStatoRichiesta.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStatoRichiesta.Size = new Size(200, 21);
            this.AddRow("Stato Richiesta", this.cbStatoRichiesta);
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
            // FormPEC
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(520, m_NextRowTop + 48);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPEC";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
