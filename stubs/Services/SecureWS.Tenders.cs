// Stand-in for the tender methods of the remote secure web service (a SOAP proxy in the original
// program): it saves the tender rows (T_MSDGARE) with their EDA fields, participants, payments
// and executives' cards, keeps the history of the cards, changes a CIG everywhere, moves a card
// to the ceased executives and builds the EDA workbook in the download folder, all on the local
// SQLite database.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;

namespace PDTLibrary.Data
{
    public partial class SecureWS
    {
        /// <summary>The EDA report lists the awards below this amount, as the tender card's rule for the 10.000 euro sections.</summary>
        private const int m_SogliaEda = 10001;

        /// <summary>
        /// A new detail id (MSDId) of a card: tender rows, executives and payments share one
        /// series, so that an MSDId names one detail row, which msdDelete removes. An id that
        /// participants, payments or attachments still refer to is not given again.
        /// </summary>
        private const string m_NuovoMsdId =
            "SELECT COALESCE(MAX(m), 0) + 1 FROM (SELECT MAX(id) AS m FROM T_MSDGARE UNION ALL SELECT MAX(id) FROM T_MSDDIRIGENTI UNION ALL SELECT MAX(id) FROM t_pagamenti " +
            "UNION ALL SELECT MAX(MessageSpoolerId) FROM t_pagamenti UNION ALL SELECT MAX(msdid) FROM T_MSDDETTAGLI UNION ALL SELECT MAX(AllMessageDetailId) FROM CMDDATAllegati)";

        #region Gare
        public CMDWSXResponse MSDGareGet(int msdId, int messageSpoolerId, string cig, string cup, string strutturaProponente, string cfStrutturaProponente,
            string oggettoBando, string proceduraScelta, decimal importoAggiudicazione, decimal importoLiquidato, string tipoAtto, string fonte,
            DateTime inizioEffettivo, DateTime dataUltimazione)
        {
            return m_Service.MSDGareGet(msdId, messageSpoolerId, cig, cup, strutturaProponente, cfStrutturaProponente, oggettoBando, proceduraScelta,
                importoAggiudicazione, importoLiquidato, tipoAtto, fonte, inizioEffettivo, dataUltimazione);
        }

        /// <summary>Inserts (id 0) or updates a tender row, id_det_temis included (0: none); the answer holds its "id".</summary>
        public CMDWSXResponse MSDGareSet(int id, int messageSpoolerId, string cig, string cup, string strutturaProponente, string cfStrutturaProponente,
            string oggettoBando, string proceduraScelta, decimal importoAggiudicazione, decimal importoLiquidato, string tipoAtto, string fonte,
            DateTime inizioEffettivo, DateTime dataUltimazione, string operatorCode, decimal importoExtra, string notaAggiudicazione, int idDetTemis,
            decimal importoBaseAsta, int idAlbo)
        {
            return GaraSet(id, messageSpoolerId, cig, cup, strutturaProponente, cfStrutturaProponente, oggettoBando, proceduraScelta, importoAggiudicazione,
                importoLiquidato, tipoAtto, fonte, inizioEffettivo, dataUltimazione, operatorCode, importoExtra, notaAggiudicazione, true, idDetTemis, importoBaseAsta, idAlbo);
        }

        /// <summary>Inserts (id 0) or updates a tender row; an update keeps its id_det_temis.</summary>
        public CMDWSXResponse MSDGareSet(int id, int messageSpoolerId, string cig, string cup, string strutturaProponente, string cfStrutturaProponente,
            string oggettoBando, string proceduraScelta, decimal importoAggiudicazione, decimal importoLiquidato, string tipoAtto, string fonte,
            DateTime inizioEffettivo, DateTime dataUltimazione, string operatorCode, decimal importoExtra, string notaAggiudicazione,
            decimal importoBaseAsta, int idAlbo)
        {
            return GaraSet(id, messageSpoolerId, cig, cup, strutturaProponente, cfStrutturaProponente, oggettoBando, proceduraScelta, importoAggiudicazione,
                importoLiquidato, tipoAtto, fonte, inizioEffettivo, dataUltimazione, operatorCode, importoExtra, notaAggiudicazione, false, 0, importoBaseAsta, idAlbo);
        }

