namespace EldaVio
{
	partial class FormSmartCardMELRETIX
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSmartCard));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmbWebCam = new System.Windows.Forms.ComboBox();
			this.btnChangeWeb = new System.Windows.Forms.Button();
			this.ckbUseDbPhoto = new System.Windows.Forms.CheckBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnShowBack = new System.Windows.Forms.Button();
			this.btnShowFront = new System.Windows.Forms.Button();
			this.ckbShowDetail = new System.Windows.Forms.CheckBox();
			this.ckbShowPhoto = new System.Windows.Forms.CheckBox();
			this.ckbShowBack = new System.Windows.Forms.CheckBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonPrint = new System.Windows.Forms.Button();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlTagliaFoto = new System.Windows.Forms.Panel();
			this.wcpCam = new System.Windows.Forms.PictureBox();
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.txtCATCode = new System.Windows.Forms.Label();
			this.pnlAlboOdontoiatra = new System.Windows.Forms.Panel();
			this.lblNumeroOdontoiatra = new System.Windows.Forms.Label();
			this.lblDataIscrizioneAlboOdontoiatra = new System.Windows.Forms.Label();
			this.pnlAlboMedico = new System.Windows.Forms.Panel();
			this.lblNumeroMedico = new System.Windows.Forms.Label();
			this.lblDataIscrizioneAlboMedico = new System.Windows.Forms.Label();
			this.pnlDati = new System.Windows.Forms.Panel();
			this.lblNominativo = new System.Windows.Forms.Label();
			this.lblLuogoNascita = new System.Windows.Forms.Label();
			this.lblDataNascita = new System.Windows.Forms.Label();
			this.lblCodiceFiscale = new System.Windows.Forms.Label();
			this.barCode = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			this.pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.wcpCam)).BeginInit();
			this.pnlDetails.SuspendLayout();
			this.pnlAlboOdontoiatra.SuspendLayout();
			this.pnlAlboMedico.SuspendLayout();
			this.pnlDati.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barCode)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1011, 2);
			this.groupBox1.TabIndex = 29;
			this.groupBox1.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.cmbWebCam);
			this.panel1.Controls.Add(this.btnChangeWeb);
			this.panel1.Controls.Add(this.ckbUseDbPhoto);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.btnShowBack);
			this.panel1.Controls.Add(this.btnShowFront);
			this.panel1.Controls.Add(this.ckbShowDetail);
			this.panel1.Controls.Add(this.ckbShowPhoto);
			this.panel1.Controls.Add(this.ckbShowBack);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.buttonPrint);
			this.panel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel1.Location = new System.Drawing.Point(0, 647);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1011, 35);
			this.panel1.TabIndex = 111;
			// 
			// cmbWebCam
			// 
			this.cmbWebCam.FormattingEnabled = true;
			this.cmbWebCam.Location = new System.Drawing.Point(543, 6);
			this.cmbWebCam.Name = "cmbWebCam";
			this.cmbWebCam.Size = new System.Drawing.Size(145, 21);
			this.cmbWebCam.TabIndex = 40;
			this.cmbWebCam.SelectedValueChanged += new System.EventHandler(this.cmbWebCam_SelectedValueChanged);
			// 
			// btnChangeWeb
			// 
			this.btnChangeWeb.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnChangeWeb.Image = global::EldaVio.Properties.Resources.image;
			this.btnChangeWeb.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnChangeWeb.Location = new System.Drawing.Point(608, 5);
			this.btnChangeWeb.Name = "btnChangeWeb";
			this.btnChangeWeb.Size = new System.Drawing.Size(80, 24);
			this.btnChangeWeb.TabIndex = 39;
			this.btnChangeWeb.Text = "WebCam";
			this.btnChangeWeb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnChangeWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnChangeWeb.UseVisualStyleBackColor = true;
			this.btnChangeWeb.Visible = false;
			this.btnChangeWeb.Click += new System.EventHandler(this.btnChangeWeb_Click);
			// 
			// ckbUseDbPhoto
			// 
			this.ckbUseDbPhoto.AutoSize = true;
			this.ckbUseDbPhoto.Location = new System.Drawing.Point(417, 10);
			this.ckbUseDbPhoto.Name = "ckbUseDbPhoto";
			this.ckbUseDbPhoto.Size = new System.Drawing.Size(129, 17);
			this.ckbUseDbPhoto.TabIndex = 38;
			this.ckbUseDbPhoto.Text = "Usa foto di repertorio";
			this.ckbUseDbPhoto.UseVisualStyleBackColor = true;
			this.ckbUseDbPhoto.CheckedChanged += new System.EventHandler(this.ckbShowPhoto_CheckedChanged);
			// 
			// btnSave
			// 
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.Location = new System.Drawing.Point(780, 5);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(111, 24);
			this.btnSave.TabIndex = 37;
			this.btnSave.Text = "Salva";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnShowBack
			// 
			this.btnShowBack.Location = new System.Drawing.Point(134, 6);
			this.btnShowBack.Name = "btnShowBack";
			this.btnShowBack.Size = new System.Drawing.Size(116, 23);
			this.btnShowBack.TabIndex = 36;
			this.btnShowBack.Text = "Visualizza Retro";
			this.btnShowBack.UseVisualStyleBackColor = true;
			this.btnShowBack.Click += new System.EventHandler(this.btnShowBack_Click);
			// 
			// btnShowFront
			// 
			this.btnShowFront.Location = new System.Drawing.Point(12, 6);
			this.btnShowFront.Name = "btnShowFront";
			this.btnShowFront.Size = new System.Drawing.Size(116, 23);
			this.btnShowFront.TabIndex = 35;
			this.btnShowFront.Text = "Visualizza Fronte";
			this.btnShowFront.UseVisualStyleBackColor = true;
			this.btnShowFront.Click += new System.EventHandler(this.btnShowFront_Click);
			// 
			// ckbShowDetail
			// 
			this.ckbShowDetail.AutoSize = true;
			this.ckbShowDetail.Location = new System.Drawing.Point(351, 9);
			this.ckbShowDetail.Name = "ckbShowDetail";
			this.ckbShowDetail.Size = new System.Drawing.Size(69, 17);
			this.ckbShowDetail.TabIndex = 34;
			this.ckbShowDetail.Text = "Dettaglio";
			this.ckbShowDetail.UseVisualStyleBackColor = true;
			this.ckbShowDetail.CheckedChanged += new System.EventHandler(this.ckbShowDetail_CheckedChanged);
			// 
			// ckbShowPhoto
			// 
			this.ckbShowPhoto.AutoSize = true;
			this.ckbShowPhoto.Location = new System.Drawing.Point(305, 9);
			this.ckbShowPhoto.Name = "ckbShowPhoto";
			this.ckbShowPhoto.Size = new System.Drawing.Size(48, 17);
			this.ckbShowPhoto.TabIndex = 33;
			this.ckbShowPhoto.Text = "Foto";
			this.ckbShowPhoto.UseVisualStyleBackColor = true;
			this.ckbShowPhoto.CheckedChanged += new System.EventHandler(this.ckbShowPhoto_CheckedChanged);
			// 
			// ckbShowBack
			// 
			this.ckbShowBack.AutoSize = true;
			this.ckbShowBack.Location = new System.Drawing.Point(256, 9);
			this.ckbShowBack.Name = "ckbShowBack";
			this.ckbShowBack.Size = new System.Drawing.Size(53, 17);
			this.ckbShowBack.TabIndex = 32;
			this.ckbShowBack.Text = "Carta";
			this.ckbShowBack.UseVisualStyleBackColor = true;
			this.ckbShowBack.CheckedChanged += new System.EventHandler(this.ckbShowBack_CheckedChanged);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
			this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCancel.Location = new System.Drawing.Point(694, 5);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Chiudi";
			this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonPrint
			// 
			this.buttonPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonPrint.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrint.Image")));
			this.buttonPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonPrint.Location = new System.Drawing.Point(897, 5);
			this.buttonPrint.Name = "buttonPrint";
			this.buttonPrint.Size = new System.Drawing.Size(111, 24);
			this.buttonPrint.TabIndex = 6;
			this.buttonPrint.Text = "Stampa";
			this.buttonPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonPrint.UseVisualStyleBackColor = true;
			this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.White;
			this.pnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlMain.Controls.Add(this.pnlTagliaFoto);
			this.pnlMain.Controls.Add(this.wcpCam);
			this.pnlMain.Controls.Add(this.pnlDetails);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(1013, 637);
			this.pnlMain.TabIndex = 113;
			// 
			// pnlTagliaFoto
			// 
			this.pnlTagliaFoto.Location = new System.Drawing.Point(6, 96);
			this.pnlTagliaFoto.Name = "pnlTagliaFoto";
			this.pnlTagliaFoto.Size = new System.Drawing.Size(35, 343);
			this.pnlTagliaFoto.TabIndex = 13;
			// 
			// wcpCam
			// 
			this.wcpCam.Location = new System.Drawing.Point(6, 173);
			this.wcpCam.MinimumSize = new System.Drawing.Size(180, 180);
			this.wcpCam.Name = "wcpCam";
			this.wcpCam.Size = new System.Drawing.Size(355, 266);
			this.wcpCam.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.wcpCam.TabIndex = 9;
			this.wcpCam.TabStop = false;
			this.wcpCam.Click += new System.EventHandler(this.wcpCam_Click);
			// 
			// pnlDetails
			// 
			this.pnlDetails.Controls.Add(this.label1);
			this.pnlDetails.Controls.Add(this.txtCATCode);
			this.pnlDetails.Controls.Add(this.pnlAlboOdontoiatra);
			this.pnlDetails.Controls.Add(this.pnlAlboMedico);
			this.pnlDetails.Controls.Add(this.pnlDati);
			this.pnlDetails.Controls.Add(this.barCode);
			this.pnlDetails.Location = new System.Drawing.Point(290, 100);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Size = new System.Drawing.Size(718, 535);
			this.pnlDetails.TabIndex = 12;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 376);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = "label1";
			// 
			// txtCATCode
			// 
			this.txtCATCode.BackColor = System.Drawing.Color.Transparent;
			this.txtCATCode.Font = new System.Drawing.Font("Segoe UI Semibold", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCATCode.Location = new System.Drawing.Point(543, 487);
			this.txtCATCode.Name = "txtCATCode";
			this.txtCATCode.Size = new System.Drawing.Size(178, 37);
			this.txtCATCode.TabIndex = 7;
			this.txtCATCode.Text = "CAT BAB25D";
			// 
			// pnlAlboOdontoiatra
			// 
			this.pnlAlboOdontoiatra.Controls.Add(this.lblNumeroOdontoiatra);
			this.pnlAlboOdontoiatra.Controls.Add(this.lblDataIscrizioneAlboOdontoiatra);
			this.pnlAlboOdontoiatra.Location = new System.Drawing.Point(64, 287);
			this.pnlAlboOdontoiatra.Name = "pnlAlboOdontoiatra";
			this.pnlAlboOdontoiatra.Size = new System.Drawing.Size(651, 80);
			this.pnlAlboOdontoiatra.TabIndex = 11;
			// 
			// lblNumeroOdontoiatra
			// 
			this.lblNumeroOdontoiatra.BackColor = System.Drawing.Color.Transparent;
			this.lblNumeroOdontoiatra.Font = new System.Drawing.Font("Segoe UI Semibold", 24.82F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumeroOdontoiatra.Location = new System.Drawing.Point(5, 0);
			this.lblNumeroOdontoiatra.Name = "lblNumeroOdontoiatra";
			this.lblNumeroOdontoiatra.Size = new System.Drawing.Size(493, 37);
			this.lblNumeroOdontoiatra.TabIndex = 5;
			this.lblNumeroOdontoiatra.Text = "Albo Odontoiatri N. 09045";
			// 
			// lblDataIscrizioneAlboOdontoiatra
			// 
			this.lblDataIscrizioneAlboOdontoiatra.BackColor = System.Drawing.Color.Transparent;
			this.lblDataIscrizioneAlboOdontoiatra.Font = new System.Drawing.Font("Segoe UI Semibold", 24.82F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDataIscrizioneAlboOdontoiatra.Location = new System.Drawing.Point(5, 38);
			this.lblDataIscrizioneAlboOdontoiatra.Name = "lblDataIscrizioneAlboOdontoiatra";
			this.lblDataIscrizioneAlboOdontoiatra.Size = new System.Drawing.Size(493, 47);
			this.lblDataIscrizioneAlboOdontoiatra.TabIndex = 6;
			this.lblDataIscrizioneAlboOdontoiatra.Text = "dal 06.08.1986";
			// 
			// pnlAlboMedico
			// 
			this.pnlAlboMedico.Controls.Add(this.lblNumeroMedico);
			this.pnlAlboMedico.Controls.Add(this.lblDataIscrizioneAlboMedico);
			this.pnlAlboMedico.Location = new System.Drawing.Point(64, 198);
			this.pnlAlboMedico.Name = "pnlAlboMedico";
			this.pnlAlboMedico.Size = new System.Drawing.Size(651, 80);
			this.pnlAlboMedico.TabIndex = 9;
			// 
			// lblNumeroMedico
			// 
			this.lblNumeroMedico.BackColor = System.Drawing.Color.Transparent;
			this.lblNumeroMedico.Font = new System.Drawing.Font("Segoe UI Semibold", 24.82F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumeroMedico.Location = new System.Drawing.Point(5, 0);
			this.lblNumeroMedico.Name = "lblNumeroMedico";
			this.lblNumeroMedico.Size = new System.Drawing.Size(493, 41);
			this.lblNumeroMedico.TabIndex = 5;
			this.lblNumeroMedico.Text = "Albo Medici N. 09045";
			// 
			// lblDataIscrizioneAlboMedico
			// 
			this.lblDataIscrizioneAlboMedico.BackColor = System.Drawing.Color.Transparent;
			this.lblDataIscrizioneAlboMedico.Font = new System.Drawing.Font("Segoe UI Semibold", 24.82F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDataIscrizioneAlboMedico.Location = new System.Drawing.Point(5, 38);
			this.lblDataIscrizioneAlboMedico.Name = "lblDataIscrizioneAlboMedico";
			this.lblDataIscrizioneAlboMedico.Size = new System.Drawing.Size(493, 40);
			this.lblDataIscrizioneAlboMedico.TabIndex = 6;
			this.lblDataIscrizioneAlboMedico.Text = "dal 06.08.1986";
			// 
			// pnlDati
			// 
			this.pnlDati.Controls.Add(this.lblNominativo);
			this.pnlDati.Controls.Add(this.lblLuogoNascita);
			this.pnlDati.Controls.Add(this.lblDataNascita);
			this.pnlDati.Controls.Add(this.lblCodiceFiscale);
			this.pnlDati.Location = new System.Drawing.Point(64, 0);
			this.pnlDati.Name = "pnlDati";
			this.pnlDati.Size = new System.Drawing.Size(651, 185);
			this.pnlDati.TabIndex = 8;
			// 
			// lblNominativo
			// 
			this.lblNominativo.BackColor = System.Drawing.Color.Transparent;
			this.lblNominativo.Font = new System.Drawing.Font("Segoe UI Semibold", 32.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNominativo.Location = new System.Drawing.Point(3, -4);
			this.lblNominativo.Name = "lblNominativo";
			this.lblNominativo.Size = new System.Drawing.Size(645, 57);
			this.lblNominativo.TabIndex = 0;
			this.lblNominativo.Text = "ROSSI Mario";
			// 
			// lblLuogoNascita
			// 
			this.lblLuogoNascita.BackColor = System.Drawing.Color.Transparent;
			this.lblLuogoNascita.Font = new System.Drawing.Font("Segoe UI Semibold", 24.82F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLuogoNascita.Location = new System.Drawing.Point(7, 50);
			this.lblLuogoNascita.Name = "lblLuogoNascita";
			this.lblLuogoNascita.Size = new System.Drawing.Size(641, 43);
			this.lblLuogoNascita.TabIndex = 1;
			this.lblLuogoNascita.Text = "nato a Salerno (SA)";
			// 
			// lblDataNascita
			// 
			this.lblDataNascita.BackColor = System.Drawing.Color.Transparent;
			this.lblDataNascita.Font = new System.Drawing.Font("Segoe UI Semibold", 24.82F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDataNascita.Location = new System.Drawing.Point(7, 93);
			this.lblDataNascita.Name = "lblDataNascita";
			this.lblDataNascita.Size = new System.Drawing.Size(491, 48);
			this.lblDataNascita.TabIndex = 2;
			this.lblDataNascita.Text = "il 01.01.1970";
			// 
			// lblCodiceFiscale
			// 
			this.lblCodiceFiscale.BackColor = System.Drawing.Color.Transparent;
			this.lblCodiceFiscale.Font = new System.Drawing.Font("Segoe UI Semibold", 24.82F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCodiceFiscale.Location = new System.Drawing.Point(7, 141);
			this.lblCodiceFiscale.Name = "lblCodiceFiscale";
			this.lblCodiceFiscale.Size = new System.Drawing.Size(491, 47);
			this.lblCodiceFiscale.TabIndex = 3;
			this.lblCodiceFiscale.Text = "CF: XXXXXX00X00X000X";
			// 
			// barCode
			// 
			this.barCode.BackColor = System.Drawing.Color.Transparent;
			this.barCode.Font = new System.Drawing.Font("Stencil", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.barCode.Location = new System.Drawing.Point(2, 390);
			this.barCode.Name = "barCode";
			this.barCode.Size = new System.Drawing.Size(715, 100);
			this.barCode.TabIndex = 4;
			this.barCode.TabStop = false;
			// 
			// FormSmartCardMELRETIX
			// 
			this.AcceptButton = this.buttonPrint;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(1013, 680);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormSmartCard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Stampa SmartCard";
			this.Load += new System.EventHandler(this.FormSmartCard_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.wcpCam)).EndInit();
			this.pnlDetails.ResumeLayout(false);
			this.pnlDetails.PerformLayout();
			this.pnlAlboOdontoiatra.ResumeLayout(false);
			this.pnlAlboMedico.ResumeLayout(false);
			this.pnlDati.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barCode)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.CheckBox ckbShowDetail;
		private System.Windows.Forms.CheckBox ckbShowPhoto;
		private System.Windows.Forms.CheckBox ckbShowBack;
		private System.Windows.Forms.Button btnShowFront;
		private System.Windows.Forms.Button btnShowBack;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.CheckBox ckbUseDbPhoto;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.PictureBox wcpCam;
		private System.Windows.Forms.Panel pnlDetails;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label txtCATCode;
		private System.Windows.Forms.Panel pnlAlboOdontoiatra;
		private System.Windows.Forms.Label lblNumeroOdontoiatra;
		private System.Windows.Forms.Label lblDataIscrizioneAlboOdontoiatra;
		private System.Windows.Forms.Panel pnlAlboMedico;
		private System.Windows.Forms.Label lblNumeroMedico;
		private System.Windows.Forms.Label lblDataIscrizioneAlboMedico;
		private System.Windows.Forms.Panel pnlDati;
		private System.Windows.Forms.Label lblNominativo;
		private System.Windows.Forms.Label lblLuogoNascita;
		private System.Windows.Forms.Label lblDataNascita;
		private System.Windows.Forms.Label lblCodiceFiscale;
		private System.Windows.Forms.PictureBox barCode;
		private System.Windows.Forms.Panel pnlTagliaFoto;
		private System.Windows.Forms.Button btnChangeWeb;
		private System.Windows.Forms.ComboBox cmbWebCam;
	}
}
