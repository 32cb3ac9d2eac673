namespace EldaVio
{
    using System.Data;
    using TCS.Desk.Code.Controls;
    using TCS.Desk.Code.Enums;

    /// <summary>
    /// The disciplines of a course, opened from FormSO: those of its participants, each once (the model's participants, CMDANP).
    /// </summary>
    public class FormARPBrowser : FormCourseListBrowser
    {
        #region Constructors
        public FormARPBrowser(int id, int idCorso, CMDGUIFormMode mode)
            : base(mode, idCorso, "Discipline",
                new ListViewColumnBinder("Id"),
                new ListViewColumnBinder("TipoDisciplinaDesc", "Disciplina"))
        {
            Search(true);
        }
        #endregion

        #region Search
        protected override DataTable Rows()
        {
            DataTable rows = Participants(0).DefaultView.ToTable(true, "TipoDisciplina", "TipoDisciplinaDesc");
            rows.Columns["TipoDisciplina"].ColumnName = "Id";
            return rows;
        }
        #endregion
    }
}
