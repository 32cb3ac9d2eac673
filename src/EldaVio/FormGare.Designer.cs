namespace EldaVio
{
	partial class FormGare
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGare));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cSSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAffidamento = new System.Windows.Forms.Button();
			this.btnPayment = new System.Windows.Forms.Button();
			this.btnPubblica = new System.Windows.Forms.Button();
			this.btnDetail = new System.Windows.Forms.Button();
			this.btnAttach = new System.Windows.Forms.Button();
			this.buttonOkSave = new System.Windows.Forms.Button();
			this.btnOnSitePreview = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.dtScadenzaOra = new System.Windows.Forms.DateTimePicker();
			this.btnCig = new System.Windows.Forms.Button();
			this.btnDuplica = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.dtScadenza = new System.Windows.Forms.DateTimePicker();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.tbStatoProcedura = new System.Windows.Forms.TextBox();
			this.CbNoteEda = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.TBCodiceUnico = new System.Windows.Forms.TextBox();
			this.dtProvvedimento = new System.Windows.Forms.DateTimePicker();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.tBRUP = new System.Windows.Forms.TextBox();
			this.btnClona = new System.Windows.Forms.Button();
			this.txbImpBaseAsta = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.DtCaricato = new System.Windows.Forms.DateTimePicker();
			this.button1 = new System.Windows.Forms.Button();
			this.txtImpSpeseExtra = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dgAllegati = new System.Windows.Forms.DataGridView();
			this.cbProceduraScelta = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dgPagamenti = new System.Windows.Forms.DataGridView();
			this.dtUltimazione = new System.Windows.Forms.DateTimePicker();
			this.label5 = new System.Windows.Forms.Label();
			this.dtInizioEffettivo = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.gbDettagli = new System.Windows.Forms.GroupBox();
			this.gBEda = new System.Windows.Forms.GroupBox();
			this.dgDettagli = new System.Windows.Forms.DataGridView();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCUP = new System.Windows.Forms.TextBox();
			this.txtCFStruttura = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.txtImpLiquidato = new System.Windows.Forms.TextBox();
			this.txtImpAggiudicazione = new System.Windows.Forms.TextBox();
			this.txtStruttura = new System.Windows.Forms.TextBox();
			this.lblNode = new System.Windows.Forms.Label();
			this.dtIns = new System.Windows.Forms.DateTimePicker();
			this.txtBando = new System.Windows.Forms.TextBox();
			this.lblId = new System.Windows.Forms.Label();
			this.cbTypeCode = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCIG = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAllegati)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgPagamenti)).BeginInit();
			this.gbDettagli.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDettagli)).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cutToolStripMenuItem1,
			this.copyToolStripMenuItem2,
			this.pasteToolStripMenuItem3,
			this.deleteToolStripMenuItem,
			this.backgroundColorToolStripMenuItem,
			this.cSSToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(198, 148);
			// 
			// cutToolStripMenuItem1
			// 
			this.cutToolStripMenuItem1.Name = "cutToolStripMenuItem1";
			this.cutToolStripMenuItem1.Size = new System.Drawing.Size(197, 24);
			this.cutToolStripMenuItem1.Text = "Cut";
			// 
			// copyToolStripMenuItem2
			// 
			this.copyToolStripMenuItem2.Name = "copyToolStripMenuItem2";
			this.copyToolStripMenuItem2.Size = new System.Drawing.Size(197, 24);
			this.copyToolStripMenuItem2.Text = "Copy";
			// 
			// pasteToolStripMenuItem3
			// 
			this.pasteToolStripMenuItem3.Name = "pasteToolStripMenuItem3";
			this.pasteToolStripMenuItem3.Size = new System.Drawing.Size(197, 24);
			this.pasteToolStripMenuItem3.Text = "Paste";
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
			this.deleteToolStripMenuItem.Text = "Delete";
			// 
			// backgroundColorToolStripMenuItem
			// 
			this.backgroundColorToolStripMenuItem.Name = "backgroundColorToolStripMenuItem";
			this.backgroundColorToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
			this.backgroundColorToolStripMenuItem.Text = "Background Color";
			// 
			// cSSToolStripMenuItem
			// 
			this.cSSToolStripMenuItem.Name = "cSSToolStripMenuItem";
			this.cSSToolStripMenuItem.Size = new System.Drawing.Size(197, 24);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1Collapsed = true;
			this.splitContainer1.Panel1MinSize = 0;
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Size = new System.Drawing.Size(1300, 55);
			this.splitContainer1.SplitterDistance = 25;
			this.splitContainer1.TabIndex = 75;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnAffidamento);
			this.panel1.Controls.Add(this.btnPayment);
			this.panel1.Controls.Add(this.btnPubblica);
			this.panel1.Controls.Add(this.btnDetail);
			this.panel1.Controls.Add(this.btnAttach);
			this.panel1.Controls.Add(this.buttonOkSave);
			this.panel1.Controls.Add(this.btnOnSitePreview);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.buttonOk);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1300, 55);
			this.panel1.TabIndex = 37;
			// 
			// btnAffidamento
			// 
			this.btnAffidamento.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAffidamento.Image = ((System.Drawing.Image)(resources.GetObject("btnAffidamento.Image")));
			this.btnAffidamento.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAffidamento.Location = new System.Drawing.Point(194, 14);
			this.btnAffidamento.Name = "btnAffidamento";
			this.btnAffidamento.Size = new System.Drawing.Size(101, 24);
			this.btnAffidamento.TabIndex = 35;
			this.btnAffidamento.Text = "Aggiorna";
			this.btnAffidamento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAffidamento.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAffidamento.UseVisualStyleBackColor = true;
			this.btnAffidamento.Visible = false;
			this.btnAffidamento.Click += new System.EventHandler(this.btnAffidamento_Click);
			// 
			// btnPayment
			// 
			this.btnPayment.Enabled = false;
			this.btnPayment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPayment.Image = ((System.Drawing.Image)(resources.GetObject("btnPayment.Image")));
			this.btnPayment.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPayment.Location = new System.Drawing.Point(389, 14);
			this.btnPayment.Name = "btnPayment";
			this.btnPayment.Size = new System.Drawing.Size(125, 24);
			this.btnPayment.TabIndex = 34;
			this.btnPayment.Text = "Aggiungi Pagamenti";
			this.btnPayment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPayment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPayment.UseVisualStyleBackColor = true;
			this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
			// 
			// btnPubblica
			// 
			this.btnPubblica.Enabled = false;
			this.btnPubblica.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPubblica.Image = ((System.Drawing.Image)(resources.GetObject("btnPubblica.Image")));
			this.btnPubblica.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnPubblica.Location = new System.Drawing.Point(104, 14);
			this.btnPubblica.Name = "btnPubblica";
			this.btnPubblica.Size = new System.Drawing.Size(87, 24);
			this.btnPubblica.TabIndex = 33;
			this.btnPubblica.Text = "Pubblica";
			this.btnPubblica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPubblica.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPubblica.UseVisualStyleBackColor = true;
			this.btnPubblica.Click += new System.EventHandler(this.btnPubblica_Click);
			// 
			// btnDetail
			// 
			this.btnDetail.Enabled = false;
			this.btnDetail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDetail.Image = ((System.Drawing.Image)(resources.GetObject("btnDetail.Image")));
			this.btnDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDetail.Location = new System.Drawing.Point(517, 14);
			this.btnDetail.Name = "btnDetail";
			this.btnDetail.Size = new System.Drawing.Size(134, 24);
			this.btnDetail.TabIndex = 30;
			this.btnDetail.Text = "Aggiungi Partecipanti";
			this.btnDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDetail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDetail.UseVisualStyleBackColor = true;
			this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
			// 
			// btnAttach
			// 
			this.btnAttach.Enabled = false;
			this.btnAttach.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAttach.Image = ((System.Drawing.Image)(resources.GetObject("btnAttach.Image")));
			this.btnAttach.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAttach.Location = new System.Drawing.Point(301, 14);
			this.btnAttach.Name = "btnAttach";
			this.btnAttach.Size = new System.Drawing.Size(83, 24);
			this.btnAttach.TabIndex = 16;
			this.btnAttach.Text = "Allega";
			this.btnAttach.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAttach.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAttach.UseVisualStyleBackColor = true;
			this.btnAttach.Click += new System.EventHandler(this.btnAttach_Click);
			// 
			// buttonOkSave
			// 
			this.buttonOkSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonOkSave.Image = ((System.Drawing.Image)(resources.GetObject("buttonOkSave.Image")));
			this.buttonOkSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonOkSave.Location = new System.Drawing.Point(840, 14);
			this.buttonOkSave.Name = "buttonOkSave";
			this.buttonOkSave.Size = new System.Drawing.Size(82, 24);
			this.buttonOkSave.TabIndex = 15;
			this.buttonOkSave.Text = "Salva";
			this.buttonOkSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonOkSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonOkSave.UseVisualStyleBackColor = true;
			this.buttonOkSave.Click += new System.EventHandler(this.buttonOkSave_Click);
			// 
			// btnOnSitePreview
			// 
			this.btnOnSitePreview.Enabled = false;
			this.btnOnSitePreview.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOnSitePreview.Image = global::EldaVio.Properties.Resources.search;
			this.btnOnSitePreview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOnSitePreview.Location = new System.Drawing.Point(13, 14);
			this.btnOnSitePreview.Name = "btnOnSitePreview";
			this.btnOnSitePreview.Size = new System.Drawing.Size(85, 24);
			this.btnOnSitePreview.TabIndex = 14;
			this.btnOnSitePreview.Text = "Anteprima";
			this.btnOnSitePreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOnSitePreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOnSitePreview.UseVisualStyleBackColor = true;
			this.btnOnSitePreview.Click += new System.EventHandler(this.btnOnSitePreview_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
			this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCancel.Location = new System.Drawing.Point(928, 14);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 17;
			this.buttonCancel.Text = "Chiudi";
			this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOk
			// 
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("buttonOk.Image")));
			this.buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonOk.Location = new System.Drawing.Point(322, 8);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(80, 24);
			this.buttonOk.TabIndex = 18;
			this.buttonOk.Text = "Salva";
			this.buttonOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Visible = false;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer2.Panel1.Controls.Add(this.dtScadenzaOra);
			this.splitContainer2.Panel1.Controls.Add(this.btnCig);
			this.splitContainer2.Panel1.Controls.Add(this.btnDuplica);
			this.splitContainer2.Panel1.Controls.Add(this.label16);
			this.splitContainer2.Panel1.Controls.Add(this.dtScadenza);
			this.splitContainer2.Panel1.Controls.Add(this.groupBox4);
			this.splitContainer2.Panel1.Controls.Add(this.btnClona);
			this.splitContainer2.Panel1.Controls.Add(this.txbImpBaseAsta);
			this.splitContainer2.Panel1.Controls.Add(this.label9);
			this.splitContainer2.Panel1.Controls.Add(this.txtNote);
			this.splitContainer2.Panel1.Controls.Add(this.label8);
			this.splitContainer2.Panel1.Controls.Add(this.label7);
			this.splitContainer2.Panel1.Controls.Add(this.DtCaricato);
			this.splitContainer2.Panel1.Controls.Add(this.button1);
			this.splitContainer2.Panel1.Controls.Add(this.txtImpSpeseExtra);
			this.splitContainer2.Panel1.Controls.Add(this.label6);
			this.splitContainer2.Panel1.Controls.Add(this.groupBox3);
			this.splitContainer2.Panel1.Controls.Add(this.cbProceduraScelta);
			this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
			this.splitContainer2.Panel1.Controls.Add(this.dtUltimazione);
			this.splitContainer2.Panel1.Controls.Add(this.label5);
			this.splitContainer2.Panel1.Controls.Add(this.dtInizioEffettivo);
			this.splitContainer2.Panel1.Controls.Add(this.label1);
			this.splitContainer2.Panel1.Controls.Add(this.gbDettagli);
			this.splitContainer2.Panel1.Controls.Add(this.label4);
			this.splitContainer2.Panel1.Controls.Add(this.txtCUP);
			this.splitContainer2.Panel1.Controls.Add(this.txtCFStruttura);
			this.splitContainer2.Panel1.Controls.Add(this.label2);
			this.splitContainer2.Panel1.Controls.Add(this.label25);
			this.splitContainer2.Panel1.Controls.Add(this.txtImpLiquidato);
			this.splitContainer2.Panel1.Controls.Add(this.txtImpAggiudicazione);
			this.splitContainer2.Panel1.Controls.Add(this.txtStruttura);
			this.splitContainer2.Panel1.Controls.Add(this.lblNode);
			this.splitContainer2.Panel1.Controls.Add(this.dtIns);
			this.splitContainer2.Panel1.Controls.Add(this.txtBando);
			this.splitContainer2.Panel1.Controls.Add(this.lblId);
			this.splitContainer2.Panel1.Controls.Add(this.cbTypeCode);
			this.splitContainer2.Panel1.Controls.Add(this.label3);
			this.splitContainer2.Panel1.Controls.Add(this.txtCIG);
			this.splitContainer2.Panel1.Controls.Add(this.label11);
			this.splitContainer2.Panel1.Controls.Add(this.label15);
			this.splitContainer2.Panel1.Controls.Add(this.label17);
			this.splitContainer2.Panel1.Controls.Add(this.label19);
			this.splitContainer2.Panel1.Controls.Add(this.label21);
			this.splitContainer2.Panel1.Controls.Add(this.label24);
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
			this.splitContainer2.Size = new System.Drawing.Size(1300, 681);
			this.splitContainer2.SplitterDistance = 622;
			this.splitContainer2.TabIndex = 73;
			// 
			// dtScadenzaOra
			// 
			this.dtScadenzaOra.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtScadenzaOra.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtScadenzaOra.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtScadenzaOra.Location = new System.Drawing.Point(1143, 8);
			this.dtScadenzaOra.Name = "dtScadenzaOra";
			this.dtScadenzaOra.Size = new System.Drawing.Size(123, 24);
			this.dtScadenzaOra.TabIndex = 129;
			// 
			// btnCig
			// 
			this.btnCig.Location = new System.Drawing.Point(1145, 113);
			this.btnCig.Name = "btnCig";
			this.btnCig.Size = new System.Drawing.Size(152, 38);
			this.btnCig.TabIndex = 128;
			this.btnCig.Text = "Aggiorna CIG";
			this.btnCig.UseVisualStyleBackColor = true;
			this.btnCig.Click += new System.EventHandler(this.btnCig_Click);
			// 
			// btnDuplica
			// 
			this.btnDuplica.Location = new System.Drawing.Point(1142, 194);
			this.btnDuplica.Name = "btnDuplica";
			this.btnDuplica.Size = new System.Drawing.Size(152, 38);
			this.btnDuplica.TabIndex = 127;
			this.btnDuplica.Text = "Duplica";
			this.btnDuplica.UseVisualStyleBackColor = true;
			this.btnDuplica.Click += new System.EventHandler(this.btnDuplica_Click);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(845, 7);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(165, 24);
			this.label16.TabIndex = 126;
			this.label16.Text = "Scadenza Bando il: Data";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dtScadenza
			// 
			this.dtScadenza.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtScadenza.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtScadenza.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtScadenza.Location = new System.Drawing.Point(1013, 8);
			this.dtScadenza.Name = "dtScadenza";
			this.dtScadenza.Size = new System.Drawing.Size(123, 24);
			this.dtScadenza.TabIndex = 125;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.tbStatoProcedura);
			this.groupBox4.Controls.Add(this.CbNoteEda);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.TBCodiceUnico);
			this.groupBox4.Controls.Add(this.dtProvvedimento);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.tBRUP);
			this.groupBox4.Location = new System.Drawing.Point(834, 295);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(454, 312);
			this.groupBox4.TabIndex = 124;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Informazioni Aggiuntive";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(232, 71);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(117, 17);
			this.label18.TabIndex = 124;
			this.label18.Text = "Stato Procedura :";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tbStatoProcedura
			// 
			this.tbStatoProcedura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbStatoProcedura.Location = new System.Drawing.Point(235, 94);
			this.tbStatoProcedura.MaxLength = 1024;
			this.tbStatoProcedura.Multiline = true;
			this.tbStatoProcedura.Name = "tbStatoProcedura";
			this.tbStatoProcedura.Size = new System.Drawing.Size(213, 22);
			this.tbStatoProcedura.TabIndex = 123;
			// 
			// CbNoteEda
			// 
			this.CbNoteEda.BackColor = System.Drawing.SystemColors.Window;
			this.CbNoteEda.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CbNoteEda.Location = new System.Drawing.Point(10, 222);
			this.CbNoteEda.MaxLength = 200;
			this.CbNoteEda.Multiline = true;
			this.CbNoteEda.Name = "CbNoteEda";
			this.CbNoteEda.Size = new System.Drawing.Size(438, 82);
			this.CbNoteEda.TabIndex = 121;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(12, 191);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(61, 25);
			this.label14.TabIndex = 122;
			this.label14.Text = "Note :";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(12, 137);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(381, 17);
			this.label13.TabIndex = 112;
			this.label13.Text = "Codice Unico Intervento da Programmazione piano biennale :";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TBCodiceUnico
			// 
			this.TBCodiceUnico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TBCodiceUnico.Location = new System.Drawing.Point(15, 157);
			this.TBCodiceUnico.MaxLength = 1024;
			this.TBCodiceUnico.Multiline = true;
			this.TBCodiceUnico.Name = "TBCodiceUnico";
			this.TBCodiceUnico.Size = new System.Drawing.Size(417, 22);
			this.TBCodiceUnico.TabIndex = 111;
			// 
			// dtProvvedimento
			// 
			this.dtProvvedimento.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtProvvedimento.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtProvvedimento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtProvvedimento.Location = new System.Drawing.Point(168, 29);
			this.dtProvvedimento.Name = "dtProvvedimento";
			this.dtProvvedimento.Size = new System.Drawing.Size(123, 24);
			this.dtProvvedimento.TabIndex = 109;
			this.dtProvvedimento.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 35);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(144, 17);
			this.label12.TabIndex = 110;
			this.label12.Text = "Data provvedimento :";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(12, 71);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(43, 17);
			this.label10.TabIndex = 107;
			this.label10.Text = "RUP :";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tBRUP
			// 
			this.tBRUP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tBRUP.Location = new System.Drawing.Point(15, 94);
			this.tBRUP.MaxLength = 1024;
			this.tBRUP.Multiline = true;
			this.tBRUP.Name = "tBRUP";
			this.tBRUP.Size = new System.Drawing.Size(213, 22);
			this.tBRUP.TabIndex = 106;
			// 
			// btnClona
			// 
			this.btnClona.Location = new System.Drawing.Point(1142, 155);
			this.btnClona.Name = "btnClona";
			this.btnClona.Size = new System.Drawing.Size(152, 38);
			this.btnClona.TabIndex = 123;
			this.btnClona.Text = "Clona";
			this.btnClona.UseVisualStyleBackColor = true;
			this.btnClona.Click += new System.EventHandler(this.btnClona_Click);
			// 
			// txbImpBaseAsta
			// 
			this.txbImpBaseAsta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txbImpBaseAsta.Location = new System.Drawing.Point(151, 154);
			this.txbImpBaseAsta.MaxLength = 1024;
			this.txbImpBaseAsta.Multiline = true;
			this.txbImpBaseAsta.Name = "txbImpBaseAsta";
			this.txbImpBaseAsta.Size = new System.Drawing.Size(131, 22);
			this.txbImpBaseAsta.TabIndex = 121;
			this.txbImpBaseAsta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txbImpBaseAsta.Leave += new System.EventHandler(this.txbImpBaseAsta_Leave);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(3, 150);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(142, 32);
			this.label9.TabIndex = 122;
			this.label9.Text = "Importo base d'asta :";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNote
			// 
			this.txtNote.BackColor = System.Drawing.SystemColors.Window;
			this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNote.Location = new System.Drawing.Point(106, 191);
			this.txtNote.MaxLength = 200;
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(1030, 47);
			this.txtNote.TabIndex = 119;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 185);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(82, 32);
			this.label8.TabIndex = 120;
			this.label8.Text = "Note :";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(620, 12);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(84, 17);
			this.label7.TabIndex = 118;
			this.label7.Text = "Pubblicato il:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// DtCaricato
			// 
			this.DtCaricato.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.DtCaricato.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.DtCaricato.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.DtCaricato.Location = new System.Drawing.Point(478, 8);
			this.DtCaricato.Name = "DtCaricato";
			this.DtCaricato.Size = new System.Drawing.Size(126, 24);
			this.DtCaricato.TabIndex = 117;
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.button1.Image = global::EldaVio.Properties.Resources.Contratti;
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button1.Location = new System.Drawing.Point(1142, 241);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(152, 59);
			this.button1.TabIndex = 116;
			this.button1.Text = "Atti di Affidamento";
			this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// txtImpSpeseExtra
			// 
			this.txtImpSpeseExtra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtImpSpeseExtra.Location = new System.Drawing.Point(979, 155);
			this.txtImpSpeseExtra.MaxLength = 1024;
			this.txtImpSpeseExtra.Multiline = true;
			this.txtImpSpeseExtra.Name = "txtImpSpeseExtra";
			this.txtImpSpeseExtra.Size = new System.Drawing.Size(131, 22);
			this.txtImpSpeseExtra.TabIndex = 115;
			this.txtImpSpeseExtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtImpSpeseExtra.Leave += new System.EventHandler(this.txtImpSpeseExtra_Leave);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(831, 150);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(142, 29);
			this.label6.TabIndex = 114;
			this.label6.Text = "Importo spese extra :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.dgAllegati);
			this.groupBox3.Location = new System.Drawing.Point(10, 499);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(806, 116);
			this.groupBox3.TabIndex = 113;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Allegati";
			// 
			// dgAllegati
			// 
			this.dgAllegati.AllowUserToAddRows = false;
			this.dgAllegati.AllowUserToOrderColumns = true;
			this.dgAllegati.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgAllegati.Location = new System.Drawing.Point(8, 20);
			this.dgAllegati.Name = "dgAllegati";
			this.dgAllegati.ReadOnly = true;
			this.dgAllegati.Size = new System.Drawing.Size(792, 88);
			this.dgAllegati.TabIndex = 0;
			this.dgAllegati.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAllegati_CellClick);
			// 
			// cbProceduraScelta
			// 
			this.cbProceduraScelta.BackColor = System.Drawing.Color.SeaShell;
			this.cbProceduraScelta.FormattingEnabled = true;
			this.cbProceduraScelta.Location = new System.Drawing.Point(131, 120);
			this.cbProceduraScelta.Name = "cbProceduraScelta";
			this.cbProceduraScelta.Size = new System.Drawing.Size(495, 25);
			this.cbProceduraScelta.TabIndex = 112;
			this.cbProceduraScelta.TabIndexChanged += new System.EventHandler(this.cbProceduraScelta_TabIndexChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.dgPagamenti);
			this.groupBox2.Location = new System.Drawing.Point(10, 383);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(806, 116);
			this.groupBox2.TabIndex = 111;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Pagamenti";
			// 
			// dgPagamenti
			// 
			this.dgPagamenti.AllowUserToAddRows = false;
			this.dgPagamenti.AllowUserToOrderColumns = true;
			this.dgPagamenti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgPagamenti.Location = new System.Drawing.Point(8, 20);
			this.dgPagamenti.Name = "dgPagamenti";
			this.dgPagamenti.ReadOnly = true;
			this.dgPagamenti.Size = new System.Drawing.Size(792, 88);
			this.dgPagamenti.TabIndex = 0;
			this.dgPagamenti.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPagamenti_CellDoubleClick);
			// 
			// dtUltimazione
			// 
			this.dtUltimazione.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtUltimazione.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtUltimazione.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtUltimazione.Location = new System.Drawing.Point(1002, 121);
			this.dtUltimazione.Name = "dtUltimazione";
			this.dtUltimazione.Size = new System.Drawing.Size(134, 24);
			this.dtUltimazione.TabIndex = 109;
			this.dtUltimazione.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(895, 123);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(121, 17);
			this.label5.TabIndex = 110;
			this.label5.Text = "Data ultimazione : ";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dtInizioEffettivo
			// 
			this.dtInizioEffettivo.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtInizioEffettivo.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtInizioEffettivo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtInizioEffettivo.Location = new System.Drawing.Point(747, 123);
			this.dtInizioEffettivo.Name = "dtInizioEffettivo";
			this.dtInizioEffettivo.Size = new System.Drawing.Size(123, 24);
			this.dtInizioEffettivo.TabIndex = 107;
			this.dtInizioEffettivo.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(644, 123);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 17);
			this.label1.TabIndex = 108;
			this.label1.Text = "Inizio effettivo :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbDettagli
			// 
			this.gbDettagli.Controls.Add(this.gBEda);
			this.gbDettagli.Controls.Add(this.dgDettagli);
			this.gbDettagli.Location = new System.Drawing.Point(12, 260);
			this.gbDettagli.Name = "gbDettagli";
			this.gbDettagli.Size = new System.Drawing.Size(806, 109);
			this.gbDettagli.TabIndex = 106;
			this.gbDettagli.TabStop = false;
			this.gbDettagli.Text = "Partecipanti";
			// 
			// gBEda
			// 
			this.gBEda.Location = new System.Drawing.Point(806, 20);
			this.gBEda.Name = "gBEda";
			this.gBEda.Size = new System.Drawing.Size(476, 319);
			this.gBEda.TabIndex = 124;
			this.gBEda.TabStop = false;
			// 
			// dgDettagli
			// 
			this.dgDettagli.AllowUserToAddRows = false;
			this.dgDettagli.AllowUserToOrderColumns = true;
			this.dgDettagli.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgDettagli.Location = new System.Drawing.Point(8, 20);
			this.dgDettagli.Name = "dgDettagli";
			this.dgDettagli.ReadOnly = true;
			this.dgDettagli.Size = new System.Drawing.Size(792, 94);
			this.dgDettagli.TabIndex = 0;
			this.dgDettagli.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDettagli_CellDoubleClick);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(262, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(43, 17);
			this.label4.TabIndex = 105;
			this.label4.Text = "CUP :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtCUP
			// 
			this.txtCUP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCUP.Location = new System.Drawing.Point(304, 37);
			this.txtCUP.MaxLength = 1024;
			this.txtCUP.Multiline = true;
			this.txtCUP.Name = "txtCUP";
			this.txtCUP.Size = new System.Drawing.Size(146, 22);
			this.txtCUP.TabIndex = 3;
			// 
			// txtCFStruttura
			// 
			this.txtCFStruttura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCFStruttura.Location = new System.Drawing.Point(1074, 38);
			this.txtCFStruttura.MaxLength = 1024;
			this.txtCFStruttura.Multiline = true;
			this.txtCFStruttura.Name = "txtCFStruttura";
			this.txtCFStruttura.Size = new System.Drawing.Size(220, 22);
			this.txtCFStruttura.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(1022, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 25);
			this.label2.TabIndex = 102;
			this.label2.Text = "C.F. Struttura proponente :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(580, 154);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(124, 22);
			this.label25.TabIndex = 94;
			this.label25.Text = "Importo liquidato :";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtImpLiquidato
			// 
			this.txtImpLiquidato.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtImpLiquidato.Location = new System.Drawing.Point(708, 155);
			this.txtImpLiquidato.MaxLength = 1024;
			this.txtImpLiquidato.Multiline = true;
			this.txtImpLiquidato.Name = "txtImpLiquidato";
			this.txtImpLiquidato.Size = new System.Drawing.Size(117, 22);
			this.txtImpLiquidato.TabIndex = 9;
			this.txtImpLiquidato.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtImpLiquidato.Leave += new System.EventHandler(this.txtImpLiquidato_Leave);
			// 
			// txtImpAggiudicazione
			// 
			this.txtImpAggiudicazione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtImpAggiudicazione.Location = new System.Drawing.Point(453, 153);
			this.txtImpAggiudicazione.MaxLength = 1024;
			this.txtImpAggiudicazione.Multiline = true;
			this.txtImpAggiudicazione.Name = "txtImpAggiudicazione";
			this.txtImpAggiudicazione.Size = new System.Drawing.Size(121, 22);
			this.txtImpAggiudicazione.TabIndex = 8;
			this.txtImpAggiudicazione.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtImpAggiudicazione.Leave += new System.EventHandler(this.txtImpAggiudicazione_Leave);
			// 
			// txtStruttura
			// 
			this.txtStruttura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtStruttura.Location = new System.Drawing.Point(602, 38);
			this.txtStruttura.MaxLength = 1024;
			this.txtStruttura.Multiline = true;
			this.txtStruttura.Name = "txtStruttura";
			this.txtStruttura.Size = new System.Drawing.Size(414, 22);
			this.txtStruttura.TabIndex = 4;
			// 
			// lblNode
			// 
			this.lblNode.AutoSize = true;
			this.lblNode.Location = new System.Drawing.Point(339, 12);
			this.lblNode.Name = "lblNode";
			this.lblNode.Size = new System.Drawing.Size(52, 17);
			this.lblNode.TabIndex = 82;
			this.lblNode.Text = "lblNode";
			this.lblNode.Visible = false;
			// 
			// dtIns
			// 
			this.dtIns.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtIns.Enabled = false;
			this.dtIns.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.dtIns.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtIns.Location = new System.Drawing.Point(693, 8);
			this.dtIns.Name = "dtIns";
			this.dtIns.Size = new System.Drawing.Size(126, 24);
			this.dtIns.TabIndex = 1;
			// 
			// txtBando
			// 
			this.txtBando.BackColor = System.Drawing.Color.SeaShell;
			this.txtBando.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBando.Location = new System.Drawing.Point(131, 71);
			this.txtBando.MaxLength = 1000;
			this.txtBando.Multiline = true;
			this.txtBando.Name = "txtBando";
			this.txtBando.Size = new System.Drawing.Size(1163, 36);
			this.txtBando.TabIndex = 6;
			this.txtBando.Leave += new System.EventHandler(this.txtBando_Leave);
			// 
			// lblId
			// 
			this.lblId.AutoSize = true;
			this.lblId.Location = new System.Drawing.Point(387, 12);
			this.lblId.Name = "lblId";
			this.lblId.Size = new System.Drawing.Size(32, 17);
			this.lblId.TabIndex = 51;
			this.lblId.Text = "lblId";
			this.lblId.Visible = false;
			// 
			// cbTypeCode
			// 
			this.cbTypeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTypeCode.FormattingEnabled = true;
			this.cbTypeCode.Location = new System.Drawing.Point(106, 11);
			this.cbTypeCode.Name = "cbTypeCode";
			this.cbTypeCode.Size = new System.Drawing.Size(164, 25);
			this.cbTypeCode.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(66, 39);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(39, 17);
			this.label3.TabIndex = 39;
			this.label3.Text = "CIG :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtCIG
			// 
			this.txtCIG.BackColor = System.Drawing.Color.SeaShell;
			this.txtCIG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCIG.Location = new System.Drawing.Point(106, 37);
			this.txtCIG.MaxLength = 1024;
			this.txtCIG.Multiline = true;
			this.txtCIG.Name = "txtCIG";
			this.txtCIG.Size = new System.Drawing.Size(150, 22);
			this.txtCIG.TabIndex = 2;
			this.txtCIG.Leave += new System.EventHandler(this.txtCIG_Leave);
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(285, 150);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(162, 26);
			this.label11.TabIndex = 92;
			this.label11.Text = "Importo aggiudicazione :";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(453, 33);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(152, 31);
			this.label15.TabIndex = 84;
			this.label15.Text = "Struttura proponente :";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(420, 14);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(71, 17);
			this.label17.TabIndex = 81;
			this.label17.Text = "Caricato il:";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(55, 14);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(51, 17);
			this.label19.TabIndex = 71;
			this.label19.Text = "Tipo* :";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(9, 71);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(116, 49);
			this.label21.TabIndex = 54;
			this.label21.Text = "Oggetto del bando :";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label24
			// 
			this.label24.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label24.Location = new System.Drawing.Point(7, 123);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(118, 17);
			this.label24.TabIndex = 74;
			this.label24.Text = "Procedura scelta :";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Location = new System.Drawing.Point(608, 36);
			this.textBox1.MaxLength = 1024;
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(126, 22);
			this.textBox1.TabIndex = 72;
			// 
			// FormGare
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1300, 681);
			this.Controls.Add(this.splitContainer2);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormGare";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Gestione Schede Gare";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGare_FormClosing);
			this.Load += new System.EventHandler(this.FormMessageSpooler_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgAllegati)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgPagamenti)).EndInit();
			this.gbDettagli.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDettagli)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem backgroundColorToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cSSToolStripMenuItem;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox txtStruttura;
		private System.Windows.Forms.Label lblNode;
		private System.Windows.Forms.DateTimePicker dtIns;
		private System.Windows.Forms.TextBox txtBando;
		private System.Windows.Forms.Label lblId;
		private System.Windows.Forms.ComboBox cbTypeCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtCIG;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnAttach;
		private System.Windows.Forms.Button buttonOkSave;
		private System.Windows.Forms.Button btnOnSitePreview;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.TextBox txtImpLiquidato;
		private System.Windows.Forms.TextBox txtImpAggiudicazione;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtCUP;
		private System.Windows.Forms.TextBox txtCFStruttura;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnDetail;
		private System.Windows.Forms.GroupBox gbDettagli;
		private System.Windows.Forms.DataGridView dgDettagli;
		private System.Windows.Forms.DateTimePicker dtUltimazione;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DateTimePicker dtInizioEffettivo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnPubblica;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DataGridView dgPagamenti;
		private System.Windows.Forms.Button btnPayment;
		private System.Windows.Forms.ComboBox cbProceduraScelta;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.DataGridView dgAllegati;
		private System.Windows.Forms.Button btnAffidamento;
		private System.Windows.Forms.TextBox txtImpSpeseExtra;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DateTimePicker DtCaricato;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txbImpBaseAsta;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnClona;
		private System.Windows.Forms.GroupBox gBEda;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox CbNoteEda;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox TBCodiceUnico;
		private System.Windows.Forms.DateTimePicker dtProvvedimento;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox tBRUP;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.DateTimePicker dtScadenza;
		private System.Windows.Forms.Button btnDuplica;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox tbStatoProcedura;
		private System.Windows.Forms.Button btnCig;
		private System.Windows.Forms.DateTimePicker dtScadenzaOra;
	}
}
