/*
 * Builds the read-only searches over the course tables and their lookup tables, each a single
 * parameterised query returned as a DataTable. Each optional filter is written as a condition that
 * turns itself off for its neutral value, so one statement covers any mix of criteria. Date limits
 * go through DataDa and DataA, which widen a limit to whole days and turn DateTime.MinValue into
 * null. The twelve-argument ACSGet passes -1 for the two filters it lacks on to the full overload.
 */
using System;
using System.Data;
using PDTLibrary.Data;

namespace PDTLibrary.Model
{
    /// <summary>
    /// Le ricerche dei corsi: corsi (ANC), sessioni (ACS), materiale (ACM), relatori (ANR, ARS) e
    /// le tabelle di decodifica. Un id o un numero 0 (o negativo), un testo vuoto, una data
    /// DateTime.MinValue o un null significano "qualsiasi".
    /// </summary>
    public static partial class CMDCommon
    {
        #region Corsi
        /// <summary>
        /// I corsi che rispondono al filtro. Le date sono intervalli: la data d'inizio del corso fra
        /// dataInizioDa e dataInizioA, la data di fine fra dataFineDa e dataFineA (estremi compresi).
        /// </summary>
        public static DataTable ANCGet(int id, string titolo, string sede, decimal crediti, int tipoStato, int tipoEvento,
            DateTime dataInizioDa, DateTime dataInizioA, DateTime dataFineDa, DateTime dataFineA,
            string dichiarazioneAssenzaFinanziamenti, string fileDichiarazioneAssenzaConflittoInteresse,
            string fileRegolamento, string fileProgramma, string fileBrochure, string fileSchedaIscrizione,
            int accettaOverbooking, int accettaEsterni, string codiceMinisteriale, int tipoProvider, string indirizzoExtra,
            string customMailMessage, bool? isEcm, bool? isCertificateDownloadable, bool? isAttestatoDownloadable,
            string questionarioPin)
        {
            // Integers at or below 0 and empty texts skip their condition, null texts become empty
            // before binding, and a null bool? skips its flag. QuestionarioPin needs an exact
            // match, while the other texts only need to contain the value. crediti is bound as a
            // double, so a value such as 2.5 is compared with Crediti as a floating-point number,
            // and 0 skips the test. Results come by start date, then by Id for courses starting at
            // the same time.
            return DbHelper.GetTable(
                "SELECT * FROM ANC WHERE (@p0 <= 0 OR Id = @p0) AND (@p1 = '' OR Titolo LIKE '%' || @p1 || '%') " +
                "AND (@p2 = '' OR Sede LIKE '%' || @p2 || '%') AND (@p3 <= 0 OR Crediti = @p3) " +
                "AND (@p4 <= 0 OR TipoStato = @p4) AND (@p5 <= 0 OR TipoEvento = @p5) " +
                "AND (@p6 IS NULL OR DataInizio >= @p6) AND (@p7 IS NULL OR DataInizio < @p7) " +
                "AND (@p8 IS NULL OR DataFine >= @p8) AND (@p9 IS NULL OR DataFine < @p9) " +
                "AND (@p10 = '' OR DichiarazioneAssenzaFinanziamenti LIKE '%' || @p10 || '%') " +
                "AND (@p11 = '' OR FileDichiarazioneAssenzaConflittoInteresse LIKE '%' || @p11 || '%') " +
                "AND (@p12 = '' OR FileRegolamento LIKE '%' || @p12 || '%') AND (@p13 = '' OR FileProgramma LIKE '%' || @p13 || '%') " +
                "AND (@p14 = '' OR FileBrochure LIKE '%' || @p14 || '%') AND (@p15 = '' OR FileSchedaIscrizione LIKE '%' || @p15 || '%') " +
                "AND (@p16 <= 0 OR AccettaOverbooking = @p16) AND (@p17 <= 0 OR AccettaEsterni = @p17) " +
                "AND (@p18 = '' OR CodiceMinisteriale LIKE '%' || @p18 || '%') AND (@p19 <= 0 OR TipoProvider = @p19) " +
                "AND (@p20 = '' OR IndirizzoExtra LIKE '%' || @p20 || '%') AND (@p21 = '' OR CustomMailMessage LIKE '%' || @p21 || '%') " +
                "AND (@p22 IS NULL OR IsEcm = @p22) AND (@p23 IS NULL OR IsCertificateDownloadable = @p23) " +
                "AND (@p24 IS NULL OR IsAttestatoDownloadable = @p24) AND (@p25 = '' OR QuestionarioPin = @p25) " +
                "ORDER BY DataInizio, Id",
                id, titolo ?? string.Empty, sede ?? string.Empty, (double)crediti, tipoStato, tipoEvento,
                DataDa(dataInizioDa), DataA(dataInizioA), DataDa(dataFineDa), DataA(dataFineA),
                dichiarazioneAssenzaFinanziamenti ?? string.Empty, fileDichiarazioneAssenzaConflittoInteresse ?? string.Empty,
                fileRegolamento ?? string.Empty, fileProgramma ?? string.Empty, fileBrochure ?? string.Empty,
                fileSchedaIscrizione ?? string.Empty, accettaOverbooking, accettaEsterni, codiceMinisteriale ?? string.Empty,
                tipoProvider, indirizzoExtra ?? string.Empty, customMailMessage ?? string.Empty, isEcm,
                isCertificateDownloadable, isAttestatoDownloadable, questionarioPin ?? string.Empty);
        }

