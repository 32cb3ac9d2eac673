/*
 * Holds one participant row of CMDANP, moves it between the object and the database, and renders
 * it as a printable HTML registration sheet. The constructors chain into the parameterless one,
 * which starts every text empty and every date at DateTime.MinValue. The private helpers DbDate
 * and ToDate turn that MinValue into a NULL column and back, so a missing date survives a save and
 * load round trip. Save stamps the insertion and cancellation dates itself and writes the whole
 * row with a single statement for new and existing records alike. GetHTMLofScheda reads only the
 * in-memory properties, so it shows whatever was last loaded or set.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using PDTLibrary.Data;
using PDTLibrary.Model.Types;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// A participant (pre-registration) of a course, a row of CMDANP. A missing date is
    /// DateTime.MinValue; the texts are never null.
    /// </summary>
    public class CMDANP : CMDBaseId
    {
        #region Costruttori

        /// <summary>
        /// The int fields keep 0 here, and DataAnnullamento starting at MinValue is what lets Save
        /// recognise the first save in the cancelled state.
        /// </summary>
        public CMDANP()
        {
            Nome = Cognome = CodiceFiscale = Sesso = Telefono = Cellulare = Fax = Mail = string.Empty;
            Indirizzo = Cap = Citta = Provincia = CittaNascita = ProvNascita = string.Empty;
            TipoProfessioneDesc = TipoDisciplinaDesc = TipoProsizioneProfessionaleDesc = string.Empty;
            EnteLavoro = RepartoLavoro = CittaLavoro = OrdineAppartenenza = string.Empty;
            IscrizioneOrdineMediciNum = IscrizioneOrdineOdontoiatriNum = InfoPagamento = string.Empty;
            DataNascita = DataInserimento = DataAnnullamento = DateTime.MinValue;
            LastError = string.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so texts and dates already have their
        /// defaults before the three keys are set.
        /// </summary>
        public CMDANP(int id, int idCorso, int idSessioneCorso)
            : this()
        {
            Id = id;
            IdCorso = idCorso;
            IdSessioneCorso = idSessioneCorso;
        }

        /// <summary>
        /// A filter or a new record; -1 in esterno and specializzando means "any".
        /// </summary>
        public CMDANP(int id, int idCorso, int idSessioneCorso, string nome, string cognome, string codiceFiscale,
            string sesso, string telefono, string cellulare, string fax, string mail, string indirizzo, string cap,
            string citta, string provincia, DateTime dataNascita, string cittaNascita, string provNascita,
            int tipoProfessione, int tipoDisciplina, int tipoPosizioneProfessionale, int esterno, int specializzando,
            string enteLavoro, string repartoLavoro, string cittaLavoro, string ordineAppartenenza,
            string iscrizioneOrdineMediciNum, int tipoStatoIscrizione, string infoPagamento, DateTime dataInserimento,
            string iscrizioneOrdineOdontoiatriNum, int validato)
            : this(id, idCorso, idSessioneCorso)
        {
            // Arguments are stored as given, so a null text argument replaces the empty default,
            // and Riga would then throw on it; the Desc fields and DataAnnullamento are not
            // parameters and keep their defaults.
            Nome = nome; Cognome = cognome; CodiceFiscale = codiceFiscale; Sesso = sesso;
            Telefono = telefono; Cellulare = cellulare; Fax = fax; Mail = mail;
            Indirizzo = indirizzo; Cap = cap; Citta = citta; Provincia = provincia;
            DataNascita = dataNascita; CittaNascita = cittaNascita; ProvNascita = provNascita;
            // The parameter tipoPosizioneProfessionale feeds the property
            // TipoProsizioneProfessionale, which Load and Save map to the column
            // TipoPosizioneProfessionale.
            TipoProfessione = tipoProfessione; TipoDisciplina = tipoDisciplina; TipoProsizioneProfessionale = tipoPosizioneProfessionale;
            Esterno = esterno; Specializzando = specializzando;
            EnteLavoro = enteLavoro; RepartoLavoro = repartoLavoro; CittaLavoro = cittaLavoro;
            OrdineAppartenenza = ordineAppartenenza; IscrizioneOrdineMediciNum = iscrizioneOrdineMediciNum;
            IscrizioneOrdineOdontoiatriNum = iscrizioneOrdineOdontoiatriNum;
            TipoStatoIscrizione = tipoStatoIscrizione; InfoPagamento = infoPagamento;
            DataInserimento = dataInserimento; Validato = validato;
        }

        #endregion

        #region Proprietà

        public int IdCorso { get; set; }
        public int IdSessioneCorso { get; set; }
        public string Nome { get; set; }
        public string Cognome { get; set; }
        public string CodiceFiscale { get; set; }
        public string Sesso { get; set; }
        public string Telefono { get; set; }
        public string Cellulare { get; set; }
        public string Fax { get; set; }
        public string Mail { get; set; }
        public string Indirizzo { get; set; }
        public string Cap { get; set; }
        public string Citta { get; set; }
        public string Provincia { get; set; }
        public DateTime DataNascita { get; set; }
        public string CittaNascita { get; set; }
        public string ProvNascita { get; set; }
        public int TipoProfessione { get; set; }
        public string TipoProfessioneDesc { get; set; }
        public int TipoDisciplina { get; set; }
        public string TipoDisciplinaDesc { get; set; }
        public int TipoProsizioneProfessionale { get; set; }
        public string TipoProsizioneProfessionaleDesc { get; set; }
        public int Esterno { get; set; }
        public int Specializzando { get; set; }
        public string EnteLavoro { get; set; }
        public string RepartoLavoro { get; set; }
        public string CittaLavoro { get; set; }
        public string OrdineAppartenenza { get; set; }
        public string IscrizioneOrdineMediciNum { get; set; }
        public string IscrizioneOrdineOdontoiatriNum { get; set; }
        public int TipoStatoIscrizione { get; set; }
        public string InfoPagamento { get; set; }
        public DateTime DataInserimento { get; set; }
        public DateTime DataAnnullamento { get; set; }
        public int Validato { get; set; }

        /// <summary>
        /// Plain casts in both directions with no range check, so an int with no matching member
        /// still passes through unchanged.
        /// </summary>
        public CMDENUTipoStatoIscrizione TipoStatoIscrizione_Enum
        {
            get { return (CMDENUTipoStatoIscrizione)TipoStatoIscrizione; }
            set { TipoStatoIscrizione = (int)value; }
        }

        #endregion

        #region Persistenza

        public bool Load(int id)
        {
            // There is no try/catch here, unlike Save and Delete, so a query or cast failure
            // propagates to the caller instead of going to LastError.
            DataTable dt = DbHelper.GetTable("SELECT * FROM CMDANP WHERE Id = @p0", id);
            if (dt.Rows.Count == 0)
            {
                LastError = "Partecipante " + id + " non trovato";
                return false;
            }
            DataRow r = dt.Rows[0];
            Id = (int)r["Id"]; IdCorso = (int)r["IdCorso"]; IdSessioneCorso = (int)r["IdSessioneCorso"];
            // ToString on DBNull yields an empty string, so every text is non-null after a load.
            Nome = r["Nome"].ToString(); Cognome = r["Cognome"].ToString(); CodiceFiscale = r["CodiceFiscale"].ToString();
            Sesso = r["Sesso"].ToString(); Telefono = r["Telefono"].ToString(); Cellulare = r["Cellulare"].ToString();
            Fax = r["Fax"].ToString(); Mail = r["Mail"].ToString(); Indirizzo = r["Indirizzo"].ToString();
            Cap = r["Cap"].ToString(); Citta = r["Citta"].ToString(); Provincia = r["Provincia"].ToString();
            // NULL or non-date values in DataNascita come back as MinValue through ToDate.
            DataNascita = ToDate(r["DataNascita"]); CittaNascita = r["CittaNascita"].ToString(); ProvNascita = r["ProvNascita"].ToString();
            // The int columns are unboxed directly, so each must be non-NULL and come back as a
            // 32-bit integer, or the cast throws.
            TipoProfessione = (int)r["TipoProfessione"]; TipoProfessioneDesc = r["TipoProfessioneDesc"].ToString();
            TipoDisciplina = (int)r["TipoDisciplina"]; TipoDisciplinaDesc = r["TipoDisciplinaDesc"].ToString();
            TipoProsizioneProfessionale = (int)r["TipoPosizioneProfessionale"];
            TipoProsizioneProfessionaleDesc = r["TipoPosizioneProfessionaleDesc"].ToString();
            Esterno = (int)r["Esterno"]; Specializzando = (int)r["Specializzando"];
            EnteLavoro = r["EnteLavoro"].ToString(); RepartoLavoro = r["RepartoLavoro"].ToString(); CittaLavoro = r["CittaLavoro"].ToString();
            OrdineAppartenenza = r["OrdineAppartenenza"].ToString();
            IscrizioneOrdineMediciNum = r["IscrizioneOrdineMediciNum"].ToString();
            IscrizioneOrdineOdontoiatriNum = r["IscrizioneOrdineOdontoiatriNum"].ToString();
            TipoStatoIscrizione = (int)r["TipoStatoIscrizione"]; InfoPagamento = r["InfoPagamento"].ToString();
            DataInserimento = ToDate(r["DataInserimento"]); DataAnnullamento = ToDate(r["DataAnnullamento"]);
            Validato = (int)r["Validato"];
            LastError = string.Empty;
            return true;
        }

        /// <summary>
        /// Inserts the participant when Id is 0 (Id then holds the new one), else updates it. The
        /// first save in the cancelled state stamps DataAnnullamento.
        /// </summary>
        public override bool Save()
        {
            try
            {
                // Stamps the cancellation time once: a later save keeps the first stamp because
                // the date is no longer MinValue.
                if (TipoStatoIscrizione_Enum == CMDENUTipoStatoIscrizione.ANNULLATO && DataAnnullamento == DateTime.MinValue)
                    DataAnnullamento = DateTime.Now;
                // A record with no insertion date gets the current time, so every saved row
                // carries one.
                if (DataInserimento == DateTime.MinValue)
                    DataInserimento = DateTime.Now;
                // The new Id is one above the current maximum, 1 on an empty table, and is set on
                // the object before the write.
                if (Id == 0)
                    Id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDANP"));
                // INSERT OR REPLACE writes the full row under Id, inserting it when new and
                // replacing the existing row otherwise, so the same 37 positional parameters @p0
                // to @p36 serve both cases; MinValue dates go out as NULL through DbDate.
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO CMDANP (Id, IdCorso, IdSessioneCorso, Nome, Cognome, CodiceFiscale, Sesso, Telefono, Cellulare, Fax, Mail, " +
                    "Indirizzo, Cap, Citta, Provincia, DataNascita, CittaNascita, ProvNascita, TipoProfessione, TipoProfessioneDesc, TipoDisciplina, " +
                    "TipoDisciplinaDesc, TipoPosizioneProfessionale, TipoPosizioneProfessionaleDesc, Esterno, Specializzando, EnteLavoro, RepartoLavoro, " +
                    "CittaLavoro, OrdineAppartenenza, IscrizioneOrdineMediciNum, IscrizioneOrdineOdontoiatriNum, TipoStatoIscrizione, InfoPagamento, " +
                    "DataInserimento, DataAnnullamento, Validato) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, " +
                    "@p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, @p26, @p27, @p28, @p29, @p30, @p31, @p32, @p33, @p34, @p35, @p36)",
                    Id, IdCorso, IdSessioneCorso, Nome, Cognome, CodiceFiscale, Sesso, Telefono, Cellulare, Fax, Mail,
                    Indirizzo, Cap, Citta, Provincia, DbDate(DataNascita), CittaNascita, ProvNascita, TipoProfessione, TipoProfessioneDesc, TipoDisciplina,
                    TipoDisciplinaDesc, TipoProsizioneProfessionale, TipoProsizioneProfessionaleDesc, Esterno, Specializzando, EnteLavoro, RepartoLavoro,
                    CittaLavoro, OrdineAppartenenza, IscrizioneOrdineMediciNum, IscrizioneOrdineOdontoiatriNum, TipoStatoIscrizione, InfoPagamento,
                    DbDate(DataInserimento), DbDate(DataAnnullamento), Validato);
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
                // Access rows in CMDANPAccessi are removed first by IdAnp; they go even if no
                // participant row matches.
                DbHelper.Execute("DELETE FROM CMDANPAccessi WHERE IdAnp = @p0", id);
                // True only when exactly one participant row was deleted; the argument, not this
                // object's Id, picks the row.
                return DbHelper.Execute("DELETE FROM CMDANP WHERE Id = @p0", id) == 1;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        #endregion

        #region Scheda

        /// <summary>
        /// The participant's registration sheet as an HTML page to print; empty when no
        /// participant is loaded.
        /// </summary>
        public string GetHTMLofScheda()
        {
            if (Id == 0) return string.Empty;
            StringBuilder sb = new StringBuilder();
            // Only field values pass through HtmlEncode in Riga; the fixed markup, the labels and
            // the numeric IdCorso are appended as they are.
            sb.Append("<html><head><meta charset=\"utf-8\"><title>Scheda di iscrizione</title></head><body>");
            sb.Append("<h2>Scheda di iscrizione al corso n. ").Append(IdCorso).Append("</h2><table border=\"1\" cellpadding=\"4\">");
            Riga(sb, "Cognome", Cognome);
            Riga(sb, "Nome", Nome);
            // The tax code is shown in upper case whatever case it was stored in.
            Riga(sb, "Codice Fiscale", CodiceFiscale.ToUpper());
            Riga(sb, "Sesso", Sesso);
            // The province is added in parentheses only when present: Torino with TO gives "Torino
            // (TO)", with an empty province just "Torino".
            Riga(sb, "Nato/a a", CittaNascita + (ProvNascita.Length > 0 ? " (" + ProvNascita + ")" : ""));
            // MinValue, the missing-date marker, prints as an empty cell instead of a year-one
            // date.
            Riga(sb, "Data di nascita", DataNascita == DateTime.MinValue ? "" : DataNascita.ToString("dd/MM/yyyy"));
            // Parts are joined with single spaces; Trim in Riga removes only leading and trailing
            // ones, so an empty middle part leaves a double space inside.
            Riga(sb, "Indirizzo", Indirizzo + " " + Cap + " " + Citta + (Provincia.Length > 0 ? " (" + Provincia + ")" : ""));
            Riga(sb, "Telefono", Telefono);
            Riga(sb, "Cellulare", Cellulare);
            Riga(sb, "Fax", Fax);
            Riga(sb, "E-mail", Mail);
            Riga(sb, "Professione", TipoProfessioneDesc);
            Riga(sb, "Disciplina", TipoDisciplinaDesc);
            Riga(sb, "Ente / Reparto", EnteLavoro + " " + RepartoLavoro + " " + CittaLavoro);
            Riga(sb, "Ordine di appartenenza", OrdineAppartenenza);
            Riga(sb, "Iscrizione Albo Medici", IscrizioneOrdineMediciNum);
            Riga(sb, "Iscrizione Albo Odontoiatri", IscrizioneOrdineOdontoiatriNum);
            // Only 1 prints SI; 0, -1 or any other value prints NO.
            Riga(sb, "Specializzando", Specializzando == 1 ? "SI" : "NO");
            Riga(sb, "Pagamento", InfoPagamento);
            // The insertion time is shown down to the minute, again blank when it is the MinValue
            // marker.
            Riga(sb, "Data iscrizione", DataInserimento == DateTime.MinValue ? "" : DataInserimento.ToString("dd/MM/yyyy HH:mm"));
            sb.Append("</table><p><br/>Firma ____________________________</p></body></html>");
            return sb.ToString();
        }

        /// <summary>
        /// Appends one table row with a bold label; valore is trimmed and then HTML-encoded, so
        /// characters such as &lt; or &amp; appear as text, and it must not be null because Trim is
        /// called on it.
        /// </summary>
        private static void Riga(StringBuilder sb, string etichetta, string valore)
        {
            sb.Append("<tr><td><b>").Append(etichetta).Append("</b></td><td>")
              .Append(HttpUtility.HtmlEncode(valore.Trim())).Append("</td></tr>");
        }

        #endregion

        /// <summary>
        /// Maps the MinValue marker to null so the column is written as NULL; any other date passes
        /// through boxed.
        /// </summary>
        private static object DbDate(DateTime d) { return d == DateTime.MinValue ? (object)null : d; }
        /// <summary>
        /// Reverse of DbDate: anything that is not a DateTime, DBNull included, reads as MinValue.
        /// </summary>
        private static DateTime ToDate(object v) { return v is DateTime ? (DateTime)v : DateTime.MinValue; }
    }
}
