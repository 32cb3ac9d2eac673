/*
 * Shows one lot row's CIG, subject and current procedure, and offers a drop-down list of
 * procedures to put in its place. The constructor reads the row, fills the list and the labels; on
 * OK, ValidateFormData rejects an empty choice or an entry with no description, and ControlsToData
 * stores the chosen entry's code in m_StrText. prpStrText returns that field.
 */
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
    /// Opened by FormAnac for a lot whose procedure has no ANAC code: it shows the lot and lets the
    /// user pick the procedure to write in its place. prpStrText is the chosen procedure (OK), or
    /// the lot's own procedure when the dialog is closed without a choice.
    /// </summary>
    public class FormAnacProceuraChange : FormDetail
    {
        #region Fields
        private readonly DataRow m_Lotto;
        private string m_StrText;
        internal Label lblCig;
        internal Label lblOggetto;
        internal Label lblProcedura;
        internal ComboBox cbProceduraScelta;
        internal Button buttonOk;
        internal Button buttonCancel;
        #endregion

        #region Constructors
        public FormAnacProceuraChange(DataRow lotto)
        {
            InitializeComponent();

            buttonOk.Click += new EventHandler(btnFormOk_Click);
            buttonCancel.Click += new EventHandler(btnFormCancel_Click);

            m_Lotto = lotto;
            // The starting value of the result. ControlsToData is the only place that overwrites
            // it, so a dialog closed without OK gives back the lot's own procedure.
            m_StrText = lotto["procedurascelta"].ToString();
            // ValidateFormData and ControlsToData cast SelectedItem to CMDENUGenericCode, so they
            // rely on the list items being of that type.
            CMDENUGenericCode.Bindings.BindToList(cbProceduraScelta.Items, CMDCommon.EnuComboTypeGet(0, "gare", "procedura_scelta", ""), "Descrizione", "Descrizione", "comboid");
            DataToControls();
        }
        #endregion

        #region Properties
        /// <summary>The procedure to write for the lot.</summary>
        public string prpStrText
        {
            get { return m_StrText; }
        }
        #endregion

        #region Data
        protected override void DataToControls()
        {
            base.DataToControls();
            lblCig.Text = "CIG: " + m_Lotto["cig"].ToString();
            lblOggetto.Text = "Oggetto: " + m_Lotto["oggettobando"].ToString();
            // This is the procedure being replaced. The layout draws it in red.
            lblProcedura.Text = "Procedura scelta: " + m_Lotto["procedurascelta"].ToString();
        }

        protected override void ControlsToData()
        {
            base.ControlsToData();
            // This needs a selected item. ValidateFormData rejects SelectedIndex < 0, so a missing
            // choice is reported before this step.
            m_StrText = ((CMDENUGenericCode)cbProceduraScelta.SelectedItem).Code;
        }

        /// <summary>A procedure must be chosen, and one with an ANAC code.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            // The list is a DropDownList and cannot hold typed text, so -1 here means nothing was
            // picked.
            if (cbProceduraScelta.SelectedIndex < 0)
                errorsValidationMessages.Add(cbProceduraScelta, "Selezionare la procedura conforme alle specifiche ANAC");
            else if (((CMDENUGenericCode)cbProceduraScelta.SelectedItem).Description.Length == 0)
                errorsValidationMessages.Add(cbProceduraScelta, "La procedura selezionata non ha un codice ANAC");
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            this.lblCig = new Label();
            this.lblOggetto = new Label();
            this.lblProcedura = new Label();
            this.cbProceduraScelta = new ComboBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();

            this.lblCig.AutoSize = true;
            this.lblCig.Location = new Point(12, 12);
            this.lblOggetto.AutoSize = false;
            this.lblOggetto.Location = new Point(12, 36);
            this.lblOggetto.Size = new Size(460, 36);
            this.lblProcedura.AutoSize = true;
            this.lblProcedura.Location = new Point(12, 78);
            this.lblProcedura.ForeColor = Color.Red;

            this.cbProceduraScelta.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProceduraScelta.Location = new Point(12, 106);
            this.cbProceduraScelta.Size = new Size(460, 21);

            this.buttonOk.Text = "Conferma";
            this.buttonOk.Location = new Point(296, 144);
            this.buttonOk.Size = new Size(85, 28);
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.Location = new Point(387, 144);
            this.buttonCancel.Size = new Size(85, 28);

            this.Controls.Add(this.lblCig);
            this.Controls.Add(this.lblOggetto);
            this.Controls.Add(this.lblProcedura);
            this.Controls.Add(this.cbProceduraScelta);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);

            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(484, 184);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Procedura scelta non conforme ANAC";
        }
        #endregion
    }
}
