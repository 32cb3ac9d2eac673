namespace EldaVio
{
    using System.Data;
    using TCS.Desk.Code.Controls;
    using TCS.Desk.Code.Enums;

    /// <summary>
    /// The payments of a course, opened from FormSO: its participants with the payment information they gave (the model's participants, CMDANP).
    /// </summary>
    public class FormACPBrowser : FormCourseListBrowser
    {
        #region Constructors
        public FormACPBrowser(int id, int idCorso, CMDGUIFormMode mode)
            : base(mode, idCorso, "Pagamenti Accettati",
                new ListViewColumnBinder("Id"),
                new ListViewColumnBinder("Cognome"),
                new ListViewColumnBinder("Nome"),
                new ListViewColumnBinder("CodiceFiscale", "Codice Fiscale"),
                new ListViewColumnBinder("InfoPagamento", "Pagamento"),
                new ListViewColumnBinder("DataInserimento", "Iscritto il", "{0: dd/MM/yyyy}"))
        {
            Search(true);
        }
        #endregion

        #region Search
        protected override DataTable Rows()
        {
            return Participants(0);
        }
        #endregion
    }
}
