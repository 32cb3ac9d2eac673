namespace EldaVio 
{
    partial class FormUserManager
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton tsbInsert;
        private System.Windows.Forms.SplitContainer splitContent;
        private System.Windows.Forms.ColumnHeader colCode;
        private System.Windows.Forms.ColumnHeader colVATCode;
        private System.Windows.Forms.ColumnHeader colNome;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.ContextMenuStrip toolMenu;
        private System.Windows.Forms.ToolStripMenuItem cmbInsert;
        private System.Windows.Forms.ToolStripMenuItem cmbUpdate;
        private System.Windows.Forms.ToolStripMenuItem cmbDelete;
        private System.Windows.Forms.ToolStripSeparator cmsSelect;
        private System.Windows.Forms.ToolStripMenuItem cmbSelect;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbUserAccept;
        private System.Windows.Forms.ToolStripButton tsbUserReject;
        private System.Windows.Forms.ToolStripButton tsbPasswordReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripSeparator tssSelect;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ColumnHeader colTown;
        private System.Windows.Forms.ColumnHeader colZIPCode;
        private System.Windows.Forms.ColumnHeader colProvince;
        private System.Windows.Forms.ColumnHeader colTelephoneNumber;
        private System.Windows.Forms.ColumnHeader colFaxNumber;
        private System.Windows.Forms.ColumnHeader colMobileNumber;
        private System.Windows.Forms.ColumnHeader colEmailAddress;
        private System.Windows.Forms.ColumnHeader colStatusDescription;
        private System.Windows.Forms.ToolStripMenuItem cmbUserAccept;
        private System.Windows.Forms.ToolStripMenuItem cmbUserReject;
        private System.Windows.Forms.ToolStripMenuItem cmbPasswordReset;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ColumnHeader colCognome;
        private System.Windows.Forms.ColumnHeader colAlternativeTelephoneNumber;
        private System.Windows.Forms.ColumnHeader colPECEmailAddress;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbStatusId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFiscalCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ColumnHeader colNumOrdine;
        private System.Windows.Forms.ColumnHeader colNumOdont;
        private System.Windows.Forms.TextBox txtCognome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNumeroOdo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNumeroMed;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel LBLAnpsInfo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbCitta;
        private System.Windows.Forms.ComboBox cbProvincia;
        private TCS.Desk.UI.Controls.TCSListView lvResult;
        private System.Windows.Forms.ToolStripMenuItem copiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copiaRigaToolStripMenuItem;

        /// <summary>
        /// Pulizia delle risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserManager));
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.splitContent = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbCitta = new System.Windows.Forms.ComboBox();
            this.cbProvincia = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNumeroMed = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNumeroOdo = new System.Windows.Forms.TextBox();
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbStatusId = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFiscalCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LBLAnpsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.colCode = new System.Windows.Forms.ColumnHeader();
            this.colVATCode = new System.Windows.Forms.ColumnHeader();
            this.colNome = new System.Windows.Forms.ColumnHeader();
            this.colCognome = new System.Windows.Forms.ColumnHeader();
            this.colNumOrdine = new System.Windows.Forms.ColumnHeader();
            this.colNumOdont = new System.Windows.Forms.ColumnHeader();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.colTown = new System.Windows.Forms.ColumnHeader();
            this.colZIPCode = new System.Windows.Forms.ColumnHeader();
            this.colProvince = new System.Windows.Forms.ColumnHeader();
            this.colTelephoneNumber = new System.Windows.Forms.ColumnHeader();
            this.colAlternativeTelephoneNumber = new System.Windows.Forms.ColumnHeader();
            this.colFaxNumber = new System.Windows.Forms.ColumnHeader();
            this.colMobileNumber = new System.Windows.Forms.ColumnHeader();
            this.colEmailAddress = new System.Windows.Forms.ColumnHeader();
            this.colPECEmailAddress = new System.Windows.Forms.ColumnHeader();
            this.colStatusDescription = new System.Windows.Forms.ColumnHeader();
            this.toolMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmbInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.copiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copiaRigaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmbUserAccept = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbUserReject = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbPasswordReset = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSelect = new System.Windows.Forms.ToolStripSeparator();
            this.cmbSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbUserAccept = new System.Windows.Forms.ToolStripButton();
            this.tsbUserReject = new System.Windows.Forms.ToolStripButton();
            this.tsbPasswordReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tssSelect = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.splitContent.Panel1.SuspendLayout();
            this.splitContent.Panel2.SuspendLayout();
            this.splitContent.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolMenu.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsbInsert
            // 
            this.tsbInsert.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tsbInsert.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsert.Image")));
            this.tsbInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsert.Name = "tsbInsert";
            this.tsbInsert.Size = new System.Drawing.Size(58, 22);
            this.tsbInsert.Text = "Nuovo";
            this.tsbInsert.ToolTipText = "Inserisci nuovo record";
            this.tsbInsert.Visible = false;
            this.tsbInsert.Click += new System.EventHandler(this.tsbInsert_Click);
            // 
            // splitContent
            // 
            this.splitContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContent.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContent.IsSplitterFixed = true;
            this.splitContent.Location = new System.Drawing.Point(0, 25);
            this.splitContent.Name = "splitContent";
            this.splitContent.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContent.Panel1
            // 
            this.splitContent.Panel1.Controls.Add(this.groupBox1);
            this.splitContent.Panel1MinSize = 70;
            // 
            // splitContent.Panel2
            // 
            this.splitContent.Panel2.Controls.Add(this.lvResult);
            this.splitContent.Panel2.Controls.Add(this.statusStrip1);
            this.splitContent.Size = new System.Drawing.Size(994, 465);
            this.splitContent.SplitterDistance = 73;
            this.splitContent.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbCitta);
            this.groupBox1.Controls.Add(this.cbProvincia);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtNumeroMed);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtNumeroOdo);
            this.groupBox1.Controls.Add(this.txtCognome);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cbTipo);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cbStatusId);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtFiscalCode);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(994, 73);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ricerca avanzata";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(222, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Provincia:";
            // 
            // cbCitta
            // 
            this.cbCitta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCitta.FormattingEnabled = true;
            this.cbCitta.Location = new System.Drawing.Point(514, 20);
            this.cbCitta.Name = "cbCitta";
            this.cbCitta.Size = new System.Drawing.Size(163, 21);
            this.cbCitta.TabIndex = 22;
            // 
            // cbProvincia
            // 
            this.cbProvincia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProvincia.FormattingEnabled = true;
            this.cbProvincia.Location = new System.Drawing.Point(282, 20);
            this.cbProvincia.Name = "cbProvincia";
            this.cbProvincia.Size = new System.Drawing.Size(175, 21);
            this.cbProvincia.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(718, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Numero Iscrizione Medico:";
            // 
            // txtNumeroMed
            // 
            this.txtNumeroMed.Location = new System.Drawing.Point(857, 46);
            this.txtNumeroMed.MaxLength = 16;
            this.txtNumeroMed.Name = "txtNumeroMed";
            this.txtNumeroMed.Size = new System.Drawing.Size(80, 21);
            this.txtNumeroMed.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(466, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(157, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Numero Iscrizione Odontoiatra:";
            // 
            // txtNumeroOdo
            // 
            this.txtNumeroOdo.Location = new System.Drawing.Point(629, 46);
            this.txtNumeroOdo.MaxLength = 16;
            this.txtNumeroOdo.Name = "txtNumeroOdo";
            this.txtNumeroOdo.Size = new System.Drawing.Size(78, 21);
            this.txtNumeroOdo.TabIndex = 17;
            // 
            // txtCognome
            // 
            this.txtCognome.Location = new System.Drawing.Point(64, 20);
            this.txtCognome.MaxLength = 128;
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new System.Drawing.Size(152, 21);
            this.txtCognome.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Cognome:";
            // 
            // cbTipo
            // 
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Location = new System.Drawing.Point(49, 47);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(167, 21);
            this.cbTipo.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Tipo:";
            // 
            // cbStatusId
            // 
            this.cbStatusId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatusId.FormattingEnabled = true;
            this.cbStatusId.Location = new System.Drawing.Point(736, 20);
            this.cbStatusId.Name = "cbStatusId";
            this.cbStatusId.Size = new System.Drawing.Size(199, 21);
            this.cbStatusId.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(685, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Stato:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(466, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Città:";
            // 
            // txtFiscalCode
            // 
            this.txtFiscalCode.Location = new System.Drawing.Point(308, 47);
            this.txtFiscalCode.MaxLength = 16;
            this.txtFiscalCode.Name = "txtFiscalCode";
            this.txtFiscalCode.Size = new System.Drawing.Size(149, 21);
            this.txtFiscalCode.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(222, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Codice Fiscale:";
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.Location = new System.Drawing.Point(953, 47);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(29, 21);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            this.lvResult.Location = new System.Drawing.Point(0, 0);
            this.lvResult.MultiSelect = false;
            this.lvResult.Name = "lvResult";
            this.lvResult.OwnerDraw = true;
            this.lvResult.ShowItemToolTips = true;
            this.lvResult.Size = new System.Drawing.Size(994, 366);
            this.lvResult.TabIndex = 48;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.lvResult.SelectedIndexChanged += new System.EventHandler(this.lvResult_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLAnpsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 366);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(994, 22);
            this.statusStrip1.TabIndex = 46;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LBLAnpsInfo
            // 
            this.LBLAnpsInfo.Name = "LBLAnpsInfo";
            this.LBLAnpsInfo.Size = new System.Drawing.Size(118, 17);
            this.LBLAnpsInfo.Text = "toolStripStatusLabel1";
            // 
            // colCode
            // 
            this.colCode.Text = "Codice";
            // 
            // colVATCode
            // 
            this.colVATCode.Text = "Codice Fiscale";
            this.colVATCode.Width = 80;
            // 
            // colNome
            // 
            this.colNome.Text = "Nome";
            this.colNome.Width = 95;
            // 
            // colCognome
            // 
            this.colCognome.Text = "Cognome";
            this.colCognome.Width = 89;
            // 
            // colNumOrdine
            // 
            this.colNumOrdine.Text = "Num Ordine";
            // 
            // colNumOdont
            // 
            this.colNumOdont.Text = "Num Odontoiatra";
            // 
            // colAddress
            // 
            this.colAddress.Text = "Indirizzo";
            this.colAddress.Width = 90;
            // 
            // colTown
            // 
            this.colTown.Text = "Località";
            this.colTown.Width = 70;
            // 
            // colZIPCode
            // 
            this.colZIPCode.Text = "CAP";
            // 
            // colProvince
            // 
            this.colProvince.Text = "Prov";
            this.colProvince.Width = 40;
            // 
            // colTelephoneNumber
            // 
            this.colTelephoneNumber.Text = "Telefono";
            // 
            // colAlternativeTelephoneNumber
            // 
            this.colAlternativeTelephoneNumber.Text = "Telefono Alternativo";
            // 
            // colFaxNumber
            // 
            this.colFaxNumber.Text = "Fax";
            // 
            // colMobileNumber
            // 
            this.colMobileNumber.Text = "Cellulare";
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.Text = "Email";
            // 
            // colPECEmailAddress
            // 
            this.colPECEmailAddress.Text = "PEC";
            // 
            // colStatusDescription
            // 
            this.colStatusDescription.Text = "Stato";
            this.colStatusDescription.Width = 78;
            // 
            // toolMenu
            // 
            this.toolMenu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbInsert,
            this.cmbUpdate,
            this.copiaToolStripMenuItem,
            this.copiaRigaToolStripMenuItem,
            this.cmbDelete,
            this.toolStripMenuItem1,
            this.cmbUserAccept,
            this.cmbUserReject,
            this.cmbPasswordReset,
            this.cmsSelect,
            this.cmbSelect});
            this.toolMenu.Name = "toolMenu";
            this.toolMenu.Size = new System.Drawing.Size(129, 214);
            // 
            // cmbInsert
            // 
            this.cmbInsert.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbInsert.Image = ((System.Drawing.Image)(resources.GetObject("cmbInsert.Image")));
            this.cmbInsert.Name = "cmbInsert";
            this.cmbInsert.Size = new System.Drawing.Size(128, 22);
            this.cmbInsert.Text = "Nuovo";
            this.cmbInsert.Visible = false;
            // 
            // cmbUpdate
            // 
            this.cmbUpdate.Enabled = false;
            this.cmbUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbUpdate.Image = ((System.Drawing.Image)(resources.GetObject("cmbUpdate.Image")));
            this.cmbUpdate.Name = "cmbUpdate";
            this.cmbUpdate.Size = new System.Drawing.Size(128, 22);
            this.cmbUpdate.Text = "Modifica";
            this.cmbUpdate.Visible = false;
            // 
            // copiaToolStripMenuItem
            // 
            this.copiaToolStripMenuItem.Name = "copiaToolStripMenuItem";
            this.copiaToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.copiaToolStripMenuItem.Text = "Copia";
            this.copiaToolStripMenuItem.Click += new System.EventHandler(this.CopyListViewToClipboard);
            // 
            // copiaRigaToolStripMenuItem
            // 
            this.copiaRigaToolStripMenuItem.Name = "copiaRigaToolStripMenuItem";
            this.copiaRigaToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.copiaRigaToolStripMenuItem.Text = "Copia Riga";
            this.copiaRigaToolStripMenuItem.Click += new System.EventHandler(this.copiaRigaToolStripMenuItem_Click);
            // 
            // cmbDelete
            // 
            this.cmbDelete.Enabled = false;
            this.cmbDelete.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmbDelete.Image")));
            this.cmbDelete.Name = "cmbDelete";
            this.cmbDelete.Size = new System.Drawing.Size(128, 22);
            this.cmbDelete.Text = "Cancella";
            this.cmbDelete.Visible = false;
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(125, 6);
            this.toolStripMenuItem1.Visible = false;
            // 
            // cmbUserAccept
            // 
            this.cmbUserAccept.Enabled = false;
            this.cmbUserAccept.Image = ((System.Drawing.Image)(resources.GetObject("cmbUserAccept.Image")));
            this.cmbUserAccept.Name = "cmbUserAccept";
            this.cmbUserAccept.Size = new System.Drawing.Size(128, 22);
            this.cmbUserAccept.Text = "Abilita";
            this.cmbUserAccept.Click += new System.EventHandler(this.tsbUserAccept_Click);
            // 
            // cmbUserReject
            // 
            this.cmbUserReject.Enabled = false;
            this.cmbUserReject.Image = ((System.Drawing.Image)(resources.GetObject("cmbUserReject.Image")));
            this.cmbUserReject.Name = "cmbUserReject";
            this.cmbUserReject.Size = new System.Drawing.Size(128, 22);
            this.cmbUserReject.Text = "Rifiuta";
            this.cmbUserReject.Click += new System.EventHandler(this.tsbUserReject_Click);
            // 
            // cmbPasswordReset
            // 
            this.cmbPasswordReset.Enabled = false;
            this.cmbPasswordReset.Image = ((System.Drawing.Image)(resources.GetObject("cmbPasswordReset.Image")));
            this.cmbPasswordReset.Name = "cmbPasswordReset";
            this.cmbPasswordReset.Size = new System.Drawing.Size(128, 22);
            this.cmbPasswordReset.Text = "Reset";
            this.cmbPasswordReset.Click += new System.EventHandler(this.tsbPasswordReset_Click);
            // 
            // cmsSelect
            // 
            this.cmsSelect.Name = "cmsSelect";
            this.cmsSelect.Size = new System.Drawing.Size(125, 6);
            // 
            // cmbSelect
            // 
            this.cmbSelect.Enabled = false;
            this.cmbSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cmbSelect.Image = ((System.Drawing.Image)(resources.GetObject("cmbSelect.Image")));
            this.cmbSelect.Name = "cmbSelect";
            this.cmbSelect.Size = new System.Drawing.Size(128, 22);
            this.cmbSelect.Text = "Seleziona";
            this.cmbSelect.Visible = false;
            // 
            // toolBar
            // 
            this.toolBar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsert,
            this.tsbUpdate,
            this.tsbDelete,
            this.toolStripSeparator1,
            this.tsbUserAccept,
            this.tsbUserReject,
            this.tsbPasswordReset,
            this.toolStripSeparator13,
            this.tsbSearch,
            this.tsbExit,
            this.tssSelect,
            this.tsbSelect});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(994, 25);
            this.toolBar.TabIndex = 18;
            this.toolBar.Text = "toolStripDealingAsset";
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Enabled = false;
            this.tsbUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tsbUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tsbUpdate.Image")));
            this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new System.Drawing.Size(66, 22);
            this.tsbUpdate.Text = "Modifica";
            this.tsbUpdate.ToolTipText = "Modifica record";
            this.tsbUpdate.Visible = false;
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(59, 22);
            this.tsbDelete.Text = "Elimina";
            this.tsbDelete.ToolTipText = "Elimina record";
            this.tsbDelete.Visible = false;
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // tsbUserAccept
            // 
            this.tsbUserAccept.Enabled = false;
            this.tsbUserAccept.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tsbUserAccept.Image = ((System.Drawing.Image)(resources.GetObject("tsbUserAccept.Image")));
            this.tsbUserAccept.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUserAccept.Name = "tsbUserAccept";
            this.tsbUserAccept.Size = new System.Drawing.Size(56, 22);
            this.tsbUserAccept.Text = "Abilita";
            this.tsbUserAccept.ToolTipText = "Contrassegna come autorizzato";
            this.tsbUserAccept.Click += new System.EventHandler(this.tsbUserAccept_Click);
            // 
            // tsbUserReject
            // 
            this.tsbUserReject.Enabled = false;
            this.tsbUserReject.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tsbUserReject.Image = ((System.Drawing.Image)(resources.GetObject("tsbUserReject.Image")));
            this.tsbUserReject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUserReject.Name = "tsbUserReject";
            this.tsbUserReject.Size = new System.Drawing.Size(58, 22);
            this.tsbUserReject.Text = "Rifiuta";
            this.tsbUserReject.ToolTipText = "Contrassegna come non autorizzato";
            this.tsbUserReject.Click += new System.EventHandler(this.tsbUserReject_Click);
            // 
            // tsbPasswordReset
            // 
            this.tsbPasswordReset.Enabled = false;
            this.tsbPasswordReset.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tsbPasswordReset.Image = ((System.Drawing.Image)(resources.GetObject("tsbPasswordReset.Image")));
            this.tsbPasswordReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPasswordReset.Name = "tsbPasswordReset";
            this.tsbPasswordReset.Size = new System.Drawing.Size(55, 22);
            this.tsbPasswordReset.Text = "Reset";
            this.tsbPasswordReset.ToolTipText = "Reimposta il profilo";
            this.tsbPasswordReset.Click += new System.EventHandler(this.tsbPasswordReset_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSearch
            // 
            this.tsbSearch.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tsbSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearch.Image")));
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(55, 22);
            this.tsbSearch.Text = "Cerca";
            this.tsbSearch.ToolTipText = "Ricerca avanzata";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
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
            // tsbSelect
            // 
            this.tsbSelect.Enabled = false;
            this.tsbSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbSelect.Image")));
            this.tsbSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Size = new System.Drawing.Size(72, 22);
            this.tsbSelect.Text = "Seleziona";
            this.tsbSelect.ToolTipText = "Seleziona";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // FormUserManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 490);
            this.ContextMenuStrip = this.toolMenu;
            this.Controls.Add(this.splitContent);
            this.Controls.Add(this.toolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1000, 500);
            this.Name = "FormUserManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione utenti";
            this.splitContent.Panel1.ResumeLayout(false);
            this.splitContent.Panel2.ResumeLayout(false);
            this.splitContent.Panel2.PerformLayout();
            this.splitContent.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolMenu.ResumeLayout(false);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
