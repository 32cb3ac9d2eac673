/*
 * Drives the report, import and card forms end to end. Each test seeds tenders, lots, payments or
 * attachments through the web-service classes, then calls form handlers by name with Click and
 * answers message boxes or dialogs through Answering, which returns the texts shown. Results are
 * checked in the database, in files under the configured download folders, in the attachment spool
 * and, for mail, in the SMTP sink's dump. NewYear picks a year with no spooler records, so a
 * yearly or period report holds only the tenders the test created. Opened captures the command the
 * form hands to the desktop opener.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ClosedXML.Excel;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;
using TCS.Desk.Code.Enums;
using Xunit;
using static EldaVio.Tests.Dialogs;

namespace EldaVio.Tests
{
    /// <summary>
    /// The report and import forms (FormAnac, FrmEdaXls, FrmRiepilogo, FormInsertBdncp) and the
    /// executives' and payments' cards, driven through their own handlers. The message boxes
    /// they show are answered as a user would (nothing waits on them), and their texts checked.
    /// </summary>
    [Collection("local servers")]
    public class ReportsFormsTests
    {
        #region Helpers
        private static string NewCig()
        {
            // Returns "R" followed by the first nine hex digits of a new GUID, in upper case: ten
            // characters that differ on every call.
            return "R" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();
        }

        /// <summary>A published tender of the given section (type), with its tender row, as the tender card saves it.</summary>
        private static CMDDATMessageSpooler NewTender(string typeCode, string cig, DateTime insertDate, decimal importo, string procedura)
        {
            // Save runs twice: the first call assigns message.Id, which MSDGareSet needs, and the
            // second stores the id of the new tender row in MSDId.
            SecureWS ws = new SecureWS();
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            message.TypeCode = typeCode;
            message.Description = cig;
            message.Subject = "Fornitura " + cig;
            message.Body = procedura;
            message.InsertDate = insertDate;
            message.CaricamentoDate = insertDate;
            Assert.True(message.Save(), message.LastError);
            CMDWSXResponse saved = ws.MSDGareSet(0, message.Id, cig, "", "Ente di prova", "00000000000", message.Subject, procedura, importo, 0, "", "",
                insertDate, DateTime.MinValue, "operatore", 0, "", 0, 0);
            // Each test later reaches the tender row through MSDId, for example when adding
            // details and payments or reading the row back.
            message.MSDId = (int)saved.DataSet.Tables[0].Rows[0]["id"];
            Assert.True(message.Save(), message.LastError);
            return message;
        }

        private static string Spool(string file)
        {
            // The configured spool root may use backslashes; they are turned into forward slashes
            // before the relative AllPath is joined to it.
            return Path.Combine(new CMDCATWebService().GetConfig("AttachmentSpoolRoot").Replace('\\', '/'), file);
        }

        /// <summary>Runs act and returns what it gave the desktop's opener (the stand-in runs on its own: its line is waited for).</summary>
        private static string Opened(Action act)
        {
            // The log is deleted first so that a line left by an earlier call cannot be read as
            // this call's.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "opened.log");
            File.Delete(log);
            // The environment variable tells the opener where to write the command line it
            // receives.
            Environment.SetEnvironmentVariable("ELDAVIO_OPENER_LOG", log);
            act();
            // The opener runs on its own, so the log is polled at most 50 times, 100 ms apart
            // (about 5 s). If the file never appears, ReadAllText throws and the test fails.
            for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
            return File.ReadAllText(log).Trim();
        }

        /// <summary>A year no other test uses, so that the year's lots are this test's only.</summary>
        /// <summary>A year of the last century with no record yet, so that a year's report holds this test's tenders alone.</summary>
        private static int NewYear()
        {
            // Random.Next(1, 99) yields 1 to 98, so candidates run from 1901 to 1998.
            Random random = new Random();
            int year;
            do year = 1900 + random.Next(1, 99);
            while (Convert.ToInt64(DbHelper.Scalar("SELECT COUNT(*) FROM CMDDATMessageSpooler WHERE substr(InsertDate, 1, 4) = @p0", year.ToString())) > 0);
            return year;
        }
        #endregion

        [Fact]
        public void Anac_CreatesTheYearsFile_AsksForAProcedureWithoutCode_PublishesIt_FetchesTheModule_AndSendsItByPec()
        {
            int year = NewYear();
            SecureWS ws = new SecureWS();
            // The first lot gets three detail rows and one payment. Its procedure is a known one.
            CMDDATMessageSpooler lot = NewTender("1005", NewCig(), new DateTime(year, 3, 1), 5000m, "AFFIDAMENTO DIRETTO");
            ws.DettagliSet(0, lot.MSDId, "Alfa srl", 0, 0, 0, "01234567890", "", "", 1);
            ws.DettagliSet(0, lot.MSDId, "Beta spa", 0, 0, 1, "09876543210", "", "", 1);
            ws.DettagliSet(0, lot.MSDId, "Gamma srl", 0, 0, 0, "11223344556", "MANDATARIA", "ATI Gamma", 1);
            ws.PagamentiSet(0, lot.MSDId, "Acconto", 1200.5m, new DateTime(year, 4, 1), "operatore", "Beta spa", "Acconto", new DateTime(year, 4, 1));
            // The second lot carries a procedure name the form must flag and ask to replace.
            CMDDATMessageSpooler odd = NewTender("1006", NewCig(), new DateTime(year, 5, 1), 7000m, "PROCEDURA INVENTATA");

            using (FormAnac form = new FormAnac())
            {
                // The form is never shown, so its Load event never fires; the handler is called
                // directly to run the same setup.
                Click(form, "FormAnac_Load");
                Field<TextBox>(form, "txtPeriodo").Text = year.ToString();
                // The lot with an unknown procedure is kept ("No"), and the dialog gives it one.
                List<string> shown = Answering(() => Click(form, "btnXmlCreate_Click"), new[] { "No", "OK", "OK" }, d =>
                {
                    FormAnacProceuraChange change = (FormAnacProceuraChange)d;
                    change.cbProceduraScelta.SelectedIndex = change.cbProceduraScelta.FindStringExact("PROCEDURA APERTA");
                    change.buttonOk.PerformClick();
                });
                Assert.Contains(shown, m => m.Contains("PROCEDURA INVENTATA") && m.Contains("non conforme"));
                Assert.Contains("Xml Anac creato con successo", shown);

                // The file's name is built from the year, so each test year writes its own
                // ANAC<year>.xml under PathDownload.
                string file = Path.Combine(System.Configuration.ConfigurationManager.AppSettings["PathDownload"], "ANAC" + year + ".xml");
                XNamespace none = "";
                List<XElement> lotti = XDocument.Load(file).Descendants("lotto").ToList();
                // Two lots are expected, both tenders seeded in this test's year.
                Assert.Equal(2, lotti.Count);
                XElement first = lotti.Single(l => (string)l.Element("cig") == lot.Description);
                Assert.Equal("23-AFFIDAMENTO DIRETTO", (string)first.Element("sceltaContraente"));
                // The two plain detail rows are expected as partecipante entries, in insertion
                // order.
                Assert.Equal(new[] { "Alfa srl", "Beta spa" }, first.Element("partecipanti").Elements("partecipante").Select(p => (string)p.Element("ragioneSociale")));
                // A MANDATARIA without MANDANTE is a group of its own, closed inside partecipanti.
                Assert.Equal("Gamma srl", (string)first.Element("partecipanti").Element("raggruppamento").Element("membro").Element("ragioneSociale"));
                // Of the three detail rows, only the second is expected among the aggiudicatari.
                Assert.Equal("Beta spa", (string)first.Element("aggiudicatari").Element("aggiudicatario").Element("ragioneSociale"));
                // The 1200.5 payment is written with two decimals and a dot separator.
                Assert.Equal("1200.50", (string)first.Element("importoSommeLiquidate"));
                // The replacement procedure chosen in the dialog is written with its numeric
                // prefix, the same form as "23-AFFIDAMENTO DIRETTO".
                Assert.Equal("01-PROCEDURA APERTA", (string)lotti.Single(l => (string)l.Element("cig") == odd.Description).Element("sceltaContraente"));

                // Pubblica: the type-1113 record of the year, its attachment row and the file in the spool.
                shown = Answering(() => Click(form, "btnPubblica_Click"), new[] { "OK", "OK" });
                Assert.Contains("File XML pubblicato con successo.", shown);
                // The published record is found by its description "Anno <year>" together with
                // type 1113.
                DataRow record = CMDCommon.MessageSpoolerGet(0, "Anno " + year, 0, "", 0, "1113", "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "").Rows[0];
                DataRow allegato = new CMDCATWebService().AllegatiGet(0, Convert.ToInt32(record["id"]), 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows[0];
                Assert.Equal("File XML Anac", allegato["AllEnuAllegatoType"]);
                // Byte equality shows the spool holds an exact copy of the generated XML.
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Spool(allegato["AllPath"].ToString())));

                // Modulo Allegato PDF: the module is downloaded and given to Acrobat.exe.
                Assert.Contains("Acrobat.exe", Opened(() => Assert.Empty(Answering(() => Click(form, "btnPDFAnac_Click"), new string[0]))));
                string modulo = Path.GetFullPath(Path.Combine(System.Configuration.ConfigurationManager.AppSettings["PathDownload"], "ModuloAnac.pdf"));
                Assert.True(File.Exists(modulo));
                // The send button is expected to be enabled once the module has been downloaded.
                Assert.True(Field<Button>(form, "btnPDFSend").Enabled);

                // Invio Modulo all'ANAC: the module chosen in the file dialog goes by PEC to the ANAC address.
                using (LocalServer sink = new LocalServer("-m smtpd -n -c DebuggingServer 127.0.0.1:2525", 2525))
                {
                    shown = Answering(() => Click(form, "btnPDFSend_Click"), new[] { "OK" }, d =>
                    {
                        // The open-file dialog is answered by typing the full path into its
                        // editable combo box and pressing Open.
                        d.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = modulo;
                        d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                    });
                    Assert.Equal(new[] { "Messaggio inviato correttamente" }, shown);
                    string output = sink.WaitFor("END MESSAGE");
                    Assert.Contains("Subject: Comunicazione dati L.190/2012", output);
                    // The sender is the PEC account, and the recipient is the configured ANAC
                    // address.
                    Assert.Contains("From: <pec@localhost>", output);
                    Assert.Contains("anac@localhost", output);
                    Assert.Contains("ModuloAnac.pdf", output);
                }
            }
        }

        [Fact]
        public void Anac_AYearWithoutTenders_SaysSo()
        {
            using (FormAnac form = new FormAnac())
            {
                // 1850 lies outside NewYear's range of 1901 to 1998.
                Field<TextBox>(form, "txtPeriodo").Text = "1850";
                List<string> shown = Answering(() => Click(form, "btnXmlCreate_Click"), new[] { "OK" });
                Assert.Equal(new[] { "Nessun dato disponibile per il periodo inserito" }, shown);
                // Since no file was created, publishing stays disabled.
                Assert.False(Field<Button>(form, "btnPubblica").Enabled);
            }
        }

        [Fact]
        public void EdaReport_ControlFillsTheGrid_GenerationSavesTheEditedCig_PublishesAndOpensIt()
        {
            DateTime day = new DateTime(NewYear(), 6, 15);
            // The "INT_" prefix makes this tender's CIG editable in the grid. The second tender,
            // with a regular CIG, must show a read-only cell.
            string intCig = "INT_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            CMDDATMessageSpooler tender = NewTender("1005", intCig, day, 800m, "AFFIDAMENTO DIRETTO");
            CMDDATMessageSpooler locked = NewTender("1005", NewCig(), day, 900m, "AFFIDAMENTO DIRETTO");
            // The tender card saves the EDA fields with each tender (its date of the act always set).
            new SecureWS().MSDGareEdaSet(tender.MSDId, "", "", "", day, DateTime.MinValue, "");

            using (FrmEdaXls form = new FrmEdaXls())
            {
                // Nothing is generated yet, so there is nothing to publish.
                Assert.False(Field<Button>(form, "btnPubblica").Enabled);
                Field<DateTimePicker>(form, "dtPeriodaDa").Value = day.AddDays(-1);
                Field<DateTimePicker>(form, "dtPeriodaA").Value = day.AddDays(1);
                Click(form, "btnControllo_Click");
                DataGridView grid = Field<DataGridView>(form, "DGEda");
                // Cells[0] holds the message Id. Rows with nothing in that cell are skipped before
                // the cast.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value != null && (int)r.Cells[0].Value == tender.Id);
                Assert.False(row.Cells[1].ReadOnly);
                DataGridViewRow lockedRow = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value != null && (int)r.Cells[0].Value == locked.Id);
                Assert.True(lockedRow.Cells[1].ReadOnly);
                // Only the "INT_" tender counts as a CIG to change.
                Assert.Equal("CIG da modificare trovati  :1", Field<Label>(form, "lblCig").Text);

                string newCig = NewCig();
                // Column 1 takes the new CIG and column 4 the RUP name. Generation writes both
                // back to the tender row.
                row.Cells[1].Value = newCig;
                row.Cells[4].Value = "Mario Rossi";
                // A tender whose date of the act is unset keeps the RUP typed in its row too.
                lockedRow.Cells[4].Value = "Anna Bianchi";
                // "Yes" confirms the generation and "OK" dismisses the result message.
                List<string> shown = Answering(() => Click(form, "btnXlsCreate_Click"), new[] { "Yes", "OK" });
                Assert.Contains(shown, m => m.StartsWith("Report EDA EDA_REPORT"));
                DataRow gara = new SecureWS().MSDGareGet(tender.MSDId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0].Rows[0];
                Assert.Equal(newCig, gara["CIG"]);
                Assert.Equal("Mario Rossi", gara["RUP"]);
                Assert.Equal("Anna Bianchi", new SecureWS().MSDGareGet(locked.MSDId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0].Rows[0]["RUP"]);
                // The name is built from today's day, month and year without zero padding, so it
                // must be rebuilt here exactly as the form does.
                string nomeFile = "EDA_REPORT" + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year + ".xlsx";
                string xls = Path.Combine(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"], nomeFile);
                using (XLWorkbook book = new XLWorkbook(xls))
                {
                    Assert.Contains(book.Worksheet(1).CellsUsed(), c => c.GetString() == newCig);
                    Assert.Contains(book.Worksheet(1).CellsUsed(), c => c.GetString() == "Anna Bianchi");
                }

                shown = Answering(() => Click(form, "btnPubblica_Click"), new[] { "OK" });
                Assert.Contains("File XLS pubblicato con successo.", shown);
                // The description isn't known, so the newest type-1140 record (highest id) is
                // taken as the one just published.
                DataRow record = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1140", "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "")
                    .Rows.Cast<DataRow>().OrderByDescending(r => Convert.ToInt32(r["id"])).First();
                CMDWSXResponse allegati = new CMDCATWebService().AllegatiGet(0, Convert.ToInt32(record["id"]), 0, "", "", "", DateTime.MinValue);
                // If the attachment query returns no table, the service's ErrorDescription
                // explains why.
                Assert.True(allegati.DataSet.Tables.Count > 0, allegati.ErrorDescription);
                string spooled = Spool(allegati.DataSet.Tables[0].Rows[0]["AllPath"].ToString());
                Assert.Equal(File.ReadAllBytes(xls), File.ReadAllBytes(spooled));

                // Visualizza Report: the workbook goes to the desktop's opener.
                string opened = Opened(() => Click(form, "btnPDFAnac_Click"));
                // The opener's log line is "xdg-open " followed by the path. Both paths go through
                // GetFullPath before comparing.
                Assert.Equal(Path.GetFullPath(xls), Path.GetFullPath(opened.Substring("xdg-open ".Length)));

                // A period without tenders gives no report, so there is nothing to publish.
                Field<DateTimePicker>(form, "dtPeriodaDa").Value = Field<DateTimePicker>(form, "dtPeriodaA").Value = new DateTime(NewYear(), 6, 15);
                shown = Answering(() => Click(form, "btnXlsCreate_Click"), new[] { "Yes", "OK" });
                // Only the last message shown is checked, and it must begin with "Nessun".
                Assert.StartsWith("Nessun", shown.Last());
                Assert.False(Field<Button>(form, "btnPubblica").Enabled);
            }
        }

        [Fact]
        public void Riepilogo_WritesTheYearsTendersIntoTheWorkbook_PublishesAndOpensIt()
        {
            int year = NewYear();
            CMDDATMessageSpooler tender = NewTender("1005", NewCig(), new DateTime(year, 2, 1), 3000m, "AFFIDAMENTO DIRETTO");
            // A LINK attachment whose URL the summary must carry as the hyperlink in column 6.
            new CMDCATWebService().AllegatiSet(0, tender.Id, 0, "LINK", "Link BDNCP", "http://127.0.0.1/bdncp?cig=" + tender.Description, DateTime.Now, "operatore");

            using (FrmRiepilogo form = new FrmRiepilogo())
            {
                Field<TextBox>(form, "txtPeriodo").Text = year.ToString();
                List<string> shown = Answering(() => Click(form, "btnXlsCreate_Click"), new[] { "OK" });
                Assert.Equal(new[] { "Riepilogo Garec creato con successo" }, shown);
                string xls = Path.Combine(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"], "Riepilogo.xlsx");
                using (XLWorkbook book = new XLWorkbook(xls))
                {
                    IXLWorksheet sheet = book.Worksheet("Foglio1");
                    // As the year's only tender, it lands in row 4: column 1 holds the CIG and
                    // column 4 the subject.
                    Assert.Equal(tender.Description, sheet.Cell(4, 1).GetString());
                    Assert.Equal(tender.Subject, sheet.Cell(4, 4).GetString());
                    Assert.Equal("http://127.0.0.1/bdncp?cig=" + tender.Description, sheet.Cell(4, 6).GetHyperlink().ExternalAddress.ToString());
                }

                shown = Answering(() => Click(form, "btnPubblica_Click"), new[] { "OK" });
                Assert.Contains("File XLS pubblicato con successo.", shown);
                DataRow record = CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1127", "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "")
                    .Rows.Cast<DataRow>().Single(r => r["description"].ToString().StartsWith("Riepilogo Contratti Anno " + year + " "));
                string spooled = Spool(new CMDCATWebService().AllegatiGet(0, Convert.ToInt32(record["id"]), 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows[0]["AllPath"].ToString());
                Assert.Equal(File.ReadAllBytes(xls), File.ReadAllBytes(spooled));

                // The summary workbook is opened through the desktop's opener.
                string opened = Opened(() => Click(form, "btnPDFAnac_Click"));
                Assert.Equal(Path.GetFullPath(xls), Path.GetFullPath(opened.Substring("xdg-open ".Length)));
            }
        }

        [Fact]
        public void Bdncp_CreatesTheRecordWithItsLinkAndTheManifestazioneEntry_AllegaListsIt_NewClears_EmptyCigIsRefused()
        {
            string cig = NewCig();
            using (FormInsertBdncp form = new FormInsertBdncp())
            {
                Field<TextBox>(form, "txtCIG").Text = cig;
                Field<TextBox>(form, "txtDescription").Text = "Servizio " + cig;
                Field<RadioButton>(form, "rbAffDiretto").Checked = true;
                Field<CheckBox>(form, "cBAutoPub").Checked = true;
                // The answers are "OK" to the creation message, "Yes" to the Manifestazioni
                // question and "OK" to the confirmation.
                List<string> shown = Answering(() => Click(form, "btnXmlCreate_Click"), new[] { "OK", "Yes", "OK" });
                Assert.Equal(new[] { "Creazione scheda in trasparenza effettuata correttamente", "Inserire in Manifestazioni di interesse ?", "Scheda inserita con successo in MANIFESTAZIONE DI INTERESSI" }, shown);

                // Looking records up by CIG returns both the type-1005 record and the type-1082
                // entry created by the "Yes" answer.
                DataTable records = new SecureWS().MessageSpoolerDuplicateGet(0, cig, "", "", "", "").DataSet.Tables[0];
                DataRow main = records.Rows.Cast<DataRow>().Single(r => r["TypeCode"].ToString() == "1005");
                Assert.Contains(records.Rows.Cast<DataRow>(), r => r["TypeCode"].ToString() == "1082");
                DataRow link = new CMDCATWebService().AllegatiGet(0, Convert.ToInt32(main["id"]), 0, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows[0];
                Assert.Equal("LINK", link["AllEnuAllegatoType"]);
                // The link is the local BDNCP address followed by the CIG.
                Assert.Equal("http://127.0.0.1/bdncp?cig=" + cig, link["AllPath"]);
                Assert.True(Field<Button>(form, "btnAdd").Enabled);

                // Allega: the attachment browser lists the record's link.
                string[] listed = null;
                // The browser shows no message box. The callback reads the list and then closes
                // the browser, so Click can return.
                Answering(() => Click(form, "btnAdd_Click"), new string[0], d =>
                {
                    listed = ((FormAttachmentBrowser)d).Controls.Find("lvResult", true).OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    d.Close();
                });
                Assert.Equal(new[] { "http://127.0.0.1/bdncp?cig=" + cig }, listed);

                // New clears the form's fields, including the CIG.
                Click(form, "btnNew_Click");
                Assert.Equal("", Field<TextBox>(form, "txtCIG").Text);

                // A new user presses Crea Gara without a CIG.
                Field<RadioButton>(form, "rbAffDiretto").Checked = true;
                // With an empty CIG, the form refuses creation and shows the message asserted
                // below.
                shown = Answering(() => Click(form, "btnXmlCreate_Click"), new[] { "OK" });
                Assert.Equal(new[] { "ATTENZIONE!! CIG già inserito" }, shown);
            }
        }

        [Fact]
        public void Dirigenti_NewExecutiveIsADraft_PubblicaPublishesIt()
        {
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            // CardOf opens the card in Insert mode over an unsaved message, which the card fills
            // in when it saves.
            using (FormDirigenti form = CardOf<FormDirigenti>("8", message, CMDGUIFormMode.Insert, "Dirigenti"))
            {
                string cognome = "Rossi" + Guid.NewGuid().ToString("N").Substring(0, 6);
                Field<TextBox>(form, "txtNome").Text = "Mario";
                Field<TextBox>(form, "txtCognome").Text = cognome;
                Field<TextBox>(form, "txtIncarico").Text = "Direttore generale";
                // The amount is typed with a comma as the decimal separator.
                Field<TextBox>(form, "txtCompensoFisso").Text = "120000,00";
                List<string> shown = Answering(() => Click(form, "buttonOkSave_Click"), new[] { "OK" });
                Assert.Equal(new[] { "Record inserito con successo." }, shown);
                // A new executive is saved with type 1999 and category 1008. Publishing later sets
                // the type to 1008.
                Assert.Equal("1999", message.TypeCode);
                Assert.Equal("1008", message.Categoria);
                DataRow dirigente = new SecureWS().MSDDirigentiGet(0, "", "", "", "", 0, 0, "", "", DateTime.MinValue, "", "", "", message.Id).DataSet.Tables[0].Rows[0];
                Assert.Equal(cognome, dirigente["Cognome"]);

                shown = Answering(() => Click(form, "btnPubblica_Click"), new[] { "OK" });
                Assert.Equal(new[] { "Record Pubblicato con successo." }, shown);
                CMDDATMessageSpooler published = new CMDDATMessageSpooler();
                // Loading the record fresh checks what was stored, not only the in-memory object.
                Assert.True(published.Load(message.Id));
                Assert.Equal("1008", published.TypeCode);
            }
        }

        [Fact]
        public void Pagamenti_NewPaymentIsSavedWithItsRow_OneWithoutBeneficiaryOrAmountIsRefused()
        {
            // The card reads and writes amounts as Italian currency ("1.500,50 €").
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The thread's culture is saved here and restored in the finally block, so later tests
            // on this thread keep the culture they expect.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            try
            {
            using (FormPagamentiTree form = CardOf<FormPagamentiTree>("9", message, CMDGUIFormMode.Insert, "Pagamenti"))
            {
                // The expiry date stands clear of the publication date.
                Assert.False(Field<DateTimePicker>(form, "dtIns").Bounds.IntersectsWith(Field<DateTimePicker>(form, "dtExpireDate").Bounds));
                // Without beneficiary and amount the card does not close.
                Click(form, "btnFormOk_Click");
                // Validation fails, so the card's Result must stay other than OK.
                Assert.NotEqual(CMDGUIFormResult.OK, form.Result);
                // The error provider is a private field of the FormDetail base class, so it is
                // read by reflection to check each field's message.
                ErrorProvider errors = (ErrorProvider)typeof(TCS.Desk.UI.Forms.FormDetail).GetField("m_ErrorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal("Inserire una descrizione valida", errors.GetError(Field<TextBox>(form, "txtBeneficiario")));
                Assert.Equal("Inserire un importo valido", errors.GetError(Field<TextBox>(form, "txtImporto")));

                string beneficiario = "Gamma " + Guid.NewGuid().ToString("N").Substring(0, 6);
                Field<TextBox>(form, "txtBeneficiario").Text = beneficiario;
                Field<TextBox>(form, "TxtTipologia").Text = "Consulenza";
                // Salva refuses an amount that is not a number, and nothing is saved.
                Field<TextBox>(form, "txtImporto").Text = "mille";
                Assert.Equal(new[] { "Inserire un importo valido" }, Answering(() => Click(form, "buttonOkSave_Click"), new[] { "OK" }));
                // An Id of 0 shows the message was never saved.
                Assert.Equal(0, message.Id);
                Field<TextBox>(form, "txtImporto").Text = "1500,5";
                // The Leave handler reformats the amount as currency. Under it-IT, 1500.5 becomes
                // "1.500,50 €".
                Click(form, "txtImporto_Leave");
                Assert.Equal(string.Format("{0:c2}", 1500.5m), Field<TextBox>(form, "txtImporto").Text);
                List<string> shown = Answering(() => Click(form, "buttonOkSave_Click"), new[] { "OK" });
                Assert.Equal(new[] { "Record inserito con successo." }, shown);
                Assert.Equal("1999", message.TypeCode);
                DataRow payment = new SecureWS().PagamentiGet(0, message.Id, DateTime.MinValue, "", "", DateTime.MinValue).DataSet.Tables[0].Rows[0];
                // The saved message's MSDId points to its payment row.
                Assert.Equal(message.MSDId, (int)payment["id"]);
                Assert.Equal(beneficiario, payment["beneficiario"]);
                Assert.Equal(1500.5m, (decimal)payment["importo"]);

                shown = Answering(() => Click(form, "btnPubblica_Click"), new[] { "OK" });
                Assert.Equal(new[] { "Record Pubblicato con successo." }, shown);
                CMDDATMessageSpooler published = new CMDDATMessageSpooler();
                Assert.True(published.Load(message.Id));
                // Publishing a payment changes the type from 1999 to 1009.
                Assert.Equal("1009", published.TypeCode);
            }
            }
            finally
            {
                // This runs even when an assertion fails, so the culture is always restored.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
