/*
 * Shows one course participant in a two-column card, to insert, edit or only view it. The
 * constructor attaches the participant, fills the session combo with the course's sessions and
 * fills the state combo. It then builds the title from the course loaded by IdCorso and calls
 * DataToControls; in Read mode it afterwards disables the inputs. OK validates, copies the
 * controls back with ControlsToData and saves. That order matters, because ControlsToData parses
 * the state selection and would throw without one. The layout comes from this form's own AddRow,
 * driven by a row counter and a column counter.
 */
namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using EldaVio.Code;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.Data;
    using TCS.Desk.UI.Forms;
    using TCS.Lib.Data.Validation;

    /// <summary>
    /// The card of a course participant, opened by the participant browsers to insert one
    /// (Insert), to change one (Update) or only to show it (Read, at the desk). OK writes the
    /// fields into the participant and saves it (Result OK); the browsers only reload their list.
    /// </summary>
    public class FormANP : FormDetail
    {
        #region Fields
        internal ComboBox cbSessione;
        internal TextBox txtCognome;
        internal TextBox txtNome;
        internal TextBox txtCodiceFiscale;
        internal ComboBox cbSesso;
        internal DateTimePicker dtpDataNascita;
        internal TextBox txtCittaNascita;
        internal TextBox txtProvNascita;
        internal TextBox txtIndirizzo;
        internal TextBox txtCap;
        internal TextBox txtCitta;
        internal TextBox txtProvincia;
        internal TextBox txtTelefono;
        internal TextBox txtCellulare;
        internal TextBox txtFax;
        internal TextBox txtMail;
        internal NumericUpDown nudTipoProfessione;
        internal TextBox txtProfessione;
        internal NumericUpDown nudTipoDisciplina;
        internal TextBox txtDisciplina;
        internal NumericUpDown nudTipoPosizione;
        internal TextBox txtPosizione;
        internal CheckBox chkEsterno;
        internal CheckBox chkSpecializzando;
        internal TextBox txtEnteLavoro;
        internal TextBox txtRepartoLavoro;
        internal TextBox txtCittaLavoro;
        internal TextBox txtOrdineAppartenenza;
        internal TextBox txtIscrizioneMedici;
        internal TextBox txtIscrizioneOdontoiatri;
        internal ComboBox cbTipoStatoIscrizione;
        internal TextBox txtInfoPagamento;
        internal CheckBox chkValidato;
        internal Button buttonOk;
        internal Button buttonCancel;
        private Label lblId;
        private Label lblDataInserimento;
        #endregion

        #region Properties
        private CMDANP m_Entity
        {
            get { return (CMDANP)Entity; }
        }

        private bool m_ReadOnly
        {
            get { return FormMode == CMDGUIFormMode.Read; }
        }
        #endregion

        #region Constructors
        public FormANP(CMDANP anp, CMDGUIFormMode mode)
            : base(mode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            Entity = anp;

            // Le sessioni del corso e gli stati di iscrizione
            cbSessione.Items.Add(new CMDENUGenericCode("0", "(nessuna)", "0"));
            // The first item, code "0", lets a participant have no session. Each session item
            // keeps its Id as its code, which ControlsToData parses back into IdSessioneCorso.
            foreach (DataRow r in CMDCommon.ACSGet(anp.IdCorso).Rows)
                cbSessione.Items.Add(new CMDENUGenericCode(r["Id"].ToString(), r["Descrizione"].ToString(), r["Id"].ToString()));
            DataHelper.PopulateComboBox_StatoIscrizione(cbTipoStatoIscrizione, null);

            CMDANC corso = new CMDANC();
            // When the course cannot be loaded, the title gets no course suffix.
            string titolo = corso.Load(anp.IdCorso) ? " - Corso: " + corso.Titolo : string.Empty;
            if (mode == CMDGUIFormMode.Insert)
                this.Text = "Nuovo Partecipante" + titolo;
            else if (m_ReadOnly)
                this.Text = "Scheda Partecipante" + titolo;
            else
                this.Text = "Modifica Partecipante" + titolo;

            DataToControls();

            // This runs after DataToControls, so the disabled controls still show the
            // participant's data. Every top-level control except labels and Cancel is disabled, OK
            // included, before OK is hidden.
            if (m_ReadOnly)
            {
                foreach (Control c in this.Controls)
                    if (!(c is Label) && c != buttonCancel)
                        c.Enabled = false;
                buttonOk.Visible = false;
                buttonCancel.Text = "Chiudi";
            }
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            CMDANP a = m_Entity;
            lblId.Text = a.Id == 0 ? string.Empty : a.Id.ToString();
            // An IdSessioneCorso with no matching item falls back, through SelectByCode, to the
            // first item, "(nessuna)".
            SelectByCode(cbSessione, a.IdSessioneCorso.ToString());
            txtCognome.Text = a.Cognome;
            txtNome.Text = a.Nome;
            txtCodiceFiscale.Text = a.CodiceFiscale;
            // cbSesso keeps the default editable drop-down style, so any stored text, not only M
            // or F, is shown as it is.
            cbSesso.Text = a.Sesso;
            // The picker's own check box tells whether a birth date exists. An unset date
            // (DateTime.MinValue) leaves it unchecked and leaves Value alone, since the picker
            // cannot hold that date.
            dtpDataNascita.Checked = a.DataNascita != DateTime.MinValue;
            if (dtpDataNascita.Checked) dtpDataNascita.Value = a.DataNascita;
            txtCittaNascita.Text = a.CittaNascita;
            txtProvNascita.Text = a.ProvNascita;
            txtIndirizzo.Text = a.Indirizzo;
            txtCap.Text = a.Cap;
            txtCitta.Text = a.Citta;
            txtProvincia.Text = a.Provincia;
            txtTelefono.Text = a.Telefono;
            txtCellulare.Text = a.Cellulare;
            txtFax.Text = a.Fax;
            txtMail.Text = a.Mail;
            // Negative codes show as 0, the lower end of the 0..9999 range set in AddCode.
            nudTipoProfessione.Value = Math.Max(0, a.TipoProfessione);
            txtProfessione.Text = a.TipoProfessioneDesc;
            nudTipoDisciplina.Value = Math.Max(0, a.TipoDisciplina);
            txtDisciplina.Text = a.TipoDisciplinaDesc;
            nudTipoPosizione.Value = Math.Max(0, a.TipoProsizioneProfessionale);
            txtPosizione.Text = a.TipoProsizioneProfessionaleDesc;
            chkEsterno.Checked = a.Esterno == 1;
            chkSpecializzando.Checked = a.Specializzando == 1;
            txtEnteLavoro.Text = a.EnteLavoro;
            txtRepartoLavoro.Text = a.RepartoLavoro;
            txtCittaLavoro.Text = a.CittaLavoro;
            txtOrdineAppartenenza.Text = a.OrdineAppartenenza;
            txtIscrizioneMedici.Text = a.IscrizioneOrdineMediciNum;
            txtIscrizioneOdontoiatri.Text = a.IscrizioneOrdineOdontoiatriNum;
            // Un nuovo partecipante nasce iscritto
            SelectByCode(cbTipoStatoIscrizione, (a.TipoStatoIscrizione == 0 ? 1 : a.TipoStatoIscrizione).ToString());
            txtInfoPagamento.Text = a.InfoPagamento;
            chkValidato.Checked = a.Validato == 1;
            lblDataInserimento.Text = a.DataInserimento == DateTime.MinValue ? string.Empty : a.DataInserimento.ToString("dd/MM/yyyy HH:mm");
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            CMDANP a = m_Entity;
            // With nothing selected the session becomes 0. Otherwise the item's code, "0" for
            // (nessuna) or a session Id, is parsed back to a number.
            a.IdSessioneCorso = cbSessione.SelectedItem == null ? 0 : int.Parse(((CMDENUGenericCode)cbSessione.SelectedItem).Code);
            a.Cognome = txtCognome.Text.Trim();
            a.Nome = txtNome.Text.Trim();
            // The tax code is stored in upper case, the same form ValidateFormData checks, so
            // lower-case input passes and is saved in capitals.
            a.CodiceFiscale = txtCodiceFiscale.Text.Trim().ToUpper();
            a.Sesso = cbSesso.Text.Trim();
            // An unchecked birth date is written as DateTime.MinValue, the same marker
            // DataToControls reads as no date.
            a.DataNascita = dtpDataNascita.Checked ? dtpDataNascita.Value.Date : DateTime.MinValue;
            a.CittaNascita = txtCittaNascita.Text.Trim();
            a.ProvNascita = txtProvNascita.Text.Trim().ToUpper();
            a.Indirizzo = txtIndirizzo.Text.Trim();
            a.Cap = txtCap.Text.Trim();
            a.Citta = txtCitta.Text.Trim();
            a.Provincia = txtProvincia.Text.Trim().ToUpper();
            a.Telefono = txtTelefono.Text.Trim();
            a.Cellulare = txtCellulare.Text.Trim();
            a.Fax = txtFax.Text.Trim();
            a.Mail = txtMail.Text.Trim();
            a.TipoProfessione = (int)nudTipoProfessione.Value;
            a.TipoProfessioneDesc = txtProfessione.Text.Trim();
            a.TipoDisciplina = (int)nudTipoDisciplina.Value;
            a.TipoDisciplinaDesc = txtDisciplina.Text.Trim();
            a.TipoProsizioneProfessionale = (int)nudTipoPosizione.Value;
            a.TipoProsizioneProfessionaleDesc = txtPosizione.Text.Trim();
            a.Esterno = chkEsterno.Checked ? 1 : 0;
            a.Specializzando = chkSpecializzando.Checked ? 1 : 0;
            a.EnteLavoro = txtEnteLavoro.Text.Trim();
            a.RepartoLavoro = txtRepartoLavoro.Text.Trim();
            a.CittaLavoro = txtCittaLavoro.Text.Trim();
            a.OrdineAppartenenza = txtOrdineAppartenenza.Text.Trim();
            a.IscrizioneOrdineMediciNum = txtIscrizioneMedici.Text.Trim();
            a.IscrizioneOrdineOdontoiatriNum = txtIscrizioneOdontoiatri.Text.Trim();
            // The state combo must have a selection here, which ValidateFormData ensures.
            // DataToControls maps a stored 0 to code "1", so a new participant is saved with state
            // 1 unless the user changes it.
            a.TipoStatoIscrizione = int.Parse(((CMDENUGenericCode)cbTipoStatoIscrizione.SelectedItem).Code);
            a.InfoPagamento = txtInfoPagamento.Text.Trim();
            a.Validato = chkValidato.Checked ? 1 : 0;
        }

        /// <summary>
        /// A participant needs surname, name, a valid tax code and a state; without an e-mail he
        /// gets none of the course mails.
        /// </summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtCognome.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtCognome, "Inserire il cognome");
            if (txtNome.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtNome, "Inserire il nome");
            if (!CodiceFiscale.Check(txtCodiceFiscale.Text.Trim().ToUpper()))
                errorsValidationMessages.Add(txtCodiceFiscale, "Codice Fiscale non Valido");
            if (cbTipoStatoIscrizione.SelectedItem == null)
                errorsValidationMessages.Add(cbTipoStatoIscrizione, "Scegliere lo stato dell'iscrizione");
            if (txtMail.Text.Trim().Length == 0)
                warningValidationMessages.Add(txtMail, "Email non indicata: il partecipante non riceverà le mail del corso.");
        }

        /// <summary>
        /// Selects the first item whose Code equals code exactly. With no match it falls back to
        /// the first item, or to no selection when the list is empty. The foreach casts each item
        /// to CMDENUGenericCode, so every item in the combo must be of that type.
        /// </summary>
        private static void SelectByCode(ComboBox combo, string code)
        {
            foreach (CMDENUGenericCode item in combo.Items)
                if (item.Code == code)
                {
                    combo.SelectedItem = item;
                    return;
                }
            combo.SelectedIndex = combo.Items.Count > 0 ? 0 : -1;
        }
        #endregion

        #region Event handlers
        /// <summary>Writes valid data into the participant and saves it; the card closes when it is saved.</summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            ControlsToData();
            // The fields are copied in before Save because Save works on the participant object.
            // After a failed save the card stays open, and the caller's object already holds the
            // edits.
            if (!m_Entity.Save())
            {
                MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", m_Entity.LastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Result = CMDGUIFormResult.OK;
            Close();
        }
        #endregion

        #region Layout
        /// <summary>
        /// Layout cursor for AddRow: the top of the next row in the current column. Field
        /// initializers run before the constructor, so the first row starts at 12 when
        /// InitializeComponent runs.
        /// </summary>
        private int m_NextRowTop = 12;
        /// <summary>
        /// 0 for the left column, 1 for the right. InitializeComponent switches to 1 and resets the
        /// top to 12 to start the second column.
        /// </summary>
        private int m_Column = 0;

        /// <summary>
        /// Creates a 230-pixel text box on the next row of the current column.
        /// </summary>
        private TextBox AddField(string caption)
        {
            TextBox box = new TextBox();
            box.Size = new Size(230, 21);
            AddRow(caption, box);
            return box;
        }

        /// <summary>
        /// Code boxes take whole numbers from 0 to 9999 in a narrow 70-pixel box.
        /// </summary>
        private NumericUpDown AddCode(string caption)
        {
            NumericUpDown box = new NumericUpDown();
            box.Maximum = 9999;
            box.Size = new Size(70, 21);
            AddRow(caption, box);
            return box;
        }

        // Two columns of fields: the caption on the left, the control beside it.
        private void AddRow(string caption, Control control)
        {
            // For example, the third row of the right column has top 12 + 2 × 27 = 66. Its label
            // sits at (412, 69), three pixels lower to line up with the text, and its control at
            // (562, 66).
            int left = 12 + m_Column * 400;
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new Point(left, m_NextRowTop + 3);
            control.Location = new Point(left + 150, m_NextRowTop);
            this.Controls.Add(label);
            this.Controls.Add(control);
            // Each row takes 27 pixels: a 21-pixel control plus the gap below it.
            m_NextRowTop += 27;
        }

        /// <summary>
        /// Lays out 17 rows on the left, ending at top 12 + 17 × 27 = 471, and 18 on the right,
        /// ending at 498. bottom takes the larger value, so the buttons sit at 510 and the client
        /// area is 800 × 546.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.lblId = new Label();
            this.lblDataInserimento = new Label();
            this.cbSessione = new ComboBox();
            this.cbSesso = new ComboBox();
            this.dtpDataNascita = new DateTimePicker();
            this.chkEsterno = new CheckBox();
            this.chkSpecializzando = new CheckBox();
            this.cbTipoStatoIscrizione = new ComboBox();
            this.chkValidato = new CheckBox();
            this.SuspendLayout();
            // 
            // anagrafica
            // 
            this.lblId.AutoSize = true;
            this.AddRow("Id", this.lblId);
            this.cbSessione.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSessione.Size = new Size(230, 21);
            this.AddRow("Sessione", this.cbSessione);
            this.txtCognome = this.AddField("Cognome");
            this.txtNome = this.AddField("Nome");
            this.txtCodiceFiscale = this.AddField("Codice Fiscale");
            this.cbSesso.Items.AddRange(new object[] { "M", "F" });
            this.cbSesso.Size = new Size(50, 21);
            this.AddRow("Sesso", this.cbSesso);
            this.dtpDataNascita.Format = DateTimePickerFormat.Short;
            this.dtpDataNascita.ShowCheckBox = true;
            this.dtpDataNascita.Size = new Size(130, 21);
            this.AddRow("Data di nascita", this.dtpDataNascita);
            this.txtCittaNascita = this.AddField("Luogo di nascita");
            this.txtProvNascita = this.AddField("Prov. di nascita");
            this.txtIndirizzo = this.AddField("Indirizzo");
            this.txtCap = this.AddField("CAP");
            this.txtCitta = this.AddField("Città");
            this.txtProvincia = this.AddField("Provincia");
            this.txtTelefono = this.AddField("Telefono");
            this.txtCellulare = this.AddField("Cellulare");
            this.txtFax = this.AddField("Fax");
            this.txtMail = this.AddField("Email");
            int bottom = m_NextRowTop;
            // 
            // professione e iscrizione
            // 
            this.m_Column = 1;
            this.m_NextRowTop = 12;
            this.nudTipoProfessione = this.AddCode("Codice professione (ECM)");
            this.txtProfessione = this.AddField("Professione");
            this.nudTipoDisciplina = this.AddCode("Codice disciplina");
            this.txtDisciplina = this.AddField("Disciplina");
            this.nudTipoPosizione = this.AddCode("Codice posizione");
            this.txtPosizione = this.AddField("Posizione professionale");
            this.chkEsterno.Text = "Esterno";
            this.chkEsterno.AutoSize = true;
            this.AddRow(string.Empty, this.chkEsterno);
            this.chkSpecializzando.Text = "Specializzando";
            this.chkSpecializzando.AutoSize = true;
            this.AddRow(string.Empty, this.chkSpecializzando);
            this.txtEnteLavoro = this.AddField("Ente");
            this.txtRepartoLavoro = this.AddField("Reparto");
            this.txtCittaLavoro = this.AddField("Città di lavoro");
            this.txtOrdineAppartenenza = this.AddField("Ordine di appartenenza");
            this.txtIscrizioneMedici = this.AddField("N. iscrizione Albo Medici");
            this.txtIscrizioneOdontoiatri = this.AddField("N. iscrizione Albo Odont.");
            this.cbTipoStatoIscrizione.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTipoStatoIscrizione.Size = new Size(230, 21);
            this.AddRow("Stato iscrizione", this.cbTipoStatoIscrizione);
            this.txtInfoPagamento = this.AddField("Pagamento");
            this.chkValidato.Text = "Validato";
            this.chkValidato.AutoSize = true;
            this.AddRow(string.Empty, this.chkValidato);
            this.lblDataInserimento.AutoSize = true;
            this.AddRow("Data iscrizione", this.lblDataInserimento);
            bottom = Math.Max(bottom, m_NextRowTop);
            // 
            // buttonOk, buttonCancel
            // 
            this.buttonOk.Text = "OK";
            this.buttonOk.Location = new Point(630, bottom + 12);
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.Location = new Point(711, bottom + 12);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            // 
            // FormANP
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(800, bottom + 48);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormANP";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
