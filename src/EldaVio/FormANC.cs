/*
 * Edits a course and saves it. The constructor first fills the state, event and provider combos
 * from CMDCommon, then attaches the course and calls DataToControls, which selects combo items by
 * id and so needs the lists already loaded. On OK the handler validates, copies the controls into
 * the course with ControlsToData and calls Save. The provider combo starts with an item of id 0
 * labelled Nessuno.
 */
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
    /// The course card, opened by FormSO to insert or edit a course. OK checks the data, writes
    /// them into the course the browser handed over and saves it (Result Confirmed); the browser
    /// then reloads its list.
    /// </summary>
    public class FormANC : FormCard
    {
        #region Fields
        internal TextBox txtTitolo;
        internal TextBox txtCodiceMinisteriale;
        internal TextBox txtSede;
        internal TextBox txtIndirizzo;
        internal NumericUpDown numCrediti;
        internal DateTimePicker dtDataInizio;
        internal DateTimePicker dtDataFine;
        internal NumericUpDown numPartecipanti;
        internal ComboBox cbStatoCorso;
        internal ComboBox cbTipoEvento;
        internal ComboBox cbProvider;
        internal CheckBox chkIsEcm;
        internal CheckBox chkIsCertificateDownloadable;
        internal TextBox txtEmail;
        internal TextBox txtNote;
        internal Button buttonOk;
        internal Button buttonCancel;
        private Label lblId;
        #endregion

        #region Properties
        private CMDANC m_Entity
        {
            get { return (CMDANC)Entity; }
        }
        #endregion

        #region Constructors
        public FormANC(ref CMDANC corso, CMDGUIFormMode mode)
            : base(mode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            // Each row becomes an item with its Id and the Descrizione shown in the list.
            // Convert.ToInt32 accepts whatever numeric type the Id column has.
            foreach (DataRow row in CMDCommon.StatoCorsoGet(string.Empty, string.Empty, string.Empty).Rows)
                cbStatoCorso.Items.Add(new CMDENUGenericId(Convert.ToInt32(row["Id"]), row["Descrizione"].ToString(), row["Significato"].ToString()));
            foreach (DataRow row in CMDCommon.TipoEventoGet(string.Empty, string.Empty, string.Empty).Rows)
                cbTipoEvento.Items.Add(new CMDENUGenericId(Convert.ToInt32(row["Id"]), row["Descrizione"].ToString(), row["Code"].ToString()));
            // This item is added before the providers so it sits at index 0, the fallback
            // DataToControls uses.
            cbProvider.Items.Add(new CMDENUGenericId(0, "Nessuno", "Nessuno"));
            // The (int) cast unboxes, so here the Id column must hold an Int32. The shown text
            // joins the ministerial code and the description with a hyphen.
            foreach (DataRow row in CMDCommon.ProviderGet(0, string.Empty, string.Empty).Rows)
                cbProvider.Items.Add(new CMDENUGenericId((int)row["Id"], row["CodiceMinisteriale"] + "-" + row["Descrizione"], row["Descrizione"].ToString()));

            Entity = corso;
            this.Text = mode == CMDGUIFormMode.Insert ? "Nuovo Corso" : "Modifica Corso";
            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            lblId.Text = m_Entity.Id == 0 ? string.Empty : m_Entity.Id.ToString();
            txtTitolo.Text = m_Entity.Titolo;
            txtCodiceMinisteriale.Text = m_Entity.CodiceMinisteriale;
            txtSede.Text = m_Entity.Sede;
            txtIndirizzo.Text = m_Entity.Indirizzo;
            // Credits are clamped to 0..1000, the picker's range, since an out-of-range Value
            // throws. A course with 1250 credits shows 1000 and would be saved with that.
            numCrediti.Value = Math.Min(numCrediti.Maximum, Math.Max(0, m_Entity.Crediti));
            // An unset date (DateTime.MinValue) opens as today, and an unset end copies the start,
            // so the pair passes validation.
            dtDataInizio.Value = m_Entity.DataInizio == DateTime.MinValue ? DateTime.Today : m_Entity.DataInizio;
            dtDataFine.Value = m_Entity.DataFine == DateTime.MinValue ? dtDataInizio.Value : m_Entity.DataFine;
            numPartecipanti.Value = Math.Min(numPartecipanti.Maximum, Math.Max(0, m_Entity.NumeroPartecipanti));
            // If the lookup gives -1, no state or event kind is selected, and ValidateFormData
            // then asks for one.
            cbStatoCorso.SelectedIndex = CMDENUGenericId.Bindings.FindIndexById(cbStatoCorso.Items, m_Entity.TipoStato);
            cbTipoEvento.SelectedIndex = CMDENUGenericId.Bindings.FindIndexById(cbTipoEvento.Items, m_Entity.TipoEvento);
            // Math.Max turns a negative index into 0, the Nessuno item, so a provider missing from
            // the list is shown and saved as id 0.
            cbProvider.SelectedIndex = Math.Max(0, CMDENUGenericId.Bindings.FindIndexById(cbProvider.Items, m_Entity.TipoProvider));
            chkIsEcm.Checked = m_Entity.IsEcm == true;
            chkIsCertificateDownloadable.Checked = m_Entity.IsCertificateDownloadable == true;
            txtEmail.Text = m_Entity.Email;
            txtNote.Text = m_Entity.Note;
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            m_Entity.Titolo = txtTitolo.Text.Trim();
            m_Entity.CodiceMinisteriale = txtCodiceMinisteriale.Text.Trim();
            m_Entity.Sede = txtSede.Text.Trim();
            m_Entity.Indirizzo = txtIndirizzo.Text.Trim();
            m_Entity.Crediti = numCrediti.Value;
            m_Entity.DataInizio = dtDataInizio.Value;
            m_Entity.DataFine = dtDataFine.Value;
            m_Entity.NumeroPartecipanti = (int)numPartecipanti.Value;
            // These casts throw when nothing is selected, so this method must run only after
            // ValidateFormData has checked the state and the event kind. The provider always has a
            // selection from DataToControls.
            m_Entity.TipoStato = ((CMDENUGenericId)cbStatoCorso.SelectedItem).Id;
            m_Entity.TipoEvento = ((CMDENUGenericId)cbTipoEvento.SelectedItem).Id;
            m_Entity.TipoProvider = ((CMDENUGenericId)cbProvider.SelectedItem).Id;
            m_Entity.IsEcm = chkIsEcm.Checked;
            m_Entity.IsCertificateDownloadable = chkIsCertificateDownloadable.Checked;
            m_Entity.Email = txtEmail.Text.Trim();
            m_Entity.Note = txtNote.Text.Trim();
        }

        /// <summary>A course needs its title, its state and its kind of event, and ends on or after its start.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtTitolo.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtTitolo, "Inserire il titolo del corso");
            if (cbStatoCorso.SelectedItem == null)
                errorsValidationMessages.Add(cbStatoCorso, "Selezionare lo stato del corso");
            if (cbTipoEvento.SelectedItem == null)
                errorsValidationMessages.Add(cbTipoEvento, "Selezionare il tipo di evento");
            // Only the days are compared. A course starting at 15:00 and ending at 09:00 on the
            // same day passes; one ending the day before does not.
            if (dtDataFine.Value.Date < dtDataInizio.Value.Date)
                errorsValidationMessages.Add(dtDataFine, "La data di fine precede la data di inizio");
            // A blank email is allowed; only a non-blank one must pass the check.
            if (txtEmail.Text.Trim().Length > 0 && !TCS.Lib.Data.Validation.Email.Check(txtEmail.Text.Trim()))
                errorsValidationMessages.Add(txtEmail, "Email non valida");
        }
        #endregion

        #region Event handlers
        /// <summary>Valid data are written into the course and saved; a failed save keeps the card open.</summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            ControlsToData();
            // On failure the card stays open, and the course object already holds the edits.
            if (!m_Entity.Save())
            {
                MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", m_Entity.LastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Result = CMDGUIFormResult.Confirmed;
            Close();
        }
        #endregion

        #region Layout
        /// <summary>
        /// Builds a list-only combo, so the user picks a value but cannot type one, and puts it on
        /// a new captioned row.
        /// </summary>
        private ComboBox AddCombo(string caption)
        {
            ComboBox combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Size = new Size(340, 21);
            AddRow(caption, combo);
            return combo;
        }

        /// <summary>
        /// Builds the card through the base AddRow and AddField helpers in display order. The
        /// certificate box is placed by hand on the ECM box's row, 120 pixels to its right, and
        /// added straight to Controls rather than through AddRow.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.lblId = new Label();
            this.numCrediti = new NumericUpDown();
            this.numPartecipanti = new NumericUpDown();
            this.dtDataInizio = new DateTimePicker();
            this.dtDataFine = new DateTimePicker();
            this.chkIsEcm = new CheckBox();
            this.chkIsCertificateDownloadable = new CheckBox();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.lblId.AutoSize = true;
            this.AddRow("Id", this.lblId);
            this.txtTitolo = this.AddField("Titolo");
            this.txtCodiceMinisteriale = this.AddField("Codice ministeriale");
            this.txtSede = this.AddField("Sede");
            this.txtIndirizzo = this.AddField("Indirizzo");
            this.numCrediti.DecimalPlaces = 2;
            this.numCrediti.Maximum = 1000;
            this.AddRow("Crediti", this.numCrediti);
            this.dtDataInizio.Format = DateTimePickerFormat.Custom;
            this.dtDataInizio.CustomFormat = "dd/MM/yyyy HH:mm";
            this.AddRow("Data inizio", this.dtDataInizio);
            this.dtDataFine.Format = DateTimePickerFormat.Custom;
            this.dtDataFine.CustomFormat = "dd/MM/yyyy HH:mm";
            this.AddRow("Data fine", this.dtDataFine);
            this.numPartecipanti.Maximum = 100000;
            this.AddRow("Numero partecipanti", this.numPartecipanti);
            this.cbStatoCorso = this.AddCombo("Stato");
            this.cbTipoEvento = this.AddCombo("Tipo evento");
            this.cbProvider = this.AddCombo("Provider");
            this.chkIsEcm.Text = "Corso ECM";
            this.chkIsEcm.AutoSize = true;
            this.AddRow(string.Empty, this.chkIsEcm);
            // beside "Corso ECM": the course issues participation certificates
            this.chkIsCertificateDownloadable.Text = "Rilascia attestato";
            this.chkIsCertificateDownloadable.AutoSize = true;
            this.chkIsCertificateDownloadable.Location = new Point(this.chkIsEcm.Left + 120, this.chkIsEcm.Top);
            this.Controls.Add(this.chkIsCertificateDownloadable);
            this.txtEmail = this.AddField("Email");
            this.txtNote = this.AddField("Note");
            // 
            // buttonOk, buttonCancel
            // 
            this.AddButtons(this.buttonOk, this.buttonCancel);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
