/*
 * Integration tests for tender cards and the data attached to them, through SecureWS,
 * CMDCATWebService and CMDCommon. They cover tender rows with their EDA data, participants and
 * payments, duplicate-CIG lookup, the yearly ANAC and summary lists, the EDA workbook, the
 * tender-office mail, the draft rules and executives' records. NewTender saves a card, creates its
 * tender row with the card's id, then saves the card again with the row's id in MSDId, so card and
 * row point at each other. Random CIGs, ids, years and days keep each test's rows apart from the
 * others' in the shared database.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;
using Xunit;

// The tests share one SQLite file whose new ids are MAX(Id)+1, read and then inserted: test
// classes run one after the other, so that two of them never take the same id.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EldaVio.Tests
{
    public class TendersTests
    {
        /// <summary>
        /// One generator for the random ids, years and days used below.
        /// </summary>
        private static readonly Random m_Random = new Random();

        private static string NewCig()
        {
            // T plus nine upper-case hex digits: ten characters, new on every call.
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();
        }

        /// <summary>A card saved as the tender card saves it, with its tender row.</summary>
        private static CMDDATMessageSpooler NewTender(string typeCode, string cig, DateTime insertDate, decimal importo, SecureWS ws)
        {
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            message.TypeCode = typeCode;
            // Type 1999 is the draft type in these tests; a draft carries a card type code in
            // Categoria, as in DraftRules.
            message.Categoria = typeCode == "1999" ? "1005" : "";
            // The CIG goes into Description, which later tests use to find the card again.
            message.Description = cig;
            message.Subject = "Fornitura " + cig;
            message.Body = "AFFIDAMENTO DIRETTO";
            message.InsertDate = insertDate;
            message.CaricamentoDate = insertDate;
            Assert.True(message.Save(), message.LastError);
            // Id 0 creates a new tender row; the first row of the response holds its id.
            CMDWSXResponse saved = ws.MSDGareSet(0, message.Id, cig, "", "Ente di prova", "00000000000", message.Subject, message.Body, importo, 0, "", "",
                insertDate, DateTime.MinValue, "operatore", 0, "", 0, 0);
            message.MSDId = (int)saved.DataSet.Tables[0].Rows[0]["id"];
            // The second save stores the link, since the tender row could only be created once the
            // card had an id.
            Assert.True(message.Save(), message.LastError);
            return message;
        }

        [Fact]
        public void TenderRow_IsSavedUpdatedAndReadBackWithTheTypesTheCardCasts()
        {
            SecureWS ws = new SecureWS();
            string cig = NewCig();
            DateTime start = new DateTime(2024, 3, 1);
            // Id 0 inserts a row. 4711 is only a message spooler id to filter on, and 77 is the
            // e-Temis act that the update below must keep.
            CMDWSXResponse saved = ws.MSDGareSet(0, 4711, cig, "CUP1", "Ente di prova", "00000000000", "Servizio di pulizia", "AFFIDAMENTO DIRETTO",
                1234.5m, 100m, "Determina", "interna", start, DateTime.MinValue, "operatore", 10m, "nota", 77, 2000m, 0);
            int id = (int)saved.DataSet.Tables[0].Rows[0]["id"];

            // The 19-argument overload (no id_det_temis) keeps the e-Temis act of the row.
            CMDWSXResponse updated = ws.MSDGareSet(id, 4711, cig, "CUP2", "Ente di prova", "00000000000", "Servizio di pulizia", "AFFIDAMENTO DIRETTO",
                1500m, 100m, "Determina", "interna", start, DateTime.MinValue, "operatore", 10m, "nota", 2000m, 0);
            // Updating by id returns the same id instead of adding a row.
            Assert.Equal(id, (int)updated.DataSet.Tables[0].Rows[0]["id"]);
            // The EDA call adds RUP, code, note, act date, end date and state to the same row.
            ws.MSDGareEdaSet(id, "Mario Rossi", "CU1", "nota EDA", new DateTime(2024, 2, 1), new DateTime(2024, 12, 31), "In corso");

            DataRow row = new CMDCATWebService().MSDGareGet(id, 4711, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue)
                .DataSet.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(id, (int)row["id"]);
            Assert.Equal(4711, (int)row["messagespoolerid"]);
            // CUP and amount come from the update and the start date from both calls.
            // dataultimazione comes from the EDA end date, because MSDGareSet passed
            // DateTime.MinValue there.
            Assert.Equal("CUP2", row["CUP"]);
            Assert.Equal(1500m, (decimal)row["ImportoAggiudicazione"]);
            Assert.Equal(start, (DateTime)row["inizioeffettivo"]);
            Assert.Equal(new DateTime(2024, 12, 31), (DateTime)row["dataultimazione"]);
            // Convert.ToInt32 and ToString read these columns whatever type they come back as;
            // id_albo was never set and reads as empty text.
            Assert.Equal(77, Convert.ToInt32(row["Id_Det_Temis"]));
            Assert.Equal("", row["id_albo"].ToString());
            Assert.Equal("Mario Rossi", row["RUP"]);
            // DataProvvedimento holds the EDA act date and is compared after a round trip through
            // text.
            Assert.Equal(new DateTime(2024, 2, 1), Convert.ToDateTime(row["DataProvvedimento"].ToString()));
            // An id of -1 (the card of a new record) matches no row.
            Assert.Empty(ws.MSDGareGet(0, -1, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0].Rows);
        }

        [Fact]
        public void ParticipantsAndPayments_AreSetAndReadBackPerTender()
        {
            SecureWS ws = new SecureWS();
            // Next(900000) gives 0 to 899999, so msdId falls in 100000..999999 and groups only
            // this test's rows.
            int msdId = 100000 + m_Random.Next(900000);
            ws.DettagliSet(0, msdId, "Alfa srl", 0, 1, 1, "01234567890", "MANDATARIA", "ATI Alfa", 1);
            ws.DettagliSet(0, msdId, "Beta srl", 0, 1, 0, "09876543210", "MANDANTE", "ATI Alfa", 1);
            // A filter of -1 is ignored, so both participants come back in insertion order, each
            // row starting with an int id.
            DataTable participants = ws.DettagliGet(0, msdId, "", -1, -1, -1, "", "", "", -1).DataSet.Tables[0];
            Assert.Equal(new[] { "Alfa srl", "Beta srl" }, participants.Rows.Cast<DataRow>().Select(r => r["ragionesociale"]));
            Assert.IsType<int>(participants.Rows[0][0]);
            // Setting the third numeric filter to 1 keeps Alfa, which was saved with 1 in that
            // place, and drops Beta, which was saved with 0.
            Assert.Equal("Alfa srl", new CMDCATWebService().DettagliGet(0, msdId, "", -1, -1, 1, "", "", "", -1).DataSet.Tables[0].Rows.Cast<DataRow>().Single()["ragionesociale"]);

            ws.PagamentiSet(0, msdId, "Acconto", 100.25m, new DateTime(2024, 5, 1), "operatore", "Alfa srl", "Servizi", new DateTime(2024, 5, 10));
            // A payment date of DateTime.MinValue must read back as null, as the datapagamento
            // check below shows.
            ws.PagamentiSet(0, msdId, "Saldo", 200m, new DateTime(2024, 6, 1), "operatore", "Alfa srl", "Servizi", DateTime.MinValue);
            DataTable payments = CMDCommon.PagamentiGet(0, msdId, DateTime.MinValue, "", "", DateTime.MinValue);
            // PagamentiGet returns the first table of its own DataSet, with these six columns
            // first and in this order.
            Assert.Same(payments, payments.DataSet.Tables[0]);
            Assert.Equal(new[] { "id", "MessageSpoolerId", "descrizione", "importo", "PubblicationDate", "OperatorCode" },
                payments.Columns.Cast<DataColumn>().Take(6).Select(c => c.ColumnName));
            // The later-inserted payment comes first, so row 0 is Saldo, and the amounts add up to
            // 100.25 + 200 = 300.25.
            DataRow saldo = payments.Rows[0];
            Assert.Equal("Saldo", saldo["descrizione"]);
            Assert.IsType<int>(saldo["id"]);
            Assert.Equal(DBNull.Value, saldo["datapagamento"]);
            Assert.Equal(300.25m, payments.Rows.Cast<DataRow>().Sum(r => (decimal)r["importo"]));
            // The ANAC file sums them with the given SQL.
            DataTable bySql = ws.executeQuery("SELECT * FROM t_pagamenti WHERE MessageSpoolerId = " + msdId + " order by 1 desc").DataSet.Tables[0];
            // Convert.ToDecimal accepts Importo in whatever type the raw query returns.
            Assert.Equal(300.25m, bySql.Rows.Cast<DataRow>().Sum(r => Convert.ToDecimal(r["Importo"])));
        }

        [Fact]
        public void MessageSpoolerDuplicateGet_FindsACigAlreadyFiled()
        {
            SecureWS ws = new SecureWS();
            string cig = NewCig();
            // The card is saved as type 1005, with CIG: in front of the code in its second
            // argument.
            int id = (int)ws.MessageSpoolerSet(0, "CIG:" + cig, 0, "", 0, "1005", "Fornitura", "-", "", DateTime.Now, 0, "", "", DateTime.Now, 0, "operatore", 0, DateTime.Now)
                .DataSet.Tables[0].Rows[0]["id"];

            // Searching by the bare CIG must find that card exactly once.
            DataRow found = ws.MessageSpoolerDuplicateGet(0, cig, "", "", "", "").DataSet.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(id, Convert.ToInt32(found["id"]));
            Assert.Equal(1005, Convert.ToInt32(found["TypeCode"]));
            // Type filter 1062 excludes the 1005 card, and a fresh CIG finds nothing.
            Assert.Empty(ws.MessageSpoolerDuplicateGet(0, cig, "1062", "", "", "").DataSet.Tables[0].Rows);
            Assert.Empty(ws.MessageSpoolerDuplicateGet(0, NewCig(), "", "", "", "").DataSet.Tables[0].Rows);
        }

        [Fact]
        public void AnacAndRiepilogo_ListThePublishedCardsOfTheYear()
        {
            SecureWS ws = new SecureWS();
            // The year is drawn at random from 2200..2899, so the year's lists hold the cards
            // created below and, almost surely, no others.
            int year = 2200 + m_Random.Next(700);
            CMDDATMessageSpooler published = NewTender("1005", NewCig(), new DateTime(year, 3, 1), 5000m, ws);
            CMDDATMessageSpooler later = NewTender("1006", NewCig(), new DateTime(year, 9, 1), 8000m, ws);
            // The type-1999 draft has a tender row too, yet both lists must leave it out.
            CMDDATMessageSpooler draft = NewTender("1999", NewCig(), new DateTime(year, 4, 1), 1000m, ws);
            ws.DettagliSet(0, published.MSDId, "Alfa srl", 0, 0, 1, "01234567890", "", "", 1);

            DataTable lots = CMDCommon.AnacGet(year.ToString());
            int[] msdIds = lots.Rows.Cast<DataRow>().Select(r => (int)r["msdid"]).ToArray();
            Assert.Contains(published.MSDId, msdIds);
            Assert.DoesNotContain(draft.MSDId, msdIds);
            // The September card, the latest of the year, must be the last row.
            Assert.Equal(later.MSDId, (int)lots.Rows[lots.Rows.Count - 1]["msdid"]);
            DataRow lot = lots.Rows.Cast<DataRow>().Single(r => (int)r["msdid"] == published.MSDId);
            Assert.Equal(5000m, Convert.ToDecimal(lot["importoAggiudicazione"]));
            // The lot's procedurascelta code must match exactly one combo entry, whose id and
            // description, joined by a dash, give the value checked.
            Assert.Equal("23-AFFIDAMENTO DIRETTO", CMDCommon.EnuComboTypeGet(0, "", "", lot["procedurascelta"].ToString()).Rows.Cast<DataRow>()
                .Select(r => r["comboid"] + "-" + r["DESCRIZIONE"]).Single());

            // This adds a LINK attachment whose path is a URL carrying the CIG; the summary must
            // report that URL as the card's AllPath.
            new CMDCATWebService().AllegatiSet(0, published.Id, 0, "LINK", "Link BDNCP", "http://127.0.0.1/bdncp?cig=" + published.Description, published.InsertDate, "operatore");
            // RiepilogoGet is given the key of the first PROCEDURE tree node plus 1000.
            int procedure = Convert.ToInt32(ws.TreeViewGet(0, "", "PROCEDURE").DataSet.Tables[0].Rows[0]["node_PK"]) + 1000;
            DataTable summary = CMDCommon.RiepilogoGet(year.ToString(), procedure);
            DataRow card = summary.Rows.Cast<DataRow>().Single(r => r["Description"].ToString() == published.Description);
            Assert.Equal("http://127.0.0.1/bdncp?cig=" + published.Description, card["AllPath"]);
            Assert.Contains(summary.Rows.Cast<DataRow>(), r => r["Description"].ToString() == later.Description);
            Assert.DoesNotContain(summary.Rows.Cast<DataRow>(), r => r["Description"].ToString() == draft.Description);
        }

        [Fact]
        public void EdaXlsCreate_WritesTheWorkbookOfThePeriodIntoTheDownloadFolder()
        {
            SecureWS ws = new SecureWS();
            // The day has year 2900..2998, month 1..12 and day 1..28, so every month has that day
            // and the period starts empty, as the first edaxlscreate call checks.
            DateTime day = new DateTime(2900 + m_Random.Next(99), 1 + m_Random.Next(12), 1 + m_Random.Next(28));
            Assert.StartsWith("Nessun", ws.edaxlscreate(day, day));

            // Two cards are saved on the same day, for 9500 and 50000; only the smaller gets EDA
            // data, and only it must appear in the sheet.
            CMDDATMessageSpooler small = NewTender("1005", NewCig(), day, 9500m, ws);
            CMDDATMessageSpooler large = NewTender("1006", NewCig(), day, 50000m, ws);
            ws.MSDGareEdaSet(small.MSDId, "Mario Rossi", "CU9", "nota", day, day.AddMonths(6), "Conclusa");
            Assert.DoesNotContain("Nessun", ws.edaxlscreate(day, day));

            // The folder is the local path of a configured URL. The file name joins today's day,
            // month and year without padding, so day 5 of month 3 gives EDA_REPORT53 followed by
            // the year.
            string file = Path.Combine(new Uri(ws.GetConfig("UrlDownloadEDAXlsTemplate")).LocalPath,
                "EDA_REPORT" + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year + ".xlsx");
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(file, false))
            {
                // Every row of the only worksheet is read as the inner texts of its cells.
                string[][] rows = document.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Row>()
                    .Select(r => r.Elements<Cell>().Select(c => c.InnerText).ToArray()).ToArray();
                string[] line = rows.Single(r => r[0] == small.Description);
                // Cell 3 holds the amount, written without decimals, and cell 5 holds the RUP.
                Assert.Equal("9500", line[3]);
                Assert.Equal("Mario Rossi", line[5]);
                Assert.DoesNotContain(rows, r => r[0] == large.Description);
            }
        }

        [Fact]
        public void SendEmailFor_QueuesTheMailOfThePublishedTender()
        {
            string cig = NewCig();
            NewTender("1005", cig, DateTime.Now, 3000m, new SecureWS());
            CMDCATWebService ws = new CMDCATWebService();
            // send_email_for returns text containing the CIG and queues one mail in CMDDATMailBox.
            Assert.Contains(cig, ws.send_email_for(cig));

            // In SQLite, || joins strings, so the pattern matches subjects that end with the CIG.
            DataRow mail = DbHelper.GetTable("SELECT MailTo, Subject, Body FROM CMDDATMailBox WHERE Subject LIKE '%' || @p0", cig).Rows.Cast<DataRow>().Single();
            // The mail goes to the configured MailUfficioGare address, and its body carries the
            // card's subject.
            Assert.Equal(ws.GetConfig("MailUfficioGare"), mail["MailTo"]);
            Assert.Contains("Fornitura " + cig, mail["Body"].ToString());
        }

        [Fact]
        public void DraftRules_TellWhetherACardOrACigIsAlreadyInDrafts()
        {
            SecureWS ws = new SecureWS();
            string cig = NewCig();
            CMDDATMessageSpooler published = NewTender("1005", cig, DateTime.Now, 100m, ws);
            // With no draft yet, isInBozze finds neither the card id nor the CIG in drafts.
            Assert.False(ws.isInBozze(published.Id, ""));
            Assert.False(ws.isInBozze(0, cig));

            CMDDATMessageSpooler child = new CMDDATMessageSpooler();
            child.TypeCode = "1999";
            child.Categoria = "1005";
            // The draft points to the published card through FatherId and carries the same CIG in
            // Description.
            child.FatherId = published.Id;
            child.Description = cig;
            Assert.True(child.Save(), child.LastError);
            // A draft whose father is the card makes the lookup by id true, while id 0 with no CIG
            // stays false.
            Assert.True(ws.isInBozze(published.Id, ""));
            Assert.False(ws.isInBozze(0, ""));
            // Only the draft of the "Atti di affidamento" card (categoria 1062) counts for the CIG.
            Assert.False(ws.isInBozze(0, cig));
            child.Categoria = "1062";
            child.Save();
            Assert.True(ws.isInBozze(0, cig));
        }

        [Fact]
        public void Executive_IsSavedReadBackAndMovedToTheCeasedSection()
        {
            SecureWS ws = new SecureWS();
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            message.TypeCode = "1008";
            message.Description = "Mario Rossi";
            Assert.True(message.Save(), message.LastError);
            // The public amount is passed as a currency string in the current culture and must
            // read back as 1234.5 below.
            string shown = string.Format(CultureInfo.CurrentCulture, "{0:c2}", 1234.5m);
            int id = (int)ws.MSDDirigentiSet(0, "Mario", "Rossi", "Direttore", "50000.00", 1000m, 200m, shown, "", new DateTime(2026, 12, 31), "", "", "1500,50",
                message.Id, "operatore", "Personale", "").DataSet.Tables[0].Rows[0]["id"];

            DataRow row = new CMDCATWebService().MSDDirigentiGet(0, "", "", "", "", 0, 0, "", "", DateTime.MinValue, "", "", "", message.Id)
                .DataSet.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(id, (int)row["id"]);
            // CompensoFisso keeps its text as given, while the comma in 1500,50 comes back as a
            // dot.
            Assert.Equal("50000.00", row["CompensoFisso"]);
            // The currency string is parsed back to a number with the current culture.
            Assert.Equal(1234.5m, Convert.ToDecimal(row["AmmontareEmonumentiPubblici"].ToString()));
            Assert.Equal("1500.50", row["CompensiAltriIncarichi"]);
            Assert.IsType<DateTime>(row["DataFineIncarico"]);

            // CessatiSet answers with text containing spostata, and the reloaded card's type has
            // become 1081.
            Assert.Contains("spostata", ws.CessatiSet(message.Id.ToString(), "Dirigenti cessati dal rapporto di lavoro (documentazione da pubblicare sul sito web)"));
            message.Load(message.Id);
            Assert.Equal("1081", message.TypeCode);

            // Tender rows and executives' cards take their ids from one series: deleting the
            // executive's detail (as Pubblica does with the father's) leaves every tender row.
            CMDDATMessageSpooler tender = NewTender("1005", NewCig(), DateTime.Now, 100m, ws);
            // Deleting by the executive's id empties its detail lookup. The tender row is deleted
            // only afterwards, by its own id.
            Assert.True(CMDCommon.msdDelete(id));
            Assert.Empty(ws.MSDDirigentiGet(id, "", "", "", "", 0, 0, "", "", DateTime.MinValue, "", "", "", 0).DataSet.Tables[0].Rows);
            Assert.True(CMDCommon.msdDelete(tender.MSDId));
            Assert.Empty(ws.MSDGareGet(tender.MSDId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0].Rows);
        }
    }
}
