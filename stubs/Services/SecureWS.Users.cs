// Stand-in for the participant and user services of the remote secure web service (a SOAP
// proxy in the original program, whose server is not part of this project): the exports of a
// course's participants, the sending of its certificates and the look-up lists, answered from
// the local database.
using System;
using System.Data;
using PDTLibrary.Emails;
using PDTLibrary.Model;
using PDTLibrary.PDTCrystalService;
using PDTLibrary.PDTWS;

namespace PDTLibrary.Data
{
    public partial class SecureWS
    {
        /// <summary>The participants of a course, not cancelled, as the secretariat lists them.</summary>
        public CMDWSXResponse ANPGetSegreteria(int idCorso)
        {
            try
            {
                return CMDWSXResponse.Of(DbHelper.GetTable(
                    "SELECT p.Cognome, p.Nome, UPPER(p.CodiceFiscale) AS CodiceFiscale, p.Mail, p.Telefono, p.Cellulare, " +
                    "s.ATI_DESCRIZIONE AS StatoIscrizione, p.DataInserimento, p.InfoPagamento FROM CMDANP p " +
                    "LEFT JOIN ATI_STATOISCRIZIONE s ON s.ATI_ID = CAST(p.TipoStatoIscrizione AS TEXT) " +
                    "WHERE p.IdCorso = @p0 AND p.TipoStatoIscrizione <> 2 ORDER BY p.Cognome, p.Nome", idCorso));
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>The participants of a course, not cancelled, with the data the federation's ECM report asks.</summary>
        public CMDWSXResponse ANPGetFederazione(int idCorso)
        {
            try
            {
                return CMDWSXResponse.Of(DbHelper.GetTable(
                    "SELECT p.Cognome, p.Nome, UPPER(p.CodiceFiscale) AS CodiceFiscale, p.Sesso, p.DataNascita, p.CittaNascita, p.ProvNascita, " +
                    "p.TipoProfessioneDesc AS Professione, p.TipoDisciplinaDesc AS Disciplina, p.OrdineAppartenenza, " +
                    "p.IscrizioneOrdineMediciNum, p.IscrizioneOrdineOdontoiatriNum, " +
                    "CASE WHEN p.Specializzando = 1 THEN 'SI' ELSE 'NO' END AS Specializzando FROM CMDANP p " +
                    "WHERE p.IdCorso = @p0 AND p.TipoStatoIscrizione <> 2 ORDER BY p.Cognome, p.Nome", idCorso));
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>
        /// Queues the certificate mail, with its PDF, to every participant of the course with an
        /// address (idAnp -1), or to that one; those whose certificate cannot be made are
        /// skipped. The answer lists the queued mails.
        /// </summary>
        public CMDWSXResponse SendMailAttestato(int idCorso, int idAnp)
        {
            DataTable inviati = new DataTable("Inviati");
            inviati.Columns.Add("IdAnp", typeof(int));
            inviati.Columns.Add("Mail", typeof(string));
            inviati.Columns.Add("Esito", typeof(string));
            WebWebService report = new WebWebService();
            foreach (DataRow r in DbHelper.GetTable(
                "SELECT Id FROM CMDANP WHERE IdCorso = @p0 AND (@p1 < 0 OR Id = @p1) AND Mail <> '' ORDER BY Id", idCorso, idAnp).Rows)
            {
                CMDANP anp = new CMDANP();
                anp.Load((int)r["Id"]);
                string errore = "";
                byte[] pdf = report.GetBytesOfANPAttestato(anp.Id, ref errore);
                if (errore.Length == 0)
                {
                    CMDWSXResponse res = MailBoxSetAtt((int)CMDSVMailStatus.MAIL_TOSEND, anp.Mail, "coursecertificate.html",
                        SpoolerUtils.GetParams_CourseCertificate(anp), 0, pdf, false);
                    errore = res.ErrorCode == 0 ? "" : res.ErrorDescription;
                }
                inviati.Rows.Add(anp.Id, anp.Mail, errore.Length == 0 ? "Accodata" : errore);
            }
            return CMDWSXResponse.Of(inviati);
        }

        /// <summary>
        /// The look-up lists of those names, one table each in the same order (Id, Caption,
        /// Description).
        /// </summary>
        public CMDWSXResponse UTLGetEnum(string[] enumNames)
        {
            try
            {
                DataTable[] tabelle = new DataTable[enumNames.Length];
                for (int i = 0; i < enumNames.Length; i++)
                {
                    tabelle[i] = DbHelper.GetTable("SELECT Id, Caption, Description FROM UTLEnum WHERE EnumName = @p0 ORDER BY Id", enumNames[i]);
                    tabelle[i].TableName = enumNames[i];
                }
                return CMDWSXResponse.Of(tabelle);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }
    }
}
