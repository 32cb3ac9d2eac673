using System;
using System.Collections.Generic;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;

namespace PDTLibrary.Emails
{
    /// <summary>
    /// The mails of the mail box queue: the parameters their templates read, as
    /// "NAME%%%value" pairs joined by "###", and the queueing of the subscription mails.
    /// </summary>
    public static partial class SpoolerUtils
    {
        #region Partecipanti

        /// <summary>
        /// The parameters of courseparticipantconfirmation.html, the cancellation mail; RICHIAMO
        /// tells whether the first participant in overbooking is called in.
        /// </summary>
        public static string GetParams_CoursePartecipationConfirmationMail(string courseTitle, int idCorso, CMDANP anp, bool sendMailToNewNonOverbookingUser)
        {
            return ParametriMail(
                "ENTE", CMDCommon.Getkey("ApplicationName"),
                "CORSO", courseTitle,
                "IDCORSO", idCorso.ToString(),
                "NOME", anp.Nome,
                "COGNOME", anp.Cognome,
                "CODICEFISCALE", anp.CodiceFiscale.ToUpper(),
                "EMAILADDRESS", anp.Mail,
                "RICHIAMO", sendMailToNewNonOverbookingUser ? "SI" : "NO");
        }

        /// <summary>The parameters of coursecertificate.html, the mail of a course certificate.</summary>
        public static string GetParams_CourseCertificate(CMDANP anp)
        {
            return ParametriMail(
                "ENTE", CMDCommon.Getkey("ApplicationName"),
                "IDCORSO", anp.IdCorso.ToString(),
                "NOME", anp.Nome,
                "COGNOME", anp.Cognome,
                "CODICEFISCALE", anp.CodiceFiscale.ToUpper(),
                "EMAILADDRESS", anp.Mail);
        }

        /// <summary>
        /// Queues the subscription mail of a participant (loaded by idAnp when anp is null): to
        /// the participant (userEmail, else his own address) with coursesubscription.html, and to
        /// the secretariat with coursesubscriptionsecretary.html, with the attachment when one is
        /// given. Gives back one pair (address, error) per mail not queued.
        /// </summary>
        public static IList<KeyValuePair<string, string>> Send_CourseSubscriptionMail(int idAnp, CMDANP anp, string courseTitle,
            string userEmail, bool toUser, string secretaryEmail, bool toSecretary, byte[] attachment, string applicationName)
        {
            List<KeyValuePair<string, string>> errori = new List<KeyValuePair<string, string>>();
            if (anp == null)
            {
                anp = new CMDANP();
                if (!anp.Load(idAnp))
                {
                    errori.Add(new KeyValuePair<string, string>(string.Empty, anp.LastError));
                    return errori;
                }
            }

            string parametri = ParametriMail(
                "ENTE", applicationName,
                "CORSO", courseTitle ?? string.Empty,
                "IDCORSO", anp.IdCorso.ToString(),
                "IDPARTECIPANTE", anp.Id.ToString(),
                "NOME", anp.Nome,
                "COGNOME", anp.Cognome,
                "CODICEFISCALE", anp.CodiceFiscale.ToUpper(),
                "EMAILADDRESS", anp.Mail,
                "TELEFONO", anp.Telefono,
                "CELLULARE", anp.Cellulare);

            using (SecureWS ws = new SecureWS())
            {
                if (toUser)
                    AccodaMailIscrizione(ws, string.IsNullOrEmpty(userEmail) ? anp.Mail : userEmail, "coursesubscription.html", parametri, attachment, errori);
                if (toSecretary)
                    AccodaMailIscrizione(ws, secretaryEmail, "coursesubscriptionsecretary.html", parametri, attachment, errori);
            }
            return errori;
        }

        private static void AccodaMailIscrizione(SecureWS ws, string indirizzo, string template, string parametri, byte[] allegato,
            List<KeyValuePair<string, string>> errori)
        {
            CMDWSXResponse res = allegato == null
                ? ws.MailBoxSet((int)CMDSVMailStatus.MAIL_TOSEND, indirizzo, template, parametri, 0, false)
                : ws.MailBoxSetAtt((int)CMDSVMailStatus.MAIL_TOSEND, indirizzo, template, parametri, 0, allegato, false);
            if (res.ErrorCode != 0)
                errori.Add(new KeyValuePair<string, string>(indirizzo ?? string.Empty, res.ErrorDescription));
        }

        #endregion

        #region Certificati ECM

        /// <summary>The parameters of coursecertificateCogeaps.html, the mail of an ECM certificate.</summary>
        public static string GetParams_ECMCertificate(CMDDATUser user, CMDDATUserCertificates cert)
        {
            return ParametriMail(
                "ENTE", CMDCommon.Getkey("ApplicationName"),
                "DESCRIPTION", user.Description,
                "NOME", user.Nome,
                "COGNOME", user.Cognome,
                "CODICEFISCALE", user.CodiceFiscale.ToUpper(),
                "DAANNO", cert.FromYear.ToString(),
                "AANNO", cert.ToYear.ToString(),
                "FILENAME", cert.FileName,
                "EMAILADDRESS", user.Mail);
        }

        #endregion

        /// <summary>"NAME%%%value###NAME%%%value…" of the names and values given in turn.</summary>
        private static string ParametriMail(params string[] nomiValori)
        {
            List<string> coppie = new List<string>();
            for (int i = 0; i < nomiValori.Length; i += 2)
                coppie.Add(nomiValori[i] + "%%%" + (nomiValori[i + 1] ?? string.Empty));
            return string.Join("###", coppie.ToArray());
        }
    }
}
