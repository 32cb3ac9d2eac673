namespace EldaVio
{
    partial class FormInsertBdncp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInsertBdncp));
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.dtIns = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.cBAutoPub = new System.Windows.Forms.CheckBox();
            this.txtCIG = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.btnXlsImport = new System.Windows.Forms.Button();
            this.txtProcedure = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtLink = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgAllegati = new System.Windows.Forms.DataGridView();
            this.rbGara = new System.Windows.Forms.RadioButton();
            this.rbAffDiretto = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllegati)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.Location = new System.Drawing.Point(158, 116);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(4);
            this.txtDescription.MaxLength = 0;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(591, 102);
            this.txtDescription.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 110);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(135, 17);
            this.label24.TabIndex = 76;
            this.label24.Text = "Descrizione Bando :";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtIns
            // 
            this.dtIns.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtIns.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtIns.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtIns.Location = new System.Drawing.Point(184, 18);
            this.dtIns.Margin = new System.Windows.Forms.Padding(4);
            this.dtIns.Name = "dtIns";
            this.dtIns.Size = new System.Drawing.Size(167, 24);
            this.dtIns.TabIndex = 91;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 26);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 17);
            this.label17.TabIndex = 92;
            this.label17.Text = "Pubblicato il:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cBAutoPub
            // 
            this.cBAutoPub.AutoSize = true;
            this.cBAutoPub.Checked = true;
            this.cBAutoPub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBAutoPub.Location = new System.Drawing.Point(381, 21);
            this.cBAutoPub.Name = "cBAutoPub";
            this.cBAutoPub.Size = new System.Drawing.Size(192, 21);
            this.cBAutoPub.TabIndex = 103;
            this.cBAutoPub.Text = "Pubblicazione Automatica";
            this.cBAutoPub.UseVisualStyleBackColor = true;
            this.cBAutoPub.CheckedChanged += new System.EventHandler(this.cBAutoPub_CheckedChanged);
            // 
            // txtCIG
            // 
            this.txtCIG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCIG.Location = new System.Drawing.Point(54, 67);
            this.txtCIG.Margin = new System.Windows.Forms.Padding(4);
            this.txtCIG.MaxLength = 256;
            this.txtCIG.Multiline = true;
            this.txtCIG.Name = "txtCIG";
            this.txtCIG.Size = new System.Drawing.Size(134, 27);
            this.txtCIG.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 75);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 17);
            this.label2.TabIndex = 106;
            this.label2.Text = "CIG : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.Location = new System.Drawing.Point(642, 566);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(107, 50);
            this.buttonCancel.TabIndex = 90;
            this.buttonCancel.Text = "Chiudi";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // btnXlsImport
            // 
            this.btnXlsImport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnXlsImport.Image = global::EldaVio.Properties.Resources.Contratti;
            this.btnXlsImport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnXlsImport.Location = new System.Drawing.Point(210, 566);
            this.btnXlsImport.Margin = new System.Windows.Forms.Padding(4);
            this.btnXlsImport.Name = "btnXlsImport";
            this.btnXlsImport.Size = new System.Drawing.Size(183, 50);
            this.btnXlsImport.TabIndex = 95;
            this.btnXlsImport.Text = "Crea Gara";
            this.btnXlsImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXlsImport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnXlsImport.UseVisualStyleBackColor = true;
            this.btnXlsImport.Click += new System.EventHandler(this.btnXmlCreate_Click);
            // 
            // txtProcedure
            // 
            this.txtProcedure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProcedure.Location = new System.Drawing.Point(607, 15);
            this.txtProcedure.Margin = new System.Windows.Forms.Padding(4);
            this.txtProcedure.MaxLength = 256;
            this.txtProcedure.Multiline = true;
            this.txtProcedure.Name = "txtProcedure";
            this.txtProcedure.Size = new System.Drawing.Size(134, 27);
            this.txtProcedure.TabIndex = 2;
            this.txtProcedure.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(218, 73);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 17);
            this.label1.TabIndex = 108;
            this.label1.Text = "Tipologia di gara : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtLink);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(19, 236);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(729, 104);
            this.groupBox1.TabIndex = 109;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Inserimento Link Opzionale documentazione Gara";
            // 
            // txtLink
            // 
            this.txtLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLink.Location = new System.Drawing.Point(146, 43);
            this.txtLink.Margin = new System.Windows.Forms.Padding(4);
            this.txtLink.MaxLength = 256;
            this.txtLink.Multiline = true;
            this.txtLink.Name = "txtLink";
            this.txtLink.Size = new System.Drawing.Size(576, 27);
            this.txtLink.TabIndex = 111;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 53);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 17);
            this.label4.TabIndex = 112;
            this.label4.Text = "LINK : ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNew.Image = global::EldaVio.Properties.Resources.Contratti;
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNew.Location = new System.Drawing.Point(19, 566);
            this.btnNew.Margin = new System.Windows.Forms.Padding(4);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(183, 50);
            this.btnNew.TabIndex = 110;
            this.btnNew.Text = "Nuova Gara";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Enabled = false;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Image = global::EldaVio.Properties.Resources.tsbInsert_Image;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.Location = new System.Drawing.Point(401, 566);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(183, 50);
            this.btnAdd.TabIndex = 111;
            this.btnAdd.Text = "Allega";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgAllegati);
            this.groupBox3.Location = new System.Drawing.Point(19, 355);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(730, 204);
            this.groupBox3.TabIndex = 114;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Allegati";
            // 
            // dgAllegati
            // 
            this.dgAllegati.AllowUserToAddRows = false;
            this.dgAllegati.AllowUserToOrderColumns = true;
            this.dgAllegati.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAllegati.Location = new System.Drawing.Point(10, 22);
            this.dgAllegati.Name = "dgAllegati";
            this.dgAllegati.ReadOnly = true;
            this.dgAllegati.Size = new System.Drawing.Size(712, 171);
            this.dgAllegati.TabIndex = 0;
            // 
            // rbGara
            // 
            this.rbGara.AutoSize = true;
            this.rbGara.Location = new System.Drawing.Point(362, 69);
            this.rbGara.Name = "rbGara";
            this.rbGara.Size = new System.Drawing.Size(143, 21);
            this.rbGara.TabIndex = 115;
            this.rbGara.TabStop = true;
            this.rbGara.Text = "Procedura di gara";
            this.rbGara.UseVisualStyleBackColor = true;
            // 
            // rbAffDiretto
            // 
            this.rbAffDiretto.AutoSize = true;
            this.rbAffDiretto.Location = new System.Drawing.Point(527, 67);
            this.rbAffDiretto.Name = "rbAffDiretto";
            this.rbAffDiretto.Size = new System.Drawing.Size(148, 21);
            this.rbAffDiretto.TabIndex = 116;
            this.rbAffDiretto.TabStop = true;
            this.rbAffDiretto.Text = "Affidamento diretto";
            this.rbAffDiretto.UseVisualStyleBackColor = true;
            // 
            // FormInsertBdncp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(773, 633);
            this.Controls.Add(this.rbAffDiretto);
            this.Controls.Add(this.rbGara);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtProcedure);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCIG);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cBAutoPub);
            this.Controls.Add(this.btnXlsImport);
            this.Controls.Add(this.dtIns);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label24);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FormInsertBdncp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importazione file Excel";
            this.Load += new System.EventHandler(this.FormImportFromXLS_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAllegati)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DateTimePicker dtIns;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnXlsImport;
        private System.Windows.Forms.CheckBox cBAutoPub;
        private System.Windows.Forms.TextBox txtCIG;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProcedure;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtLink;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgAllegati;
        private System.Windows.Forms.RadioButton rbGara;
        private System.Windows.Forms.RadioButton rbAffDiretto;
    }
}
