/*
 * Loads and saves a speaker's five text fields in table ANR by Id, giving a new row the next free
 * Id and reporting failures through LastError and a false result instead of exceptions.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// L'anagrafica di un relatore (tabella ANR).
    /// </summary>
    public class CMDANR : CMDBaseId
    {
        #region Proprietà
        public string Nome { get; set; }
        public string Cognome { get; set; }
        public string CodiceFiscale { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        #endregion

        #region Costruttori
        public CMDANR()
        {
            // Every text and LastError start empty, so nothing is null before a load.
            Nome = Cognome = CodiceFiscale = Email = Telefono = LastError = string.Empty;
        }
        #endregion

        #region Metodi
        /// <summary>Carica il relatore; false se non esiste.</summary>
        public bool Load(int id)
        {
            try
            {
                DataTable dt = DbHelper.GetTable("SELECT * FROM ANR WHERE Id = @p0", id);
                if (dt.Rows.Count == 0)
                {
                    LastError = "Relatore non trovato: " + id;
                    return false;
                }
                DataRow row = dt.Rows[0];
                Id = (int)row["Id"];
                // ToString turns a NULL column into an empty string, so texts stay non-null after
                // a load.
                Nome = row["Nome"].ToString();
                Cognome = row["Cognome"].ToString();
                CodiceFiscale = row["CodiceFiscale"].ToString();
                Email = row["Email"].ToString();
                Telefono = row["Telefono"].ToString();
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Inserisce il relatore (Id 0, che prende il nuovo Id) o lo aggiorna.</summary>
        public override bool Save()
        {
            try
            {
                // Values follow the positional order @p0 to @p5, with Id at index 5 so both
                // statements bind it as @p5.
                object[] valori = { Nome, Cognome, CodiceFiscale, Email, Telefono, Id };
                if (Id == 0)
                {
                    // The new Id is the current maximum plus one, 1 on an empty table, and is
                    // copied to Id only after the INSERT succeeds.
                    valori[5] = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM ANR"));
                    DbHelper.Execute("INSERT INTO ANR (Nome, Cognome, CodiceFiscale, Email, Telefono, Id) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", valori);
                    Id = (int)valori[5];
                }
                else
                    DbHelper.Execute("UPDATE ANR SET Nome = @p0, Cognome = @p1, CodiceFiscale = @p2, Email = @p3, Telefono = @p4 WHERE Id = @p5", valori);
                LastError = string.Empty;
                return true;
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
