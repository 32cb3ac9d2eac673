/*
 * Holds one smart card or badge as a copy of a CMDDATUserCard row and reads or writes it through
 * DbHelper. Load copies a row into the properties. Save, with or without a warnings string, writes
 * them all back with one INSERT OR REPLACE, after drawing a new Id when the current one is 0. The
 * two static helpers at the end convert between the DateTime.MinValue kept in memory for a missing
 * date and the null stored in the table, and the Is... properties work out register membership
 * from the registration numbers.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using PDTLibrary.Model.Types;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// A user's smart card or badge, a row of CMDDATUserCard. Stato is a CMDENUUserCardStatus Id,
    /// TipoCarta a CMDENUUserCardType Id; Photo the file name of the photo in the
    /// "Foto SmartCard" folder of the spool ("" = none). A missing date is DateTime.MinValue.
    /// </summary>
    public class CMDDATUserCard : CMDBaseId
    {
        #region Costruttori

        /// <summary>
        /// A new card starts with no dates, state Emessa and Id 0, so saving it as it is inserts
        /// it; TipoCarta stays 0, and HasPhoto and HasChip stay false.
        /// </summary>
        public CMDDATUserCard()
        {
            BARCode = CATCode = Nome = Cognome = CodiceFiscale = LuogoNascita = ProvinciaNascita = string.Empty;
            NumeroIscrizioneMedico = NumeroIscrizioneOdontoiatra = Photo = string.Empty;
            DataNascita = DataEmissione = DataAttivazione = DataCessazione = DateTime.MinValue;
            DataIscrizioneAlboMedico = DataIscrizioneAlboOdontoiatra = DateTime.MinValue;
            Stato = (int)CMDENUTipoStatoUserCard.Emessa;
            LastError = string.Empty;
        }

        #endregion

        #region Proprietà

        public int TipoCarta { get; set; }
        public int Stato { get; set; }
        public string BARCode { get; set; }
        public string CATCode { get; set; }
        public string Nome { get; set; }
        public string Cognome { get; set; }
        public string CodiceFiscale { get; set; }
        public DateTime DataNascita { get; set; }
        public string LuogoNascita { get; set; }
        public string ProvinciaNascita { get; set; }
        public string NumeroIscrizioneMedico { get; set; }
        public DateTime DataIscrizioneAlboMedico { get; set; }
        public string NumeroIscrizioneOdontoiatra { get; set; }
        public DateTime DataIscrizioneAlboOdontoiatra { get; set; }
        public DateTime DataEmissione { get; set; }
        public DateTime DataAttivazione { get; set; }
        public DateTime DataCessazione { get; set; }
        public bool HasPhoto { get; set; }
        public bool HasChip { get; set; }
        public string Photo { get; set; }

        /// <summary>
        /// A typed view of the int in Stato; the casts check no range, so a value outside the enum
        /// passes through in both directions.
        /// </summary>
        public CMDENUTipoStatoUserCard Stato_Enum
        {
            get { return (CMDENUTipoStatoUserCard)Stato; }
            set { Stato = (int)value; }
        }

        /// <summary>Registered with the doctors' register.</summary>
        public bool IsMedico
        {
            // Trim makes blanks count as no number: "  " gives false and " 123 " gives true.
            get { return NumeroIscrizioneMedico.Trim().Length > 0; }
        }

        /// <summary>Registered with the dentists' register.</summary>
        public bool IsOdontoiatra
        {
            get { return NumeroIscrizioneOdontoiatra.Trim().Length > 0; }
        }

        public bool IsMedicoOdontoiatra
        {
            // True only when both registration numbers are filled in.
            get { return IsMedico && IsOdontoiatra; }
        }

        #endregion

        #region Persistenza

        public bool Load(int id)
        {
            DataTable dt = DbHelper.GetTable("SELECT * FROM CMDDATUserCard WHERE Id = @p0", id);
            // When no row matches, LastError becomes "Carta <id> non trovata" and the properties
            // stay as they were.
            if (dt.Rows.Count == 0)
            {
                LastError = "Carta " + id + " non trovata";
                return false;
            }
            DataRow r = dt.Rows[0];
            Id = (int)r["Id"]; TipoCarta = (int)r["TipoCarta"]; Stato = (int)r["Stato"];
            BARCode = r["BARCode"].ToString(); CATCode = r["CATCode"].ToString();
            Nome = r["Nome"].ToString(); Cognome = r["Cognome"].ToString(); CodiceFiscale = r["CodiceFiscale"].ToString();
            // ToDate turns a null date column into DateTime.MinValue, while the int and bool
            // columns are cast directly and need non-null values.
            DataNascita = ToDate(r["DataNascita"]); LuogoNascita = r["LuogoNascita"].ToString();
            ProvinciaNascita = r["ProvinciaNascita"].ToString();
            NumeroIscrizioneMedico = r["NumeroIscrizioneMedico"].ToString(); DataIscrizioneAlboMedico = ToDate(r["DataIscrizioneAlboMedico"]);
            NumeroIscrizioneOdontoiatra = r["NumeroIscrizioneOdontoiatra"].ToString();
            DataIscrizioneAlboOdontoiatra = ToDate(r["DataIscrizioneAlboOdontoiatra"]);
            DataEmissione = ToDate(r["DataEmissione"]); DataAttivazione = ToDate(r["DataAttivazione"]);
            DataCessazione = ToDate(r["DataCessazione"]);
            HasPhoto = (bool)r["HasPhoto"]; HasChip = (bool)r["HasChip"]; Photo = r["Photo"].ToString();
            LastError = string.Empty;
            return true;
        }

        public override bool Save()
        {
            string avvertimenti;
            // Saves the card and throws the warnings away; the result and LastError are the same
            // as with Save(out).
            return Save(out avvertimenti);
        }

        /// <summary>
        /// Inserts the card when Id is 0 (Id then holds the new one), else updates it. The
        /// warnings tell what is saved but looks wrong: no tax code, or another card with the
        /// same tax code; on failure they hold the error.
        /// </summary>
        public bool Save(out string avvertimenti)
        {
            avvertimenti = string.Empty;
            try
            {
                // Warnings never stop the save: a blank tax code or a duplicate only adds a line
                // that begins with a newline, and the record is written anyway. The duplicate test
                // ignores case and leaves out the card's own Id, so saving a card again does not
                // warn about itself; for a new card the test runs while Id is still 0.
                if (CodiceFiscale.Trim().Length == 0)
                    avvertimenti += "\n- Codice fiscale non indicato";
                else if (Convert.ToInt32(DbHelper.Scalar(
                    "SELECT COUNT(*) FROM CMDDATUserCard WHERE UPPER(CodiceFiscale) = UPPER(@p0) AND Id <> @p1", CodiceFiscale, Id)) > 0)
                    avvertimenti += "\n- Esiste già un'altra carta per il codice fiscale " + CodiceFiscale.ToUpper();

                // Same MAX(Id)+1 rule as the other records: with Ids 3 and 8 the new card gets 9,
                // and with no rows it gets 1.
                if (Id == 0)
                    Id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDDATUserCard"));
                // The 21 values bind by position to @p0..@p20; every date goes through DbDate, so
                // DateTime.MinValue is stored as null.
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO CMDDATUserCard (Id, TipoCarta, Stato, BARCode, CATCode, Nome, Cognome, CodiceFiscale, DataNascita, " +
                    "LuogoNascita, ProvinciaNascita, NumeroIscrizioneMedico, DataIscrizioneAlboMedico, NumeroIscrizioneOdontoiatra, " +
                    "DataIscrizioneAlboOdontoiatra, DataEmissione, DataAttivazione, DataCessazione, HasPhoto, HasChip, Photo) VALUES " +
                    "(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20)",
                    Id, TipoCarta, Stato, BARCode, CATCode, Nome, Cognome, CodiceFiscale, DbDate(DataNascita),
                    LuogoNascita, ProvinciaNascita, NumeroIscrizioneMedico, DbDate(DataIscrizioneAlboMedico), NumeroIscrizioneOdontoiatra,
                    DbDate(DataIscrizioneAlboOdontoiatra), DbDate(DataEmissione), DbDate(DataAttivazione), DbDate(DataCessazione),
                    HasPhoto, HasChip, Photo);
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                // On failure the error message replaces any warnings collected before the
                // exception; it is not added to them.
                avvertimenti = ex.Message;
                return false;
            }
        }

        #endregion

        /// <summary>
        /// DbDate and ToDate undo each other: MinValue becomes null on the way in, and any value
        /// that is not a DateTime, such as a database null, becomes MinValue on the way out.
        /// </summary>
        private static object DbDate(DateTime d) { return d == DateTime.MinValue ? (object)null : d; }
        private static DateTime ToDate(object v) { return v is DateTime ? (DateTime)v : DateTime.MinValue; }
    }
}
