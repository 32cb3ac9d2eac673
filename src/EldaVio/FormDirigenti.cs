/*
 * Edits one record held as a CMDDATMessageSpooler entity, plus a linked detail record that is read
 * and written through the MSDDirigentiGet and MSDDirigentiSet web-service calls and matched
 * through the entity's MSDId. The constructor reads the type settings, locks the type combo and,
 * in Edit mode, fills the controls from both records. FormDirigenti_Load then enables or disables
 * the whole form by the operator's grant on the node taken from the type. buttonOkSave_Click saves
 * a new record as a draft carrying TypeCode "1999" and keeps the real type in Categoria.
 * btnPubblica_Click moves the draft back onto its father record. The attachment grid is rebuilt
 * from AllegatiGet after loading, attaching and deleting, and a cell click either deletes an
 * attachment or downloads it under c:\pdt\.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using IData = TCS.Data.Model.ICMD;
using PDTLibrary.Data;
using PDTLibrary.Model;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;
using TCS.Desk.Data;
using TCS.Desk.UI.Forms;

namespace EldaVio
{
    public partial class FormDirigenti : FormDetail
    {
        #region Properties

        /// <summary>
        /// Store entity into the form.
        /// </summary>
        public CMDDATMessageSpooler m_Entity
        {
            // The cast assumes the base Entity always holds a CMDDATMessageSpooler; the
            // constructor stores the message there, and any other type would throw
            // InvalidCastException here.
            get
            {
                return (CMDDATMessageSpooler)Entity;
            }
            protected set
            {
                Entity = value;
            }
        }

        #endregion

        #region Fields

        private bool updatingFontName;
        private bool updatingFontSize;
        private bool setup;
        private bool init_timer;
        /// <summary>
        /// Node number as text, equal to Type minus 1000 (Type 1042 gives "42"). FormDirigenti_Load
        /// and the attachment delete branch pass it to TreeviewGrantGet.
        /// </summary>
        private string nodo;
        private CMDGUIFormMode formMode_controllo_unico;

        /// <summary>
        /// Filled from the "NewsPageAndParams" config on the first preview and reused for every
        /// later preview while the form is open.
        /// </summary>
        private string urlNewsPageAndParams;

        // Entità utilizzata per l'anteprima, viene clonata ogni volta che si apre un anteprima
        // per poi essere cancellata alla chiusura del form
        private CMDDATMessageSpooler m_EntityClone;
        /// <summary>
        /// Built in the constructor with Type as its TypeCode and every other field empty, zero or
        /// DateTime.MinValue. It supplies loadEnu, and later the attachment delete reloads the
        /// edited record into it so PictureName can be rewritten and saved.
        /// </summary>
        private CMDDATMessageSpooler m_lastSearch;

        #endregion

        #region Constructors

        /// <summary>
        /// Type sets both the node and the type row read from loadEnu, while node is not read by
        /// this code. The order matters: the entity must be stored before DataToControls runs,
        /// because that method reads it through m_Entity.
        /// </summary>
        public FormDirigenti(CMDDATMessageSpooler message, CMDGUIFormMode formMode, int Type, string node)
            : base(formMode)
        {
            InitializeComponent();

            // Computed here because FormDirigenti_Load reads it to look up the grant, and Load
            // runs after this constructor.
            nodo = (Type - 1000).ToString();

            // This is a second closing handler next to the designer's FormDirigenti_FormClosing;
            // this one removes the preview clone.
            this.FormClosing += FormMessageSpooler_FormClosing;

            buttonCancel.Click += new EventHandler(btnFormCancel_Click);
            // buttonOk is hidden in the designer; the visible save button is buttonOkSave, which
            // the designer wires to buttonOkSave_Click.
            buttonOk.Click += new EventHandler(btnFormOk_Click);

            lblId.Text = "";

            m_lastSearch = new CMDDATMessageSpooler(0, string.Empty, 0, string.Empty, ((int)Type).ToString(), 0, string.Empty, string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue, 1, string.Empty, string.Empty, 0, string.Empty, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);

            Entity = message;
            formMode_controllo_unico = formMode;

            txtIncarico.Height = 22;

            // enu.Rows[0] must exist, or the indexer throws. Each flag column must hold a bool,
            // because a DBNull value fails the cast.
            DataTable enu = m_lastSearch.loadEnu(Type);

            var code = enu.Rows[0]["code"].ToString();
            var isWebVisible = (bool) enu.Rows[0]["WebVisibile"];
            var emailNotification = (bool) enu.Rows[0]["EmailNotification"];
            var isExpirable = (bool) enu.Rows[0]["isExpirable"];

            var isYearEnable = (bool) enu.Rows[0]["isYearEnable"];
            var isAuthorEnable = (bool) enu.Rows[0]["isAuthorEnable"];
            var isSubjectEnable = (bool) enu.Rows[0]["isSubjectEnable"];

            // Of the flags read above, only isExpirable changes the form.
            if (isExpirable)
            {
                label1.Visible = true;
                dtFineIncarico.Visible = true;
            }

            cbTypeCode.Items.Clear();
            CMDENUGenericCode.Bindings.BindToList(cbTypeCode.Items, CMDCommon.MessageTypeGet(string.Empty, string.Empty, string.Empty), "Code", "Caption", "Description", null);
            // Index 0 is selected first, then replaced by the entry whose Code equals Type. The
            // combo is then locked, so the record type can't change on this form.
            cbTypeCode.SelectedIndex = 0;
            cbTypeCode.SelectedIndex = CMDENUGenericCode.Bindings.FindIndexByCode(cbTypeCode.Items, ((int)Type).ToString());
            cbTypeCode.Enabled = false;

            // A new record gets no preview, and attach stays disabled from the designer until
            // buttonOkSave_Click enables it after the first save.
            if (formMode == CMDGUIFormMode.Edit)
            {
                btnAttach.Enabled = true;
                btnOnSitePreview.Enabled = true;
                DataToControls();
            }
            else
                btnOnSitePreview.Enabled = false;



            // Publishing needs both the InsertMSNPRG grant and a message whose TypeCode is "1999",
            // the value buttonOkSave_Click gives new records.
            if (Program.Operator.HasSomeGrant(CMDGrantType.InsertMSNPRG) && message.TypeCode == "1999")
            {

                btnPubblica.Visible = true;

                label4.Enabled = true;
                dtIns.Enabled = true;

            }
            else
            {
                btnPubblica.Visible = false;
                label4.Enabled = false;
                dtIns.Enabled = false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks the four fields in this order and stops at the first one whose text is exactly
        /// empty: it shows a message, moves focus there and returns false. Text made only of spaces
        /// passes.
        /// </summary>
        private bool Validate()
        {

            if (this.txtNome.Text == "")
            {
                MessageBox.Show("Attenzione campo nome è obbligatorio");
                this.txtNome.Select();
                return false;
            }

            if (this.txtCognome.Text == "")
            {
                MessageBox.Show("Attenzione campo Cognome è obbligatorio");
                this.txtCognome.Select();
                return false;
            }

            if (this.txtIncarico.Text == "")
            {
                MessageBox.Show("Attenzione campo Incarico è obbligatorio");
                this.txtIncarico.Select();
                return false;
            }

            if (this.txtCompensoFisso.Text == "")
            {
                MessageBox.Show("Attenzione campo Compenso è obbligatorio");
                this.txtCompensoFisso.Select();
                return false;
            }



            return true;
        }

        /// <summary>
        /// Copies the controls into m_Entity; msgsp is the same object, not a copy. Any exception
        /// is logged and swallowed, so the entity can be left only partly updated.
        /// </summary>
        protected override void ControlsToData()
        {
            base.ControlsToData();

            try
            {
                CMDDATMessageSpooler msgsp = m_Entity;

                // A saved record with no father becomes a new child unless the combo caption is
                // "Bozze". For example, Id 57 with FatherId 0 ends as FatherId 57 and Id 0, so the
                // next Save inserts a new record and the original is not overwritten.
                if (m_Entity.Id > 0 && m_Entity.FatherId == 0)
                {
                    if (cbTypeCode.Text != "Bozze")

                    {
                        msgsp.FatherId = m_Entity.Id;
                        msgsp.Id = 0;
                    }
                }

                // Only the first name is trimmed. For example, "Anna " and "Rossi" give "Anna
                // Rossi".
                msgsp.Description = txtNome.Text.Trim() + " " + txtCognome.Text;

                // Once Categoria holds the real type, TypeCode keeps its draft value and the combo
                // no longer overwrites it.
                if (msgsp.Categoria == "")
                    msgsp.TypeCode = ((CMDENUGenericCode)cbTypeCode.SelectedItem).Code;

                msgsp.OperatorCode = Program.Operator.UserName;
                msgsp.Subject = txtIncarico.Text;
                msgsp.Body = " ";
                msgsp.InsertDate = dtIns.Value;
                // The end and load dates are copied here unchanged; buttonOkSave_Click also sends
                // dtFineIncarico.Value to the detail record.
                msgsp.ExpireDate = dtFineIncarico.Value;
                msgsp.CaricamentoDate = DtCaricato.Value;
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
            }
        }

        /// <summary>
        /// Fills the controls from the detail row found by m_Entity.MSDId, then from the entity
        /// itself, then rebuilds the attachment grid. An exception from the outer part is logged
        /// and stops the remaining steps.
        /// </summary>
        protected override void DataToControls()
        {
            base.DataToControls();
            try
            {
                var posta = new PDTLibrary.PDTWS.CMDCATWebService();

                var dt = posta.MSDDirigentiGet(
        m_Entity.MSDId,
        "",
        "",
        "",
        "",
        0,
        0,
        "",
        "",
        DateTime.MinValue,
        "",
        "",
        "",
        0).DataSet.Tables[0];


                lblId.Text = m_Entity.Id.ToString();

                if (dt.Rows.Count > 0)
                {

                    txtNome.Text = dt.Rows[0]["Nome"].ToString();
                    txtCognome.Text = dt.Rows[0]["Cognome"].ToString();
                    txtIncarico.Text = dt.Rows[0]["Incarico"].ToString();
                    // An empty amount shows as 0. Only this field and CompensiAltriIncarichi swap
                    // '.' for ',' before Convert.ToDecimal, which parses with the current culture.
                    // Under a culture with a comma decimal separator, "1500.5" becomes "1500,5"
                    // and parses as 1500.5, then "{0:c2}" formats it as currency with two
                    // decimals.
                    txtCompensoFisso.Text = String.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["CompensoFisso"].ToString() == "" ? "0" : dt.Rows[0]["CompensoFisso"].ToString().Replace('.', ',')));
                    txtCompensoVariabile.Text = String.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["CompensoVariabile"].ToString() == "" ? "0" : dt.Rows[0]["CompensoVariabile"].ToString()));
                    txtImportiViaggi.Text = String.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["ImportiViaggio"].ToString() == "" ? "0" : dt.Rows[0]["ImportiViaggio"].ToString()));
                    txtAmmontareEm.Text = String.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["AmmontareEmonumentiPubblici"].ToString() == "" ? "0" : dt.Rows[0]["AmmontareEmonumentiPubblici"].ToString()));
                    txtAltreCariche.Text = dt.Rows[0]["DatiAltreCariche"].ToString();
                    // An empty or unparsable DataFineIncarico throws FormatException here, and the
                    // outer catch then skips the type, date and attachment steps below.
                    dtFineIncarico.Value = Convert.ToDateTime(dt.Rows[0]["DataFineIncarico"].ToString());
                    txtCompensialtrecariche.Text = String.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["CompensiAltreCariche"].ToString() == "" ? "0" : dt.Rows[0]["CompensiAltreCariche"].ToString()));
                    txtCompensiAltriIncarichi.Text = String.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["CompensiAltriIncarichi"].ToString() == "" ? "0" : dt.Rows[0]["CompensiAltriIncarichi"].ToString().Replace('.', ',')));
                    txtCompetenza.Text = dt.Rows[0]["competenza"].ToString();
                    txtAltriincarichi.Text = dt.Rows[0]["altriincarichi"].ToString();
                    tbNoteCompenso.Text = dt.Rows[0]["NotaImporto"].ToString();

                }


                // When several entries share the code, the last one found stays selected.
                for (int i = 0; i < cbTypeCode.Items.Count; i++)
                    if (((CMDENUGenericCode)cbTypeCode.Items[i]).Code.Equals(m_Entity.TypeCode))
                        cbTypeCode.SelectedIndex = i;

                // These entity dates overwrite the DataFineIncarico value set above. A date below
                // the picker's MinDate, such as DateTime.MinValue, throws and skips the attachment
                // grid.
                dtFineIncarico.Value = m_Entity.ExpireDate;
                dtIns.Value = m_Entity.InsertDate;
                DtCaricato.Value = m_Entity.CaricamentoDate;

                
                if (FormMode == CMDGUIFormMode.Edit)
                    btnAttach.Enabled = true;


                // Removes any rows left from an earlier fill before the grid is rebound.
                if (dgAllegati.Rows.Count > 0)
                {
                    for (int i = 0; dgAllegati.Rows.Count > 0; i++)
                    {
                        dgAllegati.Rows.RemoveAt(0);
                    }
                }
                dgAllegati.Refresh();

                // The grid's column order is relied on elsewhere: column 1 holds the description
                // that the delete branch matches against PictureName, column 2 holds the
                // attachment Id, and "Azione" holds the "Elimina" text that dgAllegati_CellClick
                // checks.
                var dtt = new DataTable();

                dtt.Columns.Add("Azione".ToString());
                dtt.Columns.Add("Allegato".ToString());
                dtt.Columns.Add("Id".ToString());
                dtt.Columns.Add("Pubblicato".ToString());
                dtt.Columns.Add("Operatore".ToString());

                try
                {
                    var p = new PDTLibrary.PDTWS.CMDCATWebService();
                    // Attachments are looked up by the entity Id alone, with a detail id of 0.
                    // btnAttach_Click and the delete branch also pass MSDId.
                    var ds = p.AllegatiGet(0, m_Entity.Id, 0, "", "", "", DateTime.MinValue);
                    foreach (DataRow rr in ds.DataSet.Tables[0].Rows)
                    {
                        DataRow dr = dtt.NewRow();

                        dr["Azione"] = "Elimina";
                        dr["Allegato"] = rr["AllDescription"];
                        dr["Id"] = rr["Id"];
                        // DataTable column lookup falls back to a case-insensitive match, so
                        // "pubblicato" writes into the "Pubblicato" column.
                        dr["pubblicato"] = rr["AllPubblicationDate"];
                        dr["Operatore"] = rr["AlloperatorCode"];
                        dtt.Rows.Add(dr);
                    }

                    dgAllegati.DataSource = dtt;
                    dgAllegati.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                    // Hides the Id column, which the click handler still reads through Cells[2].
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
            }
        }

        /// <summary>
        /// Adds blocking errors for an empty Incarico after trimming, an empty Nome, no type
        /// selected and an end date equal to DateTime.MinValue.
        /// </summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);

            if (string.IsNullOrEmpty(txtIncarico.Text.Trim()))
            {
                errorsValidationMessages.Add(new KeyValuePair<Control, string>(txtIncarico, "Inserire una descrizione valida"));
            }

            if (txtNome.Text.Trim().Length == 0)
            {
                errorsValidationMessages.Add(new KeyValuePair<Control, string>(txtNome, "Inserire un oggetto valido"));
            }

            Decimal result;
            // The two amount checks strip "€" and show a message box when TryParse fails, but they
            // add nothing to either dictionary.
            if (!Decimal.TryParse(txtCompensoFisso.Text.Replace("€", ""), out result))
            {
                MessageBox.Show("Inserire un valore valido");
            }

            if (!Decimal.TryParse(txtCompensoVariabile.Text.Replace("€", ""), out result))
            {
                MessageBox.Show("Inserire un valore valido");
            }

            if (cbTypeCode.SelectedIndex < 0)
            {
                errorsValidationMessages.Add(new KeyValuePair<Control, string>(cbTypeCode, "Selezionare la tipologia di Messaggio"));
            }

            if (dtFineIncarico.Value.Equals(DateTime.MinValue))
            {
                errorsValidationMessages.Add(new KeyValuePair<Control, string>(dtFineIncarico, "Inserire una data valida"));
            }
        }

        /// <summary>
        /// Saves a clone of the edited record under TypeCode "999" and opens its page. The edited
        /// record itself is not saved here, although ControlsToData may already have turned it into
        /// a child with Id 0.
        /// </summary>
        private void btnOnSitePreview_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;

            ControlsToData();

            int nextId = -1;
            // Passes the earlier clone's Id to Clone, or -1 on the first preview.
            if (m_EntityClone != null)
                nextId = m_EntityClone.Id;

            m_EntityClone = m_Entity.Clone(nextId) as CMDDATMessageSpooler;
            m_EntityClone.TypeCode = "999";

            // Passing false here suppresses the success message, because save shows it only when
            // the flag is true.
            if (save(false, m_EntityClone))
            {
                if (string.IsNullOrEmpty(urlNewsPageAndParams))
                {
                    using (SecureWS s = new SecureWS())
                    {
                        urlNewsPageAndParams = s.GetConfig("NewsPageAndParams");
                    }
                }

                // This local shadows the nodo field and is recomputed from the entity's TypeCode,
                // so "1042" gives "42". A TypeCode that is not numeric makes Convert.ToInt32
                // throw.
                var nodo = (Convert.ToInt32(m_Entity.TypeCode) - 1000).ToString();

                // The config value is a format string: {0} takes the preview clone's Id (the edited
                // record's own Id is 0 by now) and {1} takes the "&page=" suffix.
                OpenFile(string.Format(urlNewsPageAndParams, m_EntityClone.Id, "&page=" + nodo));
            }
        }

        /// <summary>
        /// Does nothing when no preview was made.
        /// </summary>
        private void FormMessageSpooler_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_EntityClone != null)
                m_EntityClone.Delete();
        }

        /// <summary>
        /// Save data and show anwser.
        /// </summary>
        /// <returns></returns>
        private bool save(bool hideSuccessMessage = true, IData entityToSave = null)
        {
            // Defaults to the edited entity. On failure, the entity's LastError is reported
            // together with a fixed retry message.
            if (entityToSave == null)
                entityToSave = m_Entity;

            if (entityToSave.Save())
            {
                if (hideSuccessMessage)
                    MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return true;
            }
            else
            {
                LogUtils.Instance.ReportError(entityToSave.LastError, "Errore in fase di salvataggio.\nRipetere l'operazione.");
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Runs in order: history entry, control copy, entity save, detail save, then detail
        /// re-link and attachment copy.
        /// </summary>
        private void buttonOkSave_Click(object sender, EventArgs e)
        {

            Cursor.Current = Cursors.WaitCursor;

            SecureWS pp = new SecureWS();

            // Logged while the entity still has its stored Id, before ControlsToData may reset
            // that Id to 0.
            if (m_Entity.Id != 0)
                pp.CMDDATMessageSpoolerHistorySet(0, Program.Operator.UserName, m_Entity.Id, DateTime.Now);

            ControlsToData();



            // A record with Id 0 here is either brand new or a child just split off by
            // ControlsToData. In both cases it is saved as a draft under "1999", with the real
            // type kept in Categoria and MSDId cleared. For example, after the split described in
            // ControlsToData the record has FatherId 57, Categoria "1042" and TypeCode "1999".
            if (m_Entity.Id == 0)
            {
                m_Entity.Categoria = m_Entity.TypeCode;
                m_Entity.TypeCode = "1999";
                m_Entity.MSDId = 0;
            }

            string ss = "";

            if (m_Entity.Save(out ss))
            {

                // Strips '.' and turns ',' into '.', so "1.500,50" becomes "1500.50"; this value
                // is sent as text.
                var importo = txtCompensoFisso.Text.Replace(".", "").Replace(",", ".").Trim();
                // These keep ',' and are parsed with the current culture, so "€ 2.000,00" becomes
                // "2000,00", which is 2000 under a comma-decimal culture. Text that can't be
                // parsed throws here, after the entity has already been saved.
                var importovariabile = txtCompensoVariabile.Text == "" ? "0" : txtCompensoVariabile.Text.Replace("€", "").Replace(".", "").Trim();
                var impoportoviaggi = txtImportiViaggi.Text == "" ? "0" : txtImportiViaggi.Text.Replace("€", "").Replace(".", "").Trim();


                var capacity = txtAmmontareEm.Text;
                var capacity2 = txtCompensialtrecariche.Text;
                var capacity3 = txtCompensiAltriIncarichi.Text.Replace("€", "").Replace(".", "").Trim();


                int msdid = 0;

                // A new draft always gets a detail id of 0, so MSDDirigentiSet is called with 0
                // instead of an existing detail id.
                if (m_Entity.MSDId > 0 && m_Entity.Id != 0)
                    msdid = m_Entity.MSDId;

                PDTLibrary.PDTWS.CMDWSXResponse p = pp.MSDDirigentiSet(msdid, txtNome.Text, txtCognome.Text, txtIncarico.Text, importo,
        Convert.ToDecimal(importovariabile), Convert.ToDecimal(impoportoviaggi), capacity, txtAltreCariche.Text, dtFineIncarico.Value, capacity2, txtAltriincarichi.Text, capacity3,
        m_Entity.Id, Program.Operator.UserName, txtCompetenza.Text, tbNoteCompenso.Text);

                // Reads back the detail row for msdid and the entity Id; Rows[0] must exist, or
                // the indexer throws.
                DataTable dt = pp.MSDDirigentiGet(msdid, "", "", "", "", 0, 0, "", "", DateTime.MinValue, "", "", "", m_Entity.Id).DataSet.Tables[0];

                // A different id means a new detail row was made. The entity is re-saved with that
                // id, and the attachments of the father are copied, or the record's own
                // attachments when it has no father.
                if (m_Entity.MSDId != (int)dt.Rows[0]["id"])
                {
                    m_Entity.MSDId = (int)dt.Rows[0]["id"];
                    m_Entity.Save();

                    CMDDATMessageSpooler msg2 = new CMDDATMessageSpooler();
                    msg2.Load(m_Entity.FatherId == 0 ? m_Entity.Id : m_Entity.FatherId);

                    var msdid2 = 0;
                    if (msg2.MSDId == 0)
                        msdid2 = msg2.Id;

                    var allx = pp.AllegatiGet(0, msg2.Id, msg2.MSDId, "", "", "", DateTime.MinValue);

                    foreach (DataRow r in allx.DataSet.Tables[0].Rows)
                    {
                        // Each copy is created with id 0 and pointed at the new entity Id and the
                        // new detail id. A DBNull publication date makes Convert.ToDateTime throw.
                        var all = pp.AllegatiSet(0, m_Entity.Id, (int)dt.Rows[0]["id"],
                    r["AllEnuAllegatoType"].ToString(),
                    r["AllDescription"].ToString(),
                    r["AllPath"].ToString(),
                    Convert.ToDateTime(r["AllPubblicationDate"]),
                    Program.Operator.UserName);
                    }
                }


                MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);

                btnAttach.Enabled = true;
                lblId.Text = m_Entity.Id.ToString();



                // The combo is locked to the opening type, so that type alone decides whether the
                // form stays open for publishing or closes.
                if (((CMDENUGenericCode)cbTypeCode.SelectedItem).Code == "1999")
                {
                    btnPubblica.Enabled = true;
                }
                else
                    Close();

            }
            else
                MessageBox.Show("Errore in fase di salvataggio.\n" + m_Entity.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the attachment browser modally for this entity and detail, then rebuilds the grid
        /// from AllegatiGet by both ids. Any failure in the rebuild is swallowed and leaves the
        /// grid empty.
        /// </summary>
        private void btnAttach_Click(object sender, EventArgs e)
        {
            var frmA = new FormAttachmentBrowser((int)m_Entity.Id, CMDGUIFormMode.Show, 0, m_Entity.MSDId.ToString());
            frmA.ShowDialog(this);

            var result = frmA.Result;
            frmA.Dispose();


            if (dgAllegati.Rows.Count > 0)
            {
                for (int i = 0; dgAllegati.Rows.Count > 0; i++)
                {
                    dgAllegati.Rows.RemoveAt(0);
                }
            }
            dgAllegati.Refresh();

            var dt = new DataTable();

            dt.Columns.Add("Azione".ToString());
            dt.Columns.Add("Allegato".ToString());
            dt.Columns.Add("Id".ToString());
            dt.Columns.Add("Pubblicato".ToString());
            dt.Columns.Add("Operatore".ToString());

            try
            {
                PDTLibrary.PDTWS.CMDCATWebService p = new PDTLibrary.PDTWS.CMDCATWebService();
                PDTLibrary.PDTWS.CMDWSXResponse ds = p.AllegatiGet(0, m_Entity.Id, m_Entity.MSDId, "", "", "", DateTime.MinValue);

                foreach (DataRow r in ds.DataSet.Tables[0].Rows)
                {
                    DataRow drr = dt.NewRow();

                    drr["Azione"] = "Elimina";
                    drr["Allegato"] = r["AllDescription"];
                    drr["Id"] = r["Id"];
                    drr["pubblicato"] = r["AllPubblicationDate"];
                    drr["Operatore"] = r["AlloperatorCode"];

                    dt.Rows.Add(drr);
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
        /// Acts only when Categoria is non-empty, which means a draft; otherwise nothing happens
        /// and no message is shown. ControlsToData keeps a child's Id, because its FatherId is not
        /// 0.
        /// </summary>
        private void btnPubblica_Click(object sender, EventArgs e)
        {

            int idd = 0;
            ControlsToData();
            if (m_Entity.Categoria.Length > 0)
            {
                m_Entity.TypeCode = m_Entity.Categoria;
                m_Entity.Categoria = "";
                // Folds the draft into its father. For example, draft 80 with father 57 takes Id
                // 57 and FatherId 0, its attachments are moved to 57, and draft 80 is deleted, so
                // the Save below overwrites record 57.
                if (m_Entity.FatherId > 0)
                {
                    // The father row is read before the ids change, because its Msdid is needed to
                    // delete the father's old detail.
                    var m = CMDCommon.MessageSpoolerGet(m_Entity.FatherId, "", 0, "", 0, "", "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "");
                    idd = m_Entity.Id;
                    m_Entity.Id = m_Entity.FatherId;


                    m_Entity.FatherId = 0;

                    var p = new SecureWS();

                    var all = p.AllegatiGet(0, idd, 0, "", "", "", DateTime.MinValue);

                    foreach (DataRow r in all.DataSet.Tables[0].Rows)
                    {
                        // The existing attachment id and detail id are kept, so each attachment is
                        // moved to the father rather than copied.
                        p.AllegatiSet((int)r["id"], m_Entity.Id, (int)r["allmessagedetailid"],
                        r["allenuallegatotype"].ToString(),
                        r["alldescription"].ToString(),
                        r["allpath"].ToString(),
                        (DateTime)r["allPubblicationDate"],
                        Program.Operator.UserName);
                    }


                    // The father's detail is deleted only when the draft has one of its own, and
                    // the entity keeps the draft's MSDId.
                    if (m_Entity.MSDId > 0)
                        CMDCommon.msdDelete(Convert.ToInt32(m.Rows[0]["Msdid"]));

                    var oldmsg = new CMDDATMessageSpooler();
                    // This deletion, and the detail deletion above, happen before Save; if Save
                    // then fails, both deletions have already been made.
                    oldmsg.Delete(idd);
                }

                var ss = "";

                if (m_Entity.Save(out ss))
                {
                    MessageBox.Show("Record Pubblicato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    btnAttach.Enabled = true;
                    lblId.Text = m_Entity.Id.ToString();
                    Close();

                }
                else
                    MessageBox.Show("Errore in fase di salvataggio.\n" + m_Entity.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtCompensoFisso_Leave(object sender, EventArgs e)
        {
        }
        private void txtCompensoVariabile_Leave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Reformats on leave. For example, "1.234,5" becomes "1234,5", which parses under a
        /// comma-decimal culture as 1234.5 and is shown as currency. Text that can't be parsed is
        /// left as typed.
        /// </summary>
        private void txtImportiViaggi_Leave(object sender, EventArgs e)
        {
            try
            {
                txtImportiViaggi.Text = String.Format("{0:c2}", Convert.ToDecimal(txtImportiViaggi.Text.Replace("€", "").Replace(".", "").Trim()));
            }
            catch
            {
            }
        }
        private void txtAmmontareEm_Leave(object sender, EventArgs e)
        {
        }
        private void txtCompensialtrecariche_Leave(object sender, EventArgs e)
        {
        }
        private void txtCompensiAltriIncarichi_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A cell holding "Elimina", which only the Azione column has, deletes that attachment. Any
        /// other cell downloads the attachment and opens it.
        /// </summary>
        private void dgAllegati_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            var p = new PDTLibrary.PDTWS.CMDCATWebService();

            if (dgAllegati.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "Elimina")
            {
                var gg = CMDCommon.TreeviewGrantGet(Program.Operator.UserName, Convert.ToInt32(nodo));

                // Without Grant_node on this node the delete is refused, as FormDirigenti_Load
                // disables the card.
                if (!(gg != null && gg.Rows.Count > 0 && (bool)gg.Rows[0]["Grant_node"]))
                {
                    MessageBox.Show("Opzione non abilitata in modalità visualizzazione");
                    return;
                }

                if (MessageBox.Show("Confermi la cancellazione dell'allegato ?", "Attenzione", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Reloads the stored record so that only its PictureName changes.
                    m_lastSearch.Load(m_Entity.Id);
                    m_lastSearch.OperatorCode = Program.Operator.UserName;

                    // Drops every name equal to the clicked description. For example,
                    // "a.pdf|b.pdf|c.pdf" minus "b.pdf" builds "a.pdf|c.pdf|", and the trailing
                    // '|' is trimmed below. A value with no '|' is cleared whether or not it
                    // matches.
                    if (m_lastSearch.PictureName.Contains("|"))
                    {
                        string[] sdd = m_lastSearch.PictureName.Split(new char[1] { '|' });

                        m_lastSearch.PictureName = "";
                        for (int i = 0; i < sdd.Length; i++)
                        {
                            if (dgAllegati.Rows[e.RowIndex].Cells[1].Value.ToString() != sdd[i])
                            {

                                m_lastSearch.PictureName += sdd[i] + "|";
                            }
                        }

                        if (m_lastSearch.PictureName.Length > 0)
                            m_lastSearch.PictureName = m_lastSearch.PictureName.Substring(0, m_lastSearch.PictureName.Length - 1);

                    }
                    else
                        m_lastSearch.PictureName = "";

                    // The attachment row is deleted only after PictureName has been saved; if that
                    // save fails, nothing is deleted.
                    if (m_lastSearch.Save())
                    {
                        p.AllegatiDelete(Convert.ToInt32(dgAllegati.Rows[e.RowIndex].Cells[2].Value));
                        MessageBox.Show("Allegato eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        DataTable dtt = new DataTable();

                        dtt.Columns.Add("Azione".ToString());
                        dtt.Columns.Add("Allegato".ToString());
                        dtt.Columns.Add("Id".ToString());
                        dtt.Columns.Add("Pubblicato".ToString());
                        dtt.Columns.Add("Operatore".ToString());

                        try
                        {
                            PDTLibrary.PDTWS.CMDCATWebService pp = new PDTLibrary.PDTWS.CMDCATWebService();
                            var ds = pp.AllegatiGet(0, m_Entity.Id, m_Entity.MSDId, "", "", "", DateTime.MinValue);
                            foreach (DataRow r in ds.DataSet.Tables[0].Rows)
                            {
                                DataRow dr = dtt.NewRow();

                                dr["Azione"] = "Elimina";
                                dr["Allegato"] = r["AllDescription"];
                                dr["Id"] = r["Id"];
                                dr["pubblicato"] = r["AllPubblicationDate"];
                                dr["Operatore"] = r["AllOperatorCode"];
                                dtt.Rows.Add(dr);
                            }

                            dgAllegati.DataSource = dtt;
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
                // Looks up the attachment by the hidden Id in Cells[2] and builds the server path
                // from the "AttachmentSpoolRoot" config and AllPath. It downloads the bytes and
                // writes them locally. Errors before the try block below are not caught in this
                // method.
                if (!Directory.Exists(@"c:\pdt\"))
                    Directory.CreateDirectory(@"c:\pdt\");

                var dt5 = p.AllegatiGet(Convert.ToInt32(dgAllegati.Rows[e.RowIndex].Cells[2].Value), 0, 0, "", "", "", DateTime.MinValue);
                var fileName = dt5.DataSet.Tables[0].Rows[0]["AllPath"].ToString();

                var path = p.GetConfig("AttachmentSpoolRoot") + "\\" + fileName;

                var lista = p.UTLGetByteFromServer(path);

                try
                {
                    // fileName comes from the server's AllPath. Path.Combine returns a rooted
                    // fileName unchanged, and a name like "..\x.exe" resolves to "c:\x.exe". The
                    // prefix check rejects both, so files are written only under c:\pdt\.
                    // Written with '/', which Windows reads as '\' and Mono resolves as Combine does.
                    var localDir = Path.GetFullPath("c:/pdt/");
                    var localPath = Path.GetFullPath(Path.Combine(localDir, fileName));

                    if (!localPath.StartsWith(localDir, StringComparison.OrdinalIgnoreCase))
                        throw new IOException("Percorso allegato non valido: " + fileName);

                    File.WriteAllBytes(localPath, lista);

                    // The file stays under c:\pdt\ after opening, and a later download with the
                    // same name overwrites it.
                    OpenFile(localPath);
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message + " " + ee.Source, "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Cursor = Cursors.Default;
                }
            }
            this.Cursor = Cursors.Default;
        }

        private void btnCessato_Click(object sender, EventArgs e)
        {

            // Asks for confirmation, then sends the entity Id with a fixed description to
            // CessatiSet and shows the text the call returns.
            if (MessageBox.Show("Confermi il passaggio al ramo dei cessati ?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                var p = new SecureWS();


                MessageBox.Show(p.CessatiSet(m_Entity.Id.ToString(), "Dirigenti cessati dal rapporto di lavoro (documentazione da pubblicare sul sito web)"));
            }
        }

        /// <summary>
        /// Runs after the constructor. Without Grant_node, every control is disabled, including
        /// those the constructor enabled. With the grant, only the form itself is enabled, and each
        /// child keeps its own state.
        /// </summary>
        private void FormDirigenti_Load(object sender, EventArgs e)
        {
            var dt = CMDCommon.TreeviewGrantGet(Program.Operator.UserName, Convert.ToInt32(nodo));

            if (dt != null && dt.Rows.Count > 0 && (bool)dt.Rows[0]["Grant_node"])
                this.EnableControls(this);
            else
                this.DisableControls(this);

            // Re-enables each control and every parent up to the form. For example, buttonCancel
            // to panel1 to splitContainer1 to splitContainer2 to the form, so closing and the grid
            // still work while the other fields stay disabled.
            this.EnableControls(buttonCancel);
            this.EnableControls(dgAllegati);
        }

        /// <summary>
        /// Works depth-first, so the children are disabled before the container itself.
        /// </summary>
        private void DisableControls(Control con)
        {
            foreach (Control c in con.Controls)
            {
                DisableControls(c);
            }

            con.Enabled = false;
        }
        /// <summary>
        /// Enables the control and walks up through Parent until it reaches null; the children are
        /// not touched.
        /// </summary>
        private void EnableControls(Control con)
        {
            if (con != null)
            {
                con.Enabled = true;
                EnableControls(con.Parent);
            }
        }

        private void FormDirigenti_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
