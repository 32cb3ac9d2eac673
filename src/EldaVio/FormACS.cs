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
    /// The card of a course session, opened by FormACSBrowser to insert one in the course or to
    /// edit one. OK checks the data, writes them into the session and saves it (Result OK); the
    /// browser then reloads its list.
    /// </summary>
    public class FormACS : FormDetail
    {
        #region Fields
        internal TextBox txtDescrizione;
        internal DateTimePicker dtDataInizio;
        internal DateTimePicker dtDataFine;
        internal NumericUpDown numPartecipanti;
        internal NumericUpDown numOverbooking;
        internal CheckBox chkSelezionabile;
        internal TextBox txtSede;
        internal TextBox txtIndirizzo;
        internal Button buttonOk;
        internal Button buttonCancel;
        private Label lblId;
        #endregion

        #region Properties
        private CMDACS m_Entity
        {
            get { return (CMDACS)Entity; }
        }
        #endregion

        #region Constructors
        /// <summary>idCorso: the course of a new session; below 1 the session keeps its own.</summary>
        public FormACS(CMDACS sessione, CMDGUIFormMode mode, int idCorso)
            : base(mode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            if (idCorso > 0)
                sessione.IdCorso = idCorso;
            Entity = sessione;
            this.Text = mode == CMDGUIFormMode.Insert ? "Nuova Sessione" : "Modifica Sessione";
            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            lblId.Text = m_Entity.Id == 0 ? string.Empty : m_Entity.Id.ToString();
            txtDescrizione.Text = m_Entity.Descrizione;
            dtDataInizio.Value = m_Entity.DataInizio == DateTime.MinValue ? DateTime.Today : m_Entity.DataInizio;
            dtDataFine.Value = m_Entity.DataFine == DateTime.MinValue ? dtDataInizio.Value : m_Entity.DataFine;
            numPartecipanti.Value = Math.Min(numPartecipanti.Maximum, Math.Max(0, m_Entity.NumeroPartecipanti));
            numOverbooking.Value = Math.Min(numOverbooking.Maximum, Math.Max(0, m_Entity.NumeroOverbooking));
            chkSelezionabile.Checked = m_Entity.Selezionabile == 1;
            txtSede.Text = m_Entity.Sede;
            txtIndirizzo.Text = m_Entity.Indirizzo;
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            m_Entity.Descrizione = txtDescrizione.Text.Trim();
            m_Entity.DataInizio = dtDataInizio.Value;
            m_Entity.DataFine = dtDataFine.Value;
            m_Entity.NumeroPartecipanti = (int)numPartecipanti.Value;
            m_Entity.NumeroOverbooking = (int)numOverbooking.Value;
            m_Entity.Selezionabile = chkSelezionabile.Checked ? 1 : 0;
            m_Entity.Sede = txtSede.Text.Trim();
            m_Entity.Indirizzo = txtIndirizzo.Text.Trim();
        }

        /// <summary>A session needs its description and ends on or after its start.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtDescrizione.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtDescrizione, "Inserire la descrizione della sessione");
            if (dtDataFine.Value < dtDataInizio.Value)
                errorsValidationMessages.Add(dtDataFine, "La fine della sessione precede il suo inizio");
        }
        #endregion

        #region Event handlers
        /// <summary>Valid data are written into the session and saved; a failed save keeps the card open.</summary>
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
            Result = CMDGUIFormResult.OK;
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
            this.dtDataInizio = new DateTimePicker();
            this.dtDataFine = new DateTimePicker();
            this.numPartecipanti = new NumericUpDown();
            this.numOverbooking = new NumericUpDown();
            this.chkSelezionabile = new CheckBox();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.lblId.AutoSize = true;
            this.AddRow("Id", this.lblId);
            this.txtDescrizione = this.AddField("Descrizione");
            this.dtDataInizio.Format = DateTimePickerFormat.Custom;
            this.dtDataInizio.CustomFormat = "dd/MM/yyyy HH:mm";
            this.AddRow("Inizia il", this.dtDataInizio);
            this.dtDataFine.Format = DateTimePickerFormat.Custom;
            this.dtDataFine.CustomFormat = "dd/MM/yyyy HH:mm";
            this.AddRow("Finisce il", this.dtDataFine);
            this.numPartecipanti.Maximum = 100000;
            this.AddRow("Numero partecipanti", this.numPartecipanti);
            this.numOverbooking.Maximum = 100000;
            this.AddRow("Numero overbooking", this.numOverbooking);
            this.chkSelezionabile.Text = "Selezionabile all'iscrizione";
            this.chkSelezionabile.AutoSize = true;
            this.AddRow(string.Empty, this.chkSelezionabile);
            this.txtSede = this.AddField("Sede");
            this.txtIndirizzo = this.AddField("Indirizzo");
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
            // FormACS
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(520, m_NextRowTop + 48);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormACS";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