        private CMDWSXResponse GaraSet(int id, int messageSpoolerId, string cig, string cup, string strutturaProponente, string cfStrutturaProponente,
            string oggettoBando, string proceduraScelta, decimal importoAggiudicazione, decimal importoLiquidato, string tipoAtto, string fonte,
            DateTime inizioEffettivo, DateTime dataUltimazione, string operatorCode, decimal importoExtra, string notaAggiudicazione,
            bool setIdDetTemis, int idDetTemis, decimal importoBaseAsta, int idAlbo)
        {
            try
            {
                object[] values = {
                    id, messageSpoolerId, cig ?? "", cup ?? "", strutturaProponente ?? "", cfStrutturaProponente ?? "", oggettoBando ?? "", proceduraScelta ?? "",
                    importoAggiudicazione, importoLiquidato, importoExtra, importoBaseAsta, tipoAtto ?? "", fonte ?? "", DateOrNull(inizioEffettivo),
                    DateOrNull(dataUltimazione), operatorCode ?? "", notaAggiudicazione ?? "", idDetTemis == 0 ? null : (object)idDetTemis,
                    idAlbo == 0 ? null : (object)idAlbo, setIdDetTemis ? 1 : 0 };
                if (id == 0 || DbHelper.Execute(
                    "UPDATE T_MSDGARE SET messagespoolerid = @p1, CIG = @p2, CUP = @p3, StrutturaProponente = @p4, CFStrutturaProponente = @p5, OggettoBando = @p6, " +
                    "ProceduraScelta = @p7, ImportoAggiudicazione = @p8, ImportoLiquidato = @p9, ImportoExtra = @p10, ImportoBaseAsta = @p11, tipoatto = @p12, fonte = @p13, " +
                    "InizioEffettivo = @p14, DataUltimazione = @p15, OperatorCode = @p16, NotaAggiudicazione = @p17, " +
                    "id_det_temis = CASE WHEN @p20 = 1 THEN @p18 ELSE id_det_temis END, id_albo = @p19 WHERE id = @p0", values) == 0)
                {
                    id = Convert.ToInt32(DbHelper.Scalar(m_NuovoMsdId));
                    values[0] = id;
                    DbHelper.Execute(
                        "INSERT INTO T_MSDGARE (id, messagespoolerid, CIG, CUP, StrutturaProponente, CFStrutturaProponente, OggettoBando, ProceduraScelta, ImportoAggiudicazione, " +
                        "ImportoLiquidato, ImportoExtra, ImportoBaseAsta, tipoatto, fonte, InizioEffettivo, DataUltimazione, OperatorCode, NotaAggiudicazione, id_det_temis, id_albo) " +
                        "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19)", values);
                }
                return CMDCATWebService.IdResponse(id);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>Writes the EDA fields of a tender row (a DateTime.MinValue date is none).</summary>
        public CMDWSXResponse MSDGareEdaSet(int msdId, string rup, string codiceUnico, string noteEda, DateTime dataProvvedimento, DateTime dataUltimazione, string statoProcedura)
        {
            try
            {
                if (DbHelper.Execute(
                    "UPDATE T_MSDGARE SET RUP = @p1, codiceunico = @p2, noteEDA = @p3, DataProvvedimento = @p4, DataUltimazione = @p5, StatoProcedura = @p6 WHERE id = @p0",
                    msdId, rup ?? "", codiceUnico ?? "", noteEda ?? "", DateOrNull(dataProvvedimento), DateOrNull(dataUltimazione), statoProcedura ?? "") == 0)
                    throw new InvalidOperationException("Gara non trovata: " + msdId);
                return CMDCATWebService.IdResponse(msdId);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>
        /// With a card id, whether a draft (1999) made from that card is waiting (a new card, id 0,
        /// has none); with a CIG, whether the draft of its "Atti di affidamento" card (categoria
        /// 1062) is there.
        /// </summary>
        public bool isInBozze(int messageSpoolerId, string cig)
        {
            return Convert.ToInt64(DbHelper.Scalar(
                "SELECT COUNT(*) FROM CMDDATMessageSpooler WHERE TypeCode = '1999' AND (@p0 = 0 AND @p1 <> '' OR @p0 <> 0 AND FatherId = @p0) " +
                "AND (@p1 = '' OR (Categoria = '1062' AND Description LIKE '%' || @p1 || '%'))",
                messageSpoolerId, cig ?? "")) > 0;
        }

        /// <summary>Keeps the card as it is now, with who saves it again and when; id 0 adds a history row.</summary>
        public CMDWSXResponse CMDDATMessageSpoolerHistorySet(int id, string operatorCode, int messageSpoolerId, DateTime historyDate)
        {
            try
            {
                if (id == 0)
                    id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDDATMessageSpoolerHistory"));
                if (DbHelper.Execute(
                    "INSERT OR REPLACE INTO CMDDATMessageSpoolerHistory (Id, MessageSpoolerId, OperatorCode, HistoryDate, TypeCode, Categoria, Description, Subject, Body, MSDId, FatherId) " +
                    "SELECT @p0, Id, @p1, @p3, TypeCode, Categoria, Description, Subject, Body, MSDId, FatherId FROM CMDDATMessageSpooler WHERE Id = @p2",
                    id, operatorCode ?? "", messageSpoolerId, historyDate) == 0)
                    throw new InvalidOperationException("Messaggio non trovato: " + messageSpoolerId);
                return CMDCATWebService.IdResponse(id);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        public CMDWSXResponse MessageSpoolerDuplicateGet(int id, string description, string typeCode, string subject, string body, string categoria)
        {
            return m_Service.MessageSpoolerDuplicateGet(id, description, typeCode, subject, body, categoria);
        }

        public string Temis_URLSchedaGet(string pageParams, int messageSpoolerId)
        {
            return m_Service.Temis_URLSchedaGet(pageParams, messageSpoolerId);
        }

        /// <summary>Puts the new CIG in place of the old one on the tender rows and in the cards' descriptions; the answer tells how many.</summary>
        public string Temis_CIGChange(string oldCig, string newCig, string operatorCode)
        {
            if (string.IsNullOrEmpty(oldCig) || string.IsNullOrEmpty(newCig) || oldCig == newCig)
                return "CIG non modificato.";
            int gare = DbHelper.Execute("UPDATE T_MSDGARE SET CIG = @p1, OperatorCode = @p2 WHERE CIG = @p0", oldCig, newCig, operatorCode ?? "");
            int schede = DbHelper.Execute(
                "UPDATE CMDDATMessageSpooler SET Description = replace(Description, @p0, @p1), OperatorCode = @p2 WHERE instr(Description, @p0) > 0",
                oldCig, newCig, operatorCode ?? "");
            return "CIG " + oldCig + " sostituito con " + newCig + " su " + gare + " gare e " + schede + " schede.";
        }
        #endregion

        #region Partecipanti e pagamenti
        public CMDWSXResponse DettagliGet(int id, int msdId, string ragioneSociale, int identificativoFiscaleEstero, int partecipazioneInGruppo,
            int aggiudicatario, string cfPiva, string ruolo, string gruppo, int partecipante)
        {
            return m_Service.DettagliGet(id, msdId, ragioneSociale, identificativoFiscaleEstero, partecipazioneInGruppo, aggiudicatario, cfPiva, ruolo, gruppo, partecipante);
        }

        /// <summary>Inserts (id 0) or updates a participant of a tender; the answer holds its "id".</summary>
        public CMDWSXResponse DettagliSet(int id, int msdId, string ragioneSociale, int identificativoFiscaleEstero, int partecipazioneInGruppo,
            int aggiudicatario, string cfPiva, string ruolo, string gruppo, int partecipante)
        {
            try
            {
                if (id == 0)
                    id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(id),0)+1 FROM T_MSDDETTAGLI"));
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO T_MSDDETTAGLI (id, msdid, ragionesociale, cfpiva, ruolo, gruppo, identificativofiscaleestero, partecipazioneingruppo, aggiudicatario, Partecipante) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                    id, msdId, ragioneSociale ?? "", (cfPiva ?? "").Trim(), ruolo ?? "", gruppo ?? "", identificativoFiscaleEstero, partecipazioneInGruppo, aggiudicatario, partecipante);
                return CMDCATWebService.IdResponse(id);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        public CMDWSXResponse PagamentiGet(int id, int messageSpoolerId, DateTime pubblicationDate, string descrizione, string beneficiario, DateTime dataPagamento)
        {
            return m_Service.PagamentiGet(id, messageSpoolerId, pubblicationDate, descrizione, beneficiario, dataPagamento);
        }

        /// <summary>Inserts (id 0) or updates a payment; a DateTime.MinValue payment date is none. The answer holds its "id".</summary>
        public CMDWSXResponse PagamentiSet(int id, int messageSpoolerId, string descrizione, decimal importo, DateTime pubblicationDate, string operatorCode,
            string beneficiario, string tipologia, DateTime dataPagamento)
        {
            try
            {
                if (id == 0)
                    id = Convert.ToInt32(DbHelper.Scalar(m_NuovoMsdId));
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO t_pagamenti (id, MessageSpoolerId, descrizione, importo, PubblicationDate, OperatorCode, beneficiario, tipologia, datapagamento) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                    id, messageSpoolerId, descrizione ?? "", importo, pubblicationDate, operatorCode ?? "", beneficiario ?? "", tipologia ?? "", DateOrNull(dataPagamento));
                return CMDCATWebService.IdResponse(id);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }
        #endregion

        #region Dirigenti
        public CMDWSXResponse MSDDirigentiGet(int msdId, string nome, string cognome, string incarico, string compensoFisso, decimal compensoVariabile,
            decimal importiViaggio, string ammontareEmolumenti, string datiAltreCariche, DateTime dataFineIncarico, string compensiAltreCariche,
            string altriIncarichi, string compensiAltriIncarichi, int messageSpoolerId)
        {
            return m_Service.MSDDirigentiGet(msdId, nome, cognome, incarico, compensoFisso, compensoVariabile, importiViaggio, ammontareEmolumenti,
                datiAltreCariche, dataFineIncarico, compensiAltreCariche, altriIncarichi, compensiAltriIncarichi, messageSpoolerId);
        }

        /// <summary>
        /// Inserts (msdId 0) or updates an executive's card. compensoFisso and
        /// compensiAltriIncarichi come with a decimal point and are kept so; the other amounts
        /// come as the card shows them (currency, current culture) and are kept as numbers.
        /// </summary>
        public CMDWSXResponse MSDDirigentiSet(int msdId, string nome, string cognome, string incarico, string compensoFisso, decimal compensoVariabile,
            decimal importiViaggio, string ammontareEmolumenti, string datiAltreCariche, DateTime dataFineIncarico, string compensiAltreCariche,
            string altriIncarichi, string compensiAltriIncarichi, int messageSpoolerId, string operatorCode, string competenza, string notaImporto)
        {
            try
            {
                if (msdId == 0)
                    msdId = Convert.ToInt32(DbHelper.Scalar(m_NuovoMsdId));
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO T_MSDDIRIGENTI (id, messagespoolerid, Nome, Cognome, Incarico, CompensoFisso, CompensoVariabile, ImportiViaggio, AmmontareEmonumentiPubblici, " +
                    "DatiAltreCariche, DataFineIncarico, CompensiAltreCariche, altriincarichi, CompensiAltriIncarichi, competenza, NotaImporto, OperatorCode) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)",
                    msdId, messageSpoolerId, nome ?? "", cognome ?? "", incarico ?? "", (compensoFisso ?? "").Replace("€", "").Trim(), compensoVariabile, importiViaggio,
                    Importo(ammontareEmolumenti), datiAltreCariche ?? "", dataFineIncarico, Importo(compensiAltreCariche), altriIncarichi ?? "",
                    (compensiAltriIncarichi ?? "").Replace(",", "."), competenza ?? "", notaImporto ?? "", operatorCode ?? "");
                return CMDCATWebService.IdResponse(msdId);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>Moves a card into the section of that title (its type, or its real type when a draft); the answer is the text to show.</summary>
        public string CessatiSet(string messageSpoolerId, string sectionTitle)
        {
            try
            {
                DataTable node = m_Service.TreeViewGet(0, "", sectionTitle).DataSet.Tables[0];
                if (node.Rows.Count == 0)
                    return "Sezione non trovata: " + sectionTitle;
                CMDDATMessageSpooler message = new CMDDATMessageSpooler();
                int id;
                if (!int.TryParse(messageSpoolerId, out id) || !message.Load(id))
                    return "Scheda non trovata: " + messageSpoolerId;
                string typeCode = (Convert.ToInt32(node.Rows[0]["NODE_PK"]) + 1000).ToString();
                if (message.TypeCode == "1999")
                    message.Categoria = typeCode;
                else
                    message.TypeCode = typeCode;
                if (!message.Save())
                    return "Errore nello spostamento della scheda: " + message.LastError;
                return "La scheda " + message.Description + " è stata spostata in \"" + sectionTitle + "\".";
            }
            catch (Exception ex)
            {
                return "Errore nello spostamento della scheda: " + ex.Message;
            }
        }
        #endregion

        #region Report EDA
        /// <summary>
        /// The published tender cards inserted in the period whose award is below importoMassimo
        /// (false), or the cards sent to the BDNCP, which carry its link (true), with the EDA
        /// fields of their tender row.
        /// </summary>
        public CMDWSXResponse XlsEdaGet(int importoMassimo, DateTime from, DateTime to, bool bdncp)
        {
            try
            {
                return CMDWSXResponse.Of(DbHelper.GetTable(
                    "SELECT m.Id AS id, COALESCE(g.id, 0) AS msdid, COALESCE(g.CIG, trim(replace(m.Description, 'CIG:', ''))) AS CIG, " +
                    "COALESCE(g.OggettoBando, m.Subject) AS OggettoBando, g.DataProvvedimento, g.RUP, g.DataUltimazione, g.codiceunico AS Codiceunico, " +
                    "g.noteEDA AS NoteEda, g.StatoProcedura AS statoProcedura, COALESCE(g.ProceduraScelta, m.Body) AS ProceduraScelta, g.ImportoAggiudicazione " +
                    "FROM CMDDATMessageSpooler m LEFT JOIN T_MSDGARE g ON g.id = m.MSDId AND g.messagespoolerid = m.Id " +
                    "WHERE m.TypeCode NOT IN ('1999', '999', '1062') AND substr(m.InsertDate, 1, 10) BETWEEN @p1 AND @p2 " +
                    "AND EXISTS (SELECT 1 FROM CMDDATAllegati a WHERE a.AllMessageSpoolerId = m.Id AND a.AllEnuAllegatoType = 'LINK' AND a.AllDescription = 'Link BDNCP') = @p3 " +
                    "AND (@p3 = 1 OR (g.id IS NOT NULL AND g.ImportoAggiudicazione < @p0)) ORDER BY m.InsertDate, m.Id",
                    importoMassimo, from.ToString("yyyy-MM-dd"), to.ToString("yyyy-MM-dd"), bdncp ? 1 : 0));
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>
        /// Builds the EDA workbook of the period, EDA_REPORT&lt;day&gt;&lt;month&gt;&lt;year&gt;.xlsx of today,
        /// in the folder the UrlDownloadEDAXlsTemplate address points at; the answer is the text
        /// to show ("Nessun ..." when the period has no award).
        /// </summary>
        public string edaxlscreate(DateTime from, DateTime to)
        {
            try
            {
                DataTable gare = XlsEdaGet(m_SogliaEda, from, to, false).DataSet.Tables[0];
                DataTable bdncp = XlsEdaGet(m_SogliaEda, from, to, true).DataSet.Tables[0];
                if (gare.Rows.Count + bdncp.Rows.Count == 0)
                    return "Nessun affidamento nel periodo dal " + from.ToString("dd/MM/yyyy") + " al " + to.ToString("dd/MM/yyyy") + ".";

                string folder = new Uri(GetConfig("UrlDownloadEDAXlsTemplate")).LocalPath;
                Directory.CreateDirectory(folder);
                string nomeFile = "EDA_REPORT" + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year + ".xlsx";
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(Path.Combine(folder, nomeFile), SpreadsheetDocumentType.Workbook))
                {
                    WorkbookPart workbook = document.AddWorkbookPart();
                    workbook.Workbook = new Workbook();
                    WorksheetPart worksheet = workbook.AddNewPart<WorksheetPart>();
                    SheetData sheet = new SheetData();
                    worksheet.Worksheet = new Worksheet(sheet);
                    workbook.Workbook.AppendChild(new Sheets()).Append(new Sheet { Id = workbook.GetIdOfPart(worksheet), SheetId = 1, Name = "EDA" });

                    sheet.Append(EdaRow(GetConfig("StrutturaProponenete") + " - C.F. " + GetConfig("CFStrutturaProponente")));
                    sheet.Append(EdaRow("REPORT DEGLI AFFIDAMENTI/ACQUISTI DI FORNITURE E SERVIZI dal " + from.ToString("dd/MM/yyyy") + " al " + to.ToString("dd/MM/yyyy")));
                    sheet.Append(EdaRow("CIG", "Oggetto", "Procedura", "Importo aggiudicazione", "Data provvedimento", "RUP", "Data ultimazione", "Codice unico", "Note", "Stato procedura"));
                    foreach (DataTable table in new[] { gare, bdncp })
                        foreach (DataRow row in table.Rows)
                        {
                            sheet.Append(EdaRow(row["CIG"], row["OggettoBando"], row["ProceduraScelta"],
                                row["ImportoAggiudicazione"] == DBNull.Value ? (object)"" : Convert.ToDecimal(row["ImportoAggiudicazione"]),
                                EdaDate(row["DataProvvedimento"]), row["RUP"], EdaDate(row["DataUltimazione"]), row["Codiceunico"], row["NoteEda"],
                                table == bdncp ? "inoltrato su BDNCP" : row["statoProcedura"]));
                        }
                }
                return "Report EDA " + nomeFile + " creato con " + (gare.Rows.Count + bdncp.Rows.Count) + " affidamenti.";
            }
            catch (Exception ex)
            {
                return "Errore nella creazione del report EDA: " + ex.Message;
            }
        }

        /// <summary>A row of the EDA sheet: a number cell for an amount, a text cell for anything else (empty for DBNull).</summary>
        private static Row EdaRow(params object[] values)
        {
            Row row = new Row();
            foreach (object value in values)
                if (value is decimal)
                    row.Append(new Cell { DataType = CellValues.Number, CellValue = new CellValue(((decimal)value).ToString(CultureInfo.InvariantCulture)) });
                else
                    row.Append(new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(Convert.ToString(value))) });
            return row;
        }

        private static string EdaDate(object value)
        {
            return value == DBNull.Value ? "" : Convert.ToDateTime(value).ToString("dd/MM/yyyy");
        }
        #endregion

        /// <summary>A date for the database: null (none) for DateTime.MinValue.</summary>
        private static object DateOrNull(DateTime value)
        {
            return value == DateTime.MinValue ? null : (object)value;
        }

        /// <summary>An amount as the card shows it ("1.234,50 €" in Italian): empty is 0.</summary>
        private static decimal Importo(string text)
        {
            text = (text ?? "").Replace("€", "").Trim();
            return text == "" ? 0 : decimal.Parse(text, NumberStyles.Currency, CultureInfo.CurrentCulture);
        }
    }
}
