/*
 * Wraps each site-content query in a static method that returns a DataTable from
 * DbHelper.GetTable, with arguments bound in order as @p0, @p1 and so on. Most filters follow one
 * convention: 0, "" or DateTime.MinValue switches a filter off through an "(@pN = empty OR …)"
 * clause, and null strings are turned into "" before binding. Day turns dates into yyyy-MM-dd
 * text, which is compared with the first ten characters of the stored date, so both bounds cover
 * whole days. Expiry filters take DateTime.Now as an extra argument after the caller's values.
 * GetEnum is the one query whose SQL text includes a caller's value, so it checks that value
 * first.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using PDTLibrary.Data;

namespace PDTLibrary.Model
{
    /// <summary>
    /// The queries of the site content: messages and their types, first-page messages, the file
    /// archive, PEC requests, section grants and look-up lists.
    /// </summary>
    public static partial class CMDCommon
    {
        #region Messaggi
        /// <summary>
        /// The messages that match every filter given (0, "" and DateTime.MinValue mean any).
        /// description matches the subject or the description; cig matches the description (where
        /// a tender keeps its CIG); insertFrom/insertTo and expireFrom/expireTo bound the days;
        /// showExpired 1 leaves out the messages whose expiry has passed.
        /// </summary>
        public static DataTable MessageSpoolerGet(int id, string description, int userCode, string userTypeCode, int ancId,
            string typeCode, string cig, string body, string pictureName, DateTime insertFrom, DateTime insertTo,
            DateTime expireFrom, DateTime expireTo, int showExpired, string author, string categoria, int msdId, string operatorCode)
        {
            // The nineteen arguments map to @p0 to @p18 in order, with DateTime.Now last as @p18
            // for the expiry test. Both description and cig search m.Description. With showExpired
            // 1, a message is kept when it has no expiry, when its expiry text sorts before "1900"
            // (for example a 0001-01-01 placeholder), or when its expiry is still in the future.
            // For example, insertFrom 2024-03-05 10:00 becomes "2024-03-05" and keeps every
            // message inserted on or after that day.
            return DbHelper.GetTable(
                "SELECT m.Id, m.Description, m.UserCode, m.UserTypeCode, m.AncId, m.TypeCode, m.Subject, m.Body, m.PictureName, m.InsertDate, m.ExpireDate, " +
                "m.Author, m.Categoria, m.MSDId, m.OperatorCode, m.FatherId, m.CaricamentoDate, " +
                "COALESCE(t.Caption, m.TypeCode) AS MessageTypeDescription, m.OperatorCode AS UserDescription, m.UserTypeCode AS UserTypeDescription " +
                "FROM CMDDATMessageSpooler m LEFT JOIN CMDENUMessageType t ON t.Code = CAST(m.TypeCode AS INT) " +
                "WHERE (@p0 = 0 OR m.Id = @p0) AND (@p1 = '' OR m.Subject LIKE '%' || @p1 || '%' OR m.Description LIKE '%' || @p1 || '%') " +
                "AND (@p2 = 0 OR m.UserCode = @p2) AND (@p3 = '' OR m.UserTypeCode = @p3) AND (@p4 = 0 OR m.AncId = @p4) " +
                "AND (@p5 = '' OR m.TypeCode = @p5) AND (@p6 = '' OR m.Description LIKE '%' || @p6 || '%') " +
                "AND (@p7 = '' OR m.Body LIKE '%' || @p7 || '%') AND (@p8 = '' OR m.PictureName LIKE '%' || @p8 || '%') " +
                "AND (@p9 = '' OR substr(m.InsertDate, 1, 10) >= @p9) AND (@p10 = '' OR substr(m.InsertDate, 1, 10) <= @p10) " +
                "AND (@p11 = '' OR substr(m.ExpireDate, 1, 10) >= @p11) AND (@p12 = '' OR substr(m.ExpireDate, 1, 10) <= @p12) " +
                "AND (@p13 = 0 OR m.ExpireDate IS NULL OR CAST(m.ExpireDate AS TEXT) < '1900' OR m.ExpireDate >= @p18) " +
                "AND (@p14 = '' OR m.Author LIKE '%' || @p14 || '%') AND (@p15 = '' OR m.Categoria = @p15) AND (@p16 = 0 OR m.MSDId = @p16) " +
                "AND (@p17 = '' OR m.OperatorCode = @p17) ORDER BY m.InsertDate DESC, m.Id DESC",
                id, description ?? "", userCode, userTypeCode ?? "", ancId, typeCode ?? "", cig ?? "", body ?? "", pictureName ?? "",
                Day(insertFrom), Day(insertTo), Day(expireFrom), Day(expireTo), showExpired, author ?? "", categoria ?? "", msdId,
                operatorCode ?? "", DateTime.Now);
        }

        /// <summary>The message types (Code, Caption, Description); code "" means all.</summary>
        public static DataTable MessageTypeGet(string code, string caption, string description)
        {
            // Code is an integer here while the spooler keeps TypeCode as text, so a non-empty
            // code is cast to INT before the comparison; MessageSpoolerGet makes the same join
            // with the opposite cast.
            return DbHelper.GetTable(
                "SELECT Code, Caption, Description FROM CMDENUMessageType WHERE (@p0 = '' OR Code = CAST(@p0 AS INT)) " +
                "AND (@p1 = '' OR Caption LIKE '%' || @p1 || '%') AND (@p2 = '' OR Description LIKE '%' || @p2 || '%') ORDER BY Code",
                code ?? "", caption ?? "", description ?? "");
        }

        /// <summary>The first-page messages; onlyActive 1 leaves out those whose message has expired.</summary>
        public static DataTable FirstMessageGet(int id, int messageSpoolerId, int visualizationType, int onlyActive)
        {
            // A first message whose spooler row is gone has a null m.ExpireDate through the LEFT
            // JOIN, so it still counts as active. The current time is bound as @p4.
            return DbHelper.GetTable(
                "SELECT f.Id, f.MessageImage, f.MessageSpoolerId, f.VisualizationType FROM CMDFirstMessage f LEFT JOIN CMDDATMessageSpooler m ON m.Id = f.MessageSpoolerId " +
                "WHERE (@p0 = 0 OR f.Id = @p0) AND (@p1 = 0 OR f.MessageSpoolerId = @p1) AND (@p2 = 0 OR f.VisualizationType = @p2) " +
                "AND (@p3 = 0 OR m.ExpireDate IS NULL OR CAST(m.ExpireDate AS TEXT) < '1900' OR m.ExpireDate >= @p4) ORDER BY f.Id DESC",
                id, messageSpoolerId, visualizationType, onlyActive, DateTime.Now);
        }

        /// <summary>The grant of the operator on a section: Grant_node true lets him change its records.</summary>
        public static DataTable TreeviewGrantGet(string userName, int node)
        {
            // Both UserName and Node must match exactly; an operator with no grant row gets an
            // empty table, not an error.
            return DbHelper.GetTable("SELECT UserName, Node, Grant_node FROM CMDDATTreeviewGrant WHERE UserName = @p0 AND Node = @p1", userName, node);
        }

        /// <summary>
        /// Deletes the detail row (MSDId) of a record: its tender row, executive's card or
        /// payment, whose ids are one series.
        /// </summary>
        public static bool msdDelete(int msdId)
        {
            // The + operator is not short-circuiting, so all three deletes always run and the sum
            // is the total of rows removed. For example, id 42 present only in t_pagamenti gives 0
            // + 0 + 1 > 0, so the result is true; it is false only when no table had that id.
            return DbHelper.Execute("DELETE FROM T_MSDGARE WHERE id = @p0", msdId) + DbHelper.Execute("DELETE FROM T_MSDDIRIGENTI WHERE id = @p0", msdId)
                + DbHelper.Execute("DELETE FROM t_pagamenti WHERE id = @p0", msdId) > 0;
        }
        #endregion

        #region File
        /// <summary>The kinds of file (Id = ENUFileType value, Caption, Description).</summary>
        public static DataTable FileTypeGet(string id, string caption, string description, int isPublic, string extra)
        {
            // Id is matched after casting the text argument to INT, so "" lists every kind of
            // file.
            return DbHelper.GetTable(
                "SELECT Id, Caption, Description FROM CMDENUFileType WHERE (@p0 = '' OR Id = CAST(@p0 AS INT)) " +
                "AND (@p1 = '' OR Caption LIKE '%' || @p1 || '%') AND (@p2 = '' OR Description LIKE '%' || @p2 || '%') ORDER BY Id",
                id ?? "", caption ?? "", description ?? "");
        }

        /// <summary>The files of the archive; fileType and itemId 0 and isPublic -1 mean any.</summary>
        public static DataTable CMDFileGet(int id, string filePath, int fileType, string name, string description,
            DateTime referenceFrom, DateTime referenceTo, int isPublic, int itemId, string author, string subject)
        {
            // isPublic uses "< 0" instead of "= 0" to mean any, so 0 still selects the non-public
            // files. referenceFrom and referenceTo are whole-day bounds through Day.
            return DbHelper.GetTable(
                "SELECT Id, FilePath, FileType, Name, Description, ReferenceDate, IsPublic, ItemId, Author, Subject FROM CMDFile " +
                "WHERE (@p0 = 0 OR Id = @p0) AND (@p1 = '' OR FilePath LIKE '%' || @p1 || '%') AND (@p2 = 0 OR FileType = @p2) " +
                "AND (@p3 = '' OR Name LIKE '%' || @p3 || '%') AND (@p4 = '' OR Description LIKE '%' || @p4 || '%') " +
                "AND (@p5 = '' OR substr(ReferenceDate, 1, 10) >= @p5) AND (@p6 = '' OR substr(ReferenceDate, 1, 10) <= @p6) " +
                "AND (@p7 < 0 OR IsPublic = @p7) AND (@p8 = 0 OR ItemId = @p8) AND (@p9 = '' OR Author LIKE '%' || @p9 || '%') " +
                "AND (@p10 = '' OR Subject LIKE '%' || @p10 || '%') ORDER BY Id DESC",
                id, filePath ?? "", fileType, name ?? "", description ?? "", Day(referenceFrom), Day(referenceTo), isPublic, itemId, author ?? "", subject ?? "");
        }
        #endregion

        #region PEC
        /// <summary>The PEC requests; texts match from their start, requestStatusId 0 means any.</summary>
        public static DataTable CMDDATUserPECRequestGet(int id, int userId, string nome, string cognome, string codiceFiscale,
            string ragioneSociale, string partitaIVA, string indirizzo, string comune, string provincia, string cap, string email,
            string telefono, string casellaEmailPEC, string dominioCasellaPEC, string passwordCasellaPEC, int requestStatusId)
        {
            // Every text filter is applied even when it is empty, because "" becomes LIKE '%'. A
            // value such as "Ros" matches "Rossi" but not "De Rossi". Results are sorted by
            // surname and then name.
            return DbHelper.GetTable(
                "SELECT r.Id, r.UserId, r.Nome, r.Cognome, r.CodiceFiscale, r.RagioneSociale, r.PartitaIVA, r.Indirizzo, r.Comune, r.Provincia, r.CAP, " +
                "r.Email, r.Telefono, r.CasellaEmailPEC, r.DominioCasellaPEC, r.PasswordCasellaPEC, r.RequestStatusId, s.Caption AS RequestStatus " +
                "FROM CMDDATUserPECRequest r LEFT JOIN CMDENUPecRequestStatus s ON s.Id = r.RequestStatusId " +
                "WHERE (@p0 = 0 OR r.Id = @p0) AND (@p1 = 0 OR r.UserId = @p1) AND r.Nome LIKE @p2 || '%' AND r.Cognome LIKE @p3 || '%' " +
                "AND r.CodiceFiscale LIKE @p4 || '%' AND r.RagioneSociale LIKE @p5 || '%' AND r.PartitaIVA LIKE @p6 || '%' AND r.Indirizzo LIKE @p7 || '%' " +
                "AND r.Comune LIKE @p8 || '%' AND r.Provincia LIKE @p9 || '%' AND r.CAP LIKE @p10 || '%' AND r.Email LIKE @p11 || '%' " +
                "AND r.Telefono LIKE @p12 || '%' AND r.CasellaEmailPEC LIKE @p13 || '%' AND r.DominioCasellaPEC LIKE @p14 || '%' " +
                "AND r.PasswordCasellaPEC LIKE @p15 || '%' AND (@p16 = 0 OR r.RequestStatusId = @p16) ORDER BY r.Cognome, r.Nome",
                id, userId, nome ?? "", cognome ?? "", codiceFiscale ?? "", ragioneSociale ?? "", partitaIVA ?? "", indirizzo ?? "", comune ?? "",
                provincia ?? "", cap ?? "", email ?? "", telefono ?? "", casellaEmailPEC ?? "", dominioCasellaPEC ?? "", passwordCasellaPEC ?? "", requestStatusId);
        }
        #endregion

        #region Liste
        /// <summary>The items (Id, Caption, Description) of the look-up list kept in the table of that name.</summary>
        public static DataTable GetEnum(string enumName)
        {
            // A table name cannot be bound as a parameter, so the name is checked here instead: it
            // must be CMDENU followed only by letters, digits or underscores. A null name is
            // tested as "" and fails, which throws ArgumentException before any query runs.
            if (!Regex.IsMatch(enumName ?? "", "^CMDENU[A-Za-z0-9_]+$"))
                throw new ArgumentException("Lista sconosciuta: " + enumName);
            // The name has passed the pattern check, so it is concatenated straight into the FROM
            // clause. A table without Id, Caption and Description columns fails inside the query.
            return DbHelper.GetTable("SELECT Id, Caption, Description FROM " + enumName + " ORDER BY Id");
        }
        #endregion

        /// <summary>The day as yyyy-MM-dd, or "" for DateTime.MinValue (no filter).</summary>
        internal static string Day(DateTime value)
        {
            // For example, 2024-03-05 14:30 becomes "2024-03-05"; the time part is dropped, so a
            // "to" bound includes the whole of that day. DateTime.MinValue becomes "", which every
            // caller's query reads as no filter.
            return value == DateTime.MinValue ? string.Empty : value.ToString("yyyy-MM-dd");
        }
    }
}
