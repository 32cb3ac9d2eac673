namespace EldaVio
{
    partial class FormSO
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSO));
            this.toolMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.entrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSelect = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbProvider = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtDataFine = new System.Windows.Forms.DateTimePicker();
            this.dtDataInizio = new System.Windows.Forms.DateTimePicker();
            this.cbTipoEvento = new System.Windows.Forms.ComboBox();
            this.cbStatoCorso = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtTitolo = new System.Windows.Forms.TextBox();
            this.txtSede = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContent = new System.Windows.Forms.SplitContainer();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LBLAnpsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colTitolo = new System.Windows.Forms.ColumnHeader();
            this.colSede = new System.Windows.Forms.ColumnHeader();
            this.colCrediti = new System.Windows.Forms.ColumnHeader();
            this.colTipoStato = new System.Windows.Forms.ColumnHeader();
            this.colTipoEvento = new System.Windows.Forms.ColumnHeader();
            this.colDataInizio = new System.Windows.Forms.ColumnHeader();
            this.colDataFine = new System.Windows.Forms.ColumnHeader();
            this.colDichiarazioneAssenzaFinanziamenti = new System.Windows.Forms.ColumnHeader();
            this.colDichiarazioneAssenzaConflittoInteresse = new System.Windows.Forms.ColumnHeader();
            this.colRegolamento = new System.Windows.Forms.ColumnHeader();
            this.colProgramma = new System.Windows.Forms.ColumnHeader();
            this.colBrochure = new System.Windows.Forms.ColumnHeader();
            this.colSchedaIscrizione = new System.Windows.Forms.ColumnHeader();
            this.tssSelect = new System.Windows.Forms.ToolStripSeparator();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbPartecipanti = new System.Windows.Forms.ToolStripButton();
            this.tsbSelezionaPerCopia = new System.Windows.Forms.ToolStripButton();
            this.toolMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.entrateToolStripMenuItem});
            this.toolMenu.Name = "toolMenu";
            this.toolMenu.Size = new System.Drawing.Size(111, 26);
            // 
            // entrateToolStripMenuItem
            // 
            this.entrateToolStripMenuItem.Name = "entrateToolStripMenuItem";
            this.entrateToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.entrateToolStripMenuItem.Text = "Entrate";
            this.entrateToolStripMenuItem.Click += new System.EventHandler(this.entrateToolStripMenuItem_Click);
            // 
            // cmsSelect
            // 
            this.cmsSelect.Name = "cmsSelect";
            this.cmsSelect.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbProvider);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtDataFine);
            this.groupBox1.Controls.Add(this.dtDataInizio);
            this.groupBox1.Controls.Add(this.cbTipoEvento);
            this.groupBox1.Controls.Add(this.cbStatoCorso);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtTitolo);
            this.groupBox1.Controls.Add(this.txtSede);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(936, 77);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ricerca avanzata";
            this.groupBox1.Visible = false;
            // 
            // cbProvider
            // 
            this.cbProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProvider.FormattingEnabled = true;
            this.cbProvider.Location = new System.Drawing.Point(369, 43);
            this.cbProvider.Name = "cbProvider";
            this.cbProvider.Size = new System.Drawing.Size(243, 21);
            this.cbProvider.TabIndex = 26;
            this.cbProvider.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(295, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "Provider:";
            this.label7.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(612, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Data Inizio dal:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(612, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Data Fine al:";
            // 
            // dtDataFine
            // 
            this.dtDataFine.Location = new System.Drawing.Point(693, 48);
            this.dtDataFine.Name = "dtDataFine";
            this.dtDataFine.Size = new System.Drawing.Size(178, 21);
            this.dtDataFine.TabIndex = 22;
            this.dtDataFine.Value = new System.DateTime(2013, 3, 14, 17, 57, 20, 0);
            // 
            // dtDataInizio
            // 
            this.dtDataInizio.Location = new System.Drawing.Point(693, 17);
            this.dtDataInizio.Name = "dtDataInizio";
            this.dtDataInizio.Size = new System.Drawing.Size(178, 21);
            this.dtDataInizio.TabIndex = 21;
            this.dtDataInizio.Value = new System.DateTime(2013, 3, 14, 17, 57, 20, 0);
            // 
            // cbTipoEvento
            // 
            this.cbTipoEvento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoEvento.FormattingEnabled = true;
            this.cbTipoEvento.Location = new System.Drawing.Point(369, 67);
            this.cbTipoEvento.Name = "cbTipoEvento";
            this.cbTipoEvento.Size = new System.Drawing.Size(243, 21);
            this.cbTipoEvento.TabIndex = 20;
            this.cbTipoEvento.Visible = false;
            // 
            // cbStatoCorso
            // 
            this.cbStatoCorso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatoCorso.FormattingEnabled = true;
            this.cbStatoCorso.Location = new System.Drawing.Point(86, 45);
            this.cbStatoCorso.Name = "cbStatoCorso";
            this.cbStatoCorso.Size = new System.Drawing.Size(197, 21);
            this.cbStatoCorso.TabIndex = 19;
            this.cbStatoCorso.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Stato Corso:";
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(295, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Tipo Evento:";
            this.label3.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackgroundImage = global::EldaVio.Properties.Resources.search;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.Location = new System.Drawing.Point(890, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(21, 22);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtTitolo
            // 
            this.txtTitolo.Location = new System.Drawing.Point(55, 17);
            this.txtTitolo.MaxLength = 128;
            this.txtTitolo.Name = "txtTitolo";
            this.txtTitolo.Size = new System.Drawing.Size(228, 21);
            this.txtTitolo.TabIndex = 4;
            this.txtTitolo.Visible = false;
            // 
            // txtSede
            // 
            this.txtSede.Location = new System.Drawing.Point(330, 18);
            this.txtSede.MaxLength = 128;
            this.txtSede.Name = "txtSede";
            this.txtSede.Size = new System.Drawing.Size(228, 21);
            this.txtSede.TabIndex = 5;
            this.txtSede.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(289, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sede:";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Titolo:";
            this.label2.Visible = false;
            // 
            // splitContent
            // 
            this.splitContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContent.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContent.IsSplitterFixed = true;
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
            this.splitContent.Panel2.Controls.Add(this.statusStrip1);
            this.splitContent.Size = new System.Drawing.Size(942, 573);
            this.splitContent.SplitterDistance = 82;
            this.splitContent.TabIndex = 17;
            // 
            // lvResult
            // 
            this.lvResult.BackColor = System.Drawing.Color.White;
            this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvResult.CanDisableColumns = false;
            this.lvResult.ContextMenuStrip = this.toolMenu;
            this.lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResult.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lvResult.Size = new System.Drawing.Size(942, 465);
            this.lvResult.TabIndex = 3;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.lvResult.SelectedIndexChanged += new System.EventHandler(this.lvResult_SelectedIndexChanged);
            this.lvResult.DoubleClick += new System.EventHandler(this.lvResult_DoubleClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLAnpsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 465);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(942, 22);
            this.statusStrip1.TabIndex = 45;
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
            this.colId.Width = 42;
            // 
            // colTitolo
            // 
            this.colTitolo.Text = "Titolo";
            this.colTitolo.Width = 526;
            // 
            // colSede
            // 
            this.colSede.Text = "Sede";
            this.colSede.Width = 119;
            // 
            // colCrediti
            // 
            this.colCrediti.Text = "Crediti";
            this.colCrediti.Width = 52;
            // 
            // colTipoStato
            // 
            this.colTipoStato.Text = "Stato Corso";
            this.colTipoStato.Width = 96;
            // 
            // colTipoEvento
            // 
            this.colTipoEvento.Text = "Tipo Evento";
            this.colTipoEvento.Width = 120;
            // 
            // colDataInizio
            // 
            this.colDataInizio.Text = "Data Inizio";
            this.colDataInizio.Width = 65;
            // 
            // colDataFine
            // 
            this.colDataFine.Text = "DataFine";
            // 
            // colDichiarazioneAssenzaFinanziamenti
            // 
            this.colDichiarazioneAssenzaFinanziamenti.Text = "Dichiarazione Assenza Finanziamenti";
            // 
            // colDichiarazioneAssenzaConflittoInteresse
            // 
            this.colDichiarazioneAssenzaConflittoInteresse.Text = "Dichiarazione Assenza Conflitto Interesse";
            this.colDichiarazioneAssenzaConflittoInteresse.Width = 40;
            // 
            // colRegolamento
            // 
            this.colRegolamento.Text = "Regolamento";
            this.colRegolamento.Width = 74;
            // 
            // colProgramma
            // 
            this.colProgramma.Text = "Programma";
            // 
            // colBrochure
            // 
            this.colBrochure.Text = "Brochure";
            this.colBrochure.Width = 38;
            // 
            // colSchedaIscrizione
            // 
            this.colSchedaIscrizione.Text = "Scheda Iscrizione";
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
            this.toolStripSeparator13,
            this.tsbSearch,
            this.tsbExit,
            this.tssSelect,
            this.tsbPartecipanti,
            this.tsbSelezionaPerCopia});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(942, 25);
            this.toolBar.TabIndex = 16;
            this.toolBar.Text = "toolContestMenu";
            this.toolBar.Visible = false;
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
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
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
            // tsbPartecipanti
            // 
            this.tsbPartecipanti.Image = global::EldaVio.Properties.Resources.user_multi;
            this.tsbPartecipanti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPartecipanti.Name = "tsbPartecipanti";
            this.tsbPartecipanti.Size = new System.Drawing.Size(84, 22);
            this.tsbPartecipanti.Text = "Partecipanti";
            this.tsbPartecipanti.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbPartecipanti.Click += new System.EventHandler(this.partecipantiToolStripMenuItem_Click2);
            // 
            // tsbSelezionaPerCopia
            // 
            this.tsbSelezionaPerCopia.Image = global::EldaVio.Properties.Resources.cmbSelect_Image;
            this.tsbSelezionaPerCopia.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSelezionaPerCopia.Name = "tsbSelezionaPerCopia";
            this.tsbSelezionaPerCopia.Size = new System.Drawing.Size(126, 22);
            this.tsbSelezionaPerCopia.Text = "Seleziona pe la copia";
            this.tsbSelezionaPerCopia.Visible = false;
            this.tsbSelezionaPerCopia.Click += new System.EventHandler(this.tsbSelezionaPerCopia_Click);
            // 
            // FormSO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 573);
            this.Controls.Add(this.splitContent);
            this.Controls.Add(this.toolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(950, 400);
            this.Name = "FormSO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visualizzatore Corsi";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.toolMenu.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContent.Panel1.ResumeLayout(false);
            this.splitContent.Panel2.ResumeLayout(false);
            this.splitContent.Panel2.PerformLayout();
            this.splitContent.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip toolMenu;
        private System.Windows.Forms.ToolStripSeparator cmsSelect;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContent;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colCrediti;
        private System.Windows.Forms.ColumnHeader colRegolamento;
        private System.Windows.Forms.ToolStripSeparator tssSelect;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton tsbInsert;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ColumnHeader colTipoStato;
        private System.Windows.Forms.ColumnHeader colTitolo;
        private System.Windows.Forms.ColumnHeader colSede;
        private System.Windows.Forms.ColumnHeader colDataInizio;
        private System.Windows.Forms.ColumnHeader colDataFine;
        private System.Windows.Forms.ColumnHeader colDichiarazioneAssenzaFinanziamenti;
        private System.Windows.Forms.ColumnHeader colDichiarazioneAssenzaConflittoInteresse;
        private System.Windows.Forms.TextBox txtSede;
        private System.Windows.Forms.TextBox txtTitolo;
        private System.Windows.Forms.ComboBox cbTipoEvento;
        private System.Windows.Forms.ComboBox cbStatoCorso;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtDataFine;
        private System.Windows.Forms.DateTimePicker dtDataInizio;
        private System.Windows.Forms.ColumnHeader colProgramma;
        private System.Windows.Forms.ColumnHeader colBrochure;
        private System.Windows.Forms.ColumnHeader colSchedaIscrizione;
        private System.Windows.Forms.ColumnHeader colTipoEvento;
        private System.Windows.Forms.GroupBox groupBox1;
        private TCS.Desk.UI.Controls.TCSListView lvResult;
        private System.Windows.Forms.ToolStripButton tsbPartecipanti;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel LBLAnpsInfo;
        private System.Windows.Forms.ToolStripMenuItem entrateToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbSelezionaPerCopia;
        private System.Windows.Forms.ComboBox cbProvider;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
