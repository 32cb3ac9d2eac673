namespace EldaVio
{
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Enums;

    /// <summary>
    /// The new registration of a participant in a course, opened by the desk's enrolment
    /// (FormTsRequest) with the data it found for the tax code: the participant card in insert
    /// mode, bound to the course, where the operator completes the data; OK saves it.
    /// </summary>
    public class FormANPSO : FormANP
    {
        #region Constructors
        public FormANPSO(int idCorso, CMDANP anp)
            : base(InCorso(idCorso, anp), CMDGUIFormMode.Insert)
        {
        }
        #endregion

        #region Data
        private static CMDANP InCorso(int idCorso, CMDANP anp)
        {
            anp.Id = 0;
            anp.IdCorso = idCorso;
            return anp;
        }

        /// <summary>Beyond the card's checks, warns when the tax code is already registered in the course.</summary>
        protected override void ValidateFormData(IDictionary<Control, string> errorsValidationMessages, IDictionary<Control, string> warningValidationMessages)
        {
            base.ValidateFormData(errorsValidationMessages, warningValidationMessages);
            string cf = txtCodiceFiscale.Text.Trim();
            if (cf.Length == 0) return;
            CMDANP anp = (CMDANP)Entity;
            DataTable iscritti = CMDCommon.ANPGet(0, anp.IdCorso, 0, "", "", cf, "", "", "", "", "", "", "", "", "",
                System.DateTime.MinValue, System.DateTime.MinValue, "", "", 0, 0, 0, -1, -1, "", "", "", "", "", "", 0, "",
                System.DateTime.MinValue, System.DateTime.MinValue, -1);
            if (iscritti.Rows.Count > 0)
                warningValidationMessages.Add(txtCodiceFiscale, "Il partecipante risulta già iscritto al corso.");
        }
        #endregion
    }
}
