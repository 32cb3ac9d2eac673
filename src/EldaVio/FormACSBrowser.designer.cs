namespace EldaVio
{
    partial class FormACSBrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACSBrowser));
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tssSelect = new System.Windows.Forms.ToolStripSeparator();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.partecipantiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attivaSessioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disattivaSessioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allegatiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inviaAttestatiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colIdCorso = new System.Windows.Forms.ColumnHeader();
            this.colDescrizione = new System.Windows.Forms.ColumnHeader();
            this.colDataInizio = new System.Windows.Forms.ColumnHeader();
            this.colDataFine = new System.Windows.Forms.ColumnHeader();
            this.colNumPartecipanti = new System.Windows.Forms.ColumnHeader();
            this.colSelezionabile = new System.Windows.Forms.ColumnHeader();
            this.colSede = new System.Windows.Forms.ColumnHeader();
            this.colIndirizzo = new System.Windows.Forms.ColumnHeader();
            this.colNumOverbooking = new System.Windows.Forms.ColumnHeader();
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
            this.tsbUpdate,
            this.tsbDelete,
            this.tsbExit,
            this.tssSelect});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(836, 25);
            this.toolBar.TabIndex = 17;
            this.toolBar.Text = "toolContestMenu";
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
            this.tsbInsert.Click += new System.EventHandler(this.tsbInsert_Click_1);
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
            // tssSelect
            // 
            this.tssSelect.Name = "tssSelect";
            this.tssSelect.Size = new System.Drawing.Size(6, 25);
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
            this.lvResult.Size = new System.Drawing.Size(836, 473);
            this.lvResult.TabIndex = 18;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.lvResult.SelectedIndexChanged += new System.EventHandler(this.lvResult_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.partecipantiToolStripMenuItem,
            this.attivaSessioneToolStripMenuItem,
            this.disattivaSessioneToolStripMenuItem,
            this.allegatiToolStripMenuItem,
            this.inviaAttestatiToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 114);
            // 
            // partecipantiToolStripMenuItem
            // 
            this.partecipantiToolStripMenuItem.Name = "partecipantiToolStripMenuItem";
            this.partecipantiToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.partecipantiToolStripMenuItem.Text = "Partecipanti";
            this.partecipantiToolStripMenuItem.Click += new System.EventHandler(this.partecipantiToolStripMenuItem_Click);
            // 
            // attivaSessioneToolStripMenuItem
            // 
            this.attivaSessioneToolStripMenuItem.Name = "attivaSessioneToolStripMenuItem";
            this.attivaSessioneToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.attivaSessioneToolStripMenuItem.Text = "Attiva Sessione";
            this.attivaSessioneToolStripMenuItem.Click += new System.EventHandler(this.attivaSessioneToolStripMenuItem_Click);
            // 
            // disattivaSessioneToolStripMenuItem
            // 
            this.disattivaSessioneToolStripMenuItem.Name = "disattivaSessioneToolStripMenuItem";
            this.disattivaSessioneToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.disattivaSessioneToolStripMenuItem.Text = "Disattiva Sessione";
            this.disattivaSessioneToolStripMenuItem.Click += new System.EventHandler(this.disattivaSessioneToolStripMenuItem_Click);
            // 
            // allegatiToolStripMenuItem
            // 
            this.allegatiToolStripMenuItem.Name = "allegatiToolStripMenuItem";
            this.allegatiToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.allegatiToolStripMenuItem.Text = "Allegati";
            this.allegatiToolStripMenuItem.Click += new System.EventHandler(this.allegatiToolStripMenuItem_Click);
            // 
            // inviaAttestatiToolStripMenuItem
            // 
            this.inviaAttestatiToolStripMenuItem.Name = "inviaAttestatiToolStripMenuItem";
            this.inviaAttestatiToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.inviaAttestatiToolStripMenuItem.Text = "Invia attestati";
            this.inviaAttestatiToolStripMenuItem.Click += new System.EventHandler(this.inviaAttestatiToolStripMenuItem_Click);
            // 
            // colId
            // 
            this.colId.Text = "Id";
            this.colId.Width = 42;
            // 
            // colIdCorso
            // 
            this.colIdCorso.Text = "IdCorso";
            this.colIdCorso.Width = 126;
            // 
            // colDescrizione
            // 
            this.colDescrizione.Text = "Descrizione";
            this.colDescrizione.Width = 119;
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
            // colNumPartecipanti
            // 
            this.colNumPartecipanti.Text = "N° Partecipanti";
            this.colNumPartecipanti.Width = 81;
            // 
            // colSelezionabile
            // 
            this.colSelezionabile.Text = "Selezionabile";
            this.colSelezionabile.Width = 120;
            // 
            // colSede
            // 
            this.colSede.Text = "Sede";
            this.colSede.Width = 96;
            // 
            // colIndirizzo
            // 
            this.colIndirizzo.Text = "Indirizzo";
            this.colIndirizzo.Width = 87;
            // 
            // colNumOverbooking
            // 
            this.colNumOverbooking.Text = "N° Overbooking";
            this.colNumOverbooking.Width = 87;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLAnpsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 498);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(836, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LBLAnpsInfo
            // 
            this.LBLAnpsInfo.Name = "LBLAnpsInfo";
            this.LBLAnpsInfo.Size = new System.Drawing.Size(118, 17);
            this.LBLAnpsInfo.Text = "toolStripStatusLabel1";
            // 
            // FormACSBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 520);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormACSBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione Sessioni Corsi";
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
        private System.Windows.Forms.ToolStripButton tsbUpdate;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripSeparator tssSelect;
        private TCS.Desk.UI.Controls.TCSListView lvResult;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colIdCorso;
        private System.Windows.Forms.ColumnHeader colDescrizione;
        private System.Windows.Forms.ColumnHeader colSelezionabile;
        private System.Windows.Forms.ColumnHeader colDataInizio;
        private System.Windows.Forms.ColumnHeader colDataFine;
        private System.Windows.Forms.ColumnHeader colNumPartecipanti;
        private System.Windows.Forms.ColumnHeader colSede;
        private System.Windows.Forms.ColumnHeader colIndirizzo;
        private System.Windows.Forms.ColumnHeader colNumOverbooking;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem partecipantiToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel LBLAnpsInfo;
        private System.Windows.Forms.ToolStripMenuItem attivaSessioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disattivaSessioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allegatiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inviaAttestatiToolStripMenuItem;
    }
}
