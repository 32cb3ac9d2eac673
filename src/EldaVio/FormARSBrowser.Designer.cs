namespace EldaVio
{
    partial class FormARSBrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormARSBrowser));
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.allegaCurriculumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneRelatoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stampaAttestatoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inviaAttestatoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colIdCorso = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colIdRelatore = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colNominativo = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colFileCurriculum = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colTipoRelatore = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LBLAnpsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolBar.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsert,
            this.tsbDelete,
            this.toolStripSeparator13,
            this.tsbExit});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(592, 25);
            this.toolBar.TabIndex = 18;
            this.toolBar.Text = "toolContestMenu";
            // 
            // tsbInsert
            // 
            this.tsbInsert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsert.Name = "tsbInsert";
            this.tsbInsert.Size = new System.Drawing.Size(47, 22);
            this.tsbInsert.Text = "Associa";
            this.tsbInsert.ToolTipText = "Inserisci nuovo record";
            this.tsbInsert.Click += new System.EventHandler(this.tsbInsert_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(60, 22);
            this.tsbDelete.Text = "Disassocia";
            this.tsbDelete.ToolTipText = "Elimina record";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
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
            // lvResult
            // 
            this.lvResult.BackColor = System.Drawing.Color.White;
            this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvResult.CanDisableColumns = false;
            this.lvResult.ContextMenuStrip = this.contextMenuStrip1;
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
            this.lvResult.Size = new System.Drawing.Size(592, 348);
            this.lvResult.TabIndex = 19;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.lvResult.SelectedIndexChanged += new System.EventHandler(this.lvResult_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allegaCurriculumToolStripMenuItem,
            this.gestioneRelatoreToolStripMenuItem,
            this.stampaAttestatoToolStripMenuItem,
            this.inviaAttestatoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(171, 92);
            // 
            // allegaCurriculumToolStripMenuItem
            // 
            this.allegaCurriculumToolStripMenuItem.Name = "allegaCurriculumToolStripMenuItem";
            this.allegaCurriculumToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.allegaCurriculumToolStripMenuItem.Text = "Allega Curriculum";
            this.allegaCurriculumToolStripMenuItem.Click += new System.EventHandler(this.allegaCurriculumToolStripMenuItem_Click);
            // 
            // gestioneRelatoreToolStripMenuItem
            // 
            this.gestioneRelatoreToolStripMenuItem.Name = "gestioneRelatoreToolStripMenuItem";
            this.gestioneRelatoreToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.gestioneRelatoreToolStripMenuItem.Text = "Gestione Relatore";
            this.gestioneRelatoreToolStripMenuItem.Click += new System.EventHandler(this.gestioneRelatoreToolStripMenuItem_Click);
            // 
            // stampaAttestatoToolStripMenuItem
            // 
            this.stampaAttestatoToolStripMenuItem.Name = "stampaAttestatoToolStripMenuItem";
            this.stampaAttestatoToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.stampaAttestatoToolStripMenuItem.Text = "Stampa Attestato";
            this.stampaAttestatoToolStripMenuItem.Click += new System.EventHandler(this.stampaAttestatoToolStripMenuItem_Click);
            // 
            // inviaAttestatoToolStripMenuItem
            // 
            this.inviaAttestatoToolStripMenuItem.Name = "inviaAttestatoToolStripMenuItem";
            this.inviaAttestatoToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.inviaAttestatoToolStripMenuItem.Text = "Invia Attestato";
            this.inviaAttestatoToolStripMenuItem.Click += new System.EventHandler(this.inviaAttestatoToolStripMenuItem_Click);
            // 
            // colId
            // 
            this.colId.Text = "Id";
            this.colId.Width = 42;
            // 
            // colIdCorso
            // 
            this.colIdCorso.Text = "IdCorso";
            this.colIdCorso.Width = 51;
            // 
            // colIdRelatore
            // 
            this.colIdRelatore.Text = "Id Relatore";
            this.colIdRelatore.Width = 66;
            // 
            // colNominativo
            // 
            this.colNominativo.Text = "Nominativo";
            this.colNominativo.Width = 214;
            // 
            // colFileCurriculum
            // 
            this.colFileCurriculum.Text = "File Curriculum";
            this.colFileCurriculum.Width = 168;
            // 
            // colTipoRelatore
            // 
            this.colTipoRelatore.Text = "Tipo Relatore";
            this.colTipoRelatore.Width = 75;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLAnpsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 351);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(592, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LBLAnpsInfo
            // 
            this.LBLAnpsInfo.Name = "LBLAnpsInfo";
            this.LBLAnpsInfo.Size = new System.Drawing.Size(118, 17);
            this.LBLAnpsInfo.Text = "toolStripStatusLabel1";
            // 
            // FormARSBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 373);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.toolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "FormARSBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione Relatori";
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton tsbInsert;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private TCS.Desk.UI.Controls.TCSListView lvResult;

        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colIdCorso;
        private System.Windows.Forms.ColumnHeader colIdRelatore;
        private System.Windows.Forms.ColumnHeader colFileCurriculum;
        private System.Windows.Forms.ColumnHeader colTipoRelatore;
        private System.Windows.Forms.ColumnHeader colNominativo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem allegaCurriculumToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel LBLAnpsInfo;
        private System.Windows.Forms.ToolStripMenuItem gestioneRelatoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stampaAttestatoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inviaAttestatoToolStripMenuItem;

        
    }
}
