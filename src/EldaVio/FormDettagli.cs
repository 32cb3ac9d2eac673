/*
 * Loads one tender participant from the CAT web service into a card, checks it, and saves it
 * through SecureWS.DettagliSet. With id 0 nothing is read and the card starts blank with
 * Partecipante ticked; otherwise the first returned row fills the controls. On save the group name
 * and role are sent only when the group box is ticked, and as empty text otherwise. A non-zero
 * error code shows the service's description and keeps the card open.
 */
namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Data;
    using PDTLibrary.PDTWS;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// A participant of a tender (a row of its tender row msdId): the company, its tax code, its
    /// part in a group and whether it won. Salva writes it and closes with Result OK.
    /// </summary>
    public class FormDettagli : FormCard
    {
        #region Variabili di Istanza
        /// <summary>
        /// Key of the tender row the participant belongs to, passed to both the read and the save.
        /// </summary>
        private readonly int m_MSDId;
        /// <summary>
        /// Participant id. 0 marks a new one, which DataToControls does not look up and DettagliSet
        /// receives as 0.
        /// </summary>
        private readonly int m_Id;

        internal TextBox txtRagioneSociale;
        internal TextBox txtCFPiva;
        internal CheckBox chkEstero;
        internal CheckBox chkPartecipante;
        internal CheckBox chkInGruppo;
        internal TextBox txtGruppo;
        internal ComboBox cbRuolo;
        internal CheckBox chkAggiudicatario;
        internal Button buttonOk;
        internal Button buttonCancel;
        #endregion

        #region Costruttori
        public FormDettagli(int msdId, int id, CMDGUIFormMode mode)
            : base(mode, 170)
        {
            InitializeComponent();
            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);
            m_MSDId = msdId;
            m_Id = id;
            this.Text = mode == CMDGUIFormMode.Insert ? "Nuovo Partecipante" : "Modifica Partecipante";
            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            // This default is set before the early returns, so a new participant, or one the
            // service does not return, starts as participating.
            chkPartecipante.Checked = true;
            if (m_Id == 0)
                return;
            // Reading goes through CMDCATWebService, while saving goes through SecureWS.
            DataTable dt = new CMDCATWebService().DettagliGet(m_Id, m_MSDId, "", -1, -1, -1, "", "", "", -1).DataSet.Tables[0];
            if (dt.Rows.Count == 0)
                return;
            DataRow row = dt.Rows[0];
            txtRagioneSociale.Text = row["ragionesociale"].ToString();
            txtCFPiva.Text = row["cfpiva"].ToString();
            // Flags are integers in the row, and only 1 ticks a box. A DBNull value makes
            // Convert.ToInt32 throw.
            chkEstero.Checked = Convert.ToInt32(row["identificativofiscaleestero"]) == 1;
            chkPartecipante.Checked = Convert.ToInt32(row["Partecipante"]) == 1;
            chkInGruppo.Checked = Convert.ToInt32(row["partecipazioneingruppo"]) == 1;
            txtGruppo.Text = row["gruppo"].ToString();
            // Setting Text accepts a role outside the five listed items, because the combo box
            // keeps its default editable style.
            cbRuolo.Text = row["ruolo"].ToString();
            chkAggiudicatario.Checked = Convert.ToInt32(row["aggiudicatario"]) == 1;
        }

        /// <summary>A participant needs its name and tax code; a member of a group needs the group and its role.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtRagioneSociale.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtRagioneSociale, "Inserire la ragione sociale");
            if (txtCFPiva.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtCFPiva, "Inserire il codice fiscale o la partita IVA");
            // Group and role are required only for a member of a group; without the tick, whatever
            // they hold is neither checked nor sent.
            if (chkInGruppo.Checked && txtGruppo.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtGruppo, "Inserire il nome del raggruppamento");
            if (chkInGruppo.Checked && cbRuolo.Text.Trim().Length == 0)
                errorsValidationMessages.Add(cbRuolo, "Indicare il ruolo nel raggruppamento");
        }
        #endregion

        #region Eventi
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            CMDWSXResponse response;
            using (SecureWS ws = new SecureWS())
                response = ws.DettagliSet(m_Id, m_MSDId, txtRagioneSociale.Text.Trim(), chkEstero.Checked ? 1 : 0, chkInGruppo.Checked ? 1 : 0,
                    chkAggiudicatario.Checked ? 1 : 0, txtCFPiva.Text.Trim().ToUpper(), chkInGruppo.Checked ? cbRuolo.Text.Trim() : "",
                    chkInGruppo.Checked ? txtGruppo.Text.Trim() : "", chkPartecipante.Checked ? 1 : 0);
            // ErrorCode 0 means the save succeeded. Any other value leaves Result untouched and
            // the card open for another try.
            if (response.ErrorCode != 0)
            {
                MessageBox.Show("Errore in fase di salvataggio.\n" + response.ErrorDescription + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Result = CMDGUIFormResult.OK;
            Close();
        }
        #endregion

        #region Layout
        /// <summary>
        /// Rows are 27 pixels apart from top 12, with fields at x 170. After the eight rows
        /// m_NextRowTop is 228, so AddButtons puts Salva at (334, 234) and Chiudi at (415, 234) and
        /// makes the card 510 by 270.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtRagioneSociale = new TextBox();
            this.txtCFPiva = new TextBox();
            this.chkEstero = new CheckBox();
            this.chkPartecipante = new CheckBox();
            this.chkInGruppo = new CheckBox();
            this.txtGruppo = new TextBox();
            this.cbRuolo = new ComboBox();
            this.chkAggiudicatario = new CheckBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.txtRagioneSociale.Size = new Size(320, 21);
            this.AddRow("Ragione sociale", this.txtRagioneSociale);
            this.txtCFPiva.Size = new Size(200, 21);
            this.AddRow("Codice fiscale / P.IVA", this.txtCFPiva);
            this.chkEstero.Text = "Identificativo fiscale estero";
            this.chkEstero.AutoSize = true;
            this.AddRow("", this.chkEstero);
            this.chkPartecipante.Text = "Partecipante";
            this.chkPartecipante.AutoSize = true;
            this.AddRow("", this.chkPartecipante);
            this.chkInGruppo.Text = "Partecipazione in raggruppamento";
            this.chkInGruppo.AutoSize = true;
            this.AddRow("", this.chkInGruppo);
            this.txtGruppo.Size = new Size(320, 21);
            this.AddRow("Raggruppamento", this.txtGruppo);
            this.cbRuolo.Size = new Size(200, 21);
            this.cbRuolo.Items.AddRange(new object[] { "MANDATARIA", "MANDANTE", "ASSOCIATA", "CAPOGRUPPO", "CONSORZIATA" });
            this.AddRow("Ruolo", this.cbRuolo);
            this.chkAggiudicatario.Text = "Aggiudicatario";
            this.chkAggiudicatario.AutoSize = true;
            this.AddRow("", this.chkAggiudicatario);
            this.AddButtons(this.buttonOk, this.buttonCancel, "Salva", "Chiudi", 510, 6);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
