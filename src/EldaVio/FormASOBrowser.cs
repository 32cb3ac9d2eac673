/*
 * Lists ASO records in a list view and lets the user insert, edit or delete them through toolbar
 * buttons. Insert, edit and delete all end in Search, which queries CMDCommon.ASOGet with the
 * filter in m_lastSearch and stores the table in base.dtDb. Search then rebinds the list through
 * the base listBind, selects the first row and writes a count to the status bar. Edit and delete
 * take the record id from the first subitem of the selected row. Insert and edit open FormASO
 * modally and save through SaveAndShowAlert only when it returns Commit.
 */
namespace EldaVio {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using PDTLibrary.Model;
	using TCS.Data.Model;
	using TCS.Desk.Code.Controls;
	using TCS.Desk.Code.Enums;
	using TCS.Desk.Code.Utils;
	using TCS.Desk.UI.Controls;
	using TCS.Desk.UI.Forms;
	using System.Linq;

	public class FormASOBrowser : FormBrowser
    {

        /// <summary>
        /// Set only by tsbSelect_Click just before the form closes with Commit, so it stays 0 if
        /// the form closes any other way.
        /// </summary>
        private int m_SelectedId;
		private bool Loading;
		/// <summary>
		/// Filter used by every Search; it is replaced by an all-blank filter whenever Search is
		/// called with showLastSearchData false.
		/// </summary>
		private PDTLibrary.Model.CMDASO m_lastSearch;
		private IEnumerable<ListViewColumnBinder> _ListColumns;
		private System.ComponentModel.IContainer components;
		private TCS.Desk.UI.Controls.TCSListView lvResult;
		private System.Windows.Forms.ColumnHeader colId;
		private System.Windows.Forms.ColumnHeader colUrl;
		private System.Windows.Forms.ColumnHeader colIndirizzo;
		private System.Windows.Forms.ColumnHeader colDescrizione;
		private System.Windows.Forms.ToolStripButton tsbInsert;
		private System.Windows.Forms.ToolStripButton tsbUpdate;
		private System.Windows.Forms.ToolStripButton tsbDelete;
		private System.Windows.Forms.ToolStripButton tsbExit;
		private System.Windows.Forms.ToolStripSeparator tssSelect;
		private System.Windows.Forms.ToolStrip toolBar;
		private System.Windows.Forms.ColumnHeader colTel;
		private System.Windows.Forms.ColumnHeader colFax;
		private System.Windows.Forms.ColumnHeader colFaxVis;
		private System.Windows.Forms.ColumnHeader colNomeC;
		private System.Windows.Forms.ColumnHeader colCognomeC;
		private System.Windows.Forms.ColumnHeader colTelC;
		private System.Windows.Forms.ColumnHeader colEmailC;
		private System.Windows.Forms.ColumnHeader colEmail;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel LBLAnpsInfo;

		/// <summary>
		/// Runs a first search right away, so the list is already filled when the form is shown.
		/// </summary>
		public FormASOBrowser(int id, CMDGUIFormMode mode)
			: base(mode)
		{
			this.components = null;
			InitializeComponent();
			this.tsbExit.Click += new EventHandler(base.tsbExit_Click);
			this.m_lastSearch = new CMDASO();
			this.Search(true, false);
		}

		public override IEnumerable<ListViewColumnBinder> ListColumns
		{
			get
			{
				// Built on the first read and cached, so every later read returns the same list.
				if (_ListColumns == null)
				{
					_ListColumns = new List<ListViewColumnBinder>() { 
					new ListViewColumnBinder("ASO_ID", "Id", null),
					new ListViewColumnBinder("ASO_Descrizione", null, null),
					new ListViewColumnBinder("ASO_URL", null, null),
					new ListViewColumnBinder("ASO_Indirizzo", null, null),
					new ListViewColumnBinder("ASO_Tel", null, null),
					new ListViewColumnBinder("ASO_Fax", null, null),
					new ListViewColumnBinder("ASO_FAX_VISIBLE", null, null),
					new ListViewColumnBinder("ASO_EMAIL", null, null),
					new ListViewColumnBinder("ASO_NomeContatto", null, null),
					new ListViewColumnBinder("ASO_CognomeContatto", null, null),
					new ListViewColumnBinder("ASO_TelContatto", null, null),
					new ListViewColumnBinder("ASO_EmailContatto", null, null)
					};
				}
				return _ListColumns;
			}
		}

