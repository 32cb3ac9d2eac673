namespace EldaVio
{
    partial class FormUserPresenzeInSala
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserPresenzeInSala));
            this.splitContent = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CBTipoRicerca = new System.Windows.Forms.ComboBox();
            this.LBLCorso = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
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
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tsbDownload = new System.Windows.Forms.ToolStripButton();
            this.tsbExportPdf = new System.Windows.Forms.ToolStripButton();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContent)).BeginInit();
            this.splitContent.Panel1.SuspendLayout();
            this.splitContent.Panel2.SuspendLayout();
            this.splitContent.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolMenu.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContent
            // 
            this.splitContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContent.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContent.IsSplitterFixed = true;
            this.splitContent.Location = new System.Drawing.Point(0, 55);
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
            this.splitContent.Size = new System.Drawing.Size(984, 435);
            this.splitContent.SplitterDistance = 73;
            this.splitContent.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.CBTipoRicerca);
            this.groupBox1.Controls.Add(this.LBLCorso);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(984, 73);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ricerca avanzata";
            // 
            // CBTipoRicerca
            // 
            this.CBTipoRicerca.Font = new System.Drawing.Font("Tahoma", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBTipoRicerca.FormattingEnabled = true;
            this.CBTipoRicerca.ItemHeight = 35;
            this.CBTipoRicerca.Items.AddRange(new object[] {
            "Ingressi",
            "Lista Timbrature",
            "Tempo Reale"});
            this.CBTipoRicerca.Location = new System.Drawing.Point(184, 18);
            this.CBTipoRicerca.MaximumSize = new System.Drawing.Size(300, 0);
            this.CBTipoRicerca.MinimumSize = new System.Drawing.Size(200, 0);
            this.CBTipoRicerca.Name = "CBTipoRicerca";
            this.CBTipoRicerca.Size = new System.Drawing.Size(267, 43);
            this.CBTipoRicerca.TabIndex = 30;
            this.CBTipoRicerca.SelectedIndexChanged += new System.EventHandler(this.CBTipoRicerca_SelectedIndexChanged);
            // 
            // LBLCorso
            // 
            this.LBLCorso.AutoSize = true;
            this.LBLCorso.Location = new System.Drawing.Point(76, 24);
            this.LBLCorso.Name = "LBLCorso";
            this.LBLCorso.Size = new System.Drawing.Size(35, 13);
            this.LBLCorso.TabIndex = 29;
            this.LBLCorso.Text = "label3";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Corso:";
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
            this.lvResult.Size = new System.Drawing.Size(984, 358);
            this.lvResult.TabIndex = 48;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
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
            this.toolMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.cmbInsert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInsert.Image = ((System.Drawing.Image)(resources.GetObject("cmbInsert.Image")));
            this.cmbInsert.Name = "cmbInsert";
            this.cmbInsert.Size = new System.Drawing.Size(128, 22);
            this.cmbInsert.Text = "Nuovo";
            this.cmbInsert.Visible = false;
            // 
            // cmbUpdate
            // 
            this.cmbUpdate.Enabled = false;
            this.cmbUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // 
            // cmbDelete
            // 
            this.cmbDelete.Enabled = false;
            this.cmbDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // 
            // cmbUserReject
            // 
            this.cmbUserReject.Enabled = false;
            this.cmbUserReject.Image = ((System.Drawing.Image)(resources.GetObject("cmbUserReject.Image")));
            this.cmbUserReject.Name = "cmbUserReject";
            this.cmbUserReject.Size = new System.Drawing.Size(128, 22);
            this.cmbUserReject.Text = "Rifiuta";
            // 
            // cmbPasswordReset
            // 
            this.cmbPasswordReset.Enabled = false;
            this.cmbPasswordReset.Image = ((System.Drawing.Image)(resources.GetObject("cmbPasswordReset.Image")));
            this.cmbPasswordReset.Name = "cmbPasswordReset";
            this.cmbPasswordReset.Size = new System.Drawing.Size(128, 22);
            this.cmbPasswordReset.Text = "Reset";
            // 
            // cmsSelect
            // 
            this.cmsSelect.Name = "cmsSelect";
            this.cmsSelect.Size = new System.Drawing.Size(125, 6);
            // 
            // cmbSelect
            // 
            this.cmbSelect.Enabled = false;
            this.cmbSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelect.Image = ((System.Drawing.Image)(resources.GetObject("cmbSelect.Image")));
            this.cmbSelect.Name = "cmbSelect";
            this.cmbSelect.Size = new System.Drawing.Size(128, 22);
            this.cmbSelect.Text = "Seleziona";
            this.cmbSelect.Visible = false;
            // 
            // toolBar
            // 
            this.toolBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbExit,
            this.tsbDownload,
            this.tsbExportPdf});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.MaximumSize = new System.Drawing.Size(0, 55);
            this.toolBar.MinimumSize = new System.Drawing.Size(0, 55);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(984, 55);
            this.toolBar.TabIndex = 18;
            this.toolBar.Text = "toolStripDealingAsset";
            // 
            // tsbSearch
            // 
            this.tsbSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearch.Image")));
            this.tsbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Size = new System.Drawing.Size(55, 52);
            this.tsbSearch.Text = "Cerca";
            this.tsbSearch.ToolTipText = "Ricerca avanzata";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbExit
            // 
            this.tsbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(88, 52);
            this.tsbExit.Text = "Chiudi";
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click_1);
            // 
            // tsbDownload
            // 
            this.tsbDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDownload.Image = global::EldaVio.Properties.Resources.file_excel;
            this.tsbDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDownload.Name = "tsbDownload";
            this.tsbDownload.Size = new System.Drawing.Size(23, 52);
            this.tsbDownload.Text = "Download";
            this.tsbDownload.Click += new System.EventHandler(this.tsbDownload_Click);
            // 
            // tsbExportPdf
            // 
            this.tsbExportPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbExportPdf.Image = ((System.Drawing.Image)(resources.GetObject("tsbExportPdf.Image")));
            this.tsbExportPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportPdf.Name = "tsbExportPdf";
            this.tsbExportPdf.Size = new System.Drawing.Size(23, 52);
            this.tsbExportPdf.Text = "Esporta in PDF";
            this.tsbExportPdf.Click += new System.EventHandler(this.tsbExportPdf_Click);
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(670, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 58);
            this.button1.TabIndex = 31;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormUserPresenzeInSala
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 490);
            this.ContextMenuStrip = this.toolMenu;
            this.Controls.Add(this.splitContent);
            this.Controls.Add(this.toolBar);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1000, 500);
            this.Name = "FormUserPresenzeInSala";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Presenze In Sala";
            this.splitContent.Panel1.ResumeLayout(false);
            this.splitContent.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContent)).EndInit();
            this.splitContent.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolMenu.ResumeLayout(false);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
