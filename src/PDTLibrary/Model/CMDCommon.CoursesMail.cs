using System.Data;
using PDTLibrary.Data;
using PDTLibrary.Emails;
using PDTLibrary.PDTCrystalService;

namespace PDTLibrary.Model
{
    /// <summary>
    /// L'invio degli attestati dei corsi: per ogni partecipante l'attestato in PDF va in coda in due
    /// mail, al partecipante e alla segreteria ECM (come fa FormARSBrowser per i relatori).
    /// </summary>
    public static partial class CMDCommon
    {
        /// <summary>
        /// Mette in coda gli attestati dei partecipanti non annullati della sessione (idSessione 0:
        /// di tutto il corso); idAnp -1 per tutti, altrimenti solo quel partecipante. False se
        /// qualche attestato non è stato messo in coda.
        /// </summary>
        public static bool SendMailAttestatoSessione(int idCorso, int idSessione, int idAnp)
        {
            DataTable partecipanti = DbHelper.GetTable(
                "SELECT Id FROM CMDANP WHERE IdCorso = @p0 AND (@p1 <= 0 OR IdSessioneCorso = @p1) AND (@p2 < 0 OR Id = @p2) " +
                "AND TipoStatoIscrizione <> 2 AND COALESCE(Mail, '') <> '' ORDER BY Id",
                idCorso, idSessione, idAnp);
            bool tutti = true;
            using (SecureWS ws = new SecureWS())
            using (WebWebService wsc = new WebWebService())
            {
                string eMailSegreteria = ws.GetConfig("SegreteriaECMMail");
                foreach (DataRow row in partecipanti.Rows)
                {
                    CMDANP anp = new CMDANP();
                    anp.Load((int)row["Id"]);
                    string erro = string.Empty;
                    byte[] pdf = wsc.GetBytesOfANPAttestato(anp.Id, ref erro);
                    if (erro.Length > 0)
                    {
                        tutti = false;
                        continue;
                    }
                    ws.MailBoxSetAtt(0, anp.Mail, "coursecertificate.html", SpoolerUtils.GetParams_CourseCertificate(anp), 0, pdf, false);
                    ws.MailBoxSetAtt(0, eMailSegreteria, "coursecertificate.html", SpoolerUtils.GetParams_CourseCertificate(anp), 0, pdf, false);
                }
            }
            return tutti;
        }
    }
}
