/*
 * Maps one row of the ACS table, a session of a course, to an object, in the same way as the
 * material class. Load copies the twelve columns into the properties, Save inserts a new row when
 * Id is 0 and otherwise updates, and Delete removes a row by the Id it is given. Failures are
 * caught, their message is kept in LastError, and the method returns false.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// La sessione di un corso (tabella ACS). IsOnAir = 1 è la sessione in onda, mostrata sul wall.
    /// </summary>
    public class CMDACS : CMDBaseId
    {
        #region Proprietà
        /// <summary>
        /// Save refuses the session while this is below 1.
        /// </summary>
        public int IdCorso { get; set; }
        public string Descrizione { get; set; }
        public DateTime DataInizio { get; set; }
        public DateTime DataFine { get; set; }
        public int NumeroPartecipanti { get; set; }
        public int Selezionabile { get; set; }
        public string Sede { get; set; }
        public string Indirizzo { get; set; }
        public int NumeroOverbooking { get; set; }
        /// <summary>
        /// The summary names 1 as the session that is on air.
        /// </summary>
        public int IsOnAir { get; set; }
        /// <summary>Il file del materiale della sessione (vuoto se non c'è: NULL in ACS, come legge il wall).</summary>
        public string Attachments { get; set; }
        #endregion

        #region Costruttori
        public CMDACS()
        {
            // Text properties start empty, so Attachments is empty when no file is given.
            Descrizione = Sede = Indirizzo = Attachments = LastError = string.Empty;
        }
        #endregion

        #region Metodi
        /// <summary>Carica la sessione; false se non esiste.</summary>
        public bool Load(int id)
        {
            try
            {
                DataTable dt = DbHelper.GetTable("SELECT * FROM ACS WHERE Id = @p0", id);
                if (dt.Rows.Count == 0)
                {
                    // A missing row only sets LastError; the properties keep their earlier values.
                    LastError = "Sessione non trovata: " + id;
                    return false;
                }
                DataRow row = dt.Rows[0];
                Id = (int)row["Id"];
                IdCorso = (int)row["IdCorso"];
                Descrizione = row["Descrizione"].ToString();
                DataInizio = (DateTime)row["DataInizio"];
                DataFine = (DateTime)row["DataFine"];
                NumeroPartecipanti = (int)row["NumeroPartecipanti"];
                Selezionabile = (int)row["Selezionabile"];
                Sede = row["Sede"].ToString();
                Indirizzo = row["Indirizzo"].ToString();
                NumeroOverbooking = (int)row["NumeroOverbooking"];
                IsOnAir = (int)row["IsOnAir"];
                // A NULL Attachments column becomes an empty string, because DBNull converts to
                // empty text.
                Attachments = row["Attachments"].ToString();
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Inserisce la sessione (Id 0, che prende il nuovo Id) o la aggiorna.</summary>
        public override bool Save()
        {
            try
            {
                if (IdCorso < 1)
                {
                    LastError = "La sessione non appartiene a nessun corso.";
                    return false;
                }
                // An empty Attachments is passed as null, which Command binds as DBNull, so ACS
                // stores NULL. Id sits at index 11 and is used as @p11 in both statements.
                object[] valori = { IdCorso, Descrizione, DataInizio, DataFine, NumeroPartecipanti, Selezionabile, Sede, Indirizzo, NumeroOverbooking, IsOnAir, string.IsNullOrEmpty(Attachments) ? null : Attachments, Id };
                if (Id == 0)
                {
                    // The highest Id plus one is used; with sessions 1 to 4, the new Id is 5.
                    valori[11] = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM ACS"));
                    DbHelper.Execute("INSERT INTO ACS (IdCorso, Descrizione, DataInizio, DataFine, NumeroPartecipanti, Selezionabile, Sede, Indirizzo, NumeroOverbooking, IsOnAir, Attachments, Id) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)", valori);
                    // The new Id is copied to the object only after the INSERT has succeeded.
                    Id = (int)valori[11];
                }
                else
                    DbHelper.Execute("UPDATE ACS SET IdCorso = @p0, Descrizione = @p1, DataInizio = @p2, DataFine = @p3, NumeroPartecipanti = @p4, Selezionabile = @p5, Sede = @p6, Indirizzo = @p7, NumeroOverbooking = @p8, IsOnAir = @p9, Attachments = @p10 WHERE Id = @p11", valori);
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
                // More than 0 rows affected means the session existed and was removed; otherwise
                // LastError names the Id.
                bool ok = DbHelper.Execute("DELETE FROM ACS WHERE Id = @p0", id) > 0;
                LastError = ok ? string.Empty : "Sessione non trovata: " + id;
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