        /// <summary>Il corso di quell'Id (nessuna riga se non esiste).</summary>
        public static DataTable ANCGet(int id)
        {
            // An exact lookup with no neutral value: 0 or an id with no row gives an empty table.
            return DbHelper.GetTable("SELECT * FROM ANC WHERE Id = @p0", id);
        }

        /// <summary>Gli stati del corso: Id, Descrizione, Significato.</summary>
        public static DataTable StatoCorsoGet(string id, string descrizione, string significato)
        {
            // Here the id is a string compared exactly, and an empty or null id matches any row.
            // descrizione and significato are contains matches.
            return DbHelper.GetTable(
                "SELECT Id, Descrizione, Significato FROM T_STATOCORSO WHERE (@p0 = '' OR Id = @p0) AND (@p1 = '' OR Descrizione LIKE '%' || @p1 || '%') AND (@p2 = '' OR Significato LIKE '%' || @p2 || '%') ORDER BY Id",
                id ?? string.Empty, descrizione ?? string.Empty, significato ?? string.Empty);
        }

        /// <summary>I tipi di evento: Id, Descrizione, Code.</summary>
        public static DataTable TipoEventoGet(string id, string descrizione, string code)
        {
            // Code is matched exactly; only the description is matched by containment.
            return DbHelper.GetTable(
                "SELECT Id, Descrizione, Code FROM T_TIPOEVENTO WHERE (@p0 = '' OR Id = @p0) AND (@p1 = '' OR Descrizione LIKE '%' || @p1 || '%') AND (@p2 = '' OR Code = @p2) ORDER BY Id",
                id ?? string.Empty, descrizione ?? string.Empty, code ?? string.Empty);
        }

        /// <summary>I provider ECM: Id, CodiceMinisteriale, Descrizione.</summary>
        public static DataTable ProviderGet(int id, string codiceMinisteriale, string descrizione)
        {
            // The ministerial code is matched exactly, and the list is sorted by description for
            // display.
            return DbHelper.GetTable(
                "SELECT Id, CodiceMinisteriale, Descrizione FROM T_PROVIDER WHERE (@p0 <= 0 OR Id = @p0) AND (@p1 = '' OR CodiceMinisteriale = @p1) AND (@p2 = '' OR Descrizione LIKE '%' || @p2 || '%') ORDER BY Descrizione",
                id, codiceMinisteriale ?? string.Empty, descrizione ?? string.Empty);
        }
        #endregion

