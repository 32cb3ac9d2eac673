using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TCS.Data.Model;
using TCS.Desk.Code.Enums;

namespace TCS.Desk.UI.Forms
{
    /// <summary>
    /// The base of the record cards: the form shows Entity (DataToControls), checks what the user
    /// entered (ValidateFormData) and writes it back (ControlsToData). OK closes the card with
    /// Result OK once the data are valid; the opener saves the record.
    /// </summary>
    public class FormDetail : FormBase
    {
        #region Fields
        private readonly CMDGUIFormMode m_FormMode;
        private readonly ErrorProvider m_ErrorProvider = new ErrorProvider();
        #endregion

        #region Constructors
        public FormDetail()
            : this(default(CMDGUIFormMode))
        {
        }

        public FormDetail(CMDGUIFormMode formMode)
        {
            m_FormMode = formMode;
        }
        #endregion

        #region Properties
        /// <summary>The record the card shows and edits.</summary>
        public ICMD Entity { get; set; }

        public CMDGUIFormMode FormMode
        {
            get { return m_FormMode; }
        }
        #endregion

        #region Data
        /// <summary>Writes the controls into Entity.</summary>
        protected virtual void ControlsToData()
        {
        }

        /// <summary>Shows Entity in the controls.</summary>
        protected virtual void DataToControls()
        {
        }

        /// <summary>
        /// Adds, for each control whose value is wrong, the reason: to errors when it cannot be
        /// saved, to warnings when the user may save it anyway.
        /// </summary>
        protected virtual void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
        }

        /// <summary>
        /// Validates the data. An error blocks: its control is marked with the reason and gets the
        /// focus, and false is returned. Warnings are listed to the user, who chooses whether to go
        /// on. True when the data can be saved.
        /// </summary>
        protected bool ValidateAndShowMessages()
        {
            Dictionary<Control, string> errors = new Dictionary<Control, string>();
            Dictionary<Control, string> warnings = new Dictionary<Control, string>();
            ValidateFormData(errors, warnings);

            m_ErrorProvider.Clear();
            foreach (KeyValuePair<Control, string> error in errors)
                m_ErrorProvider.SetError(error.Key, error.Value);
            if (errors.Count > 0)
            {
                errors.Keys.First().Focus();
                return false;
            }
            if (warnings.Count == 0)
                return true;
            return MessageBox.Show("Attenzione:\n" + string.Join("\n", warnings.Values) + "\n\nProcedere comunque?",
                "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }
        #endregion

        #region Event handlers
        /// <summary>Writes valid data into Entity and closes the card with Result OK.</summary>
        protected void btnFormOk_Click(object sender, EventArgs e)
        {
            if (!ValidateAndShowMessages())
                return;
            ControlsToData();
            Result = CMDGUIFormResult.OK;
            Close();
        }

        /// <summary>Closes the card leaving Entity as it was.</summary>
        protected void btnFormCancel_Click(object sender, EventArgs e)
        {
            Result = CMDGUIFormResult.Cancel;
            Close();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_ErrorProvider.Dispose();
            base.Dispose(disposing);
        }
    }
}
