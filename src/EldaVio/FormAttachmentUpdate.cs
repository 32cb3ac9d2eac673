namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using PDTLibrary.Model.Types;
    using PDTLibrary.PDTWS;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The card that changes one attachment of a site record, opened by FormAttachmentBrowser:
    /// its description, its publication date and, when another file is chosen, the file itself
    /// (stored in the spool folder and put in place of the old one in the record's list). OK
    /// saves the attachment row and closes the card with Result OK.
    /// </summary>
    public class FormAttachmentUpdate : FormDetail
    {
        #region Variabili di Istanza
        private readonly int m_AttachmentId;
        private DataRow m_Row;

        internal TextBox txtFileName;
        internal Button btnBrowse;
        internal TextBox txtDescription;
        internal DateTimePicker dtpPubblication;
        internal Button buttonOk;
        internal Button buttonCancel;
        #endregion

        #region Proprietà
        private CMDATTAttachment m_Attachment
        {
            get { return (CMDATTAttachment)Entity; }
        }
        #endregion

        #region Costruttori
        /// <summary>
        /// attachment: the record's attachments (ReferenceCode = the record's id); attachmentId:
        /// the id of the attachment row to change.
        /// </summary>
        public FormAttachmentUpdate(ref CMDATTAttachment attachment, CMDGUIFormMode mode, CMDDATTipoAllegati type, string attachmentId)
            : base(mode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            Entity = attachment;
            m_AttachmentId = Convert.ToInt32(attachmentId);
            this.Text = "Modifica Allegato";

            DataTable table = new CMDCATWebService().AllegatiGet(m_AttachmentId, 0, 0, "", "", "", DateTime.MinValue).DataSet.Tables[0];
            m_Row = table.Rows[0];
            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            txtFileName.Text = m_Row["AllPath"].ToString();
            txtDescription.Text = m_Row["AllDescription"].ToString();
            DateTime date = m_Row["AllPubblicationDate"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(m_Row["AllPubblicationDate"]);
            dtpPubblication.Value = date < dtpPubblication.MinDate ? DateTime.Now : date;
        }

        /// <summary>A file chosen from disk is read into the attachment under its bare name.</summary>
        protected override void ControlsToData()
        {
            base.ControlsToData();
            string file = txtFileName.Text.Trim();
            m_Attachment.FileName = m_Row["AllPath"].ToString();
            m_Attachment.Attachment = null;
            if (file != m_Attachment.FileName)
            {
                m_Attachment.FileName = Path.GetFileName(file);
                m_Attachment.Attachment = File.ReadAllBytes(file);
            }
            m_Attachment.Description = txtDescription.Text.Trim();
            m_Attachment.PubblicationDate = dtpPubblication.Value;
        }

        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            string file = txtFileName.Text.Trim();
            if (file.Length == 0)
                errorsValidationMessages.Add(txtFileName, "Selezionare un file");
            else if (file != m_Row["AllPath"].ToString() && !File.Exists(file))
                errorsValidationMessages.Add(txtFileName, "Il file selezionato non esiste");
            if (txtDescription.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtDescription, "Inserire la descrizione dell'allegato");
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

        /// <summary>
        /// Stores the new file, if any, and puts it in place of the old one in the record's list;
        /// then saves the attachment row. The card closes with OK when everything was saved.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            ControlsToData();

            string oldPath = m_Row["AllPath"].ToString();
            CMDCATWebService ws = new CMDCATWebService();
            CMDWSXResponse response = new CMDWSXResponse();
            if (m_Attachment.Attachment != null)
            {
                response = ws.AttachmentSet(m_Attachment.FileName, string.Empty, m_Attachment.Attachment);
                if (response.ErrorCode == 0)
                {
                    CMDDATMessageSpooler message = new CMDDATMessageSpooler();
                    string[] names = message.Load(Convert.ToInt32(m_Row["AllMessageSpoolerId"]))
                        ? (message.PictureName ?? "").Split('|').Where(n => n != "").Select(n => n == oldPath ? m_Attachment.FileName : n).ToArray()
                        : new string[0];
                    m_Attachment.ReferenceCode = m_Row["AllMessageSpoolerId"].ToString();
                    if (names.Length > 0 && !m_Attachment.Save(names))
                        response = new CMDWSXResponse { ErrorCode = 1, ErrorDescription = m_Attachment.GetLastError };
                }
            }
            if (response.ErrorCode == 0)
                response = ws.AllegatiSet(m_AttachmentId, Convert.ToInt32(m_Row["AllMessageSpoolerId"]), Convert.ToInt32(m_Row["AllMessageDetailId"]),
                    m_Row["AllEnuAllegatoType"].ToString(), m_Attachment.Description, m_Attachment.FileName, m_Attachment.PubblicationDate,
                    Program.Operator.UserName);

            if (response.ErrorCode != 0)
            {
                MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", response.ErrorDescription), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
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
            // buttonOk, buttonCancel
            // 
            this.buttonOk.Text = "OK";
            this.buttonOk.Location = new Point(331, 105);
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
            this.Controls.Add(this.buttonCancel);
            // 
            // FormAttachmentUpdate
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(500, 142);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAttachmentUpdate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
