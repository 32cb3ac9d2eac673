namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using PDTLibrary.Model.Types;
    using PDTLibrary.PDTWS;
    using TCS.Desk.Code.Enums;

    /// <summary>
    /// The card that changes one attachment of a site record, opened by FormAttachmentBrowser:
    /// its description, its publication date and, when another file is chosen, the file itself
    /// (stored in the spool folder and put in place of the old one in the record's list). OK
    /// saves the attachment row and closes the card with Result OK. The controls are those of
    /// FormAttachment, without Elimina.
    /// </summary>
    public class FormAttachmentUpdate : FormAttachment
    {
        #region Variabili di Istanza
        private readonly int m_AttachmentId;
        private DataRow m_Row;
        #endregion

        #region Proprietà
        protected override string StoredFileName
        {
            get { return m_Row["AllPath"].ToString(); }
        }
        #endregion

        #region Costruttori
        /// <summary>
        /// attachment: the record's attachments (ReferenceCode = the record's id); attachmentId:
        /// the id of the attachment row to change.
        /// </summary>
        public FormAttachmentUpdate(ref CMDATTAttachment attachment, CMDGUIFormMode mode, CMDDATTipoAllegati type, string attachmentId)
            : base(mode, string.Empty)
        {
            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonDel.Visible = false;
            buttonOk.Location = new Point(331, 105);
            this.Name = "FormAttachmentUpdate";

            Entity = attachment;
            m_AttachmentId = Convert.ToInt32(attachmentId);
            this.Text = "Modifica Allegato";

            DataTable table = new CMDCATWebService().AllegatiGet(m_AttachmentId, 0, 0, "", "", "", DateTime.MinValue).DataSet.Tables[0];
            m_Row = table.Rows[0];
            DataToControls();
        }
        #endregion

        #region Data
        /// <summary>Shows the attachment row (not the record's list the card was handed).</summary>
        protected override void DataToControls()
        {
            txtFileName.Text = m_Row["AllPath"].ToString();
            txtDescription.Text = m_Row["AllDescription"].ToString();
            DateTime date = m_Row["AllPubblicationDate"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(m_Row["AllPubblicationDate"]);
            dtpPubblication.Value = date < dtpPubblication.MinDate ? DateTime.Now : date;
        }

        /// <summary>The row's file stays unless another one is chosen: then it is read in.</summary>
        protected override void ControlsToData()
        {
            m_Attachment.FileName = StoredFileName;
            m_Attachment.Attachment = null;
            base.ControlsToData();
        }

        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtDescription.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtDescription, "Inserire la descrizione dell'allegato");
        }
        #endregion

        #region Eventi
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
    }
}
