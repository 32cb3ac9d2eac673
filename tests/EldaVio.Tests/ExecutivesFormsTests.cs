/*
 * Tests for the executives' and payments' cards, each opened as FormMain opens it and driven
 * through its handlers. Each test first builds a published record: the message is saved, the
 * service row is written with the message's Id, and the message is saved again with the row's id
 * in MSDId. The card is then opened with CardOf and its buttons are run through Click inside
 * Answering, which records and answers the message boxes. The results are checked in the database
 * through Load and the SecureWS and CMDCATWebService getters. Previews and opened attachments are
 * read back from the opener's log through Opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;
using TCS.Desk.Code.Enums;
using TCS.Desk.UI.Forms;
using Xunit;
using static EldaVio.Tests.Dialogs;

namespace EldaVio.Tests
{
    /// <summary>
    /// The executives' (FormDirigenti) and payments' (FormPagamentiTree) cards, opened as FormMain
    /// opens them on their sections' records, on published records made here. The cards read and
    /// write amounts the Italian way, as the program runs.
    /// </summary>
    public class ExecutivesFormsTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor switches cultures, so that Dispose can put it back.
        /// xUnit builds a new instance for each test, so every test runs under it-IT and leaves the
        /// thread's culture as it found it.
        /// </summary>
        private readonly CultureInfo m_Culture = Thread.CurrentThread.CurrentCulture;

        public ExecutivesFormsTests()
        {
            // The helpers and asserts format with {0:c2} under the current culture, so the
            // expected text matches what the card shows and parses under it-IT.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_Culture;
        }

        #region Helpers
        /// <summary>
        /// Asserting with LastError makes a missing record fail here, with the service's reason,
        /// instead of later on an empty field.
        /// </summary>
        private static CMDDATMessageSpooler Load(int id)
        {
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            Assert.True(message.Load(id), message.LastError);
            return message;
        }

        /// <summary>A published executive (section 8) with its T_MSDDIRIGENTI row, as the card saves them.</summary>
        private static CMDDATMessageSpooler NewExecutive(string cognome)
        {
            // TypeCode 1008 places the record in section 8, the node that CardOf opens.
            CMDDATMessageSpooler message = new CMDDATMessageSpooler { TypeCode = "1008", Description = "Mario " + cognome, Subject = "Direttore generale", Body = " " };
            message.InsertDate = message.CaricamentoDate = DateTime.Today;
            message.ExpireDate = DateTime.Today.AddYears(3);
            // The first Save is needed because MSDDirigentiSet takes message.Id as its reference,
            // so the message must exist before the service row.
            Assert.True(message.Save(), message.LastError);
            // The fixed pay is passed as the text "120000.00"; the card shows it in currency
            // format, as the test checks on txtCompensoFisso.
            CMDWSXResponse saved = new SecureWS().MSDDirigentiSet(0, "Mario", cognome, "Direttore generale", "120000.00", 0, 0, "", "", message.ExpireDate, "", "", "",
                message.Id, "operatore", "", "");
            // The id of the service's new row is taken from the first row of the first table, and
            // the second Save links the message to it.
            message.MSDId = (int)saved.DataSet.Tables[0].Rows[0]["id"];
            Assert.True(message.Save(), message.LastError);
            return message;
        }

        /// <summary>A published payment (section 9) with its t_pagamenti row; the card keeps the amount as shown in Body.</summary>
        private static CMDDATMessageSpooler NewPayment(string beneficiario)
        {
            // Body keeps the amount as the card displays it, formatted under the culture the
            // constructor set; 1500.5m becomes a two-decimal currency text.
            CMDDATMessageSpooler message = new CMDDATMessageSpooler { TypeCode = "1009", Description = beneficiario, Subject = "Consulenza", Body = string.Format("{0:c2}", 1500.5m) };
            message.InsertDate = message.CaricamentoDate = DateTime.Today;
            Assert.True(message.Save(), message.LastError);
            // Here the amount goes to the service as a decimal, unlike the executive's text, and
            // the test later checks that the edited card writes back 1500.5.
            CMDWSXResponse saved = new SecureWS().PagamentiSet(0, message.Id, "Consulenza", 1500.5m, DateTime.Today, "operatore", beneficiario, "Consulenza", DateTime.Today);
            message.MSDId = (int)saved.DataSet.Tables[0].Rows[0]["id"];
            Assert.True(message.Save(), message.LastError);
            return message;
        }

        private static string Unique(string prefix)
        {
            // Six hex characters of a new Guid keep names distinct across runs on the same
            // database, so records are not confused with older ones.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>Runs the action and gives what it handed to the desktop's opener (stubs/Opener/xdg-open, which logs it).</summary>
        private static string Opened(Action action)
        {
            // One log path serves every call; it is deleted first so that a line from an earlier
            // call is never read.
            string log = Path.Combine(Path.GetTempPath(), "executives-opened.log");
            Environment.SetEnvironmentVariable("ELDAVIO_OPENER_LOG", log);
            File.Delete(log);
            action();
            // The opener writes its log asynchronously, so this waits up to 100 × 100 ms, about
            // ten seconds.
            for (int i = 0; i < 100 && !File.Exists(log); i++)
                Thread.Sleep(100);
            // Only the first line counts, with the "xdg-open " prefix cut off; null means nothing
            // was opened in time.
            return File.Exists(log) ? File.ReadAllLines(log)[0].Substring("xdg-open ".Length) : null;
        }
        #endregion

        [Fact]
        public void Dirigenti_EditOfAPublishedOne_IsADraftChild_PubblicaReplacesTheFather_CessatoMovesIt()
        {
            string cognome = Unique("Bianchi");
            CMDDATMessageSpooler published = NewExecutive(cognome);
            // A separate copy of the published record is loaded because the card updates the
            // object it is given: after saving, child holds the draft's FatherId and TypeCode,
            // while published still holds the original Id.
            CMDDATMessageSpooler child = Load(published.Id);
            using (FormDetail form = CardOf<FormDetail>("8", child, CMDGUIFormMode.Edit, "Sezione 8"))
            {
                Assert.Equal(cognome, Field<TextBox>(form, "txtCognome").Text);
                Assert.Equal(string.Format("{0:c2}", 120000m), Field<TextBox>(form, "txtCompensoFisso").Text);
                Field<TextBox>(form, "txtIncarico").Text = "Direttore amministrativo";
                // Exactly one message box must appear, answered OK; any other or extra message
                // fails the equality.
                Assert.Equal(new[] { "Record inserito con successo." }, Answering(() => Click(form, "buttonOkSave_Click"), new[] { "OK" }));
            }
            Assert.Equal(published.Id, child.FatherId);
            // The draft gets type 1999, and Categoria keeps 1008 so that the draft still belongs
            // to the executives' section.
            Assert.Equal("1999", child.TypeCode);
            Assert.Equal("1008", child.Categoria);
            // The draft has its own service row, found by its MSDId with blank filters, which
            // carries the new Incarico while the father's Subject is unchanged.
            Assert.Equal("Direttore amministrativo", new SecureWS().MSDDirigentiGet(child.MSDId, "", "", "", "", 0, 0, "", "", DateTime.MinValue, "", "", "", 0).DataSet.Tables[0].Rows[0]["Incarico"]);
            Assert.Equal("Direttore generale", Load(published.Id).Subject);

            // The draft, opened from the section's list, is published over its father.
            using (FormDetail form = CardOf<FormDetail>("8", Load(child.Id), CMDGUIFormMode.Edit, "Sezione 8"))
                Assert.Equal(new[] { "Record Pubblicato con successo." }, Answering(() => Click(form, "btnPubblica_Click"), new[] { "OK" }));
            // Publishing deletes the draft record and copies its Subject and MSDId onto the
            // father, which stays at 1008.
            Assert.False(new CMDDATMessageSpooler().Load(child.Id));
            CMDDATMessageSpooler father = Load(published.Id);
            Assert.Equal("1008", father.TypeCode);
            Assert.Equal("Direttore amministrativo", father.Subject);
            Assert.Equal(child.MSDId, father.MSDId);

            // Cessato dall'incarico: the service moves it to the ceased executives' section.
            using (FormDetail form = CardOf<FormDetail>("8", father, CMDGUIFormMode.Edit, "Sezione 8"))
            {
                // The first answer confirms the move and the second closes the result box;
                // shown[0] and shown[1] are those two messages.
                List<string> shown = Answering(() => Click(form, "btnCessato_Click"), new[] { "Yes", "OK" });
                Assert.Equal("Confermi il passaggio al ramo dei cessati ?", shown[0]);
                Assert.Equal("La scheda Mario " + cognome + " è stata spostata in \"Dirigenti cessati dal rapporto di lavoro (documentazione da pubblicare sul sito web)\".", shown[1]);
            }
            // 1081 is the type code that the ceased executives' section uses.
            Assert.Equal("1081", Load(published.Id).TypeCode);
        }

        [Fact]
        public void Dirigenti_Anteprima_OpensATemporaryClone_DeletedWhenTheCardCloses()
        {
            CMDDATMessageSpooler published = NewExecutive(Unique("Verdi"));
            // The form is shown so that Close later runs as when the user closes the card.
            FormDetail form = CardOf<FormDetail>("8", Load(published.Id), CMDGUIFormMode.Edit, "Sezione 8");
            form.Show();
            string opened = Opened(() => Click(form, "btnOnSitePreview_Click"));
            // The preview clone is read from the card's private field, since only its Id tells
            // which record the URL and the database hold.
            CMDDATMessageSpooler clone = Field<CMDDATMessageSpooler>(form, "m_EntityClone");
            Assert.Equal("http://127.0.0.1/news?id=" + clone.Id + "&page=8", opened);
            // The clone is a separate record of type 999, with the original's content.
            Assert.Equal("999", Load(clone.Id).TypeCode);
            Assert.Equal("Direttore generale", Load(clone.Id).Subject);

            form.Close();
            // Closing the card deletes the clone but not the record it was copied from.
            Assert.False(new CMDDATMessageSpooler().Load(clone.Id));
            Assert.True(new CMDDATMessageSpooler().Load(published.Id));
        }

        [Fact]
        public void Pagamenti_EditOfAPublishedOne_ReadsTheShownAmount_PubblicaReplacesTheFather_AnteprimaOpensIt()
        {
            string beneficiario = Unique("Delta ");
            CMDDATMessageSpooler published = NewPayment(beneficiario);
            CMDDATMessageSpooler child = Load(published.Id);
            using (FormDetail form = CardOf<FormDetail>("9", child, CMDGUIFormMode.Edit, "Sezione 9"))
            {
                // The amount field shows Body's text exactly, which NewPayment formatted with the
                // same culture.
                Assert.Equal(string.Format("{0:c2}", 1500.5m), Field<TextBox>(form, "txtImporto").Text);
                Field<TextBox>(form, "TxtTipologia").Text = "Manutenzione";
                Assert.Equal(new[] { "Record inserito con successo." }, Answering(() => Click(form, "buttonOkSave_Click"), new[] { "OK" }));
            }
            Assert.Equal(published.Id, child.FatherId);
            Assert.Equal("1999", child.TypeCode);
            DataRow payment = new SecureWS().PagamentiGet(child.MSDId, child.Id, DateTime.MinValue, "", "", DateTime.MinValue).DataSet.Tables[0].Rows[0];
            // Saving parsed the shown currency text back into 1500.5, so the amount survives the
            // round trip.
            Assert.Equal(1500.5m, (decimal)payment["importo"]);
            Assert.Equal("Manutenzione", payment["tipologia"]);

            using (FormDetail form = CardOf<FormDetail>("9", Load(child.Id), CMDGUIFormMode.Edit, "Sezione 9"))
                Assert.Equal(new[] { "Record Pubblicato con successo." }, Answering(() => Click(form, "btnPubblica_Click"), new[] { "OK" }));
            Assert.False(new CMDDATMessageSpooler().Load(child.Id));
            CMDDATMessageSpooler father = Load(published.Id);
            Assert.Equal("1009", father.TypeCode);
            Assert.Equal("Manutenzione", father.Subject);

            // The payments' preview opens the record's own Id with page 9; the executives' preview
            // opens a clone.
            using (FormDetail form = CardOf<FormDetail>("9", father, CMDGUIFormMode.Edit, "Sezione 9"))
                Assert.Equal("http://127.0.0.1/news?id=" + father.Id + "&page=9", Opened(() => Click(form, "btnOnSitePreview_Click")));
        }

        /// <summary>
        /// Sections 8 and 9 wire their attachment grids to different cell events, so each handler
        /// is run with the same clicks.
        /// </summary>
        [Theory]
        [InlineData("8", "dgAllegati_CellClick")]
        [InlineData("9", "dgAllegati_CellContentClick")]
        public void Allega_AddsAttachments_TheClickedOneOpensFromTheGridAndIsDeleted(string node, string cellHandler)
        {
            CMDDATMessageSpooler message = node == "8" ? NewExecutive(Unique("Neri")) : NewPayment(Unique("Epsilon "));
            string file = Path.Combine(Path.GetTempPath(), Unique("incarico") + ".pdf");
            // The two files have different contents so that the opened copy can be told apart by
            // its bytes.
            File.WriteAllBytes(file, new byte[] { 4, 5, 6 });
            string other = Path.Combine(Path.GetTempPath(), Unique("nomina") + ".pdf");
            File.WriteAllBytes(other, new byte[] { 7 });

            using (FormDetail form = CardOf<FormDetail>(node, message, CMDGUIFormMode.Edit, "Sezione " + node))
            {
                form.Show();
                // Allega: the attachment browser on the record; there the file is added as its
                // Inserisci saves it (its card's dialog is tested in SiteFormsTests).
                bool added = false;
                // No message box is expected here; the dialog callback handles the attachment
                // browser that the button opens modally.
                List<string> shown = Answering(() => Click(form, "btnAttach_Click"), new string[0], f =>
                {
                    FormAttachmentBrowser browser = f as FormAttachmentBrowser;
                    // Answering's timer ticks every 100 ms while the browser is open, so the flag
                    // keeps the two attachments from being saved twice.
                    if (browser == null || added)
                        return;
                    added = true;
                    Assert.Equal(message.Id, browser.SelectedId);
                    Assert.Equal(message.MSDId.ToString(), browser.Msdid);
                    // Both attachments use the record's Id as ReferenceCode and the same MSDId,
                    // which is how the card's grid finds them.
                    CMDATTAttachment item = new CMDATTAttachment { ReferenceCode = browser.SelectedId.ToString(), FileName = Path.GetFileName(file),
                        Attachment = File.ReadAllBytes(file), Description = "Atto di incarico", MSDId = Convert.ToInt32(browser.Msdid) };
                    Assert.True(item.Save(), item.GetLastError);
                    CMDATTAttachment nomina = new CMDATTAttachment { ReferenceCode = item.ReferenceCode, FileName = Path.GetFileName(other),
                        Attachment = File.ReadAllBytes(other), Description = "Atto di nomina", MSDId = item.MSDId };
                    Assert.True(nomina.Save(), nomina.GetLastError);
                    browser.Close();
                });
                Assert.Empty(shown);
                DataGridView grid = Field<DataGridView>(form, "dgAllegati");
                Assert.Equal("Atto di incarico", grid.Rows[0].Cells[1].Value);
                // The second attachment is clicked by its description; it must not be row 0, so
                // the click cannot succeed just by hitting the default selection.
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "Atto di nomina").Index;
                Assert.NotEqual(0, row);

                // A click on a name opens that file, fetched from the spool into c:\pdt (whatever cell was selected before).
                string opened = null;
                // Opened is nested inside Answering so that any message box raised while the file
                // is fetched gets recorded and makes the test fail.
                Assert.Empty(Answering(() => opened = Opened(() => Click(form, cellHandler, new DataGridViewCellEventArgs(1, row))), new string[0]));
                Assert.EndsWith(Path.GetFileName(other), opened);
                Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(opened));

                // An operator whose grant on the executives' section is off only views: Elimina deletes nothing.
                if (node == "8")
                {
                    // The grant is restored in finally so that later tests run with full rights
                    // even if the click throws.
                    DbHelper.Execute("UPDATE CMDDATTreeviewGrant SET Grant_node = 0 WHERE UserName = 'operatore' AND Node = 8");
                    try { shown = Answering(() => Click(form, cellHandler, new DataGridViewCellEventArgs(0, row)), new[] { "OK" }); }
                    finally { DbHelper.Execute("UPDATE CMDDATTreeviewGrant SET Grant_node = 1 WHERE UserName = 'operatore' AND Node = 8"); }
                    Assert.Equal(new[] { "Opzione non abilitata in modalità visualizzazione" }, shown);
                }

                // A click on "Elimina" deletes that row's attachment once confirmed.
                shown = Answering(() => Click(form, cellHandler, new DataGridViewCellEventArgs(0, row)), new[] { "Yes", "OK" });
                Assert.Equal(new[] { "Confermi la cancellazione dell'allegato ?", "Allegato eliminato con successo." }, shown);
                // Only the first attachment is left on the record after the deletion.
                Assert.Equal(new object[] { "Atto di incarico" }, new CMDCATWebService().AllegatiGet(0, message.Id, 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows.Cast<DataRow>().Select(r => r["AllDescription"]));
            }
        }
    }
}
