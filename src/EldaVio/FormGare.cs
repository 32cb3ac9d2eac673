/*
 * Edits one CMDDATMessageSpooler record and the gara row that web service calls
 * (MSDGareGet/MSDGareSet) keep under the record's MSDId, along with that row's participants,
 * payments and attachments. The constructor binds the type and procedure combos and calls
 * DataToControls, which fills the controls from the server. The save buttons validate the form,
 * copy the controls into m_Entity, save it, write the gara row, and copy the father record's child
 * rows to any newly created gara row. btnPubblica_Click turns a type 1999 record back into its
 * Categoria type, merges it into its father and can post copies to other sections. The handlers
 * share m_Entity, ExCIG, saved and nodo, and FormGare_FormClosing reads saved to decide whether to
 * auto-save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TCS.Desk.Code.Utils;
using TCS.Desk.UI.Forms;
using TCS.Desk.Code.Enums;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;
using PDTLibrary.Data;
using System.IO;
using System.Diagnostics;
using EldaVio.Properties;
using TCS.Desk;
using System.Data;
using TCS.Desk.Data;
using System.Web;

namespace EldaVio
{
	public partial class FormGare : FormDetail
	{
		private bool updatingFontName;
		private bool updatingFontSize;
		private bool setup = false;
		private bool init_timer = false;
        /// <summary>
        /// Node number used for the operator grant checks in the Load handler and in attachment
        /// deletion, derived in the constructor as Type minus 1000.
        /// </summary>
        string nodo;
        /// <summary>
        /// CIG as last read from the server gara row, or as last saved. It stays empty until
        /// DataToControls finds a row. The save handlers compare it with txtCIG to detect a changed
        /// CIG, then overwrite it with the new value.
        /// </summary>
        string ExCIG = "";

        /// <summary>
        /// Copy of the constructor's form mode. txtCIG_Leave checks for duplicate CIGs only when it
        /// is Insert, and FormGare_FormClosing auto-saves only when it is Insert.
        /// </summary>
        private TCS.Desk.Code.Enums.CMDGUIFormMode formMode_controllo_unico;
        /// <summary>
        /// Set to true only after a successful save or clone. FormGare_FormClosing reads it so an
        /// unsaved new record gets one automatic save attempt on close.
        /// </summary>
        private bool saved;
      
		/// <summary>
		/// The current CMDDATMessageSpooler handled by this form.
		/// </summary>
		public PDTLibrary.Model.CMDDATMessageSpooler m_Entity
		{
			// The cast throws InvalidCastException if the base Entity holds anything other than a
			// CMDDATMessageSpooler, so Entity must be assigned that type before any member reads
			// m_Entity.
			get { return (CMDDATMessageSpooler)Entity; }
			protected set { Entity = value; }
		}

		private PDTLibrary.Model.CMDDATMessageSpooler m_EntityClone;
        /// <summary>
        /// Helper instance built in the constructor with the form's Type as its type code. The
        /// constructor uses it to call loadEnu, and the attachment-delete handler reuses it to
        /// reload and rewrite the current message.
        /// </summary>
        private PDTLibrary.Model.CMDDATMessageSpooler m_lastSearch;
        /// <summary>
        /// Format string read lazily from the "NewsPageAndParams" config on the first preview and
        /// kept for later previews. Placeholder {0} receives the record id and {1} the page query
        /// fragment.
        /// </summary>
        private string urlNewsPageAndParams;


        public FormGare(PDTLibrary.Model.CMDDATMessageSpooler message, TCS.Desk.Code.Enums.CMDGUIFormMode formMode,int Type,string node) : base(formMode)
		{
			InitializeComponent();
            // Type 1062, for example, gives nodo "62".
            nodo = (Type - 1000).ToString();
			// The designer has already attached FormGare_FormClosing inside InitializeComponent,
			// so on close that handler runs before this one.
			FormClosing += new FormClosingEventHandler(FormMessageSpooler_FormClosing);
			// buttonCancel also has DialogResult.Cancel set in the designer. This adds the base
			// form's cancel handling on top of that.
			buttonCancel.Click += new EventHandler(btnFormCancel_Click);
			buttonOk.Click += new EventHandler(btnFormOk_Click);
			lblId.Text = "";
            // Only the Type string and the status value 1 are meaningful here. Every other field
            // is empty, zero or DateTime.MinValue, because the object only serves as a helper and
            // is never saved as a new record from here.
            m_lastSearch = new PDTLibrary.Model.CMDDATMessageSpooler(0, string.Empty, 0, string.Empty, Type.ToString(), 0, string.Empty, string.Empty, string.Empty, System.DateTime.MinValue, System.DateTime.MinValue, 1, string.Empty, string.Empty, 0, string.Empty, 0, System.DateTime.MinValue, System.DateTime.MinValue, System.DateTime.MinValue);
            // Must be assigned before DataToControls and before the m_Entity reads further down.
            // Everything else in the form works on this same instance.
            Entity = message;
            // Defaults taken from configuration keys. DataToControls overwrites both fields
            // whenever a server gara row exists.
            txtStruttura.Text = PDTLibrary.Model.CMDCommon.Getkey("StrutturaProponenete");
            txtCFStruttura.Text = PDTLibrary.Model.CMDCommon.Getkey("CFStrutturaProponente");

            // Reads the type's settings row. Rows[0] throws if loadEnu returns no row for this
            // Type, so the form cannot open for an unknown type.
            System.Data.DataTable TCode = m_lastSearch.loadEnu(Type);
            string code = TCode.Rows[0]["code"].ToString();
            bool WebVisibile = (bool)TCode.Rows[0]["WebVisibile"];
            bool EmailNotification = (bool)TCode.Rows[0]["EmailNotification"];
            bool isExpirable = (bool)TCode.Rows[0]["isExpirable"];
            bool isYearEnable = (bool)TCode.Rows[0]["isYearEnable"];
            bool isAuthorEnable = (bool)TCode.Rows[0]["isAuthorEnable"];
            bool isSubjectEnable = (bool)TCode.Rows[0]["isSubjectEnable"];

            saved = false;
			cbTypeCode.Items.Clear();
			CMDENUGenericCode.Bindings.BindToList(cbTypeCode.Items,CMDCommon.MessageTypeGet(string.Empty,string.Empty,string.Empty),"Code","Caption","Description",null);
			// Index 0 is selected first so the combo has a selection even before the lookup by
			// code. The combo is then disabled so the user cannot change the record's type.
			cbTypeCode.SelectedIndex = 0;
            cbTypeCode.SelectedIndex = CMDENUGenericCode.Bindings.FindIndexByCode(cbTypeCode.Items,Type.ToString());
            cbTypeCode.Enabled = false;
            // procedure_scelta
            CMDENUGenericCode.Bindings.BindToList(cbProceduraScelta.Items, CMDCommon.EnuComboTypeGet(0, "gare", "procedura_scelta", ""), "Id", "Descrizione", "Descrizione", null);

			// Runs after both combos are bound, because it selects cbTypeCode by code and assigns
			// cbProceduraScelta.Text.
			DataToControls();
            formMode_controllo_unico = formMode;
			
			
			if (formMode == CMDGUIFormMode.Edit)
			{
			
				// Buttons that act on the child rows are enabled only for an existing record in
				// Edit mode. In the designer they all start disabled.
				btnAttach.Enabled = true;
                if (m_Entity.TypeCode == "1999")
                    btnDetail.Enabled = true;
                else
                    btnDetail.Enabled = true;
				btnPayment.Enabled = true;
				
				btnOnSitePreview.Enabled = true;
			
			}
		
			else
			{				
                // A new record gets a placeholder CIG: "INT_" followed by 14 digits made of a
                // two-digit year, month, day, hour, minute, second and hundredths. It is set after
                // DataToControls, so it replaces any CIG loaded there.
                btnDetail.Enabled = false;			
			
				btnPubblica.Enabled = false;
                txtCIG.Text = "INT_" + DateTime.Now.ToString("yyMMddHHmmssff");
            }
			
		
		// Publishing is offered only to an operator holding grant 2, and only for a record whose
		// TypeCode is 1999. In every other case the publish button is hidden and dtIns is
		// disabled.
		if (Program.Operator.HasSomeGrant(2) && message.TypeCode =="1999")
			{
		
		    btnPubblica.Visible = true;
		    label7.Enabled = true;
		    dtIns.Enabled = true;
			}
			else
			{
				btnPubblica.Visible = false;
				label7.Enabled = false;
		        dtIns.Enabled = false;	
			
			}

            // Cloning is disabled for type 1999 records and for records whose CaricamentoDate
            // falls in the current year.
            if (m_Entity.TypeCode == "1999"  || m_Entity.CaricamentoDate.Year == System.DateTime.Now.Year)
             btnClona.Enabled = false;



		}
		
	
		protected override void ControlsToData()
		{
			// The base class runs first. The assignments below then overwrite the fields this form
			// owns.
			base.ControlsToData();
			
			try
			{
				// Same reference as m_Entity, so every assignment below changes the form's entity
				// directly.
				CMDDATMessageSpooler entity = this.m_Entity;

                // An already saved top-level record whose type caption is not "Bozze" becomes a
                // new child. FatherId takes the old Id and Id is reset to 0, so the next Save
                // inserts a new row linked to the original. Example: Id 50, FatherId 0 becomes Id
                // 0, FatherId 50.
                if (m_Entity.Id > 0 && m_Entity.FatherId == 0 && cbTypeCode.Text!="Bozze")
                {
                    entity.FatherId = m_Entity.Id;
                    entity.Id = 0;
                }
				// The record's Description holds the CIG. btnCig_Click depends on this when it
				// reloads the CIG from Description.
				entity.Description = txtCIG.Text.Trim();
				entity.OperatorCode = Program.Operator.UserName;
                    // TypeCode follows the combo only while Categoria is empty. A record saved as
                    // type 1999 keeps that code, and its real type stays in Categoria.
                    if (entity.Categoria == "")
                        entity.TypeCode = ((CMDENUGenericCode)this.cbTypeCode.SelectedItem).Code;
                    entity.Subject = txtBando.Text;

                    // Body holds the chosen procedure as display text, not as an id.
                    entity.Body = cbProceduraScelta.Text;
              
                entity.InsertDate = dtIns.Value;
                // Joins the date part of dtScadenza with the time of day of dtScadenzaOra. For
                // example, a date picker on some day and a time picker showing 14:30 give that day
                // at 14:30.
                entity.ExpireDate = System.Convert.ToDateTime( dtScadenza.Value.Date + dtScadenzaOra.Value.TimeOfDay);
                entity.CaricamentoDate = DtCaricato.Value;
				
			}
			catch (Exception ex)
			{
				// Errors are only logged. The caller goes on to save whatever fields were assigned
				// before the failure.
				LogUtils.Instance.ReportError(ex);
			}
		}

		/// <summary>
		/// Bind all the controls with the entity's properties.
		/// </summary>
		protected override void DataToControls()
		{
			base.DataToControls();
			try
			{	
                CMDCATWebService ws = new CMDCATWebService();
                // A record with Id 0 is looked up with message id -1 instead of 0. The gara row is
                // searched by the entity's MSDId.
                CMDWSXResponse response =ws.MSDGareGet(m_Entity.MSDId, Convert.ToInt32(m_Entity.Id) == 0 ? -1 : Convert.ToInt32(m_Entity.Id), "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue);
                DataTable dt = response.DataSet.Tables[0];
               lblId.Text = m_Entity.Id.ToString();

                // The gara fields below are filled only when the server returns a row. Otherwise
                // the controls keep their designer or constructor defaults.
                if (dt.Rows.Count > 0)
                {
                    // Remembered so the save handlers can tell whether the user changed the CIG.
                    ExCIG = dt.Rows[0]["CIG"].ToString();
                    txtCIG.Text =dt.Rows[0]["CIG"].ToString();
                    txtCUP.Text = dt.Rows[0]["CUP"].ToString();
                    txtStruttura.Text = dt.Rows[0]["StrutturaProponente"].ToString();
                    txtCFStruttura.Text = dt.Rows[0]["CFStrutturaProponente"].ToString();
                    // A DBNull or unparsable value leaves the picker at its designer default of 1
                    // January 1900. The save paths treat that value as unset.
                    try{ dtInizioEffettivo.Value = Convert.ToDateTime(dt.Rows[0]["InizioEffettivo"]);  }catch { }
                    try { dtUltimazione.Value = Convert.ToDateTime(dt.Rows[0]["DataUltimazione"]); }catch { }
                    txtBando.Text = dt.Rows[0]["OggettoBando"].ToString();
                    dtIns.Value = m_Entity.InsertDate;
                    // DateTimePicker throws for values below its MinDate, such as
                    // DateTime.MinValue. The exception is swallowed and both pickers keep their
                    // current values.
                    try { dtScadenza.Value = m_Entity.ExpireDate; dtScadenzaOra.Value = m_Entity.ExpireDate; } catch { }
                    cbProceduraScelta.Text = dt.Rows[0]["ProceduraScelta"].ToString();
                    // An empty amount is read as "0", and every amount is shown in the current
                    // culture's currency format with two decimals. In a culture that shows 1234,5
                    // as "1.234,50 €", the Leave handlers and save paths later strip the € sign
                    // and the dots to get "1234,50" back.
                    txtImpAggiudicazione.Text = string.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["ImportoAggiudicazione"].ToString()=="" ? "0": dt.Rows[0]["ImportoAggiudicazione"].ToString()));
                    txtImpSpeseExtra.Text = string.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["Importoextra"].ToString() == "" ? "0" : dt.Rows[0]["Importoextra"].ToString()));
                    txbImpBaseAsta.Text = string.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["ImportoBaseAsta"].ToString() == "" ? "0" : dt.Rows[0]["ImportoBaseAsta"].ToString()));

                    // The four EDA fields share one try block, so a failure on one of them leaves
                    // the ones after it unset.
                    try
                    {
                        tBRUP.Text = dt.Rows[0]["RUP"].ToString();
                        TBCodiceUnico.Text = dt.Rows[0]["codiceunico"].ToString();
                        CbNoteEda.Text = dt.Rows[0]["noteEDA"].ToString();
                        dtProvvedimento.Value = Convert.ToDateTime(dt.Rows[0]["DataProvvedimento"].ToString());
                    }catch{}

                    // The liquidated amount is the sum of the payment rows. The stored
                    // ImportoLiquidato is used only when that sum is 0 or a payment amount cannot
                    // be converted.
                    CMDWSXResponse response1 = ws.PagamentiGet(0, m_Entity.MSDId, DateTime.MinValue, "", "", DateTime.MinValue);
                    

                    decimal totalPagato;
                    totalPagato = 0;
                    try
                    {
                        foreach (DataRow row in response1.DataSet.Tables[0].Rows)
                        {
                            totalPagato = totalPagato + Convert.ToDecimal(row["importo"]);

                        }
                        txtImpLiquidato.Text = string.Format("{0:c2}", totalPagato);
                        if (totalPagato == 0)
                            txtImpLiquidato.Text = string.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["ImportoLiquidato"].ToString() == "" ? "0" : dt.Rows[0]["ImportoLiquidato"].ToString()));
                    }
                    catch
                    {
                        txtImpLiquidato.Text = string.Format("{0:c2}", Convert.ToDecimal(dt.Rows[0]["ImportoLiquidato"].ToString() == "" ? "0" : dt.Rows[0]["ImportoLiquidato"].ToString()));
                    }
                    try
                    {
                        // DataRow column lookup is case-insensitive, so this reads the same
                        // InizioEffettivo column as above, this time with a direct cast that fails
                        // on DBNull. Failures are ignored.
                        dtInizioEffettivo.Value = (DateTime)dt.Rows[0]["inizioeffettivo"];
                    }
                    catch
                    {
                    }
                    try
                    {
                        dtUltimazione.Value = (DateTime)dt.Rows[0]["dataultimazione"];
                    }
                    catch
                    {
                    }

                    // The award note is read last among the gara fields and is assigned only when
                    // a gara row exists.
                    txtNote.Text = dt.Rows[0]["NotaAggiudicazione"].ToString();

                }

                // Selects the entry whose Code equals the entity's TypeCode. If several match, the
                // last one wins.
                for (int i = 0; i < cbTypeCode.Items.Count; i++)
					if (((CMDENUGenericCode)cbTypeCode.Items[i]).Code.Equals(m_Entity.TypeCode)) cbTypeCode.SelectedIndex = i;

                    // When dt has no rows, Rows[0] throws and the CIG falls back to the entity's
                    // Description, where ControlsToData stores it.
                    try { txtCIG.Text = dt.Rows[0]["cig"].ToString(); }
                    catch { txtCIG.Text = m_Entity.Description; }


                    // A record that has never been saved has InsertDate DateTime.MinValue, which
                    // is shown as the current time instead.
                    dtIns.Value = m_Entity.InsertDate == DateTime.MinValue ? DateTime.Now : m_Entity.InsertDate;
                try { DtCaricato.Value = m_Entity.CaricamentoDate; } catch { }
				
                // The child grids are loaded only in Edit mode. In any other mode preview and
                // participants stay disabled.
                if (this.FormMode == CMDGUIFormMode.Edit)
				{
                    CMDWSXResponse response2 = ws.DettagliGet(0, m_Entity.MSDId, "", -1, -1, -1, "", "", "", -1);
                    DataTable dt1 = response2.DataSet.Tables[0];
                    dgDettagli.DataSource = dt1;
                    dgDettagli.Refresh();
                    // Columns 0 and 1 are hidden; dgDettagli_CellDoubleClick still reads column 0
                    // as the detail id. This code assumes the service returns at least three
                    // columns.
                    dgDettagli.Columns[0].Visible = false;
                    dgDettagli.Columns[1].Visible = false;
                    dgDettagli.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                    // PagamentiGet here returns a DataTable. The grid is bound to the first table
                    // of the DataSet that contains it.
                    System.Data.DataTable dt2 = CMDCommon.PagamentiGet(0, m_Entity.MSDId, DateTime.MinValue, "", "", DateTime.MinValue);
                    DataTable dt3 = dt2.DataSet.Tables[0];
                    dgPagamenti.DataSource = dt3;
                    dgPagamenti.Refresh();

                    dgPagamenti.Columns[0].Visible = false;
                    dgPagamenti.Columns[1].Visible = false;
                    // Column 3 is shown as currency and column 4 as a short date. Both indexes
                    // depend on the column order the service returns.
                    dgPagamenti.Columns[3].DefaultCellStyle.Format = "c";
                    dgPagamenti.Columns[4].DefaultCellStyle.Format = "d";
                    dgPagamenti.Columns[4].HeaderText = "Data Inserimento";
                    dgPagamenti.Columns[5].HeaderText = "Operatore";
                    dgPagamenti.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                    int i;
                    // Removes row 0 repeatedly until the grid is empty, clearing earlier
                    // attachment rows before the grid is rebound.
                    if (dgAllegati.Rows.Count > 0)
                    {
                        for (i = 0; dgAllegati.Rows.Count > 0; i++)
                        {
                            dgAllegati.Rows.RemoveAt(0);
                        }
                    }
                    dgAllegati.Refresh();
                    int id_doc= 0;
                    if (m_Entity.MSDId == 0)
                        id_doc = m_Entity.Id;
                    // A display table with five text columns. "Azione" always holds "Elimina",
                    // which dgAllegati_CellClick treats as the delete command. The hidden "Id"
                    // column is what the click handler sends to the service.
                    DataTable dt4 = new DataTable();
                   
                    dt4.Columns.Add("Azione".ToString());
                    dt4.Columns.Add("Allegato".ToString());
                    dt4.Columns.Add("Id".ToString());
                    dt4.Columns.Add("Pubblicato".ToString());
                    dt4.Columns.Add("Operatore".ToString());

                      try
                        {
                          CMDCATWebService ws1 = new CMDCATWebService();
                          // Attachments are fetched by both the message id and the gara id. A
                          // failure in this block leaves the grid empty and shows no message.
                          CMDWSXResponse response4 = ws1.AllegatiGet(0, m_Entity.Id, m_Entity.MSDId, "", "", "", DateTime.MinValue);

                          foreach (DataRow row in response4.DataSet.Tables[0].Rows)
                          {
                              DataRow newRow = dt4.NewRow();
                                newRow["Azione"] = "Elimina";
                                newRow["Allegato"] = row["AllDescription"];
                                newRow["Id"] = row["Id"];
                                // Column names in a DataTable are matched without regard to case,
                                // so "pubblicato" fills the "Pubblicato" column.
                                newRow["pubblicato"] = row["AllPubblicationDate"];
                                newRow["Operatore"] = row["AlloperatorCode"];
                              dt4.Rows.Add(newRow);
                          }
                          dgAllegati.DataSource = dt4;
                          dgAllegati.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                          // Hides the Id column (index 2). The click handler still reads it.
                          dgAllegati.Columns[2].Visible = false;
                          dgAllegati.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        }
                        catch
                        {
                        }

                     btnDetail.Enabled = true;   
				}
				else
				{
                    btnOnSitePreview.Enabled = false;
                    btnDetail.Enabled = false;		
                }
			
				
			}
			catch (Exception ex)
			{
				LogUtils.Instance.ReportError(ex);
			}
		}

        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            // Errors are keyed by control. Each check below adds at most one entry for its own
            // control.
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (string.IsNullOrEmpty(txtBando.Text.Trim()))
            {
                errorsValidationMessages.Add(txtBando, "Inserire una descrizione valida");
            }

            if (txtCIG.Text.Trim().Length == 0)
            {
                errorsValidationMessages.Add(txtCIG, "Inserire un oggetto valido");
            }
            // A negative index means no type is selected. The constructor always sets one, so this
            // only matters if the binding finds no entries.
            if (cbTypeCode.SelectedIndex < 0)
            {
                errorsValidationMessages.Add(cbTypeCode, "Selezionare la tipologia di Messaggio");
            }

        }

        private void btnOnSitePreview_Click(object sender, EventArgs e)
        {
            // The config value is fetched only once. The SecureWS client is disposed as soon as
            // the value has been read.
            if (string.IsNullOrEmpty(urlNewsPageAndParams))
            {
                using (SecureWS PUBws = new SecureWS())
                {
                    urlNewsPageAndParams = PUBws.GetConfig("NewsPageAndParams");
                }
            }
            // The page number is the type code minus 1000; type "1062" gives "&page=62". A type
            // code that is not numeric makes Convert.ToInt32 throw.
            string page = (Convert.ToInt32(m_Entity.TypeCode)-1000).ToString();

			OpenFile(string.Format(urlNewsPageAndParams,m_Entity.Id,"&page="+page));
		
			}

        /// <summary>
        /// Runs after FormGare_FormClosing. It deletes the clone entity only if one has been
        /// assigned.
        /// </summary>
        void FormMessageSpooler_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (m_EntityClone != null)
                m_EntityClone.Delete();


        }


        #region OK_CANCEL
        
		
        /// <summary>
        /// When hideSuccessMessage is true, which is the default, the success box is shown. When
        /// entityToSave is null, the form's own entity is saved. On failure the entity's LastError
        /// is reported and false is returned.
        /// </summary>
        private bool save(bool hideSuccessMessage = true,TCS.Data.Model.ICMD entityToSave = null)
        {
            if( entityToSave==null)
                entityToSave = this.m_Entity;
           
            bool result = entityToSave.Save();
            if (result)
            {
               
                if (hideSuccessMessage)
                    MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
             }
            else
            {
                LogUtils.Instance.ReportError(entityToSave.LastError, "Errore in fase di salvataggio.\nRipetere l'operazione.");
            }
            return result;
        }

        #endregion

        #region HANDLE CONTROLS EVENTS

        private void FormMessageSpooler_Load(object sender, EventArgs e)
        {
            // nodo is converted to int, so it must stay numeric. The operator can edit only when
            // the first grant row exists and its Grant_node is true. Otherwise every control on
            // the form, the form included, is disabled.
            System.Data.DataTable table = CMDCommon.TreeviewGrantGet(Program.Operator.UserName, Convert.ToInt32(nodo));
            if (table != null && table.Rows.Count > 0 && (bool)table.Rows[0]["Grant_node"])
                EnableControls(this);
            else
                DisableControls(this);


            // EnableControls also enables each parent up to the form, so Cancel, the attachment
            // grid and the acts button stay usable in view-only mode. Their sibling controls stay
            // disabled because each one keeps its own Enabled false.
            EnableControls(buttonCancel);

            EnableControls(dgAllegati);
             EnableControls(button1);

            // Runs after the constructor, so this overrides the dtIns setting chosen there. Any
            // value other than "true" leaves the date editable.
            if (CMDCommon.Getkey("PubKeyUnlock") != "true")
                dtIns.Enabled = true;
            else
                dtIns.Enabled = false;

            // The additional-information group (RUP, codice unico, EDA notes, provvedimento date)
            // is shown only when the "ProfiloEDA" config key is "true".
            if (CMDCommon.Getkey("ProfiloEDA") != "true")
                groupBox4.Visible = false;
            else
                groupBox4.Visible = true;



        }
        private void DisableControls(Control con)
        {

            // Children are disabled first, then the control itself, recursing through the whole
            // tree.
            foreach (Control c in con.Controls)
            {
                DisableControls(c);
            }

            con.Enabled = false;


        }
        private void EnableControls(Control con)
        {
            // Walks upward through Parent until it reaches the top-level form, whose Parent is
            // null.
            if (con != null)
            {
                con.Enabled = true;
                EnableControls(con.Parent);
            }
        }
        private bool FormValidate()
        {
            // Only the empty string is rejected; text made only of spaces passes. The checks run
            // in order, and the first failing field is focused and makes the method return false.
            if (txtBando.Text == "")
            {
                MessageBox.Show("Attenzione Campo Oggetto Bando obbligatorio");
                txtBando.Focus();
                return false;
            }else
            if (cbProceduraScelta.Text == "")
            {
                MessageBox.Show("Attenzione Campo procedura scelta obbligatorio");
                cbProceduraScelta.Focus();
                return false;
            }
         

            return true;
        }
        void buttonOkSave_Click(object sender, EventArgs e)
        {
            // For an existing record that is not type 1999, the user must confirm, because saving
            // creates a new draft record. Choosing No ends the handler without changes.
            if (m_Entity.Id!=0 && m_Entity.TypeCode != "1999")
            {
                if (MessageBox.Show("Attenzione !! questo pulsante salva la scheda in bozze se si è inserito un allegato o un pagamento non è necessario usarlo. Salvo la scheda ?", "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
              
              }
            
            if (!FormValidate())
                return;


            // The wait cursor is restored only at the end of the outer else branch. The early
            // return for records already in drafts skips that step.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            SecureWS ws = new SecureWS();
            // Blocks the save when the service reports nothing for this CIG but does report the
            // current record's Id. In that case only the message is shown.
            if (ws.isInBozze(0, txtCIG.Text) == false && ws.isInBozze(m_Entity.Id,"") == true  )
            {
                MessageBox.Show("Attenzione non è stata inserita la scheda 'Atti di Affidamento' inserirla prima di salvare");
            }
            else
            {
                string query1 = "SELECT * FROM dbo.CMDDATMessageSpooler WHERE TypeCode ='1999'";
                DataSet ds1 = ws.GetDataTable(query1).DataSet;

                // An existing record is checked again. If the service already reports it, the save
                // stops; otherwise a history entry is written before any change to the record.
                if (m_Entity.Id != 0)
                {
                    if (ws.isInBozze(m_Entity.Id, ""))
                    {
                        MessageBox.Show("Attenzione, scheda già presente in bozze");
                        return;
                    }

                    ws.CMDDATMessageSpoolerHistorySet(0, Program.Operator.UserName, m_Entity.Id, DateTime.Now);

                 
                }
                // May turn the existing record into a new child: Id becomes 0 and FatherId becomes
                // the old Id.
                ControlsToData();
               
                // A record with no Id is stored as type 1999 with its chosen type kept in
                // Categoria, and MSDId is reset so a new gara row is created. Example: type "1062"
                // becomes Categoria "1062", TypeCode "1999". btnPubblica_Click later swaps these
                // back.
                if ( m_Entity.Id == 0)
                {
                    m_Entity.Categoria =  m_Entity.TypeCode;
                    m_Entity.TypeCode = "1999";
                    m_Entity.MSDId = 0;
                   
                }

                string Messageresult = "";
                if (m_Entity.Save(out Messageresult))
                {

                    // Once the record has an Id, attachments, participants and payments can be
                    // added.
                    btnAttach.Enabled = true;
                    btnDetail.Enabled = true;
                    btnPayment.Enabled = true;
                    // spazi da togliere dai campi editabili
                    string totaleAggiudicazione = txtImpAggiudicazione.Text == "" ? "0" : txtImpAggiudicazione.Text.Replace("€", "").Replace(".", "").Trim();
                    // Strips the € sign and the dots, so "1.234,50 €" becomes "1234,50".
                    // Convert.ToDecimal then reads that under a culture whose decimal separator is
                    // the comma. An empty box is sent as "0".
                    string totaleLiquidato = txtImpLiquidato.Text == "" ? "0" : txtImpLiquidato.Text.Replace("€", "").Replace(".", "").Trim();
                    string spesaeventuale = txtImpSpeseExtra.Text == "" ? "0" : txtImpSpeseExtra.Text.Replace("€", "").Replace(".", "").Trim();
                    string impbaseasta = txbImpBaseAsta.Text == "" ? "0" : txbImpBaseAsta.Text.Replace("€", "").Replace(".", "").Trim();
                    int MSDid = 0;
                    
                    // The father is the record this one was copied from or, for a top-level
                    // record, the record itself. Its gara row supplies the values carried over to
                    // the new row.
                    PDTLibrary.Model.CMDDATMessageSpooler father = new CMDDATMessageSpooler();
                    father.Load(m_Entity.FatherId==0 ?  m_Entity.Id : m_Entity.FatherId);
                    DataSet ds = ws.MSDGareGet( father.MSDId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet;
                    int id_albo = 0;
                  
                    // id_albo is carried over only for a child record. A missing row or DBNull
                    // leaves it at 0.
                    if (m_Entity.FatherId > 0)
                    {
                        
                        father.Load(m_Entity.FatherId);
                        try
                        {
                            id_albo = Convert.ToInt32(ds.Tables[0].Rows[0]["id_albo"]); 
                        }
                        catch
                        {

                        }

                    }
                    // Passing 0 makes the service create a new gara row. An existing record with
                    // an MSDId updates its own row.
                    if (m_Entity.MSDId > 0 && m_Entity.Id != 0)
                        MSDid = m_Entity.MSDId;
                    // id_det_temis comes from the father's gara row; a father without one (a new
                    // record) has no e-Temis act. A picker still holding
                    // its designer default of 1 January 1900 is treated as unset and sent as
                    // DateTime.MinValue.
                    CMDWSXResponse response = ws.MSDGareSet(MSDid, m_Entity.Id, txtCIG.Text, txtCUP.Text, txtStruttura.Text, txtCFStruttura.Text, txtBando.Text, cbProceduraScelta.Text, Convert.ToDecimal(totaleAggiudicazione), Convert.ToDecimal(totaleLiquidato), "", "", dtInizioEffettivo.Value.ToString() == "01/01/1900 00:00:00" ? DateTime.MinValue : dtInizioEffettivo.Value, dtUltimazione.Value.ToString() == "01/01/1900 00:00:00" ? DateTime.MinValue : dtUltimazione.Value, Program.Operator.UserName, Convert.ToDecimal(spesaeventuale), txtNote.Text, Convert.ToInt32(father.MSDId == 0 || ds.Tables[0].Rows[0]["id_det_temis"].ToString() == "" ? "0" : ds.Tables[0].Rows[0]["id_det_Temis"]), Convert.ToDecimal(impbaseasta), id_albo);
                    // Id of the gara row just written. It is used as MessageId when attachments
                    // are linked to the row.
                    int MessageId = (int)response.DataSet.Tables[0].Rows[0]["id"];

                    /* MSD */

                    CMDWSXResponse responseMSDEDA = ws.MSDGareEdaSet(MessageId, tBRUP.Text, TBCodiceUnico.Text, CbNoteEda.Text, dtProvvedimento.Value,dtUltimazione.Value,tbStatoProcedura.Text);



                    // A different id means a new gara row was created, either for a new record or
                    // for a child made by ControlsToData. The entity stores the new id, then the
                    // father's participants, payments and attachments are copied onto the new row.
                    if (m_Entity.MSDId != (int)response.DataSet.Tables[0].Rows[0]["id"])
                    {
                        m_Entity.MSDId = (int)response.DataSet.Tables[0].Rows[0]["id"];
                        m_Entity.Save();
                        /* dettagli dell'aggiudicatario */


                        PDTLibrary.Model.CMDDATMessageSpooler father1 = new CMDDATMessageSpooler();
                        father1.Load(m_Entity.FatherId == 0 ? m_Entity.Id : m_Entity.FatherId);

                        int MSD = 0;
                        if (father1.MSDId == 0 )
                            MSD = father1.Id;

                        response = ws.DettagliGet(0, father1.MSDId, "", -1, -1, -1, "", "", "" , -1);
                        foreach (DataRow row in response.DataSet.Tables[0].Rows)
                        {
                            // An empty Partecipante value is sent as 0. The other integer columns
                            // are converted directly.
                            CMDWSXResponse response1 = ws.DettagliSet(0, m_Entity.MSDId, row["ragionesociale"].ToString(), Convert.ToInt32(row["identificativofiscaleestero"]), Convert.ToInt32(row["partecipazioneingruppo"]), Convert.ToInt32(row["aggiudicatario"]), row["cfpiva"].ToString(), row["ruolo"].ToString(), row["gruppo"].ToString(), Convert.ToInt32(row["Partecipante"].ToString()=="" ? "0" : row["Partecipante"]));
                          
                        }

                        /* pagamenti */




                        response = ws.PagamentiGet(0, father1.MSDId, DateTime.MinValue, "", "", DateTime.MinValue);
                             
                            foreach (DataRow row in response.DataSet.Tables[0].Rows)
                            {
                                // A payment without a datapagamento is copied with
                                // DateTime.MinValue. All other values are copied unchanged, and
                                // the current operator is set as author.
                                CMDWSXResponse response2 = ws.PagamentiSet(0, m_Entity.MSDId, row["descrizione"].ToString(), Convert.ToDecimal(row["importo"]), Convert.ToDateTime(row["PubblicationDate"]), Program.Operator.UserName, row["beneficiario"].ToString(),"", row["datapagamento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datapagamento"]));
 
                            }

                            /* allegati */
                            response = ws.AllegatiGet(0, father1.Id, father1.MSDId, "", "", "", DateTime.MinValue);


                           

                            foreach (DataRow row in response.DataSet.Tables[0].Rows)
                            {
                                // Each copied attachment is linked both to the message Id and to
                                // the new gara row id.
                                CMDWSXResponse response3 = ws.AllegatiSet(0, m_Entity.Id, MessageId, row["AllEnuAllegatoType"].ToString(), row["AllDescription"].ToString(), row["AllPath"].ToString(), Convert.ToDateTime(row["AllPubblicationDate"]), Program.Operator.UserName);

                            }
                        
                     
                        
                    }

                    // Finds the related record by the CIG as it was before this save. It searches
                    // type 1062, or, when the type caption is "Bozze", the entity's own type with
                    // Categoria "1062", restricted to the entity's insert date.
                    DataTable MessageTable = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, cbTypeCode.Text=="Bozze" ? m_Entity.TypeCode : "1062", ExCIG, "", "", m_Entity.InsertDate, m_Entity.InsertDate, DateTime.MinValue, DateTime.MinValue, 0, "", cbTypeCode.Text == "Bozze" ? "1062" : "", 0, "");
                    if (MessageTable !=null && MessageTable.Rows.Count > 0)
                    {


                        // CIG cambiato
                        if (ExCIG != "" && ExCIG != txtCIG.Text)
                        {
                            // When the CIG was changed, the related record's gara row is rewritten
                            // with the new CIG, CUP and structure. Its own subject, act type,
                            // source, note and ids are kept, while the procedure, amounts and
                            // dates are cleared and the current base amount is set.
                            DataTable MSDTable = ws.MSDGareGet((int)MessageTable.Rows[0]["msdid"], 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0];

                            if (MSDTable.Rows.Count > 0)
                            {

                                CMDWSXResponse response3 = ws.MSDGareSet(Convert.ToInt32(MSDTable.Rows[0]["id"].ToString()), Convert.ToInt32(MSDTable.Rows[0]["messagespoolerid"].ToString()), txtCIG.Text, txtCUP.Text, txtStruttura.Text, txtCFStruttura.Text, MSDTable.Rows[0]["oggettobando"].ToString(), "", 0, 0, MSDTable.Rows[0]["tipoatto"].ToString(), MSDTable.Rows[0]["fonte"].ToString(), DateTime.MinValue, DateTime.MinValue, Program.Operator.UserName, 0, MSDTable.Rows[0]["notaaggiudicazione"].ToString(), Convert.ToInt32(MSDTable.Rows[0]["id_det_temis"].ToString()=="" ? "0" : MSDTable.Rows[0]["id_det_Temis"]), Convert.ToDecimal(impbaseasta), Convert.ToInt32(MSDTable.Rows[0]["id_albo"].ToString() == "" ? "0" : MSDTable.Rows[0]["id_albo"]));

                            }


                        }
                        
                    }

                    // The next save compares against the CIG just stored.
                    ExCIG = txtCIG.Text;
                    
                    DataTable dt = null;
                    if (cbTypeCode.Text == "Bozze")
                    {
                        // Records of type 1062, or of the draft's own type when the caption is
                        // "Bozze", that share the new CIG and the entity's insert date.
                        dt = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, cbTypeCode.Text == "Bozze" ? m_Entity.TypeCode : "", txtCIG.Text, "", "", m_Entity.InsertDate, m_Entity.InsertDate, DateTime.MinValue, DateTime.MinValue, 0, "", cbTypeCode.Text == "Bozze" ? "1062" : "", 0, "");
                    }
                    else
                    {
                        dt = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1062", txtCIG.Text, "", "", m_Entity.InsertDate, m_Entity.InsertDate, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "");
                    }
                        if (dt == null)
                        {
                            if (Application.OpenForms["FormAtti"] != null)
                                this.Close();
                            else
                            {
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (row["id"].ToString() != m_Entity.Id.ToString())
                                    {
                                        CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
                                        attoEditing.Load((int)row["id"]);
                                        attoEditing.Body = txtBando.Text;
                                        using (FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Edit, Convert.ToInt32(attoEditing.TypeCode), (Convert.ToInt32(attoEditing.TypeCode) - 1000).ToString(), "", "", txtBando.Text, true, false))
                                        {
                                            if (Application.OpenForms["FormAtti"] != null)
                                                ((Control)attiForm).Hide();
                                        }
                                        break;
                                    }
                                }
                            }

                        }
                        else if (dt.Rows.Count == 0)
                        {
                            if (Application.OpenForms["FormAtti"] != null)
                                this.Close();
                            else
                            {
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (row["id"].ToString() != m_Entity.Id.ToString())
                                    {
                                        CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
                                        attoEditing.Load((int)row["id"]);
                                        attoEditing.Body = txtBando.Text;
                                        using (FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Edit, Convert.ToInt32(attoEditing.TypeCode), (Convert.ToInt32(attoEditing.TypeCode) - 1000).ToString(), "", "", txtBando.Text, true, false))
                                        {
                                            if (Application.OpenForms["FormAtti"] != null)
                                                ((Control)attiForm).Hide();
                                        }
                                        break;
                                    }
                                }
                            }

                        }
                        else
                        if (dt.Rows.Count == 1)
                        {
                            // When exactly one related record is found: if a FormAtti is already
                            // open this form closes. Otherwise the record, if it is not the
                            // current one, is loaded with the bando text as its Body and handed to
                            // a FormAtti built in Edit mode with true as its first flag. That form
                            // is disposed without ever being shown, so only its constructor's work
                            // takes effect.
                            if (Application.OpenForms["FormAtti"] != null)
                                this.Close();
                            else
                            {
                                foreach (DataRow row in dt.Rows)
                                {
                                    if (row["id"].ToString() != m_Entity.Id.ToString())
                                    {
                                        CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
                                        attoEditing.Load((int)row["id"]);
                                        attoEditing.Body = txtBando.Text;
                                        using (FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Edit, Convert.ToInt32(attoEditing.TypeCode), (Convert.ToInt32(attoEditing.TypeCode) - 1000).ToString(), "", "", txtBando.Text, true, false))
                                        {
                                            if (Application.OpenForms["FormAtti"] != null)
                                                ((Control)attiForm).Hide();

                                        }
                                        break;

                                    }
                                }
                            }


                        }
                        // Reached after every branch above, including the ones that called Close.
                        MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                        saved = true;

                        lblId.Text = m_Entity.Id.ToString();
                        // A record saved as type 1999 stays open so it can be published. Any other
                        // type closes the form.
                        if (((CMDENUGenericCode)this.cbTypeCode.SelectedItem).Code == "1999")
                        {

                            btnPubblica.Enabled = true;
                            label7.Enabled = true;
                            dtIns.Enabled = true;
                        }
                        else
                            this.Close();
                    }
                    else
                        MessageBox.Show("Errore in fase di salvataggio.\n" + m_Entity.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

                System.Windows.Forms.Cursor.Current = Cursors.Default;
                    }
		
		}
		void btnAttach_Click(object sender, EventArgs e)
		{		
			// The browser receives the message id, Insert mode and the gara id as a string.
			FormAttachmentBrowser ab = new FormAttachmentBrowser(m_Entity.Id, CMDGUIFormMode.Insert,0,m_Entity.MSDId.ToString());
            // A static property shared by every browser instance. It is set before ShowDialog so
            // the browser uses the current load date.
            FormAttachmentBrowser.dtPubblication = DtCaricato.Value;
            
            ab.ShowDialog(this);
   			// The dialog result is not checked. The grid is reloaded whether or not anything was
   			// attached.
   			CMDGUIFormResult result = ab.Result;
            ab.Dispose();
            //Carica dgAllegato per visualizzare tutti gli allegati
			
			int i;
			
				if (dgAllegati.Rows.Count > 0)
                {
                    for (i = 0; dgAllegati.Rows.Count > 0; i++)
                    {
                        dgAllegati.Rows.RemoveAt(0);
                    }
                }
                dgAllegati.Refresh();
			
			int id_doc=0;
			if (m_Entity.MSDId == 0)
			  id_doc = m_Entity.Id;
			
			// Builds the same five-column display table as DataToControls, so the click handler
			// finds "Elimina" and the hidden Id in the same columns.
			DataTable dt = new DataTable();
			dt.Columns.Add("Azione".ToString());
			dt.Columns.Add("Allegato".ToString());   
			dt.Columns.Add("Id".ToString());
			
			dt.Columns.Add("Pubblicato".ToString());
			dt.Columns.Add("Operatore".ToString());
           
			try
				{
					CMDCATWebService ws = new CMDCATWebService();
					CMDWSXResponse response = ws.AllegatiGet(0, m_Entity.Id, m_Entity.MSDId, "", "", "", DateTime.MinValue);
				    
				    foreach (DataRow row in response.DataSet.Tables[0].Rows)
					{
						DataRow newRow = dt.NewRow();
			            newRow["Azione"]="Elimina" ;
						newRow["Allegato"]=row["AllDescription"];
						newRow["Id"]=row["Id"];
                        newRow["pubblicato"] = row["AllPubblicationDate"];
                        newRow["Operatore"] = row["AllOperatorCode"];
						dt.Rows.Add(newRow);
					}
					dgAllegati.DataSource = dt;
					dgAllegati.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
					dgAllegati.Columns[2].Visible=false;
            
					dgAllegati.Columns[1].AutoSizeMode=DataGridViewAutoSizeColumnMode.AllCells;

                }
				
			catch(Exception ex)
			{
				// Any failure while reloading is shown to the user. The grid stays empty because
				// it was cleared above.
				MessageBox.Show( ex.Message,"Attenzione");
			}
           
        }
		void btnDetail_Click(object sender, EventArgs e)
		{
			// Detail id 0 with Insert mode opens the participant form for a new row under this
			// gara id.
			using (FormDettagli DettagliPrintForm = new FormDettagli(m_Entity.MSDId,0, CMDGUIFormMode.Insert))
			{
				DettagliPrintForm.ShowDialog(this);
				CMDGUIFormResult result = DettagliPrintForm.Result;
			}
			
		   	CMDCATWebService ws = new CMDCATWebService();
		   		// The grid is always reloaded from the server after the dialog, and the two id
		   		// columns are hidden again.
		   		CMDWSXResponse response = ws.DettagliGet(0,m_Entity.MSDId, "",-1,-1,-1,"","","",-1);
		   	
		   	DataTable dt = response.DataSet.Tables[0];
		   	dgDettagli.DataSource = dt;
		   	dgDettagli.Refresh();
		   	dgDettagli.Columns[0].Visible = false;
		   	dgDettagli.Columns[1].Visible = false;
		  
		   	dgDettagli.Columns[2].AutoSizeMode =  DataGridViewAutoSizeColumnMode.AllCells;

		}
        void btnPubblica_Click(object sender, EventArgs e)
        {
            
           
            // Finds the type 1999 record with this CIG and Categoria "1062". Rows[0] throws if
            // there is none.
            DataTable dt = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1999", txtCIG.Text, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "1062", 0, "");
            CMDCATWebService ws = new CMDCATWebService();
            CMDWSXResponse response = ws.AllegatiGet(0, Convert.ToInt32(dt.Rows[0]["Id"]), Convert.ToInt32(dt.Rows[0]["MSDId"]), "", "", "", DateTime.MinValue);
            // That record must have at least one attachment. Without one, the user is warned and
            // the act is opened for editing. Publication continues after the dialog closes either
            // way.
            if (response.DataSet.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("Attenzione è necessario allegare un documento nella sezione Atti di affidamento");
               PDTLibrary.Model.CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
                attoEditing.Load(Convert.ToInt32(dt.Rows[0]["id"]));
               
                 FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Edit, Convert.ToInt32(attoEditing.TypeCode), (Convert.ToInt32(attoEditing.TypeCode) - 1000).ToString(), "", "", txtBando.Text,false,false);
                   
                
                    attiForm.ShowDialog();
                    
               
            }
            int id_doc = 0;

             // Reads the controls into the entity. For a top-level record whose caption is not
             // "Bozze", this also turns it into a child with Id 0.
             ControlsToData();
            // gestisco se sono su un update o un nuovo inserimento
            if ( m_Entity.Categoria.Length > 0)
            {
                // A non-empty Categoria marks a type 1999 draft. Its real type is restored and
                // Categoria cleared, so the record is saved under that type.
                m_Entity.TypeCode = m_Entity.Categoria;
                m_Entity.Categoria = "";

                /* gestisco il deletamento del vecchio inserimento */
                if (m_Entity.FatherId > 0)
                {
                    /* recupero il vecchio dal nuovo */
                    DataTable dt1 = CMDCommon.MessageSpoolerGet(m_Entity.FatherId, "", 0, "", 0, "", "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "");

                    // Merges the draft back into its father. The draft's Id is kept in id_doc and
                    // the entity takes over the father's Id, so Save updates the father. Example:
                    // draft Id 80 with FatherId 50 becomes Id 50, and id_doc is 80.
                    id_doc = m_Entity.Id;
                    m_Entity.Id = m_Entity.FatherId;
                    m_Entity.FatherId = 0;

                    /* update allegati */
                    SecureWS secureWs = new SecureWS();
                    // The draft's attachments are rewritten to point at the father's Id, keeping
                    // their own ids and their gara link.
                    response=secureWs.AllegatiGet(0,id_doc, 0, "", "", "", DateTime.MinValue);
                    foreach (DataRow row in response.DataSet.Tables[0].Rows)
                    {
                        secureWs.AllegatiSet((int)row["id"], m_Entity.Id, (int)row["allmessagedetailid"], row["allenuallegatotype"].ToString(), row["alldescription"].ToString(), row["allpath"].ToString(), (DateTime)(row["allPubblicationDate"]), Program.Operator.UserName);

                    }


                    bool result;

                    // When the draft has its own gara row, the father's previous gara row (found
                    // through dt1) is deleted. The draft's row then takes its place.
                    if (m_Entity.MSDId > 0)
                        result = CMDCommon.msdDelete(Convert.ToInt32(dt1.Rows[0]["Msdid"]));
                    PDTLibrary.Model.CMDDATMessageSpooler CMDMessage = new CMDDATMessageSpooler();
                    // The draft's gara row is written back with all of its own values, now linked
                    // to the father's Id. Empty amount and date fields are sent as 0 and
                    // DateTime.MinValue.
                    response = secureWs.MSDGareGet(m_Entity.MSDId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue);
                    if (response.DataSet.Tables[0].Rows.Count == 1)
                    {
                        DataTable DTMSD;
                        DTMSD = response.DataSet.Tables[0];

                        string importoaggiudicazione = DTMSD.Rows[0]["importoaggiudicazione"].ToString() == "" ? "0" : DTMSD.Rows[0]["importoaggiudicazione"].ToString();
                        string importoliquidato = DTMSD.Rows[0]["importoliquidato"].ToString() == "" ? "0" : DTMSD.Rows[0]["importoliquidato"].ToString();
                        string importoextra = DTMSD.Rows[0]["importoextra"].ToString() == "" ? "0" : DTMSD.Rows[0]["importoextra"].ToString();
                        string importonaseasta = DTMSD.Rows[0]["importobaseasta"].ToString() == "" ? "0" : DTMSD.Rows[0]["importobaseasta"].ToString();
                        string albo = DTMSD.Rows[0]["id_albo"].ToString() == "" ? "0" : DTMSD.Rows[0]["id_albo"].ToString();

                        CMDWSXResponse response1 = secureWs.MSDGareSet(Convert.ToInt32(DTMSD.Rows[0]["id"]), m_Entity.Id, DTMSD.Rows[0]["cig"].ToString(), DTMSD.Rows[0]["cup"].ToString(), DTMSD.Rows[0]["strutturaproponente"].ToString(), DTMSD.Rows[0]["cfstrutturaproponente"].ToString(), DTMSD.Rows[0]["oggettobando"].ToString(), DTMSD.Rows[0]["procedurascelta"].ToString(), Convert.ToDecimal(importoaggiudicazione), Convert.ToDecimal(importoliquidato), DTMSD.Rows[0]["tipoatto"].ToString(), DTMSD.Rows[0]["fonte"].ToString(), DTMSD.Rows[0]["inizioeffettivo"].ToString()=="" ? DateTime.MinValue : Convert.ToDateTime(DTMSD.Rows[0]["inizioeffettivo"]), DTMSD.Rows[0]["dataultimazione"].ToString()=="" ? DateTime.MinValue : Convert.ToDateTime(DTMSD.Rows[0]["dataultimazione"]), Program.Operator.UserName, Convert.ToDecimal(importoextra), DTMSD.Rows[0]["notaAggiudicazione"].ToString(), Convert.ToDecimal(importonaseasta), Convert.ToInt32(albo));

                    }
                   
                    // Removes the draft message once its attachments and gara row belong to the
                    // father.
                    CMDMessage.Delete(id_doc);



                }



                PDTLibrary.Model.CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
               
                // After the merge, looks again for the type 1999 record with this CIG and
                // Categoria "1062".
                DataTable dt2 = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1999", txtCIG.Text, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "1062", 0, "");
                if (dt2.Rows.Count > 0)
                {

                    if (Application.OpenForms["FormAtti"] != null)
                        this.Close();
                    else
                    {
                        // The second search drops the Categoria filter. The first matching record
                        // other than the current one gets the publication date from dtIns and goes
                        // to a FormAtti built with true as its last flag. That form is disposed
                        // without being shown.
                        dt2 = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1999", txtCIG.Text, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "");
                        foreach (DataRow row in dt2.Rows)
                        {
                            if (row["id"].ToString() != m_Entity.Id.ToString())
                            {
                                attoEditing.Load((int)row["id"]);
                                attoEditing.InsertDate = dtIns.Value;
                                using (FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Edit, Convert.ToInt32(attoEditing.TypeCode), (Convert.ToInt32(attoEditing.TypeCode) - 1000).ToString(), "", "", txtBando.Text, false,true))
                                {
                                    if (Application.OpenForms["FormAtti"] != null)
                                        ((Control)attiForm).Hide();
                                }
                                break;
                            }
                        }
                    }

                }

                string Messageresult="";
                // Only a successful save leads to the optional notice-board, section and email
                // steps.
                if (m_Entity.Save(out Messageresult))
                {
                    MessageBox.Show("Record Pubblicato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    CMDCATWebService bulletinBoardws = new CMDCATWebService();


                    // Offered only when the "AlboPretorio" config is "true" and the user answers
                    // Yes. The dialog receives both the published record and the act record.
                    if (bulletinBoardws.GetConfig("AlboPretorio") == "true")
						if (MessageBox.Show("Inserire nell'Albo Pretorio ?", "Albo", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
                        CMDWSXResponse r1 = bulletinBoardws.AllegatiGet(0, attoEditing.Id, attoEditing.MSDId , "", "", "", DateTime.MinValue);
						
						frmAlboPretorio frmalbo = new frmAlboPretorio(this.m_Entity,attoEditing);
						frmalbo.ShowDialog();
						
						
					}
                    if (bulletinBoardws.GetConfig("ProfiloCommittente") == "true")
                    {
                        PDTLibrary.Model.CMDDATMessageSpooler CMDMessage = new CMDDATMessageSpooler();
                        // The upper-case comparison makes the "AFFIDAMENTO DIRETTO" check ignore
                        // case. Every other procedure is offered for the type 2020 section.
                        if ((cbProceduraScelta.Text.ToUpper() != "AFFIDAMENTO DIRETTO"))
                        {
                            if (MessageBox.Show("Inserire in bandi di gara ?", "Profilo Committente", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                               CMDWSXResponse response3=bulletinBoardws.MessageSpoolerDuplicateGet(0, m_Entity.Subject, "2020", m_Entity.Subject, "", "");
                               int id = 0;
                                CMDWSXResponse response1;
                                string temis1;
                                // Reuses the first existing record with the same subject whose
                                // TypeCode is exactly 2020. When the service returns none, a new
                                // type 2020 record is created with Body "-", the subject as
                                // description and the current time in all three dates.
                                if (response3.DataSet.Tables[0].Rows.Count != 0)
                               {
                                   foreach (DataRow row in response3.DataSet.Tables[0].Rows)
                                   {

                                       if (Convert.ToInt32(row["TypeCode"]) == 2020)
                                       {

                                           CMDMessage.Load(Convert.ToInt32(row["id"]));
                                           break;
                                       }


                                   }
                               }
                               else
                               {
                                    CMDMessage.Body = "-";
                                    CMDMessage.Description = m_Entity.Subject;
                                    CMDMessage.Subject = m_Entity.Subject;
                                    CMDMessage.TypeCode = "2020";
                                    CMDMessage.CaricamentoDate = DateTime.Now;
                                    CMDMessage.ExpireDate = DateTime.Now;
                                    CMDMessage.InsertDate = DateTime.Now;
                                    CMDMessage.OperatorCode = Program.Operator.UserName;

                                    CMDMessage.Save();
                                    
                                    /* inserimento in profilo committente */
                               }
                               id = CMDMessage.Id;
                               // All attachments of the section record are deleted first, so it
                               // ends up with exactly one LINK attachment pointing at the URL
                               // returned for this record.
                               foreach (DataRow allegato in bulletinBoardws.AllegatiGet(0, id, 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows)
                                   response1 = bulletinBoardws.AllegatiDelete(Convert.ToInt32(allegato["Id"]));

                               temis1 = bulletinBoardws.Temis_URLSchedaGet("", m_Entity.Id);
                               bulletinBoardws.AllegatiSet(0,id,0,"LINK","CLICCARE QUI PER LA DOCUMENTAZIONE",temis1, DateTime.Now, Program.Operator.UserName);
                              
                               MessageBox.Show("Scheda inserita con successo in BANDI DI GARA");
                            }
                        }
                      
                        if (MessageBox.Show("Inserire in Manifestazioni di interesse ?", "Profilo Committente", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {

                            CMDWSXResponse response1 = bulletinBoardws.TreeViewGet(0, "", "");
                            // Every tree node whose name contains "manifestazion" gets its own
                            // record. Its type code is the node key plus 1000; node key 45 gives
                            // "1045".
                            DataRow[] drows = response1.DataSet.Tables[0].Select("NODE_NAME like '%manifestazion%'");
                            CMDWSXResponse response3;
                           
                            foreach (DataRow row in drows)
                            {
                                
                                // The lookup is repeated for each node. A record with the same
                                // subject and that node's type is reused; otherwise a new one is
                                // created.
                                response3 = bulletinBoardws.MessageSpoolerDuplicateGet(0, m_Entity.Subject, (Convert.ToInt32(row["node_PK"]) + 1000).ToString(), m_Entity.Subject, "", "");
                                if (response3.DataSet.Tables[0].Rows.Count != 0)
                                {
                                    foreach (DataRow row1 in response3.DataSet.Tables[0].Rows)
                                    {

                                        if (Convert.ToInt32(row1["TypeCode"]) == Convert.ToInt32(row["node_PK"]) + 1000)
                                        {

                                            CMDMessage.Load(Convert.ToInt32(row1["id"]));
                                            break;
                                        }


                                    }
                                }
                                else
                                {
                                    // A new entry for this node, not the one saved or loaded before.
                                    CMDMessage = new CMDDATMessageSpooler();
                                    CMDMessage.Body = "-";
                                    CMDMessage.Description = m_Entity.Subject;
                                    CMDMessage.Subject = m_Entity.Subject;

                                    CMDMessage.TypeCode = (Convert.ToInt32(row["node_PK"]) + 1000).ToString();
                                    CMDMessage.CaricamentoDate = DateTime.Now;
                                    CMDMessage.ExpireDate = DateTime.Now;
                                    CMDMessage.InsertDate = DateTime.Now;
                                    CMDMessage.OperatorCode = Program.Operator.UserName;
                                    CMDMessage.Save();
                                }
                                    int id = CMDMessage.Id;
                                    // Unlike the type 2020 branch, existing attachments are kept,
                                    // so each publish adds one more link to every matching record.
                                    string temis1 = bulletinBoardws.Temis_URLSchedaGet( "", m_Entity.Id);

                                    bulletinBoardws.AllegatiSet(0, id, 0, "LINK", "CLICCARE QUI PER LA DOCUMENTAZIONE", temis1, DateTime.Now, Program.Operator.UserName);

                                    /* inserimento in profilo committente */
                            }
                            
                            MessageBox.Show("Scheda inserita con successo in MANIFESTAZIONE DI INTERESSI");
                        }

                        
                    }


                    // Runs for awarded amounts below 10001. For example, "9.500,00 €" is stripped
                    // to "9500,00" and read as 9500. Text that still cannot be converted after
                    // stripping throws at this point.
                    if (Convert.ToDecimal(txtImpAggiudicazione.Text.Replace("€", "").Replace(".", "").Trim()) < 10001)
                    {
                        CMDWSXResponse response1 = bulletinBoardws.TreeViewGet(0, "", "");
                        // Targets every tree node whose name contains "10.000". Each node's type
                        // code is its key plus 1000.
                        DataRow[] drows = response1.DataSet.Tables[0].Select("NODE_NAME like '%10.000%'");
                        CMDWSXResponse response3;
                        PDTLibrary.Model.CMDDATMessageSpooler TemisCMDMessage = new CMDDATMessageSpooler();
                        foreach (DataRow row in drows)
                        {

                            response3 = bulletinBoardws.MessageSpoolerDuplicateGet(0, m_Entity.Description, (Convert.ToInt32(row["node_PK"]) + 1000).ToString(), "", "", "");
                            // Single quotes in the description are doubled so the DataTable.Select
                            // expression stays valid. For example, DELL'ENTE becomes DELL''ENTE
                            // inside the filter.
                            DataRow[] drows1 = response3.DataSet.Tables[0].Select("DESCRIPTION ='" + (m_Entity.Description ?? "").Replace("'", "''") + "' and typecode =" + (Convert.ToInt32(row["node_PK"]) + 1000));
                           
                            if (drows1.Length != 0)
                            {
                                // With a match, the loop scans all response rows rather than the
                                // filtered ones and loads the first row whose type code belongs to
                                // this node.
                                foreach (DataRow row1 in response3.DataSet.Tables[0].Rows)
                                {

                                    if (Convert.ToInt32(row1["TypeCode"]) == Convert.ToInt32(row["node_PK"]) + 1000)
                                    {

                                        TemisCMDMessage.Load(Convert.ToInt32(row1["id"]));
                                        break;
                                    }


                                }



                            }
                            else
                            {
                                // A new entry for this node, not the one saved or loaded before.
                                TemisCMDMessage = new CMDDATMessageSpooler();
                                // A new node record takes the published record's subject as its
                                // description and the act's description as its subject. It copies
                                // the load, expiry and insert dates of the published record.
                                TemisCMDMessage.Body = "-";
                                TemisCMDMessage.Description = m_Entity.Subject;
                                TemisCMDMessage.Subject = attoEditing.Description;
                                TemisCMDMessage.TypeCode = (Convert.ToInt32(row["node_PK"]) + 1000).ToString();
                                TemisCMDMessage.CaricamentoDate = m_Entity.CaricamentoDate;
                                TemisCMDMessage.ExpireDate = m_Entity.ExpireDate;
                                TemisCMDMessage.InsertDate = m_Entity.InsertDate;
                                TemisCMDMessage.OperatorCode = Program.Operator.UserName;
                                string Messageresult1="";
                                TemisCMDMessage.Save(out Messageresult1);
                                

                            }

                            int id_doc1 = TemisCMDMessage.Id;
                            // The act's attachments are copied onto the node record each time this
                            // runs, without checking for copies made by earlier publishes.
                            response3 = bulletinBoardws.AllegatiGet(0, attoEditing.Id, attoEditing.MSDId, "", "", "", DateTime.MinValue);
                            foreach (DataRow row1 in response3.DataSet.Tables[0].Rows)
                            {
                                bulletinBoardws.AllegatiSet(0, id_doc1, 0, row1["allenuallegatotype"].ToString(), row1["alldescription"].ToString(), row1["allpath"].ToString(), Convert.ToDateTime(row1["AllPubblicationDate"]), Program.Operator.UserName);
                            }

                            
                        }



                    }
                    
                }
			    else
                    MessageBox.Show("Errore in fase di salvataggio.\n" + m_Entity.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
			
			    // Runs whether the save succeeded or not.
			    btnAttach.Enabled=true;
			    lblId.Text = m_Entity.Id.ToString();

                // The email is sent only when "Send_Email_for" is "true", AncId is still 0 and the
                // gara row has an Id_Det_Temis value. Setting AncId to 1 and saving afterwards
                // keeps later publishes from sending it again. Rows[0] throws if the gara row is
                // missing.
                response = ws.MSDGareGet(m_Entity.MSDId,  0, "", "", "", "", "", "",0,0, "", "", DateTime.MinValue, DateTime.MinValue);
                if (ws.GetConfig("Send_Email_for") == "true" && m_Entity.AncId == 0 && response.DataSet.Tables[0].Rows[0]["Id_Det_Temis"].ToString() !="" )
                {
                    try
                    {

                        string response4 = ws.send_email_for(txtCIG.Text);
                        MessageBox.Show(response4);
                        m_Entity.AncId = 1;
                        string Messageresult2 = "";
                        m_Entity.Save(out Messageresult2);
                    }
                    catch (Exception err)
                    {
                        // Send or save failures are caught and kept only in a local variable.
                        // Nothing is shown to the user.
                        string test = err.Message;
                    }


                }

			    //chiudo la videata
		        this.Close();
            }
        }
		void txtImpAggiudicazione_Leave(object sender, EventArgs e)
		{
			try
			{
				// Reformats the typed amount as currency. "1.234,5" is stripped to "1234,5" and,
				// under a comma-decimal culture, shown again as "1.234,50" with the currency sign.
				txtImpAggiudicazione.Text = string.Format("{0:c2}", Convert.ToDecimal(txtImpAggiudicazione.Text.Replace("€", "").Replace(".", "").Trim()));
			}
			catch
			{
				string appoggio = txtImpAggiudicazione.Text;
				// When parsing fails, a warning and refocus happen only if the text has two or
				// more commas. "1,2,3" splits into 3 parts, so it warns; text like "abc" stays as
				// typed with no message.
				if (appoggio.Split(',').Length - 1 > 1) { MessageBox.Show("Attenzione importo inserito errato"); txtImpAggiudicazione.Select(); }
				
			}
		}
		void txtImpLiquidato_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same handling as the awarded amount, applied to the liquidated amount.
				txtImpLiquidato.Text = string.Format("{0:c2}", Convert.ToDecimal(txtImpLiquidato.Text.Replace("€", "").Replace(".", "").Trim()));
			}
			catch
			{
				string appoggio = txtImpLiquidato.Text;
				if (appoggio.Split(',').Length - 1 > 1) { MessageBox.Show("Attenzione importo inserito errato"); txtImpLiquidato.Select(); }
				
			}
		}
		void btnPayment_Click(object sender, EventArgs e)
		{
			// The payment ceiling passed to the dialog is the awarded amount plus the extra costs.
			// Either box holding text that is not a number, empty included, makes
			// Convert.ToDecimal throw before the dialog opens.
			using (FormPagamenti PagamentiPrintForm = new FormPagamenti(m_Entity.MSDId, 0,Convert.ToDecimal(txtImpAggiudicazione.Text.Replace("€", "").Replace(".", "").Trim()) + Convert.ToDecimal(txtImpSpeseExtra.Text.Replace("€", "").Replace(".", "").Trim()), CMDGUIFormMode.Insert))
			{
				PagamentiPrintForm.ShowDialog(this);
				CMDGUIFormResult result = PagamentiPrintForm.Result;
			}
			
			
			CMDCATWebService ws = new CMDCATWebService();
			CMDWSXResponse response = ws.PagamentiGet(0, m_Entity.MSDId, DateTime.MinValue, "", "", DateTime.MinValue);
			
			DataTable dt = response.DataSet.Tables[0];
			dgPagamenti.DataSource = dt;
			dgPagamenti.Refresh();
			dgPagamenti.Columns[0].Visible = false;
			dgPagamenti.Columns[1].Visible = false;
			
			dgPagamenti.Columns[2].AutoSizeMode =  DataGridViewAutoSizeColumnMode.AllCells;
		
			dgPagamenti.Columns[3].DefaultCellStyle.Format = "c";
			dgPagamenti.Columns[4].DefaultCellStyle.Format = "d";
		    dgPagamenti.Columns[4].HeaderText = "Data Inserimento";
		    dgPagamenti.Columns[5].HeaderText = "Operatore";
           
			// The payments are fetched a second time to compute the total, independently of the
			// grid just bound.
			response = ws.PagamentiGet(0, m_Entity.MSDId, DateTime.MinValue, "", "", DateTime.MinValue);
			
			decimal totalPagato;
			totalPagato = 0;
			// A payment amount that cannot be converted stops the sum at that row, and the failure
			// is ignored.
			try
			{
				foreach (DataRow row in response.DataSet.Tables[0].Rows)
				{
					totalPagato = totalPagato + Convert.ToDecimal(row["importo"]);
					
				}
			}
			catch
			{
				
			}
		
	
		
			// If the payments exceed the ceiling, only a warning is shown and the liquidated box
			// keeps its old value. Example: 6.000 awarded plus 4.000 extra gives 10.000, so
			// payments totalling 10.500 trigger the warning.
			if (totalPagato > Convert.ToDecimal(txtImpAggiudicazione.Text.Replace("€", "").Replace(".", "").Trim())  + Convert.ToDecimal(txtImpSpeseExtra.Text.Replace("€", "").Replace(".", "").Trim()))
				{
					MessageBox.Show("Attenzione la somma degli importi dei pagamenti inseriti è superiore all'importo di aggiudicazione");
			  }
			else txtImpLiquidato.Text = string.Format("{0:c2}", totalPagato);
			
			
		}
		
		
		void dgDettagli_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			
		    // Hidden column 0 holds the participant row id, which opens that row in Edit mode.
		    using (FormDettagli DettagliPrintForm = new FormDettagli(m_Entity.MSDId, (int)dgDettagli.Rows[e.RowIndex].Cells[0].Value, CMDGUIFormMode.Edit))
			{
				DettagliPrintForm.ShowDialog(this);
				CMDGUIFormResult result = DettagliPrintForm.Result;
			}
			
		   	CMDCATWebService ws = new CMDCATWebService();
		   	// The grid is reloaded after the dialog whatever its result, and the two id columns
		   	// are hidden again.
		   	CMDWSXResponse response = ws.DettagliGet(0,m_Entity.MSDId, "",-1,-1,-1,"","","",-1);
		   	
		   	DataTable dt = response.DataSet.Tables[0];
		   	dgDettagli.DataSource = dt;
		   	dgDettagli.Refresh();
		   	dgDettagli.Columns[0].Visible = false;
		   	dgDettagli.Columns[1].Visible = false;
		   
		   	dgDettagli.Columns[2].AutoSizeMode =  DataGridViewAutoSizeColumnMode.AllCells;
		}
	
		void dgPagamenti_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Hidden column 0 holds the payment id. The ceiling here is built with only the € sign
			// removed before conversion.
			using (FormPagamenti pagamentiForm = new FormPagamenti(m_Entity.MSDId, (int)dgPagamenti.Rows[e.RowIndex].Cells[0].Value, Convert.ToDecimal(txtImpAggiudicazione.Text.Replace("€", "")) + Convert.ToDecimal(txtImpSpeseExtra.Text.Replace("€", "")), CMDGUIFormMode.Edit))
			{
				pagamentiForm.ShowDialog(this);
				CMDGUIFormResult result = pagamentiForm.Result;
			}
			
			
			CMDCATWebService ws = new CMDCATWebService();
			CMDWSXResponse response = ws.PagamentiGet(0, m_Entity.MSDId, DateTime.MinValue, "", "", DateTime.MinValue);
                decimal totalPagato;

				DataTable dt = response.DataSet.Tables[0];
				dgPagamenti.DataSource = dt;
				dgPagamenti.Refresh();
				dgPagamenti.Columns[0].Visible = false;
				dgPagamenti.Columns[1].Visible = false;
				
				dgPagamenti.Columns[2].AutoSizeMode =  DataGridViewAutoSizeColumnMode.AllCells;
			
				dgPagamenti.Columns[3].DefaultCellStyle.Format = "c";
				dgPagamenti.Columns[4].DefaultCellStyle.Format = "d";
				dgPagamenti.Columns[4].HeaderText = "Data Inserimento";
				dgPagamenti.Columns[5].HeaderText = "Operatore";
                // Same refresh and ceiling check as btnPayment_Click: the total is recomputed from
                // a fresh fetch and compared with awarded plus extra.
                response = ws.PagamentiGet(0, m_Entity.MSDId, DateTime.MinValue, "", "", DateTime.MinValue);
				
				totalPagato = 0;
				try
				{
					foreach (DataRow row in response.DataSet.Tables[0].Rows)
					{
						totalPagato = totalPagato + Convert.ToDecimal(row["importo"]);
						
					}
				}
				catch
				{
					
				}
				
				if (totalPagato > Convert.ToDecimal(txtImpAggiudicazione.Text.Replace("€", "").Replace(".", "").Trim())  + Convert.ToDecimal(txtImpSpeseExtra.Text.Replace("€", "").Replace(".", "").Trim()))
				{
					MessageBox.Show("Attenzione la somma degli importi dei pagamenti inseriti è superiore all'importo di aggiudicazione");
				}
				else txtImpLiquidato.Text = string.Format("{0:c2}", totalPagato);
				
		}
		void dgAllegati_CellClick(object sender, DataGridViewCellEventArgs e)
	  {	
			Cursor = Cursors.WaitCursor;
			CMDCATWebService ws = new CMDCATWebService();
			// A click on a cell holding "Elimina" deletes the attachment. A click on any other
			// cell opens it.
			if (dgAllegati.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "Elimina")
			{
                DataTable GrantTreeViewTable = CMDCommon.TreeviewGrantGet(Program.Operator.UserName,Convert.ToInt32(nodo));

                // An operator without Grant_node on this node gets the view-only message and
                // nothing is deleted.
                if (!(GrantTreeViewTable != null && GrantTreeViewTable.Rows.Count > 0 && (bool)GrantTreeViewTable.Rows[0]["Grant_node"]))
                {

                    MessageBox.Show("Opzione non abilitata in modalità visualizzazione");
                    Cursor = Cursors.Default;
                    return;
                }
				// remove da message_spooler
				if(MessageBox.Show("Confermi la cancellazione dell'allegato ?","Attenzione", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{                    
					// m_lastSearch is reloaded as the current message so its PictureName, a
					// '|'-separated list of names, can be rewritten before the attachment is
					// removed.
					m_lastSearch.Load(m_Entity.Id);
					m_lastSearch.OperatorCode = Program.Operator.UserName;
					if(m_lastSearch.PictureName.Contains("|"))
					{
					 	string[] AppoggioDocName =m_lastSearch.PictureName.Split('|');
					 
					  	for (int appoggiodoc= 0 ; appoggiodoc < AppoggioDocName.Length; appoggiodoc ++)
					  	{
					   		if(dgAllegati.Rows[e.RowIndex].Cells[1].Value.ToString() != AppoggioDocName[appoggiodoc])
					   		{
						    	m_lastSearch.PictureName =AppoggioDocName[appoggiodoc]  + "|";
					    	}
					  	}
					 	m_lastSearch.PictureName = m_lastSearch.PictureName.Substring(0,m_lastSearch.PictureName.Length-1);
					}
					else
						m_lastSearch.PictureName = "";
					// The attachment row is deleted only after the message saves. If the save
					// fails, nothing is deleted and an error is shown.
					if (m_lastSearch.Save())
					{
						// Cell 2 is the hidden Id column filled when the grid was built.
						ws.AllegatiDelete(Convert.ToInt32(dgAllegati.Rows[e.RowIndex].Cells[2].Value));
						MessageBox.Show("Allegato eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
			
						DataTable dt = new DataTable();
						dt.Columns.Add("Azione".ToString());
						dt.Columns.Add("Allegato".ToString());   
						dt.Columns.Add("Id".ToString());
						
						dt.Columns.Add("Pubblicato".ToString());
						dt.Columns.Add("Operatore".ToString());
			            
						try
						{
							CMDCATWebService ws1 = new CMDCATWebService();
							CMDWSXResponse response = ws1.AllegatiGet(0,m_Entity.Id, m_Entity.MSDId, "", "", "", DateTime.MinValue);
							
							foreach (DataRow row in response.DataSet.Tables[0].Rows)
							{
								DataRow newRow = dt.NewRow();
								newRow["Azione"]="Elimina" ;
								newRow["Allegato"]=row["AllDescription"];
								newRow["Id"]=row["Id"];
			                    newRow["pubblicato"] = row["AllPubblicationDate"];
								newRow["Operatore"] = row["AllOperatorCode"];
								dt.Rows.Add(newRow);
							}
							// The rebuilt grid is rebound. A failure while reloading leaves the
							// grid empty without a message.
							dgAllegati.DataSource = dt;
							dgAllegati.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
							dgAllegati.Columns[1].AutoSizeMode =  DataGridViewAutoSizeColumnMode.AllCells;
							}
						catch {}
					
					} 
					else
						MessageBox.Show("Errore in fase di cancellazione.\n\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				
				}
				
				
			}
			else
			{
				// Looks up the clicked attachment by its hidden id. Rows[0] assumes the service
				// returns it.
				CMDWSXResponse response = ws.AllegatiGet(Convert.ToInt32(dgAllegati.Rows[e.RowIndex].Cells[2].Value), 0, 0, "", "", "", DateTime.MinValue);

				// Attachments of type LINK open their stored path as an address. Any other type is
				// a file that is downloaded and opened locally.
				if (response.DataSet.Tables[0].Rows[0]["Allenuallegatotype"].ToString().ToUpper() == "LINK")
				{
					try
					{
						string link = response.DataSet.Tables[0].Rows[0]["AllPath"].ToString();
						Uri linkUri;
						// Only absolute, non-file, non-UNC URIs are opened. Anything else ends in
						// the message box below.
						if (!Uri.TryCreate(link, UriKind.Absolute, out linkUri) || linkUri.IsFile || linkUri.IsUnc)
							throw new InvalidOperationException("Collegamento non valido: " + link);
						OpenFile(linkUri.AbsoluteUri);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message + " " + ex.Source, "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
						Cursor = Cursors.Default;
					}
				}
				else
				{
					string fileName = response.DataSet.Tables[0].Rows[0]["AllPath"].ToString();
					// The server path is the configured spool root, a backslash and the stored
					// file name. The file content comes back as a byte array.
					string serverPath = ws.GetConfig("AttachmentSpoolRoot") + "\\" + fileName;
					byte[] content = ws.UTLGetByteFromServer(serverPath);
					try
					{
						// Written with '/', which GetFullPath also turns into the separator under
						// Mono, so the root takes the same form as the path built from it below.
						string localRoot = Path.GetFullPath("c:/pdt/");
						// The full path is resolved and must still start with the local root,
						// ignoring case. A name like "..\x.pdf", or an absolute path, resolves
						// outside c:\pdt\ and is refused.
						string localPath = Path.GetFullPath(Path.Combine(localRoot, fileName));
						if (!localPath.StartsWith(localRoot, StringComparison.OrdinalIgnoreCase))
							throw new InvalidOperationException("Nome file allegato non valido: " + fileName);
						// An existing file with the same name is overwritten. A missing c:\pdt
						// folder ends in the message box below.
						File.WriteAllBytes(localPath, content);
						OpenFile(localPath);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message + " " + ex.Source, "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
						Cursor = Cursors.Default;
					}
				}
				
			}
			Cursor = Cursors.Default;
		}

        
		
		/// <summary>
		/// A save variant with no draft or child handling. It does not call ControlsToData, sets
		/// the fields it needs directly, and sends id_albo 0 to MSDGareSet.
		/// </summary>
		void btnAffidamento_Click(object sender, EventArgs e)
		{
             
			
			if (!FormValidate())
					return;
			
			
			System.Windows.Forms.Cursor.Current =Cursors.WaitCursor;
            SecureWS ws = new SecureWS();
            // An existing record gets a history entry before it is changed.
            if (m_Entity.Id != 0)
                ws.CMDDATMessageSpoolerHistorySet(0, Program.Operator.UserName, m_Entity.Id, DateTime.Now);
            m_Entity.Description = txtCIG.Text.Trim();
            m_Entity.OperatorCode = Program.Operator.UserName;

            m_Entity.Subject = txtBando.Text;

            m_Entity.Body = cbProceduraScelta.Text;

            m_Entity.InsertDate = dtIns.Value;
            // In this path the expiry date is the insert date, not the dtScadenza pickers.
            m_Entity.ExpireDate = dtIns.Value;
            m_Entity.CaricamentoDate = DtCaricato.Value;


            string Messageresult = "";
            if (m_Entity.Save(out Messageresult))
            {
                btnAttach.Enabled = true;
                btnDetail.Enabled = true;
                btnPayment.Enabled = true;
                string totaleAggiudicazione = txtImpAggiudicazione.Text == "" ? "0" : txtImpAggiudicazione.Text.Replace("€", "").Replace(".", "").Trim();
                string totaleLiquidato = txtImpLiquidato.Text == "" ? "0" : txtImpLiquidato.Text.Replace("€", "").Replace(".", "").Trim();
                string spesaeventuale = txtImpSpeseExtra.Text == "" ? "0" : txtImpSpeseExtra.Text.Replace("€", "").Replace(".", "").Trim();
                string impbaseasta = txbImpBaseAsta.Text == "" ? "0" : txbImpBaseAsta.Text.Replace("€", "").Replace(".", "").Trim()  ;
                int MSDid = 0;
                if (m_Entity.MSDId > 0 && m_Entity.Id!= 0)
                    MSDid = m_Entity.MSDId;
                CMDWSXResponse response = ws.MSDGareSet(MSDid,m_Entity.Id, txtCIG.Text, txtCUP.Text, txtStruttura.Text, txtCFStruttura.Text, txtBando.Text, cbProceduraScelta.Text, Convert.ToDecimal(totaleAggiudicazione), Convert.ToDecimal(totaleLiquidato), "", "", dtInizioEffettivo.Value.ToString() == "01/01/1900 00:00:00" ? DateTime.MinValue : dtInizioEffettivo.Value, dtUltimazione.Value.ToString() == "01/01/1900 00:00:00" ? DateTime.MinValue : dtUltimazione.Value, Program.Operator.UserName, Convert.ToDecimal(spesaeventuale), txtNote.Text , Convert.ToDecimal(impbaseasta),0);
                int MessageId = (int)response.DataSet.Tables[0].Rows[0]["id"];
                // A new gara row id triggers the same copy of the father's participants, payments
                // and attachments as in buttonOkSave_Click.
                if (m_Entity.MSDId != (int)response.DataSet.Tables[0].Rows[0]["id"])
                {
                    m_Entity.MSDId = (int)response.DataSet.Tables[0].Rows[0]["id"];
                    m_Entity.Save();
                    /* dettagli dell'aggiudicatario */


                    PDTLibrary.Model.CMDDATMessageSpooler father1 = new CMDDATMessageSpooler();
                    father1.Load(m_Entity.FatherId == 0 ? m_Entity.Id : m_Entity.FatherId);

                    int MSD = 0;
                    if (father1.MSDId == 0)
                        MSD = father1.Id;

                    response = ws.DettagliGet(0,father1.MSDId, "", -1, -1, -1, "", "", "" , -1);
                    foreach (DataRow row in response.DataSet.Tables[0].Rows)
                    {
                        CMDWSXResponse response1 = ws.DettagliSet(0,m_Entity.MSDId, row["ragionesociale"].ToString(),Convert.ToInt32(row["identificativofiscaleestero"]), Convert.ToInt32(row["partecipazioneingruppo"]), Convert.ToInt32(row["aggiudicatario"]), row["cfpiva"].ToString(), row["ruolo"].ToString(), row["gruppo"].ToString(), Convert.ToInt32(row["Partecipante"]));
                       
                    }

                    /* pagamenti */
                 

                        response = ws.PagamentiGet(0,father1.MSDId, DateTime.MinValue, "", "", DateTime.MinValue);

                        foreach (DataRow row in response.DataSet.Tables[0].Rows)
                        {

                            CMDWSXResponse response2 = ws.PagamentiSet(0, m_Entity.MSDId, row["descrizione"].ToString(), Convert.ToDecimal(row["importo"]), Convert.ToDateTime(row["PubblicationDate"]), Program.Operator.UserName, row["beneficiario"].ToString(),"", row["datapagamento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datapagamento"]));

                        }

                        /* allegati */
                        response = ws.AllegatiGet(0,father1.Id, father1.MSDId, "", "", "", DateTime.MinValue);


                        foreach (DataRow row in response.DataSet.Tables[0].Rows)
                        {
                            CMDWSXResponse response3 = ws.AllegatiSet(0,m_Entity.Id, MessageId, row["AllEnuAllegatoType"].ToString(), row["AllDescription"].ToString(), row["AllPath"].ToString(), Convert.ToDateTime(row["AllPubblicationDate"]), Program.Operator.UserName);


                        }

                }

                // Finds the related record by the previous CIG, without restricting it to an
                // insert date.
                DataTable MessageTable = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, cbTypeCode.Text == "Bozze" ? m_Entity.TypeCode : "1062", ExCIG, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", cbTypeCode.Text == "Bozze" ? "1062" : "", 0, "");
                if (MessageTable != null && MessageTable.Rows.Count > 0)
                {


                    // CIG cambiato
                    if (ExCIG != "" && ExCIG != txtCIG.Text)
                    {
                        DataTable MSDTable = ws.MSDGareGet((int)MessageTable.Rows[0]["msdid"], 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0];

                        if (MSDTable.Rows.Count > 0)
                        {

                            // On a changed CIG, the related gara row gets the new CIG, CUP and
                            // structure. It keeps its own subject, act type, source and note,
                            // while amounts and dates are cleared.
                            CMDWSXResponse response3 = ws.MSDGareSet((int)MSDTable.Rows[0]["id"], (int)MSDTable.Rows[0]["messagespoolerid"], txtCIG.Text, txtCUP.Text, txtStruttura.Text, txtCFStruttura.Text, MSDTable.Rows[0]["oggettobando"].ToString(), "", 0, 0, MSDTable.Rows[0]["tipoatto"].ToString(), MSDTable.Rows[0]["fonte"].ToString(), DateTime.MinValue, DateTime.MinValue, Program.Operator.UserName, 0, MSDTable.Rows[0]["notaaggiudicazione"].ToString(), Convert.ToDecimal(impbaseasta), 0);

                            CMDDATMessageSpooler CMDMessage = new CMDDATMessageSpooler();
                            CMDMessage.Load((int)MessageTable.Rows[0]["id"]);


                            // The old CIG text inside the related record's description is replaced
                            // with the new one wherever it appears.
                            CMDMessage.Description = CMDMessage.Description.Replace(ExCIG, txtCIG.Text);
                            // A related record without Categoria is saved as a new type 1999 child
                            // of itself, with its type moved to Categoria and Id reset. A record
                            // that already has Categoria is updated in place.
                            if (CMDMessage.Categoria == "")
                            {
                                CMDMessage.Categoria = CMDMessage.TypeCode;
                                CMDMessage.TypeCode = "1999";
                                CMDMessage.FatherId = CMDMessage.Id;
                                CMDMessage.Id = 0;
                            }
                            CMDMessage.Save();

                        }


                    }
                }
                // The next save compares against the CIG just stored.
                ExCIG = txtCIG.Text;

                // Atti di affidamento
                DataTable dt = null;
                if (cbTypeCode.Text == "Bozze")
                {
                    dt = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, cbTypeCode.Text == "Bozze" ? m_Entity.TypeCode : "", txtCIG.Text, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", cbTypeCode.Text == "Bozze" ? "1062" : "", 0, "");
                }
                else {
                    dt = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1062", txtCIG.Text, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "");
                }
                if (dt == null)
                {
                    if (Application.OpenForms["FormAtti"] != null)
                        this.Close();
                    else
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["id"].ToString() != m_Entity.Id.ToString())
                            {
                                CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
                                attoEditing.Load((int)row["id"]);
                                attoEditing.Body = txtBando.Text;
                                using (FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Edit, Convert.ToInt32(attoEditing.TypeCode), (Convert.ToInt32(attoEditing.TypeCode) - 1000).ToString(), "", "", txtBando.Text, true,false))
                                {
                                    if (Application.OpenForms["FormAtti"] != null)
                                        ((Control)attiForm).Hide();
                                }
                                break;
                            }
                        }
                    }

                }
                else if (dt.Rows.Count == 0)
                {
                    if (Application.OpenForms["FormAtti"] != null)
                        this.Close();
                    else
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["id"].ToString() != m_Entity.Id.ToString())
                            {
                                CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
                                attoEditing.Load((int)row["id"]);
                                attoEditing.Body = txtBando.Text;
                                using (FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Edit, Convert.ToInt32(attoEditing.TypeCode), (Convert.ToInt32(attoEditing.TypeCode) - 1000).ToString(), "", "", txtBando.Text, true,false))
                                {
                                    if (Application.OpenForms["FormAtti"] != null)
                                        ((Control)attiForm).Hide();
                                }
                                break;
                            }
                        }
                    }

                }
                else
                if (dt.Rows.Count == 1)
                {
                    // With exactly one related record, the handling matches buttonOkSave_Click:
                    // close if a FormAtti is open, otherwise pass the other record to a FormAtti
                    // that is constructed and disposed without being shown.
                    if (Application.OpenForms["FormAtti"] != null)
                        this.Close();
                    else
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            if (row["id"].ToString() != m_Entity.Id.ToString())
                            {
                                CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
                                attoEditing.Load((int)row["id"]);
                                attoEditing.Body = txtBando.Text;
                                using (FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Edit, Convert.ToInt32(attoEditing.TypeCode), (Convert.ToInt32(attoEditing.TypeCode) - 1000).ToString(), "", "", txtBando.Text, true,false))
                                {
                                    if (Application.OpenForms["FormAtti"] != null)
                                        ((Control)attiForm).Hide();
                                }
                                break;
                            }
                        }
                    }

                }
                // Reached after every branch above.
                MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                saved = true;

                lblId.Text = m_Entity.Id.ToString();
                // A record of type 1999 stays open for publishing. Any other type closes the form.
                if (((CMDENUGenericCode)this.cbTypeCode.SelectedItem).Code == "1999")
                {

                    btnPubblica.Enabled = true;
                    label7.Enabled = true;
                    dtIns.Enabled = true;
                }
                else
                    this.Close();
            }
            else
                MessageBox.Show("Errore in fase di salvataggio.\n" + m_Entity.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

            System.Windows.Forms.Cursor.Current = Cursors.Default;


        }
		void txtImpSpeseExtra_Leave(object sender, EventArgs e)
		{
			try
			{
				// Same reformatting and comma check as the other amount boxes, applied to extra
				// costs.
				txtImpSpeseExtra.Text = string.Format("{0:c2}", Convert.ToDecimal(txtImpSpeseExtra.Text.Replace("€", "").Replace(".", "").Trim()));
			}
			catch
			{
				string appoggio = txtImpSpeseExtra.Text;
				if (appoggio.Split(',').Length - 1 > 1) { MessageBox.Show("Attenzione importo inserito errato"); txtImpSpeseExtra.Select(); }
				
			}
		}
    
        void button1_Click(object sender, EventArgs e)
        {
            // Only one FormAtti at a time. If one is already open, this form closes instead.
            if (Application.OpenForms["FormAtti"] != null)
                this.Close();
            else
            {
                // Looks up records of type 1062 with the current CIG, or records of the draft's
                // type with Categoria "1062" when the caption is "Bozze".
                System.Data.DataTable dt = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, cbTypeCode.Text == "Bozze" ? m_Entity.TypeCode : "1062", txtCIG.Text, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", cbTypeCode.Text == "Bozze" ? "1062" : "", 0, "");
                foreach (DataRow row in dt.Rows)
                {


                    // The first other record with the same insert date (date part only) opens for
                    // editing, with the publication date taken from dtIns. The loop stops there.
                    if (row["id"].ToString() != m_Entity.Id.ToString() && ((DateTime)row["insertdate"]).Date == m_Entity.InsertDate.Date)
                    {
                        PDTLibrary.Model.CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
                        attoEditing.Load((int)row["id"]);
                        using (FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Edit, Convert.ToInt32(attoEditing.TypeCode), (Convert.ToInt32(attoEditing.TypeCode) - 1000).ToString(), "", "", txtBando.Text,false,false))
                        {
                             attiForm.dataPubblication = dtIns.Value;
                              attiForm.ShowDialog(this);
                            
                        }

                        break;

                    }

                    // Inside the loop, when the search found a single record whose Categoria is
                    // not "1062", a new type 1062 act is offered instead, prefilled with CIG, CUP
                    // and bando text.
                    if (dt.Rows.Count == 0 || (dt.Rows.Count==1  && dt.Rows[0]["Categoria" ].ToString() !="1062" ))
                    {
                        PDTLibrary.Model.CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
                        using (FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Insert, 1062, "62", txtCIG.Text, txtCUP.Text, txtBando.Text, false,false))
                        {
                            attiForm.dataPubblication = dtIns.Value;
                            attiForm.ShowDialog(this);
                            
                        }
                    }
                }
                // No related record at all: a new type 1062 act is opened for insertion with the
                // same prefilled values.
                if (dt.Rows.Count == 0)
                {
                    PDTLibrary.Model.CMDDATMessageSpooler attoEditing = new CMDDATMessageSpooler();
                    using (FormAtti attiForm = new FormAtti(attoEditing, CMDGUIFormMode.Insert, 1062, "62", txtCIG.Text, txtCUP.Text, txtBando.Text, false,false))
                    {
                        attiForm.dataPubblication = dtIns.Value;
                         attiForm.ShowDialog(this);
                        
                    }
                }
                
            }
        }

        void cbProceduraScelta_TabIndexChanged(object sender, EventArgs e)
        {

            // Wired to TabIndexChanged, which WinForms raises when the combo's TabIndex property
            // changes, not when the user picks an item.
            if (cbProceduraScelta.Text == "")
            {
                MessageBox.Show("Attenzione Campo procedura scelta obbligatorio");
               cbProceduraScelta.Focus();
            }
        }
        void txtCIG_Leave(object sender, EventArgs e)
        {

            DataSet ds = null;
            

            CMDCATWebService ws = new CMDCATWebService();
            
            // Duplicate CIGs are looked for only while inserting a new record.
            if (formMode_controllo_unico == CMDGUIFormMode.Insert)
            {
             
                // Single quotes in the CIG are doubled before being placed in the SQL literal.
                string query1 = "SELECT * FROM T_MSDGARE WHERE CIG ='" + txtCIG.Text.Replace("'", "''")  + "'";
                ds = ws.ExecuteQuery(query1,"",true).DataSet;

                // Warns only when more than one gara row already has this CIG, so a single
                // existing row passes. On a warning the text is not converted to upper case.
                if (ds!= null && ds.Tables[0].Rows.Count > 1)
                {
                    MessageBox.Show("Attenzione Cig inserito già esistente");
                    txtCIG.Focus();
                }
		        else 		
			     	 txtCIG.Text = txtCIG.Text.ToUpper(); 
             
            }
			
		
			}
        void txtBando_Leave(object sender, EventArgs e)
        {

			// The bando subject is always stored in upper case.
			txtBando.Text = txtBando.Text.ToUpper();
           
        }
        void FormGare_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A new record with a subject that was never saved gets one automatic save through the
            // normal save button handler, with all its prompts. The close is not cancelled,
            // whatever the result.
            if (formMode_controllo_unico == CMDGUIFormMode.Insert &&  txtBando.Text != "" && !saved)
            {

                buttonOkSave_Click(this, new EventArgs());


            }
        }

        private void txbImpBaseAsta_Leave(object sender, EventArgs e)
        {
            {
                try
                {
                    // Same reformatting and comma check as the other amount boxes, applied to the
                    // base auction amount.
                    txbImpBaseAsta.Text = string.Format("{0:c2}", Convert.ToDecimal(txbImpBaseAsta.Text.Replace("€", "").Replace(".", "").Trim()));
                }
                catch
                {
                    string appoggio = txbImpBaseAsta.Text;
                    if (appoggio.Split(',').Length - 1 > 1) { MessageBox.Show("Attenzione importo inserito errato"); txbImpBaseAsta.Select(); }

                }
            }
        }


		#endregion

        private void btnClona_Click(object sender, EventArgs e)
        {


            if (!FormValidate())
                return;


            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            SecureWS ws = new SecureWS();

            // Rows[0] throws if this record has no gara row. A non-empty Id_Det_temis blocks
            // cloning and only shows the message.
            CMDWSXResponse response = ws.MSDGareGet(m_Entity.MSDId, m_Entity.Id, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue);
            if (response.DataSet.Tables[0].Rows[0]["Id_Det_temis"].ToString().Length >0)
            {
                MessageBox.Show("Attenzione non è possibile clonare questa scheda in quanto gestita dall'applicativo e-Temis");

            }
            else
            {


                // The clone is a fresh copy of the stored record, with Id and MSDId cleared and
                // its type moved to Categoria under TypeCode 1999. All three dates are set to now,
                // so the save inserts a new draft.
                PDTLibrary.Model.CMDDATMessageSpooler TemisCMDMessage = new CMDDATMessageSpooler();
                TemisCMDMessage.Load(m_Entity.Id);
                TemisCMDMessage.Id = 0;
                TemisCMDMessage.Categoria = TemisCMDMessage.TypeCode;
                TemisCMDMessage.TypeCode = "1999";
                TemisCMDMessage.MSDId = 0;
                TemisCMDMessage.CaricamentoDate = DateTime.Now;
                TemisCMDMessage.InsertDate = DateTime.Now;
                TemisCMDMessage.ExpireDate = DateTime.Now;
                string Messageresult = "";
                if (TemisCMDMessage.Save(out Messageresult))
                {
                    btnAttach.Enabled = true;
                    btnDetail.Enabled = true;
                    btnPayment.Enabled = true;

                    /* aggiorno la data anteclone */

                    string query1 = "UPDATE [dbo].[CMDDATMessageSpooler] SET [DataAnteClone] = '" + m_Entity.InsertDate + "' WHERE id = " + TemisCMDMessage.Id;

                    CMDWSXResponse response1 = ws.executeQuery(query1);

                    // spazi da togliere dai campi editabili
                    string totaleAggiudicazione = txtImpAggiudicazione.Text == "" ? "0" : txtImpAggiudicazione.Text.Replace("€", "").Replace(".", "").Trim();
                    string totaleLiquidato = txtImpLiquidato.Text == "" ? "0" : txtImpLiquidato.Text.Replace("€", "").Replace(".", "").Trim();
                    string spesaeventuale = txtImpSpeseExtra.Text == "" ? "0" : txtImpSpeseExtra.Text.Replace("€", "").Replace(".", "").Trim();
                    string impbaseasta = txbImpBaseAsta.Text == "" ? "0" : txbImpBaseAsta.Text.Replace("€", "").Replace(".", "").Trim();
                    // inserimento, copio sempre sul clone
                    CMDWSXResponse response2 = ws.MSDGareSet(0, TemisCMDMessage.Id, txtCIG.Text, txtCUP.Text, txtStruttura.Text, txtCFStruttura.Text, txtBando.Text, cbProceduraScelta.Text, Convert.ToDecimal(totaleAggiudicazione), Convert.ToDecimal(totaleLiquidato), "", "", dtInizioEffettivo.Value.ToString() == "01/01/1900 00:00:00" ? DateTime.MinValue : dtInizioEffettivo.Value, dtUltimazione.Value.ToString() == "01/01/1900 00:00:00" ? DateTime.MinValue : dtUltimazione.Value, Program.Operator.UserName, Convert.ToDecimal(spesaeventuale), txtNote.Text, Convert.ToDecimal(impbaseasta),0);
                    int MessageId = (int)response2.DataSet.Tables[0].Rows[0]["id"];

                    // The new gara id is stored on the clone, then the father's participants,
                    // payments and attachments are copied to it.
                    if (TemisCMDMessage.MSDId != (int)response2.DataSet.Tables[0].Rows[0]["id"])
                    {
                        TemisCMDMessage.MSDId = (int)response2.DataSet.Tables[0].Rows[0]["id"];
                        TemisCMDMessage.Save();
                        /* dettagli dell'aggiudicatario */


                        PDTLibrary.Model.CMDDATMessageSpooler father1 = new CMDDATMessageSpooler();
                        father1.Load(m_Entity.FatherId == 0 ? m_Entity.Id : m_Entity.FatherId);

                        int MSD = 0;
                        if (father1.MSDId == 0)
                            MSD = father1.Id;

                        response = ws.DettagliGet(0, father1.MSDId, "", -1, -1, -1, "", "", "", -1);
                        foreach (DataRow row in response.DataSet.Tables[0].Rows)
                        {
                            CMDWSXResponse response3 = ws.DettagliSet(0, TemisCMDMessage.MSDId, row["ragionesociale"].ToString(), Convert.ToInt32(row["identificativofiscaleestero"]), Convert.ToInt32(row["partecipazioneingruppo"]), Convert.ToInt32(row["aggiudicatario"]), row["cfpiva"].ToString(), row["ruolo"].ToString(), row["gruppo"].ToString(), Convert.ToInt32(row["Partecipante"].ToString() == "" ? "0" : row["Partecipante"]));
                            
                        }

                        /* pagamenti */
                        
                        response = ws.PagamentiGet(0, father1.MSDId, DateTime.MinValue, "", "", DateTime.MinValue);

                        foreach (DataRow row in response.DataSet.Tables[0].Rows)
                        {

                            CMDWSXResponse response3 = ws.PagamentiSet(0, TemisCMDMessage.MSDId, row["descrizione"].ToString(), Convert.ToDecimal(row["importo"]), Convert.ToDateTime(row["PubblicationDate"]), Program.Operator.UserName, row["beneficiario"].ToString(), "", row["datapagamento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datapagamento"]));

                        }

                        /* allegati */
                        response = ws.AllegatiGet(0, father1.Id, father1.MSDId, "", "", "", DateTime.MinValue);


                        foreach (DataRow row in response.DataSet.Tables[0].Rows)
                        {
                            CMDWSXResponse response3 = ws.AllegatiSet(0, TemisCMDMessage.Id, MessageId, row["AllEnuAllegatoType"].ToString(), row["AllDescription"].ToString(), row["AllPath"].ToString(), Convert.ToDateTime(row["AllPubblicationDate"]), Program.Operator.UserName);

                        }



                    }


                    // serve a recuperare il msdid del prcedente
                    DataTable dt = null;

                    // Finds the type 1062 record with the same CIG so it can be cloned too.
                    // Rows[0] throws if there is none.
                    dt = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1062", txtCIG.Text, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "");

                    /*
                     * Clono Stampa Gara
                     * 
                     * */

                    PDTLibrary.Model.CMDDATMessageSpooler father = new CMDDATMessageSpooler();
                    // The related record is cloned the same way: new type 1999 draft, cleared ids,
                    // current dates and its original type kept in Categoria.
                    father.Load((int)dt.Rows[0]["id"]);
                    father.Id = 0;
                    father.MSDId = 0;
                    father.CaricamentoDate = DateTime.Now;
                    father.InsertDate = DateTime.Now;
                    father.ExpireDate = DateTime.Now;
                    father.Categoria = father.TypeCode;
                    father.TypeCode = "1999";


                    father.Save();

                    /* aggiorno la data anteclone */

                    query1 = "UPDATE [dbo].[CMDDATMessageSpooler] SET [DataAnteClone] = '" + dt.Rows[0]["InsertDate"] + "' WHERE id = " + father.Id;

                    response1 = ws.executeQuery(query1);

                    DataTable father2 = ws.MSDGareGet((int)dt.Rows[0]["MSDid"], (int)dt.Rows[0]["id"], "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0];
                    // Its new gara row keeps the old row's subject, act type and source, and takes
                    // the structure values from configuration rather than from the form.
                    response2 = ws.MSDGareSet(0, father.Id, txtCIG.Text, txtCUP.Text, CMDCommon.Getkey("StrutturaProponenete"), CMDCommon.Getkey("CFStrutturaProponente"), father2.Rows[0]["oggettobando"].ToString(), "", 0, 0, father2.Rows[0]["tipoatto"].ToString(), father2.Rows[0]["fonte"].ToString(), DateTime.MinValue, DateTime.MinValue, Program.Operator.UserName, 0, "", 0,0);
                    MessageId = (int) response2.DataSet.Tables[0].Rows[0]["id"];
                    father.MSDId = (int)response2.DataSet.Tables[0].Rows[0]["id"];
                    father.Save();
                    // Its attachments are copied from the original related record onto the clone
                    // and its new gara row.
                    response = ws.AllegatiGet(0, (int)dt.Rows[0]["id"], (int)dt.Rows[0]["msdid"], "", "", "", DateTime.MinValue);
                    foreach (DataRow row in response.DataSet.Tables[0].Rows)
                    {
                        CMDWSXResponse response3 = ws.AllegatiSet(0, father.Id, MessageId, row["AllEnuAllegatoType"].ToString(), row["AllDescription"].ToString(), row["AllPath"].ToString(), Convert.ToDateTime(row["AllPubblicationDate"]), Program.Operator.UserName);

                    }
                    System.Windows.Forms.MessageBox.Show("Record clonato con successo.", "Informazione", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    saved = true;
                    // The label shows the clone's Id, while m_Entity still refers to the original
                    // record.
                    lblId.Text = TemisCMDMessage.Id.ToString();
                    if (((CMDENUGenericCode)this.cbTypeCode.SelectedItem).Code == "1999")
                    {

                        btnPubblica.Enabled = true;
                        label7.Enabled = true;
                        dtIns.Enabled = true;
                    }
                    else
                        this.Close();
                }
                else
                    MessageBox.Show("Errore in fase di salvataggio.\n" + m_Entity.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void btnDuplica_Click(object sender, EventArgs e)
        {


            // Opens the duplicate dialog for the current entity and CIG text. Nothing on this form
            // is reloaded afterwards.
            FormDuplica Dupli_form = new FormDuplica(m_Entity, txtCIG.Text);
            Dupli_form.ShowDialog();
           

        }

        private void btnCig_Click(object sender, EventArgs e)
        {
            FormCIGChange FormCIG = new FormCIGChange(m_Entity, txtCIG.Text);
            FormCIG.ShowDialog();
            // After the CIG change dialog the entity is reloaded from the server. The CIG box is
            // refreshed from Description, where this form stores the CIG.
            m_Entity.Load(m_Entity.Id);
            txtCIG.Text = m_Entity.Description;
        }
    }
}
