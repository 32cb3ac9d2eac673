/*
 * Maps a course row of table ANC to a CMDANC object and back, using reflection over one list of
 * column names. m_Colonne fixes both the SQL column order and the @pN parameter numbering, and
 * Proprieta turns it into the matching properties, so Load, Save and the parameterless constructor
 * all walk the same 62 names in the same order. Id is kept outside that list and Save always binds
 * it last. Load, Save and Delete each catch their own exceptions and report them through LastError
 * and a false result, with LastError reset to empty on success.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using PDTLibrary.Data;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// Il corso (tabella ANC). Il costruttore con tutti i campi serve anche da filtro per
    /// CMDCommon.ANCGet: 0, stringa vuota e null significano "qualsiasi".
    /// </summary>
    public class CMDANC : CMDBaseId
    {
        #region Colonne
        /// <summary>Le colonne di ANC, oltre a Id, nell'ordine del costruttore.</summary>
        private static readonly string[] m_Colonne =
        {
            "Titolo", "Sede", "Crediti", "Indirizzo", "Comune", "Luogo", "Cap", "Provincia", "NumeroPartecipanti",
            "DataInizio", "DataFine", "NumeroOverbooking", "OreFormazione", "Obiettivi", "Destinatari",
            "ResponsabileScientifico", "Note", "TipoFormazione", "TipoEvento", "TipoObiettivo", "TipoAccreditamento",
            "DichiarazioneAssenzaFinanziamenti", "FileDichiarazioneAssenzaConflittoInteresse", "FileRegolamento",
            "FileProgramma", "FileBrochure", "FileSchedaIscrizione", "AccettaOverbooking", "AccettaEsterni", "Visibile",
            "IscrizioniAperte", "Edizione", "QuotaIscrizione", "PagamentoRichiesto", "CodiceMinisteriale", "TipoProvider",
            "SegreteriaId", "IndirizzoExtra", "PercentualePresenza", "CustomMailMessage", "MinimoPartecipanti",
            "NumeroMaxEsterni", "Telefono", "Email", "TipoStato", "Immagine", "Ordinamento", "Url", "IdCorsoPadre",
            "IdAula", "CodiceEdizione", "TipoPagamento", "InfoPagamento", "Iban", "IsEcm", "IsCertificateDownloadable",
            "LinkEsternoCorso", "LinkEsternoSlide", "LinkQuestionario", "IsAttestatoDownloadable", "QuestionarioPin",
            "IsOnline"
        };
        #endregion

        #region Proprietà
        public string Titolo { get; set; }
        public string Sede { get; set; }
        /// <summary>
        /// Crediti is the only decimal column; Load reaches it through Convert.ChangeType, so a
        /// stored integer or floating value is converted to decimal.
        /// </summary>
        public decimal Crediti { get; set; }
        public string Indirizzo { get; set; }
        public string Comune { get; set; }
        public string Luogo { get; set; }
        public string Cap { get; set; }
        public string Provincia { get; set; }
        public int NumeroPartecipanti { get; set; }
        /// <summary>
        /// A NULL DataInizio or DataFine column is skipped by Load, so the property keeps what it
        /// held before, DateTime.MinValue on a fresh object.
        /// </summary>
        public DateTime DataInizio { get; set; }
        public DateTime DataFine { get; set; }
        public int NumeroOverbooking { get; set; }
        public int OreFormazione { get; set; }
        public string Obiettivi { get; set; }
        public string Destinatari { get; set; }
        public string ResponsabileScientifico { get; set; }
        public string Note { get; set; }
        public int TipoFormazione { get; set; }
        public int TipoEvento { get; set; }
        public int TipoObiettivo { get; set; }
        public int TipoAccreditamento { get; set; }
        public string DichiarazioneAssenzaFinanziamenti { get; set; }
        public string FileDichiarazioneAssenzaConflittoInteresse { get; set; }
        public string FileRegolamento { get; set; }
        public string FileProgramma { get; set; }
        public string FileBrochure { get; set; }
        public string FileSchedaIscrizione { get; set; }
        public int AccettaOverbooking { get; set; }
        public int AccettaEsterni { get; set; }
        public int Visibile { get; set; }
        public int IscrizioniAperte { get; set; }
        public int Edizione { get; set; }
        public int QuotaIscrizione { get; set; }
        public int PagamentoRichiesto { get; set; }
        public string CodiceMinisteriale { get; set; }
        public int TipoProvider { get; set; }
        public int SegreteriaId { get; set; }
        public string IndirizzoExtra { get; set; }
        public int PercentualePresenza { get; set; }
        public string CustomMailMessage { get; set; }
        public int MinimoPartecipanti { get; set; }
        public int NumeroMaxEsterni { get; set; }
        public string Telefono { get; set; }
        public string Email { get; set; }
        /// <summary>Id di T_STATOCORSO; 10 = corso attivo.</summary>
        public int TipoStato { get; set; }
        public string Immagine { get; set; }
        public int Ordinamento { get; set; }
        public string Url { get; set; }
        public int IdCorsoPadre { get; set; }
        public int IdAula { get; set; }
        public string CodiceEdizione { get; set; }
        public int TipoPagamento { get; set; }
        public string InfoPagamento { get; set; }
        public string Iban { get; set; }
        /// <summary>
        /// The three bool? flags start as false from the parameterless constructor, while Load sets
        /// them to null when their column is NULL.
        /// </summary>
        public bool? IsEcm { get; set; }
        public bool? IsCertificateDownloadable { get; set; }
        /// <summary>Indirizzo del video del corso (mai null).</summary>
        public string LinkEsternoCorso { get; set; }
        /// <summary>Indirizzo della pagina delle domande del corso (mai null).</summary>
        public string LinkEsternoSlide { get; set; }
        /// <summary>
        /// Unlike the two links above, the full constructor stores this text as given, so it can be
        /// null there.
        /// </summary>
        public string LinkQuestionario { get; set; }
        public bool? IsAttestatoDownloadable { get; set; }
        public string QuestionarioPin { get; set; }
        /// <summary>
        /// IsOnline is not nullable, so a NULL column leaves its current value in place on Load.
        /// </summary>
        public bool IsOnline { get; set; }
        #endregion

        #region Costruttori
        /// <summary>
        /// Sets every string column property to empty so none starts null, finding them through
        /// Proprieta; numbers, dates and IsOnline keep their type defaults (0, DateTime.MinValue,
        /// false).
        /// </summary>
        public CMDANC()
        {
            foreach (PropertyInfo p in Proprieta().Where(x => x.PropertyType == typeof(string)))
                p.SetValue(this, string.Empty, null);
            IsEcm = IsCertificateDownloadable = IsAttestatoDownloadable = false;
            LastError = string.Empty;
        }

        /// <summary>
        /// Copies each argument straight into its property with no checks, so apart from the two
        /// links a null string argument stays null on the object.
        /// </summary>
        public CMDANC(int id, string titolo, string sede, decimal crediti, string indirizzo, string comune, string luogo,
            string cap, string provincia, int numeroPartecipanti, DateTime dataInizio, DateTime dataFine,
            int numeroOverbooking, int oreFormazione, string obiettivi, string destinatari, string responsabileScientifico,
            string note, int tipoFormazione, int tipoEvento, int tipoObiettivo, int tipoAccreditamento,
            string dichiarazioneAssenzaFinanziamenti, string fileDichiarazioneAssenzaConflittoInteresse,
            string fileRegolamento, string fileProgramma, string fileBrochure, string fileSchedaIscrizione,
            int accettaOverbooking, int accettaEsterni, int visibile, int iscrizioniAperte, int edizione,
            int quotaIscrizione, int pagamentoRichiesto, string codiceMinisteriale, int tipoProvider, int segreteriaId,
            string indirizzoExtra, int percentualePresenza, string customMailMessage, int minimoPartecipanti,
            int numeroMaxEsterni, string telefono, string email, int tipoStato, string immagine, int ordinamento,
            string url, int idCorsoPadre, int idAula, string codiceEdizione, int tipoPagamento, string infoPagamento,
            string iban, bool? isEcm, bool? isCertificateDownloadable, string linkEsternoCorso, string linkEsternoSlide,
            string linkQuestionario, bool? isAttestatoDownloadable, string questionarioPin, bool isOnline)
        {
            Id = id; Titolo = titolo; Sede = sede; Crediti = crediti; Indirizzo = indirizzo; Comune = comune;
            Luogo = luogo; Cap = cap; Provincia = provincia; NumeroPartecipanti = numeroPartecipanti;
            DataInizio = dataInizio; DataFine = dataFine; NumeroOverbooking = numeroOverbooking;
            OreFormazione = oreFormazione; Obiettivi = obiettivi; Destinatari = destinatari;
            ResponsabileScientifico = responsabileScientifico; Note = note; TipoFormazione = tipoFormazione;
            TipoEvento = tipoEvento; TipoObiettivo = tipoObiettivo; TipoAccreditamento = tipoAccreditamento;
            DichiarazioneAssenzaFinanziamenti = dichiarazioneAssenzaFinanziamenti;
            FileDichiarazioneAssenzaConflittoInteresse = fileDichiarazioneAssenzaConflittoInteresse;
            FileRegolamento = fileRegolamento; FileProgramma = fileProgramma; FileBrochure = fileBrochure;
            FileSchedaIscrizione = fileSchedaIscrizione; AccettaOverbooking = accettaOverbooking;
            AccettaEsterni = accettaEsterni; Visibile = visibile; IscrizioniAperte = iscrizioniAperte;
            Edizione = edizione; QuotaIscrizione = quotaIscrizione; PagamentoRichiesto = pagamentoRichiesto;
            CodiceMinisteriale = codiceMinisteriale; TipoProvider = tipoProvider; SegreteriaId = segreteriaId;
            IndirizzoExtra = indirizzoExtra; PercentualePresenza = percentualePresenza;
            CustomMailMessage = customMailMessage; MinimoPartecipanti = minimoPartecipanti;
            NumeroMaxEsterni = numeroMaxEsterni; Telefono = telefono; Email = email; TipoStato = tipoStato;
            Immagine = immagine; Ordinamento = ordinamento; Url = url; IdCorsoPadre = idCorsoPadre; IdAula = idAula;
            CodiceEdizione = codiceEdizione; TipoPagamento = tipoPagamento; InfoPagamento = infoPagamento; Iban = iban;
            IsEcm = isEcm; IsCertificateDownloadable = isCertificateDownloadable;
            // Only these two links are coerced to empty, which keeps them non-null even when a
            // caller passes null.
            LinkEsternoCorso = linkEsternoCorso ?? string.Empty; LinkEsternoSlide = linkEsternoSlide ?? string.Empty;
            LinkQuestionario = linkQuestionario; IsAttestatoDownloadable = isAttestatoDownloadable;
            QuestionarioPin = questionarioPin; IsOnline = isOnline;
            LastError = string.Empty;
        }
        #endregion

        #region Metodi
        private static PropertyInfo[] Proprieta()
        {
            return m_Colonne.Select(c => typeof(CMDANC).GetProperty(c)).ToArray();
        }

        /// <summary>Carica il corso; false se non esiste.</summary>
        public bool Load(int id)
        {
            try
            {
                // The id travels as parameter @p0 rather than inside the SQL text.
                DataTable dt = DbHelper.GetTable("SELECT * FROM ANC WHERE Id = @p0", id);
                if (dt.Rows.Count == 0)
                {
                    LastError = "Corso non trovato: " + id;
                    return false;
                }
                DataRow row = dt.Rows[0];
                // Id is read by direct unboxing, so the column must come back as a 32-bit integer;
                // any other type throws and ends in the catch below.
                Id = (int)row["Id"];
                foreach (PropertyInfo p in Proprieta())
                {
                    // DBNull becomes empty for strings and null for everything else; other values
                    // are converted to the property type, or to the inner type of a bool?, so an
                    // integer 1 in IsEcm becomes true.
                    object valore = row[p.Name];
                    if (valore == DBNull.Value)
                        valore = p.PropertyType == typeof(string) ? string.Empty : null;
                    else
                        valore = Convert.ChangeType(valore, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                    // A null is assigned only to a nullable property; for int, decimal, DateTime
                    // or bool the NULL is skipped and the property keeps its previous content.
                    if (valore != null || Nullable.GetUnderlyingType(p.PropertyType) != null)
                        p.SetValue(this, valore, null);
                }
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                // A failure partway through the loop leaves the properties already read
                // overwritten and the rest unchanged.
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Inserisce il corso (Id 0, che prende il nuovo Id) o lo aggiorna.</summary>
        public override bool Save()
        {
            try
            {
                // Builds 63 values: the 62 properties in m_Colonne order, then Id, so Titolo binds
                // as @p0, IsOnline as @p61 and Id always as @p62.
                object[] valori = Proprieta().Select(p => p.GetValue(this, null)).Concat(new object[] { Id }).ToArray();
                // This placeholder list @p0 to @p61 serves the INSERT; the UPDATE below builds its
                // own column = @pi pairs with the same numbering.
                string parametri = string.Join(", ", m_Colonne.Select((c, i) => "@p" + i));
                if (Id == 0)
                {
                    // The new Id is one above the current maximum: with rows up to 41 it is 42,
                    // and on an empty table COALESCE gives 0 + 1 = 1.
                    valori[valori.Length - 1] = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM ANC"));
                    DbHelper.Execute("INSERT INTO ANC (" + string.Join(", ", m_Colonne) + ", Id) VALUES (" + parametri + ", @p" + m_Colonne.Length + ")", valori);
                    // Id is copied back only after the INSERT succeeds; the slot holds the boxed
                    // int from Convert.ToInt32, so the unboxing cast works.
                    Id = (int)valori[valori.Length - 1];
                }
                else
                    DbHelper.Execute("UPDATE ANC SET " + string.Join(", ", m_Colonne.Select((c, i) => c + " = @p" + i)) + " WHERE Id = @p" + m_Colonne.Length, valori);
                LastError = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>Cancella il corso con le sue sessioni, il materiale e i relatori associati.</summary>
        public bool Delete(int id)
        {
            try
            {
                // Child rows in ACS, ACM and ARS are removed first by IdCorso, and they go even
                // when no ANC row has this id.
                DbHelper.Execute("DELETE FROM ACS WHERE IdCorso = @p0", id);
                DbHelper.Execute("DELETE FROM ACM WHERE IdCorso = @p0", id);
                DbHelper.Execute("DELETE FROM ARS WHERE IdCorso = @p0", id);
                // Success depends only on the ANC delete touching at least one row; the id
                // argument picks the row, not this object's Id, and the object itself is left
                // unchanged.
                bool ok = DbHelper.Execute("DELETE FROM ANC WHERE Id = @p0", id) > 0;
                LastError = ok ? string.Empty : "Corso non trovato: " + id;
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
