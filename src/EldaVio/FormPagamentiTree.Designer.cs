namespace EldaVio
{
    partial class FormPagamentiTree
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPagamentiTree));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnPubblica = new System.Windows.Forms.Button();
            this.btnAttach = new System.Windows.Forms.Button();
            this.buttonOkSave = new System.Windows.Forms.Button();
            this.btnOnSitePreview = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.lblId = new System.Windows.Forms.Label();
            this.txtBeneficiario = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtTipologia = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbTypeCode = new System.Windows.Forms.ComboBox();
            this.dtExpireDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cSSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgAllegati = new System.Windows.Forms.DataGridView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txtImporto = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtPagamento = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.lblNode = new System.Windows.Forms.Label();
            this.dtIns = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.DtCaricato = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllegati)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(806, 2);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 39;
            this.label3.Text = "Tipologia Spesa :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHistory);
            this.panel1.Controls.Add(this.btnPubblica);
            this.panel1.Controls.Add(this.btnAttach);
            this.panel1.Controls.Add(this.buttonOkSave);
            this.panel1.Controls.Add(this.btnOnSitePreview);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(806, 40);
            this.panel1.TabIndex = 36;
            // 
            // btnHistory
            // 
            this.btnHistory.Enabled = false;
            this.btnHistory.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHistory.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.Image")));
            this.btnHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHistory.Location = new System.Drawing.Point(356, 8);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(106, 24);
            this.btnHistory.TabIndex = 41;
            this.btnHistory.Text = "Storico";
            this.btnHistory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHistory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Visible = false;
            // 
            // btnPubblica
            // 
            this.btnPubblica.Enabled = false;
            this.btnPubblica.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPubblica.Image = ((System.Drawing.Image)(resources.GetObject("btnPubblica.Image")));
            this.btnPubblica.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPubblica.Location = new System.Drawing.Point(130, 8);
            this.btnPubblica.Name = "btnPubblica";
            this.btnPubblica.Size = new System.Drawing.Size(106, 24);
            this.btnPubblica.TabIndex = 40;
            this.btnPubblica.Text = "Pubblica";
            this.btnPubblica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPubblica.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPubblica.UseVisualStyleBackColor = true;
            this.btnPubblica.Click += new System.EventHandler(this.btnPubblica_Click);
            // 
            // btnAttach
            // 
            this.btnAttach.Enabled = false;
            this.btnAttach.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAttach.Image = ((System.Drawing.Image)(resources.GetObject("btnAttach.Image")));
            this.btnAttach.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAttach.Location = new System.Drawing.Point(467, 8);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(106, 24);
            this.btnAttach.TabIndex = 39;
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
            this.buttonOkSave.Location = new System.Drawing.Point(579, 8);
            this.buttonOkSave.Name = "buttonOkSave";
            this.buttonOkSave.Size = new System.Drawing.Size(106, 24);
            this.buttonOkSave.TabIndex = 31;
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
            this.btnOnSitePreview.Location = new System.Drawing.Point(13, 8);
            this.btnOnSitePreview.Name = "btnOnSitePreview";
            this.btnOnSitePreview.Size = new System.Drawing.Size(106, 24);
            this.btnOnSitePreview.TabIndex = 30;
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
            this.buttonCancel.Location = new System.Drawing.Point(691, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(106, 24);
            this.buttonCancel.TabIndex = 14;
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
            this.buttonOk.Location = new System.Drawing.Point(273, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 24);
            this.buttonOk.TabIndex = 15;
            this.buttonOk.Text = "Salva";
            this.buttonOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Visible = false;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(346, 13);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(27, 13);
            this.lblId.TabIndex = 51;
            this.lblId.Text = "lblId";
            this.lblId.Visible = false;
            // 
            // txtBeneficiario
            // 
            this.txtBeneficiario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBeneficiario.Location = new System.Drawing.Point(107, 91);
            this.txtBeneficiario.MaxLength = 256;
            this.txtBeneficiario.Multiline = true;
            this.txtBeneficiario.Name = "txtBeneficiario";
            this.txtBeneficiario.Size = new System.Drawing.Size(690, 22);
            this.txtBeneficiario.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 54;
            this.label2.Text = "Beneficiario :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtTipologia
            // 
            this.TxtTipologia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtTipologia.Location = new System.Drawing.Point(107, 63);
            this.TxtTipologia.MaxLength = 1024;
            this.TxtTipologia.Multiline = true;
            this.TxtTipologia.Name = "TxtTipologia";
            this.TxtTipologia.Size = new System.Drawing.Size(690, 22);
            this.TxtTipologia.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(34, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 13);
            this.label7.TabIndex = 71;
            this.label7.Text = "Tipo* :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbTypeCode
            // 
            this.cbTypeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeCode.FormattingEnabled = true;
            this.cbTypeCode.Location = new System.Drawing.Point(80, 9);
            this.cbTypeCode.Name = "cbTypeCode";
            this.cbTypeCode.Size = new System.Drawing.Size(197, 21);
            this.cbTypeCode.TabIndex = 1;
            // 
            // dtExpireDate
            // 
            this.dtExpireDate.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtExpireDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtExpireDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtExpireDate.Location = new System.Drawing.Point(718, 36);
            this.dtExpireDate.Name = "dtExpireDate";
            this.dtExpireDate.Size = new System.Drawing.Size(80, 21);
            this.dtExpireDate.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(638, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 70;
            this.label1.Text = "Scade il:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem1,
            this.copyToolStripMenuItem2,
            this.pasteToolStripMenuItem3,
            this.deleteToolStripMenuItem,
            this.backgroundColorToolStripMenuItem,
            this.cSSToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(171, 136);
            // 
            // cutToolStripMenuItem1
            // 
            this.cutToolStripMenuItem1.Name = "cutToolStripMenuItem1";
            this.cutToolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.cutToolStripMenuItem1.Text = "Cut";
            // 
            // copyToolStripMenuItem2
            // 
            this.copyToolStripMenuItem2.Name = "copyToolStripMenuItem2";
            this.copyToolStripMenuItem2.Size = new System.Drawing.Size(170, 22);
            this.copyToolStripMenuItem2.Text = "Copy";
            // 
            // pasteToolStripMenuItem3
            // 
            this.pasteToolStripMenuItem3.Name = "pasteToolStripMenuItem3";
            this.pasteToolStripMenuItem3.Size = new System.Drawing.Size(170, 22);
            this.pasteToolStripMenuItem3.Text = "Paste";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // backgroundColorToolStripMenuItem
            // 
            this.backgroundColorToolStripMenuItem.Name = "backgroundColorToolStripMenuItem";
            this.backgroundColorToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.backgroundColorToolStripMenuItem.Text = "Background Color";
            // 
            // cSSToolStripMenuItem
            // 
            this.cSSToolStripMenuItem.Name = "cSSToolStripMenuItem";
            this.cSSToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(806, 424);
            this.splitContainer1.SplitterDistance = 375;
            this.splitContainer1.TabIndex = 75;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgAllegati);
            this.groupBox3.Location = new System.Drawing.Point(0, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(806, 267);
            this.groupBox3.TabIndex = 120;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Allegati";
            // 
            // dgAllegati
            // 
            this.dgAllegati.AllowUserToAddRows = false;
            this.dgAllegati.AllowUserToOrderColumns = true;
            this.dgAllegati.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAllegati.Location = new System.Drawing.Point(8, 19);
            this.dgAllegati.Name = "dgAllegati";
            this.dgAllegati.ReadOnly = true;
            this.dgAllegati.Size = new System.Drawing.Size(789, 236);
            this.dgAllegati.TabIndex = 0;
            this.dgAllegati.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAllegati_CellContentClick);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.DtCaricato);
            this.splitContainer2.Panel1.Controls.Add(this.label6);
            this.splitContainer2.Panel1.Controls.Add(this.txtImporto);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.dtPagamento);
            this.splitContainer2.Panel1.Controls.Add(this.label4);
            this.splitContainer2.Panel1.Controls.Add(this.lblNode);
            this.splitContainer2.Panel1.Controls.Add(this.dtIns);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            this.splitContainer2.Panel1.Controls.Add(this.txtBeneficiario);
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.lblId);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.cbTypeCode);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this.dtExpireDate);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel1.Controls.Add(this.TxtTipologia);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(806, 577);
            this.splitContainer2.SplitterDistance = 149;
            this.splitContainer2.TabIndex = 73;
            // 
            // txtImporto
            // 
            this.txtImporto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImporto.Location = new System.Drawing.Point(107, 119);
            this.txtImporto.MaxLength = 256;
            this.txtImporto.Multiline = true;
            this.txtImporto.Name = "txtImporto";
            this.txtImporto.Size = new System.Drawing.Size(690, 22);
            this.txtImporto.TabIndex = 4;
            this.txtImporto.Leave += new System.EventHandler(this.txtImporto_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 86;
            this.label5.Text = "Importo :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtPagamento
            // 
            this.dtPagamento.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtPagamento.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtPagamento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPagamento.Location = new System.Drawing.Point(107, 36);
            this.dtPagamento.Name = "dtPagamento";
            this.dtPagamento.Size = new System.Drawing.Size(126, 21);
            this.dtPagamento.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 84;
            this.label4.Text = "Data Pagamento:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNode
            // 
            this.lblNode.AutoSize = true;
            this.lblNode.Location = new System.Drawing.Point(283, 12);
            this.lblNode.Name = "lblNode";
            this.lblNode.Size = new System.Drawing.Size(42, 13);
            this.lblNode.TabIndex = 82;
            this.lblNode.Text = "lblNode";
            this.lblNode.Visible = false;
            // 
            // dtIns
            // 
            this.dtIns.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtIns.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtIns.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtIns.Location = new System.Drawing.Point(705, 7);
            this.dtIns.Name = "dtIns";
            this.dtIns.Size = new System.Drawing.Size(93, 21);
            this.dtIns.TabIndex = 80;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(624, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 13);
            this.label8.TabIndex = 81;
            this.label8.Text = "Pubblicato il:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // DtCaricato
            // 
            this.DtCaricato.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.DtCaricato.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.DtCaricato.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtCaricato.Location = new System.Drawing.Point(515, 9);
            this.DtCaricato.Name = "DtCaricato";
            this.DtCaricato.Size = new System.Drawing.Size(103, 21);
            this.DtCaricato.TabIndex = 87;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(452, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 88;
            this.label6.Text = "Caricato il:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormPagamentiTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(806, 577);
            this.Controls.Add(this.splitContainer2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormPagamentiTree";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione Dati sui Pagamenti";
            this.Load += new System.EventHandler(this.FormMessageSpooler_Load);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAllegati)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.TextBox txtBeneficiario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtTipologia;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbTypeCode;
        private System.Windows.Forms.DateTimePicker dtExpireDate;
        private System.Windows.Forms.Label label1;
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
        private System.Windows.Forms.Button btnOnSitePreview;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.DateTimePicker dtIns;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonOkSave;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.Button btnPubblica;
        private System.Windows.Forms.Button btnAttach;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgAllegati;
        private System.Windows.Forms.DateTimePicker dtPagamento;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtImporto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker DtCaricato;
        private System.Windows.Forms.Label label6;
    }
}
