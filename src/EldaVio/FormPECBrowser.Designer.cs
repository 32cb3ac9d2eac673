namespace EldaVio
{
    partial class FormPECBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColumnHeader colId;
   
        private System.Windows.Forms.ColumnHeader colUserId;

        private System.Windows.Forms.ColumnHeader colStato;
        private System.Windows.Forms.ColumnHeader colCognome;
        private System.Windows.Forms.ColumnHeader colCATCode;
        private System.Windows.Forms.ColumnHeader colDataAttivazione;
        private System.Windows.Forms.ColumnHeader colDataCessione;
        private System.Windows.Forms.ColumnHeader colDataNascita;
        private System.Windows.Forms.ColumnHeader colNome;
        private System.Windows.Forms.ColumnHeader colLuogoNascita;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem stampaSmartCardToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader colLocalitaNascitaEstera;
        private System.Windows.Forms.ColumnHeader colCodiceFiscaleAttuale;
        private System.Windows.Forms.ColumnHeader colDeletedOn;
        private System.Windows.Forms.ColumnHeader colDataIscrizioneAlboMedico;
        private System.Windows.Forms.ColumnHeader colNumeroIscrizioneMedico;
        private System.Windows.Forms.ColumnHeader colDataIscrizioneAlboOdontoiatra;
        private System.Windows.Forms.ColumnHeader colDataEmissione;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripButton btnCerca;
        private System.Windows.Forms.ColumnHeader colNumeroIscrizioneOdontoiatra;
        private System.Windows.Forms.ToolStripStatusLabel lblAnpsInfo;
        private System.Windows.Forms.ToolStripMenuItem modificaToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbStatoRichiesta;
        private System.Windows.Forms.TextBox txtCodFiscale;
        private System.Windows.Forms.TextBox txtCognome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSearch;
        private TCS.Desk.UI.Controls.TCSListView lvResult;
        private System.Windows.Forms.ToolStripButton tsbtnExportExcel;
        private System.Windows.Forms.Label lblModificaStato;
        private System.Windows.Forms.ComboBox cbStatoRichiesta2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.TextBox txtCasellaPEC;
        private System.Windows.Forms.ToolStripMenuItem inviaNotificaToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkSelTutti;
        private System.Windows.Forms.ToolStripMenuItem modificaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton btnInviaMail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem copiaToolStripMenuItem;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPECBrowser));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stampaSmartCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inviaNotificaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modificaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colUserId = new System.Windows.Forms.ColumnHeader();
            this.colStato = new System.Windows.Forms.ColumnHeader();
            this.colCATCode = new System.Windows.Forms.ColumnHeader();
            this.colDataEmissione = new System.Windows.Forms.ColumnHeader();
            this.colDataAttivazione = new System.Windows.Forms.ColumnHeader();
            this.colDataCessione = new System.Windows.Forms.ColumnHeader();
            this.colNome = new System.Windows.Forms.ColumnHeader();
            this.colCognome = new System.Windows.Forms.ColumnHeader();
            this.colDataNascita = new System.Windows.Forms.ColumnHeader();
            this.colLuogoNascita = new System.Windows.Forms.ColumnHeader();
            this.colLocalitaNascitaEstera = new System.Windows.Forms.ColumnHeader();
            this.colCodiceFiscaleAttuale = new System.Windows.Forms.ColumnHeader();
            this.colDeletedOn = new System.Windows.Forms.ColumnHeader();
            this.colDataIscrizioneAlboMedico = new System.Windows.Forms.ColumnHeader();
            this.colNumeroIscrizioneMedico = new System.Windows.Forms.ColumnHeader();
            this.colDataIscrizioneAlboOdontoiatra = new System.Windows.Forms.ColumnHeader();
            this.colNumeroIscrizioneOdontoiatra = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblAnpsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.btnCerca = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.btnInviaMail = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnExportExcel = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtCasellaPEC = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbStatoRichiesta = new System.Windows.Forms.ComboBox();
            this.txtCodFiscale = new System.Windows.Forms.TextBox();
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.lblModificaStato = new System.Windows.Forms.Label();
            this.cbStatoRichiesta2 = new System.Windows.Forms.ComboBox();
            this.chkSelTutti = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stampaSmartCardToolStripMenuItem,
            this.modificaToolStripMenuItem,
            this.inviaNotificaToolStripMenuItem,
            this.modificaToolStripMenuItem1,
            this.copiaToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(178, 114);
            // 
            // stampaSmartCardToolStripMenuItem
            // 
            this.stampaSmartCardToolStripMenuItem.Name = "stampaSmartCardToolStripMenuItem";
            this.stampaSmartCardToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.stampaSmartCardToolStripMenuItem.Text = "Conferma Richiesta";
            this.stampaSmartCardToolStripMenuItem.Click += new System.EventHandler(this.confermaRichiestaToolStripMenuItem_Click);
            // 
            // modificaToolStripMenuItem
            // 
            this.modificaToolStripMenuItem.Name = "modificaToolStripMenuItem";
            this.modificaToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.modificaToolStripMenuItem.Text = "Annulla Richiesta";
            this.modificaToolStripMenuItem.Click += new System.EventHandler(this.annullaRichiestaToolStripMenuItem_Click);
            // 
            // inviaNotificaToolStripMenuItem
            // 
            this.inviaNotificaToolStripMenuItem.Name = "inviaNotificaToolStripMenuItem";
            this.inviaNotificaToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.inviaNotificaToolStripMenuItem.Text = "Invia Notifica";
            this.inviaNotificaToolStripMenuItem.Click += new System.EventHandler(this.inviaNotificaToolStripMenuItem_Click);
            // 
            // modificaToolStripMenuItem1
            // 
            this.modificaToolStripMenuItem1.Name = "modificaToolStripMenuItem1";
            this.modificaToolStripMenuItem1.Size = new System.Drawing.Size(177, 22);
            this.modificaToolStripMenuItem1.Text = "Modifica ";
            this.modificaToolStripMenuItem1.Click += new System.EventHandler(this.modificaToolStripMenuItem1_Click);
            // 
            // copiaToolStripMenuItem
            // 
            this.copiaToolStripMenuItem.Name = "copiaToolStripMenuItem";
            this.copiaToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.copiaToolStripMenuItem.Text = "Copia";
            this.copiaToolStripMenuItem.Click += new System.EventHandler(this.copiaToolStripMenuItem_Click);
            // 
            // colId
            // 
            this.colId.Text = "Id";
            this.colId.Width = 29;
            // 
            // colUserId
            // 
            this.colUserId.Text = "UserId";
            this.colUserId.Width = 47;
            // 
            // colStato
            // 
            this.colStato.Text = "Stato";
            this.colStato.Width = 95;
            // 
            // colCATCode
            // 
            this.colCATCode.Text = "CATCode";
            this.colCATCode.Width = 65;
            // 
            // colDataEmissione
            // 
            this.colDataEmissione.Text = "Data Emissione";
            // 
            // colDataAttivazione
            // 
            this.colDataAttivazione.Text = "Data Attivazione";
            // 
            // colDataCessione
            // 
            this.colDataCessione.Text = "Data Cessione";
            this.colDataCessione.Width = 81;
            // 
            // colNome
            // 
            this.colNome.Text = "Nome";
            this.colNome.Width = 87;
            // 
            // colCognome
            // 
            this.colCognome.Text = "Cognome";
            this.colCognome.Width = 120;
            // 
            // colDataNascita
            // 
            this.colDataNascita.Text = "Data Nascita";
            this.colDataNascita.Width = 96;
            // 
            // colLuogoNascita
            // 
            this.colLuogoNascita.Text = "Luogo Nascita";
            this.colLuogoNascita.Width = 87;
            // 
            // colLocalitaNascitaEstera
            // 
            this.colLocalitaNascitaEstera.Text = "Localita Nascita Estera";
            // 
            // colCodiceFiscaleAttuale
            // 
            this.colCodiceFiscaleAttuale.Text = "Codice Fiscale";
            // 
            // colDeletedOn
            // 
            this.colDeletedOn.Text = "Deleted On";
            // 
            // colDataIscrizioneAlboMedico
            // 
            this.colDataIscrizioneAlboMedico.Text = "Data Iscrizione Albo Medico";
            // 
            // colNumeroIscrizioneMedico
            // 
            this.colNumeroIscrizioneMedico.Text = "N° Medico";
            // 
            // colDataIscrizioneAlboOdontoiatra
            // 
            this.colDataIscrizioneAlboOdontoiatra.Text = "Data Iscrizione Albo Odontoiatra";
            // 
            // colNumeroIscrizioneOdontoiatra
            // 
            this.colNumeroIscrizioneOdontoiatra.Text = "N° Odontoiatra";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblAnpsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 551);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(792, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblAnpsInfo
            // 
            this.lblAnpsInfo.Name = "lblAnpsInfo";
            this.lblAnpsInfo.Size = new System.Drawing.Size(118, 17);
            this.lblAnpsInfo.Text = "toolStripStatusLabel1";
            // 
            // toolBar
            // 
            this.toolBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExit,
            this.btnCerca,
            this.toolStripSeparator13,
            this.btnInviaMail,
            this.toolStripSeparator1,
            this.tsbtnExportExcel});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(792, 25);
            this.toolBar.TabIndex = 32;
            this.toolBar.Text = "toolContestMenu";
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
            // btnCerca
            // 
            this.btnCerca.Image = global::EldaVio.Properties.Resources.search;
            this.btnCerca.Name = "btnCerca";
            this.btnCerca.Size = new System.Drawing.Size(55, 22);
            this.btnCerca.Text = "Cerca";
            this.btnCerca.Click += new System.EventHandler(this.btnCerca_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // btnInviaMail
            // 
            this.btnInviaMail.Image = global::EldaVio.Properties.Resources.tsbUpdate_Image;
            this.btnInviaMail.Name = "btnInviaMail";
            this.btnInviaMail.Size = new System.Drawing.Size(90, 22);
            this.btnInviaMail.Text = "Invia Notifica";
            this.btnInviaMail.Click += new System.EventHandler(this.inviaNotificaToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnExportExcel
            // 
            this.tsbtnExportExcel.Image = global::EldaVio.Properties.Resources.file_excel;
            this.tsbtnExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnExportExcel.Name = "tsbtnExportExcel";
            this.tsbtnExportExcel.Size = new System.Drawing.Size(100, 22);
            this.tsbtnExportExcel.Text = "Esporta (Excel)";
            this.tsbtnExportExcel.Click += new System.EventHandler(this.tsbtnExportExcel_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            this.splitContainer1.Panel1.Controls.Add(this.txtEmail);
            this.splitContainer1.Panel1.Controls.Add(this.txtCasellaPEC);
            this.splitContainer1.Panel1.Controls.Add(this.btnSearch);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.cbStatoRichiesta);
            this.splitContainer1.Panel1.Controls.Add(this.txtCodFiscale);
            this.splitContainer1.Panel1.Controls.Add(this.txtCognome);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvResult);
            this.splitContainer1.Size = new System.Drawing.Size(792, 526);
            this.splitContainer1.SplitterDistance = 66;
            this.splitContainer1.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(460, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Casella Email:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(541, 9);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(121, 20);
            this.txtEmail.TabIndex = 12;
            this.txtEmail.Tag = "";
            // 
            // txtCasellaPEC
            // 
            this.txtCasellaPEC.Location = new System.Drawing.Point(320, 9);
            this.txtCasellaPEC.Name = "txtCasellaPEC";
            this.txtCasellaPEC.Size = new System.Drawing.Size(121, 20);
            this.txtCasellaPEC.TabIndex = 11;
            this.txtCasellaPEC.Tag = "";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackgroundImage = global::EldaVio.Properties.Resources.search;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.Location = new System.Drawing.Point(759, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(21, 22);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click_2);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(233, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Codice Fiscale:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Cognome:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(233, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Casella PEC:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Stato Richiesta:";
            // 
            // cbStatoRichiesta
            // 
            this.cbStatoRichiesta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatoRichiesta.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbStatoRichiesta.FormattingEnabled = true;
            this.cbStatoRichiesta.Location = new System.Drawing.Point(96, 9);
            this.cbStatoRichiesta.Name = "cbStatoRichiesta";
            this.cbStatoRichiesta.Size = new System.Drawing.Size(121, 21);
            this.cbStatoRichiesta.TabIndex = 3;
            // 
            // txtCodFiscale
            // 
            this.txtCodFiscale.Location = new System.Drawing.Point(320, 37);
            this.txtCodFiscale.Name = "txtCodFiscale";
            this.txtCodFiscale.Size = new System.Drawing.Size(121, 20);
            this.txtCodFiscale.TabIndex = 1;
            // 
            // txtCognome
            // 
            this.txtCognome.Location = new System.Drawing.Point(95, 37);
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new System.Drawing.Size(122, 20);
            this.txtCognome.TabIndex = 0;
            // 
            // lvResult
            // 
            this.lvResult.BackColor = System.Drawing.Color.White;
            this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvResult.CanDisableColumns = false;
            this.lvResult.CheckBoxes = true;
            this.lvResult.ContextMenuStrip = this.contextMenuStrip1;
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
            this.lvResult.Size = new System.Drawing.Size(792, 456);
            this.lvResult.TabIndex = 19;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            // 
            // lblModificaStato
            // 
            this.lblModificaStato.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblModificaStato.AutoSize = true;
            this.lblModificaStato.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblModificaStato.Location = new System.Drawing.Point(448, 553);
            this.lblModificaStato.Name = "lblModificaStato";
            this.lblModificaStato.Size = new System.Drawing.Size(101, 14);
            this.lblModificaStato.TabIndex = 169;
            this.lblModificaStato.Text = "Modifica Stato:";
            this.lblModificaStato.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbStatoRichiesta2
            // 
            this.cbStatoRichiesta2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbStatoRichiesta2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatoRichiesta2.FormattingEnabled = true;
            this.cbStatoRichiesta2.Location = new System.Drawing.Point(555, 551);
            this.cbStatoRichiesta2.Name = "cbStatoRichiesta2";
            this.cbStatoRichiesta2.Size = new System.Drawing.Size(199, 21);
            this.cbStatoRichiesta2.TabIndex = 168;
            this.cbStatoRichiesta2.Tag = "42";
            this.cbStatoRichiesta2.SelectedIndexChanged += new System.EventHandler(this.cbStatoRichiesta2_SelectedIndexChanged);
            // 
            // chkSelTutti
            // 
            this.chkSelTutti.AutoSize = true;
            this.chkSelTutti.Location = new System.Drawing.Point(267, 4);
            this.chkSelTutti.Name = "chkSelTutti";
            this.chkSelTutti.Size = new System.Drawing.Size(96, 17);
            this.chkSelTutti.TabIndex = 170;
            this.chkSelTutti.Text = "Seleziona Tutti";
            this.chkSelTutti.UseVisualStyleBackColor = true;
            this.chkSelTutti.CheckedChanged += new System.EventHandler(this.chkSelTutti_CheckedChanged);
            // 
            // FormPECBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.chkSelTutti);
            this.Controls.Add(this.lblModificaStato);
            this.Controls.Add(this.cbStatoRichiesta2);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(650, 400);
            this.Name = "FormPECBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione PEC";
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion




    }
}
