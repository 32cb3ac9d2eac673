namespace EldaVio
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The card of a course's teaching material, opened by FormACMBrowser to insert or edit one.
    /// OK writes the fields into the record the browser handed over (Result Success); the
    /// browser saves it. The material's file is attached from the browser.
    /// </summary>
    public class FormACM : FormDetail
    {
        #region Fields
        internal TextBox txtDescrizione;
        internal TextBox txtAutore;
        internal TextBox txtLink;
        internal DateTimePicker dtDataEmissione;
        internal Label lblFileName;
        internal Button buttonOk;
        internal Button buttonCancel;
        private Label lblId;
        #endregion

        #region Properties
        private CMDACM m_Entity
        {
            get { return (CMDACM)Entity; }
        }
        #endregion

        #region Constructors
        /// <summary>id: the material's id (0 for a new one); idCorso: the course of a new one (0 keeps its own).</summary>
        public FormACM(ref CMDACM materiale, CMDGUIFormMode mode, int id, int idCorso)
            : base(mode)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(btnFormOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            if (idCorso > 0)
                materiale.IdCorso = idCorso;
            Entity = materiale;
            this.Text = mode == CMDGUIFormMode.Insert ? "Nuovo Materiale Didattico" : "Modifica Materiale Didattico";
            DataToControls();
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            lblId.Text = m_Entity.Id == 0 ? string.Empty : m_Entity.Id.ToString();
            txtDescrizione.Text = m_Entity.Descrizione;
            txtAutore.Text = m_Entity.Autore;
            txtLink.Text = m_Entity.Link;
            dtDataEmissione.Value = m_Entity.DataEmissione == DateTime.MinValue ? DateTime.Today : m_Entity.DataEmissione;
            lblFileName.Text = m_Entity.FileName;
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            m_Entity.Descrizione = txtDescrizione.Text.Trim();
            m_Entity.Autore = txtAutore.Text.Trim();
            m_Entity.Link = txtLink.Text.Trim();
            m_Entity.DataEmissione = dtDataEmissione.Value.Date;
        }

        /// <summary>The material needs its description.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            if (txtDescrizione.Text.Trim().Length == 0)
                errorsValidationMessages.Add(txtDescrizione, "Inserire la descrizione del materiale");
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
            control.Location = new Point(160, m_NextRowTop);
            this.Controls.Add(label);
            this.Controls.Add(control);
            m_NextRowTop += 27;
        }

        private void InitializeComponent()
        {
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.lblId = new Label();
            this.lblFileName = new Label();
            this.dtDataEmissione = new DateTimePicker();
            this.SuspendLayout();
            // 
            // fields
            // 
            this.lblId.AutoSize = true;
            this.AddRow("Id", this.lblId);
            this.txtDescrizione = this.AddField("Descrizione");
            this.txtAutore = this.AddField("Autore");
            this.txtLink = this.AddField("Link");
            this.dtDataEmissione.Format = DateTimePickerFormat.Short;
            this.AddRow("Data emissione", this.dtDataEmissione);
            this.lblFileName.AutoSize = true;
            this.AddRow("File", this.lblFileName);
            // 
            // buttonOk, buttonCancel
            // 
            this.buttonOk.Text = "OK";
            this.buttonOk.Location = new Point(344, m_NextRowTop + 12);
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.Location = new Point(425, m_NextRowTop + 12);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            // 
            // FormACM
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(520, m_NextRowTop + 48);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormACM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
