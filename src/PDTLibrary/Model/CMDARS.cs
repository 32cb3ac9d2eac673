/*
 * Loads, saves and deletes one row of ARS, the link that puts a speaker from ANR on a course. Load
 * reads the row by Id together with the speaker's surname and name through a join. Save inserts
 * when Id is 0 and otherwise updates. Delete removes only the link. Each method catches exceptions
 * and returns false with the message in LastError, and on success clears LastError.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// Un relatore associato a un corso (tabella ARS: il legame fra ANC e ANR).
    /// </summary>
    public class CMDARS : CMDBaseId
    {
        #region Proprietà
        public int IdCorso { get; set; }
        public int IdRelatore { get; set; }
        /// <summary>Il file del curriculum del relatore per questo corso (vuoto se non c'è).</summary>
        public string FileCurriculum { get; set; }
        public int TipoRelatore { get; set; }
        public int Crediti { get; set; }
        /// <summary>Cognome e nome del relatore, letti da ANR.</summary>
        public string Nominativo { get; private set; }
        #endregion

        #region Costruttori
        /// <summary>
        /// Strings start empty rather than null. Nominativo has a private setter, so after
        /// construction only Load changes it.
        /// </summary>
        public CMDARS()
        {
            FileCurriculum = Nominativo = LastError = string.Empty;
        }

        /// <summary>Anche filtro di CMDCommon.ARSGet: 0 e stringa vuota significano "qualsiasi".</summary>
        public CMDARS(int id, int idCorso, int idRelatore, string fileCurriculum, int tipoRelatore, int crediti)
            : this()
        {
            Id = id;
            IdCorso = idCorso;
            IdRelatore = idRelatore;
            FileCurriculum = fileCurriculum;
            TipoRelatore = tipoRelatore;
            Crediti = crediti;
        }
        #endregion

        #region Metodi
        /// <summary>Carica l'associazione; false se non esiste.</summary>
        public bool Load(int id)
        {
            try
            {
                // The LEFT JOIN keeps the link even when no ANR row matches. In that case the
                // joined name is null, and COALESCE turns Nominativo into an empty string.
                DataTable dt = DbHelper.GetTable(
                    "SELECT ARS.*, COALESCE(ANR.Cognome || ' ' || ANR.Nome, '') AS Nominativo FROM ARS LEFT JOIN ANR ON ANR.Id = ARS.IdRelatore WHERE ARS.Id = @p0", id);
                if (dt.Rows.Count == 0)
                {
                    LastError = "Relatore del corso non trovato: " + id;
                    return false;
                }
                DataRow row = dt.Rows[0];
                // The direct casts expect integer columns. Any other type throws, which ends in
                // the catch with its message in LastError.
                Id = (int)row["Id"];
                IdCorso = (int)row["IdCorso"];
                IdRelatore = (int)row["IdRelatore"];
                // ToString turns a DBNull curriculum into an empty string, the same as the
                // constructor's default.
                FileCurriculum = row["FileCurriculum"].ToString();
                TipoRelatore = (int)row["TipoRelatore"];
                Crediti = (int)row["Crediti"];
                Nominativo = row["Nominativo"].ToString();
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Inserisce l'associazione (Id 0, che prende il nuovo Id) o la aggiorna.</summary>
        public override bool Save()
        {
            try
            {
                // Both keys are checked before any query, so a link missing its course or its
                // speaker never reaches the table.
                if (IdCorso < 1 || IdRelatore < 1)
                {
                    LastError = "Indicare il corso e il relatore.";
                    return false;
                }
                // The values follow @p0 to @p5 of both statements, with Id last. This lets the
                // same array serve the INSERT and the WHERE of the UPDATE.
                object[] valori = { IdCorso, IdRelatore, FileCurriculum, TipoRelatore, Crediti, Id };
                if (Id == 0)
                {
                    // On insert the Id slot is replaced with the next free number: with a highest
                    // Id of 7, the new link gets 8, which is then copied back to Id.
                    valori[5] = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM ARS"));
                    DbHelper.Execute("INSERT INTO ARS (IdCorso, IdRelatore, FileCurriculum, TipoRelatore, Crediti, Id) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", valori);
                    Id = (int)valori[5];
                }
                else
                    DbHelper.Execute("UPDATE ARS SET IdCorso = @p0, IdRelatore = @p1, FileCurriculum = @p2, TipoRelatore = @p3, Crediti = @p4 WHERE Id = @p5", valori);
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Toglie il relatore dal corso (il relatore resta in ANR).</summary>
        public bool Delete(int id)
        {
            try
            {
                // Success means at least one row was deleted. An id with no row gives false and
                // the not-found message.
                bool ok = DbHelper.Execute("DELETE FROM ARS WHERE Id = @p0", id) > 0;
                LastError = ok ? string.Empty : "Relatore del corso non trovato: " + id;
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