		public override TCSListView ListResult
		{
			get
			{
				return this.lvResult;
			}
		}



        public int SelectedId
        {
            get { return this.m_SelectedId; }
        }

		private void tsbUpdate_Click(object sender, EventArgs e)
		{
			CMDASO model = new CMDASO();
			// Assumes one selected row; Update is enabled only then. If Load fails, nothing opens
			// and the list is not refreshed.
			if (!model.Load(int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text)))
				return;

			// The model goes by ref so the edits made in FormASO are the ones saved below.
			FormASO formASO = new FormASO(ref model, CMDGUIFormMode.Edit);
			formASO.ShowDialog(this);
			CMDGUIFormResult result = formASO.Result;
			// The result is read before disposal, since the form's state is not used afterwards.
			formASO.Dispose();
			if (result != CMDGUIFormResult.Commit)
				return;

			this.SaveAndShowAlert(model);
			this.Search(true, false);
		}

		private void tsbDelete_Click(object sender, EventArgs e)
		{
			// Only an explicit Yes goes on to delete; No leaves the list untouched.
			if (MessageBox.Show("Attenzione!\nLa cancellazione del record comporterà la perdita di tutti i suoi dati.\nProcedere con la cancellazione?",
				"Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) !=
				DialogResult.Yes)
				return;

			CMDASO cmdASO = new CMDASO();
			if (cmdASO.Delete(int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text)))
				MessageBox.Show("Record cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			else
				MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			// Refreshes whether the delete worked or not, so the list reflects the database either
			// way.
			this.Search(true, false);
		}

		private void tsbSelect_Click(object sender, EventArgs e)
		{
			// The id is stored before Close so the caller can still read SelectedId.
			this.m_SelectedId = int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text);
			this.Result = CMDGUIFormResult.Commit;
			this.Close();
		}

		public override void Search(bool showLastSearchData, bool refreshOnly = false)
		{
			base.Search(showLastSearchData, refreshOnly);
			try
			{
				if (!showLastSearchData)
				{
					// Zero for Id and ASO_FAX_VISIBLE and empty text for the other fields.
					m_lastSearch = new CMDASO(0, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);				
				}
	

					base.dtDb = CMDCommon.ASOGet(m_lastSearch.Id,
												m_lastSearch.ASO_Descrizione,
												m_lastSearch.ASO_URL,
												m_lastSearch.ASO_Indirizzo,
												m_lastSearch.ASO_Tel,
												m_lastSearch.ASO_Fax,
												m_lastSearch.ASO_FAX_VISIBLE,
												m_lastSearch.ASO_EMAIL,
												m_lastSearch.ASO_NomeContatto,
												m_lastSearch.ASO_CognomeContatto,
												m_lastSearch.ASO_TelContatto,
												m_lastSearch.ASO_EmailContatto
												);
				


				// Cleared before binding so old rows are not kept alongside the new ones.
				this.lvResult.Items.Clear();


				base.listBind(base.dtDb, null, null, null, null, null, null, null);
					    
				// Selecting the first row raises SelectedIndexChanged, which enables Update and
				// Delete.
				if (this.lvResult.Items.Count > 0)
					this.lvResult.Items[0].Selected = true;
				this.lvResult.Refresh();
				
				// With 3 rows the label reads "3 Risultati Filtrati!".
				LBLAnpsInfo.Text = this.lvResult.Items.Count + " Risultati Filtrati!";
			}
			catch (Exception ex)
			{
				// Errors are only logged; the list may be left cleared and the label unchanged.
				LogUtils.Instance.ReportError(ex);
			}
		}

