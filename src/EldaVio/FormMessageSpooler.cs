namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.Data;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The card of a site message, opened by FormMessageSpoolerBrowser (for a message category)
    /// and by FormMain (for a section of the tree) to insert or edit one. OK saves the message
    /// and closes the card with Result COMPLETED; the type's settings say whether the author and
    /// the expiry date can be given.
    /// </summary>
    public class FormMessageSpooler : FormDetail
    {
        #region Variabili di Istanza
        private readonly string m_TypeCode;
        /// <summary>The section of the tree (type code - 1000) whose grant is checked, or null.</summary>
        private readonly string nodo;

        internal Label lblId;
        internal ComboBox cbTipo;
        internal TextBox txtSubject;
        internal TextBox txtDescription;
        internal TextBox txtBody;
        internal TextBox txtAuthor;
        internal DateTimePicker dtInsert;
        internal DateTimePicker dtExpire;
        internal Button buttonOk;
        internal Button buttonCancel;
        #endregion

        #region Proprietà
        private CMDDATMessageSpooler m_Entity
        {
            get { return (CMDDATMessageSpooler)Entity; }
        }
        #endregion

        #region Costruttori
        /// <summary>A message of the category Type, from the message browser.</summary>
        public FormMessageSpooler(CMDDATMessageSpooler message, CMDGUIFormMode formMode, CMDDATMessageSpooler.MessageType Type)
            : this(message, formMode, ((int)Type).ToString(), null)
        {
            this.Text = formMode == CMDGUIFormMode.Insert ? "Nuovo Messaggio" : "Modifica Messaggio";
        }

        /// <summary>A message of the section node of the tree, whose records have type Type (node id + 1000).</summary>
        public FormMessageSpooler(CMDDATMessageSpooler message, CMDGUIFormMode formMode, int Type, string node)
            : this(message, formMode, Type.ToString(), (Type - 1000).ToString())
        {
            this.Text = (formMode == CMDGUIFormMode.Insert ? "Nuovo Messaggio - " : "Modifica Messaggio - ") + node;
        }

        private FormMessageSpooler(CMDDATMessageSpooler message, CMDGUIFormMode formMode, string typeCode, string node)
            : base(formMode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(buttonOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);
            this.Load += new EventHandler(FormMessageSpooler_Load);

            m_TypeCode = typeCode;
            nodo = node;
            Entity = message;

            cbTipo.Items.Clear();
            CMDENUGenericCode.Bindings.BindToList(cbTipo.Items, CMDCommon.MessageTypeGet(typeCode, string.Empty, string.Empty), "Code", "Caption", "Description");
            cbTipo.SelectedIndex = cbTipo.Items.Count - 1;
            cbTipo.Enabled = false;

            // The type's settings: without them every field can be given.
            DataTable enu = message.loadEnu(Convert.ToInt32(typeCode));
            if (enu.Rows.Count > 0)
            {
                txtAuthor.Enabled = (bool)enu.Rows[0]["isAuthorEnable"];
                dtExpire.Enabled = (bool)enu.Rows[0]["isExpirable"];
            }

            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            lblId.Text = m_Entity.Id == 0 ? string.Empty : m_Entity.Id.ToString();
            txtSubject.Text = m_Entity.Subject;
            txtDescription.Text = m_Entity.Description;
            txtBody.Text = m_Entity.Body;
            txtAuthor.Text = m_Entity.Author;
            dtInsert.Value = m_Entity.InsertDate < dtInsert.MinDate ? DateTime.Now : m_Entity.InsertDate;
            dtExpire.Checked = m_Entity.ExpireDate >= dtExpire.MinDate;
            if (dtExpire.Checked)
                dtExpire.Value = m_Entity.ExpireDate;
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            if (FormMode == CMDGUIFormMode.Insert)
            {
                m_Entity.TypeCode = m_TypeCode;
                m_Entity.CaricamentoDate = DateTime.Now;
            }
            m_Entity.Subject = txtSubject.Text.Trim();
            m_Entity.Description = txtDescription.Text.Trim();
            m_Entity.Body = txtBody.Text.Trim();
            m_Entity.Author = txtAuthor.Text.Trim();
            m_Entity.InsertDate = dtInsert.Value;
            m_Entity.ExpireDate = dtExpire.Checked ? dtExpire.Value : DateTime.MinValue;
            m_Entity.OperatorCode = Program.Operator.UserName;
        }

        /// <summary>A message needs its title; one that expires needs the expiry after its date.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtSubject.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtSubject, "Inserire il titolo del messaggio");
            if (dtExpire.Checked && dtExpire.Value.Date < dtInsert.Value.Date)
                errorsValidationMessages.Add(dtExpire, "La data di scadenza precede la data di inserimento");
        }
        #endregion

        #region Eventi
        /// <summary>Without the grant on its section the card only shows the message.</summary>
        private void FormMessageSpooler_Load(object sender, EventArgs e)
        {
            if (nodo == null) return;
            DataTable table = CMDCommon.TreeviewGrantGet(Program.Operator.UserName, Convert.ToInt32(nodo));
            buttonOk.Enabled = table != null && table.Rows.Count > 0 && (bool)table.Rows[0]["Grant_node"];
        }

        /// <summary>Valid data are written into the message and saved; the card then closes with COMPLETED.</summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            ControlsToData();
            string message;
            if (!m_Entity.Save(out message))
            {
                MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", message), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Result = CMDGUIFormResult.COMPLETED;
            Close();
        }
        #endregion

        #region Layout
        private int m_NextRowTop = 12;

        private TextBox AddField(string caption, int height)
        {
            TextBox box = new TextBox();
            box.Multiline = height > 21;
            box.AcceptsReturn = box.Multiline;
            box.ScrollBars = box.Multiline ? ScrollBars.Vertical : ScrollBars.None;
            box.Size = new Size(400, height);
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
            m_NextRowTop += control.Height + 6;
        }

        private void InitializeComponent()
        {
            this.lblId = new Label();
            this.cbTipo = new ComboBox();
            this.dtInsert = new DateTimePicker();
            this.dtExpire = new DateTimePicker();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.lblId.AutoSize = true;
            this.AddRow("Id", this.lblId);
            this.cbTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTipo.Size = new Size(400, 21);
            this.AddRow("Tipo", this.cbTipo);
            this.txtSubject = this.AddField("Titolo", 21);
            this.txtDescription = this.AddField("Oggetto", 21);
            this.txtBody = this.AddField("Testo", 120);
            this.txtAuthor = this.AddField("Autore", 21);
            this.dtInsert.Format = DateTimePickerFormat.Short;
            this.dtInsert.Size = new Size(150, 21);
            this.AddRow("Data inserimento", this.dtInsert);
            this.dtExpire.Format = DateTimePickerFormat.Short;
            this.dtExpire.ShowCheckBox = true;
            this.dtExpire.Size = new Size(150, 21);
            this.AddRow("Valido fino a", this.dtExpire);
            // 
            // buttonOk, buttonCancel
            // 
            this.buttonOk.Text = "OK";
            this.buttonOk.Location = new Point(374, m_NextRowTop + 12);
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.Location = new Point(455, m_NextRowTop + 12);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            // 
            // FormMessageSpooler
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(550, m_NextRowTop + 48);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessageSpooler";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
