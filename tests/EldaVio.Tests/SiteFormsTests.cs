/*
 * Drives the site-content cards and browsers of the desk program (messages, file archive, first
 * page, attachments, free-mail tree and PEC requests) through their real Windows Forms controls
 * and checks what reaches the database and the attachment spool. Each test shows a form, fills its
 * controls, presses buttons with PerformClick or runs private handlers by name through the Dialogs
 * helpers Field, Click and Answering, then reloads the entity or queries the tables through
 * DbHelper and CMDCATWebService. NewMessage makes the saved news message most tests hang their
 * rows on. Guid tags in titles and file names keep one test's rows apart from rows other tests or
 * runs leave in the shared database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.Model.Types;
using PDTLibrary.PDTWS;
using TCS.Data.Model;
using TCS.Desk.Code.Enums;
using TCS.Desk.Data;
using TCS.Desk.UI.Forms;
using Xunit;
using static EldaVio.Tests.Dialogs;

namespace EldaVio.Tests
{
    /// <summary>
    /// Each fact builds its own data and forms; nothing is shared between tests except the database
    /// and the spool folder, which is why every title and file name carries a fresh Guid.
    /// </summary>
    public class SiteFormsTests
    {
        #region Helpers
        /// <summary>The message the card shows beside the control it refuses.</summary>
        private static string ErrorOf(FormDetail card, Control control)
        {
            // Reads the card's private ErrorProvider by field name; ErrorProvider.GetError returns
            // an empty string for a control with no error, so an unrefused field yields "" rather
            // than null.
            return Field<ErrorProvider>(card, "m_ErrorProvider").GetError(control);
        }

        private static ListViewItem Row(ListView list, int id)
        {
            // Rows are matched on the first column's text, the record id; SingleOrDefault gives
            // null when the id is not listed, which tests use to assert a row was filtered out,
            // and throws if the id appears twice.
            return list.Items.Cast<ListViewItem>().SingleOrDefault(i => i.Text == id.ToString());
        }

        private static string TempFile(string name, byte[] content)
        {
            // The Guid prefix makes each path unique while keeping the given name and extension at
            // the end, e.g. "<32 hex digits>_foto.jpg"; the stored and listed names later compared
            // are this whole file name, prefix included.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_" + name);
            File.WriteAllBytes(path, content);
            return path;
        }

        private static string SpoolPath(string folder, string name)
        {
            // The spool root comes from the service's "AttachmentSpoolRoot" setting; backslashes
            // are turned into the platform separator so a Windows-style setting still combines
            // into a usable path. An empty folder argument is skipped by Path.Combine, giving
            // root/name directly.
            string root = new CMDCATWebService().GetConfig("AttachmentSpoolRoot").Replace('\\', Path.DirectorySeparatorChar);
            return Path.Combine(root, folder, name);
        }

        private static CMDDATMessageSpooler NewMessage(string subject)
        {
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            // Insert mode with the NEWS type; the assertion on COMPLETED below makes any refused
            // save fail here, so callers always get a message that was saved and has its Id.
            FormMessageSpooler card = new FormMessageSpooler(message, CMDGUIFormMode.Insert, CMDDATMessageSpooler.MessageType.NEWS);
            card.Show();
            card.txtSubject.Text = subject;
            card.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.COMPLETED, card.Result);
            return message;
        }
        #endregion

        [Fact]
        public void Messages_NewAndEditedInTheirCard_AreSavedAndFoundByTextTypeAndExpiry()
        {
            // The tag goes into the title and then into the title filter, so the search finds this
            // test's message among whatever other messages the database holds.
            string tag = Guid.NewGuid().ToString("N");
            CMDDATMessageSpooler message = NewMessage("Notizia " + tag);
            Assert.True(message.Id > 0);
            // A NEWS message is expected to be stored with type code "1010" and the current
            // operator's user name, set by the card, not by the test.
            Assert.Equal("1010", message.TypeCode);
            Assert.Equal(Program.Operator.UserName, message.OperatorCode);

            using (FormMessageSpoolerBrowser browser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.Edit, CMDDATMessageSpooler.MessageType.NEWS))
            {
                browser.Show();
                Field<TextBox>(browser, "txtTitle").Text = tag;
                Click(browser, "btnSearch_Click");
                // A message without expiry is always listed.
                ListViewItem row = Row(browser.ListResult, message.Id);
                // Column 1 holds the type's display name and column 2 the subject; column 0 is the
                // id that Row matches on.
                Assert.Equal("Notizie", row.SubItems[1].Text);
                Assert.Equal("Notizia " + tag, row.SubItems[2].Text);

                // A fresh object is loaded so the update card starts from what was saved, not from
                // the instance the insert card filled.
                CMDDATMessageSpooler edited = new CMDDATMessageSpooler();
                Assert.True(edited.Load(message.Id));
                FormMessageSpooler card = new FormMessageSpooler(edited, CMDGUIFormMode.Update, CMDDATMessageSpooler.MessageType.NEWS);
                card.Show();
                Assert.Equal("Notizia " + tag, card.txtSubject.Text);
                card.txtBody.Text = "Testo della notizia";
                // Insert date five days back and expiry yesterday make the message expired as of
                // today while keeping the expiry after the insert date.
                card.dtInsert.Value = DateTime.Today.AddDays(-5);
                // The expiry picker has a check box; checking it is what gives the message an
                // expiry at all.
                card.dtExpire.Checked = true;
                card.dtExpire.Value = DateTime.Today.AddDays(-1);
                card.buttonOk.PerformClick();
                Assert.Equal(CMDGUIFormResult.COMPLETED, card.Result);
                // Reloading the same instance reads back the body the update card wrote.
                Assert.True(edited.Load(message.Id));
                Assert.Equal("Testo della notizia", edited.Body);

                // Now expired: left out until the expired messages are asked for.
                Click(browser, "btnSearch_Click");
                Assert.Null(Row(browser.ListResult, message.Id));
                // Ticking chkExpired widens the search to expired messages, so the same search now
                // lists the row again.
                Field<CheckBox>(browser, "chkExpired").Checked = true;
                Click(browser, "btnSearch_Click");
                Assert.NotNull(Row(browser.ListResult, message.Id));
            }
        }

        [Fact]
        public void Messages_ANewMessageAfterADeletedOne_TakesNothingOfIt()
        {
            string tag = Guid.NewGuid().ToString("N");
            CMDDATMessageSpooler deleted = NewMessage("In evidenza " + tag);
            // Links the message to the first page (new record, id 0) so the delete has a dependent
            // row to deal with.
            Assert.True(new CMDFirstMessage(0, deleted.Id, 1, string.Empty).Save());
            using (FormMessageSpoolerBrowser browser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.Edit, CMDDATMessageSpooler.MessageType.NEWS))
            {
                browser.Show();
                Field<TextBox>(browser, "txtTitle").Text = tag;
                Click(browser, "btnSearch_Click");
                Row(browser.ListResult, deleted.Id).Selected = true;
                // Answering runs the delete handler and replies "Yes" to the confirmation, then
                // "OK"; the last text shown must be the success message.
                Assert.Equal("Record cancellato con successo.", Answering(() => Click(browser, "tsbDelete_Click"), new[] { "Yes", "OK" }).Last());
            }

            CMDDATMessageSpooler created = NewMessage("Nuova " + tag);
            Assert.NotEqual(deleted.Id, created.Id);
            // The new message must start with no first-page row of its own, i.e. deleting the old
            // message left no CMDFirstMessage row that a new message could be matched to.
            Assert.Equal(0L, Convert.ToInt64(DbHelper.Scalar("SELECT COUNT(*) FROM CMDFirstMessage WHERE MessageSpoolerId = @p0", created.Id)));
        }

        [Fact]
        public void FileArchive_AFileAddedThroughItsCard_IsStoredAndListedUnderItsMessage()
        {
            CMDDATMessageSpooler message = NewMessage("Galleria " + Guid.NewGuid().ToString("N"));
            string file = TempFile("foto.jpg", new byte[] { 7, 7, 7 });

            CMDFile item = new CMDFile();
            item.ItemId = message.Id;
            // ItemId ties the file to the message; passing the photo-gallery type fixes the file
            // type, which is why the type combo must be disabled.
            FormCMDFile card = new FormCMDFile(ref item, CMDGUIFormMode.Insert, 0, ENUFileType.News_PhotoGallery);
            card.Show();
            Assert.False(card.cbFileType.Enabled);
            card.txtFile.Text = file;
            card.buttonOk.PerformClick();
            // The card only fills the entity on Ok; item.Save is what writes the record, with
            // LastError as the failure message.
            Assert.Equal(CMDGUIFormResult.Ok, card.Result);
            Assert.True(item.Save(), item.LastError);

            // The three bytes must be found under the spool's "File" folder with the same file
            // name as the temporary file.
            Assert.Equal(new byte[] { 7, 7, 7 }, File.ReadAllBytes(SpoolPath("File", Path.GetFileName(file))));
            using (FormCMDFileBrowser browser = new FormCMDFileBrowser(ENUFileType.News_PhotoGallery, message.Id, CMDGUIFormMode.Select))
            {
                browser.Show();
                ListViewItem row = Row(browser.ListResult, item.Id);
                Assert.Equal(Path.GetFileName(file), row.SubItems[1].Text);
                Assert.Equal("Foto Notizie", row.SubItems[2].Text);
                // Only this file is listed, since the browser is filtered on this message's id and
                // gallery type.
                Assert.Single(browser.ListResult.Items);
                // Delete stays enabled even though the browser is opened in Select mode.
                Assert.True(Field<ToolStripButton>(browser, "tsbDelete").Enabled);
            }
        }

        [Fact]
        public void FileArchive_AllTypes_TeachingMaterialAttachedCarriesItsCourse()
        {
            // A random course id from 100000 to 999998 keeps this test's archive rows apart from
            // other runs'.
            int corso = new Random().Next(100000, 999999);
            // The record is saved directly with file type 8 and the course id as ItemId; the
            // browser below is filtered on that id.
            CMDFile item = new CMDFile { FilePath = Guid.NewGuid().ToString("N") + "_dispensa.pdf", FileType = 8, ItemId = corso };
            Assert.True(item.Save(), item.LastError);
            string file = TempFile("dispensa.pdf", new byte[] { 8 });

            // A null type with the course id lists every type for that item.
            using (FormCMDFileBrowser browser = new FormCMDFileBrowser(null, corso, CMDGUIFormMode.Edit))
            {
                browser.Show();
                Row(browser.ListResult, item.Id).Selected = true;
                // The menu item opens a FormAttachment; the handler posts the fill and OK with
                // BeginInvoke so they run inside the dialog's own modal loop after it is shown,
                // and the "OK" answers the message box that follows.
                Answering(() => Field<ToolStripMenuItem>(browser, "fileMaterialeDidatticoToolStripMenuItem").PerformClick(), new[] { "OK" }, f =>
                {
                    FormAttachment attachment = f as FormAttachment;
                    if (attachment != null)
                        attachment.BeginInvoke(new Action(() => { attachment.txtFileName.Text = file; attachment.buttonOk.PerformClick(); }));
                });
            }
            // The new attachment row must carry the course id in IdCorso, compared as text.
            Assert.Equal(corso.ToString(), DbHelper.Scalar("SELECT IdCorso FROM CMDATTAttachment WHERE FileName = @p0", Path.GetFileName(file)));
        }

        [Fact]
        public void FirstPage_AMessageBroughtThere_IsListedWithItsTitle()
        {
            CMDDATMessageSpooler message = NewMessage("In evidenza " + Guid.NewGuid().ToString("N"));
            // A new first-page row (id 0) for the message; Save returns false with LastError on
            // failure.
            CMDFirstMessage first = new CMDFirstMessage(0, message.Id, 1, string.Empty);
            Assert.True(first.Save(), first.LastError);

            using (FormCMDFirstMessageBrowser browser = new FormCMDFirstMessageBrowser(0, CMDGUIFormMode.Select))
            {
                browser.Show();
                // The first-page browser lists the row under its own id and shows the linked
                // message's subject in column 2.
                Assert.Equal(message.Subject, Row(browser.ListResult, first.Id).SubItems[2].Text);
            }
        }

        [Fact]
        public void Attachments_UnlinkRemovesThisRecordsRow_NotAnotherRecordsWithTheSamePath()
        {
            CMDDATMessageSpooler other = NewMessage("Altrui " + Guid.NewGuid().ToString("N"));
            CMDDATMessageSpooler message = NewMessage("Scollega " + Guid.NewGuid().ToString("N"));
            string path = Guid.NewGuid().ToString("N") + "_bando.pdf";
            CMDCATWebService ws = new CMDCATWebService();
            // The same path is linked to two messages, so a delete that matched on path alone
            // would remove both rows.
            ws.AllegatiSet(0, other.Id, 0, "LINK", "Bando", path, DateTime.Now, "operatore");
            ws.AllegatiSet(0, message.Id, 0, "LINK", "Bando", path, DateTime.Now, "operatore");

            using (FormAttachmentBrowser browser = new FormAttachmentBrowser(message.Id, CMDGUIFormMode.Insert, 0))
            {
                browser.Show();
                // The browser holds only this message's attachment, so item 0 is the one to
                // unlink.
                Field<ListView>(browser, "lvResult").Items[0].Selected = true;
                Assert.Equal(new[] { "Attenzione: eseguire lo scollegamento dell'attachment?", "Attachment scollegato con successo." },
                    Answering(() => Click(browser, "tsbUnlink_Click"), new[] { "Yes", "OK" }));
            }
            // After unlinking, this message has no attachment row while the other message keeps
            // its single one.
            Assert.Empty(ws.AllegatiGet(0, message.Id, 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows);
            Assert.Single(ws.AllegatiGet(0, other.Id, 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows);
        }

        [Fact]
        public void Attachments_AddedThroughTheCard_LandInTheSpoolAndTheList_AndAreUpdated()
        {
            CMDDATMessageSpooler message = NewMessage("Allegati " + Guid.NewGuid().ToString("N"));
            string file = TempFile("determina.pdf", new byte[] { 1, 2, 3 });
            // Sets the browser's static publication date, which the card below takes as its
            // publication date; the saved row must show this date.
            FormAttachmentBrowser.dtPubblication = new DateTime(2024, 5, 6);

            using (FormAttachmentBrowser browser = new FormAttachmentBrowser(message.Id, CMDGUIFormMode.Insert, 0))
            {
                browser.Show();
                // What tsbInsert_Click does around its dialog.
                CMDATTAttachment newItem = new CMDATTAttachment();
                newItem.ReferenceCode = message.Id.ToString();
                // Replays tsbInsert_Click without its modal dialog: a new attachment referencing
                // the message, the CMD attachment type and the browser's Msdid.
                FormAttachment card = new FormAttachment(ref newItem, CMDGUIFormMode.Insert, CMDDATTipoAllegati.CMD, browser.Msdid);
                card.dtPubblication = FormAttachmentBrowser.dtPubblicazione;
                card.showDelete(false);
                card.Show();
                card.txtFileName.Text = file;
                card.txtDescription.Text = "Determina";
                card.buttonOk.PerformClick();
                // This card reports success as CMDGUIFormResult.Result and says through
                // OperazioneRichiesta that a save was asked for; the test then saves the entity
                // itself.
                Assert.Equal(CMDGUIFormResult.Result, card.Result);
                Assert.Equal(FormAttachment.ExitOperation.Save, card.OperazioneRichiesta);
                Assert.True(newItem.Save(), newItem.GetLastError);

                string name = Path.GetFileName(file);
                // An empty folder puts the file straight under the spool root, unlike the file
                // archive's "File" folder.
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(SpoolPath("", name)));
                // Single fails unless exactly one attachment row exists for the message.
                DataRow row = new CMDCATWebService().AllegatiGet(0, message.Id, 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows.Cast<DataRow>().Single();
                Assert.Equal("Determina", row["AllDescription"]);
                Assert.Equal(new DateTime(2024, 5, 6), Convert.ToDateTime(row["AllPubblicationDate"]).Date);

                // Search is private, so it is run by reflection to refresh the list after the
                // save.
                browser.GetType().GetMethod("Search", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browser, null);
                ListView list = Field<ListView>(browser, "lvResult");
                Assert.Equal(new[] { name }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                // What cmbUpdate_Click opens once confirmed: the new file takes the old one's place.
                string newer = TempFile("determina2.pdf", new byte[] { 9 });
                CMDATTAttachment attachment = new CMDATTAttachment { ReferenceCode = message.Id.ToString() };
                // The update card is opened on the existing row's id and starts with that row's
                // description, checked just below.
                FormAttachmentUpdate update = new FormAttachmentUpdate(ref attachment, CMDGUIFormMode.Insert, CMDDATTipoAllegati.CMD, row["Id"].ToString());
                update.Show();
                Assert.Equal("Determina", update.txtDescription.Text);
                update.txtFileName.Text = newer;
                update.txtDescription.Text = "Determina rettificata";
                update.buttonOk.PerformClick();
                Assert.Equal(CMDGUIFormResult.OK, update.Result);

                browser.GetType().GetMethod("Search", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browser, null);
                // After the update the list holds only the new file name: the old attachment is
                // replaced, not kept beside it.
                Assert.Equal(new[] { Path.GetFileName(newer) }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(SpoolPath("", Path.GetFileName(newer))));
                Assert.True(message.Load(message.Id));
                // The message's PictureName follows the replacing file as well.
                Assert.Equal(Path.GetFileName(newer), message.PictureName);
            }
        }

        [Fact]
        public void FreeMail_TheSectionTreeComesFromTheGivenSql()
        {
            using (FrmMessage form = new FrmMessage())
            {
                // The first table of the returned DataSet holds the section tree.
                DataTable tree = form.GetCustomMadeDataTable().Tables[0];
                Assert.Equal(new[] { "NODE_PK", "PARENT_PK", "NODE_NAME", "NODE_DESC" }, tree.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // Sorted by the parent as a number: the roots (parent 0) first, "10" after "9".
                Assert.Equal("0", tree.Rows[0]["PARENT_PK"]);
                // Parent keys are strings; "Affidamenti Diretti" is expected under parent "3".
                Assert.Contains(tree.Rows.Cast<DataRow>(), r => (string)r["NODE_NAME"] == "Affidamenti Diretti" && (string)r["PARENT_PK"] == "3");
            }
        }

        [Fact]
        public void PecRequests_ListedByStatus_ConfirmedFromTheList_AndEditedInTheirCard()
        {
            string cognome = "Rossi" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A new request in status Inserita; the unique surname lets the surname filter find
            // only this row.
            CMDDATUserPECRequest request = new CMDDATUserPECRequest(0, 0, "Mario", cognome, "RSSMRA80A01H501U", "", "", "", "Bari", "BA", "70100",
                "mario@example.org", "", "mario.rossi", "pec.example.org", "segreta", (int)CMDDATUserPECRequest.CMDENUPecRequestStatus.Inserita);
            Assert.True(request.Save(), request.LastError);

            using (FormPECBrowser browser = new FormPECBrowser(0, CMDGUIFormMode.Edit))
            {
                browser.Show();
                Field<TextBox>(browser, "txtCognome").Text = cognome;
                ComboBox status = Field<ComboBox>(browser, "cbStatoRichiesta");
                // Filtering on status id 4 must list nothing while the request is still Inserita;
                // FindIndexById maps the status id to the combo index.
                status.SelectedIndex = CMDENUGenericId.Bindings.FindIndexById(status.Items, 4);
                browser.Search(false);
                Assert.Empty(browser.ListResult.Items);

                // Status id 1 lists the new request, with the surname in column 2.
                status.SelectedIndex = CMDENUGenericId.Bindings.FindIndexById(status.Items, 1);
                browser.Search(false);
                Assert.Equal(cognome, Row(browser.ListResult, request.Id).SubItems[2].Text);

                // "Conferma Richiesta" on the selected row: it leaves the "Inserita" list.
                Click(browser, "confermaRichiestaToolStripMenuItem_Click");
                // Confirming refreshes the list: the row disappears, and the reload shows status
                // 4, which the card below shows as "Confermata".
                Assert.Null(Row(browser.ListResult, request.Id));
                Assert.True(request.Load(request.Id));
                Assert.Equal(4, request.RequestStatusId);
            }

            FormPEC card = new FormPEC(request, CMDGUIFormMode.Edit);
            card.Show();
            Assert.Equal("Confermata", card.cbStatoRichiesta.Text);
            // Status id 2 and a phone number are set; the card reports Save and the reload must
            // carry both.
            card.cbStatoRichiesta.SelectedIndex = CMDENUGenericId.Bindings.FindIndexById(card.cbStatoRichiesta.Items, 2);
            card.txtTelefono.Text = "080123456";
            card.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.Save, card.Result);
            CMDDATUserPECRequest saved = new CMDDATUserPECRequest();
            Assert.True(saved.Load(request.Id));
            Assert.Equal(2, saved.RequestStatusId);
            Assert.Equal("080123456", saved.Telefono);
        }

        [Theory]
        [InlineData("FormMessageSpooler", "Inserire il titolo del messaggio")]
        [InlineData("FormAttachment", "Selezionare un file")]
        [InlineData("FormCMDFile", "Selezionare un file")]
        [InlineData("FormPEC", "Inserire il cognome")]
        public void Cards_AnEmptyRequiredFieldIsRefusedWithTheCardsMessage(string cardName, string expected)
        {
            // Each case sets the card, the control left empty and the entity the card would save.
            FormDetail card;
            Control required;
            ICMD entity;
            switch (cardName)
            {
                case "FormMessageSpooler":
                    CMDDATMessageSpooler message = new CMDDATMessageSpooler();
                    // This constructor takes the type code 1010 and the label "Notizie" instead of
                    // a MessageType.
                    FormMessageSpooler m = new FormMessageSpooler(message, CMDGUIFormMode.Insert, 1010, "Notizie");
                    card = m; required = m.txtSubject; entity = message;
                    break;
                case "FormAttachment":
                    CMDATTAttachment attachment = new CMDATTAttachment(CMDDATTipoAllegati.Invito, "", "", CMDDATReferenceAllegato.Session, "1");
                    FormAttachment a = new FormAttachment(ref attachment, CMDGUIFormMode.Insert, CMDDATTipoAllegati.Invito, "");
                    card = a; required = a.txtFileName; entity = attachment;
                    break;
                case "FormCMDFile":
                    CMDFile file = new CMDFile();
                    FormCMDFile f = new FormCMDFile(ref file, CMDGUIFormMode.Insert, 0, null);
                    card = f; required = f.txtFile; entity = file;
                    break;
                default:
                    CMDDATUserPECRequest request = new CMDDATUserPECRequest();
                    // Name and e-mail are filled so the surname is the field the card refuses.
                    request.Nome = "Anna";
                    request.Email = "anna@example.org";
                    FormPEC p = new FormPEC(request, CMDGUIFormMode.Insert);
                    card = p; required = p.txtCognome; entity = request;
                    break;
            }
            card.Show();
            ((Button)card.AcceptButton).PerformClick();
            Assert.Equal(expected, ErrorOf(card, required));
            // A refused card keeps Undefined, stays open and never gives the entity an Id.
            Assert.Equal(CMDGUIFormResult.Undefined, card.Result);
            Assert.False(card.IsDisposed);
            Assert.Equal(0, ((CMDBaseId)entity).Id);
            // The card is not in a using block, so it is disposed here once its state is checked.
            card.Dispose();
        }
    }
}
