/*
 * Holds one site card in memory and moves it to and from a CMDDATMessageSpooler row. Load fills
 * the properties from the row, turning database nulls into "", 0 or DateTime.MinValue; Save
 * inserts or updates from the properties; Delete removes a row by id. Exceptions are caught, their
 * message goes into LastError, and the method returns false. New ids come from the counter in
 * CMDDATMessageSpoolerIdentity rather than from the card table. ShowExpired is neither read by
 * Load nor written by Save.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// Una scheda del sito (notizia, gara, atto, report ...): una riga di CMDDATMessageSpooler.
    /// TypeCode is the section id + 1000 ("1999" for a draft, whose real type is in Categoria).
    /// </summary>
    public class CMDDATMessageSpooler : CMDBaseId
    {
        #region Tipi
        /// <summary>The message categories the browser opens with; the value is the TypeCode.</summary>
        public enum MessageType
        {
            /// <summary>
            /// Under the rule that TypeCode is the section id + 1000, this is the code of section
            /// 10; TypeCode is a string, so compare it with this value's digits as text.
            /// </summary>
            NEWS = 1010
        }
        #endregion

        #region Proprietà
        public string Description { get; set; }
        public int UserCode { get; set; }
        public string UserTypeCode { get; set; }
        public string TypeCode { get; set; }
        public int AncId { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string PictureName { get; set; }
        /// <summary>
        /// DateTime.MinValue when the column is null.
        /// </summary>
        public DateTime InsertDate { get; set; }
        public DateTime ExpireDate { get; set; }
        /// <summary>Search filter only: 1 leaves out expired messages, 0 keeps them.</summary>
        public int ShowExpired { get; set; }
        public string Author { get; set; }
        public string Categoria { get; set; }
        public int MSDId { get; set; }
        public string OperatorCode { get; set; }
        public int FatherId { get; set; }
        public DateTime CaricamentoDate { get; set; }
        #endregion

        #region Costruttori
        /// <summary>
        /// Id 0 makes a later Save insert a new record; every text starts empty and every date at
        /// DateTime.MinValue.
        /// </summary>
        public CMDDATMessageSpooler()
            : this(0, string.Empty, 0, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty,
                   DateTime.MinValue, DateTime.MinValue, 0, string.Empty, string.Empty, 0, string.Empty, 0,
                   DateTime.MinValue, DateTime.MinValue, DateTime.MinValue)
        {
        }

        /// <summary>The last two dates bound a search period; MessageSpoolerGet takes them apart.</summary>
        public CMDDATMessageSpooler(int id, string description, int userCode, string userTypeCode, string typeCode,
            int ancId, string subject, string body, string pictureName, DateTime insertDate, DateTime expireDate,
            int showExpired, string author, string categoria, int msdId, string operatorCode, int fatherId,
            DateTime caricamentoDate, DateTime searchFrom, DateTime searchTo)
        {
            Id = id;
            Description = description;
            UserCode = userCode;
            UserTypeCode = userTypeCode;
            TypeCode = typeCode;
            AncId = ancId;
            Subject = subject;
            Body = body;
            PictureName = pictureName;
            InsertDate = insertDate;
            ExpireDate = expireDate;
            ShowExpired = showExpired;
            Author = author;
            Categoria = categoria;
            MSDId = msdId;
            OperatorCode = operatorCode;
            FatherId = fatherId;
            CaricamentoDate = caricamentoDate;
            // Starts with no error, so a caller can read LastError after any call.
            LastError = string.Empty;
        }
        #endregion

        #region Metodi
        /// <summary>The settings of a message type: code and the flags of what the card shows.</summary>
        public DataTable loadEnu(int messageType)
        {
            // The number is compared with Code; an unknown type gives a table with no rows.
            return DbHelper.GetTable(
                "SELECT Code AS code, Caption, WebVisibile, EmailNotification, isExpirable, isYearEnable, isAuthorEnable, isSubjectEnable, portaInPrimaPagina, Media, photogallery FROM CMDENUMessageType WHERE Code = @p0",
                messageType);
        }

        public bool Load(int id)
        {
            try
            {
                // SELECT * means every column read below must exist in the table; a missing one
                // throws, and the catch turns that into false with the message in LastError.
                DataTable dt = DbHelper.GetTable("SELECT * FROM CMDDATMessageSpooler WHERE Id = @p0", id);
                if (dt.Rows.Count == 0)
                {
                    LastError = "Messaggio non trovato: " + id;
                    return false;
                }
                DataRow r = dt.Rows[0];
                // A direct cast, so the Id value must arrive as an Int32; any other type throws
                // and ends in the catch.
                Id = (int)r["Id"];
                Description = Text(r["Description"]);
                UserCode = Number(r["UserCode"]);
                UserTypeCode = Text(r["UserTypeCode"]);
                TypeCode = Text(r["TypeCode"]);
                AncId = Number(r["AncId"]);
                Subject = Text(r["Subject"]);
                Body = Text(r["Body"]);
                PictureName = Text(r["PictureName"]);
                InsertDate = Date(r["InsertDate"]);
                ExpireDate = Date(r["ExpireDate"]);
                Author = Text(r["Author"]);
                Categoria = Text(r["Categoria"]);
                MSDId = Number(r["MSDId"]);
                OperatorCode = Text(r["OperatorCode"]);
                FatherId = Number(r["FatherId"]);
                CaricamentoDate = Date(r["CaricamentoDate"]);
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Inserts the record when Id is 0 (Id then holds the new id), else updates it.</summary>
        public override bool Save()
        {
            try
            {
                // The order of this array is the @p0–@p16 order of both the INSERT and the UPDATE;
                // null texts are stored as "".
                object[] values = {
                    Id, Description ?? "", UserCode, UserTypeCode ?? "", TypeCode ?? "", AncId, Subject ?? "", Body ?? "",
                    PictureName ?? "", InsertDate, ExpireDate, Author ?? "", Categoria ?? "", MSDId, OperatorCode ?? "",
                    FatherId, CaricamentoDate };
                if (Id == 0)
                {
                    // One statement both raises the counter and returns the new value, which
                    // becomes this object's Id before the row is written.
                    Id = Convert.ToInt32(DbHelper.Scalar("UPDATE CMDDATMessageSpoolerIdentity SET LastId = LastId + 1 RETURNING LastId"));
                    // The array was built while Id was still 0, so the new Id has to be copied
                    // into it.
                    values[0] = Id;
                    DbHelper.Execute(
                        "INSERT INTO CMDDATMessageSpooler (Id, Description, UserCode, UserTypeCode, TypeCode, AncId, Subject, Body, PictureName, InsertDate, ExpireDate, Author, Categoria, MSDId, OperatorCode, FatherId, CaricamentoDate) " +
                        "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)", values);
                }
                else
                {
                    // @p0 appears only in the WHERE, so the Id itself is never changed.
                    int rows = DbHelper.Execute(
                        "UPDATE CMDDATMessageSpooler SET Description = @p1, UserCode = @p2, UserTypeCode = @p3, TypeCode = @p4, AncId = @p5, Subject = @p6, Body = @p7, PictureName = @p8, InsertDate = @p9, ExpireDate = @p10, " +
                        "Author = @p11, Categoria = @p12, MSDId = @p13, OperatorCode = @p14, FatherId = @p15, CaricamentoDate = @p16 WHERE Id = @p0", values);
                    // No row was updated, so no record has this Id.
                    if (rows == 0)
                    {
                        LastError = "Messaggio non trovato: " + Id;
                        return false;
                    }
                }
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        public bool Save(out string message)
        {
            bool saved = Save();
            // On success the caller gets a fixed confirmation text; otherwise it gets the error
            // recorded by Save.
            message = saved ? "Salvataggio effettuato con successo." : LastError;
            return saved;
        }

        public bool Delete()
        {
            // With Id 0, as on a new unsaved object, no row matches and nothing is deleted.
            return Delete(Id);
        }

        public bool Delete(int id)
        {
            try
            {
                // Returns true even when no row matches, because the row count is not checked.
                DbHelper.Execute("DELETE FROM CMDDATMessageSpooler WHERE Id = @p0", id);
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>A copy of this record under the given Id; an id below 1 makes a new record.</summary>
        public object Clone(int id)
        {
            // MemberwiseClone copies every property, including LastError and ShowExpired; with Id
            // set to 0, Save on the copy inserts a new record.
            CMDDATMessageSpooler copy = (CMDDATMessageSpooler)MemberwiseClone();
            copy.Id = id > 0 ? id : 0;
            return copy;
        }
        #endregion

        #region Conversioni
        private static string Text(object value)
        {
            // Database null becomes "", the same value the default constructor uses.
            return value == DBNull.Value ? string.Empty : value.ToString();
        }

        private static int Number(object value)
        {
            // Convert.ToInt32 also accepts long, decimal and numeric text; a fractional value is
            // rounded.
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        private static DateTime Date(object value)
        {
            // Null becomes DateTime.MinValue. A text value is parsed by Convert.ToDateTime under
            // the current culture's formats.
            return value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value);
        }
        #endregion
    }
}
