namespace EldaVio
{
    partial class FrmEdaXls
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEdaXls));
            this.btnPubblica = new System.Windows.Forms.Button();
            this.btnXlsCreate = new System.Windows.Forms.Button();
            this.btnPDFAnac = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dtPeriodaDa = new System.Windows.Forms.DateTimePicker();
            this.dtPeriodaA = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCig = new System.Windows.Forms.Label();
            this.DGEda = new System.Windows.Forms.DataGridView();
            this.btnControllo = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DGEda)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPubblica
            // 
            this.btnPubblica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPubblica.Enabled = false;
            this.btnPubblica.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPubblica.Image = ((System.Drawing.Image)(resources.GetObject("btnPubblica.Image")));
            this.btnPubblica.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPubblica.Location = new System.Drawing.Point(665, 694);
            this.btnPubblica.Margin = new System.Windows.Forms.Padding(4);
            this.btnPubblica.Name = "btnPubblica";
            this.btnPubblica.Size = new System.Drawing.Size(182, 48);
            this.btnPubblica.TabIndex = 100;
            this.btnPubblica.Text = "Pubblica";
            this.btnPubblica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPubblica.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPubblica.UseVisualStyleBackColor = true;
            this.btnPubblica.Click += new System.EventHandler(this.btnPubblica_Click);
            // 
            // btnXlsCreate
            // 
            this.btnXlsCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnXlsCreate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnXlsCreate.Image = global::EldaVio.Properties.Resources.Contratti;
            this.btnXlsCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnXlsCreate.Location = new System.Drawing.Point(223, 694);
            this.btnXlsCreate.Margin = new System.Windows.Forms.Padding(4);
            this.btnXlsCreate.Name = "btnXlsCreate";
            this.btnXlsCreate.Size = new System.Drawing.Size(202, 48);
            this.btnXlsCreate.TabIndex = 99;
            this.btnXlsCreate.Text = "Generazione Report";
            this.btnXlsCreate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXlsCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnXlsCreate.UseVisualStyleBackColor = true;
            this.btnXlsCreate.Click += new System.EventHandler(this.btnXlsCreate_Click);
            // 
            // btnPDFAnac
            // 
            this.btnPDFAnac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPDFAnac.Enabled = false;
            this.btnPDFAnac.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPDFAnac.Image = ((System.Drawing.Image)(resources.GetObject("btnPDFAnac.Image")));
            this.btnPDFAnac.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPDFAnac.Location = new System.Drawing.Point(433, 694);
            this.btnPDFAnac.Margin = new System.Windows.Forms.Padding(4);
            this.btnPDFAnac.Name = "btnPDFAnac";
            this.btnPDFAnac.Size = new System.Drawing.Size(224, 48);
            this.btnPDFAnac.TabIndex = 98;
            this.btnPDFAnac.Text = "Visualizza Report";
            this.btnPDFAnac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPDFAnac.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPDFAnac.UseVisualStyleBackColor = true;
            this.btnPDFAnac.Click += new System.EventHandler(this.btnPDFAnac_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.Location = new System.Drawing.Point(1480, 694);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(107, 48);
            this.buttonCancel.TabIndex = 97;
            this.buttonCancel.Text = "Chiudi";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 54);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 17);
            this.label2.TabIndex = 102;
            this.label2.Text = "Periodo da  :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtPeriodaDa
            // 
            this.dtPeriodaDa.Location = new System.Drawing.Point(145, 49);
            this.dtPeriodaDa.Name = "dtPeriodaDa";
            this.dtPeriodaDa.Size = new System.Drawing.Size(200, 22);
            this.dtPeriodaDa.TabIndex = 103;
            // 
            // dtPeriodaA
            // 
            this.dtPeriodaA.Location = new System.Drawing.Point(465, 49);
            this.dtPeriodaA.Name = "dtPeriodaA";
            this.dtPeriodaA.Size = new System.Drawing.Size(200, 22);
            this.dtPeriodaA.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(377, 54);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 17);
            this.label1.TabIndex = 104;
            this.label1.Text = "Periodo a  :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCig
            // 
            this.lblCig.AutoSize = true;
            this.lblCig.Location = new System.Drawing.Point(690, 49);
            this.lblCig.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCig.Name = "lblCig";
            this.lblCig.Size = new System.Drawing.Size(175, 17);
            this.lblCig.TabIndex = 106;
            this.lblCig.Text = "CIG da modificare trovati  :";
            this.lblCig.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DGEda
            // 
            this.DGEda.AllowUserToDeleteRows = false;
            this.DGEda.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGEda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGEda.Location = new System.Drawing.Point(12, 89);
            this.DGEda.Name = "DGEda";
            this.DGEda.RowTemplate.Height = 24;
            this.DGEda.Size = new System.Drawing.Size(1576, 578);
            this.DGEda.TabIndex = 107;
            // 
            // btnControllo
            // 
            this.btnControllo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnControllo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnControllo.Image = global::EldaVio.Properties.Resources.Contratti;
            this.btnControllo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnControllo.Location = new System.Drawing.Point(13, 694);
            this.btnControllo.Margin = new System.Windows.Forms.Padding(4);
            this.btnControllo.Name = "btnControllo";
            this.btnControllo.Size = new System.Drawing.Size(202, 48);
            this.btnControllo.TabIndex = 108;
            this.btnControllo.Text = "Controllo Report";
            this.btnControllo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnControllo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnControllo.UseVisualStyleBackColor = true;
            this.btnControllo.Click += new System.EventHandler(this.btnControllo_Click);
            // 
            // FrmEdaXls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1600, 755);
            this.Controls.Add(this.btnControllo);
            this.Controls.Add(this.DGEda);
            this.Controls.Add(this.lblCig);
            this.Controls.Add(this.dtPeriodaA);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtPeriodaDa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnPubblica);
            this.Controls.Add(this.btnXlsCreate);
            this.Controls.Add(this.btnPDFAnac);
            this.Controls.Add(this.buttonCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEdaXls";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "REPORT DEGLI AFFIDAMENTI/ACQUISTI DI FORNITURE E SERVIZI";
            ((System.ComponentModel.ISupportInitialize)(this.DGEda)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPubblica;
        private System.Windows.Forms.Button btnXlsCreate;
        private System.Windows.Forms.Button btnPDFAnac;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtPeriodaDa;
        private System.Windows.Forms.DateTimePicker dtPeriodaA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCig;
        private System.Windows.Forms.DataGridView DGEda;
        private System.Windows.Forms.Button btnControllo;
    }
}
