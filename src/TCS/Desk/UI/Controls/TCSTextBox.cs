using System.ComponentModel;
using System.Windows.Forms;
using TCS.Desk.UI.Validation;

namespace TCS.Desk.UI.Controls
{
    /// <summary>
    /// A text box that checks its text with a validator when the user leaves it: a text the
    /// validator refuses is marked with the reason.
    /// </summary>
    public class TCSTextBox : TextBox
    {
        private readonly ErrorProvider m_ErrorProvider = new ErrorProvider();

        #region Properties
        /// <summary>The format of the bound value (null: none).</summary>
        public string BindingFormat { get; set; }

        /// <summary>The caption of the bound value (null: none).</summary>
        public string BindingHeader { get; set; }

        /// <summary>The name of the bound value (null: none).</summary>
        public string BindingName { get; set; }

        public DataValidatorText Validator { get; set; }
        #endregion

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            string error = Validator == null ? null : Validator.Validate(Text);
            m_ErrorProvider.SetError(this, error ?? string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_ErrorProvider.Dispose();
            base.Dispose(disposing);
        }
    }
}
