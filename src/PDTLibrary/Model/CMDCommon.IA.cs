using System.Data;
using PDTLibrary.Data;

namespace PDTLibrary.Model
{
    /// <summary>
    /// The query of the register (IA) imported from the register's file.
    /// </summary>
    public static partial class CMDCommon
    {
        #region Iscritti
        /// <summary>
        /// The members in the register (those deleted from it left out), one row each with their
        /// personal data, residence and the two registers (Medici, Odontoiatri): number, date and
        /// cancellation cause, null when not enrolled there. id -1 gives every member.
        /// </summary>
        public static DataTable IA_AnagraficaGet(int id)
        {
            return DbHelper.GetTable(
                "SELECT i.IdIscritto, d.Cognome, d.Nome, d.Titolo, d.Sesso, r.IndirizzoResidenza, r.CAP, r.LuogoResidenza, r.Provincia, " +
                "d.DataNascita, d.LuogoNascita, i.CodiceFiscaleAttuale AS CodiceFiscale, " +
                "m.NumeroIscrizione AS NumeroIscrizioneMedici, m.DataIscrizione AS DataIscrizioneMedici, m.CausaleCancellazione AS CausaleCancellazioneMedici, " +
                "o.NumeroIscrizione AS NumeroIscrizioneOdontoiatri, o.DataIscrizione AS DataIscrizioneOdontoiatri, o.CausaleCancellazione AS CausaleCancellazioneOdontoiatri, " +
                "i.CAT FROM IAID_IdentificazioneIscritto i " +
                "LEFT JOIN IADA_DatiAnagrafici d ON d.IdIscritto = i.IdIscritto " +
                "LEFT JOIN IARE_Residenza r ON r.IdIscritto = i.IdIscritto " +
                "LEFT JOIN IAIA_IscrizioneAlbo m ON m.IdIscritto = i.IdIscritto AND m.TipoAlbo = 'M' " +
                "LEFT JOIN IAIA_IscrizioneAlbo o ON o.IdIscritto = i.IdIscritto AND o.TipoAlbo = 'O' " +
                "WHERE i.DeletedOn IS NULL AND (@p0 = -1 OR i.IdIscritto = @p0) ORDER BY d.Cognome, d.Nome, i.IdIscritto",
                id);
        }
        #endregion
    }
}
