/*
 * Edits a tender's award act: a message-spooler record plus a tender row fetched and written
 * through the web service by MSDId. The constructor loads the record, then overrides CIG, CUP and
 * subject with any non-empty values it was given, and can run Salva and then Pubblica without the
 * card being shown. Salva turns a published act into a draft child (FatherId) with its own tender
 * row. Pubblica folds that child back into its father. m_Entity is shared by every step, and
 * m_Fonte carries the tender row's source from loading to saving.
 */
namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Data;
    using PDTLibrary.Model;
    using PDTLibrary.PDTWS;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The card "Atti di Affidamento" of a tender (section 62, type 1062): the act that awards
    /// it, with the tender's CIG, CUP and subject, its own tender row (kind of act) and its
    /// documents. Salva keeps it in drafts (1999, Categoria 1062); a published act saved again
    /// gets a draft child, as the tender card does. FormGare also builds it without showing it:
    /// with aggiorna it saves the act as given (the subject of the tender changed), with
    /// pubblica it publishes the draft together with its tender.
    /// </summary>
    public class FormAtti : FormCard
    {
        #region Variabili di Istanza
        /// <summary>
        /// The act's type as text. ControlsToData writes it to TypeCode only for a new record that
        /// has no TypeCode yet.
        /// </summary>
        private readonly string m_TypeCode;
        /// <summary>The source of the act's tender row, kept as it was read.</summary>
        private string m_Fonte = "";

        internal Label lblId;
        internal TextBox txtCIG;
        internal TextBox txtCUP;
        internal TextBox txtTitolo;
        internal TextBox txtOggetto;
        internal ComboBox cbTipoAtto;
        internal DateTimePicker dtPubblicazione;
        internal DataGridView dgAllegati;
        internal Button btnAllega;
        internal Button buttonOkSave;
        internal Button buttonCancel;
        internal Label lblEsito;
        #endregion

        #region Proprietà
        private CMDDATMessageSpooler m_Entity
        {
            get { return (CMDDATMessageSpooler)Entity; }
        }

        /// <summary>The publication date of the act: the tender's.</summary>
        public DateTime dataPubblication
        {
            // Setting Value below the picker's MinDate throws, so an unset date such as
            // DateTime.MinValue is shown as now.
            set { dtPubblicazione.Value = value < dtPubblicazione.MinDate ? DateTime.Now : value; }
        }
        #endregion

        #region Costruttori
        public FormAtti(CMDDATMessageSpooler message, CMDGUIFormMode mode, int type, string node, string cig, string cup, string oggetto, bool aggiorna, bool pubblica)
            : base(mode, 150)
        {
            InitializeComponent();
            buttonOkSave.Click += new EventHandler(buttonOkSave_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);
            btnAllega.Click += new EventHandler(btnAllega_Click);

            m_TypeCode = type.ToString();
            Entity = message;
            // The values passed in are applied after loading, so they replace the stored ones; an
            // empty string keeps what was stored.
            DataToControls();
            if (cig != "") txtCIG.Text = cig;
            if (cup != "") txtCUP.Text = cup;
            if (oggetto != "") txtOggetto.Text = oggetto;
            this.Text = mode == CMDGUIFormMode.Insert ? "Nuovo Atto di Affidamento" : "Atto di Affidamento";

            string errore;
            // Salva runs before Pubblica, so when both flags are set the draft that was just saved
            // is the one published. Failures are logged, not shown.
            if (aggiorna && !Salva(out errore))
                TCS.Desk.Code.Utils.LogUtils.Instance.ReportError(errore, "Aggiornamento dell'atto di affidamento non riuscito.");
            if (pubblica && !Pubblica(out errore))
                TCS.Desk.Code.Utils.LogUtils.Instance.ReportError(errore, "Pubblicazione dell'atto di affidamento non riuscita.");
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            lblId.Text = m_Entity.Id == 0 ? string.Empty : m_Entity.Id.ToString();
            txtCIG.Text = m_Entity.Description;
            txtTitolo.Text = m_Entity.Subject;
            txtOggetto.Text = m_Entity.Body;
            dataPubblication = m_Entity.InsertDate;
            // CUP, act kind and source are read only when a tender row is linked.
            if (m_Entity.MSDId > 0)
            {
                DataTable gara = new CMDCATWebService().MSDGareGet(m_Entity.MSDId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0];
                if (gara.Rows.Count > 0)
                {
                    txtCUP.Text = gara.Rows[0]["CUP"].ToString();
                    // Setting Text rather than the selection lets a stored kind appear even if it
                    // is not one of the four listed items.
                    cbTipoAtto.Text = gara.Rows[0]["tipoatto"].ToString();
                    m_Fonte = gara.Rows[0]["fonte"].ToString();
                }
            }
            // Documents are tied to the act's Id, so attaching waits for the first save.
            btnAllega.Enabled = m_Entity.Id > 0;
            CaricaAllegati();
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            // This runs only on the first save of a new record. Later saves keep "1999" for a
            // draft, or the published type.
            if (m_Entity.Id == 0 && m_Entity.TypeCode == "")
            {
                m_Entity.TypeCode = m_TypeCode;
                m_Entity.CaricamentoDate = DateTime.Now;
            }
            m_Entity.Description = txtCIG.Text.Trim();
            m_Entity.Subject = txtTitolo.Text.Trim();
            m_Entity.Body = txtOggetto.Text.Trim();
            m_Entity.InsertDate = dtPubblicazione.Value;
            m_Entity.OperatorCode = Program.Operator.UserName;
        }

        /// <summary>An act needs the CIG of its tender and its title.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtCIG.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtCIG, "Inserire il CIG della gara");
            if (txtTitolo.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtTitolo, "Inserire il titolo dell'atto");
        }

        private void CaricaAllegati()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Allegato");
            dt.Columns.Add("Pubblicato");
            if (m_Entity.Id > 0)
            {
                // Documents are matched by both the act's Id and its tender row.
                foreach (DataRow row in new CMDCATWebService().AllegatiGet(0, m_Entity.Id, m_Entity.MSDId, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows)
                    dt.Rows.Add(row["AllDescription"], row["AllPubblicationDate"]);
            }
            dgAllegati.DataSource = dt;
        }
        #endregion

        #region Salvataggio
        /// <summary>
        /// Saves the act as a draft with its tender row: a published act becomes a new draft
        /// child (FatherId), which takes over the father's documents.
        /// </summary>
        private bool Salva(out string errore)
        {
            ControlsToData();
            // A published act (for example Id 40, TypeCode "1062", FatherId 0) becomes FatherId 40
            // and Id 0, so the save below creates a new draft record instead of changing the
            // published one.
            if (m_Entity.Id > 0 && m_Entity.FatherId == 0 && m_Entity.TypeCode != "1999")
            {
                m_Entity.FatherId = m_Entity.Id;
                m_Entity.Id = 0;
            }
            if (m_Entity.Id == 0)
            {
                // The published type is parked in Categoria while the record is a draft, and
                // Pubblica restores it from there. A record that is already "1999" keeps the
                // Categoria it has.
                if (m_Entity.TypeCode != "1999")
                    m_Entity.Categoria = m_Entity.TypeCode;
                m_Entity.TypeCode = "1999";
                // Zero makes MSDGareSet create a new tender row for the draft, leaving the
                // father's row untouched.
                m_Entity.MSDId = 0;
            }
            if (!m_Entity.Save(out errore))
                return false;

            SecureWS ws = new SecureWS();
            CMDWSXResponse response = ws.MSDGareSet(m_Entity.MSDId, m_Entity.Id, txtCIG.Text.Trim(), txtCUP.Text.Trim(), CMDCommon.Getkey("StrutturaProponenete"),
                CMDCommon.Getkey("CFStrutturaProponente"), txtOggetto.Text.Trim(), "", 0, 0, cbTipoAtto.Text, m_Fonte, DateTime.MinValue, DateTime.MinValue,
                Program.Operator.UserName, 0, "", 0, 0);
            if (response.ErrorCode != 0)
            {
                errore = response.ErrorDescription;
                return false;
            }
            // The id of the tender row that was written comes back in the first row of the
            // response.
            int msdId = (int)response.DataSet.Tables[0].Rows[0]["id"];
            // This branch runs only when a new tender row was created. The record is saved again
            // to point at that row, and a draft child receives copies of its father's documents
            // (id 0 creates new rows) under its own Id and the new row.
            if (m_Entity.MSDId != msdId)
            {
                m_Entity.MSDId = msdId;
                if (!m_Entity.Save(out errore))
                    return false;
                if (m_Entity.FatherId > 0)
                {
                    CMDDATMessageSpooler father = new CMDDATMessageSpooler();
                    father.Load(m_Entity.FatherId);
                    foreach (DataRow row in ws.AllegatiGet(0, father.Id, father.MSDId, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows)
                        ws.AllegatiSet(0, m_Entity.Id, msdId, row["AllEnuAllegatoType"].ToString(), row["AllDescription"].ToString(), row["AllPath"].ToString(),
                            Convert.ToDateTime(row["AllPubblicationDate"]), Program.Operator.UserName);
                }
            }
            errore = "";
            return true;
        }

        /// <summary>
        /// Publishes the draft under its type (Categoria); a draft child takes the place of its
        /// father: the father's Id, its documents and its tender row.
        /// </summary>
        private bool Pubblica(out string errore)
        {
            // Example: a draft with TypeCode "1999" and Categoria "1062" goes back to TypeCode
            // "1062".
            if (m_Entity.Categoria.Length > 0)
            {
                m_Entity.TypeCode = m_Entity.Categoria;
                m_Entity.Categoria = "";
            }
            if (m_Entity.FatherId > 0)
            {
                SecureWS ws = new SecureWS();
                int draftId = m_Entity.Id;
                CMDDATMessageSpooler father = new CMDDATMessageSpooler();
                father.Load(m_Entity.FatherId);
                // Each draft document is rewritten under its own id, so it is updated in place and
                // moved to the father's Id rather than duplicated.
                foreach (DataRow row in ws.AllegatiGet(0, draftId, 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows)
                    ws.AllegatiSet((int)row["id"], father.Id, (int)row["allmessagedetailid"], row["allenuallegatotype"].ToString(), row["alldescription"].ToString(),
                        row["allpath"].ToString(), (DateTime)row["allPubblicationDate"], Program.Operator.UserName);
                // The father's old tender row is removed when the draft has a different row of its
                // own, which then replaces it.
                if (m_Entity.MSDId > 0 && father.MSDId > 0 && father.MSDId != m_Entity.MSDId)
                    CMDCommon.msdDelete(father.MSDId);
                DataTable gara = ws.MSDGareGet(m_Entity.MSDId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0];
                // The draft's tender row is written back with every column as read, changing only
                // its link to the father's Id; a null id_albo is sent as 0.
                if (m_Entity.MSDId > 0 && gara.Rows.Count == 1)
                {
                    DataRow r = gara.Rows[0];
                    ws.MSDGareSet(m_Entity.MSDId, father.Id, r["CIG"].ToString(), r["CUP"].ToString(), r["StrutturaProponente"].ToString(), r["CFStrutturaProponente"].ToString(),
                        r["OggettoBando"].ToString(), r["ProceduraScelta"].ToString(), (decimal)r["ImportoAggiudicazione"], (decimal)r["ImportoLiquidato"], r["tipoatto"].ToString(),
                        r["fonte"].ToString(), DateTime.MinValue, DateTime.MinValue, Program.Operator.UserName, (decimal)r["ImportoExtra"], r["NotaAggiudicazione"].ToString(),
                        (decimal)r["ImportoBaseAsta"], r["id_albo"] == DBNull.Value ? 0 : (int)r["id_albo"]);
                }
                // The draft record is deleted, and the entity takes the father's Id with FatherId
                // 0. The save below therefore overwrites the father with the draft's contents and
                // its published type.
                m_Entity.Delete(draftId);
                m_Entity.Id = father.Id;
                m_Entity.FatherId = 0;
            }
            m_Entity.OperatorCode = Program.Operator.UserName;
            return m_Entity.Save(out errore);
        }
        #endregion

        #region Eventi
        /// <summary>Saves the act in drafts and leaves the card open for its documents.</summary>
        private void buttonOkSave_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            string errore;
            if (Salva(out errore))
            {
                // Result becomes OK while the card stays open for attaching documents.
                Result = CMDGUIFormResult.OK;
                lblId.Text = m_Entity.Id.ToString();
                lblEsito.Text = "Scheda salvata in bozze: allegare l'atto.";
                btnAllega.Enabled = true;
                CaricaAllegati();
            }
            else
                MessageBox.Show("Errore in fase di salvataggio.\n" + errore + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnAllega_Click(object sender, EventArgs e)
        {
            // The browser takes this date through its type-level property, so it is set before the
            // browser is built.
            FormAttachmentBrowser.dtPubblication = dtPubblicazione.Value;
            using (FormAttachmentBrowser ab = new FormAttachmentBrowser(m_Entity.Id, CMDGUIFormMode.Insert, 0, m_Entity.MSDId.ToString()))
                ab.ShowDialog(this);
            // The list is reloaded whatever the browser's outcome, since documents may have been
            // added or changed.
            CaricaAllegati();
        }
        #endregion

        #region Layout
        /// <summary>Each row is as tall as its control, and a gap.</summary>
        protected override int RowHeight(Control control)
        {
            // Example: a 21-pixel text box gives a 27-pixel row, and the 60-pixel Oggetto box
            // gives 66.
            return control.Height + 6;
        }

        /// <summary>
        /// Each AddRow advances m_NextRowTop, so the buttons, the status label and ClientSize are
        /// placed below whatever rows were added before them.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblId = new Label();
            this.txtCIG = new TextBox();
            this.txtCUP = new TextBox();
            this.txtTitolo = new TextBox();
            this.txtOggetto = new TextBox();
            this.cbTipoAtto = new ComboBox();
            this.dtPubblicazione = new DateTimePicker();
            this.dgAllegati = new DataGridView();
            this.btnAllega = new Button();
            this.buttonOkSave = new Button();
            this.buttonCancel = new Button();
            this.lblEsito = new Label();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.lblId.AutoSize = true;
            this.AddRow("Id", this.lblId);
            this.txtCIG.Size = new Size(200, 21);
            this.AddRow("CIG", this.txtCIG);
            this.txtCUP.Size = new Size(200, 21);
            this.AddRow("CUP", this.txtCUP);
            this.cbTipoAtto.Size = new Size(200, 21);
            this.cbTipoAtto.Items.AddRange(new object[] { "Determina", "Delibera", "Decreto", "Contratto" });
            this.AddRow("Tipo atto", this.cbTipoAtto);
            this.txtTitolo.Size = new Size(420, 21);
            this.AddRow("Titolo atto", this.txtTitolo);
            this.txtOggetto.Multiline = true;
            this.txtOggetto.ScrollBars = ScrollBars.Vertical;
            this.txtOggetto.Size = new Size(420, 60);
            this.AddRow("Oggetto", this.txtOggetto);
            this.dtPubblicazione.Format = DateTimePickerFormat.Short;
            this.dtPubblicazione.Size = new Size(120, 21);
            this.AddRow("Pubblicato il", this.dtPubblicazione);
            this.dgAllegati.AllowUserToAddRows = false;
            this.dgAllegati.ReadOnly = true;
            this.dgAllegati.RowHeadersVisible = false;
            this.dgAllegati.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgAllegati.Size = new Size(420, 100);
            this.AddRow("Allegati", this.dgAllegati);
            // 
            // buttons
            // 
            this.btnAllega.Text = "Allega";
            this.btnAllega.Location = new Point(150, m_NextRowTop + 6);
            this.buttonOkSave.Text = "Salva";
            this.buttonOkSave.Location = new Point(414, m_NextRowTop + 6);
            this.buttonCancel.Text = "Chiudi";
            this.buttonCancel.Location = new Point(495, m_NextRowTop + 6);
            this.lblEsito.AutoSize = true;
            this.lblEsito.Location = new Point(12, m_NextRowTop + 40);
            this.Controls.Add(this.btnAllega);
            this.Controls.Add(this.buttonOkSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.lblEsito);
            // 
            // FormAtti
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(590, m_NextRowTop + 66);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAtti";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