        #region Sessioni
        /// <summary>Le sessioni del corso, quella in onda per prima.</summary>
        public static DataTable ACSGet(int idCorso)
        {
            // Sorting IsOnAir descending puts the rows with the higher flag first, then orders by
            // start date and Id. No other filter applies.
            return DbHelper.GetTable("SELECT * FROM ACS WHERE IdCorso = @p0 ORDER BY IsOnAir DESC, DataInizio, Id", idCorso);
        }

        /// <summary>Le sessioni che rispondono al filtro, in onda o no.</summary>
        public static DataTable ACSGet(int id, int idCorso, string descrizione, DateTime dataInizioDa, DateTime dataInizioA,
            DateTime dataFineDa, DateTime dataFineA, int numeroPartecipanti, int selezionabile, string sede, string indirizzo,
            int numeroOverbooking)
        {
            // The -1 values fall under the <= 0 tests of the full overload, so neither the on-air
            // condition nor the material condition applies.
            return ACSGet(id, idCorso, descrizione, dataInizioDa, dataInizioA, dataFineDa, dataFineA, numeroPartecipanti,
                selezionabile, sede, indirizzo, numeroOverbooking, -1, -1);
        }

        /// <summary>
        /// Le sessioni che rispondono al filtro. isOnAir = 1: solo la sessione in onda;
        /// conMateriale = 1: solo le sessioni che hanno il file del materiale.
        /// </summary>
        public static DataTable ACSGet(int id, int idCorso, string descrizione, DateTime dataInizioDa, DateTime dataInizioA,
            DateTime dataFineDa, DateTime dataFineA, int numeroPartecipanti, int selezionabile, string sede, string indirizzo,
            int numeroOverbooking, int isOnAir, int conMateriale)
        {
            // A positive isOnAir must equal IsOnAir. conMateriale only needs to be positive, and
            // then a null or empty Attachments excludes the session. The start and end ranges are
            // whole days, as in ANCGet.
            return DbHelper.GetTable(
                "SELECT * FROM ACS WHERE (@p0 <= 0 OR Id = @p0) AND (@p1 <= 0 OR IdCorso = @p1) " +
                "AND (@p2 = '' OR Descrizione LIKE '%' || @p2 || '%') " +
                "AND (@p3 IS NULL OR DataInizio >= @p3) AND (@p4 IS NULL OR DataInizio < @p4) " +
                "AND (@p5 IS NULL OR DataFine >= @p5) AND (@p6 IS NULL OR DataFine < @p6) " +
                "AND (@p7 <= 0 OR NumeroPartecipanti = @p7) AND (@p8 <= 0 OR Selezionabile = @p8) " +
                "AND (@p9 = '' OR Sede LIKE '%' || @p9 || '%') AND (@p10 = '' OR Indirizzo LIKE '%' || @p10 || '%') " +
                "AND (@p11 <= 0 OR NumeroOverbooking = @p11) AND (@p12 <= 0 OR IsOnAir = @p12) " +
                "AND (@p13 <= 0 OR COALESCE(Attachments, '') <> '') " +
                "ORDER BY DataInizio, Id",
                id, idCorso, descrizione ?? string.Empty, DataDa(dataInizioDa), DataA(dataInizioA), DataDa(dataFineDa),
                DataA(dataFineA), numeroPartecipanti, selezionabile, sede ?? string.Empty, indirizzo ?? string.Empty,
                numeroOverbooking, isOnAir, conMateriale);
        }
        #endregion

