/*
 * Maps one row of the ACM table, the teaching material of a course, to an object. Load fills the
 * properties from a row by Id, Save inserts or updates a row, and Delete removes one. Each method
 * catches exceptions, stores the message in LastError and returns false; on success LastError is
 * cleared.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// Il materiale didattico di un corso (tabella ACM).
    /// </summary>
    public class CMDACM : CMDBaseId
    {
        #region Proprietà
        /// <summary>
        /// Save refuses the material while this is below 1.
        /// </summary>
        public int IdCorso { get; set; }
        public string Descrizione { get; set; }
        /// <summary>Il file del materiale (vuoto se non c'è).</summary>
        public string FileName { get; set; }
        public string Link { get; set; }
        public string Autore { get; set; }
        public DateTime DataEmissione { get; set; }
        #endregion

        #region Costruttori
        public CMDACM()
        {
            // Every text property starts empty rather than null.
            Descrizione = FileName = Link = Autore = LastError = string.Empty;
            // New material is dated today until a value is set or loaded.
            DataEmissione = DateTime.Today;
        }
        #endregion

        #region Metodi
        /// <summary>Carica il materiale; false se non esiste.</summary>
        public bool Load(int id)
        {
            try
            {
                DataTable dt = DbHelper.GetTable("SELECT * FROM ACM WHERE Id = @p0", id);
                // A missing row is reported through LastError, not through an exception.
                if (dt.Rows.Count == 0)
                {
                    LastError = "Materiale non trovato: " + id;
                    return false;
                }
                DataRow row = dt.Rows[0];
                // The casts expect an int Id and IdCorso and a DateTime date; a cast that fails
                // lands in the catch, and Load returns false.
                Id = (int)row["Id"];
                IdCorso = (int)row["IdCorso"];
                Descrizione = row["Descrizione"].ToString();
                FileName = row["FileName"].ToString();
                Link = row["Link"].ToString();
                Autore = row["Autore"].ToString();
                DataEmissione = (DateTime)row["DataEmissione"];
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Inserisce il materiale (Id 0, che prende il nuovo Id) o lo aggiorna.</summary>
        public override bool Save()
        {
            try
            {
                if (IdCorso < 1)
                {
                    LastError = "Il materiale non appartiene a nessun corso.";
                    return false;
                }
                // The array's order matches @p0 to @p6 in both statements; Id comes last, so the
                // UPDATE finds the row with @p6.
                object[] valori = { IdCorso, Descrizione, FileName, Link, Autore, DataEmissione, Id };
                if (Id == 0)
                {
                    // The new Id is the highest Id plus one. If the highest Id is 7, the new Id is
                    // 8; an empty table gives 1.
                    valori[6] = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM ACM"));
                    DbHelper.Execute("INSERT INTO ACM (IdCorso, Descrizione, FileName, Link, Autore, DataEmissione, Id) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", valori);
                    // The object takes its new Id only after the INSERT has succeeded.
                    Id = (int)valori[6];
                }
                else
                    DbHelper.Execute("UPDATE ACM SET IdCorso = @p0, Descrizione = @p1, FileName = @p2, Link = @p3, Autore = @p4, DataEmissione = @p5 WHERE Id = @p6", valori);
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        public bool Delete(int id)
        {
            try
            {
                // Deletes by the argument, not by this object's Id; more than 0 rows affected
                // means the row existed.
                bool ok = DbHelper.Execute("DELETE FROM ACM WHERE Id = @p0", id) > 0;
                LastError = ok ? string.Empty : "Materiale non trovato: " + id;
                return ok;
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
