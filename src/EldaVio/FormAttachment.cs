namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using PDTLibrary.Model.Types;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The attachment card: the user picks the file of a record (with its description and
    /// publication date) or asks to unlink the one it has. OK writes the chosen file into the
    /// attachment the opener handed over (Result OK, OperazioneRichiesta Save); Elimina closes
    /// with Result OK and OperazioneRichiesta Delete. The opener saves or unlinks it.
    /// </summary>
    public class FormAttachment : FormDetail
    {
        public enum ExitOperation { Save = 0, Delete = 1 };

        #region Variabili di Istanza
        private readonly string m_MsdId;
        public ExitOperation OperazioneRichiesta;

        internal TextBox txtFileName;
        internal Button btnBrowse;
        internal TextBox txtDescription;
        internal DateTimePicker dtpPubblication;
        internal Button buttonOk;
        internal Button buttonDel;
        internal Button buttonCancel;
        #endregion

        #region Proprietà
        private CMDATTAttachment m_Attachment
        {
            get { return (CMDATTAttachment)Entity; }
        }

        /// <summary>The description proposed for the new file.</summary>
        public string dtDescription
        {
            set { if (!string.IsNullOrEmpty(value)) txtDescription.Text = value; }
        }

        /// <summary>The publication date proposed for the new file.</summary>
        public DateTime dtPubblication
        {
            set { if (value >= dtpPubblication.MinDate && value <= dtpPubblication.MaxDate) dtpPubblication.Value = value; }
        }
        #endregion

        #region Costruttori
        /// <summary>
        /// attachment: the file link to edit; type: the kind of file; msdid: the id of the
        /// record's detail (tender) the file also belongs to, or empty.
        /// </summary>
        public FormAttachment(ref CMDATTAttachment attachment, CMDGUIFormMode mode, CMDDATTipoAllegati type, string msdid)
            : base(mode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(btnFormOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            m_MsdId = msdid ?? string.Empty;
            Entity = attachment;
            OperazioneRichiesta = ExitOperation.Save;
            this.Text = "Allegato - " + type;
            DataToControls();
        }
        #endregion

        #region Metodi
        /// <summary>Shows or hides the button that unlinks the file.</summary>
        public void showDelete(bool show)
        {
            buttonDel.Visible = show;
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            txtFileName.Text = m_Attachment.FileName;
            txtDescription.Text = m_Attachment.Description;
            if (m_Attachment.PubblicationDate != DateTime.MinValue)
                dtPubblication = m_Attachment.PubblicationDate;
            // Only a record that has a file can lose it.
            buttonDel.Enabled = !string.IsNullOrEmpty(m_Attachment.FileName);
        }

        /// <summary>
        /// A file chosen from disk is read into the attachment under its bare name; a name left as
        /// it was keeps the file already stored.
        /// </summary>
        protected override void ControlsToData()
        {
            base.ControlsToData();
            string file = txtFileName.Text.Trim();
            if (file != m_Attachment.FileName && File.Exists(file))
            {
                m_Attachment.FileName = Path.GetFileName(file);
                m_Attachment.Attachment = File.ReadAllBytes(file);
            }
            m_Attachment.Description = txtDescription.Text.Trim();
            m_Attachment.PubblicationDate = dtpPubblication.Value;
            int msdId;
            if (int.TryParse(m_MsdId, out msdId))
                m_Attachment.MSDId = msdId;
        }

        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            string file = txtFileName.Text.Trim();
            if (file.Length == 0)
                errorsValidationMessages.Add(txtFileName, "Selezionare un file");
            else if (file != m_Attachment.FileName && !File.Exists(file))
                errorsValidationMessages.Add(txtFileName, "Il file selezionato non esiste");
        }
        #endregion

        #region Eventi
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog io = new OpenFileDialog();
            io.Filter = "Tutti i tipi|*.*";
            io.DefaultExt = "*.*";
            io.Multiselect = false;
            DialogResult res = io.ShowDialog(this);
            string sFile = io.FileName;
            io.Dispose();
            if (res != DialogResult.OK) return;
            txtFileName.Text = sFile;
        }

        /// <summary>Closes with Result OK and the Delete operation: the opener unlinks the file.</summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            OperazioneRichiesta = ExitOperation.Delete;
            Result = CMDGUIFormResult.OK;
            Close();
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            this.txtFileName = new TextBox();
            this.btnBrowse = new Button();
            this.txtDescription = new TextBox();
            this.dtpPubblication = new DateTimePicker();
            this.buttonOk = new Button();
            this.buttonDel = new Button();
            this.buttonCancel = new Button();
            Label lblFile = new Label();
            Label lblDescription = new Label();
            Label lblPubblication = new Label();
            this.SuspendLayout();
            // 
            // lblFile, txtFileName, btnBrowse
            // 
            lblFile.Text = "File";
            lblFile.AutoSize = true;
            lblFile.Location = new Point(12, 15);
            this.txtFileName.Location = new Point(130, 12);
            this.txtFileName.Size = new Size(320, 21);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Location = new Point(456, 11);
            this.btnBrowse.Size = new Size(32, 23);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // lblDescription, txtDescription
            // 
            lblDescription.Text = "Descrizione";
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(12, 42);
            this.txtDescription.Location = new Point(130, 39);
            this.txtDescription.Size = new Size(358, 21);
            // 
            // lblPubblication, dtpPubblication
            // 
            lblPubblication.Text = "Data pubblicazione";
            lblPubblication.AutoSize = true;
            lblPubblication.Location = new Point(12, 69);
            this.dtpPubblication.Location = new Point(130, 66);
            this.dtpPubblication.Size = new Size(200, 21);
            this.dtpPubblication.Format = DateTimePickerFormat.Short;
            // 
            // buttonOk, buttonDel, buttonCancel
            // 
            this.buttonOk.Text = "OK";
            this.buttonOk.Location = new Point(250, 105);
            this.buttonDel.Text = "Elimina";
            this.buttonDel.Location = new Point(331, 105);
            this.buttonDel.Click += new EventHandler(this.buttonDel_Click);
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.Location = new Point(412, 105);
            this.Controls.Add(lblFile);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(lblPubblication);
            this.Controls.Add(this.dtpPubblication);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.buttonCancel);
            // 
            // FormAttachment
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(500, 142);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAttachment";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
