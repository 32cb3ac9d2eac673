namespace EldaVio
{
    partial class FormDirigenti
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDirigenti));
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
            this.btnPubblica = new System.Windows.Forms.Button();
            this.btnAttach = new System.Windows.Forms.Button();
            this.buttonOkSave = new System.Windows.Forms.Button();
            this.btnOnSitePreview = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label6 = new System.Windows.Forms.Label();
            this.tbNoteCompenso = new System.Windows.Forms.TextBox();
            this.DtCaricato = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgAllegati = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCompetenza = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCompensiAltriIncarichi = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCompensialtrecariche = new System.Windows.Forms.TextBox();
            this.dtFineIncarico = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtAmmontareEm = new System.Windows.Forms.TextBox();
            this.txtImportiViaggi = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAltreCariche = new System.Windows.Forms.TextBox();
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.lblNode = new System.Windows.Forms.Label();
            this.dtIns = new System.Windows.Forms.DateTimePicker();
            this.txtIncarico = new System.Windows.Forms.TextBox();
            this.txtCompensoVariabile = new System.Windows.Forms.TextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.cbTypeCode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.txtCompensoFisso = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAltriincarichi = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtCup = new System.Windows.Forms.TextBox();
            this.txtCig = new System.Windows.Forms.TextBox();
            this.btnCessato = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllegati)).BeginInit();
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
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(831, 78);
            this.splitContainer1.SplitterDistance = 33;
            this.splitContainer1.TabIndex = 75;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCessato);
            this.panel1.Controls.Add(this.btnPubblica);
            this.panel1.Controls.Add(this.btnAttach);
            this.panel1.Controls.Add(this.buttonOkSave);
            this.panel1.Controls.Add(this.btnOnSitePreview);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(831, 40);
            this.panel1.TabIndex = 37;
            // 
            // btnPubblica
            // 
            this.btnPubblica.Enabled = false;
            this.btnPubblica.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPubblica.Image = ((System.Drawing.Image)(resources.GetObject("btnPubblica.Image")));
            this.btnPubblica.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPubblica.Location = new System.Drawing.Point(115, 8);
            this.btnPubblica.Name = "btnPubblica";
            this.btnPubblica.Size = new System.Drawing.Size(106, 24);
            this.btnPubblica.TabIndex = 32;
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
            this.btnAttach.Location = new System.Drawing.Point(499, 8);
            this.btnAttach.Name = "btnAttach";
            this.btnAttach.Size = new System.Drawing.Size(106, 24);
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
            this.buttonOkSave.Location = new System.Drawing.Point(611, 8);
            this.buttonOkSave.Name = "buttonOkSave";
            this.buttonOkSave.Size = new System.Drawing.Size(106, 24);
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
            this.btnOnSitePreview.Location = new System.Drawing.Point(13, 8);
            this.btnOnSitePreview.Name = "btnOnSitePreview";
            this.btnOnSitePreview.Size = new System.Drawing.Size(96, 24);
            this.btnOnSitePreview.TabIndex = 14;
            this.btnOnSitePreview.Text = "Anteprima";
            this.btnOnSitePreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOnSitePreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOnSitePreview.UseVisualStyleBackColor = true;
            this.btnOnSitePreview.Click += new System.EventHandler(this.btnOnSitePreview_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(831, 2);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.Location = new System.Drawing.Point(723, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(105, 24);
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
            this.buttonOk.Location = new System.Drawing.Point(227, 8);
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
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.label6);
            this.splitContainer2.Panel1.Controls.Add(this.tbNoteCompenso);
            this.splitContainer2.Panel1.Controls.Add(this.DtCaricato);
            this.splitContainer2.Panel1.Controls.Add(this.label4);
            this.splitContainer2.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.txtCompetenza);
            this.splitContainer2.Panel1.Controls.Add(this.label12);
            this.splitContainer2.Panel1.Controls.Add(this.txtCompensiAltriIncarichi);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel1.Controls.Add(this.txtCompensialtrecariche);
            this.splitContainer2.Panel1.Controls.Add(this.dtFineIncarico);
            this.splitContainer2.Panel1.Controls.Add(this.label23);
            this.splitContainer2.Panel1.Controls.Add(this.label25);
            this.splitContainer2.Panel1.Controls.Add(this.txtAmmontareEm);
            this.splitContainer2.Panel1.Controls.Add(this.txtImportiViaggi);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.txtAltreCariche);
            this.splitContainer2.Panel1.Controls.Add(this.txtCognome);
            this.splitContainer2.Panel1.Controls.Add(this.lblNode);
            this.splitContainer2.Panel1.Controls.Add(this.dtIns);
            this.splitContainer2.Panel1.Controls.Add(this.txtIncarico);
            this.splitContainer2.Panel1.Controls.Add(this.txtCompensoVariabile);
            this.splitContainer2.Panel1.Controls.Add(this.lblId);
            this.splitContainer2.Panel1.Controls.Add(this.cbTypeCode);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this.txtNome);
            this.splitContainer2.Panel1.Controls.Add(this.txtCompensoFisso);
            this.splitContainer2.Panel1.Controls.Add(this.label11);
            this.splitContainer2.Panel1.Controls.Add(this.label14);
            this.splitContainer2.Panel1.Controls.Add(this.txtAltriincarichi);
            this.splitContainer2.Panel1.Controls.Add(this.label15);
            this.splitContainer2.Panel1.Controls.Add(this.label17);
            this.splitContainer2.Panel1.Controls.Add(this.label18);
            this.splitContainer2.Panel1.Controls.Add(this.label19);
            this.splitContainer2.Panel1.Controls.Add(this.label21);
            this.splitContainer2.Panel1.Controls.Add(this.label24);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Size = new System.Drawing.Size(831, 590);
            this.splitContainer2.SplitterDistance = 508;
            this.splitContainer2.TabIndex = 73;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 223);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 17);
            this.label6.TabIndex = 127;
            this.label6.Text = "Note Compenso :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbNoteCompenso
            // 
            this.tbNoteCompenso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNoteCompenso.Location = new System.Drawing.Point(125, 221);
            this.tbNoteCompenso.MaxLength = 1024;
            this.tbNoteCompenso.Multiline = true;
            this.tbNoteCompenso.Name = "tbNoteCompenso";
            this.tbNoteCompenso.Size = new System.Drawing.Size(700, 22);
            this.tbNoteCompenso.TabIndex = 126;
            // 
            // DtCaricato
            // 
            this.DtCaricato.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.DtCaricato.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.DtCaricato.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DtCaricato.Location = new System.Drawing.Point(479, 11);
            this.DtCaricato.Name = "DtCaricato";
            this.DtCaricato.Size = new System.Drawing.Size(126, 24);
            this.DtCaricato.TabIndex = 119;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(420, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 17);
            this.label4.TabIndex = 118;
            this.label4.Text = "Caricato il:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgAllegati);
            this.groupBox3.Location = new System.Drawing.Point(16, 380);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(806, 127);
            this.groupBox3.TabIndex = 116;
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
            this.dgAllegati.Size = new System.Drawing.Size(792, 99);
            this.dgAllegati.TabIndex = 0;
            this.dgAllegati.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAllegati_CellClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 17);
            this.label2.TabIndex = 102;
            this.label2.Text = "Competenza :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCompetenza
            // 
            this.txtCompetenza.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompetenza.Location = new System.Drawing.Point(106, 48);
            this.txtCompetenza.MaxLength = 1024;
            this.txtCompetenza.Multiline = true;
            this.txtCompetenza.Name = "txtCompetenza";
            this.txtCompetenza.Size = new System.Drawing.Size(716, 22);
            this.txtCompetenza.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(396, 308);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(154, 17);
            this.label12.TabIndex = 100;
            this.label12.Text = "Compensi altri incarichi :";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCompensiAltriIncarichi
            // 
            this.txtCompensiAltriIncarichi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompensiAltriIncarichi.Location = new System.Drawing.Point(556, 306);
            this.txtCompensiAltriIncarichi.MaxLength = 1024;
            this.txtCompensiAltriIncarichi.Multiline = true;
            this.txtCompensiAltriIncarichi.Name = "txtCompensiAltriIncarichi";
            this.txtCompensiAltriIncarichi.Size = new System.Drawing.Size(268, 22);
            this.txtCompensiAltriIncarichi.TabIndex = 11;
            this.txtCompensiAltriIncarichi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCompensiAltriIncarichi.Leave += new System.EventHandler(this.txtCompensiAltriIncarichi_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 308);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 17);
            this.label1.TabIndex = 98;
            this.label1.Text = "Compensi altre cariche :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCompensialtrecariche
            // 
            this.txtCompensialtrecariche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompensialtrecariche.Location = new System.Drawing.Point(164, 306);
            this.txtCompensialtrecariche.MaxLength = 1024;
            this.txtCompensialtrecariche.Multiline = true;
            this.txtCompensialtrecariche.Name = "txtCompensialtrecariche";
            this.txtCompensialtrecariche.Size = new System.Drawing.Size(226, 22);
            this.txtCompensialtrecariche.TabIndex = 10;
            this.txtCompensialtrecariche.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCompensialtrecariche.Leave += new System.EventHandler(this.txtCompensialtrecariche_Leave);
            // 
            // dtFineIncarico
            // 
            this.dtFineIncarico.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtFineIncarico.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtFineIncarico.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFineIncarico.Location = new System.Drawing.Point(106, 166);
            this.dtFineIncarico.Name = "dtFineIncarico";
            this.dtFineIncarico.Size = new System.Drawing.Size(129, 24);
            this.dtFineIncarico.TabIndex = 5;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(4, 168);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(121, 17);
            this.label23.TabIndex = 96;
            this.label23.Text = "Data fine incarico :";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(439, 334);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(147, 43);
            this.label25.TabIndex = 94;
            this.label25.Text = "Ammontare complessivo degli emolumenti percepiti a carico della finanza pubblica";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAmmontareEm
            // 
            this.txtAmmontareEm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmmontareEm.Location = new System.Drawing.Point(592, 347);
            this.txtAmmontareEm.MaxLength = 1024;
            this.txtAmmontareEm.Multiline = true;
            this.txtAmmontareEm.Name = "txtAmmontareEm";
            this.txtAmmontareEm.Size = new System.Drawing.Size(231, 22);
            this.txtAmmontareEm.TabIndex = 13;
            this.txtAmmontareEm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmmontareEm.Leave += new System.EventHandler(this.txtAmmontareEm_Leave);
            // 
            // txtImportiViaggi
            // 
            this.txtImportiViaggi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtImportiViaggi.Location = new System.Drawing.Point(105, 347);
            this.txtImportiViaggi.MaxLength = 1024;
            this.txtImportiViaggi.Multiline = true;
            this.txtImportiViaggi.Name = "txtImportiViaggi";
            this.txtImportiViaggi.Size = new System.Drawing.Size(329, 22);
            this.txtImportiViaggi.TabIndex = 12;
            this.txtImportiViaggi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtImportiViaggi.Leave += new System.EventHandler(this.txtImportiViaggi_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 248);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 17);
            this.label5.TabIndex = 86;
            this.label5.Text = "Dati altre cariche :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAltreCariche
            // 
            this.txtAltreCariche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAltreCariche.Location = new System.Drawing.Point(125, 246);
            this.txtAltreCariche.MaxLength = 1024;
            this.txtAltreCariche.Multiline = true;
            this.txtAltreCariche.Name = "txtAltreCariche";
            this.txtAltreCariche.Size = new System.Drawing.Size(699, 22);
            this.txtAltreCariche.TabIndex = 8;
            // 
            // txtCognome
            // 
            this.txtCognome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCognome.Location = new System.Drawing.Point(106, 107);
            this.txtCognome.MaxLength = 1024;
            this.txtCognome.Multiline = true;
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new System.Drawing.Size(716, 22);
            this.txtCognome.TabIndex = 3;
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
            this.dtIns.Location = new System.Drawing.Point(694, 11);
            this.dtIns.Name = "dtIns";
            this.dtIns.Size = new System.Drawing.Size(126, 24);
            this.dtIns.TabIndex = 1;
            // 
            // txtIncarico
            // 
            this.txtIncarico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIncarico.Location = new System.Drawing.Point(106, 138);
            this.txtIncarico.MaxLength = 256;
            this.txtIncarico.Multiline = true;
            this.txtIncarico.Name = "txtIncarico";
            this.txtIncarico.Size = new System.Drawing.Size(716, 22);
            this.txtIncarico.TabIndex = 4;
            // 
            // txtCompensoVariabile
            // 
            this.txtCompensoVariabile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompensoVariabile.Location = new System.Drawing.Point(568, 195);
            this.txtCompensoVariabile.MaxLength = 1024;
            this.txtCompensoVariabile.Multiline = true;
            this.txtCompensoVariabile.Name = "txtCompensoVariabile";
            this.txtCompensoVariabile.Size = new System.Drawing.Size(256, 22);
            this.txtCompensoVariabile.TabIndex = 7;
            this.txtCompensoVariabile.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCompensoVariabile.Leave += new System.EventHandler(this.txtCompensoVariabile_Leave);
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
            this.cbTypeCode.Size = new System.Drawing.Size(197, 25);
            this.cbTypeCode.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 17);
            this.label3.TabIndex = 39;
            this.label3.Text = "Nome :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNome
            // 
            this.txtNome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNome.Location = new System.Drawing.Point(106, 77);
            this.txtNome.MaxLength = 1024;
            this.txtNome.Multiline = true;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(716, 22);
            this.txtNome.TabIndex = 2;
            // 
            // txtCompensoFisso
            // 
            this.txtCompensoFisso.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCompensoFisso.Location = new System.Drawing.Point(125, 195);
            this.txtCompensoFisso.MaxLength = 1024;
            this.txtCompensoFisso.Multiline = true;
            this.txtCompensoFisso.Name = "txtCompensoFisso";
            this.txtCompensoFisso.Size = new System.Drawing.Size(310, 22);
            this.txtCompensoFisso.TabIndex = 6;
            this.txtCompensoFisso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCompensoFisso.Leave += new System.EventHandler(this.txtCompensoFisso_Leave);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(2, 334);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 43);
            this.label11.TabIndex = 92;
            this.label11.Text = "Importi di viaggi di servizi e di missioni :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 267);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 17);
            this.label14.TabIndex = 86;
            this.label14.Text = "Altri incarichi :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAltriincarichi
            // 
            this.txtAltriincarichi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAltriincarichi.Location = new System.Drawing.Point(105, 274);
            this.txtAltriincarichi.MaxLength = 1024;
            this.txtAltriincarichi.Multiline = true;
            this.txtAltriincarichi.Name = "txtAltriincarichi";
            this.txtAltriincarichi.Size = new System.Drawing.Size(719, 22);
            this.txtAltriincarichi.TabIndex = 9;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 107);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 17);
            this.label15.TabIndex = 84;
            this.label15.Text = "Cognome :";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(621, 14);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(84, 17);
            this.label17.TabIndex = 81;
            this.label17.Text = "Pubblicato il:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(440, 197);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(135, 17);
            this.label18.TabIndex = 78;
            this.label18.Text = "Compenso Variabile :";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(58, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(51, 17);
            this.label19.TabIndex = 71;
            this.label19.Text = "Tipo* :";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(4, 140);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(65, 17);
            this.label21.TabIndex = 54;
            this.label21.Text = "Incarico :";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 197);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(116, 17);
            this.label24.TabIndex = 74;
            this.label24.Text = "Compenso Fisso :";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // txtCup
            // 
            this.txtCup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCup.Location = new System.Drawing.Point(526, 92);
            this.txtCup.MaxLength = 1024;
            this.txtCup.Multiline = true;
            this.txtCup.Name = "txtCup";
            this.txtCup.Size = new System.Drawing.Size(296, 22);
            this.txtCup.TabIndex = 77;
            this.txtCup.Visible = false;
            // 
            // txtCig
            // 
            this.txtCig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCig.Location = new System.Drawing.Point(106, 93);
            this.txtCig.MaxLength = 1024;
            this.txtCig.Multiline = true;
            this.txtCig.Name = "txtCig";
            this.txtCig.Size = new System.Drawing.Size(311, 22);
            this.txtCig.TabIndex = 72;
            this.txtCig.Visible = false;
            // 
            // btnCessato
            // 
            this.btnCessato.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCessato.Image = ((System.Drawing.Image)(resources.GetObject("btnCessato.Image")));
            this.btnCessato.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCessato.Location = new System.Drawing.Point(313, 8);
            this.btnCessato.Name = "btnCessato";
            this.btnCessato.Size = new System.Drawing.Size(175, 24);
            this.btnCessato.TabIndex = 33;
            this.btnCessato.Text = "Cessato dall'incaico";
            this.btnCessato.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCessato.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCessato.UseVisualStyleBackColor = true;
            this.btnCessato.Click += new System.EventHandler(this.btnCessato_Click);
            // 
            // FormDirigenti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 590);
            this.Controls.Add(this.splitContainer2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormDirigenti";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione Schede Dirigenti";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDirigenti_FormClosing);
            this.Load += new System.EventHandler(this.FormDirigenti_Load);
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
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAllegati)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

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
        private System.Windows.Forms.TextBox txtCup;
        private System.Windows.Forms.TextBox txtCig;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtAltreCariche;
        private System.Windows.Forms.TextBox txtCognome;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.DateTimePicker dtIns;
        private System.Windows.Forms.TextBox txtIncarico;
        private System.Windows.Forms.TextBox txtCompensoVariabile;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.ComboBox cbTypeCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.TextBox txtCompensoFisso;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAttach;
        private System.Windows.Forms.Button buttonOkSave;
        private System.Windows.Forms.Button btnOnSitePreview;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtCompensiAltriIncarichi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCompensialtrecariche;
        private System.Windows.Forms.DateTimePicker dtFineIncarico;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtAmmontareEm;
        private System.Windows.Forms.TextBox txtImportiViaggi;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtAltriincarichi;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnPubblica;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCompetenza;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgAllegati;
        private System.Windows.Forms.DateTimePicker DtCaricato;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbNoteCompenso;
        private System.Windows.Forms.Button btnCessato;
    }
}
