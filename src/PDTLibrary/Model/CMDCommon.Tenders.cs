using System;
using System.Data;
using PDTLibrary.Data;

namespace PDTLibrary.Model
{
    /// <summary>
    /// The queries of the tenders: their payments, the procedures of the combo boxes, the lots of
    /// the yearly ANAC file and the yearly summary of the procedures.
    /// </summary>
    public static partial class CMDCommon
    {
        #region Gare
        /// <summary>
        /// The payments of a tender or of a payment card (messageSpoolerId), newest first, in a
        /// table that belongs to a DataSet; id 0, "" and DateTime.MinValue mean any.
        /// </summary>
        public static DataTable PagamentiGet(int id, int messageSpoolerId, DateTime pubblicationDate, string descrizione, string beneficiario, DateTime dataPagamento)
        {
            DataTable table = DbHelper.GetTable(
                "SELECT id, MessageSpoolerId, descrizione, importo, PubblicationDate, OperatorCode, beneficiario, tipologia, datapagamento FROM t_pagamenti " +
                "WHERE (@p0 = 0 OR id = @p0) AND MessageSpoolerId = @p1 AND (@p2 = '' OR substr(PubblicationDate, 1, 10) = @p2) " +
                "AND (@p3 = '' OR descrizione LIKE '%' || @p3 || '%') AND (@p4 = '' OR beneficiario LIKE '%' || @p4 || '%') " +
                "AND (@p5 = '' OR substr(datapagamento, 1, 10) = @p5) ORDER BY id DESC",
                id, messageSpoolerId, Day(pubblicationDate), descrizione ?? "", beneficiario ?? "", Day(dataPagamento));
            new DataSet().Tables.Add(table);
            return table;
        }

        /// <summary>
        /// The items (Id, comboid, Descrizione) of a look-up list named by table and field;
        /// descrizione, when given, picks the item of that text whatever its case.
        /// </summary>
        public static DataTable EnuComboTypeGet(int id, string tabella, string campo, string descrizione)
        {
            return DbHelper.GetTable(
                "SELECT Id, comboid, Descrizione, Tabella, Campo FROM T_ENUCOMBOTYPE WHERE (@p0 = 0 OR Id = @p0) AND (@p1 = '' OR Tabella = @p1) " +
                "AND (@p2 = '' OR Campo = @p2) AND (@p3 = '' OR upper(Descrizione) = upper(@p3)) ORDER BY Id",
                id, tabella ?? "", campo ?? "", descrizione ?? "");
        }

        /// <summary>
        /// The lots of a year for the ANAC file: the published tender cards with their tender
        /// row, oldest first, so the last row is the latest publication.
        /// </summary>
        public static DataTable AnacGet(string anno)
        {
            return DbHelper.GetTable(
                "SELECT m.Id AS id, m.InsertDate AS insertdate, g.CIG AS cig, g.ImportoAggiudicazione AS importoAggiudicazione, g.ProceduraScelta AS procedurascelta, " +
                "g.CFStrutturaProponente AS cfstrutturaproponente, g.StrutturaProponente AS strutturaproponente, g.OggettoBando AS oggettobando, g.id AS msdid, " +
                "g.InizioEffettivo AS inizioeffettivo, g.DataUltimazione AS dataUltimazione, g.ImportoLiquidato AS importoliquidato " +
                "FROM CMDDATMessageSpooler m JOIN T_MSDGARE g ON g.id = m.MSDId AND g.messagespoolerid = m.Id " +
                "WHERE m.TypeCode NOT IN ('1999', '999', '1062') AND substr(m.InsertDate, 1, 4) = @p0 ORDER BY m.InsertDate, m.Id",
                (anno ?? "").Trim());
        }

        /// <summary>
        /// The published cards of a year under a section (type parentNode) and its subsections,
        /// oldest first, each with the address of its link (the BDNCP one first).
        /// </summary>
        public static DataTable RiepilogoGet(string anno, int parentNode)
        {
            return DbHelper.GetTable(
                "WITH RECURSIVE nodi(pk) AS (SELECT CAST(@p1 - 1000 AS TEXT) UNION SELECT t.NODE_PK FROM A_TREVIEW t JOIN nodi n ON t.PARENT_PK = n.pk) " +
                "SELECT m.Id, m.Description, m.Subject, m.Body, m.TypeCode, m.InsertDate, " +
                "COALESCE((SELECT a.AllPath FROM CMDDATAllegati a WHERE a.AllMessageSpoolerId = m.Id AND a.AllEnuAllegatoType = 'LINK' " +
                "ORDER BY a.AllDescription = 'Link BDNCP' DESC, a.Id LIMIT 1), '') AS AllPath " +
                "FROM CMDDATMessageSpooler m WHERE m.TypeCode IN (SELECT CAST(CAST(pk AS INT) + 1000 AS TEXT) FROM nodi) " +
                "AND substr(m.InsertDate, 1, 4) = @p0 ORDER BY m.InsertDate, m.Id",
                (anno ?? "").Trim(), parentNode);
        }
        #endregion
    }
}
