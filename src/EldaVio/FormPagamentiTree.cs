/*
 * Edits one payment record held in a CMDDATMessageSpooler entity, and the payment detail and
 * attachments linked to it through web service calls. The constructor reads the type settings,
 * fills and locks the type combo, and in Edit mode copies the entity into the controls with
 * DataToControls, which also loads the attachment grid. Save parses the amount and writes a
 * history entry, then copies controls back with ControlsToData. A new record is stored as a "1999"
 * draft with its real type kept in Categoria, and is then linked to a detail row through MSDId.
 * Publish moves the type back and, for a child draft, writes the result over its father. Grid
 * clicks delete or open attachments, and m_lastSearch is reused as a scratch entity for those
 * deletions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using TCS.Desk.Code;
using TCS.Desk.Code.Enums;
using TCS.Desk.UI.Forms;
using TCS.Desk.Code.Utils;
using TCS.Desk.Data;
using TCS.Data.Model;
using PDTLibrary.PDTWS;
using PDTLibrary.Model;
using PDTLibrary.Data;
using System.Diagnostics;
using System.Data;
using System.Linq;



namespace EldaVio
{
    public partial class FormPagamentiTree : FormDetail
    {
        private bool updatingFontName = false;
        private bool updatingFontSize = false;
        private bool setup= false;
        /// <summary>
        /// Filled from the "NewsPageAndParams" configuration on the first preview; later previews
        /// reuse the cached string without another service call.
        /// </summary>
        private string urlNewsPageAndParams;
        private bool init_timer= false;
        bool pubblica = false;

        // Declare a clone of the entity object
        private CMDDATMessageSpooler m_EntityClone;
        /// <summary>
        /// Built in the constructor with the form's type code. It serves to read the type settings,
        /// and the attachment delete reloads it with the current record so PictureName can be
        /// rewritten without touching m_Entity.
        /// </summary>
        private CMDDATMessageSpooler m_lastSearch;


        /// <summary>
        /// This is the entity object for data binding
        /// </summary>
        public new CMDDATMessageSpooler m_Entity
        {
            // Hides the base member and casts the entity stored by FormDetail, so both names refer
            // to whatever base.Entity holds.
            get { return (CMDDATMessageSpooler)base.Entity; }
            protected set { base.Entity = value; }
        }

        
        /// <summary>
        /// message becomes the edited entity. Type selects both the settings row and the
        /// preselected combo item, and node is only kept as the text of the hidden lblNode.
        /// </summary>
        public FormPagamentiTree(CMDDATMessageSpooler message, TCS.Desk.Code.Enums.CMDGUIFormMode formMode, int Type, string node)
            : base(formMode)
        {
            // Must come first, because every following statement reads or changes controls created
            // here.
            InitializeComponent();

            this.FormClosing += new FormClosingEventHandler(FormMessageSpooler_FormClosing);

            // Initial Setup for the ok & cancel buttons
            this.buttonCancel.Click += new EventHandler(base.btnFormCancel_Click);
            // buttonOk is hidden by the designer, so in practice saving goes through buttonOkSave;
            // Cancel closes through the base handler and the form's CancelButton.
            this.buttonOk.Click += new EventHandler(base.btnFormOk_Click);
            this.lblNode.Text = node;

            // Only the type code (fifth argument) carries a real value; the rest are empty, zero
            // or DateTime.MinValue placeholders for a search entity.
            m_lastSearch = new CMDDATMessageSpooler(0, string.Empty,0 , string.Empty, ((int)Type).ToString(), 0, string.Empty, string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue, 1, string.Empty, string.Empty, 0, string.Empty, 0, DateTime.MinValue,DateTime.MinValue, DateTime.MinValue);

            this.Entity = message;

            // Only the first row is read. An empty table makes the Rows[0] access throw, and a
            // DBNull in any flag column makes its bool cast throw, both inside the constructor.
            System.Data.DataTable dtEnu = m_lastSearch.loadEnu(Type);
            string codeName = dtEnu.Rows[0]["code"].ToString();
            bool webVisible = (bool)dtEnu.Rows[0]["WebVisibile"];
            bool enableNotify = (bool)dtEnu.Rows[0]["EmailNotification"];
            bool isExpirable = (bool)dtEnu.Rows[0]["isExpirable"];
            bool isYearEnable = (bool)dtEnu.Rows[0]["isYearEnable"];
            bool isAuthorEnable = (bool)dtEnu.Rows[0]["isAuthorEnable"];
            bool isSubjectEnable = (bool)dtEnu.Rows[0]["isSubjectEnable"];

            // The expiry label and picker are made visible only for expirable types; otherwise
            // their visibility stays as the designer left it.
            if (isExpirable)
            {
                label1.Visible = true;
                dtExpireDate.Visible = true;
            }

            this.cbTypeCode.Items.Clear();
            // The combo holds CMDENUGenericCode items, which ControlsToData and DataToControls
            // later cast back to read Code.
            TCS.Desk.Data.CMDENUGenericCode.Bindings.BindToList(this.cbTypeCode.Items, PDTLibrary.Model.CMDCommon.MessageTypeGet(string.Empty, string.Empty, string.Empty), "Code", "Caption", "Description");
            // Setting index 0 throws if the bound list came back empty. The next line then
            // replaces it with the index whose code matches Type.
            cbTypeCode.SelectedIndex = 0;
            cbTypeCode.SelectedIndex = CMDENUGenericCode.Bindings.FindIndexByCode(cbTypeCode.Items, ((int)Type).ToString());
            // Disabled so the type chosen by the caller cannot be changed on this form.
            cbTypeCode.Enabled = false;

            // Attach stays disabled in other modes until the first successful save enables it.
            if (formMode == CMDGUIFormMode.Edit)
            {
                btnAttach.Enabled = true;
                btnOnSitePreview.Enabled = true;

                DataToControls();
            }
            else
                btnOnSitePreview.Enabled = false;

            // Visibility follows the operator's grant, but the button stays disabled (designer
            // default) until a draft has been saved.
            if (Program.Operator.HasSomeGrant(CMDGDOGrantType.CMDPubblicaTuttiMessaggi))
                btnPubblica.Visible = true;
            else
                btnPubblica.Visible = false;
        }

        


        protected override void ControlsToData()
        {
            base.ControlsToData();
            try
            {
                CMDDATMessageSpooler EntityTemp =  m_Entity;
                // An existing record that has no father and is not a "1999" draft is turned into a
                // child: FatherId takes the old Id and Id becomes 0. For example, Id 42 with
                // TypeCode "1005" gives FatherId 42 and Id 0, while a draft with Id 42 keeps its
                // Id.
                if (m_Entity.Id > 0 && m_Entity.FatherId == 0 && m_Entity.TypeCode != "1999") //m_Entity.TypeCode Bozze
                {
                    EntityTemp.FatherId = m_Entity.Id;
                    EntityTemp.Id = 0;
                }

                EntityTemp.OperatorCode = Program.Operator.UserName;
                // A blank beneficiary is stored as a single space rather than an empty string.
                EntityTemp.Description = (txtBeneficiario.Text.Trim() == "" ? " " : txtBeneficiario.Text.Trim());
                
                // While a record is a draft its real type sits in Categoria, so the combo code is
                // written to TypeCode only when Categoria is empty.
                if (EntityTemp.Categoria == "")
                    EntityTemp.TypeCode = ((CMDENUGenericCode)cbTypeCode.SelectedItem).Code;

                EntityTemp.Subject = TxtTipologia.Text.Trim();
                // The raw text of the amount box is stored, including any currency formatting
                // added by txtImporto_Leave; the parsed decimal is used only for PagamentiSet.
                EntityTemp.Body = txtImporto.Text;
                EntityTemp.InsertDate = dtIns.Value;
                EntityTemp.ExpireDate = dtExpireDate.Value;
                EntityTemp.CaricamentoDate = DtCaricato.Value;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the entity can be left partly updated.
                LogUtils.Instance.ReportError(ex);
            }
        }


        protected override void DataToControls()
        {
            base.DataToControls();

            try
            {
                lblId.Text = m_Entity.Id.ToString();
                txtBeneficiario.Text = m_Entity.Description;

                // The loop does not stop at the first match, so the last item whose code equals
                // TypeCode is the one selected.
                for (int i = 0; i < cbTypeCode.Items.Count; i++)
                    if(((CMDENUGenericCode)cbTypeCode.Items[i]).Code.Equals(m_Entity.TypeCode))
                        cbTypeCode.SelectedIndex = i;

                TxtTipologia.Text = m_Entity.Subject;
                txtImporto.Text = m_Entity.Body;
                // A record with no expiry date shows a default of seven days from now.
                if (m_Entity.ExpireDate.Equals(DateTime.MinValue))
                    dtExpireDate.Value = DateTime.Now.AddDays(7);
                else
                    dtExpireDate.Value = m_Entity.ExpireDate;
                
                // A draft whose insert and load dates differ shows the current date as its
                // publication date; every other record shows its stored InsertDate.
                if (!m_Entity.InsertDate.Equals(m_Entity.CaricamentoDate) && m_Entity.TypeCode == "1999")
                    dtIns.Value = DateTime.Now;
                else
                    dtIns.Value = m_Entity.InsertDate;

                // A missing load date is shown as now, so the picker never has to hold
                // DateTime.MinValue.
                if (m_Entity.CaricamentoDate.Equals(DateTime.MinValue))
                    DtCaricato.Value = DateTime.Now;
                else
                    DtCaricato.Value = m_Entity.CaricamentoDate;

                if (dgAllegati.Rows.Count > 0)
                {
                    // The condition tests Rows.Count, not i, so row 0 is removed repeatedly until
                    // the grid is empty.
                    for (int i = 0; dgAllegati.Rows.Count > 0; i++)
                    {
                        dgAllegati.Rows.RemoveAt(0);
                    }
                }
                dgAllegati.Refresh();

                // Grid columns are addressed by position below: 0 Azione, 1 Allegato, 2 Id, 3
                // Pubblicato, 4 Operatore. Changing this order breaks the index-based code in the
                // click handler.
                System.Data.DataTable dt = new System.Data.DataTable();

                dt.Columns.Add("Azione".ToString());
                dt.Columns.Add("Allegato".ToString());
                dt.Columns.Add("Id".ToString());
                dt.Columns.Add("Pubblicato".ToString());
                dt.Columns.Add("Operatore".ToString());

                // Any failure while fetching attachments is swallowed, leaving the grid empty with
                // no message.
                try
                {
                    CMDCATWebService ws = new CMDCATWebService();

                    CMDWSXResponse objAlle = ws.AllegatiGet(0, m_Entity.Id, m_Entity.MSDId, "", "", "", DateTime.MinValue);

                    foreach (System.Data.DataRow row in objAlle.DataSet.Tables[0].Rows)
                    {
                        System.Data.DataRow dr = dt.NewRow();
                        dr["Azione"] = "Elimina";
                        dr["Allegato"] = row["AllDescription"];
                        dr["Id"] = row["Id"];
                        // "pubblicato" matches the "Pubblicato" column because DataTable column
                        // lookup falls back to a case-insensitive match.
                        dr["pubblicato"] = row["AllPubblicationDate"];
                        dr["Operatore"] = row["AlloperatorCode"];
                        dt.Rows.Add(dr);
                    }
                    dgAllegati.DataSource = dt;

                    dgAllegati.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    // Hides the attachment Id, which the click handler still reads from cell 2.
                    dgAllegati.Columns[2].Visible = false;
                    dgAllegati.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
            }   // end try
        }   // end DataToControls()


        /// <summary>
        /// Each failed check adds a message keyed by its control to the error dictionary that the
        /// base form collects.
        /// </summary>
        protected override void ValidateFormData(System.Collections.Generic.IDictionary<Control, string> errorsValidationMessages, System.Collections.Generic.IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);

            

            if (String.IsNullOrEmpty(txtBeneficiario.Text.Trim()))
            {
                errorsValidationMessages.Add(new KeyValuePair<Control, string>(txtBeneficiario, "Inserire una descrizione valida"));
            }

            if (TxtTipologia.Text.Trim().Length == 0)
            {
                errorsValidationMessages.Add(new KeyValuePair<Control, string>(TxtTipologia, "Inserire un oggetto valido"));
            }

            // Only emptiness is checked here; whether the text is a valid amount is tested in
            // buttonOkSave.
            if (String.IsNullOrEmpty(txtImporto.Text))
            {
                errorsValidationMessages.Add(new KeyValuePair<Control, string>(txtImporto, "Inserire un importo valido"));
            }

            if (cbTypeCode.SelectedIndex < 0)
            {
                errorsValidationMessages.Add(new KeyValuePair<Control, string>(cbTypeCode, "Selezionare la tipologia di Messaggio"));
            }

            if ((dtExpireDate.Value.Equals(DateTime.MinValue)))
            {
                errorsValidationMessages.Add(new KeyValuePair<Control, string>(dtExpireDate, "Inserire una data valida"));
            }
        }

        private void btnOnSitePreview_Click(object sender, EventArgs e)
        {
            // Validate Data
            if (!base.ValidateAndShowMessages()) return;

            // Get url to preview on-site
            if (String.IsNullOrEmpty(urlNewsPageAndParams))
            {
                using (SecureWS ws = new SecureWS())
                {
                    // TypeCode is turned into a page number by subtracting 1000, so "1005" gives
                    // "&page=5". A TypeCode that is not numeric makes Convert.ToInt32 throw.
                    urlNewsPageAndParams = ws.GetConfig("NewsPageAndParams");
                }
            }

            // Open browser ({1} of the address takes "&page=" and the page, as on the other cards)
            OpenFile(String.Format(urlNewsPageAndParams, m_Entity.Id, "&page=" + (Convert.ToInt32(m_Entity.TypeCode) - 1000)));
        }

        private void FormMessageSpooler_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close; the clone is deleted only when one has been assigned.
            if (m_EntityClone != null) m_EntityClone.Delete();
        }

        private bool save(bool hideSuccessMessage = true, ICMD entityToSave = null)
        {
            // Falls back to the form's entity. When hideSuccessMessage is true the success box is
            // shown, and on failure LastError is reported and false returned.
            if (entityToSave == null) entityToSave = m_Entity;

            if (entityToSave.Save())
            {
                // Notify operation completed
                if (hideSuccessMessage) MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
            {
                LogUtils.Instance.ReportError(entityToSave.LastError, "Errore in fase di salvataggio.\nRipetere l'operazione.");
                return false;
            }
        }

        /// <summary>
        /// Wired to Load by the designer; it does nothing.
        /// </summary>
        private void FormMessageSpooler_Load(object sender, EventArgs e)
        {
        }


        private void buttonOkSave_Click(object sender, EventArgs e)
        {
            // The euro sign and dots are removed as thousands separators before parsing with the
            // current culture. With a comma as the decimal separator, "€ 1.234,50" becomes
            // "1234,50", which gives 1234.50. An amount that does not parse is refused before
            // anything is saved.
            decimal importo;
            if (!Decimal.TryParse(txtImporto.Text.Replace("€", "").Replace(".", "").Trim(), out importo))
            {
                MessageBox.Show("Inserire un importo valido", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            PDTLibrary.Data.SecureWS ws = new PDTLibrary.Data.SecureWS();
            // The history entry is written before ControlsToData, so it uses the Id of the record
            // as it was before any change into a child with Id 0.
            if (m_Entity.Id != 0)
                ws.CMDDATMessageSpoolerHistorySet(0, Program.Operator.UserName, m_Entity.Id, DateTime.Now);


            ControlsToData();

            // A new record is saved as a "1999" draft: its chosen type moves to Categoria, and
            // MSDId is cleared so a new detail row is created. btnPubblica later reverses the type
            // move.
            if (m_Entity.Id == 0)
            {
                m_Entity.Categoria = m_Entity.TypeCode;
                m_Entity.TypeCode = "1999";
                m_Entity.MSDId = 0;
            }

            string error;
            
            if (m_Entity.Save(out error))
            {
                int MSDId = 0;
                // An existing detail row is updated only when both ids are set; otherwise 0 asks
                // PagamentiSet for a new one.
                if (m_Entity.MSDId > 0 && m_Entity.Id != 0)
                    MSDId = m_Entity.MSDId;
                else
                    MSDId = 0;

                // The parsed decimal is sent as the amount, and the Tipologia text is passed
                // twice, once in each of two argument positions.
                CMDWSXResponse msd = ws.PagamentiSet(MSDId, m_Entity.Id, TxtTipologia.Text, importo, dtIns.Value, Program.Operator.UserName, txtBeneficiario.Text, TxtTipologia.Text, dtPagamento.Value);
                // Reads the detail row back; an empty result table makes Rows[0] throw.
                DataTable dt = ws.PagamentiGet(MSDId, m_Entity.Id, DateTime.MinValue, "", "", DateTime.MinValue).DataSet.Tables[0];

                // For example, a new draft goes through PagamentiSet(0, 88, ...) and PagamentiGet
                // returns id 17. Since 17 differs from 0, MSDId becomes 17, the entity is saved
                // again and attachments are copied.
                if (m_Entity.MSDId != (int)dt.Rows[0]["id"]) 
                {
                    m_Entity.MSDId = (int)dt.Rows[0]["id"];
                    m_Entity.Save();

                    // +++  COPIA ALLEGATOI DAL FATHER ALLO SPOOLER ----
                    CMDDATMessageSpooler Father = new CMDDATMessageSpooler();
                    // With no father the record loads itself, so attachments are read from its own
                    // Id and MSDId.
                    Father.Load(m_Entity.FatherId == 0 ? m_Entity.Id : m_Entity.FatherId);

                    // Compares the displayed caption, not the code, so the copy is skipped only
                    // for the type whose caption is "Bozze".
                    if (cbTypeCode.Text != "Bozze")
                    {
                        CMDWSXResponse objsAlle = ws.AllegatiGet(0, Father.Id, Father.MSDId, "", "", "", DateTime.MinValue);
                        foreach (System.Data.DataRow row in objsAlle.DataSet.Tables[0].Rows)
                        {
                            CMDWSXResponse objaAlle = ws.AllegatiSet(0, m_Entity.Id, m_Entity.MSDId, row["AllEnuAllegatoType"].ToString(), row["AllDescription"].ToString(), row["AllPath"].ToString(), Convert.ToDateTime(row["AllPubblicationDate"]), Program.Operator.UserName);
                        }
                    }
                }
                // +++  COPIA ALLEGATOI DAL FATHER ALLO SPOOLER ----



                MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);

                btnAttach.Enabled = true;
                lblId.Text = m_Entity.Id.ToString();

                // A draft stays open with Publish enabled; any other type closes the form after
                // saving.
                if (m_Entity.TypeCode == "1999")
                {
                    btnPubblica.Enabled = true;
                }
                else
                    this.Close();
            }
            else
                MessageBox.Show("Errore in fase di salvataggio.\n" + m_Entity.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        

        private void btnAttach_Click(object sender, EventArgs e)
        {
            // Opens the attachment browser modally for the current Id and MSDId, then rebuilds the
            // grid so it shows what was added there.
            FormAttachmentBrowser ord = new FormAttachmentBrowser(m_Entity.Id, default(CMDGUIFormMode), m_Entity.MSDId);
            ord.ShowDialog(this);
            CMDGUIFormResult res = ord.Result;
            ord.Dispose();

            if (dgAllegati.Rows.Count > 0)
            {
                for (int i = 0; dgAllegati.Rows.Count > 0; i++)
                {
                    dgAllegati.Rows.RemoveAt(0);
                }
            }
            dgAllegati.Refresh();

            System.Data.DataTable dt = new System.Data.DataTable();

            dt.Columns.Add("Azione".ToString());
            dt.Columns.Add("Allegato".ToString());
            dt.Columns.Add("Id".ToString());
            dt.Columns.Add("Pubblicato".ToString());
            dt.Columns.Add("Operatore".ToString());
            try
            {
                CMDCATWebService ws = new CMDCATWebService();

                CMDWSXResponse objAlle = ws.AllegatiGet(0, m_Entity.Id, m_Entity.MSDId, "", "", "", DateTime.MinValue);

                foreach (System.Data.DataRow row in objAlle.DataSet.Tables[0].Rows)
                {
                    System.Data.DataRow dr = dt.NewRow();
                    dr["Azione"] = "Elimina";
                    dr["Allegato"] = row["AllDescription"];
                    dr["Id"] = row["Id"];
                    dr["pubblicato"] = row["AllPubblicationDate"];
                    dr["Operatore"] = row["AlloperatorCode"];
                    dt.Rows.Add(dr);
                }
                dgAllegati.DataSource = dt;

                dgAllegati.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                dgAllegati.Columns[2].Visible = false;
                dgAllegati.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts only on a draft, meaning a record whose Categoria is not empty; otherwise it only
        /// runs ControlsToData.
        /// </summary>
        private void btnPubblica_Click(object sender, EventArgs e)
        {
            ControlsToData();
            int Id = 0;
            DataTable dtTemp = null;
            if (m_Entity.Categoria.Length > 0)
            {
                // Restores the real type saved in Categoria and empties Categoria, so the record
                // stops being a draft.
                m_Entity.TypeCode = m_Entity.Categoria;
                m_Entity.Categoria = "";

                if (m_Entity.FatherId > 0)
                {
                    // The father row is read before the ids are swapped; its Msdid is needed after
                    // the save to remove the father's old detail row.
                    dtTemp = CMDCommon.MessageSpoolerGet(m_Entity.FatherId, "", 0, "", 0, "", "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "");
                    Id = m_Entity.Id;
                    // The entity takes the father's Id, so the save below writes the draft's
                    // values over the father record.
                    m_Entity.Id = m_Entity.FatherId;
                    m_Entity.FatherId = 0;

                    PDTLibrary.Data.SecureWS ws = new PDTLibrary.Data.SecureWS();
                    // Attachments are looked up by the draft's Id alone (detail id 0), and each
                    // one is rewritten under its own id to point at the father.
                    CMDWSXResponse objAlle = ws.AllegatiGet(0, Id, 0, "", "", "", DateTime.MinValue);
                    foreach (System.Data.DataRow row in objAlle.DataSet.Tables[0].Rows)
                    {

                        // An empty message-detail value is sent as 0.
                        CMDWSXResponse allegato = ws.AllegatiSet(Convert.ToInt32(row["id"]), m_Entity.Id, Convert.ToInt32((row["allmessagedetailid"].ToString() == "" ? "0" : row["allmessagedetailid"])), row["allenuallegatotype"].ToString(), row["alldescription"].ToString(), row["allpath"].ToString(), (DateTime)row["allPubblicationDate"], Program.Operator.UserName);
                    }

                }

                string error;
                if (m_Entity.Save(out error))
                {
                    // Id is above 0 only when a father was overwritten. In that case the father's
                    // old detail row is removed when MSDId is set, and then the draft record
                    // itself is deleted.
                    if (Id > 0)
                    {
                        if (m_Entity.MSDId > 0)
                            CMDCommon.msdDelete(Convert.ToInt32(dtTemp.Rows[0]["Msdid"]));

                        CMDDATMessageSpooler spooler = new CMDDATMessageSpooler();
                        spooler.Delete(Id);
                    }

                    MessageBox.Show("Record Pubblicato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    btnAttach.Enabled = true;
                    lblId.Text = m_Entity.Id.ToString();
                    this.Close();
                }
                else
                    MessageBox.Show("Errore in fase di salvataggio.\n" + m_Entity.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
               

        private void dgAllegati_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Requisito : Attesa azione per lettura / cancellazione documento
            Cursor = Cursors.WaitCursor;
            CMDCATWebService ws = new CMDCATWebService();
            // Cells in the Azione column hold "Elimina", so a click there deletes; a click on any
            // other cell opens the attachment.
            if (dgAllegati.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "Elimina")
            {
                if (MessageBox.Show("Confermi la cancellazione dell'allegato ?", "Attenzione", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    m_lastSearch.Load(m_Entity.Id);
                    m_lastSearch.OperatorCode = Program.Operator.UserName;
                    // PictureName is a '|' separated list rebuilt without the clicked description.
                    // For example, "a.pdf|b.pdf|c.pdf" with b.pdf clicked gives "a.pdf|c.pdf|" and
                    // then "a.pdf|c.pdf" once the trailing separator is trimmed.
                    if (m_lastSearch.PictureName.Contains("|"))
                    {

                        string[] st_Allegati = m_lastSearch.PictureName.Split('|');
                        m_lastSearch.PictureName = "";
                        for (Int32 i = 0; i < st_Allegati.Length; i++)
                        {
                            if (dgAllegati.Rows[e.RowIndex].Cells[1].Value.ToString() != st_Allegati[i])
                            {
                                m_lastSearch.PictureName += st_Allegati[i] + "|";
                            }
                        }
                        if (m_lastSearch.PictureName.Length > 0)
                            m_lastSearch.PictureName = m_lastSearch.PictureName.Substring(0, m_lastSearch.PictureName.Length - 1);
                    }
                    else
                        m_lastSearch.PictureName = "";

                    // The attachment row is deleted only after the record has been saved, and the
                    // grid is then reloaded from the service.
                    if (m_lastSearch.Save())
                    {
                        ws.AllegatiDelete(Convert.ToInt32(dgAllegati.Rows[e.RowIndex].Cells[2].Value));
                        MessageBox.Show("Allegato eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        System.Data.DataTable dt = new System.Data.DataTable();
                        dt.Columns.Add("Azione".ToString());
                        dt.Columns.Add("Allegato".ToString());
                        dt.Columns.Add("Id".ToString());
                        dt.Columns.Add("Pubblicato".ToString());
                        dt.Columns.Add("Operatore".ToString());
                        try
                        {
                            CMDCATWebService wsRefresh = new CMDCATWebService();

                            PDTLibrary.PDTWS.CMDWSXResponse objAlle = wsRefresh.AllegatiGet(0, m_Entity.Id, m_Entity.MSDId, "", "", "", DateTime.MinValue);

                            foreach (System.Data.DataRow row in objAlle.DataSet.Tables[0].Rows)
                            {
                                System.Data.DataRow dr = dt.NewRow();
                                dr["Azione"] = "Elimina";
                                dr["Allegato"] = row["AllDescription"];
                                dr["Id"] = row["Id"];
                                dr["pubblicato"] = row["AllPubblicationDate"];
                                dr["Operatore"] = row["AllOperatorCode"];
                                dt.Rows.Add(dr);
                            }
                            dgAllegati.DataSource = dt;

                            dgAllegati.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                            dgAllegati.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        }
                        catch
                        {
                        }
                    }
                    else
                        MessageBox.Show("Errore in fase di cancellazione.\n\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // The hidden Id in cell 2 fetches the attachment; AllPath is relative to the
                // AttachmentSpoolRoot folder read from configuration.
                PDTLibrary.PDTWS.CMDWSXResponse allegato = ws.AllegatiGet(Convert.ToInt32(dgAllegati.Rows[e.RowIndex].Cells[2].Value), 0, 0, "", "", "", DateTime.MinValue);

                string file = allegato.DataSet.Tables[0].Rows[0]["AllPath"].ToString();
                string directory = ws.GetConfig("AttachmentSpoolRoot") + "\\" + file;

                Byte[] pdfFile = ws.UTLGetByteFromServer(directory);

                try
                {
                    // The attachment is written under this fixed local folder and then opened with
                    // the program the shell associates with its extension.
                    // Written with '/', which Windows reads as '\' and Mono resolves as the file's path.
                    string localFolder = Path.GetFullPath("c:/pdt/");
                    string localFile = Path.GetFullPath(localFolder + file);
                    // The resolved path must stay inside the local folder and must not be the
                    // folder itself. For example, "..\x.pdf" resolves to "c:\x.pdf", which fails
                    // the prefix test and ends in the message below.
                    if (!localFile.StartsWith(localFolder, StringComparison.OrdinalIgnoreCase) || localFile.Length == localFolder.Length)
                        throw new IOException("Percorso dell'allegato non valido: " + file);

                    // File.WriteAllBytes does not create subfolders, so a path with a missing
                    // subfolder raises an exception that is shown in the message below.
                    File.WriteAllBytes(localFile, pdfFile);
                    OpenFile(localFile);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " " + ex.Source, "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Cursor = Cursors.Default;
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reformats the amount when focus leaves the box: the euro sign and dots are removed and
        /// the rest is parsed with the current culture. Under an Italian culture, "1.234,5" becomes
        /// 1234.5 and is shown as "1.234,50 €", which buttonOkSave can strip and parse again. Text
        /// that does not parse is left unchanged.
        /// </summary>
        private void txtImporto_Leave(object sender, EventArgs e)
        {
            try
            {
                string soldi = txtImporto.Text.Replace("€", "").Replace(".", "").Trim();

                txtImporto.Text = String.Format("{0:c2}", Convert.ToDecimal(soldi));
            }
            catch { }
        }


    }
}
