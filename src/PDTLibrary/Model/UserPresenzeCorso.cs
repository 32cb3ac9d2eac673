namespace PDTLibrary.Model
{
    /// <summary>
    /// The filter of a course's attendance list (CMDCommon.PresenzeInSalaGet).
    /// </summary>
    public class UserPresenzeCorso
    {
        public int IdCorso { get; set; }
    }
}
