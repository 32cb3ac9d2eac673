/*
 * Lists the logistics sessions of one course through FormCourseListBrowser: the constructor sets
 * the title and six date-formatted columns, then searches, and every search calls Rows for the
 * course's sessions.
 */
namespace EldaVio
{
    using System;
    using System.Data;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Controls;
    using TCS.Desk.Code.Enums;

    /// <summary>
    /// The logistics of a course, opened from FormSO: where and when each of its sessions takes place (the model's sessions, ACS).
    /// </summary>
    public class FormACLBrowser : FormCourseListBrowser
    {
        #region Constructors
        public FormACLBrowser(int id, int idCorso, CMDGUIFormMode mode)
            : base(mode, idCorso, "Logistica Corso",
                new ListViewColumnBinder("Id"),
                new ListViewColumnBinder("Descrizione", "Sessione"),
                new ListViewColumnBinder("Sede"),
                new ListViewColumnBinder("Indirizzo"),
                new ListViewColumnBinder("DataInizio", "Inizia il", "{0: dd/MM/yyyy HH:mm}"),
                new ListViewColumnBinder("DataFine", "Finisce il", "{0: dd/MM/yyyy HH:mm}"))
        {
            // The search runs only here, after the base constructor has stored m_IdCorso, which
            // Rows reads.
            Search(true);
        }
        #endregion

        #region Search
        protected override DataTable Rows()
        {
            // Only m_IdCorso carries a value; every other argument is zero, empty or
            // DateTime.MinValue.
            return CMDCommon.ACSGet(0, m_IdCorso, string.Empty, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, 0, string.Empty, string.Empty, 0);
        }
        #endregion
    }
}
