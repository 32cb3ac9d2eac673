namespace EldaVio
{
    partial class FormMessageSpoolerBrowser
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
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

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMessageSpoolerBrowser));
            this.toolMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmbInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.copiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copiaRigaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSelect = new System.Windows.Forms.ToolStripSeparator();
            this.cmbSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.allegatiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.photoGalleryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portaInPrimaPaginaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkExpired = new System.Windows.Forms.CheckBox();
            this.cbTipo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContent = new System.Windows.Forms.SplitContainer();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LBLAnpsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colTypeDescription = new System.Windows.Forms.ColumnHeader();
            this.colSubject = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colInsertDate = new System.Windows.Forms.ColumnHeader();
            this.colExpireDate = new System.Windows.Forms.ColumnHeader();
            this.colUserCode = new System.Windows.Forms.ColumnHeader();
            this.colAgentCode = new System.Windows.Forms.ColumnHeader();
            this.colPictureName = new System.Windows.Forms.ColumnHeader();
            this.tssSelect = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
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
            this.cmbInsert,
            this.cmbUpdate,
            this.copiaToolStripMenuItem,
            this.copiaRigaToolStripMenuItem,
            this.cmbDelete,
            this.cmsSelect,
            this.cmbSelect,
            this.allegatiToolStripMenuItem,
            this.photoGalleryToolStripMenuItem,
            this.portaInPrimaPaginaToolStripMenuItem,
            this.mediaToolStripMenuItem});
            this.toolMenu.Name = "toolMenu";
            this.toolMenu.Size = new System.Drawing.Size(176, 230);
            // 
            // cmbInsert
            // 
            this.cmbInsert.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbInsert.Image = ((System.Drawing.Image)(resources.GetObject("cmbInsert.Image")));
            this.cmbInsert.Name = "cmbInsert";
            this.cmbInsert.Size = new System.Drawing.Size(175, 22);
            this.cmbInsert.Text = "Nuovo";
            this.cmbInsert.Click += new System.EventHandler(this.tsbInsert_Click);
            // 
            // cmbUpdate
            // 
            this.cmbUpdate.Enabled = false;
            this.cmbUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbUpdate.Image = ((System.Drawing.Image)(resources.GetObject("cmbUpdate.Image")));
            this.cmbUpdate.Name = "cmbUpdate";
            this.cmbUpdate.Size = new System.Drawing.Size(175, 22);
            this.cmbUpdate.Text = "Modifica";
            this.cmbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // copiaToolStripMenuItem
            // 
            this.copiaToolStripMenuItem.Name = "copiaToolStripMenuItem";
            this.copiaToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.copiaToolStripMenuItem.Text = "Copia";
            this.copiaToolStripMenuItem.Click += new System.EventHandler(this.copiaToolStripMenuItem_Click);
            // 
            // copiaRigaToolStripMenuItem
            // 
            this.copiaRigaToolStripMenuItem.Name = "copiaRigaToolStripMenuItem";
            this.copiaRigaToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.copiaRigaToolStripMenuItem.Text = "Copia Riga";
            this.copiaRigaToolStripMenuItem.Click += new System.EventHandler(this.copiaRigaToolStripMenuItem_Click);
            // 
            // cmbDelete
            // 
            this.cmbDelete.Enabled = false;
            this.cmbDelete.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cmbDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmbDelete.Image")));
            this.cmbDelete.Name = "cmbDelete";
            this.cmbDelete.Size = new System.Drawing.Size(175, 22);
            this.cmbDelete.Text = "Cancella";
            this.cmbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // cmsSelect
            // 
            this.cmsSelect.Name = "cmsSelect";
            this.cmsSelect.Size = new System.Drawing.Size(172, 6);
            // 
            // cmbSelect
            // 
            this.cmbSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelect.Image = ((System.Drawing.Image)(resources.GetObject("cmbSelect.Image")));
            this.cmbSelect.Name = "cmbSelect";
            this.cmbSelect.Size = new System.Drawing.Size(175, 22);
            this.cmbSelect.Text = "Seleziona";
            this.cmbSelect.Visible = false;
            this.cmbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // allegatiToolStripMenuItem
            // 
            this.allegatiToolStripMenuItem.Name = "allegatiToolStripMenuItem";
            this.allegatiToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.allegatiToolStripMenuItem.Text = "Allegati";
            this.allegatiToolStripMenuItem.Click += new System.EventHandler(this.allegatiToolStripMenuItem_Click);
            // 
            // photoGalleryToolStripMenuItem
            // 
            this.photoGalleryToolStripMenuItem.Name = "photoGalleryToolStripMenuItem";
            this.photoGalleryToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.photoGalleryToolStripMenuItem.Text = "PhotoGallery";
            this.photoGalleryToolStripMenuItem.Visible = false;
            this.photoGalleryToolStripMenuItem.Click += new System.EventHandler(this.photoGalleryToolStripMenuItem_Click);
            // 
            // portaInPrimaPaginaToolStripMenuItem
            // 
            this.portaInPrimaPaginaToolStripMenuItem.Name = "portaInPrimaPaginaToolStripMenuItem";
            this.portaInPrimaPaginaToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.portaInPrimaPaginaToolStripMenuItem.Text = "Porta in Prima Pagina";
            this.portaInPrimaPaginaToolStripMenuItem.Click += new System.EventHandler(this.portaInPrimaPaginaToolStripMenuItem_Click);
            // 
            // mediaToolStripMenuItem
            // 
            this.mediaToolStripMenuItem.Name = "mediaToolStripMenuItem";
            this.mediaToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.mediaToolStripMenuItem.Text = "Video";
            this.mediaToolStripMenuItem.Click += new System.EventHandler(this.mediaToolStripMenuItem_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.Location = new System.Drawing.Point(753, 17);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(29, 21);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(110, 18);
            this.txtTitle.MaxLength = 128;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(204, 21);
            this.txtTitle.TabIndex = 3;
            this.txtTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDescription_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkExpired);
            this.groupBox1.Controls.Add(this.cbTipo);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtTitle);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtId);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(794, 44);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ricerca avanzata";
            // 
            // chkExpired
            // 
            this.chkExpired.AutoSize = true;
            this.chkExpired.Location = new System.Drawing.Point(595, 20);
            this.chkExpired.Name = "chkExpired";
            this.chkExpired.Size = new System.Drawing.Size(156, 17);
            this.chkExpired.TabIndex = 18;
            this.chkExpired.Text = "Visualizza Messaggi Scaduti";
            this.chkExpired.UseVisualStyleBackColor = true;
            // 
            // cbTipo
            // 
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Location = new System.Drawing.Point(350, 17);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Size = new System.Drawing.Size(229, 21);
            this.cbTipo.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(320, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Tipo:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Titolo:";
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(34, 18);
            this.txtId.MaxLength = 5;
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(35, 21);
            this.txtId.TabIndex = 1;
            this.txtId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtId_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id:";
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
            // 
            // splitContent.Panel2
            // 
            this.splitContent.Panel2.Controls.Add(this.lvResult);
            this.splitContent.Panel2.Controls.Add(this.statusStrip1);
            this.splitContent.Size = new System.Drawing.Size(794, 550);
            this.splitContent.SplitterDistance = 44;
            this.splitContent.TabIndex = 17;
            // 
            // lvResult
            // 
            this.lvResult.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lvResult.BackColor = System.Drawing.Color.White;
            this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvResult.CanDisableColumns = false;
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
            this.lvResult.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lvResult.ShowItemToolTips = true;
            this.lvResult.Size = new System.Drawing.Size(794, 480);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 480);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(794, 22);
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
            this.colId.Width = 50;
            // 
            // colTypeDescription
            // 
            this.colTypeDescription.Text = "Tipo";
            this.colTypeDescription.Width = 50;
            // 
            // colSubject
            // 
            this.colSubject.Text = "Titolo";
            this.colSubject.Width = 90;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Oggetto";
            this.colDescription.Width = 120;
            // 
            // colInsertDate
            // 
            this.colInsertDate.Text = "Inserito";
            this.colInsertDate.Width = 70;
            // 
            // colExpireDate
            // 
            this.colExpireDate.Text = "Valido fino a";
            this.colExpireDate.Width = 70;
            // 
            // colUserCode
            // 
            this.colUserCode.Text = "Utente";
            this.colUserCode.Width = 50;
            // 
            // colAgentCode
            // 
            this.colAgentCode.Text = "Tipo Utente";
            this.colAgentCode.Width = 50;
            // 
            // colPictureName
            // 
            this.colPictureName.Text = "Allegati";
            // 
            // tssSelect
            // 
            this.tssSelect.Name = "tssSelect";
            this.tssSelect.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbExit
            // 
            this.tsbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(56, 22);
            this.tsbExit.Text = "Chiudi";
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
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
            this.tssSelect});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(794, 25);
            this.toolBar.TabIndex = 16;
            this.toolBar.Text = "toolContestMenu";
            // 
            // tsbInsert
            // 
            this.tsbInsert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbInsert.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsert.Image")));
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
            this.tsbUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tsbUpdate.Image")));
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
            this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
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
            this.tsbSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearch.Image")));
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(55, 22);
            this.tsbSearch.Text = "Cerca";
            this.tsbSearch.ToolTipText = "Ricerca avanzata";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // FormMessageSpoolerBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.splitContent);
            this.Controls.Add(this.toolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "FormMessageSpoolerBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visualizzatore Messaggi";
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
        private System.Windows.Forms.ToolStripMenuItem cmbInsert;
        private System.Windows.Forms.ToolStripMenuItem cmbUpdate;
        private System.Windows.Forms.ToolStripMenuItem cmbDelete;
        private System.Windows.Forms.ToolStripSeparator cmsSelect;
        private System.Windows.Forms.ToolStripMenuItem cmbSelect;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContent;
        private TCS.Desk.UI.Controls.TCSListView lvResult;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colExpireDate;
        private System.Windows.Forms.ToolStripSeparator tssSelect;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton tsbInsert;
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ColumnHeader colSubject;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colUserCode;
        private System.Windows.Forms.ColumnHeader colAgentCode;
        private System.Windows.Forms.ColumnHeader colTypeDescription;
        private System.Windows.Forms.ColumnHeader colPictureName;
        private System.Windows.Forms.ColumnHeader colInsertDate;
        private System.Windows.Forms.ComboBox cbTipo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolStripMenuItem allegatiToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkExpired;
        private System.Windows.Forms.ToolStripMenuItem photoGalleryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portaInPrimaPaginaToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel LBLAnpsInfo;
        private System.Windows.Forms.ToolStripMenuItem copiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copiaRigaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediaToolStripMenuItem;
        
    }
}
