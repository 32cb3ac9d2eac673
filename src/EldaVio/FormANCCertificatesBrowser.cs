namespace EldaVio
{
    using System.Data;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Enums;

    /// <summary>
    /// The certificates of a course, opened from FormSO: with relatori its speakers and their credits (ARS), otherwise its participants (CMDANP); id, when above 0, keeps only that one.
    /// The list shows every column of the rows.
    /// </summary>
    public class FormANCCertificatesBrowser : FormCourseListBrowser
    {
        #region Fields
        private readonly bool m_Relatori;
        private readonly int m_Id;
        #endregion

        #region Constructors
        public FormANCCertificatesBrowser(bool relatori, int idCorso, int id, CMDGUIFormMode mode)
            : base(mode, idCorso, "Attestati")
        {
            m_Relatori = relatori;
            m_Id = id;
            Search(true);
        }
        #endregion

        #region Search
        protected override DataTable Rows()
        {
            return m_Relatori ? CMDCommon.ARSGet(m_Id, m_IdCorso, 0, string.Empty, 0) : Participants(m_Id);
        }
        #endregion
    }
}