        #region Materiale
        /// <summary>Il materiale didattico che risponde al filtro.</summary>
        public static DataTable ACMGet(int id, int idCorso, string descrizione, string fileName, string link, string autore,
            DateTime dataEmissioneDa, DateTime dataEmissioneA)
        {
            // DataEmissione is limited to whole days through DataDa and DataA, like the course
            // dates. Texts are contains matches.
            return DbHelper.GetTable(
                "SELECT * FROM ACM WHERE (@p0 <= 0 OR Id = @p0) AND (@p1 <= 0 OR IdCorso = @p1) " +
                "AND (@p2 = '' OR Descrizione LIKE '%' || @p2 || '%') AND (@p3 = '' OR FileName LIKE '%' || @p3 || '%') " +
                "AND (@p4 = '' OR Link LIKE '%' || @p4 || '%') AND (@p5 = '' OR Autore LIKE '%' || @p5 || '%') " +
                "AND (@p6 IS NULL OR DataEmissione >= @p6) AND (@p7 IS NULL OR DataEmissione < @p7) ORDER BY Id",
                id, idCorso, descrizione ?? string.Empty, fileName ?? string.Empty, link ?? string.Empty,
                autore ?? string.Empty, DataDa(dataEmissioneDa), DataA(dataEmissioneA));
        }
        #endregion

        #region Relatori
        /// <summary>I relatori associati ai corsi, con il loro Nominativo (cognome e nome).</summary>
        public static DataTable ARSGet(int id, int idCorso, int idRelatore, string fileCurriculum, int tipoRelatore)
        {
            // The LEFT JOIN keeps links whose speaker has no ANR row; these get an empty
            // Nominativo, which sorts first. fileCurriculum is a contains match, and the ids and
            // the type are exact matches when positive.
            return DbHelper.GetTable(
                "SELECT ARS.Id, ARS.IdCorso, ARS.IdRelatore, COALESCE(ANR.Cognome || ' ' || ANR.Nome, '') AS Nominativo, " +
                "ARS.FileCurriculum, ARS.TipoRelatore, ARS.Crediti FROM ARS LEFT JOIN ANR ON ANR.Id = ARS.IdRelatore " +
                "WHERE (@p0 <= 0 OR ARS.Id = @p0) AND (@p1 <= 0 OR ARS.IdCorso = @p1) AND (@p2 <= 0 OR ARS.IdRelatore = @p2) " +
                "AND (@p3 = '' OR ARS.FileCurriculum LIKE '%' || @p3 || '%') AND (@p4 <= 0 OR ARS.TipoRelatore = @p4) " +
                "ORDER BY Nominativo, ARS.Id",
                id, idCorso, idRelatore, fileCurriculum ?? string.Empty, tipoRelatore);
        }

        /// <summary>L'anagrafica dei relatori, per sceglierne uno da associare a un corso.</summary>
        public static DataTable ANRGet(int id, string cognome, string nome)
        {
            // Surname and name are contains matches, and the list is sorted by surname, then by
            // name.
            return DbHelper.GetTable(
                "SELECT * FROM ANR WHERE (@p0 <= 0 OR Id = @p0) AND (@p1 = '' OR Cognome LIKE '%' || @p1 || '%') AND (@p2 = '' OR Nome LIKE '%' || @p2 || '%') ORDER BY Cognome, Nome",
                id, cognome ?? string.Empty, nome ?? string.Empty);
        }
        #endregion

        #region Date dei filtri
        /// <summary>Inizio del giorno della data, o null (nessun limite) per DateTime.MinValue.</summary>
        private static object DataDa(DateTime data)
        {
            // Truncating to midnight makes the lower bound include the whole first day. The null
            // is meant for the IS NULL tests of the queries, which then drop the bound.
            return data == DateTime.MinValue ? null : (object)data.Date;
        }

        /// <summary>Inizio del giorno dopo la data (limite escluso), o null per DateTime.MinValue.</summary>
        private static object DataA(DateTime data)
        {
            // Adding one day after truncation lets the queries use a strict < and still include
            // the whole last day. A limit of 15:30 on day D becomes midnight of D+1, so a course
            // starting at 18:00 on D still passes.
            return data == DateTime.MinValue ? null : (object)data.Date.AddDays(1);
        }
        #endregion
    }
}
