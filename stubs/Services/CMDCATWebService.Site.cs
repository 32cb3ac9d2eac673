// Stand-in for the site-content methods of the remote catalogue web service (PDTLibrary.PDTWS,
// a SOAP proxy in the original program): attachments and their files in the spool folder
// (AttachmentSpoolRoot), the section tree, messages, raw queries and the mail queue, all on the
// local SQLite database.
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using PDTLibrary.Data;
using PDTLibrary.Model;

namespace PDTLibrary.PDTWS
{
    public partial class CMDCATWebService
    {
        #region Allegati
        /// <summary>The attachments of the site records; 0, "" and DateTime.MinValue mean any.</summary>
        public CMDWSXResponse AllegatiGet(int id, int messageSpoolerId, int msdId, string allegatoType, string description, string path, DateTime pubblicationDate)
        {
            try
            {
                return CMDWSXResponse.Of(DbHelper.GetTable(
                    "SELECT Id, AllMessageSpoolerId, AllMessageDetailId, AllEnuAllegatoType, AllDescription, AllPath, AllPubblicationDate, AllOperatorCode FROM CMDDATAllegati " +
                    "WHERE (@p0 = 0 OR Id = @p0) AND (@p1 = 0 OR AllMessageSpoolerId = @p1) AND (@p2 = 0 OR AllMessageDetailId = @p2) " +
                    "AND (@p3 = '' OR AllEnuAllegatoType = @p3) AND (@p4 = '' OR AllDescription LIKE '%' || @p4 || '%') AND (@p5 = '' OR AllPath = @p5) " +
                    "AND (@p6 = '' OR substr(AllPubblicationDate, 1, 10) = @p6) ORDER BY Id",
                    id, messageSpoolerId, msdId, allegatoType ?? "", description ?? "", path ?? "",
                    pubblicationDate == DateTime.MinValue ? "" : pubblicationDate.ToString("yyyy-MM-dd")));
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>Inserts (id 0) or updates an attachment row; the answer holds its "id".</summary>
        public CMDWSXResponse AllegatiSet(int id, int messageSpoolerId, int msdId, string allegatoType, string description, string path, DateTime pubblicationDate, string operatorCode)
        {
            try
            {
                if (id == 0)
                    id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDDATAllegati"));
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO CMDDATAllegati (Id, AllMessageSpoolerId, AllMessageDetailId, AllEnuAllegatoType, AllDescription, AllPath, AllPubblicationDate, AllOperatorCode) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                    id, messageSpoolerId, msdId, allegatoType ?? "", description ?? "", path ?? "", pubblicationDate, operatorCode ?? "");
                return IdResponse(id);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        public CMDWSXResponse AllegatiDelete(int id)
        {
            try
            {
                DbHelper.Execute("DELETE FROM CMDDATAllegati WHERE Id = @p0", id);
                return new CMDWSXResponse();
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>Stores a file as AttachmentSpoolRoot\folder\fileName.</summary>
        public CMDWSXResponse AttachmentSet(string fileName, string folder, byte[] content)
        {
            try
            {
                string path = LocalPath(GetConfig("AttachmentSpoolRoot") + "\\" + (string.IsNullOrEmpty(folder) ? "" : folder + "\\") + fileName);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, content);
                return new CMDWSXResponse();
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>The bytes of a file of the spool folder, or null when there is none.</summary>
        public byte[] UTLGetByteFromServer(string serverPath)
        {
            string path = LocalPath(serverPath);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        /// <summary>A server path (with '\' separators) as a path of this machine.</summary>
        private static string LocalPath(string serverPath)
        {
            return serverPath.Replace('\\', Path.DirectorySeparatorChar);
        }
        #endregion

        #region Sezioni e messaggi
        /// <summary>The sections of the tree (A_TREVIEW); 0 and "" mean any.</summary>
        public CMDWSXResponse TreeViewGet(int nodePk, string parentPk, string nodeName)
        {
            try
            {
                return CMDWSXResponse.Of(DbHelper.GetTable(
                    "SELECT NODE_PK, PARENT_PK, NODE_NAME, NODE_DESC, livello FROM A_TREVIEW WHERE (@p0 = 0 OR NODE_PK = CAST(@p0 AS TEXT)) " +
                    "AND (@p1 = '' OR PARENT_PK = @p1) AND (@p2 = '' OR NODE_NAME = @p2) ORDER BY CAST(PARENT_PK AS INT), livello",
                    nodePk, parentPk ?? "", nodeName ?? ""));
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>
        /// Inserts (id 0) or updates a message; the answer holds its "id". categoria is the real
        /// type of a draft; a DateTime.MinValue date leaves the stored one on an update.
        /// </summary>
        public CMDWSXResponse MessageSpoolerSet(int id, string description, int userCode, string userTypeCode, int ancId, string typeCode,
            string subject, string body, string pictureName, DateTime expireDate, int showExpired, string author, string categoria,
            DateTime insertDate, int msdId, string operatorCode, int fatherId, DateTime caricamentoDate)
        {
            try
            {
                CMDDATMessageSpooler message = new CMDDATMessageSpooler();
                if (id != 0 && !message.Load(id))
                    throw new InvalidOperationException(message.LastError);
                message.Description = description;
                message.UserCode = userCode;
                message.UserTypeCode = userTypeCode;
                message.AncId = ancId;
                message.TypeCode = typeCode;
                message.Subject = subject;
                message.Body = body;
                message.PictureName = pictureName;
                message.Author = author;
                message.Categoria = categoria;
                message.MSDId = msdId;
                message.OperatorCode = operatorCode;
                message.FatherId = fatherId;
                if (id == 0 || expireDate != DateTime.MinValue) message.ExpireDate = expireDate;
                if (id == 0 || insertDate != DateTime.MinValue) message.InsertDate = insertDate;
                if (id == 0 || caricamentoDate != DateTime.MinValue) message.CaricamentoDate = caricamentoDate;
                if (!message.Save())
                    throw new InvalidOperationException(message.LastError);
                return IdResponse(message.Id);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }
        #endregion

        #region Query
        /// <summary>
        /// Runs the given SQL. Only the SQL Server dialect SQLite lacks is translated: the dbo
        /// prefix and convert(int, x).
        /// </summary>
        public CMDWSXResponse ExecuteQuery(string sql, string connection, bool returnData)
        {
            try
            {
                string query = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", RegexOptions.IgnoreCase);
                query = Regex.Replace(query, @"\bconvert\s*\(\s*int\s*,\s*([^()]+?)\s*\)", "CAST($1 AS INT)", RegexOptions.IgnoreCase);
                if (Regex.IsMatch(query, @"^\s*select\b", RegexOptions.IgnoreCase))
                    return CMDWSXResponse.Of(DbHelper.GetTable(query));
                DataTable result = new DataTable();
                result.Columns.Add("RowsAffected", typeof(int));
                result.Rows.Add(DbHelper.Execute(query));
                return CMDWSXResponse.Of(result);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }
        #endregion

        #region Posta
        /// <summary>
        /// Queues a free mail (PEC when pec is true) with its attachment, kept in the spool
        /// folder; false when there is no recipient or the queue fails.
        /// </summary>
        public bool MailSend(int status, string from, string to, string cc, string bcc, string subject, string body,
            byte[] attachment, string attachmentName, bool isHtml, bool pec)
        {
            return MailQueue(status, from, to, cc, bcc, subject, body, "", "", 0, isHtml, pec, attachment,
                string.IsNullOrEmpty(attachmentName) ? "allegato" : attachmentName).ErrorCode == 0;
        }

        /// <summary>Adds a mail to the CMDDATMailBox queue; its attachment goes to AttachmentSpoolRoot\MailBox.</summary>
        internal CMDWSXResponse MailQueue(int status, string from, string to, string cc, string bcc, string subject, string body,
            string template, string templateParams, int hold, bool isHtml, bool pec, byte[] attachment, string attachmentName)
        {
            try
            {
                if (string.IsNullOrEmpty(to) || to.Trim() == "")
                    throw new ArgumentException("Destinatario mancante.");
                int id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDDATMailBox"));
                string attachmentPath = "";
                if (attachment != null)
                {
                    attachmentPath = "MailBox\\" + id + "_" + Path.GetFileName(attachmentName);
                    CMDWSXResponse stored = AttachmentSet(Path.GetFileName(attachmentPath), "MailBox", attachment);
                    if (stored.ErrorCode != 0)
                        return stored;
                }
                DbHelper.Execute(
                    "INSERT INTO CMDDATMailBox (Id, Status, MailFrom, MailTo, MailCc, MailBcc, Subject, Body, Template, TemplateParams, Hold, IsHtml, IsPec, AttachmentName, AttachmentPath, InsertDate) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15)",
                    id, status, from ?? "", to, cc ?? "", bcc ?? "", subject ?? "", body ?? "", template ?? "", templateParams ?? "", hold, isHtml, pec,
                    attachment == null ? "" : Path.GetFileName(attachmentName), attachmentPath, DateTime.Now);
                return IdResponse(id);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }
        #endregion

        /// <summary>An answer holding one row with the given "id".</summary>
        internal static CMDWSXResponse IdResponse(int id)
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Rows.Add(id);
            return CMDWSXResponse.Of(table);
        }
    }
}
