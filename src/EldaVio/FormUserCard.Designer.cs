namespace EldaVio
{
    partial class FormUserCard
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Distruggere le risorse in uso.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserCard));
            this.txtCognome = new System.Windows.Forms.TextBox();
            this.dtDataNascita = new System.Windows.Forms.DateTimePicker();
            this.grbDatiAna = new System.Windows.Forms.GroupBox();
            this.txtProvinciaNascita = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLuogoNascita = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCodiceFiscale = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNome = new System.Windows.Forms.TextBox();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbModifica = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFoto = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tssSelect = new System.Windows.Forms.ToolStripSeparator();
            this.grbDatiAlbo = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dtDataIscrizioneOdontoiatra = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtNumeroIscrizioneAlboOdontoiatra = new System.Windows.Forms.TextBox();
            this.dtDataIscrizioneMedico = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtNumeroIscrizioneAlboMedico = new System.Windows.Forms.TextBox();
            this.grbDatiCarta = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dtDataEmissione = new System.Windows.Forms.DateTimePicker();
            this.lbldtDataCessazione = new System.Windows.Forms.Label();
            this.lbldtDataAttivazione = new System.Windows.Forms.Label();
            this.cbTipoCarta = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtCATCode = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.cbStato = new System.Windows.Forms.ComboBox();
            this.pcbFoto = new System.Windows.Forms.PictureBox();
            this.chkHasPhoto = new System.Windows.Forms.CheckBox();
            this.chkHasChip = new System.Windows.Forms.CheckBox();
            this.grbDatiAna.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.grbDatiAlbo.SuspendLayout();
            this.grbDatiCarta.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbFoto)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCognome
            // 
            this.txtCognome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCognome.Enabled = false;
            this.txtCognome.Location = new System.Drawing.Point(322, 21);
            this.txtCognome.MaxLength = 256;
            this.txtCognome.Multiline = true;
            this.txtCognome.Name = "txtCognome";
            this.txtCognome.Size = new System.Drawing.Size(116, 22);
            this.txtCognome.TabIndex = 3;
            // 
            // dtDataNascita
            // 
            this.dtDataNascita.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtDataNascita.Enabled = false;
            this.dtDataNascita.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtDataNascita.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataNascita.Location = new System.Drawing.Point(92, 84);
            this.dtDataNascita.Name = "dtDataNascita";
            this.dtDataNascita.Size = new System.Drawing.Size(124, 21);
            this.dtDataNascita.TabIndex = 6;
            this.dtDataNascita.Tag = "12";
            // 
            // grbDatiAna
            // 
            this.grbDatiAna.Controls.Add(this.txtProvinciaNascita);
            this.grbDatiAna.Controls.Add(this.label6);
            this.grbDatiAna.Controls.Add(this.txtLuogoNascita);
            this.grbDatiAna.Controls.Add(this.label5);
            this.grbDatiAna.Controls.Add(this.label8);
            this.grbDatiAna.Controls.Add(this.txtCodiceFiscale);
            this.grbDatiAna.Controls.Add(this.label4);
            this.grbDatiAna.Controls.Add(this.label3);
            this.grbDatiAna.Controls.Add(this.dtDataNascita);
            this.grbDatiAna.Controls.Add(this.label2);
            this.grbDatiAna.Controls.Add(this.txtNome);
            this.grbDatiAna.Controls.Add(this.txtCognome);
            this.grbDatiAna.Location = new System.Drawing.Point(128, 28);
            this.grbDatiAna.Name = "grbDatiAna";
            this.grbDatiAna.Size = new System.Drawing.Size(448, 117);
            this.grbDatiAna.TabIndex = 1;
            this.grbDatiAna.TabStop = false;
            this.grbDatiAna.Text = "Dati Anagrafici";
            // 
            // txtProvinciaNascita
            // 
            this.txtProvinciaNascita.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProvinciaNascita.Enabled = false;
            this.txtProvinciaNascita.Location = new System.Drawing.Point(322, 53);
            this.txtProvinciaNascita.MaxLength = 256;
            this.txtProvinciaNascita.Multiline = true;
            this.txtProvinciaNascita.Name = "txtProvinciaNascita";
            this.txtProvinciaNascita.Size = new System.Drawing.Size(116, 22);
            this.txtProvinciaNascita.TabIndex = 148;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(223, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 147;
            this.label6.Text = "Provincia Nascita:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLuogoNascita
            // 
            this.txtLuogoNascita.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLuogoNascita.Enabled = false;
            this.txtLuogoNascita.Location = new System.Drawing.Point(92, 53);
            this.txtLuogoNascita.MaxLength = 256;
            this.txtLuogoNascita.Multiline = true;
            this.txtLuogoNascita.Name = "txtLuogoNascita";
            this.txtLuogoNascita.Size = new System.Drawing.Size(124, 22);
            this.txtLuogoNascita.TabIndex = 146;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 145;
            this.label5.Text = "Luogo Nascita:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 88);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 144;
            this.label8.Text = "Data Nascita:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCodiceFiscale
            // 
            this.txtCodiceFiscale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCodiceFiscale.Enabled = false;
            this.txtCodiceFiscale.Location = new System.Drawing.Point(322, 84);
            this.txtCodiceFiscale.MaxLength = 256;
            this.txtCodiceFiscale.Multiline = true;
            this.txtCodiceFiscale.Name = "txtCodiceFiscale";
            this.txtCodiceFiscale.Size = new System.Drawing.Size(116, 22);
            this.txtCodiceFiscale.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(223, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 74;
            this.label4.Text = "Codice Fiscale:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(223, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 73;
            this.label3.Text = "Cognome:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 72;
            this.label2.Text = "Nome:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNome
            // 
            this.txtNome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNome.Enabled = false;
            this.txtNome.Location = new System.Drawing.Point(92, 22);
            this.txtNome.MaxLength = 256;
            this.txtNome.Multiline = true;
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(124, 22);
            this.txtNome.TabIndex = 2;
            // 
            // toolBar
            // 
            this.toolBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.toolBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbModifica,
            this.toolStripSeparator1,
            this.tsbFoto,
            this.tsbExit,
            this.tssSelect});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(584, 25);
            this.toolBar.TabIndex = 149;
            this.toolBar.Text = "toolContestMenu";
            // 
            // tsbModifica
            // 
            this.tsbModifica.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.tsbModifica.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbModifica.Image = global::EldaVio.Properties.Resources.tsbUpdate_Image;
            this.tsbModifica.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbModifica.Name = "tsbModifica";
            this.tsbModifica.Size = new System.Drawing.Size(98, 22);
            this.tsbModifica.Text = "Abilita Modifica";
            this.tsbModifica.ToolTipText = "Modifica record";
            this.tsbModifica.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbFoto
            // 
            this.tsbFoto.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.tsbFoto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbFoto.Image = global::EldaVio.Properties.Resources.image;
            this.tsbFoto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFoto.Name = "tsbFoto";
            this.tsbFoto.Size = new System.Drawing.Size(94, 22);
            this.tsbFoto.Text = "Gestione Foto";
            this.tsbFoto.ToolTipText = "Aggiungi Foto";
            this.tsbFoto.Click += new System.EventHandler(this.tsbFoto_Click);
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
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // tssSelect
            // 
            this.tssSelect.Name = "tssSelect";
            this.tssSelect.Size = new System.Drawing.Size(6, 25);
            // 
            // grbDatiAlbo
            // 
            this.grbDatiAlbo.Controls.Add(this.groupBox5);
            this.grbDatiAlbo.Controls.Add(this.dtDataIscrizioneOdontoiatra);
            this.grbDatiAlbo.Controls.Add(this.label1);
            this.grbDatiAlbo.Controls.Add(this.label7);
            this.grbDatiAlbo.Controls.Add(this.txtNumeroIscrizioneAlboOdontoiatra);
            this.grbDatiAlbo.Controls.Add(this.dtDataIscrizioneMedico);
            this.grbDatiAlbo.Controls.Add(this.label10);
            this.grbDatiAlbo.Controls.Add(this.label15);
            this.grbDatiAlbo.Controls.Add(this.txtNumeroIscrizioneAlboMedico);
            this.grbDatiAlbo.Location = new System.Drawing.Point(12, 151);
            this.grbDatiAlbo.Name = "grbDatiAlbo";
            this.grbDatiAlbo.Size = new System.Drawing.Size(564, 101);
            this.grbDatiAlbo.TabIndex = 9;
            this.grbDatiAlbo.TabStop = false;
            this.grbDatiAlbo.Text = "Dati Albo";
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(16, 45);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(514, 12);
            this.groupBox5.TabIndex = 154;
            this.groupBox5.TabStop = false;
            // 
            // dtDataIscrizioneOdontoiatra
            // 
            this.dtDataIscrizioneOdontoiatra.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtDataIscrizioneOdontoiatra.Enabled = false;
            this.dtDataIscrizioneOdontoiatra.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtDataIscrizioneOdontoiatra.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataIscrizioneOdontoiatra.Location = new System.Drawing.Point(448, 65);
            this.dtDataIscrizioneOdontoiatra.Name = "dtDataIscrizioneOdontoiatra";
            this.dtDataIscrizioneOdontoiatra.Size = new System.Drawing.Size(103, 21);
            this.dtDataIscrizioneOdontoiatra.TabIndex = 153;
            this.dtDataIscrizioneOdontoiatra.Tag = "12";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(301, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 13);
            this.label1.TabIndex = 152;
            this.label1.Text = "Data Iscrizione Odontoiatra:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(157, 13);
            this.label7.TabIndex = 151;
            this.label7.Text = "Numero Iscrizione Odontoiatra:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNumeroIscrizioneAlboOdontoiatra
            // 
            this.txtNumeroIscrizioneAlboOdontoiatra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeroIscrizioneAlboOdontoiatra.Enabled = false;
            this.txtNumeroIscrizioneAlboOdontoiatra.Location = new System.Drawing.Point(177, 64);
            this.txtNumeroIscrizioneAlboOdontoiatra.MaxLength = 256;
            this.txtNumeroIscrizioneAlboOdontoiatra.Multiline = true;
            this.txtNumeroIscrizioneAlboOdontoiatra.Name = "txtNumeroIscrizioneAlboOdontoiatra";
            this.txtNumeroIscrizioneAlboOdontoiatra.Size = new System.Drawing.Size(106, 22);
            this.txtNumeroIscrizioneAlboOdontoiatra.TabIndex = 150;
            // 
            // dtDataIscrizioneMedico
            // 
            this.dtDataIscrizioneMedico.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtDataIscrizioneMedico.Enabled = false;
            this.dtDataIscrizioneMedico.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtDataIscrizioneMedico.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataIscrizioneMedico.Location = new System.Drawing.Point(448, 22);
            this.dtDataIscrizioneMedico.Name = "dtDataIscrizioneMedico";
            this.dtDataIscrizioneMedico.Size = new System.Drawing.Size(103, 21);
            this.dtDataIscrizioneMedico.TabIndex = 149;
            this.dtDataIscrizioneMedico.Tag = "12";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(301, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(118, 13);
            this.label10.TabIndex = 143;
            this.label10.Text = "Data Iscrizione Medico:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(132, 13);
            this.label15.TabIndex = 72;
            this.label15.Text = "Numero Iscrizione Medico:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNumeroIscrizioneAlboMedico
            // 
            this.txtNumeroIscrizioneAlboMedico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNumeroIscrizioneAlboMedico.Enabled = false;
            this.txtNumeroIscrizioneAlboMedico.Location = new System.Drawing.Point(177, 21);
            this.txtNumeroIscrizioneAlboMedico.MaxLength = 256;
            this.txtNumeroIscrizioneAlboMedico.Multiline = true;
            this.txtNumeroIscrizioneAlboMedico.Name = "txtNumeroIscrizioneAlboMedico";
            this.txtNumeroIscrizioneAlboMedico.Size = new System.Drawing.Size(106, 22);
            this.txtNumeroIscrizioneAlboMedico.TabIndex = 10;
            // 
            // grbDatiCarta
            // 
            this.grbDatiCarta.Controls.Add(this.label13);
            this.grbDatiCarta.Controls.Add(this.label12);
            this.grbDatiCarta.Controls.Add(this.label11);
            this.grbDatiCarta.Controls.Add(this.dtDataEmissione);
            this.grbDatiCarta.Controls.Add(this.lbldtDataCessazione);
            this.grbDatiCarta.Controls.Add(this.lbldtDataAttivazione);
            this.grbDatiCarta.Controls.Add(this.cbTipoCarta);
            this.grbDatiCarta.Controls.Add(this.label9);
            this.grbDatiCarta.Controls.Add(this.label16);
            this.grbDatiCarta.Controls.Add(this.txtCATCode);
            this.grbDatiCarta.Location = new System.Drawing.Point(12, 258);
            this.grbDatiCarta.Name = "grbDatiCarta";
            this.grbDatiCarta.Size = new System.Drawing.Size(564, 85);
            this.grbDatiCarta.TabIndex = 14;
            this.grbDatiCarta.TabStop = false;
            this.grbDatiCarta.Text = "Dati Carta";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(383, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 13);
            this.label13.TabIndex = 172;
            this.label13.Text = "Cessazione:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 54);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 13);
            this.label12.TabIndex = 171;
            this.label12.Text = "Emissione:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(198, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 170;
            this.label11.Text = "Attivazione:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtDataEmissione
            // 
            this.dtDataEmissione.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtDataEmissione.Enabled = false;
            this.dtDataEmissione.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtDataEmissione.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataEmissione.Location = new System.Drawing.Point(79, 50);
            this.dtDataEmissione.Name = "dtDataEmissione";
            this.dtDataEmissione.Size = new System.Drawing.Size(98, 21);
            this.dtDataEmissione.TabIndex = 169;
            this.dtDataEmissione.Tag = "12";
            // 
            // lbldtDataCessazione
            // 
            this.lbldtDataCessazione.Enabled = false;
            this.lbldtDataCessazione.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbldtDataCessazione.Location = new System.Drawing.Point(451, 50);
            this.lbldtDataCessazione.Name = "lbldtDataCessazione";
            this.lbldtDataCessazione.Size = new System.Drawing.Size(98, 21);
            this.lbldtDataCessazione.TabIndex = 168;
            this.lbldtDataCessazione.Tag = "12";
            // 
            // lbldtDataAttivazione
            // 
            this.lbldtDataAttivazione.Enabled = false;
            this.lbldtDataAttivazione.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbldtDataAttivazione.Location = new System.Drawing.Point(265, 50);
            this.lbldtDataAttivazione.Name = "lbldtDataAttivazione";
            this.lbldtDataAttivazione.Size = new System.Drawing.Size(98, 21);
            this.lbldtDataAttivazione.TabIndex = 167;
            this.lbldtDataAttivazione.Tag = "12";
            // 
            // cbTipoCarta
            // 
            this.cbTipoCarta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoCarta.Enabled = false;
            this.cbTipoCarta.FormattingEnabled = true;
            this.cbTipoCarta.Location = new System.Drawing.Point(351, 20);
            this.cbTipoCarta.Name = "cbTipoCarta";
            this.cbTipoCarta.Size = new System.Drawing.Size(199, 21);
            this.cbTipoCarta.TabIndex = 166;
            this.cbTipoCarta.Tag = "42";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(272, 25);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 143;
            this.label9.Text = "Tipo Carta:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 13);
            this.label16.TabIndex = 72;
            this.label16.Text = "CAT Code:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCATCode
            // 
            this.txtCATCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCATCode.Enabled = false;
            this.txtCATCode.Location = new System.Drawing.Point(79, 20);
            this.txtCATCode.MaxLength = 256;
            this.txtCATCode.Multiline = true;
            this.txtCATCode.Name = "txtCATCode";
            this.txtCATCode.Size = new System.Drawing.Size(163, 22);
            this.txtCATCode.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(584, 2);
            this.groupBox1.TabIndex = 162;
            this.groupBox1.TabStop = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox8.Location = new System.Drawing.Point(0, 27);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(584, 2);
            this.groupBox8.TabIndex = 163;
            this.groupBox8.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Controls.Add(this.cbStato);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 373);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 44);
            this.panel1.TabIndex = 164;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(19, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(89, 16);
            this.label27.TabIndex = 165;
            this.label27.Text = "Stato Carta:";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.Location = new System.Drawing.Point(409, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 38;
            this.buttonCancel.Tag = "43";
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonOk.Image = ((System.Drawing.Image)(resources.GetObject("buttonOk.Image")));
            this.buttonOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonOk.Location = new System.Drawing.Point(495, 9);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 24);
            this.buttonOk.TabIndex = 39;
            this.buttonOk.Tag = "44";
            this.buttonOk.Text = "Ok";
            this.buttonOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click_1);
            // 
            // cbStato
            // 
            this.cbStato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStato.FormattingEnabled = true;
            this.cbStato.Location = new System.Drawing.Point(114, 10);
            this.cbStato.Name = "cbStato";
            this.cbStato.Size = new System.Drawing.Size(169, 21);
            this.cbStato.TabIndex = 37;
            this.cbStato.Tag = "42";
            this.cbStato.SelectedIndexChanged += new System.EventHandler(this.cbStato_SelectedIndexChanged);
            // 
            // pcbFoto
            // 
            this.pcbFoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pcbFoto.Location = new System.Drawing.Point(12, 35);
            this.pcbFoto.Name = "pcbFoto";
            this.pcbFoto.Size = new System.Drawing.Size(103, 110);
            this.pcbFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcbFoto.TabIndex = 166;
            this.pcbFoto.TabStop = false;
            // 
            // chkHasPhoto
            // 
            this.chkHasPhoto.AutoSize = true;
            this.chkHasPhoto.Enabled = false;
            this.chkHasPhoto.Location = new System.Drawing.Point(14, 351);
            this.chkHasPhoto.Name = "chkHasPhoto";
            this.chkHasPhoto.Size = new System.Drawing.Size(149, 17);
            this.chkHasPhoto.TabIndex = 167;
            this.chkHasPhoto.Text = "Carta Stampata Con Foto";
            this.chkHasPhoto.UseVisualStyleBackColor = true;
            // 
            // chkHasChip
            // 
            this.chkHasChip.AutoSize = true;
            this.chkHasChip.Enabled = false;
            this.chkHasChip.Location = new System.Drawing.Point(173, 351);
            this.chkHasChip.Name = "chkHasChip";
            this.chkHasChip.Size = new System.Drawing.Size(215, 17);
            this.chkHasChip.TabIndex = 168;
            this.chkHasChip.Text = "Carta Stampata Con Chip Programmato";
            this.chkHasChip.UseVisualStyleBackColor = true;
            // 
            // FormUserCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 417);
            this.Controls.Add(this.chkHasChip);
            this.Controls.Add(this.chkHasPhoto);
            this.Controls.Add(this.pcbFoto);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grbDatiCarta);
            this.Controls.Add(this.grbDatiAlbo);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.grbDatiAna);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormUserCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dettaglio SmartCard";
            this.grbDatiAna.ResumeLayout(false);
            this.grbDatiAna.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.grbDatiAlbo.ResumeLayout(false);
            this.grbDatiAlbo.PerformLayout();
            this.grbDatiCarta.ResumeLayout(false);
            this.grbDatiCarta.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbFoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtCognome;
        private System.Windows.Forms.DateTimePicker dtDataNascita;
        private System.Windows.Forms.GroupBox grbDatiAna;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtCodiceFiscale;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNome;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton tsbFoto;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripSeparator tssSelect;
        private System.Windows.Forms.GroupBox grbDatiAlbo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtNumeroIscrizioneAlboMedico;
        private System.Windows.Forms.GroupBox grbDatiCarta;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtCATCode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.ComboBox cbStato;
        private System.Windows.Forms.TextBox txtLuogoNascita;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtProvinciaNascita;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtDataIscrizioneOdontoiatra;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtNumeroIscrizioneAlboOdontoiatra;
        private System.Windows.Forms.DateTimePicker dtDataIscrizioneMedico;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dtDataEmissione;
        private System.Windows.Forms.Label lbldtDataCessazione;
        private System.Windows.Forms.Label lbldtDataAttivazione;
        private System.Windows.Forms.ComboBox cbTipoCarta;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ToolStripButton tsbModifica;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.PictureBox pcbFoto;
        private System.Windows.Forms.CheckBox chkHasPhoto;
        private System.Windows.Forms.CheckBox chkHasChip;
    }
}
