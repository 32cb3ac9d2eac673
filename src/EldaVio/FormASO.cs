/*
 * Holds the insert/edit card of an organising secretariat. The browser hands over a CMDASO, and
 * DataToControls copies its fields into the text boxes and checkbox. ControlsToData writes them
 * back trimmed, with the fax-visibility flag stored as 1 or 0. Validation requires a description
 * and warns when no e-mail is given. Saving the record is left to the browser.
 */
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
    /// The card of an organising secretariat, opened by FormASOBrowser to insert or edit one. OK
    /// writes the fields into the record the browser handed over (Result Commit); the browser
    /// saves it.
    /// </summary>
    public class FormASO : FormCard
    {
        #region Fields
        internal TextBox txtDescrizione;
        internal TextBox txtUrl;
        internal TextBox txtIndirizzo;
        internal TextBox txtTel;
        internal TextBox txtFax;
        internal CheckBox chkFaxVisibile;
        internal TextBox txtEmail;
        internal TextBox txtNomeContatto;
        internal TextBox txtCognomeContatto;
        internal TextBox txtTelContatto;
        internal TextBox txtEmailContatto;
        internal Button buttonOk;
        internal Button buttonCancel;
        private Label lblId;
        #endregion

        #region Properties
        /// <summary>
        /// The card's Entity is the secretariat handed over by the browser.
        /// </summary>
        private CMDASO m_Entity
        {
            get { return (CMDASO)Entity; }
        }
        #endregion

        #region Constructors
        public FormASO(ref CMDASO model, CMDGUIFormMode mode)
            : base(mode)
        {
            InitializeComponent();

            // OK is wired to the base card's handler rather than a local one.
            buttonOk.Click += new EventHandler(btnFormOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            Entity = model;
            // The title follows the mode: Insert gives "Nuova", and any other mode gives
            // "Modifica".
            this.Text = mode == CMDGUIFormMode.Insert ? "Nuova Segreteria Organizzativa" : "Modifica Segreteria Organizzativa";
            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            // A new record (Id 0) shows a blank id.
            lblId.Text = m_Entity.Id == 0 ? string.Empty : m_Entity.Id.ToString();
            txtDescrizione.Text = m_Entity.ASO_Descrizione;
            txtUrl.Text = m_Entity.ASO_URL;
            txtIndirizzo.Text = m_Entity.ASO_Indirizzo;
            txtTel.Text = m_Entity.ASO_Tel;
            txtFax.Text = m_Entity.ASO_Fax;
            // Only 1 ticks the box. Any other stored value shows it unticked, and saving writes 1
            // or 0.
            chkFaxVisibile.Checked = m_Entity.ASO_FAX_VISIBLE == 1;
            txtEmail.Text = m_Entity.ASO_EMAIL;
            txtNomeContatto.Text = m_Entity.ASO_NomeContatto;
            txtCognomeContatto.Text = m_Entity.ASO_CognomeContatto;
            txtTelContatto.Text = m_Entity.ASO_TelContatto;
            txtEmailContatto.Text = m_Entity.ASO_EmailContatto;
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            // Every text field is trimmed before it is stored.
            m_Entity.ASO_Descrizione = txtDescrizione.Text.Trim();
            m_Entity.ASO_URL = txtUrl.Text.Trim();
            m_Entity.ASO_Indirizzo = txtIndirizzo.Text.Trim();
            m_Entity.ASO_Tel = txtTel.Text.Trim();
            m_Entity.ASO_Fax = txtFax.Text.Trim();
            m_Entity.ASO_FAX_VISIBLE = chkFaxVisibile.Checked ? 1 : 0;
            m_Entity.ASO_EMAIL = txtEmail.Text.Trim();
            m_Entity.ASO_NomeContatto = txtNomeContatto.Text.Trim();
            m_Entity.ASO_CognomeContatto = txtCognomeContatto.Text.Trim();
            m_Entity.ASO_TelContatto = txtTelContatto.Text.Trim();
            m_Entity.ASO_EmailContatto = txtEmailContatto.Text.Trim();
        }

        /// <summary>A secretariat needs its name; without an e-mail it gets no notice of the enrolments.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            // An empty description is an error that blocks OK.
            if (txtDescrizione.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtDescrizione, "Inserire la descrizione della segreteria");
            // A missing e-mail only warns, so the user can still confirm.
            if (txtEmail.Text.Trim().Length == 0)
                warningValidationMessages.Add(txtEmail, "Email non indicata: la segreteria non riceverà le notifiche delle iscrizioni.");
        }
        #endregion

        #region Layout
        /// <summary>
        /// Layout uses FormCard rows. The checkbox gets an empty caption so it lines up under the
        /// fax field.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.lblId = new Label();
            this.chkFaxVisibile = new CheckBox();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.lblId.AutoSize = true;
            this.AddRow("Id", this.lblId);
            this.txtDescrizione = this.AddField("Descrizione");
            this.txtUrl = this.AddField("Url");
            this.txtIndirizzo = this.AddField("Indirizzo");
            this.txtTel = this.AddField("Telefono");
            this.txtFax = this.AddField("Fax");
            this.chkFaxVisibile.Text = "Fax visibile sul sito";
            this.chkFaxVisibile.AutoSize = true;
            this.AddRow(string.Empty, this.chkFaxVisibile);
            this.txtEmail = this.AddField("Email");
            this.txtNomeContatto = this.AddField("Nome contatto");
            this.txtCognomeContatto = this.AddField("Cognome contatto");
            this.txtTelContatto = this.AddField("Telefono contatto");
            this.txtEmailContatto = this.AddField("Email contatto");
            // 
            // buttonOk, buttonCancel
            // 
            this.AddButtons(this.buttonOk, this.buttonCancel);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
