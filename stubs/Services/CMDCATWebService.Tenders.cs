// Stand-in for the tender methods of the remote catalogue web service (PDTLibrary.PDTWS, a SOAP
// proxy in the original program): the tender rows (T_MSDGARE), their participants and payments,
// the executives' cards, the duplicate search, the tender office's mail (queued in
// CMDDATMailBox), the public copy of the ANAC file and the import of the e-Temis acts, all on
// the local SQLite database and the spool folder (AttachmentSpoolRoot).
using System;
using System.Data;
using PDTLibrary.Data;
using PDTLibrary.Model;

namespace PDTLibrary.PDTWS
{
    public partial class CMDCATWebService
    {
        #region Gare
        /// <summary>
        /// The tender rows with their EDA fields; 0, "" and DateTime.MinValue mean any (an id of
        /// -1 matches none).
        /// </summary>
        public CMDWSXResponse MSDGareGet(int msdId, int messageSpoolerId, string cig, string cup, string strutturaProponente, string cfStrutturaProponente,
            string oggettoBando, string proceduraScelta, decimal importoAggiudicazione, decimal importoLiquidato, string tipoAtto, string fonte,
            DateTime inizioEffettivo, DateTime dataUltimazione)
        {
            try
            {
                return CMDWSXResponse.Of(DbHelper.GetTable(
                    "SELECT id, messagespoolerid, CIG, CUP, StrutturaProponente, CFStrutturaProponente, OggettoBando, ProceduraScelta, ImportoAggiudicazione, ImportoLiquidato, " +
                    "ImportoExtra, ImportoBaseAsta, tipoatto, fonte, InizioEffettivo, DataUltimazione, OperatorCode, NotaAggiudicazione, id_det_temis, id_albo, " +
                    "RUP, codiceunico, noteEDA, DataProvvedimento, StatoProcedura FROM T_MSDGARE " +
                    "WHERE (@p0 = 0 OR id = @p0) AND (@p1 = 0 OR messagespoolerid = @p1) AND (@p2 = '' OR CIG = @p2) AND (@p3 = '' OR CUP = @p3) " +
                    "AND (@p4 = '' OR StrutturaProponente LIKE '%' || @p4 || '%') AND (@p5 = '' OR CFStrutturaProponente = @p5) " +
                    "AND (@p6 = '' OR OggettoBando LIKE '%' || @p6 || '%') AND (@p7 = '' OR ProceduraScelta = @p7) " +
                    "AND (@p8 = 0 OR ImportoAggiudicazione = @p8) AND (@p9 = 0 OR ImportoLiquidato = @p9) AND (@p10 = '' OR tipoatto = @p10) " +
                    "AND (@p11 = '' OR fonte = @p11) AND (@p12 = '' OR substr(InizioEffettivo, 1, 10) = @p12) AND (@p13 = '' OR substr(DataUltimazione, 1, 10) = @p13) ORDER BY id",
                    msdId, messageSpoolerId, cig ?? "", cup ?? "", strutturaProponente ?? "", cfStrutturaProponente ?? "", oggettoBando ?? "", proceduraScelta ?? "",
                    (double)importoAggiudicazione, (double)importoLiquidato, tipoAtto ?? "", fonte ?? "", CMDCommon.Day(inizioEffettivo), CMDCommon.Day(dataUltimazione)));
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>
        /// The participants of a tender (msdId) in the order they were entered: id, msdid and the
        /// company first; id 0, "" and -1 mean any.
        /// </summary>
        public CMDWSXResponse DettagliGet(int id, int msdId, string ragioneSociale, int identificativoFiscaleEstero, int partecipazioneInGruppo,
            int aggiudicatario, string cfPiva, string ruolo, string gruppo, int partecipante)
        {
            try
            {
                return CMDWSXResponse.Of(DbHelper.GetTable(
                    "SELECT id, msdid, ragionesociale, cfpiva, ruolo, gruppo, identificativofiscaleestero, partecipazioneingruppo, aggiudicatario, Partecipante FROM T_MSDDETTAGLI " +
                    "WHERE (@p0 = 0 OR id = @p0) AND msdid = @p1 AND (@p2 = '' OR ragionesociale LIKE '%' || @p2 || '%') " +
                    "AND (@p3 < 0 OR identificativofiscaleestero = @p3) AND (@p4 < 0 OR partecipazioneingruppo = @p4) AND (@p5 < 0 OR aggiudicatario = @p5) " +
                    "AND (@p6 = '' OR cfpiva = @p6) AND (@p7 = '' OR ruolo = @p7) AND (@p8 = '' OR gruppo = @p8) AND (@p9 < 0 OR Partecipante = @p9) ORDER BY id",
                    id, msdId, ragioneSociale ?? "", identificativoFiscaleEstero, partecipazioneInGruppo, aggiudicatario, cfPiva ?? "", ruolo ?? "", gruppo ?? "", partecipante));
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>The payments of CMDCommon.PagamentiGet.</summary>
        public CMDWSXResponse PagamentiGet(int id, int messageSpoolerId, DateTime pubblicationDate, string descrizione, string beneficiario, DateTime dataPagamento)
        {
            try
            {
                CMDWSXResponse response = new CMDWSXResponse();
                response.DataSet = CMDCommon.PagamentiGet(id, messageSpoolerId, pubblicationDate, descrizione, beneficiario, dataPagamento).DataSet;
                return response;
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>
        /// The cards with the same description (a CIG matches "CIG:" + CIG too), leaving out the
        /// card id; the other texts narrow the search when given.
        /// </summary>
        public CMDWSXResponse MessageSpoolerDuplicateGet(int id, string description, string typeCode, string subject, string body, string categoria)
        {
            try
            {
                return CMDWSXResponse.Of(DbHelper.GetTable(
                    "SELECT Id AS id, TypeCode, Description, Subject, Categoria, MSDId, InsertDate FROM CMDDATMessageSpooler " +
                    "WHERE Id <> @p0 AND Description LIKE '%' || @p1 || '%' AND (@p2 = '' OR TypeCode = @p2) AND (@p3 = '' OR Subject LIKE '%' || @p3 || '%') " +
                    "AND (@p4 = '' OR Body LIKE '%' || @p4 || '%') AND (@p5 = '' OR Categoria = @p5) ORDER BY Id",
                    id, description ?? "", typeCode ?? "", subject ?? "", body ?? "", categoria ?? ""));
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>The address of a card's page on the site (NewsPageAndParams), with the page parameters given.</summary>
        public string Temis_URLSchedaGet(string pageParams, int messageSpoolerId)
        {
            return string.Format(GetConfig("NewsPageAndParams"), messageSpoolerId, pageParams ?? "");
        }

        /// <summary>
        /// Queues the mail that tells the tender office (MailUfficioGare) that the tender of this
        /// CIG is published; the answer is the text to show.
        /// </summary>
        public string send_email_for(string cig)
        {
            DataTable gare = MSDGareGet(0, 0, cig, "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0];
            if (gare.Rows.Count == 0)
                return "Nessuna gara trovata con CIG " + cig + ".";
            DataRow gara = gare.Rows[gare.Rows.Count - 1];
            string to = GetConfig("MailUfficioGare");
            string body = string.Format("<p>È stata pubblicata la scheda della gara CIG {0}.</p><p>Oggetto: {1}<br/>Procedura: {2}<br/>Importo di aggiudicazione: {3:c2}</p><p><a href=\"{4}\">{4}</a></p>",
                cig, gara["OggettoBando"], gara["ProceduraScelta"], gara["ImportoAggiudicazione"], Temis_URLSchedaGet("", (int)gara["messagespoolerid"]));
            CMDWSXResponse queued = MailQueue(0, "", to, "", "", "Pubblicazione gara CIG " + cig, body, "", "", 0, true, false, null, "");
            if (queued.ErrorCode != 0)
                return "Invio e-mail non riuscito: " + queued.ErrorDescription;
            return "E-mail di pubblicazione del CIG " + cig + " inviata a " + to + ".";
        }
        #endregion

        #region Dirigenti
        /// <summary>The executives' cards; 0, "" and DateTime.MinValue mean any.</summary>
        public CMDWSXResponse MSDDirigentiGet(int msdId, string nome, string cognome, string incarico, string compensoFisso, decimal compensoVariabile,
            decimal importiViaggio, string ammontareEmolumenti, string datiAltreCariche, DateTime dataFineIncarico, string compensiAltreCariche,
            string altriIncarichi, string compensiAltriIncarichi, int messageSpoolerId)
        {
            try
            {
                return CMDWSXResponse.Of(DbHelper.GetTable(
                    "SELECT id, messagespoolerid, Nome, Cognome, Incarico, CompensoFisso, CompensoVariabile, ImportiViaggio, AmmontareEmonumentiPubblici, DatiAltreCariche, " +
                    "DataFineIncarico, CompensiAltreCariche, altriincarichi, CompensiAltriIncarichi, competenza, NotaImporto, OperatorCode FROM T_MSDDIRIGENTI " +
                    "WHERE (@p0 = 0 OR id = @p0) AND (@p1 = '' OR Nome LIKE '%' || @p1 || '%') AND (@p2 = '' OR Cognome LIKE '%' || @p2 || '%') " +
                    "AND (@p3 = '' OR Incarico LIKE '%' || @p3 || '%') AND (@p4 = '' OR CompensoFisso = @p4) AND (@p5 = 0 OR CompensoVariabile = @p5) " +
                    "AND (@p6 = 0 OR ImportiViaggio = @p6) AND (@p7 = '' OR AmmontareEmonumentiPubblici = @p7) AND (@p8 = '' OR DatiAltreCariche LIKE '%' || @p8 || '%') " +
                    "AND (@p9 = '' OR substr(DataFineIncarico, 1, 10) = @p9) AND (@p10 = '' OR CompensiAltreCariche = @p10) " +
                    "AND (@p11 = '' OR altriincarichi LIKE '%' || @p11 || '%') AND (@p12 = '' OR CompensiAltriIncarichi = @p12) AND (@p13 = 0 OR messagespoolerid = @p13) ORDER BY id",
                    msdId, nome ?? "", cognome ?? "", incarico ?? "", compensoFisso ?? "", (double)compensoVariabile, (double)importiViaggio, ammontareEmolumenti ?? "",
                    datiAltreCariche ?? "", CMDCommon.Day(dataFineIncarico), compensiAltreCariche ?? "", altriIncarichi ?? "", compensiAltriIncarichi ?? "", messageSpoolerId));
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }
        #endregion

        #region ANAC e e-Temis
        /// <summary>The public copy of the ANAC file: AttachmentSpoolRoot\anac\pubblicazione\folder\fileName.</summary>
        public CMDWSXResponse AnacAttachmentSet(string fileName, string folder, byte[] content)
        {
            return AttachmentSet(fileName, "anac\\pubblicazione" + (string.IsNullOrEmpty(folder) ? "" : "\\" + folder), content);
        }

        /// <summary>
        /// Takes the acts of e-Temis (one row each: CIG, Determina, dataDet, OGGETTO, PIVA,
        /// Fornitore, amounts, dates, Procedura, Id_Det_Temis, tipoAtto, exCig): each becomes or
        /// updates the card of its section (Affidamenti Diretti or Procedure di Gara) with its
        /// tender row, its winner and the act's file; the answer tells how many.
        /// </summary>
        public string TemisGareSet(DataTable gare, byte[] attachment, string fileName, string operatorCode)
        {
            int count = 0;
            try
            {
                using (SecureWS ws = new SecureWS())
                {
                    foreach (DataRow row in gare.Rows)
                    {
                        int idDetTemis = Convert.ToInt32(row["Id_Det_Temis"]);
                        string cig = row["CIG"].ToString().Trim().ToUpper();
                        if (row["exCig"].ToString() != "")
                            ws.Temis_CIGChange(row["exCig"].ToString(), cig, operatorCode);

                        CMDDATMessageSpooler message = new CMDDATMessageSpooler();
                        DataTable gara = DbHelper.GetTable("SELECT id, messagespoolerid FROM T_MSDGARE WHERE id_det_temis = @p0", idDetTemis);
                        if (gara.Rows.Count > 0)
                            message.Load((int)gara.Rows[0]["messagespoolerid"]);
                        if (message.Id == 0)
                        {
                            string section = row["Procedura"].ToString().ToUpper().Contains("AFFIDAMENTO DIRETTO") ? "Affidamenti Diretti" : "Procedure di Gara";
                            message.TypeCode = (Convert.ToInt32(TreeViewGet(0, "", section).DataSet.Tables[0].Rows[0]["NODE_PK"]) + 1000).ToString();
                        }
                        DateTime dataDet = Convert.ToDateTime(row["dataDet"]);
                        message.Description = cig;
                        message.Subject = row["OGGETTO"].ToString();
                        message.Body = row["Procedura"].ToString();
                        message.InsertDate = dataDet;
                        message.CaricamentoDate = DateTime.Now;
                        message.ExpireDate = row["datafine"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datafine"]);
                        message.OperatorCode = operatorCode;
                        if (!message.Save())
                            throw new InvalidOperationException(message.LastError);

                        CMDWSXResponse saved = ws.MSDGareSet(gara.Rows.Count > 0 ? (int)gara.Rows[0]["id"] : 0, message.Id, cig, "", GetConfig("StrutturaProponenete"),
                            GetConfig("CFStrutturaProponente"), message.Subject, message.Body, Convert.ToDecimal(row["importoaggiudicato"]), Convert.ToDecimal(row["importoliquidato"]),
                            row["tipoAtto"].ToString(), "e-Temis", row["datainizio"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["datainizio"]),
                            message.ExpireDate, operatorCode, 0, row["Determina"].ToString(), idDetTemis, 0, 0);
                        if (saved.ErrorCode != 0)
                            throw new InvalidOperationException(saved.ErrorDescription);
                        message.MSDId = (int)saved.DataSet.Tables[0].Rows[0]["id"];
                        message.Save();

                        if (DettagliGet(0, message.MSDId, "", -1, -1, 1, row["PIVA"].ToString(), "", "", -1).DataSet.Tables[0].Rows.Count == 0)
                            ws.DettagliSet(0, message.MSDId, row["Fornitore"].ToString(), 0, 0, 1, row["PIVA"].ToString(), "", "", 1);
                        if (attachment != null)
                        {
                            string path = idDetTemis + "_" + fileName;
                            AttachmentSet(path, "", attachment);
                            if (AllegatiGet(0, message.Id, message.MSDId, "", "", path, DateTime.MinValue).DataSet.Tables[0].Rows.Count == 0)
                                AllegatiSet(0, message.Id, message.MSDId, "FILE", "Determina " + row["Determina"], path, dataDet, operatorCode);
                        }
                        count++;
                    }
                }
                return count + " schede e-Temis registrate.";
            }
            catch (Exception ex)
            {
                return "Errore dopo " + count + " schede e-Temis: " + ex.Message;
            }
        }

        /// <summary>Removes the card of an e-Temis act (its id_det_temis) with its tender row, participants and attachments.</summary>
        public CMDWSXResponse TemisGareDelete(int idDetTemis)
        {
            try
            {
                foreach (DataRow gara in DbHelper.GetTable("SELECT id, messagespoolerid FROM T_MSDGARE WHERE id_det_temis = @p0", idDetTemis).Rows)
                {
                    DbHelper.Execute("DELETE FROM CMDDATAllegati WHERE AllMessageSpoolerId = @p0", gara["messagespoolerid"]);
                    DbHelper.Execute("DELETE FROM T_MSDDETTAGLI WHERE msdid = @p0", gara["id"]);
                    DbHelper.Execute("DELETE FROM CMDDATMessageSpooler WHERE Id = @p0", gara["messagespoolerid"]);
                    DbHelper.Execute("DELETE FROM T_MSDGARE WHERE id = @p0", gara["id"]);
                }
                return new CMDWSXResponse();
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }
        #endregion
    }
}
