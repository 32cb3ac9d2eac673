// Stand-in for the site-content methods of the remote secure web service (a SOAP proxy in the
// original program): it does the same work as the catalogue service stand-in, on the local
// database, the settings and the spool folder.
using System;
using System.Data;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;

namespace PDTLibrary.Data
{
    public partial class SecureWS
    {
        private readonly CMDCATWebService m_Service = new CMDCATWebService();

        public string GetConfig(string key)
        {
            return m_Service.GetConfig(key);
        }

        #region Allegati
        public CMDWSXResponse AllegatiGet(int id, int messageSpoolerId, int msdId, string allegatoType, string description, string path, DateTime pubblicationDate)
        {
            return m_Service.AllegatiGet(id, messageSpoolerId, msdId, allegatoType, description, path, pubblicationDate);
        }

        public CMDWSXResponse AllegatiSet(int id, int messageSpoolerId, int msdId, string allegatoType, string description, string path, DateTime pubblicationDate, string operatorCode)
        {
            return m_Service.AllegatiSet(id, messageSpoolerId, msdId, allegatoType, description, path, pubblicationDate, operatorCode);
        }

        public byte[] UTLGetByteFromServer(string serverPath)
        {
            return m_Service.UTLGetByteFromServer(serverPath);
        }
        #endregion

        #region Sezioni e messaggi
        public CMDWSXResponse TreeViewGet(int nodePk, string parentPk, string nodeName)
        {
            return m_Service.TreeViewGet(nodePk, parentPk, nodeName);
        }

        public CMDWSXResponse MessageSpoolerSet(int id, string description, int userCode, string userTypeCode, int ancId, string typeCode,
            string subject, string body, string pictureName, DateTime expireDate, int showExpired, string author, string categoria,
            DateTime insertDate, int msdId, string operatorCode, int fatherId, DateTime caricamentoDate)
        {
            return m_Service.MessageSpoolerSet(id, description, userCode, userTypeCode, ancId, typeCode, subject, body, pictureName,
                expireDate, showExpired, author, categoria, insertDate, msdId, operatorCode, fatherId, caricamentoDate);
        }

        /// <summary>The messages of CMDCommon.MessageSpoolerGet; fatherId filters the children of a record (0: any).</summary>
        public CMDWSXResponse MessageSpoolerGet(int id, string description, int userCode, string userTypeCode, int ancId, string typeCode,
            string cig, string body, string pictureName, DateTime insertFrom, DateTime insertTo, DateTime expireFrom, DateTime expireTo,
            int showExpired, string author, string categoria, int msdId, int fatherId, string operatorCode)
        {
            try
            {
                DataTable table = CMDCommon.MessageSpoolerGet(id, description, userCode, userTypeCode, ancId, typeCode, cig, body, pictureName,
                    insertFrom, insertTo, expireFrom, expireTo, showExpired, author, categoria, msdId, operatorCode);
                if (fatherId != 0)
                    foreach (DataRow row in table.Select("FatherId <> " + fatherId))
                        table.Rows.Remove(row);
                return CMDWSXResponse.Of(table);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }
        #endregion

        #region Query
        public CMDWSXResponse executeQuery(string sql)
        {
            return m_Service.ExecuteQuery(sql, "", false);
        }

        public CMDWSXResponse GetDataTable(string sql)
        {
            return m_Service.ExecuteQuery(sql, "", true);
        }
        #endregion

        #region Posta
        /// <summary>Queues a mail made from a template and its parameters.</summary>
        public CMDWSXResponse MailBoxSet(int status, string to, string template, string templateParams, int hold, bool pec)
        {
            return m_Service.MailQueue(status, "", to, "", "", "", "", template, templateParams, hold, true, pec, null, "");
        }

        /// <summary>Queues a mail made from a template, with an attachment (a certificate).</summary>
        public CMDWSXResponse MailBoxSetAtt(int status, string to, string template, string templateParams, int hold, byte[] attachment, bool pec)
        {
            return m_Service.MailQueue(status, "", to, "", "", "", "", template, templateParams, hold, true, pec, attachment, "attestato.pdf");
        }
        #endregion
    }
}
