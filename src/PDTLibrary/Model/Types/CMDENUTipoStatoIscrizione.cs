namespace PDTLibrary.Model.Types
{
    /// <summary>
    /// The enrolment states of a course participant; the values are the ATI_ID codes of
    /// ATI_STATOISCRIZIONE.
    /// </summary>
    public enum CMDENUTipoStatoIscrizione
    {
        CREATO = 1,
        ANNULLATO = 2
    }
}
