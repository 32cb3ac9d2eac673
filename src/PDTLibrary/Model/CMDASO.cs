/*
 * Holds one organising secretariat of table T_ASO, with its contact details, and moves it to and
 * from the database by ASO_ID. Load copies a row into the properties. Save inserts with the next
 * free ASO_ID when Id is 0, or updates the existing row. Delete removes a row by id. Save and
 * Delete catch exceptions into LastError and return false, while Load lets query exceptions reach
 * its caller.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// An organising secretariat of the courses (table T_ASO): its office, its addresses and the
    /// person to contact.
    /// </summary>
    public class CMDASO : CMDBaseId
    {
        #region Properties
        public string ASO_Descrizione { get; set; }
        public string ASO_URL { get; set; }
        public string ASO_Indirizzo { get; set; }
        public string ASO_Tel { get; set; }
        public string ASO_Fax { get; set; }
        /// <summary>1 when the fax number is shown on the site.</summary>
        public int ASO_FAX_VISIBLE { get; set; }
        public string ASO_EMAIL { get; set; }
        public string ASO_NomeContatto { get; set; }
        public string ASO_CognomeContatto { get; set; }
        public string ASO_TelContatto { get; set; }
        public string ASO_EmailContatto { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// The parameterless constructor gives every text an empty string and both numbers 0, so
        /// calling Save on a new instance inserts.
        /// </summary>
        public CMDASO()
            : this(0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty)
        {
        }

        public CMDASO(int id, string descrizione, string url, string indirizzo, string tel, string fax, int faxVisible, string email, string nomeContatto, string cognomeContatto, string telContatto, string emailContatto)
        {
            Id = id;
            ASO_Descrizione = descrizione;
            ASO_URL = url;
            ASO_Indirizzo = indirizzo;
            ASO_Tel = tel;
            ASO_Fax = fax;
            ASO_FAX_VISIBLE = faxVisible;
            ASO_EMAIL = email;
            ASO_NomeContatto = nomeContatto;
            ASO_CognomeContatto = cognomeContatto;
            ASO_TelContatto = telContatto;
            ASO_EmailContatto = emailContatto;
        }
        #endregion

        #region Persistence
        /// <summary>Reads the secretariat with that id; false when there is none.</summary>
        public bool Load(int id)
        {
            // There is no try block here: a failing query or an unexpected column type throws to
            // the caller instead of setting LastError.
            DataTable table = DbHelper.GetTable("SELECT * FROM T_ASO WHERE ASO_ID = @p0", id);
            if (table.Rows.Count == 0)
            {
                LastError = "Segreteria " + id + " non trovata.";
                return false;
            }
            DataRow row = table.Rows[0];
            // ASO_ID goes into the inherited Id, which Save uses both to choose between insert and
            // update and in the WHERE of the update.
            Id = (int)row["ASO_ID"];
            ASO_Descrizione = row["ASO_Descrizione"].ToString();
            ASO_URL = row["ASO_URL"].ToString();
            ASO_Indirizzo = row["ASO_Indirizzo"].ToString();
            ASO_Tel = row["ASO_Tel"].ToString();
            ASO_Fax = row["ASO_Fax"].ToString();
            // The flag is cast directly, so the column must hold an integer. The texts use
            // ToString, which gives an empty string for DBNull.
            ASO_FAX_VISIBLE = (int)row["ASO_FAX_VISIBLE"];
            ASO_EMAIL = row["ASO_EMAIL"].ToString();
            ASO_NomeContatto = row["ASO_NomeContatto"].ToString();
            ASO_CognomeContatto = row["ASO_CognomeContatto"].ToString();
            ASO_TelContatto = row["ASO_TelContatto"].ToString();
            ASO_EmailContatto = row["ASO_EmailContatto"].ToString();
            // On success LastError is left as it was, not cleared.
            return true;
        }

        /// <summary>Inserts the secretariat when its Id is 0 (and gives it its new Id), else updates it.</summary>
        public override bool Save()
        {
            try
            {
                if (Id == 0)
                {
                    // The new id is the highest ASO_ID plus one. On an empty table it is 1,
                    // because COALESCE turns the null MAX into 0.
                    int id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(ASO_ID), 0) + 1 FROM T_ASO"));
                    DbHelper.Execute(
                        "INSERT INTO T_ASO (ASO_ID, ASO_Descrizione, ASO_URL, ASO_Indirizzo, ASO_Tel, ASO_Fax, ASO_FAX_VISIBLE, ASO_EMAIL, ASO_NomeContatto, ASO_CognomeContatto, ASO_TelContatto, ASO_EmailContatto)" +
                        " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                        id, ASO_Descrizione, ASO_URL, ASO_Indirizzo, ASO_Tel, ASO_Fax, ASO_FAX_VISIBLE, ASO_EMAIL, ASO_NomeContatto, ASO_CognomeContatto, ASO_TelContatto, ASO_EmailContatto);
                    // The row count of the insert is not checked. Id takes the new value only
                    // after the INSERT returns without throwing.
                    Id = id;
                    return true;
                }
                // The UPDATE binds Id as @p0 for its WHERE. Only exactly one changed row counts as
                // success, so an Id absent from T_ASO falls through to the not-found message.
                if (DbHelper.Execute(
                    "UPDATE T_ASO SET ASO_Descrizione = @p1, ASO_URL = @p2, ASO_Indirizzo = @p3, ASO_Tel = @p4, ASO_Fax = @p5, ASO_FAX_VISIBLE = @p6, ASO_EMAIL = @p7," +
                    " ASO_NomeContatto = @p8, ASO_CognomeContatto = @p9, ASO_TelContatto = @p10, ASO_EmailContatto = @p11 WHERE ASO_ID = @p0",
                    Id, ASO_Descrizione, ASO_URL, ASO_Indirizzo, ASO_Tel, ASO_Fax, ASO_FAX_VISIBLE, ASO_EMAIL, ASO_NomeContatto, ASO_CognomeContatto, ASO_TelContatto, ASO_EmailContatto) == 1)
                    return true;
                LastError = "Segreteria " + Id + " non trovata.";
                return false;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Deletes the secretariat with that id; false when there was none.</summary>
        public bool Delete(int id)
        {
            try
            {
                // Exactly one deleted row is success. Zero rows sets the not-found message and
                // returns false.
                if (DbHelper.Execute("DELETE FROM T_ASO WHERE ASO_ID = @p0", id) == 1)
                    return true;
                LastError = "Segreteria " + id + " non trovata.";
                return false;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }
        #endregion
    }
}
