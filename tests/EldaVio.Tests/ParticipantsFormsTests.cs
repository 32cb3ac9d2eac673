/*
 * UI tests that drive the participant forms against the program's database: each test builds its
 * own course with two sessions and participants carrying random tax codes, so data from other
 * tests does not reach its lists. Controls and private handlers are reached by name through Field
 * and Click. Modal windows go through Dialogs.Answering, which takes the action, the answers for
 * the message boxes it expects and a callback for each form that opens, and returns the message
 * texts to compare. Results are read back from the list views, from exported workbooks and PDFs,
 * from the opener's log, and from direct queries of CMDANP, CMDANPAccessi and CMDDATMailBox.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PDTLibrary.Data;
using PDTLibrary.Model;
using TCS.Desk.Code.Enums;
using TCS.Desk.Data;
using Xunit;
using static EldaVio.Tests.Dialogs;

namespace EldaVio.Tests
{
    /// <summary>
    /// The participant jobs run through the forms: FormANPBrowser (the course's participants),
    /// FormANPUBrowser (the check-in desk), the participant card, the attendance forms; the modal
    /// windows they open are answered through Dialogs.
    /// </summary>
    public class ParticipantsFormsTests
    {
        #region Helpers
        /// <summary>
        /// "T" plus 15 upper-case hex digits gives 16 characters, the length of a tax code, unique
        /// per call; tests that need the code checked use literal codes instead.
        /// </summary>
        private static string NuovoCF() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 15).ToUpper(); }

        private static CMDANC NuovoCorso(out CMDACS sessione1, out CMDACS sessione2)
        {
            // A random title keeps the course unique among those left by earlier runs.
            CMDANC c = new CMDANC();
            c.Titolo = "Corso " + Guid.NewGuid().ToString("N");
            c.Sede = "Aula Magna";
            c.DataInizio = new DateTime(2031, 6, 1, 9, 0, 0);
            c.DataFine = c.DataInizio.AddDays(1);
            c.TipoStato = 10;
            c.IsCertificateDownloadable = true;
            Assert.True(c.Save(), c.LastError);
            // Both sessions copy the course's start and end; sessione1 is the one most tests fill
            // and list.
            sessione1 = NuovaSessione(c, "Mattina");
            sessione2 = NuovaSessione(c, "Pomeriggio");
            return c;
        }

        private static CMDACS NuovaSessione(CMDANC c, string descrizione)
        {
            CMDACS s = new CMDACS { IdCorso = c.Id, Descrizione = descrizione, DataInizio = c.DataInizio, DataFine = c.DataFine };
            Assert.True(s.Save(), s.LastError);
            return s;
        }

        /// <summary>
        /// The default status 1 shows as "Iscritto" in the lists and 3 as "Confermato", as the
        /// assertions on column 6 show.
        /// </summary>
        private static CMDANP NuovoPartecipante(CMDANC c, CMDACS s, string cognome, int stato = 1)
        {
            string cf = NuovoCF();
            // The mail is derived from the tax code, so Posta can later find exactly this
            // participant's queued mails.
            CMDANP anp = new CMDANP { IdCorso = c.Id, IdSessioneCorso = s.Id, Nome = "Anna", Cognome = cognome, CodiceFiscale = cf,
                Mail = cf.ToLower() + "@localhost", TipoStatoIscrizione = stato, TipoProfessione = 1 };
            Assert.True(anp.Save(), anp.LastError);
            return anp;
        }

        private static string[] Righe(TCS.Desk.UI.Forms.FormBrowser browser, int colonna)
        {
            // Column 0 is the item's own Text, the row id; the helper reads one sub-item per row,
            // in list order.
            return browser.ListResult.Items.Cast<ListViewItem>().Select(i => i.SubItems[colonna].Text).ToArray();
        }

        /// <summary>Runs the action and gives the file it handed to the desktop's opener (stubs/Opener/xdg-open, which logs it).</summary>
        private static string Aperto(Action azione)
        {
            // The stub opener writes to the path in ELDAVIO_OPENER_LOG; the old log is deleted
            // first so an earlier run's line is never read.
            string log = Path.Combine(Path.GetTempPath(), "participants-opened.log");
            Environment.SetEnvironmentVariable("ELDAVIO_OPENER_LOG", log);
            File.Delete(log);
            azione();
            // The opener runs as a separate process, so the log is polled for up to ten seconds.
            for (int i = 0; i < 100 && !File.Exists(log); i++)
                System.Threading.Thread.Sleep(100);
            // The first logged line has the form "xdg-open <path>"; the prefix is cut off to leave
            // the path, and null means nothing was opened.
            return File.Exists(log) ? File.ReadAllLines(log)[0].Substring("xdg-open ".Length) : null;
        }

        /// <summary>Runs the action and gives the text of the cells of the workbook it exported for Excel.</summary>
        private static string Esportato(Action azione)
        {
            // One second earlier than the call, so a file stamped in the same second as the click
            // still counts as new.
            DateTime inizio = DateTime.Now.AddSeconds(-1);
            azione();
            // The newest .xlsx in the temp folder written since then; First throws, failing the
            // test, when the action wrote none.
            string file = new DirectoryInfo(Path.GetTempPath()).GetFiles("*.xlsx").Where(f => f.LastWriteTime >= inizio)
                .OrderByDescending(f => f.LastWriteTime).First().FullName;
            // The text of every used cell of the first sheet, joined with ";" so Contains can look
            // for a value anywhere.
            using (ClosedXML.Excel.XLWorkbook book = new ClosedXML.Excel.XLWorkbook(file))
                return string.Join(";", book.Worksheet(1).CellsUsed().Select(c => c.GetString()));
        }

        /// <summary>The page contents of a PDF the program wrote with iTextSharp, where its texts stand as written.</summary>
        private static string TestoPdf(string path)
        {
            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(path);
            // Each page's raw content stream is decoded as Windows-1252, so PDF string operators
            // are searchable as text but keep their escapes, e.g. "(" appears as "\(".
            return string.Concat(Enumerable.Range(1, reader.NumberOfPages).Select(p => System.Text.Encoding.GetEncoding(1252).GetString(reader.GetPageContent(p))));
        }
        #endregion

        [Fact]
        public void ANPBrowser_ListsTheSessionParticipants_AndSearchesBySurnameTaxCodeAndStatus()
        {
            CMDACS s1, s2;
            // Two participants in the first session and one in the second, which the browser for
            // sessione1 must leave out.
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            CMDANP bianchi = NuovoPartecipante(corso, s1, "Bianchi", 3);
            NuovoPartecipante(corso, s2, "Verdi");

            using (FormANPBrowser browser = new FormANPBrowser(0, CMDGUIFormMode.Select, corso.Id, s1.Id, false))
            {
                // Only the session's participants; the columns after the id: corso, sessione, nome, cognome, CF, stato.
                Assert.Equal(new[] { "Bianchi", "Rossi" }, Righe(browser, 4).OrderBy(x => x));
                // The row is found by its id text, and column 6 holds the status description.
                Assert.Equal("Confermato", browser.ListResult.Items.Cast<ListViewItem>().Single(i => i.Text == bianchi.Id.ToString()).SubItems[6].Text);

                TextBox cognome = Field<TextBox>(browser, "txtCognome");
                TextBox cf = Field<TextBox>(browser, "txtCodiceFiscale");
                ComboBox stato = Field<ComboBox>(browser, "cbTipoStatoIscrizione");

                // A lower-case fragment still finds the surname, so the search is partial and
                // ignores case.
                cognome.Text = "ross";
                Click(browser, "btnSearch_Click");
                Assert.Equal(new[] { rossi.Id.ToString() }, browser.ListResult.Items.Cast<ListViewItem>().Select(i => i.Text));

                // A barcode reader frames the tax code in asterisks: the box drops them.
                cognome.Text = "";
                cf.Text = "*" + bianchi.CodiceFiscale + "*";
                // Checked before searching: the box removes the asterisks as soon as the text is
                // set.
                Assert.Equal(bianchi.CodiceFiscale, cf.Text);
                Click(browser, "btnSearch_Click");
                Assert.Equal(new[] { bianchi.Id.ToString() }, browser.ListResult.Items.Cast<ListViewItem>().Select(i => i.Text));

                // Choosing a status searches at once; with no status chosen every status is listed.
                cf.Text = "";
                // Selecting the item with Code "1" runs the search without a click; bianchi has
                // status 3, so only rossi is listed.
                stato.SelectedItem = stato.Items.Cast<CMDENUGenericCode>().Single(i => i.Code == "1");
                Assert.Equal(new[] { rossi.Id.ToString() }, browser.ListResult.Items.Cast<ListViewItem>().Select(i => i.Text));
                stato.SelectedIndex = -1;
                // Two, not three: clearing the status lifts that filter but the third
                // participant's other session stays excluded.
                Assert.Equal(2, browser.ListResult.Items.Count);
            }
        }

        [Fact]
        public void ANPCard_InsertSavesTheParticipantInTheCourse_AWrongTaxCodeIsRefused_ReadOnlyShowsIt()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            // Only the course is set; the card must supply the session.
            CMDANP nuovo = new CMDANP { IdCorso = corso.Id };
            using (FormANP card = new FormANP(nuovo, CMDGUIFormMode.Insert))
            {
                card.Show();
                card.txtCognome.Text = "Neri";
                card.txtNome.Text = "Paolo";
                card.txtMail.Text = "paolo.neri@localhost";
                // A code the card refuses: the participant keeps Id 0 and the result stays
                // Undefined, so the card remains open for a second try.
                card.txtCodiceFiscale.Text = "XXXXXX00X00X000X";
                card.buttonOk.PerformClick();
                Assert.Equal(0, nuovo.Id);
                Assert.Equal(CMDGUIFormResult.Undefined, card.Result);

                // The lower-case code is accepted and stored in upper case, as the comparison
                // after the save shows.
                card.txtCodiceFiscale.Text = "rssmra80a01h501u";
                // Index 2 selects the second session, as the stored IdSessioneCorso confirms.
                card.cbSessione.SelectedIndex = 2;
                card.buttonOk.PerformClick();
                Assert.Equal(CMDGUIFormResult.OK, card.Result);
            }
            CMDANP salvato = new CMDANP();
            Assert.True(salvato.Load(nuovo.Id));
            // The status was never set on the card, yet the saved participant has status 1.
            Assert.Equal(new object[] { corso.Id, s2.Id, "Neri", "RSSMRA80A01H501U", 1 },
                new object[] { salvato.IdCorso, salvato.IdSessioneCorso, salvato.Cognome, salvato.CodiceFiscale, salvato.TipoStatoIscrizione });

            // ENTERING mode shows the saved data with the OK button hidden and the fields
            // disabled.
            using (FormANP card = new FormANP(salvato, CMDGUIFormMode.ENTERING))
            {
                Assert.False(card.buttonOk.Visible);
                Assert.False(card.txtCognome.Enabled);
                Assert.Equal("Neri", card.txtCognome.Text);
            }
        }

        [Fact]
        public void ANPBrowser_ExportsTheThreeLists_AndPrintsTheListTheSheetsAndACertificate()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            NuovoPartecipante(corso, s1, "Bianchi");

            using (FormANPBrowser browser = new FormANPBrowser(0, CMDGUIFormMode.Select, corso.Id, s1.Id, false))
            {
                browser.Show();
                // Each of the three export handlers must write a new workbook that contains the
                // participant's tax code.
                foreach (string lista in new[] { "listaPartecipantiExcelToolStripMenuItem_Click", "listaPartecipantiPerSegreteriaExcelToolStripMenuItem_Click", "listaPartecipantiPerFeredazioneExcelToolStripMenuItem_Click" })
                {
                    Assert.Contains(rossi.CodiceFiscale, Esportato(() => Click(browser, lista)));
                }

                foreach (string stampa in new[] { "tsbPrint_Click", "toolStripButton2_Click" })
                {
                    // Each print handler writes a PDF and passes it to the opener, whose log gives
                    // its path.
                    string pdf = Aperto(() => Click(browser, stampa));
                    Assert.EndsWith(".pdf", pdf);
                    // The report's table of the participants (its cells are too narrow to read back),
                    // with the codes of the tax codes as images.
                    Assert.Contains(@"Partecipanti \(2\)", TestoPdf(pdf));
                    // "/Name Do" is the PDF operator that draws an XObject, so at least one image
                    // is on the page.
                    Assert.Matches(@"/\w+ Do\b", TestoPdf(pdf));
                }

                browser.ListResult.Items.Cast<ListViewItem>().Single(i => i.Text == rossi.Id.ToString()).Selected = true;
                // Selecting the item is enough for ListResult_SelectedRowId, which the certificate
                // handler prints from.
                Assert.Equal(rossi.Id, browser.ListResult_SelectedRowId);
                string attestato = Aperto(() => Click(browser, "stampaAttestatoToolStripMenuItem_Click"));
                Assert.EndsWith(".pdf", attestato);
                Assert.Contains("Rossi", TestoPdf(attestato));
            }
        }

        [Fact]
        public void Desk_AnUnknownTaxCodeRecordsNothing_AndNoStatusChosenIsAnswered()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            NuovoPartecipante(corso, s1, "Rossi");
            NuovoPartecipante(corso, s1, "Bianchi");

            // The desk for the whole course; the assertion below expects its trovato flag to be
            // set after construction.
            using (FormANPUBrowser desk = new FormANPUBrowser(0, CMDGUIFormMode.toView, corso.Id, 0, true))
            {
                Assert.True(desk.trovato);
                TextBox cf = Field<TextBox>(desk, "txtCodiceFiscale");
                cf.Text = "ZZZZZZ99Z99Z999Z";
                Click(desk, "btnSearch_Click");
                // An unknown code empties the list and clears the box, leaving the desk ready for
                // the next scan.
                Assert.Empty(desk.ListResult.Items);
                Assert.Equal("", cf.Text);

                // With no status chosen the desk lists every status.
                (Field<ComboBox>(desk, "cbTipoStatoIscrizione")).SelectedIndex = -1;
                Click(desk, "btnSearch_Click");
                Assert.Equal(2, desk.ListResult.Items.Count);
            }
            // No access row exists for the course, so the search itself stamped nothing.
            Assert.Equal(0L, Convert.ToInt64(DbHelper.Scalar("SELECT COUNT(*) FROM CMDANPAccessi WHERE IdCorso = @p0", corso.Id)));
        }

        [Fact]
        public void Attendance_StampsOfAParticipant_ASecondExitIsRefused_AndTheCourseListsShowThem()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            CMDANP bianchi = NuovoPartecipante(corso, s1, "Bianchi");

            using (FormUserPresenzeCorso presenze = new FormUserPresenzeCorso(corso.Id, rossi.Id, CMDGUIFormMode.Insert))
            {
                presenze.Show();
                // Acceptance, entry and two exits; the second exit is refused, so three stamps
                // remain.
                presenze.btnAccettazione.PerformClick();
                presenze.btnIngresso.PerformClick();
                presenze.btnUscita.PerformClick();
                presenze.btnUscita.PerformClick();
                Assert.Equal(new[] { "Accettazione", "Ingresso", "Uscita" }, Righe(presenze, 1));
                Assert.Equal(CMDGUIFormResult.OK, presenze.Result);
            }
            // A direct entry stamp for bianchi, made outside the form; the returned table has one
            // row.
            Assert.True(CMDCommon.SessionUserAccess(corso.Id, bianchi.CodiceFiscale, s1.Id, "I").Rows.Count == 1);

            using (FormUserPresenzeInSala sala = new FormUserPresenzeInSala(corso.Id, CMDGUIFormMode.ENTERING))
            {
                ComboBox tipo = Field<ComboBox>(sala, "CBTipoRicerca");
                Assert.Equal(3, sala.ListResult.Items.Count);            // Ingressi: the acceptance and the two entries
                tipo.SelectedItem = "Lista Timbrature";
                // The stamp list holds every stamp: rossi's three plus bianchi's entry.
                Assert.Equal(4, sala.ListResult.Items.Count);
                tipo.SelectedItem = "Tempo Reale";
                // Real time lists only who is inside: rossi has exited, bianchi has not.
                Assert.Equal(new[] { bianchi.CodiceFiscale }, sala.ListResult.Items.Cast<ListViewItem>().Select(i => i.Text));

                Assert.Contains(bianchi.CodiceFiscale, Esportato(() => Click(sala, "tsbDownload_Click")));
                string stampato = Aperto(() => Click(sala, "button1_Click"));
                // The print writes Presenze.pdf on the desktop, read from there, while the opener
                // receives a PDF path of its own.
                string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Presenze.pdf");
                Assert.Contains(bianchi.CodiceFiscale, TestoPdf(pdf));
                Assert.EndsWith(".pdf", stampato);
            }

            using (FormUserPresenzeBrowser registro = new FormUserPresenzeBrowser(corso.Id, CMDGUIFormMode.ENTERING))
            {
                // The register is keyed by tax code; column 4 holds the last exit, filled for
                // rossi, who exited.
                ListViewItem r = registro.ListResult.Items.Cast<ListViewItem>().Single(i => i.Text == rossi.CodiceFiscale);
                Assert.NotEqual("", r.SubItems[4].Text);     // ultima uscita
                // Column 5 reads "3" for rossi, who has three recorded stamps.
                Assert.Equal("3", r.SubItems[5].Text);
                ListViewItem b = registro.ListResult.Items.Cast<ListViewItem>().Single(i => i.Text == bianchi.CodiceFiscale);
                // bianchi never exited, so the last-exit column is empty.
                Assert.Equal("", b.SubItems[4].Text);
            }
        }

        /// <summary>The browser as FormACSBrowser's "Partecipanti" opens it, shown, with the row of anp selected.</summary>
        private static FormANPBrowser Browser(CMDANC corso, CMDACS sessione, CMDANP anp)
        {
            FormANPBrowser browser = new FormANPBrowser(0, CMDGUIFormMode.Select, corso.Id, sessione.Id, false);
            browser.Show();
            // The selection is cleared first so that only anp's row is selected when a handler
            // reads it.
            browser.ListResult.SelectedItems.Clear();
            Riga(browser, anp.Id).Selected = true;
            return browser;
        }

        private static ListViewItem Riga(TCS.Desk.UI.Forms.FormBrowser browser, int id)
        {
            // Gives null when the id is not in the list, so a caller's .Selected or .Checked then
            // throws.
            return browser.ListResult.Items.Cast<ListViewItem>().SingleOrDefault(i => i.Text == id.ToString());
        }

        private static DataTable Posta(string mailTo)
        {
            // The mails queued for one address, in insertion order, so Rows[1] is the second mail
            // queued.
            return DbHelper.GetTable("SELECT Template, TemplateParams, AttachmentName, AttachmentPath FROM CMDDATMailBox WHERE MailTo = @p0 ORDER BY Id", mailTo);
        }

        [Fact]
        public void ANPBrowser_AggiungiAndGestionePartecipante_SaveThroughTheCard_AndTheListShowsIt()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            using (FormANPBrowser browser = Browser(corso, s1, rossi))
            {
                // The insert button opens the card as a modal window; the callback fills and saves
                // it, and the browser reloads once it closes.
                Dialogs.Answering(() => (Field<ToolStripButton>(browser, "tsbInsert")).PerformClick(), new string[0], f =>
                {
                    FormANP card = (FormANP)f;
                    card.txtCognome.Text = "Gialli";
                    card.txtNome.Text = "Ugo";
                    card.txtCodiceFiscale.Text = "GLLGUO80A01H501C";
                    card.txtMail.Text = "ugo.gialli@localhost";
                    // Index 1 puts the new participant in this browser's session, so it appears in
                    // the list.
                    card.cbSessione.SelectedIndex = 1;
                    card.buttonOk.PerformClick();
                });
                Assert.Equal(new[] { "Gialli", "Rossi" }, Righe(browser, 4).OrderBy(x => x));

                // The list was reloaded after the insert, so rossi's row is selected again before
                // the edit.
                browser.ListResult.SelectedItems.Clear();
                Riga(browser, rossi.Id).Selected = true;

                Dialogs.Answering(() => (Field<ToolStripMenuItem>(browser, "gestionePartecipanteToolStripMenuItem")).PerformClick(), new string[0], f =>
                {
                    FormANP card = (FormANP)f;
                    Assert.Equal("Rossi", card.txtCognome.Text);
                    card.txtCognome.Text = "Rossini";
                    card.txtCodiceFiscale.Text = "RSSNNA80A41H501L";
                    card.buttonOk.PerformClick();
                });
                // After the card closes the list is reloaded with the edited surname in column 4.
                Assert.Equal("Rossini", Riga(browser, rossi.Id).SubItems[4].Text);
            }
        }

        [Fact]
        public void ANPBrowser_ChangesTheStatusOfTheCheckedRows()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            CMDANP bianchi = NuovoPartecipante(corso, s1, "Bianchi");
            CMDANP verdi = NuovoPartecipante(corso, s1, "Verdi");
            using (FormANPBrowser browser = Browser(corso, s1, rossi))
            {
                // The status change applies to the checked rows, not the selected one; verdi stays
                // unchecked.
                Riga(browser, rossi.Id).Checked = Riga(browser, bianchi.Id).Checked = true;
                ComboBox nuovo = Field<ComboBox>(browser, "cbTipoStatoIscrizioneEdit");
                System.Collections.Generic.List<string> messaggi = Dialogs.Answering(
                    () => nuovo.SelectedItem = nuovo.Items.Cast<CMDENUGenericCode>().Single(i => i.Code == "3"), new[] { "Yes" });

                Assert.Equal(new[] { "Confermi il passaggio allo stato \"Confermato\" di 2 record?" }, messaggi);
                Assert.Equal(new[] { "Confermato", "Confermato", "Iscritto" },
                    new[] { rossi, bianchi, verdi }.Select(a => Riga(browser, a.Id).SubItems[6].Text));
                // The checks survive the list's reload, and the combo returns to no selection so
                // the same status can be chosen again.
                Assert.Equal(new[] { rossi.Id, bianchi.Id }.OrderBy(x => x), browser.ListResult_CheckedId.OrderBy(x => x));
                Assert.Equal(-1, nuovo.SelectedIndex);
            }
            // Reloaded from the database to prove the change was saved, not just shown.
            Assert.True(bianchi.Load(bianchi.Id));
            Assert.Equal(3, bianchi.TipoStatoIscrizione);
        }

        [Fact]
        public void ANPBrowser_QueuesTheParticipationPreRegistrationAndCancellationMails()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            // A unique secretariat address, so Posta counts only this test's mails.
            string segreteria = Guid.NewGuid().ToString("N") + "@localhost";
            CMDASO aso = new CMDASO { ASO_Descrizione = "Segreteria", ASO_EMAIL = segreteria };
            Assert.True(aso.Save(), aso.LastError);
            // Linking the course to the secretariat gives the secretariat mails a recipient.
            corso.SegreteriaId = aso.Id;
            Assert.True(corso.Save(), corso.LastError);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            CMDANP bianchi = NuovoPartecipante(corso, s1, "Bianchi");
            using (FormANPBrowser browser = Browser(corso, s1, rossi))
            {
                // rossi is selected by Browser and bianchi is checked, so the single and multi
                // items reach different participants.
                Riga(browser, bianchi.Id).Checked = true;
                System.Collections.Generic.List<string> messaggi = Dialogs.Answering(() =>
                {
                    (Field<ToolStripMenuItem>(browser, "partecipazione_All_Single")).PerformClick();          // the selected row, to both
                    (Field<ToolStripMenuItem>(browser, "partecipazione_User_Multi")).PerformClick();          // pre-registration, checked rows
                    (Field<ToolStripMenuItem>(browser, "partecipazione_Segreteria_Multi")).PerformClick();    // pre-registration to the S.O.
                    (Field<ToolStripMenuItem>(browser, "annullamento_ConRichiamo_Multi")).PerformClick();     // cancellation of the selected row
                    (Field<ToolStripMenuItem>(browser, "annullamento_SenzaRichiamo_Single")).PerformClick();  // cancellation of the checked rows
                }, new string[0]);
                // Each of the five items answers with its own confirmation message.
                Assert.Equal(5, messaggi.Count(m => m.StartsWith("Operazione co")));
            }
            Assert.Equal(new[] { "coursesubscription.html", "courseparticipantconfirmation.html" }, Posta(rossi.Mail).Rows.Cast<DataRow>().Select(r => r["Template"]));
            DataTable perBianchi = Posta(bianchi.Mail);
            Assert.Equal(new[] { "coursesubscription.html", "courseparticipantconfirmation.html" }, perBianchi.Rows.Cast<DataRow>().Select(r => r["Template"]));
            // The cancellation queued for the checked row carries RICHIAMO NO, while the one for
            // the selected row carries SI.
            Assert.Contains("RICHIAMO%%%NO", (string)perBianchi.Rows[1]["TemplateParams"]);
            Assert.Contains("RICHIAMO%%%SI", (string)Posta(rossi.Mail).Rows[1]["TemplateParams"]);
            DataTable perSegreteria = Posta(segreteria);
            Assert.Equal(2, perSegreteria.Rows.Count);
            Assert.All(perSegreteria.Rows.Cast<DataRow>(), r => Assert.Equal("coursesubscriptionsecretary.html", r["Template"]));
            // The second secretariat mail names the checked participant by id.
            Assert.Contains("IDPARTECIPANTE%%%" + bianchi.Id, (string)perSegreteria.Rows[1]["TemplateParams"]);
        }

        [Fact]
        public void ANPBrowser_QueuesTheCertificatesWithTheirPdf_AnAttendanceCertificateNeedsARecordedAccess()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            CMDANP bianchi = NuovoPartecipante(corso, s1, "Bianchi");
            // Only rossi has a recorded entry before the browser opens, which the attendance
            // certificate requires.
            CMDCommon.SessionUserAccess(corso.Id, rossi.CodiceFiscale, s1.Id, "I");
            System.Collections.Generic.List<string> messaggi;
            using (FormANPBrowser browser = Browser(corso, s1, rossi))
            {
                // Both rows are checked, so each certificate item runs for both participants,
                // bianchi first.
                Riga(browser, rossi.Id).Checked = Riga(browser, bianchi.Id).Checked = true;
                messaggi = Dialogs.Answering(() =>
                {
                    (Field<ToolStripMenuItem>(browser, "invioAttestatoToolStripMenuItem")).PerformClick();
                    (Field<ToolStripMenuItem>(browser, "invioAttestatoDiPartecipazioneToolStripMenuItem")).PerformClick();
                    (Field<ToolStripButton>(browser, "tsbAttestati")).PerformClick();
                }, new string[0]);
            }
            // Notifica Avvenuto Invio is checked: each outcome has its own message.
            Assert.Equal(new[] { "l'attestato al partecipante Anna Bianchi è stato correttamente inviato", "l'attestato al partecipante Anna Rossi è stato correttamente inviato",
                "l'attestato al partecipante Anna Rossi è stato correttamente inviato", "Invio attestati effettuato correttamente" }, messaggi.Where((m, i) => i != 2));
            // The third message, from the attendance certificate, is bianchi's refusal for lack of
            // a recorded access.
            Assert.StartsWith("Attenzione non è possibile inviare l'attestato al partecipante Anna Bianchi\nNessuna presenza registrata per il partecipante", messaggi[2]);

            // ECM, attendance and "Invia Attestati" for Rossi; the secretariat has a copy of the first two.
            DataTable perRossi = Posta(rossi.Mail);
            // Three mails for rossi: the first certificate, the attendance certificate and the one
            // from tsbAttestati.
            Assert.Equal(3, perRossi.Rows.Count);
            // The secretariat copies are recognised by rossi's tax code in their parameters.
            Assert.Equal(2, Posta(CMDCommon.Getkey("SegreteriaECMMail")).Rows.Cast<DataRow>()
                .Count(r => ((string)r["TemplateParams"]).Contains(rossi.CodiceFiscale)));
            foreach (DataRow r in perRossi.Rows)
            {
                Assert.Equal("coursecertificate.html", r["Template"]);
                // AttachmentPath is relative to the AttachmentSpoolRoot key and uses backslashes,
                // which are turned into slashes for the file system.
                string pdf = (CMDCommon.Getkey("AttachmentSpoolRoot") + "\\" + r["AttachmentPath"]).Replace('\\', '/');
                Assert.Contains("Rossi", TestoPdf(pdf));
            }
            // bianchi misses only the attendance certificate, so two mails.
            Assert.Equal(2, Posta(bianchi.Mail).Rows.Count);
        }

        [Fact]
        public void ANPBrowser_PresenzeStampsTheSelectedParticipant()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            using (FormANPBrowser browser = Browser(corso, s1, rossi))
            {
                // The menu opens the attendance form for the selected participant; one entry is
                // stamped before it is closed.
                Dialogs.Answering(() => (Field<ToolStripMenuItem>(browser, "presenzeToolStripMenuItem")).PerformClick(), new string[0], f =>
                {
                    FormUserPresenzeCorso presenze = (FormUserPresenzeCorso)f;
                    presenze.btnIngresso.PerformClick();
                    presenze.Close();
                });
            }
            // Scalar reads the first row, the single stamp recorded.
            Assert.Equal("I", DbHelper.Scalar("SELECT Operazione FROM CMDANPAccessi WHERE IdAnp = @p0", rossi.Id));
        }

        [Fact]
        public void ANPBrowser_CopiaAlCorso_PutsTheCheckedParticipantInTheCoursePicked_AndCloses()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            // A second course of type 1, twelve days ahead, to copy into.
            CMDANC altro = new CMDANC { Titolo = "Corso " + Guid.NewGuid().ToString("N"), TipoStato = 10, TipoEvento = 1, DataInizio = DateTime.Today.AddDays(12).AddHours(9), DataFine = DateTime.Today.AddDays(12).AddHours(17) };
            Assert.True(altro.Save(), altro.LastError);
            // Not in a using block: a successful copy closes and disposes the browser, as asserted
            // below.
            FormANPBrowser browser = Browser(corso, s1, rossi);
            // With no row checked the copy is refused with a message.
            Assert.Equal(new[] { "Selezionare un solo Partecipante da copiare" }, Dialogs.Answering(() => Click(browser, "copiaAlCorsoToolStripMenuItem_Click"), new string[0]));

            Riga(browser, rossi.Id).Checked = true;
            System.Collections.Generic.List<string> messaggi = null;
            Dialogs.Answering(() => (Field<ToolStripMenuItem>(browser, "copiaAlCorsoToolStripMenuItem")).PerformClick(), new string[0], f =>
            {
                // The callback can fire for later forms too; once messages are captured the course
                // picker has been handled.
                if (messaggi != null) return;
                FormSO so = (FormSO)f;
                so.ListResult.SelectedItems.Clear();
                Riga(so, altro.Id).Selected = true;
                // The nested Answering confirms the move with "Yes" and acknowledges the result
                // with "OK".
                messaggi = Dialogs.Answering(() => (Field<ToolStripButton>(so, "tsbSelezionaPerCopia")).PerformClick(), new[] { "Yes", "OK" });
            });
            // The confirmation joins surname and name with no space, while the final message
            // separates them.
            Assert.StartsWith("ATTENZIONE!  Si è sicuri di voler spostare il partecipante: RossiAnna nel corso: '" + altro.Titolo, messaggi[0]);
            Assert.Equal("Il Partecipante: Rossi Anna è stato aggiunto al corso: '" + altro.Titolo + "'.", messaggi[1]);
            Assert.True(browser.IsDisposed);
            DataTable copiato = DbHelper.GetTable("SELECT Cognome, DataInserimento FROM CMDANP WHERE IdCorso = @p0 AND CodiceFiscale = @p1", altro.Id, rossi.CodiceFiscale);
            Assert.Equal("Rossi", copiato.Rows[0]["Cognome"]);
            // The copy's insertion date is set to the target course's start.
            Assert.Equal(altro.DataInizio, (DateTime)copiato.Rows[0]["DataInserimento"]);
        }

        [Fact]
        public void ANPBrowser_CopiaAndCopiaRiga_PutTheListAndTheRowOnTheClipboard_StampaBadgeShowsTheBadgeOrTheCard()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            CMDANP bianchi = NuovoPartecipante(corso, s1, "Bianchi");
            using (FormANPBrowser browser = Browser(corso, s1, rossi))
            {
                (Field<ToolStripMenuItem>(browser, "copiaToolStripMenuItem")).PerformClick();
                // Copy puts the whole list on the clipboard, both participants included.
                Assert.Contains(bianchi.CodiceFiscale, Clipboard.GetText());
                Assert.Contains(rossi.CodiceFiscale, Clipboard.GetText());
                (Field<ToolStripMenuItem>(browser, "copiaRigaToolStripMenuItem")).PerformClick();
                // Copy row gives the selected row's cells separated by tabs, in column order,
                // status description included.
                Assert.StartsWith(rossi.Id + "\t" + corso.Id + "\t" + s1.Id + "\tAnna\tRossi\t" + rossi.CodiceFiscale + "\tIscritto\t", Clipboard.GetText());

                (Field<ToolStripMenuItem>(browser, "stampaBagdeToolStripMenuItem")).PerformClick();
                // The badge form opens without blocking, so it is found among the open forms and
                // disposed here.
                using (FormSmartCardMELRETIXBadge badge = Application.OpenForms.OfType<FormSmartCardMELRETIXBadge>().Single())
                    Assert.Equal("CF: " + rossi.CodiceFiscale, (Field<Label>(badge, "lblCodiceFiscale")).Text);

                // A participant with an issued card gets the card's own form.
                CMDDATUserCard carta = new CMDDATUserCard { Nome = "Anna", Cognome = "Bianchi", CodiceFiscale = bianchi.CodiceFiscale, LuogoNascita = "Bari",
                    ProvinciaNascita = "BA", DataNascita = new DateTime(1975, 4, 2), CATCode = "BA", TipoCarta = 1 };
                // A saved card with bianchi's tax code makes the same menu item open the card's
                // form instead of the badge.
                Assert.True(carta.Save(), carta.LastError);
                browser.ListResult.SelectedItems.Clear();
                Riga(browser, bianchi.Id).Selected = true;
                (Field<ToolStripMenuItem>(browser, "stampaBagdeToolStripMenuItem")).PerformClick();
                using (FormSmartCardMELRETIX scheda = Application.OpenForms.OfType<FormSmartCardMELRETIX>().Single())
                    Assert.Equal(carta.Id, (Field<CMDDATUserCard>(scheda, "m_UserCard")).Id);
            }
        }

        [Fact]
        public void Desk_OpenedByTheCourseListDoubleClick_ItsButtonsOpenTheAttendanceLists()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            // The course is moved into the future and given type 1 before the double click.
            corso.DataInizio = DateTime.Today.AddDays(15).AddHours(9);
            corso.DataFine = corso.DataInizio.AddHours(8);
            corso.TipoEvento = 1;
            Assert.True(corso.Save(), corso.LastError);
            // A second course with no sessions at all.
            CMDANC senzaSessioni = new CMDANC { Titolo = "Corso senza sessioni", Sede = "Aula", DataInizio = corso.DataInizio, DataFine = corso.DataFine, TipoStato = 10, TipoEvento = 1 };
            Assert.True(senzaSessioni.Save(), senzaSessioni.LastError);
            string aperto = null;
            System.Collections.Generic.List<string> messaggi;
            using (FormSO so = new FormSO(0, CMDGUIFormMode.Edit))
            {
                so.Show();
                so.ListResult.SelectedItems.Clear();
                Riga(so, corso.Id).Selected = true;
                // Double-clicking a course opens the desk, whose title ends with the course title.
                Dialogs.Answering(() => Click(so, "lvResult_DoubleClick"), new string[0], f => { aperto = f.Text; f.Close(); });
                so.ListResult.SelectedItems.Clear();
                Riga(so, senzaSessioni.Id).Selected = true;
                // For the course without sessions only a message appears and no desk opens.
                messaggi = Dialogs.Answering(() => Click(so, "lvResult_DoubleClick"), new string[0], f => f.Close());
            }
            Assert.EndsWith(" - Corso: " + corso.Titolo, aperto);
            Assert.Equal(new[] { "Nessuna Sessione Attiva per il corso selezionato" }, messaggi);

            System.Collections.Generic.List<Type> liste = new System.Collections.Generic.List<Type>();
            using (FormANPUBrowser desk = new FormANPUBrowser(0, CMDGUIFormMode.toView, corso.Id, 0, true))
                Dialogs.Answering(() => { Click(desk, "button1_Click"); Click(desk, "button2_Click"); }, new string[0], f => { liste.Add(f.GetType()); f.Close(); });
            Assert.Equal(new[] { typeof(FormUserPresenzeBrowser), typeof(FormUserPresenzeInSala) }, liste);
        }

        [Fact]
        public void Desk_TaxCodeAndEnterRecordsTheAccessOfTheChosenMode_ThroughTheAccessPage_ASecondExitIsRefused()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            NuovoPartecipante(corso, s1, "Bianchi");
            System.Collections.Generic.List<string> pagine = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> messaggi;
            using (FormANPUBrowser desk = new FormANPUBrowser(0, CMDGUIFormMode.toView, corso.Id, 0, true))
            {
                desk.Show();
                TextBox cf = Field<TextBox>(desk, "txtCodiceFiscale");
                // OnKeyPress is protected, so it is called through reflection to simulate Enter
                // ('\r'), which the desk acts on.
                MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                messaggi = Dialogs.Answering(() =>
                {
                    // Each round chooses the mode, types the code in lower case and presses Enter;
                    // the fourth round is a second exit.
                    foreach (string bottone in new[] { "BTNAccettazione", "BTNIngresso", "BTNUscita", "BTNUscita" })
                    {
                        (Field<Button>(desk, bottone)).PerformClick();
                        cf.Text = rossi.CodiceFiscale.ToLower();
                        keyPress.Invoke(cf, new object[] { new KeyPressEventArgs('\r') });
                    }
                }, new string[0], f =>
                {
                    FormAccessoCorsi accesso = (FormAccessoCorsi)f;
                    // Hidden FormAccessoCorsi instances are skipped; only a shown access page is
                    // recorded and confirmed.
                    if (!accesso.Visible) return;
                    // Records the first word of the operation label with the link's text, the page
                    // address.
                    pagine.Add((Field<Label>(accesso, "lblOperazione")).Text.Split(' ')[0] + " " + (Field<LinkLabel>(accesso, "lnkPagina")).Text);
                    accesso.BtnOk.PerformClick();
                });
                // The box is cleared after each code so the next scan starts empty.
                Assert.Equal("", cf.Text);
            }
            Assert.Equal(new[] { "Partecipante già in uscita" }, messaggi);
            string pagina = CMDCommon.Getkey("SiteUrl") + "accessocorso?idcorso=" + corso.Id + "&idsessione=" + s1.Id + "&idanp=" + rossi.Id + "&modo=";
            Assert.Equal(new[] { "ACCETTAZIONE " + pagina + "A", "INGRESSO " + pagina + "I", "USCITA " + pagina + "U" }, pagine);
            Assert.Equal(new object[] { "A", "I", "U" }, DbHelper.GetTable("SELECT Operazione FROM CMDANPAccessi WHERE IdAnp = @p0 ORDER BY Id", rossi.Id).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        #region Registrazione (FormTsRequest)
        /// <summary>
        /// The file the program reads as the card in the reader, named in the test configuration.
        /// </summary>
        private static readonly string CardFile = System.Configuration.ConfigurationManager.AppSettings["SmartCardFile"];

        /// <summary>Puts in the reader a card with these surname and tax code (no card for null), with no earlier registration of the code.</summary>
        private static void Tessera(string cognome, string cf)
        {
            File.Delete(CardFile);
            // Removes earlier registrations of both codes the registration tests use, in every
            // course, so each test begins with none.
            DbHelper.Execute("DELETE FROM CMDANP WHERE CodiceFiscale IN (@p0, @p1)", "VRDGPP13R10B034H", "BNCMRA85M52F205J");
            if (cognome == null) return;
            string[] campi = { "1001", "01022020", "01022026", cognome, "GIUSEPPE", "10101913", "M", "", cf, "1", "BUSSETO (PR)", "", "", "MILANO (MI)", "VIA MANZONI 12", "1" };
            // Each field is prefixed by its length in two hex digits, e.g. "1001" becomes "041001"
            // and an empty field "00".
            string record = string.Concat(campi.Select(c => c.Length.ToString("X2") + c));
            // The whole record is prefixed by its own length in six hex digits.
            File.WriteAllText(CardFile, record.Length.ToString("X6") + record);
        }

        /// <summary>
        /// Types the code and presses OK on the desk's registration; gives the messages and the card
        /// FormANPSO opened with, completed as the operator would (mail, and a name the code lacks) and saved.
        /// </summary>
        private static System.Collections.Generic.List<string> Registra(int idCorso, string digitato, out CMDANP aperto)
        {
            CMDANP anp = null;
            System.Collections.Generic.List<string> messaggi;
            using (FormTsRequest form = new FormTsRequest { idcorso = idCorso })
            {
                form.Show();
                (Field<TextBox>(form, "tbCodFisc")).Text = digitato;
                messaggi = Dialogs.Answering(() => Click(form, "BtnOk_Click"), new string[0], f =>
                {
                    FormANPSO so = f as FormANPSO;
                    // Only the first FormANPSO is completed; other forms, and any later FormANPSO,
                    // are closed.
                    if (so == null || anp != null) { f.Close(); return; }
                    anp = (CMDANP)so.Entity;
                    // A typed code without a card gives no name, so one is filled in before
                    // saving.
                    if (so.txtCognome.Text == "") { so.txtCognome.Text = "BIANCHI"; so.txtNome.Text = "MARIA"; }
                    so.txtMail.Text = "registrato@localhost";
                    so.buttonOk.PerformClick();
                });
            }
            aperto = anp;
            return messaggi;
        }

        [Fact]
        public void Registration_FromTheCard_SavesTheNewParticipantInTheCourse()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            Tessera("VERDI", "VRDGPP13R10B034H");

            CMDANP aperto;
            // Nothing typed, so the card alone supplies the data.
            Registra(corso.Id, "", out aperto);

            // The card's address field is copied into Indirizzo.
            Assert.Equal("VIA MANZONI 12", aperto.Indirizzo);
            DataTable iscritto = DbHelper.GetTable("SELECT Cognome, Nome, DataNascita FROM CMDANP WHERE IdCorso = @p0 AND CodiceFiscale = @p1", corso.Id, "VRDGPP13R10B034H");
            Assert.Equal("VERDI", iscritto.Rows[0]["Cognome"]);
            // The card's birth date field is stored as DataNascita.
            Assert.Equal(new DateTime(1913, 10, 10), (DateTime)iscritto.Rows[0]["DataNascita"]);

            // In the next course the earlier registration of the card's code is the source.
            DbHelper.Execute("UPDATE CMDANP SET Cellulare = @p0, TipoStatoIscrizione = 3 WHERE CodiceFiscale = @p1", "3331234567", "VRDGPP13R10B034H");
            CMDANC altro = NuovoCorso(out s1, out s2);
            Registra(altro.Id, "", out aperto);
            Assert.Equal("3331234567", aperto.Cellulare);
            // The mobile is copied from the earlier registration, but the status starts again at
            // 1.
            Assert.Equal(1, aperto.TipoStatoIscrizione);
            // The code now has one registration per course.
            Assert.Equal(2, DbHelper.GetTable("SELECT Id FROM CMDANP WHERE CodiceFiscale = @p0", "VRDGPP13R10B034H").Rows.Count);
        }

        [Fact]
        public void Desk_Registrazione_ClosesItsRequestAfterTheCard_AndTheDeskTakesTheNextTaxCode()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP rossi = NuovoPartecipante(corso, s1, "Rossi");
            NuovoPartecipante(corso, s1, "Verdi");
            // No card in the reader, so the request works from the typed code.
            Tessera(null, null);
            bool digitato = false, salvato = false;
            using (FormANPUBrowser desk = new FormANPUBrowser(0, CMDGUIFormMode.toView, corso.Id, 0, true))
            {
                desk.Show();
                Dialogs.Answering(() => (Field<Button>(desk, "BtnRegister")).PerformClick(), new string[0], f =>
                {
                    FormTsRequest richiesta = f as FormTsRequest;
                    FormANPSO so = f as FormANPSO;
                    // The flags ensure the request and the card are each handled only once.
                    if (richiesta != null && !digitato)
                    {
                        digitato = true;
                        (Field<TextBox>(richiesta, "tbCodFisc")).Text = "BNCMRA85M52F205J";
                        // BeginInvoke posts the OK click, so it runs after the callback returns,
                        // inside the request's own message loop.
                        richiesta.BeginInvoke(new Action((Field<Button>(richiesta, "BtnOk")).PerformClick));
                    }
                    else if (so != null && !salvato)
                    {
                        salvato = true;
                        so.txtCognome.Text = "BIANCHI";
                        so.txtNome.Text = "MARIA";
                        so.txtMail.Text = "registrato@localhost";
                        so.buttonOk.PerformClick();
                    }
                });
                Assert.True(salvato);
                // Under Mono a request that is only hidden leaves the desk disabled.
                Assert.True(desk.Enabled);

                (Field<Button>(desk, "BTNAccettazione")).PerformClick();
                TextBox cf = Field<TextBox>(desk, "txtCodiceFiscale");
                cf.Text = rossi.CodiceFiscale;
                MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                // After the registration the desk still takes codes: one acceptance is stamped and
                // its access page confirmed.
                Dialogs.Answering(() => keyPress.Invoke(cf, new object[] { new KeyPressEventArgs('\r') }), new string[0], f => ((FormAccessoCorsi)f).BtnOk.PerformClick());
            }
            Assert.Equal(1, DbHelper.GetTable("SELECT Id FROM CMDANP WHERE IdCorso = @p0 AND CodiceFiscale = @p1", corso.Id, "BNCMRA85M52F205J").Rows.Count);
            Assert.Equal(new object[] { "A" }, DbHelper.GetTable("SELECT Operazione FROM CMDANPAccessi WHERE IdAnp = @p0", rossi.Id).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void Registration_ATypedCodeWithoutCardIsDecoded_AWrongOrDifferingCodeIsRefused()
        {
            CMDACS s1, s2;
            CMDANC corso = NuovoCorso(out s1, out s2);
            CMDANP aperto;

            Tessera(null, null);
            // A code whose last character does not match is refused and no card opens.
            Assert.Equal(new[] { "Codice Fiscale non Valido" }, Registra(corso.Id, "BNCMRA85M52F205X", out aperto));
            Assert.Null(aperto);

            Registra(corso.Id, "BNCMRA85M52F205J", out aperto);
            // With no card the typed code is decoded into the birth date, sex and birth place code
            // asserted here.
            Assert.Equal(new DateTime(1985, 8, 12), aperto.DataNascita);
            Assert.Equal("F", aperto.Sesso);
            Assert.Equal("F205", aperto.CittaNascita);
            Assert.Equal(1, DbHelper.GetTable("SELECT Id FROM CMDANP WHERE IdCorso = @p0 AND CodiceFiscale = @p1", corso.Id, "BNCMRA85M52F205J").Rows.Count);

            Tessera("VERDI", "VRDGPP13R10B034H");
            Assert.Equal(new[] { "Non è possibile inserire la tessera sanitaria ed il codice fiscale contemporaneamente, utilizzare una scelta alla volta" },
                Registra(corso.Id, "BNCMRA85M52F205J", out aperto));
            Assert.Null(aperto);
            // The card file is removed so no later test finds a card in the reader.
            File.Delete(CardFile);
        }
        #endregion
    }
}
