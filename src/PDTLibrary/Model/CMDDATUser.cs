/*
 * Keeps one portal user in memory as a copy of a CMDDATUser row and moves it to and from the
 * database through DbHelper. Both public Load overloads run a query and pass the resulting table
 * to one private Load, which copies the first row into the properties, so the column reading sits
 * in one place. Save writes every property back with one INSERT OR REPLACE, drawing a new Id first
 * when the current one is 0. Failures show as a false result plus a message in LastError, and a
 * successful Load or Save empties LastError again.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using PDTLibrary.PDTWS;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// A user of the web portal, a row of CMDDATUser. StatusId is the approval state
    /// (CMDSYNUserStatus: 1 waiting, 2 enabled, 3 rejected); Status the registration state.
    /// </summary>
    public class CMDDATUser : CMDBaseId
    {
        #region Costruttori

        /// <summary>
        /// Gives every string property an empty value, so Description and Save never meet a null on
        /// a freshly built user; the numeric fields stay 0, and an Id of 0 makes Save insert.
        /// </summary>
        public CMDDATUser()
        {
            CodiceFiscale = IscrizioneOrdineMediciNum = IscrizioneOrdineOdontoiatriNum = Password = string.Empty;
            Nome = Cognome = Sesso = Indirizzo = Citta = CAP = Provincia = Telefono = string.Empty;
            AlternativeTelephoneNumber = Fax = Cellulare = Mail = CittaNascita = ProvinciaNascita = string.Empty;
            PECEmailAddress = EnteLavoro = RepartoLavoro = CittaLavoro = OrdineAppartenenza = string.Empty;
            // DateTime.MinValue stands for "no birth date": Save stores it as a database null, and
            // Load turns a null back into it.
            DataNascita = DateTime.MinValue;
            LastError = string.Empty;
        }

        /// <summary>
        /// A filter or a new record; 0 or -1 in a number means "any" for UserGet.
        /// </summary>
        public CMDDATUser(int id, string codiceFiscale, string iscrizioneOrdineMediciNum, string iscrizioneOrdineOdontoiatriNum,
            int tipoUtente, string password, string nome, string cognome, string sesso, string indirizzo, string citta,
            string cap, string provincia, string telefono, string alternativeTelephoneNumber, string fax, string cellulare,
            string mail, DateTime dataNascita, string cittaNascita, string provinciaNascita, string pecEmailAddress,
            int tipoProfessione, int tipoDisciplina, int tipoPosizioneProfessionale, int specializzando, string enteLavoro,
            string repartoLavoro, string cittaLavoro, string ordineAppartenenza, int emailEnabled, int userGrant,
            int statusId, int status)
            : this()
        {
            // Runs after the parameterless constructor, so LastError and the birth-date marker are
            // already set; every field is then overwritten, and a null string passed in replaces
            // the empty default.
            Id = id; CodiceFiscale = codiceFiscale;
            IscrizioneOrdineMediciNum = iscrizioneOrdineMediciNum; IscrizioneOrdineOdontoiatriNum = iscrizioneOrdineOdontoiatriNum;
            TipoUtente = tipoUtente; Password = password; Nome = nome; Cognome = cognome; Sesso = sesso;
            Indirizzo = indirizzo; Citta = citta; CAP = cap; Provincia = provincia; Telefono = telefono;
            AlternativeTelephoneNumber = alternativeTelephoneNumber; Fax = fax; Cellulare = cellulare; Mail = mail;
            DataNascita = dataNascita; CittaNascita = cittaNascita; ProvinciaNascita = provinciaNascita;
            PECEmailAddress = pecEmailAddress; TipoProfessione = tipoProfessione; TipoDisciplina = tipoDisciplina;
            TipoPosizioneProfessionale = tipoPosizioneProfessionale; Specializzando = specializzando;
            EnteLavoro = enteLavoro; RepartoLavoro = repartoLavoro; CittaLavoro = cittaLavoro;
            OrdineAppartenenza = ordineAppartenenza; EmailEnabled = emailEnabled; UserGrant = userGrant;
            // The int is cast to ENUUserStatus with no range check, so an undefined number is kept
            // and written back unchanged by Save.
            StatusId = statusId; Status = (ENUUserStatus)status;
        }

        #endregion

        #region Proprietà

        public string CodiceFiscale { get; set; }
        public string IscrizioneOrdineMediciNum { get; set; }
        public string IscrizioneOrdineOdontoiatriNum { get; set; }
        public int TipoUtente { get; set; }
        public string Password { get; set; }
        public string Nome { get; set; }
        public string Cognome { get; set; }
        public string Sesso { get; set; }
        public string Indirizzo { get; set; }
        public string Citta { get; set; }
        public string CAP { get; set; }
        public string Provincia { get; set; }
        public string Telefono { get; set; }
        public string AlternativeTelephoneNumber { get; set; }
        public string Fax { get; set; }
        public string Cellulare { get; set; }
        public string Mail { get; set; }
        public DateTime DataNascita { get; set; }
        public string CittaNascita { get; set; }
        public string ProvinciaNascita { get; set; }
        public string PECEmailAddress { get; set; }
        public int TipoProfessione { get; set; }
        public int TipoDisciplina { get; set; }
        public int TipoPosizioneProfessionale { get; set; }
        public int Specializzando { get; set; }
        public string EnteLavoro { get; set; }
        public string RepartoLavoro { get; set; }
        public string CittaLavoro { get; set; }
        public string OrdineAppartenenza { get; set; }
        public int EmailEnabled { get; set; }
        public int UserGrant { get; set; }
        public int StatusId { get; set; }
        public ENUUserStatus Status { get; set; }

        /// <summary>The user as the mails name him: surname and name.</summary>
        public string Description
        {
            // Trim drops the joining space when one part is empty: Cognome "X" with Nome "" gives
            // "X", and both empty give "".
            get { return (Cognome + " " + Nome).Trim(); }
        }

        #endregion

        #region Persistenza

        public bool Load(int id)
        {
            // The id as text is used only as the key in the not-found message, for example "Utente
            // 7 non trovato".
            return Load(DbHelper.GetTable("SELECT * FROM CMDDATUser WHERE Id = @p0", id), id.ToString());
        }

        /// <summary>The user with that tax code (any case).</summary>
        public bool Load(string codiceFiscale)
        {
            // UPPER on both sides makes the match ignore case; if several rows share the code,
            // ORDER BY Id makes the private Load take the one with the lowest Id.
            return Load(DbHelper.GetTable("SELECT * FROM CMDDATUser WHERE UPPER(CodiceFiscale) = UPPER(@p0) ORDER BY Id", codiceFiscale), codiceFiscale);
        }

        /// <summary>
        /// On an empty table it sets LastError with the given key and returns false, leaving every
        /// property as it was; otherwise it copies the first row.
        /// </summary>
        private bool Load(DataTable dt, string chiave)
        {
            if (dt.Rows.Count == 0)
            {
                LastError = "Utente " + chiave + " non trovato";
                return false;
            }
            // The (int) casts need those columns to hold non-null integers; no try block surrounds
            // this method, so a cast error goes straight to the caller.
            DataRow r = dt.Rows[0];
            Id = (int)r["Id"]; CodiceFiscale = r["CodiceFiscale"].ToString();
            IscrizioneOrdineMediciNum = r["IscrizioneOrdineMediciNum"].ToString();
            IscrizioneOrdineOdontoiatriNum = r["IscrizioneOrdineOdontoiatriNum"].ToString();
            TipoUtente = (int)r["TipoUtente"]; Password = r["Password"].ToString();
            Nome = r["Nome"].ToString(); Cognome = r["Cognome"].ToString(); Sesso = r["Sesso"].ToString();
            Indirizzo = r["Indirizzo"].ToString(); Citta = r["Citta"].ToString(); CAP = r["CAP"].ToString();
            Provincia = r["Provincia"].ToString(); Telefono = r["Telefono"].ToString();
            AlternativeTelephoneNumber = r["AlternativeTelephoneNumber"].ToString(); Fax = r["Fax"].ToString();
            Cellulare = r["Cellulare"].ToString(); Mail = r["Mail"].ToString();
            // The birth date is the one column read with a type test, so a null date becomes
            // DateTime.MinValue instead of throwing.
            DataNascita = r["DataNascita"] is DateTime ? (DateTime)r["DataNascita"] : DateTime.MinValue;
            CittaNascita = r["CittaNascita"].ToString(); ProvinciaNascita = r["ProvinciaNascita"].ToString();
            PECEmailAddress = r["PECEmailAddress"].ToString(); TipoProfessione = (int)r["TipoProfessione"];
            TipoDisciplina = (int)r["TipoDisciplina"]; TipoPosizioneProfessionale = (int)r["TipoPosizioneProfessionale"];
            Specializzando = (int)r["Specializzando"]; EnteLavoro = r["EnteLavoro"].ToString();
            RepartoLavoro = r["RepartoLavoro"].ToString(); CittaLavoro = r["CittaLavoro"].ToString();
            OrdineAppartenenza = r["OrdineAppartenenza"].ToString(); EmailEnabled = (int)r["EmailEnabled"];
            UserGrant = (int)r["UserGrant"]; StatusId = (int)r["StatusId"]; Status = (ENUUserStatus)(int)r["Status"];
            LastError = string.Empty;
            return true;
        }

        /// <summary>
        /// Inserts the user when Id is 0 (Id then holds the new one), else updates it.
        /// </summary>
        public override bool Save()
        {
            try
            {
                // New Ids come from MAX(Id)+1. With Ids 1, 2 and 5 the next is 6, and on an empty
                // table COALESCE turns the null maximum into 0, which gives 1. The Id stays
                // assigned even if the write below fails.
                if (Id == 0)
                    Id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDDATUser"));
                // The 34 values bind by position to @p0..@p33, so a new column has to go in at the
                // same place in the column list, the placeholder list and the argument list. A
                // MinValue birth date is written as null, and Status is written as its int value.
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO CMDDATUser (Id, CodiceFiscale, IscrizioneOrdineMediciNum, IscrizioneOrdineOdontoiatriNum, TipoUtente, " +
                    "Password, Nome, Cognome, Sesso, Indirizzo, Citta, CAP, Provincia, Telefono, AlternativeTelephoneNumber, Fax, Cellulare, Mail, " +
                    "DataNascita, CittaNascita, ProvinciaNascita, PECEmailAddress, TipoProfessione, TipoDisciplina, TipoPosizioneProfessionale, " +
                    "Specializzando, EnteLavoro, RepartoLavoro, CittaLavoro, OrdineAppartenenza, EmailEnabled, UserGrant, StatusId, Status) VALUES " +
                    "(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, " +
                    "@p22, @p23, @p24, @p25, @p26, @p27, @p28, @p29, @p30, @p31, @p32, @p33)",
                    Id, CodiceFiscale, IscrizioneOrdineMediciNum, IscrizioneOrdineOdontoiatriNum, TipoUtente,
                    Password, Nome, Cognome, Sesso, Indirizzo, Citta, CAP, Provincia, Telefono, AlternativeTelephoneNumber, Fax, Cellulare, Mail,
                    DataNascita == DateTime.MinValue ? (object)null : DataNascita, CittaNascita, ProvinciaNascita, PECEmailAddress,
                    TipoProfessione, TipoDisciplina, TipoPosizioneProfessionale,
                    Specializzando, EnteLavoro, RepartoLavoro, CittaLavoro, OrdineAppartenenza, EmailEnabled, UserGrant, StatusId, (int)Status);
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                // An exception from either the Id query or the write ends here: its message goes
                // to LastError and the caller gets false.
                LastError = ex.Message;
                return false;
            }
        }

        #endregion
    }
}
