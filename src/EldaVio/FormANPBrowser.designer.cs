namespace EldaVio
{
    partial class FormANPBrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormANPBrowser));
            this.toolMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gestionePartecipanteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.invioMailPartecipazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partecipazione_User_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.partecipazione_Segreteria_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.partecipazione_All_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.invioMailConfermaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.annullamento_ConRichiamo_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.annullamento_SenzaRichiamo_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.stampaMailPartecipazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presenzeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stampaAttestatoPartecipazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stampaAttestatoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copiaRigaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copiaAlCorsoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stampaBagdeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.txtCodiceFiscale = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbTipoStatoIscrizione = new System.Windows.Forms.ComboBox();
            this.splitContent = new System.Windows.Forms.SplitContainer();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.lblTipoStatoIscrizioneEdit = new System.Windows.Forms.Label();
            this.cbTipoStatoIscrizioneEdit = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LBLAnpsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colIdCorso = new System.Windows.Forms.ColumnHeader();
            this.colIdSessioneCorso = new System.Windows.Forms.ColumnHeader();
            this.colNome = new System.Windows.Forms.ColumnHeader();
            this.colCognome = new System.Windows.Forms.ColumnHeader();
            this.colCodiceFiscale = new System.Windows.Forms.ColumnHeader();
            this.colStatoIscrizione = new System.Windows.Forms.ColumnHeader();
            this.colDataInserimento = new System.Windows.Forms.ColumnHeader();
            this.colIsEcm = new System.Windows.Forms.ColumnHeader();
            this.tssSelect = new System.Windows.Forms.ToolStripSeparator();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.invioMailConfermaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.annullamento_ConRichiamo_Multi = new System.Windows.Forms.ToolStripMenuItem();
            this.annullamento_SenzaRichiamo_Multi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.partecipazione_User_Multi = new System.Windows.Forms.ToolStripMenuItem();
            this.partecipazione_Segreteria_Multi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.invioAttestatoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invioAttestatoDiPartecipazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.listaPartecipantiExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listaPartecipantiPerSegreteriaExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listaPartecipantiPerFeredazioneExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbAttestati = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tcsckbSelDel = new TCS.Desk.UI.Controls.ToolStripHost.TCSToolStripCheckBox();
            this.tsbprintschede = new System.Windows.Forms.ToolStripButton();
            this.chkNotification = new System.Windows.Forms.CheckBox();
            this.toolMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContent)).BeginInit();
            this.splitContent.Panel1.SuspendLayout();
            this.splitContent.Panel2.SuspendLayout();
            this.splitContent.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolMenu
            // 
            this.toolMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gestionePartecipanteToolStripMenuItem,
            this.toolStripMenuItem1,
            this.invioMailPartecipazioneToolStripMenuItem,
            this.invioMailConfermaToolStripMenuItem,
            this.stampaMailPartecipazioneToolStripMenuItem,
            this.presenzeToolStripMenuItem,
            this.stampaAttestatoPartecipazioneToolStripMenuItem,
            this.stampaAttestatoToolStripMenuItem,
            this.copiaToolStripMenuItem,
            this.copiaRigaToolStripMenuItem,
            this.copiaAlCorsoToolStripMenuItem,
            this.stampaBagdeToolStripMenuItem});
            this.toolMenu.Name = "toolMenu";
            this.toolMenu.Size = new System.Drawing.Size(233, 252);
            this.toolMenu.Opening += new System.ComponentModel.CancelEventHandler(this.toolMenu_Opening);
            // 
            // gestionePartecipanteToolStripMenuItem
            // 
            this.gestionePartecipanteToolStripMenuItem.Name = "gestionePartecipanteToolStripMenuItem";
            this.gestionePartecipanteToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.gestionePartecipanteToolStripMenuItem.Text = "Gestione Partecipante";
            this.gestionePartecipanteToolStripMenuItem.Click += new System.EventHandler(this.gestionePartecipanteToolStripMenuItem_Click_1);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(229, 6);
            // 
            // invioMailPartecipazioneToolStripMenuItem
            // 
            this.invioMailPartecipazioneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.partecipazione_User_Single,
            this.partecipazione_Segreteria_Single,
            this.partecipazione_All_Single});
            this.invioMailPartecipazioneToolStripMenuItem.Name = "invioMailPartecipazioneToolStripMenuItem";
            this.invioMailPartecipazioneToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.invioMailPartecipazioneToolStripMenuItem.Text = "Invio Mail Partecipazione";
            // 
            // partecipazione_User_Single
            // 
            this.partecipazione_User_Single.Name = "partecipazione_User_Single";
            this.partecipazione_User_Single.Size = new System.Drawing.Size(169, 22);
            this.partecipazione_User_Single.Text = "Solo al Partecipante";
            this.partecipazione_User_Single.Click += new System.EventHandler(this.inviaPartecipationMail_Single_Partecipante_Click);
            // 
            // partecipazione_Segreteria_Single
            // 
            this.partecipazione_Segreteria_Single.Name = "partecipazione_Segreteria_Single";
            this.partecipazione_Segreteria_Single.Size = new System.Drawing.Size(169, 22);
            this.partecipazione_Segreteria_Single.Text = "Solo alla Segreteria";
            this.partecipazione_Segreteria_Single.Click += new System.EventHandler(this.inviaPartecipationMail_Single_Segreteria_Click);
            // 
            // partecipazione_All_Single
            // 
            this.partecipazione_All_Single.Name = "partecipazione_All_Single";
            this.partecipazione_All_Single.Size = new System.Drawing.Size(169, 22);
            this.partecipazione_All_Single.Text = "Ad Entrambi";
            this.partecipazione_All_Single.Click += new System.EventHandler(this.inviaPartecipationMail_Single_Entrambi_Click);
            // 
            // invioMailConfermaToolStripMenuItem
            // 
            this.invioMailConfermaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.annullamento_ConRichiamo_Single,
            this.annullamento_SenzaRichiamo_Single});
            this.invioMailConfermaToolStripMenuItem.Name = "invioMailConfermaToolStripMenuItem";
            this.invioMailConfermaToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.invioMailConfermaToolStripMenuItem.Text = "Invio Mail Annullamento";
            // 
            // annullamento_ConRichiamo_Single
            // 
            this.annullamento_ConRichiamo_Single.Name = "annullamento_ConRichiamo_Single";
            this.annullamento_ConRichiamo_Single.Size = new System.Drawing.Size(212, 22);
            this.annullamento_ConRichiamo_Single.Text = "Con Richiamo Overbooking";
            this.annullamento_ConRichiamo_Single.Click += new System.EventHandler(this.annullamento_ConRichiamo_Multi_Click);
            // 
            // annullamento_SenzaRichiamo_Single
            // 
            this.annullamento_SenzaRichiamo_Single.Name = "annullamento_SenzaRichiamo_Single";
            this.annullamento_SenzaRichiamo_Single.Size = new System.Drawing.Size(212, 22);
            this.annullamento_SenzaRichiamo_Single.Text = "Senza Richiamo Overbooking";
            this.annullamento_SenzaRichiamo_Single.Click += new System.EventHandler(this.annullamento_SenzaRichiamo_Multi_Click);
            // 
            // stampaMailPartecipazioneToolStripMenuItem
            // 
            this.stampaMailPartecipazioneToolStripMenuItem.Name = "stampaMailPartecipazioneToolStripMenuItem";
            this.stampaMailPartecipazioneToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.stampaMailPartecipazioneToolStripMenuItem.Text = "Stampa Mail Partecipazione";
            this.stampaMailPartecipazioneToolStripMenuItem.Click += new System.EventHandler(this.stampaMailPartecipazioneToolStripMenuItem_Click);
            // 
            // presenzeToolStripMenuItem
            // 
            this.presenzeToolStripMenuItem.Name = "presenzeToolStripMenuItem";
            this.presenzeToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.presenzeToolStripMenuItem.Text = "Presenze";
            this.presenzeToolStripMenuItem.Click += new System.EventHandler(this.presenzeToolStripMenuItem_Click);
            // 
            // stampaAttestatoPartecipazioneToolStripMenuItem
            // 
            this.stampaAttestatoPartecipazioneToolStripMenuItem.Name = "stampaAttestatoPartecipazioneToolStripMenuItem";
            this.stampaAttestatoPartecipazioneToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.stampaAttestatoPartecipazioneToolStripMenuItem.Text = "Stampa Attestato Partecipazione";
            this.stampaAttestatoPartecipazioneToolStripMenuItem.Click += new System.EventHandler(this.stampaAttestatoPartecipazioneToolStripMenuItem_Click);
            // 
            // stampaAttestatoToolStripMenuItem
            // 
            this.stampaAttestatoToolStripMenuItem.Name = "stampaAttestatoToolStripMenuItem";
            this.stampaAttestatoToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.stampaAttestatoToolStripMenuItem.Text = "Stampa Attestato";
            this.stampaAttestatoToolStripMenuItem.Click += new System.EventHandler(this.stampaAttestatoToolStripMenuItem_Click);
            // 
            // copiaToolStripMenuItem
            // 
            this.copiaToolStripMenuItem.Name = "copiaToolStripMenuItem";
            this.copiaToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.copiaToolStripMenuItem.Text = "Copia";
            this.copiaToolStripMenuItem.Click += new System.EventHandler(this.copiaToolStripMenuItem_Click);
            // 
            // copiaRigaToolStripMenuItem
            // 
            this.copiaRigaToolStripMenuItem.Name = "copiaRigaToolStripMenuItem";
            this.copiaRigaToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.copiaRigaToolStripMenuItem.Text = "Copia Riga";
            this.copiaRigaToolStripMenuItem.Click += new System.EventHandler(this.copiaRigaToolStripMenuItem_Click);
            // 
            // copiaAlCorsoToolStripMenuItem
            // 
            this.copiaAlCorsoToolStripMenuItem.Name = "copiaAlCorsoToolStripMenuItem";
            this.copiaAlCorsoToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.copiaAlCorsoToolStripMenuItem.Text = "Copia Al Corso";
            this.copiaAlCorsoToolStripMenuItem.Click += new System.EventHandler(this.copiaAlCorsoToolStripMenuItem_Click);
            // 
            // stampaBagdeToolStripMenuItem
            // 
            this.stampaBagdeToolStripMenuItem.Name = "stampaBagdeToolStripMenuItem";
            this.stampaBagdeToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
            this.stampaBagdeToolStripMenuItem.Text = "Stampa Bagde";
            this.stampaBagdeToolStripMenuItem.Click += new System.EventHandler(this.stampaBagdeToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtCognome);
            this.groupBox1.Controls.Add(this.txtCodiceFiscale);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbTipoStatoIscrizione);
            this.groupBox1.Location = new System.Drawing.Point(2, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(888, 63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ricerca avanzata";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(582, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 166;
            this.label3.Text = "Stato:";
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = global::EldaVio.Properties.Resources.search;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.Location = new System.Drawing.Point(854, 33);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(21, 22);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // txtCognome
            // 
            this.txtCognome.Location = new System.Drawing.Point(368, 33);
            this.txtCognome.MaxLength = 128;
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new System.Drawing.Size(195, 21);
            this.txtCognome.TabIndex = 4;
            // 
            // txtCodiceFiscale
            // 
            this.txtCodiceFiscale.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtCodiceFiscale.Location = new System.Drawing.Point(90, 33);
            this.txtCodiceFiscale.MaxLength = 128;
            this.txtCodiceFiscale.Name = "txtCodiceFiscale";
            this.txtCodiceFiscale.Size = new System.Drawing.Size(204, 27);
            this.txtCodiceFiscale.TabIndex = 5;
            this.txtCodiceFiscale.TextChanged += new System.EventHandler(this.txtCodiceFiscale_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Codice Fiscale:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(306, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Cognome:";
            // 
            // cbTipoStatoIscrizione
            // 
            this.cbTipoStatoIscrizione.FormattingEnabled = true;
            this.cbTipoStatoIscrizione.Location = new System.Drawing.Point(626, 34);
            this.cbTipoStatoIscrizione.Name = "cbTipoStatoIscrizione";
            this.cbTipoStatoIscrizione.Size = new System.Drawing.Size(219, 21);
            this.cbTipoStatoIscrizione.TabIndex = 6;
            // 
            // splitContent
            // 
            this.splitContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContent.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContent.Location = new System.Drawing.Point(0, 0);
            this.splitContent.Name = "splitContent";
            this.splitContent.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContent.Panel1
            // 
            this.splitContent.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContent.Panel2
            // 
            this.splitContent.Panel2.Controls.Add(this.lvResult);
            this.splitContent.Panel2.Controls.Add(this.lblTipoStatoIscrizioneEdit);
            this.splitContent.Panel2.Controls.Add(this.cbTipoStatoIscrizioneEdit);
            this.splitContent.Panel2.Controls.Add(this.statusStrip1);
            this.splitContent.Size = new System.Drawing.Size(1067, 573);
            this.splitContent.SplitterDistance = 67;
            this.splitContent.TabIndex = 17;
            // 
            // lvResult
            // 
            this.lvResult.BackColor = System.Drawing.Color.White;
            this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvResult.CanDisableColumns = false;
            this.lvResult.CheckBoxes = true;
            this.lvResult.ContextMenuStrip = this.toolMenu;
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
            this.lvResult.Size = new System.Drawing.Size(1067, 480);
            this.lvResult.TabIndex = 4;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            // 
            // lblTipoStatoIscrizioneEdit
            // 
            this.lblTipoStatoIscrizioneEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTipoStatoIscrizioneEdit.AutoSize = true;
            this.lblTipoStatoIscrizioneEdit.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipoStatoIscrizioneEdit.Location = new System.Drawing.Point(604, 485);
            this.lblTipoStatoIscrizioneEdit.Name = "lblTipoStatoIscrizioneEdit";
            this.lblTipoStatoIscrizioneEdit.Size = new System.Drawing.Size(240, 14);
            this.lblTipoStatoIscrizioneEdit.TabIndex = 167;
            this.lblTipoStatoIscrizioneEdit.Text = "Modifica Stato Iscrizione (selezionati):";
            this.lblTipoStatoIscrizioneEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbTipoStatoIscrizioneEdit
            // 
            this.cbTipoStatoIscrizioneEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTipoStatoIscrizioneEdit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoStatoIscrizioneEdit.FormattingEnabled = true;
            this.cbTipoStatoIscrizioneEdit.Location = new System.Drawing.Point(850, 482);
            this.cbTipoStatoIscrizioneEdit.Name = "cbTipoStatoIscrizioneEdit";
            this.cbTipoStatoIscrizioneEdit.Size = new System.Drawing.Size(199, 21);
            this.cbTipoStatoIscrizioneEdit.TabIndex = 166;
            this.cbTipoStatoIscrizioneEdit.Tag = "42";
            this.cbTipoStatoIscrizioneEdit.SelectedIndexChanged += new System.EventHandler(this.cbTipoStatoIscrizioneEdit_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLAnpsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 480);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1067, 22);
            this.statusStrip1.TabIndex = 44;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LBLAnpsInfo
            // 
            this.LBLAnpsInfo.Name = "LBLAnpsInfo";
            this.LBLAnpsInfo.Size = new System.Drawing.Size(118, 17);
            this.LBLAnpsInfo.Text = "toolStripStatusLabel1";
            // 
            // colId
            // 
            this.colId.Text = "Id";
            this.colId.Width = 0;
            // 
            // colIdCorso
            // 
            this.colIdCorso.Text = "IdCorso";
            this.colIdCorso.Width = 55;
            // 
            // colIdSessioneCorso
            // 
            this.colIdSessioneCorso.Text = "Id Sessione";
            this.colIdSessioneCorso.Width = 74;
            // 
            // colNome
            // 
            this.colNome.Text = "Nome";
            this.colNome.Width = 128;
            // 
            // colCognome
            // 
            this.colCognome.Text = "Cognome";
            this.colCognome.Width = 130;
            // 
            // colCodiceFiscale
            // 
            this.colCodiceFiscale.Text = "Codice Fiscale";
            this.colCodiceFiscale.Width = 137;
            // 
            // colStatoIscrizione
            // 
            this.colStatoIscrizione.Text = "Stato Iscrizione";
            this.colStatoIscrizione.Width = 149;
            // 
            // colDataInserimento
            // 
            this.colDataInserimento.Text = "Data Inserimento";
            this.colDataInserimento.Width = 131;
            // 
            // colIsEcm
            // 
            this.colIsEcm.Text = "Ecm";
            this.colIsEcm.Width = 100;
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
            this.tsbSearch,
            this.toolStripSeparator4,
            this.tsbExit,
            this.toolStripButton1,
            this.tssSelect,
            this.tsbInsert,
            this.toolStripDropDownButton1,
            this.toolStripDropDownButton2,
            this.tsbPrint,
            this.tsbAttestati,
            this.toolStripSeparator1,
            this.tcsckbSelDel,
            this.tsbprintschede});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(1067, 25);
            this.toolBar.TabIndex = 16;
            this.toolBar.Text = "toolContestMenu";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbSearch.Image = global::EldaVio.Properties.Resources.search;
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(55, 22);
            this.tsbSearch.Text = "Cerca";
            this.tsbSearch.ToolTipText = "Ricerca avanzata";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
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
            // toolStripButton1
            // 
            this.toolStripButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(58, 22);
            this.toolStripButton1.Text = "Nuovo";
            this.toolStripButton1.ToolTipText = "Ricerca avanzata";
            this.toolStripButton1.Visible = false;
            // 
            // tsbInsert
            // 
            this.tsbInsert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbInsert.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsert.Image")));
            this.tsbInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsert.Name = "tsbInsert";
            this.tsbInsert.Size = new System.Drawing.Size(68, 22);
            this.tsbInsert.Text = "Aggiungi";
            this.tsbInsert.ToolTipText = "Ricerca avanzata";
            this.tsbInsert.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.invioMailConfermaToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.partecipazione_User_Multi,
            this.partecipazione_Segreteria_Multi,
            this.toolStripMenuItem3,
            this.invioAttestatoToolStripMenuItem,
            this.invioAttestatoDiPartecipazioneToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(87, 22);
            this.toolStripDropDownButton1.Text = "Invio eMail";
            this.toolStripDropDownButton1.ToolTipText = "Invio Mail Partecipazione solo alla Utenza";
            // 
            // invioMailConfermaToolStripMenuItem1
            // 
            this.invioMailConfermaToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.annullamento_ConRichiamo_Multi,
            this.annullamento_SenzaRichiamo_Multi});
            this.invioMailConfermaToolStripMenuItem1.Name = "invioMailConfermaToolStripMenuItem1";
            this.invioMailConfermaToolStripMenuItem1.Size = new System.Drawing.Size(231, 22);
            this.invioMailConfermaToolStripMenuItem1.Text = "Invio Mail Annullamento";
            this.invioMailConfermaToolStripMenuItem1.ToolTipText = "Invio Mail Conferma";
            // 
            // annullamento_ConRichiamo_Multi
            // 
            this.annullamento_ConRichiamo_Multi.Name = "annullamento_ConRichiamo_Multi";
            this.annullamento_ConRichiamo_Multi.Size = new System.Drawing.Size(212, 22);
            this.annullamento_ConRichiamo_Multi.Text = "Con Richiamo Overbooking";
            this.annullamento_ConRichiamo_Multi.Click += new System.EventHandler(this.annullamento_ConRichiamo_Single_Click);
            // 
            // annullamento_SenzaRichiamo_Multi
            // 
            this.annullamento_SenzaRichiamo_Multi.Name = "annullamento_SenzaRichiamo_Multi";
            this.annullamento_SenzaRichiamo_Multi.Size = new System.Drawing.Size(212, 22);
            this.annullamento_SenzaRichiamo_Multi.Text = "Senza Richiamo Overbooking";
            this.annullamento_SenzaRichiamo_Multi.Click += new System.EventHandler(this.annullamento_SenzaRichiamo_Single_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(228, 6);
            // 
            // partecipazione_User_Multi
            // 
            this.partecipazione_User_Multi.Name = "partecipazione_User_Multi";
            this.partecipazione_User_Multi.Size = new System.Drawing.Size(231, 22);
            this.partecipazione_User_Multi.Text = "Invio Mail Pre Iscrizione";
            this.partecipazione_User_Multi.ToolTipText = "Invio Mail Partecipazione ai Partecipanti!";
            this.partecipazione_User_Multi.Click += new System.EventHandler(this.inviaPartecipationMail_Multi_Partecipante_Click);
            // 
            // partecipazione_Segreteria_Multi
            // 
            this.partecipazione_Segreteria_Multi.Name = "partecipazione_Segreteria_Multi";
            this.partecipazione_Segreteria_Multi.Size = new System.Drawing.Size(231, 22);
            this.partecipazione_Segreteria_Multi.Text = "Invio Mail Pre Iscrizione S.O.";
            this.partecipazione_Segreteria_Multi.ToolTipText = "Invio Mail Partecipazione alla Segreteria Organizzativa";
            this.partecipazione_Segreteria_Multi.Click += new System.EventHandler(this.inviaPartecipationMail_Multi_Segreteria_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(228, 6);
            // 
            // invioAttestatoToolStripMenuItem
            // 
            this.invioAttestatoToolStripMenuItem.Name = "invioAttestatoToolStripMenuItem";
            this.invioAttestatoToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.invioAttestatoToolStripMenuItem.Text = "Invio Attestato ECM";
            this.invioAttestatoToolStripMenuItem.ToolTipText = "Invio Attestato ai Partecipanti";
            this.invioAttestatoToolStripMenuItem.Click += new System.EventHandler(this.inviaCertificateMail_Multi_Partecipante_Click);
            // 
            // invioAttestatoDiPartecipazioneToolStripMenuItem
            // 
            this.invioAttestatoDiPartecipazioneToolStripMenuItem.Name = "invioAttestatoDiPartecipazioneToolStripMenuItem";
            this.invioAttestatoDiPartecipazioneToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.invioAttestatoDiPartecipazioneToolStripMenuItem.Text = "Invio Attestato di Partecipazione";
            this.invioAttestatoDiPartecipazioneToolStripMenuItem.Click += new System.EventHandler(this.invioAttestatoDiPartecipazioneToolStripMenuItem_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listaPartecipantiExcelToolStripMenuItem,
            this.listaPartecipantiPerSegreteriaExcelToolStripMenuItem,
            this.listaPartecipantiPerFeredazioneExcelToolStripMenuItem});
            this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            this.toolStripDropDownButton2.Size = new System.Drawing.Size(67, 22);
            this.toolStripDropDownButton2.Text = "Download";
            // 
            // listaPartecipantiExcelToolStripMenuItem
            // 
            this.listaPartecipantiExcelToolStripMenuItem.Name = "listaPartecipantiExcelToolStripMenuItem";
            this.listaPartecipantiExcelToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.listaPartecipantiExcelToolStripMenuItem.Text = "Lista Partecipanti (Excel)";
            this.listaPartecipantiExcelToolStripMenuItem.Click += new System.EventHandler(this.listaPartecipantiExcelToolStripMenuItem_Click);
            // 
            // listaPartecipantiPerSegreteriaExcelToolStripMenuItem
            // 
            this.listaPartecipantiPerSegreteriaExcelToolStripMenuItem.Name = "listaPartecipantiPerSegreteriaExcelToolStripMenuItem";
            this.listaPartecipantiPerSegreteriaExcelToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.listaPartecipantiPerSegreteriaExcelToolStripMenuItem.Text = "Lista Partecipanti per Segreteria (Excel)";
            this.listaPartecipantiPerSegreteriaExcelToolStripMenuItem.Click += new System.EventHandler(this.listaPartecipantiPerSegreteriaExcelToolStripMenuItem_Click);
            // 
            // listaPartecipantiPerFeredazioneExcelToolStripMenuItem
            // 
            this.listaPartecipantiPerFeredazioneExcelToolStripMenuItem.Name = "listaPartecipantiPerFeredazioneExcelToolStripMenuItem";
            this.listaPartecipantiPerFeredazioneExcelToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            this.listaPartecipantiPerFeredazioneExcelToolStripMenuItem.Text = "Lista Partecipanti per Federazione (Excel)";
            this.listaPartecipantiPerFeredazioneExcelToolStripMenuItem.Click += new System.EventHandler(this.listaPartecipantiPerFeredazioneExcelToolStripMenuItem_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = global::EldaVio.Properties.Resources.print;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(23, 22);
            this.tsbPrint.Text = "Stampa";
            this.tsbPrint.ToolTipText = "Stampa Partecipanti";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbAttestati
            // 
            this.tsbAttestati.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAttestati.Image = global::EldaVio.Properties.Resources.Attachment_Image;
            this.tsbAttestati.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAttestati.Name = "tsbAttestati";
            this.tsbAttestati.Size = new System.Drawing.Size(23, 22);
            this.tsbAttestati.Text = "Invia Attestati";
            this.tsbAttestati.Click += new System.EventHandler(this.tsbAttestati_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tcsckbSelDel
            // 
            this.tcsckbSelDel.Checked = false;
            this.tcsckbSelDel.Name = "tcsckbSelDel";
            this.tcsckbSelDel.Size = new System.Drawing.Size(157, 22);
            this.tcsckbSelDel.Text = "Seleziona/Deseleziona Tutti";
            this.tcsckbSelDel.CheckedChanged += new System.EventHandler(this.chkSelDel_CheckedChanged);
            // 
            // tsbprintschede
            // 
            this.tsbprintschede.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbprintschede.Image = global::EldaVio.Properties.Resources.print;
            this.tsbprintschede.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbprintschede.Name = "tsbprintschede";
            this.tsbprintschede.Size = new System.Drawing.Size(23, 22);
            this.tsbprintschede.Text = "Schede anagrafiche";
            this.tsbprintschede.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbprintschede.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // chkNotification
            // 
            this.chkNotification.AutoSize = true;
            this.chkNotification.Checked = true;
            this.chkNotification.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNotification.Location = new System.Drawing.Point(488, 2);
            this.chkNotification.Name = "chkNotification";
            this.chkNotification.Size = new System.Drawing.Size(139, 17);
            this.chkNotification.TabIndex = 18;
            this.chkNotification.Text = "Notifica Avvenuto Invio";
            this.chkNotification.UseVisualStyleBackColor = true;
            // 
            // FormANPBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1067, 573);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.chkNotification);
            this.Controls.Add(this.splitContent);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 400);
            this.Name = "FormANPBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione Partecipanti";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormANPBrowser_Load);
            this.toolMenu.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContent.Panel1.ResumeLayout(false);
            this.splitContent.Panel2.ResumeLayout(false);
            this.splitContent.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContent)).EndInit();
            this.splitContent.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        System.Windows.Forms.ContextMenuStrip toolMenu;
        private System.Windows.Forms.ToolStripMenuItem gestionePartecipanteToolStripMenuItem;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContent;
        private System.Windows.Forms.ToolStripSeparator tssSelect;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.TextBox txtCodiceFiscale;
        private System.Windows.Forms.TextBox txtCognome;
        private System.Windows.Forms.ComboBox cbTipoStatoIscrizione;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem invioMailPartecipazioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partecipazione_User_Single;
        private System.Windows.Forms.ToolStripMenuItem partecipazione_Segreteria_Single;
        private System.Windows.Forms.ToolStripMenuItem partecipazione_All_Single;
        private System.Windows.Forms.ToolStripMenuItem invioMailConfermaToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbInsert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem stampaMailPartecipazioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem invioMailConfermaToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem partecipazione_User_Multi;
        private System.Windows.Forms.ToolStripMenuItem partecipazione_Segreteria_Multi;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem invioAttestatoToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private TCS.Desk.UI.Controls.TCSListView lvResult;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colIdCorso;
        private System.Windows.Forms.ColumnHeader colIdSessioneCorso;
        private System.Windows.Forms.ColumnHeader colNome;
        private System.Windows.Forms.ColumnHeader colCognome;
        private System.Windows.Forms.ColumnHeader colCodiceFiscale;
        private System.Windows.Forms.ColumnHeader colStatoIscrizione;
        private System.Windows.Forms.ColumnHeader colDataInserimento;
        private System.Windows.Forms.ColumnHeader colIsEcm;
        private System.Windows.Forms.ToolStripMenuItem annullamento_ConRichiamo_Single;
        private System.Windows.Forms.ToolStripMenuItem annullamento_SenzaRichiamo_Single;
        private System.Windows.Forms.ToolStripMenuItem annullamento_ConRichiamo_Multi;
        private System.Windows.Forms.ToolStripMenuItem annullamento_SenzaRichiamo_Multi;
        private System.Windows.Forms.ToolStripMenuItem stampaAttestatoToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
        private System.Windows.Forms.ToolStripMenuItem listaPartecipantiExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listaPartecipantiPerFeredazioneExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listaPartecipantiPerSegreteriaExcelToolStripMenuItem;
        private System.Windows.Forms.Label lblTipoStatoIscrizioneEdit;
        private System.Windows.Forms.ComboBox cbTipoStatoIscrizioneEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel LBLAnpsInfo;
        private TCS.Desk.UI.Controls.ToolStripHost.TCSToolStripCheckBox tcsckbSelDel;
        private System.Windows.Forms.ToolStripMenuItem copiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copiaRigaToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkNotification;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem copiaAlCorsoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem presenzeToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbAttestati;
        private System.Windows.Forms.ToolStripMenuItem invioAttestatoDiPartecipazioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbprintschede;
        private System.Windows.Forms.ToolStripMenuItem stampaBagdeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stampaAttestatoPartecipazioneToolStripMenuItem;
    }
}