		private void tsbInsert_Click(object sender, EventArgs e)
		{
			CMDASO model = new CMDASO();
			CMDGUIFormResult gUIResult;

			// The using block disposes the dialog as soon as its result has been read.
			using (FormASO formASO = new FormASO(ref model, CMDGUIFormMode.Insert))
			{
				formASO.ShowDialog(this);
				gUIResult = formASO.Result;
			}
			if (gUIResult != CMDGUIFormResult.Commit)
				return;

			this.SaveAndShowAlert(model);
			this.Search(true, false);
		}
		
		private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
		{
			// MultiSelect is off, so this means exactly one row is selected; with none, both
			// buttons turn off.
			if ((this.lvResult.Items.Count <= 0 ? false : this.lvResult.SelectedItems.Count > 0))
			{
				this.tsbUpdate.Enabled = true;
				this.tsbDelete.Enabled = true;
				return;
			}
			this.tsbUpdate.Enabled = false;
			this.tsbDelete.Enabled = false;
		}
        


		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Update and Delete start disabled here until a row is selected.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormASOBrowser));
			this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
			this.colId = new System.Windows.Forms.ColumnHeader();
			this.colDescrizione = new System.Windows.Forms.ColumnHeader();
			this.colUrl = new System.Windows.Forms.ColumnHeader();
			this.colIndirizzo = new System.Windows.Forms.ColumnHeader();
			this.colTel = new System.Windows.Forms.ColumnHeader();
			this.colFax = new System.Windows.Forms.ColumnHeader();
			this.colFaxVis = new System.Windows.Forms.ColumnHeader();
			this.colEmail = new System.Windows.Forms.ColumnHeader();
			this.colNomeC = new System.Windows.Forms.ColumnHeader();
			this.colCognomeC = new System.Windows.Forms.ColumnHeader();
			this.colTelC = new System.Windows.Forms.ColumnHeader();
			this.colEmailC = new System.Windows.Forms.ColumnHeader();
			this.tsbInsert = new System.Windows.Forms.ToolStripButton();
			this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.tsbExit = new System.Windows.Forms.ToolStripButton();
			this.tssSelect = new System.Windows.Forms.ToolStripSeparator();
			this.toolBar = new System.Windows.Forms.ToolStrip();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.LBLAnpsInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolBar.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvResult
			// 
			this.lvResult.BackColor = System.Drawing.Color.White;
			this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvResult.CanDisableColumns = false;
			this.lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvResult.ForeColor = System.Drawing.Color.Black;
			this.lvResult.FullRowSelect = true;
			this.lvResult.GridLines = true;
			this.lvResult.HideSelection = false;
			this.lvResult.ListViewItemSorter = null;
			this.lvResult.Location = new System.Drawing.Point(0, 25);
			this.lvResult.MultiSelect = false;
			this.lvResult.Name = "lvResult";
			this.lvResult.OwnerDraw = true;
			this.lvResult.ShowItemToolTips = true;
			this.lvResult.Size = new System.Drawing.Size(898, 328);
			this.lvResult.TabIndex = 20;
			this.lvResult.Tag = "";
			this.lvResult.UseCompatibleStateImageBehavior = false;
			this.lvResult.View = System.Windows.Forms.View.Details;
			this.lvResult.SelectedIndexChanged += new System.EventHandler(this.lvResult_SelectedIndexChanged);
			// 
			// colId
			// 
			this.colId.Text = "Id";
			this.colId.Width = 39;
			// 
			// colDescrizione
			// 
			this.colDescrizione.Text = "Descrizione";
			this.colDescrizione.Width = 117;
			// 
			// colUrl
			// 
			this.colUrl.Text = "Url";
			this.colUrl.Width = 97;
			// 
			// colIndirizzo
			// 
			this.colIndirizzo.Text = "Indirizzo";
			this.colIndirizzo.Width = 141;
			// 
			// colTel
			// 
			this.colTel.Text = "Telefono";
			this.colTel.Width = 64;
			// 
			// colFax
			// 
			this.colFax.Text = "Fax";
			this.colFax.Width = 67;
			// 
			// colFaxVis
			// 
			this.colFaxVis.Text = "Fax Visibile";
			this.colFaxVis.Width = 54;
			// 
			// colEmail
			// 
			this.colEmail.Text = "Email";
			// 
			// colNomeC
			// 
			this.colNomeC.Text = "Nome";
			this.colNomeC.Width = 70;
			// 
			// colCognomeC
			// 
			this.colCognomeC.Text = "Cognome ";
			this.colCognomeC.Width = 81;
			// 
			// colTelC
			// 
			this.colTelC.Text = "Telefono";
			this.colTelC.Width = 69;
			// 
			// colEmailC
			// 
			this.colEmailC.Text = "Email";
			this.colEmailC.Width = 93;
			// 
			// tsbInsert
			// 
			this.tsbInsert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsbInsert.Image = global::EldaVio.Properties.Resources.tsbInsert_Image;
			this.tsbInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbInsert.Name = "tsbInsert";
			this.tsbInsert.Size = new System.Drawing.Size(58, 22);
			this.tsbInsert.Text = "Nuovo";
			this.tsbInsert.ToolTipText = "Inserisci nuovo record";
			this.tsbInsert.Click += new System.EventHandler(this.tsbInsert_Click);
			// 
			// tsbUpdate
			// 
			this.tsbUpdate.Enabled = false;
			this.tsbUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsbUpdate.Image = global::EldaVio.Properties.Resources.tsbUpdate_Image;
			this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbUpdate.Name = "tsbUpdate";
			this.tsbUpdate.Size = new System.Drawing.Size(66, 22);
			this.tsbUpdate.Text = "Modifica";
			this.tsbUpdate.ToolTipText = "Modifica record";
			this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
			// 
			// tsbDelete
			// 
			this.tsbDelete.Enabled = false;
			this.tsbDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsbDelete.Image = global::EldaVio.Properties.Resources.tsbDelete_Image;
			this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Size = new System.Drawing.Size(59, 22);
			this.tsbDelete.Text = "Elimina";
			this.tsbDelete.ToolTipText = "Elimina record";
			this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
			// 
			// tsbExit
			// 
			this.tsbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsbExit.Image = global::EldaVio.Properties.Resources.tsbExit_Image;
			this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbExit.Name = "tsbExit";
			this.tsbExit.Size = new System.Drawing.Size(56, 22);
			this.tsbExit.Text = "Chiudi";
			this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			// 
			// tssSelect
			// 
			this.tssSelect.Name = "tssSelect";
			this.tssSelect.Size = new System.Drawing.Size(6, 25);
			// 
			// toolBar
			// 
			this.toolBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsert,
            this.tsbUpdate,
            this.tsbDelete,
            this.tsbExit,
            this.tssSelect});
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.Size = new System.Drawing.Size(898, 25);
			this.toolBar.TabIndex = 19;
			this.toolBar.Text = "toolContestMenu";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLAnpsInfo});
			this.statusStrip1.Location = new System.Drawing.Point(0, 331);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(898, 22);
			this.statusStrip1.TabIndex = 45;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// LBLAnpsInfo
			// 
			this.LBLAnpsInfo.Name = "LBLAnpsInfo";
			this.LBLAnpsInfo.Size = new System.Drawing.Size(118, 17);
			this.LBLAnpsInfo.Text = "toolStripStatusLabel1";
			// 
			// FormASOBrowser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(898, 353);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.lvResult);
			this.Controls.Add(this.toolBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormASOBrowser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Gestione Segreterie Organizzative";
			this.toolBar.ResumeLayout(false);
			this.toolBar.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
    }
}
