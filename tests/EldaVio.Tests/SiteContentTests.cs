/*
 * Integration tests for the site content spooler and the services around it. They cover saving,
 * loading, filtered search and deletion of messages, a file attachment kept in the spool folder,
 * raw queries run through both web services, queued mail, and notification of PEC requests.
 * NewMessage saves a message of type 1010, and Search runs the browser's search for that type by
 * text and expiry. Each test puts a fresh GUID into its subjects, tags or surnames, so lookups in
 * the shared database match only the rows it created.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.Model.Types;
using PDTLibrary.PDTWS;
using Xunit;

namespace EldaVio.Tests
{
    public class SiteContentTests
    {
        /// <summary>
        /// Saves and returns a type-1010 message. If Save fails, the assertion shows LastError; the
        /// callers rely on the Id that the save assigns.
        /// </summary>
        private static CMDDATMessageSpooler NewMessage(string subject, DateTime expire)
        {
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            message.TypeCode = "1010";
            message.Subject = subject;
            message.Description = "Descrizione " + subject;
            message.InsertDate = DateTime.Now;
            message.ExpireDate = expire;
            Assert.True(message.Save(), message.LastError);
            return message;
        }

        private static DataTable Search(string text, int showExpired)
        {
            // Only the text, the type code 1010 and the expiry switch vary; every other filter is
            // zero, empty or DateTime.MinValue.
            return CMDCommon.MessageSpoolerGet(0, text, 0, "", 0, "1010", "", "", "", DateTime.MinValue, DateTime.MinValue,
                DateTime.MinValue, DateTime.MinValue, showExpired, "", "", 0, "");
        }

        [Fact]
        public void Message_IsSavedLoadedListedByFiltersAndDeleted()
        {
            string tag = Guid.NewGuid().ToString("N");
            CMDDATMessageSpooler current = NewMessage("Notizia " + tag, DateTime.Now.AddDays(10));
            // Its expiry date is a day in the past, so it counts as expired, while the first
            // message expires in ten days.
            CMDDATMessageSpooler expired = NewMessage("Scaduta " + tag, DateTime.Now.AddDays(-1));

            CMDDATMessageSpooler loaded = new CMDDATMessageSpooler();
            Assert.True(loaded.Load(current.Id));
            Assert.Equal("Notizia " + tag, loaded.Subject);

            // The browser's default search (1) leaves out the expired message; 0 keeps it.
            DataTable shown = Search(tag, 1);
            // With expired messages hidden, exactly one row comes back, and it carries the joined
            // type description Notizie.
            Assert.Equal(new[] { current.Id }, shown.Rows.Cast<DataRow>().Select(r => (int)r["Id"]));
            Assert.Equal("Notizie", shown.Rows[0]["MessageTypeDescription"]);
            Assert.Equal(2, Search(tag, 0).Rows.Count);

            // Delete and Load both work by id on fresh instances. After the delete, only the
            // expired message still matches the tag.
            Assert.True(new CMDDATMessageSpooler().Delete(current.Id));
            Assert.False(new CMDDATMessageSpooler().Load(current.Id));
            Assert.Single(Search(tag, 0).Rows);
        }

        [Fact]
        public void Attachment_IsStoredInTheSpoolFolderAndReadBack()
        {
            CMDDATMessageSpooler message = NewMessage("Allegati " + Guid.NewGuid().ToString("N"), DateTime.MinValue);
            byte[] content = { 1, 2, 3, 4 };
            // The attachment is named after the message id and points back to the message through
            // that id as a string.
            CMDATTAttachment attachment = new CMDATTAttachment(CMDDATTipoAllegati.CMD, "doc" + message.Id + ".pdf", "Determina", CMDDATReferenceAllegato.CorsoCV, message.Id.ToString());
            attachment.Attachment = content;
            Assert.True(attachment.Save(), attachment.GetLastError);

            CMDCATWebService ws = new CMDCATWebService();
            // AllegatiGet filtered by the message id must return exactly one row, this attachment.
            DataRow row = ws.AllegatiGet(0, message.Id, 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("doc" + message.Id + ".pdf", row["AllPath"]);
            Assert.IsType<DateTime>(row["AllPubblicationDate"]);
            // The path as the forms build it, with the server's backslashes.
            Assert.Equal(content, ws.UTLGetByteFromServer(ws.GetConfig("AttachmentSpoolRoot") + "\\" + row["AllPath"]));
            // Reloading the message shows that saving the attachment also set its PictureName to
            // the attachment's file name.
            message.Load(message.Id);
            Assert.Equal("doc" + message.Id + ".pdf", message.PictureName);

            // Disassocia unlinks the attachment, after which the same lookup returns no rows.
            Assert.True(attachment.Disassocia(), attachment.GetLastError);
            Assert.Empty(ws.AllegatiGet(0, message.Id, 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows);
        }

        [Fact]
        public void ExecuteQuery_RunsTheGivenSqlServerQueries()
        {
            CMDCATWebService ws = new CMDCATWebService();
            // The ORDER BY converts parent_pk to int, so parents must come back in numeric order;
            // sorted as text, 10 would come before 9.
            CMDWSXResponse tree = ws.ExecuteQuery("SELECT NODE_PK,PARENT_PK,NODE_NAME, NODE_DESC FROM A_TREVIEW ORDER BY convert(int, parent_pk),livello", "", true);
            Assert.Equal(0, tree.ErrorCode);
            // Each PARENT_PK is parsed from its text form, whatever type the column comes back as.
            int[] parents = tree.DataSet.Tables[0].Rows.Cast<DataRow>().Select(r => int.Parse(r["PARENT_PK"].ToString())).ToArray();
            Assert.Equal(parents.OrderBy(p => p), parents);

            CMDDATMessageSpooler message = NewMessage("Clone " + Guid.NewGuid().ToString("N"), DateTime.MinValue);
            // The update goes through SecureWS.executeQuery and is read back straight from the
            // database with DbHelper, which must return the date text exactly as written.
            CMDWSXResponse update = new SecureWS().executeQuery("UPDATE [dbo].[CMDDATMessageSpooler] SET [DataAnteClone] = '01/02/2024 10:00:00' WHERE id = " + message.Id);
            Assert.Equal(0, update.ErrorCode);
            Assert.Equal("01/02/2024 10:00:00", DbHelper.Scalar("SELECT DataAnteClone FROM CMDDATMessageSpooler WHERE Id = @p0", message.Id));
        }

        /// <summary>
        /// A recipient queues one mail and MailSend returns true; an empty recipient returns false
        /// and queues nothing.
        /// </summary>
        [Theory]
        [InlineData("destinatario@localhost", true)]
        [InlineData("", false)]
        public void MailSend_QueuesTheMailWithItsAttachment(string to, bool queued)
        {
            string subject = "Oggetto " + Guid.NewGuid().ToString("N");
            byte[] content = { 9, 8, 7 };
            Assert.Equal(queued, new CMDCATWebService().MailSend(0, "", to, "", "", subject, "Testo", content, "nota.txt", true, true));

            DataTable mail = DbHelper.GetTable("SELECT MailTo, IsPec, AttachmentName, AttachmentPath FROM CMDDATMailBox WHERE Subject = @p0", subject);
            Assert.Equal(queued ? 1 : 0, mail.Rows.Count);
            if (!queued) return;
            Assert.True((bool)mail.Rows[0]["IsPec"]);
            Assert.Equal("nota.txt", mail.Rows[0]["AttachmentName"]);
            // The attachment bytes are stored under AttachmentSpoolRoot at the row's
            // AttachmentPath; here the root comes from CMDCommon.Getkey instead of GetConfig.
            Assert.Equal(content, new CMDCATWebService().UTLGetByteFromServer(CMDCommon.Getkey("AttachmentSpoolRoot") + "\\" + mail.Rows[0]["AttachmentPath"]));
        }

        /// <summary>
        /// Status 4 is notified and status 2 is not. Each request is first saved and found again by
        /// surname and status.
        /// </summary>
        [Theory]
        [InlineData(4, true)]
        [InlineData(2, false)]
        public void AddPECNotification_NotifiesOnlyConfirmedRequests(int status, bool notified)
        {
            string surname = "Rossi" + Guid.NewGuid().ToString("N");
            CMDDATUserPECRequest request = new CMDDATUserPECRequest(0, 0, "Mario", surname, "", "", "", "", "", "", "", "mario@localhost", "", "mario.rossi", "pec.localhost", "segreta", status);
            Assert.True(request.Save(), request.LastError);
            Assert.Equal(surname, CMDCommon.CMDDATUserPECRequestGet(0, 0, "", surname, "", "", "", "", "", "", "", "", "", "", "", "", status).Rows[0]["Cognome"]);

            Assert.Equal(notified, CMDDATUserPECRequest.AddPECNotification(request.Id));
        }
    }
}
