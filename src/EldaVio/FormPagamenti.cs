/*
 * Edits one payment of a tender through the CMDCATWebService and SecureWS services. The
 * constructor stores the tender row, the payment Id (0 for a new payment) and the ceiling, then
 * fills the fields; an existing payment is read back by its Id and tender. Validation parses the
 * amount from plain or currency text and adds it to the tender's other saved payments to compare
 * against the ceiling. Salva sends every field with the operator's user name and closes the card
 * only when the service returns error code 0.
 */
namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using PDTLibrary.Data;
    using PDTLibrary.PDTWS;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// A payment of a tender (its tender row msdId): what was paid, to whom, how much and when.
    /// Payments that together pass the ceiling the tender card gives (award plus extra costs)
    /// are saved only if the user confirms. Salva writes it and closes with Result OK.
    /// </summary>
    public class FormPagamenti : FormCard
    {
        #region Variabili di Istanza
        private readonly int m_MSDId;
        private readonly int m_Id;
        /// <summary>
        /// The ceiling that ValidateFormData compares with the sum of the tender's payments.
        /// </summary>
        private readonly decimal m_ImportoMassimo;

        internal TextBox txtDescrizione;
        internal TextBox txtBeneficiario;
        internal TextBox txtTipologia;
        internal TextBox txtImporto;
        internal DateTimePicker dtPubblicazione;
        internal DateTimePicker dtPagamento;
        internal Button buttonOk;
        internal Button buttonCancel;
        #endregion

        #region Costruttori
        public FormPagamenti(int msdId, int id, decimal importoMassimo, CMDGUIFormMode mode)
            : base(mode, 150)
        {
            InitializeComponent();
            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);
            txtImporto.Leave += new EventHandler(txtImporto_Leave);
            m_MSDId = msdId;
            m_Id = id;
            m_ImportoMassimo = importoMassimo;
            this.Text = mode == CMDGUIFormMode.Insert ? "Nuovo Pagamento" : "Modifica Pagamento";
            // DataToControls reads m_Id and m_MSDId, so both are set before it runs.
            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            // Defaults for a new payment are an insertion date of now and no payment date; for an
            // existing payment the code below overwrites them.
            dtPubblicazione.Value = DateTime.Now;
            dtPagamento.Checked = false;
            if (m_Id == 0)
                return;
            DataTable dt = new CMDCATWebService().PagamentiGet(m_Id, m_MSDId, DateTime.MinValue, "", "", DateTime.MinValue).DataSet.Tables[0];
            if (dt.Rows.Count == 0)
                return;
            DataRow row = dt.Rows[0];
            txtDescrizione.Text = row["descrizione"].ToString();
            txtBeneficiario.Text = row["beneficiario"].ToString();
            txtTipologia.Text = row["tipologia"].ToString();
            // The amount is shown in the current culture's currency with two decimals, the same
            // form that txtImporto_Leave gives to typed amounts.
            txtImporto.Text = string.Format("{0:c2}", Convert.ToDecimal(row["importo"]));
            dtPubblicazione.Value = Convert.ToDateTime(row["PubblicationDate"]);
            // A null payment date leaves the picker unchecked, and buttonOk_Click sends that as
            // DateTime.MinValue.
            dtPagamento.Checked = row["datapagamento"] != DBNull.Value;
            if (dtPagamento.Checked)
                dtPagamento.Value = Convert.ToDateTime(row["datapagamento"]);
        }

        /// <summary>The amount as typed or as shown in currency; false when it is not a number.</summary>
        private bool Importo(out decimal importo)
        {
            // The euro sign is removed and the rest is parsed as currency in the current culture.
            // In an Italian culture, "1234,5" and "€ 1.234,50" both give 1234.50, while "abc" or
            // an empty box gives false.
            return decimal.TryParse(txtImporto.Text.Replace("€", "").Trim(), NumberStyles.Currency, CultureInfo.CurrentCulture, out importo);
        }

        /// <summary>
        /// A payment needs its description and an amount above zero; the payments of the tender
        /// with this one above the ceiling are a warning.
        /// </summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtDescrizione.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtDescrizione, "Inserire la descrizione del pagamento");
            decimal importo;
            if (!Importo(out importo) || importo <= 0)
            {
                errorsValidationMessages.Add(txtImporto, "Inserire un importo valido");
                // Without a valid amount there is no total to check, so the ceiling test is
                // skipped.
                return;
            }
            decimal totale = importo;
            // The row being edited is left out so its old amount is not counted together with its
            // new one. Example: with a ceiling of 10.000 and saved payments of 6.000 and 3.000,
            // editing the 3.000 one to 5.000 gives a total of 5.000 + 6.000 = 11.000. That is
            // above the ceiling, so a warning is added.
            foreach (DataRow row in new CMDCATWebService().PagamentiGet(0, m_MSDId, DateTime.MinValue, "", "", DateTime.MinValue).DataSet.Tables[0].Rows)
                if ((int)row["id"] != m_Id)
                    totale += Convert.ToDecimal(row["importo"]);
            if (totale > m_ImportoMassimo)
                warningValidationMessages.Add(txtImporto, string.Format("La somma dei pagamenti ({0:c2}) supera l'importo di aggiudicazione ({1:c2}).", totale, m_ImportoMassimo));
        }
        #endregion

        #region Eventi
        private void txtImporto_Leave(object sender, EventArgs e)
        {
            decimal importo;
            // Text that does not parse is left as typed, for validation to report.
            if (Importo(out importo))
                txtImporto.Text = string.Format("{0:c2}", importo);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            decimal importo;
            // The parse already succeeded during validation, so its result is not checked again
            // here.
            Importo(out importo);
            CMDWSXResponse response;
            using (SecureWS ws = new SecureWS())
                response = ws.PagamentiSet(m_Id, m_MSDId, txtDescrizione.Text.Trim(), importo, dtPubblicazione.Value, Program.Operator.UserName,
                    txtBeneficiario.Text.Trim(), txtTipologia.Text.Trim(), dtPagamento.Checked ? dtPagamento.Value.Date : DateTime.MinValue);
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
        private void InitializeComponent()
        {
            this.txtDescrizione = new TextBox();
            this.txtBeneficiario = new TextBox();
            this.txtTipologia = new TextBox();
            this.txtImporto = new TextBox();
            this.dtPubblicazione = new DateTimePicker();
            this.dtPagamento = new DateTimePicker();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            this.txtDescrizione.Size = new Size(320, 21);
            this.AddRow("Descrizione", this.txtDescrizione);
            this.txtBeneficiario.Size = new Size(320, 21);
            this.AddRow("Beneficiario", this.txtBeneficiario);
            this.txtTipologia.Size = new Size(320, 21);
            this.AddRow("Tipologia", this.txtTipologia);
            this.txtImporto.Size = new Size(140, 21);
            this.txtImporto.TextAlign = HorizontalAlignment.Right;
            this.AddRow("Importo", this.txtImporto);
            this.dtPubblicazione.Format = DateTimePickerFormat.Short;
            this.dtPubblicazione.Size = new Size(120, 21);
            this.AddRow("Data inserimento", this.dtPubblicazione);
            this.dtPagamento.Format = DateTimePickerFormat.Short;
            this.dtPagamento.ShowCheckBox = true;
            this.dtPagamento.Size = new Size(120, 21);
            this.AddRow("Data pagamento", this.dtPagamento);
            this.AddButtons(this.buttonOk, this.buttonCancel, "Salva", "Chiudi", 490, 6);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
