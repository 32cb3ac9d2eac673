/*
 * Saves courses, speakers, sessions and participants to the database, then opens the list forms
 * and acts through their menus as a user would. The helpers Field, Click and Answering come from
 * the Dialogs class imported above. The "courses" collection keeps these tests from running in
 * parallel with each other. Titles and mail addresses carry a new Guid, so each test finds only
 * its own rows among those left by earlier runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PDTLibrary.Data;
using PDTLibrary.Model;
using TCS.Desk.Code.Enums;
using Xunit;
using static EldaVio.Tests.Dialogs;

namespace EldaVio.Tests
{
    /// <summary>FormSO, the course list, and the sessions browser it opens, driven as the user does.</summary>
    [Collection("courses")]
    public class CoursesBrowserTests
    {
        /// <summary>
        /// Status 10 and event type 1 are the values under which the list shows the course as
        /// "Attivo". The course ends eight hours after it starts. A failed save reports LastError
        /// in the assertion message.
        /// </summary>
        private static CMDANC NewCourse(DateTime inizio)
        {
            CMDANC c = new CMDANC { Titolo = "Corso " + Guid.NewGuid().ToString("N"), TipoStato = 10, TipoEvento = 1, DataInizio = inizio, DataFine = inizio.AddHours(8) };
            Assert.True(c.Save(), c.LastError);
            return c;
        }

        /// <summary>
        /// Matches a row by its first column. Returns null when the list does not show that id,
        /// which is how filtering is checked, and throws if two rows share the id.
        /// </summary>
        private static ListViewItem ItemOf(TCS.Desk.UI.Forms.FormBrowser browser, int id)
        {
            return browser.ListResult.Items.Cast<ListViewItem>().SingleOrDefault(i => i.Text == id.ToString());
        }

        [Fact]
        public void CourseList_ListsTheDateRange_TheMenuCopiesTheRowAndTheList()
        {
            // A start ten days ahead falls inside the form's default date range, and one two years
            // ahead falls outside it, as the null check below expects.
            CMDANC inRange = NewCourse(DateTime.Today.AddDays(10).AddHours(9));
            CMDANC outOfRange = NewCourse(DateTime.Today.AddYears(2));
            using (FormSO form = new FormSO(0, CMDGUIFormMode.Edit))
            {
                form.Show();
                ListViewItem item = ItemOf(form, inRange.Id);
                // Column 2 holds the title and column 4 the status text.
                Assert.Equal(inRange.Titolo, item.SubItems[2].Text);
                Assert.Equal("Attivo", item.SubItems[4].Text);
                Assert.Null(ItemOf(form, outOfRange.Id));

                // Clearing the selection first makes this the only selected row, so Copia Riga
                // copies just this row.
                form.ListResult.SelectedItems.Clear();
                item.Selected = true;
                ContextMenuStrip menu = Field<ContextMenuStrip>(form, "toolMenu");
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Copia Riga").PerformClick();
                // Columns are tab-separated, and the empty column between id and title gives the
                // double tab.
                Assert.StartsWith(inRange.Id + "\t\t" + inRange.Titolo + "\t", Clipboard.GetText());

                // Copia: the whole list, its headings first.
                menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Copia").PerformClick();
                string[] lines = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.StartsWith("Id\t", lines[0]);
                // One line for each row plus the heading line; RemoveEmptyEntries drops the empty
                // piece left by a final newline.
                Assert.Equal(form.ListResult.Items.Count + 1, lines.Length);
                Assert.Contains(inRange.Id + "\t\t" + inRange.Titolo + "\t", Clipboard.GetText());
            }
        }

        [Fact]
        public void CopyMode_ShowsTheSelectButtonAndTheCoursesToPickFrom()
        {
            CMDANC corso = NewCourse(DateTime.Today.AddDays(20));
            // A new participant in ENTERING mode opens the list for picking a course to copy from.
            using (FormSO form = new FormSO(new CMDANP(), CMDGUIFormMode.ENTERING))
            {
                form.Show();
                Assert.True(Field<ToolStripButton>(form, "tsbSelezionaPerCopia").Visible);
                Assert.NotNull(ItemOf(form, corso.Id));
            }
        }

        [Fact]
        public void Speakers_TheCertificateIsPrintedToTheOpener_SentItIsQueuedTwice_WithoutMailItIsRefused()
        {
            CMDANC corso = NewCourse(new DateTime(2032, 5, 6, 9, 0, 0));
            string mail = Guid.NewGuid().ToString("N") + "@localhost";
            CMDANR conMail = new CMDANR { Nome = "Anna", Cognome = "Bianchi", Email = mail };
            CMDANR senzaMail = new CMDANR { Nome = "Luca", Cognome = "Verdi" };
            Assert.True(conMail.Save() && senzaMail.Save());
            // Links each speaker to the course; the second speaker has no mail, for the refusal
            // case at the end.
            CMDARS relatore = new CMDARS(0, corso.Id, conMail.Id, string.Empty, 1, 2);
            CMDARS altro = new CMDARS(0, corso.Id, senzaMail.Id, string.Empty, 1, 2);
            Assert.True(relatore.Save() && altro.Save());

            using (FormARSBrowser browser = new FormARSBrowser(0, corso.Id, CMDGUIFormMode.toView))
            {
                browser.Show();
                browser.ListResult.SelectedItems.Clear();
                ItemOf(browser, relatore.Id).Selected = true;

                // Printing is expected to write an "xdg-open <pdf path>" line to the file named by
                // ELDAVIO_OPENER_LOG. The old log is deleted first, and the loop waits at most 50
                // × 100 ms, five seconds, for a new one.
                string log = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "opened.log");
                System.IO.File.Delete(log);
                Environment.SetEnvironmentVariable("ELDAVIO_OPENER_LOG", log);
                Field<ToolStripMenuItem>(browser, "stampaAttestatoToolStripMenuItem").PerformClick();
                for (int i = 0; i < 50 && !System.IO.File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                // Strips the command to get the path, and checks that the file begins with the PDF
                // header.
                string pdf = System.IO.File.ReadAllText(log).Trim().Substring("xdg-open ".Length);
                Assert.StartsWith("%PDF", System.IO.File.ReadAllText(pdf));

                // Answers each dialog shown during the click with OK and collects the texts; a
                // successful send shows exactly one confirmation.
                System.Collections.Generic.List<string> shown = Dialogs.Answering(() => Field<ToolStripMenuItem>(browser, "inviaAttestatoToolStripMenuItem").PerformClick(), new[] { "OK" });
                Assert.Equal(new[] { "l'attestato al relatore Anna Bianchi è stato correttamente inviato" }, shown);
                // With ORDER BY Id DESC the secretariat's copy comes first and the speaker's mail
                // second, so the speaker's row was queued before the copy.
                DataTable queued = DbHelper.GetTable("SELECT MailTo FROM CMDDATMailBox WHERE Template = @p0 ORDER BY Id DESC LIMIT 2", "coursecertificaterelatore.html");
                Assert.Equal(new[] { "segreteria.ecm@localhost", mail }, queued.Rows.Cast<DataRow>().Select(r => r["MailTo"].ToString()));

                browser.ListResult.SelectedItems.Clear();
                ItemOf(browser, altro.Id).Selected = true;
                // A speaker without mail is refused with a message, and nothing new is asserted
                // about the queue.
                shown = Dialogs.Answering(() => Field<ToolStripMenuItem>(browser, "inviaAttestatoToolStripMenuItem").PerformClick(), new[] { "OK" });
                Assert.Equal(new[] { "Attenzione non è possibile inviare l'attestato al partecipante Luca Verdi\nPer il relatore non è stata specificata un'email valida" }, shown);
            }
        }

        [Fact]
        public void Sessions_TheBrowserListsThem_OffAirAndTheCertificatesAreQueued()
        {
            CMDANC corso = NewCourse(new DateTime(2032, 4, 5, 9, 0, 0));
            // IsOnAir 1 is what makes column 9 read "SI" below.
            CMDACS sessione = new CMDACS { IdCorso = corso.Id, Descrizione = "Mattina", DataInizio = corso.DataInizio, DataFine = corso.DataFine, IsOnAir = 1 };
            Assert.True(sessione.Save());
            string mail = Guid.NewGuid().ToString("N") + "@localhost";
            CMDANP anp = new CMDANP { IdCorso = corso.Id, IdSessioneCorso = sessione.Id, Nome = "Ada", Cognome = "Neri", CodiceFiscale = "NRESDA80A41A662X", Mail = mail };
            Assert.True(anp.Save(), anp.LastError);

            using (FormACSBrowser browser = new FormACSBrowser(0, corso.Id, CMDGUIFormMode.toView))
            {
                browser.Show();
                ListViewItem item = ItemOf(browser, sessione.Id);
                Assert.Equal("SI", item.SubItems[9].Text);
                browser.ListResult.SelectedItems.Clear();
                item.Selected = true;

                // Calls the menu handler by its method name, and the reload then confirms that the
                // session went off air in the database.
                Click(browser, "disattivaSessioneToolStripMenuItem_Click");
                Assert.True(sessione.Load(sessione.Id));
                Assert.Equal(0, sessione.IsOnAir);

                Click(browser, "inviaAttestatiToolStripMenuItem_Click");
                // Filtering on the participant's unique mail counts only this test's rows. Exactly
                // one certificate must be queued, with the participants' template rather than the
                // speakers' one.
                DataTable queued = DbHelper.GetTable("SELECT Template, AttachmentName FROM CMDDATMailBox WHERE MailTo = @p0", mail);
                Assert.Single(queued.Rows);
                Assert.Equal("coursecertificate.html", queued.Rows[0]["Template"]);
            }
        }
    }
}
