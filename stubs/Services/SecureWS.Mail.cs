// Stand-in for the mail box of the remote secure web service (a SOAP proxy in the original
// program, whose server is not part of this project): a mail is queued as a row of
// CMDDATMailBox, with its template, parameters and attachment, for the server to send.
using System;
using PDTLibrary.PDTWS;

namespace PDTLibrary.Data
{
    public partial class SecureWS
    {
        /// <summary>Queues a mail with no attachment.</summary>
        public CMDWSXResponse MailBoxSet(int mailStatus, string to, string templateName, string templateParams, int sospesa, bool pec)
        {
            return MailBoxSetAtt(mailStatus, to, templateName, templateParams, sospesa, null, pec);
        }

        /// <summary>
        /// Queues a mail to one address; sospesa 1 keeps it held. The answer holds the new row.
        /// </summary>
        public CMDWSXResponse MailBoxSetAtt(int mailStatus, string to, string templateName, string templateParams, int sospesa, byte[] attachment, bool pec)
        {
            try
            {
                if (string.IsNullOrEmpty(to) || to.Trim().Length == 0)
                    throw new ArgumentException("Destinatario della mail non indicato");
                int id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDDATMailBox"));
                DbHelper.Execute(
                    "INSERT INTO CMDDATMailBox (Id, Status, Destinatario, Template, Parametri, Sospesa, Allegato, Pec, DataInserimento) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                    id, mailStatus, to.Trim(), templateName, templateParams, sospesa, attachment, pec, DateTime.Now);
                return CMDWSXResponse.Of(DbHelper.GetTable("SELECT Id, Status, Destinatario, Template FROM CMDDATMailBox WHERE Id = @p0", id));
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }
    }
}
