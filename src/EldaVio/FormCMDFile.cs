namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using PDTLibrary.PDTWS;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.Data;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The card of a file of the archive (photo, video, course material), opened by
    /// FormCMDFileBrowser to insert or edit one. OK writes the chosen file (its name in FilePath,
    /// its bytes in Content) and the other fields into the record the browser handed over
    /// (Result Ok); the browser saves it.
    /// </summary>
    public class FormCMDFile : FormDetail
    {
        #region Variabili di Istanza
        internal Label lblId;
        internal TextBox txtFile;
        internal Button btnBrowse;
        internal ComboBox cbFileType;
        internal TextBox txtName;
        internal TextBox txtDescription;
        internal DateTimePicker dtReference;
        internal CheckBox chkPublic;
        internal Button buttonOk;
        internal Button buttonCancel;
        #endregion

        #region Proprietà
        private CMDFile m_Entity
        {
            get { return (CMDFile)Entity; }
        }
        #endregion

        #region Costruttori
        /// <summary>
        /// item: the file to edit; id: its id (0 for a new one); fileType: the kind of file fixed
        /// by the browser, or null to choose it.
        /// </summary>
        public FormCMDFile(ref CMDFile item, CMDGUIFormMode mode, int id, ENUFileType? fileType)
            : base(mode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(btnFormOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            Entity = item;
            this.Text = mode == CMDGUIFormMode.Insert ? "Nuovo File" : "Modifica File";

            cbFileType.Items.Clear();
            foreach (System.Data.DataRow dr in CMDCommon.FileTypeGet(string.Empty, string.Empty, string.Empty, 0, string.Empty).Rows)
                cbFileType.Items.Add(new CMDENUGenericCode(dr["Id"].ToString(), dr["Caption"].ToString(), dr["Description"].ToString()));
            if (fileType != null)
            {
                item.FileType = (int)fileType;
                cbFileType.Enabled = false;
            }

            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            lblId.Text = m_Entity.Id == 0 ? string.Empty : m_Entity.Id.ToString();
            txtFile.Text = m_Entity.FilePath;
            cbFileType.SelectedIndex = CMDENUGenericCode.Bindings.FindIndexByCode(cbFileType.Items, m_Entity.FileType.ToString());
            txtName.Text = m_Entity.Name;
            txtDescription.Text = m_Entity.Description;
            dtReference.Value = m_Entity.ReferenceDate < dtReference.MinDate ? DateTime.Today : m_Entity.ReferenceDate;
            chkPublic.Checked = m_Entity.IsPublic > 0;
        }

        /// <summary>
        /// A file chosen from disk is read into Content under its bare name; a name left as it was
        /// keeps the file already stored.
        /// </summary>
        protected override void ControlsToData()
        {
            base.ControlsToData();
            string file = txtFile.Text.Trim();
            if (file != m_Entity.FilePath && File.Exists(file))
            {
                m_Entity.FilePath = Path.GetFileName(file);
                m_Entity.Content = File.ReadAllBytes(file);
            }
            m_Entity.FileType = Convert.ToInt32(CMDENUGenericCode.GetSelectedCode(cbFileType));
            m_Entity.Name = txtName.Text.Trim();
            m_Entity.Description = txtDescription.Text.Trim();
            m_Entity.ReferenceDate = dtReference.Value.Date;
            m_Entity.IsPublic = chkPublic.Checked ? 1 : 0;
        }

        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            string file = txtFile.Text.Trim();
            if (file.Length == 0)
                errorsValidationMessages.Add(txtFile, "Selezionare un file");
            else if (file != m_Entity.FilePath && !File.Exists(file))
                errorsValidationMessages.Add(txtFile, "Il file selezionato non esiste");
            if (cbFileType.SelectedIndex < 0)
                errorsValidationMessages.Add(cbFileType, "Selezionare il tipo di file");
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
            txtFile.Text = sFile;
            if (txtName.Text.Trim().Length == 0)
                txtName.Text = Path.GetFileNameWithoutExtension(sFile);
        }
        #endregion

        #region Layout
        private int m_NextRowTop = 12;

        private TextBox AddField(string caption)
        {
            TextBox box = new TextBox();
            box.Size = new Size(340, 21);
            AddRow(caption, box);
            return box;
        }

        // Each field goes on its own row: the caption on the left, the control beside it.
        private void AddRow(string caption, Control control)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new Point(12, m_NextRowTop + 3);
            control.Location = new Point(130, m_NextRowTop);
            this.Controls.Add(label);
            this.Controls.Add(control);
            m_NextRowTop += 27;
        }

        private void InitializeComponent()
        {
            this.lblId = new Label();
            this.btnBrowse = new Button();
            this.cbFileType = new ComboBox();
            this.dtReference = new DateTimePicker();
            this.chkPublic = new CheckBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.lblId.AutoSize = true;
            this.AddRow("Id", this.lblId);
            this.btnBrowse.Text = "...";
            this.btnBrowse.Size = new Size(32, 23);
            this.btnBrowse.Location = new Point(476, m_NextRowTop - 1);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.Controls.Add(this.btnBrowse);
            this.txtFile = this.AddField("File");
            this.cbFileType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFileType.Size = new Size(200, 21);
            this.AddRow("Tipo File", this.cbFileType);
            this.txtName = this.AddField("Nome");
            this.txtDescription = this.AddField("Descrizione");
            this.dtReference.Format = DateTimePickerFormat.Short;
            this.dtReference.Size = new Size(150, 21);
            this.AddRow("Data Riferimento", this.dtReference);
            this.chkPublic.Text = "File Pubblico";
            this.chkPublic.AutoSize = true;
            this.AddRow(string.Empty, this.chkPublic);
            // 
            // buttonOk, buttonCancel
            // 
            this.buttonOk.Text = "OK";
            this.buttonOk.Location = new Point(352, m_NextRowTop + 12);
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.Location = new Point(433, m_NextRowTop + 12);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            // 
            // FormCMDFile
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(520, m_NextRowTop + 48);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCMDFile";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
