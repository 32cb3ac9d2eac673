/*
 * Builds filtered queries over course participants, their desk stamps, portal users, user cards
 * and ECM certificates, each as a single SQL statement in which every filter reads "(@pN = neutral
 * value OR column matches)", so a neutral argument switches that condition off. Dates pass through
 * UserFilterDate, which turns DateTime.MinValue into a null parameter so the "IS NULL" branch
 * fires. SessionUserAccess writes rows into CMDANPAccessi and PresenzeInSalaGet reads them back,
 * where the latest stamp of a participant in a course decides whether he counts as in the room.
 * The argument lists follow the @p numbering, so a new filter needs its value at the matching
 * position.
 */
using System;
using System.Data;
using PDTLibrary.Data;

namespace PDTLibrary.Model
{
    /// <summary>
    /// The queries of course participants, their accesses, portal users, cards and ECM
    /// certificates. An empty text, a zero id and DateTime.MinValue mean "any"; so does -1 in
    /// the yes/no numbers.
    /// </summary>
    public static partial class CMDCommon
    {
        #region Partecipanti

        /// <summary>
        /// The participants; Specializzando comes back as the text "True" or "False".
        /// </summary>
        public static DataTable ANPGet(int id, int idCorso, int idSessioneCorso, string nome, string cognome, string codiceFiscale,
            string sesso, string telefono, string cellulare, string fax, string mail, string indirizzo, string cap, string citta,
            string provincia, DateTime dataNascitaDa, DateTime dataNascitaA, string cittaNascita, string provNascita,
            int tipoProfessione, int tipoDisciplina, int tipoPosizioneProfessionale, int esterno, int specializzando,
            string enteLavoro, string repartoLavoro, string cittaLavoro, string ordineAppartenenza,
            string iscrizioneOrdineMediciNum, string iscrizioneOrdineOdontoiatriNum, int tipoStatoIscrizione,
            string infoPagamento, DateTime dataInserimentoDa, DateTime dataInserimentoA, int validato)
        {
            // Most text filters match a substring through LIKE '%' || value || '%', but Sesso,
            // Cap, Provincia, ProvNascita and the two register numbers must match exactly. Id,
            // course and session are ignored at 0, and the Tipo fields and TipoStatoIscrizione at
            // 0 or below. Esterno, Specializzando and Validato are ignored only below 0, so 0
            // there keeps just the rows holding 0: specializzando 0 gives the non-residents and -1
            // gives everyone.
            return DbHelper.GetTable(
                "SELECT Id, IdCorso, IdSessioneCorso, Nome, Cognome, CodiceFiscale, Sesso, Telefono, Cellulare, Fax, Mail, Indirizzo, Cap, " +
                "Citta, Provincia, DataNascita, CittaNascita, ProvNascita, TipoProfessione, TipoProfessioneDesc, TipoDisciplina, TipoDisciplinaDesc, " +
                "TipoPosizioneProfessionale, TipoPosizioneProfessionaleDesc, Esterno, " +
                "CASE WHEN Specializzando = 1 THEN 'True' ELSE 'False' END AS Specializzando, EnteLavoro, RepartoLavoro, CittaLavoro, " +
                "OrdineAppartenenza, IscrizioneOrdineMediciNum, IscrizioneOrdineOdontoiatriNum, TipoStatoIscrizione, InfoPagamento, " +
                "DataInserimento, DataAnnullamento, Validato FROM CMDANP WHERE " +
                "(@p0 = 0 OR Id = @p0) AND (@p1 = 0 OR IdCorso = @p1) AND (@p2 = 0 OR IdSessioneCorso = @p2) " +
                "AND (@p3 = '' OR Nome LIKE '%' || @p3 || '%') AND (@p4 = '' OR Cognome LIKE '%' || @p4 || '%') " +
                "AND (@p5 = '' OR CodiceFiscale LIKE '%' || @p5 || '%') AND (@p6 = '' OR Sesso = @p6) " +
                "AND (@p7 = '' OR Telefono LIKE '%' || @p7 || '%') AND (@p8 = '' OR Cellulare LIKE '%' || @p8 || '%') " +
                "AND (@p9 = '' OR Fax LIKE '%' || @p9 || '%') AND (@p10 = '' OR Mail LIKE '%' || @p10 || '%') " +
                "AND (@p11 = '' OR Indirizzo LIKE '%' || @p11 || '%') AND (@p12 = '' OR Cap = @p12) " +
                "AND (@p13 = '' OR Citta LIKE '%' || @p13 || '%') AND (@p14 = '' OR Provincia = @p14) " +
                "AND (@p15 IS NULL OR DataNascita >= @p15) AND (@p16 IS NULL OR DataNascita <= @p16) " +
                "AND (@p17 = '' OR CittaNascita LIKE '%' || @p17 || '%') AND (@p18 = '' OR ProvNascita = @p18) " +
                "AND (@p19 <= 0 OR TipoProfessione = @p19) AND (@p20 <= 0 OR TipoDisciplina = @p20) " +
                "AND (@p21 <= 0 OR TipoPosizioneProfessionale = @p21) AND (@p22 < 0 OR Esterno = @p22) AND (@p23 < 0 OR Specializzando = @p23) " +
                "AND (@p24 = '' OR EnteLavoro LIKE '%' || @p24 || '%') AND (@p25 = '' OR RepartoLavoro LIKE '%' || @p25 || '%') " +
                "AND (@p26 = '' OR CittaLavoro LIKE '%' || @p26 || '%') AND (@p27 = '' OR OrdineAppartenenza LIKE '%' || @p27 || '%') " +
                "AND (@p28 = '' OR IscrizioneOrdineMediciNum = @p28) AND (@p29 = '' OR IscrizioneOrdineOdontoiatriNum = @p29) " +
                "AND (@p30 <= 0 OR TipoStatoIscrizione = @p30) AND (@p31 = '' OR InfoPagamento LIKE '%' || @p31 || '%') " +
                "AND (@p32 IS NULL OR DataInserimento >= @p32) AND (@p33 IS NULL OR DataInserimento <= @p33) " +
                "AND (@p34 < 0 OR Validato = @p34) ORDER BY Cognome, Nome, Id",
                id, idCorso, idSessioneCorso, nome, cognome, codiceFiscale, sesso, telefono, cellulare, fax, mail, indirizzo, cap, citta,
                provincia, UserFilterDate(dataNascitaDa), UserFilterDate(dataNascitaA), cittaNascita, provNascita,
                tipoProfessione, tipoDisciplina, tipoPosizioneProfessionale, esterno, specializzando,
                enteLavoro, repartoLavoro, cittaLavoro, ordineAppartenenza, iscrizioneOrdineMediciNum, iscrizioneOrdineOdontoiatriNum,
                tipoStatoIscrizione, infoPagamento, UserFilterDate(dataInserimentoDa), UserFilterDate(dataInserimentoA), validato);
        }

        /// <summary>
        /// Records an access of the course participant with that tax code at the desk, in mode
        /// "A" (accettazione), "I" (ingresso) or "U" (uscita), and gives back the access with the
        /// site page that shows it ("pagina"). Null for an exit of a participant who is not in
        /// the room; no row when the tax code is not a participant of the course.
        /// </summary>
        public static DataTable SessionUserAccess(int idCorso, string codiceFiscale, int idSessione, string mode)
        {
            // Takes the participant row of this course with that tax code, compared without regard
            // to case; when the code appears more than once, ORDER BY Id DESC picks the newest
            // row.
            object idAnp = DbHelper.Scalar(
                "SELECT Id FROM CMDANP WHERE IdCorso = @p0 AND UPPER(CodiceFiscale) = UPPER(@p1) ORDER BY Id DESC LIMIT 1", idCorso, codiceFiscale);
            // WHERE 0 = 1 gives an empty table with the same columns as a successful result, so a
            // caller can tell an unknown tax code (zero rows) from a refused exit (null).
            if (idAnp == null)
                return DbHelper.GetTable("SELECT Id, Operazione, DataOra, '' AS pagina FROM CMDANPAccessi WHERE 0 = 1");

            // The last stamp of this participant anywhere in the course, across every session,
            // newest by time and then by Id when two stamps share a time.
            object ultima = DbHelper.Scalar(
                "SELECT Operazione FROM CMDANPAccessi WHERE IdCorso = @p0 AND IdAnp = @p1 ORDER BY DataOra DESC, Id DESC LIMIT 1", idCorso, idAnp);
            // An exit is written only after an "A" or "I" stamp; with no stamp yet, or right after
            // an exit, nothing is written. Example: stamps A, I, U and then mode "U" returns null.
            // Any mode other than "U" is written as given, including a repeated "I".
            if (mode == "U" && (ultima == null || ultima.ToString() == "U"))
                return null;

            // The new Id is one above the highest in the table; on an empty table MAX gives NULL,
            // which COALESCE turns into 0, so the first Id is 1.
            int id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDANPAccessi"));
            // The tax code is stored upper-cased, and DataOra takes the local clock of this
            // process.
            DbHelper.Execute(
                "INSERT INTO CMDANPAccessi (Id, IdCorso, IdSessione, IdAnp, CodiceFiscale, Operazione, DataOra) VALUES (@p0, @p1, @p2, @p3, UPPER(@p4), @p5, @p6)",
                id, idCorso, idSessione, idAnp, codiceFiscale, mode, DateTime.Now);
            return DbHelper.GetTable(
                "SELECT Id, Operazione, DataOra, 'accessocorso?idcorso=' || IdCorso || '&idsessione=' || IdSessione || '&idanp=' || IdAnp " +
                "|| '&modo=' || Operazione AS pagina FROM CMDANPAccessi WHERE Id = @p0", id);
        }

        /// <summary>
        /// The attendance of a course (idSessione 0: every session): 1 the entries (acceptance
        /// and entry), 2 every stamp, 3 who is in the room now, with the time of his last stamp.
        /// </summary>
        public static DataTable PresenzeInSalaGet(int idCorso, int idSessione, int tipoRicerca)
        {
            string operazione = "CASE a.Operazione WHEN 'A' THEN 'Accettazione' WHEN 'I' THEN 'Ingresso' ELSE 'Uscita' END AS Operazione";
            // Course filter shared by every search; idSessione 0 leaves the session unfiltered.
            string filtro = "a.IdCorso = @p0 AND (@p1 = 0 OR a.IdSessione = @p1)";
            // Keeps a stamp only when it is the participant's newest in the whole course and is
            // not an exit; the "Ingresso" column holds that stamp's time. Because the newest stamp
            // is sought across the whole course, when a session is given a participant appears
            // only if his latest stamp falls in that session.
            if (tipoRicerca == 3)
                return DbHelper.GetTable(
                    "SELECT p.CodiceFiscale, p.Nome, p.Cognome, a.DataOra AS Ingresso, " + operazione + " FROM CMDANPAccessi a " +
                    "JOIN CMDANP p ON p.Id = a.IdAnp WHERE " + filtro + " AND a.Id = (SELECT b.Id FROM CMDANPAccessi b WHERE b.IdAnp = a.IdAnp " +
                    "AND b.IdCorso = a.IdCorso ORDER BY b.DataOra DESC, b.Id DESC LIMIT 1) AND a.Operazione <> 'U' ORDER BY p.Cognome, p.Nome",
                    idCorso, idSessione);
            // tipoRicerca 1 drops the exits; any value other than 1 or 3, including 2, lists every
            // stamp, in time order.
            return DbHelper.GetTable(
                "SELECT p.CodiceFiscale, p.Nome, p.Cognome, a.DataOra AS Ingresso, " + operazione + " FROM CMDANPAccessi a " +
                "JOIN CMDANP p ON p.Id = a.IdAnp WHERE " + filtro + (tipoRicerca == 1 ? " AND a.Operazione <> 'U'" : "") +
                " ORDER BY a.DataOra, a.Id",
                idCorso, idSessione);
        }

        #endregion

        #region Utenti

        /// <summary>
        /// The portal users, with the captions of their type and places. 0 and -1 mean "any" in
        /// the numbers, but -1 only in specializzando.
        /// </summary>
        public static DataTable UserGet(int id, string codiceFiscale, string iscrizioneOrdineMediciNum, string iscrizioneOrdineOdontoiatriNum,
            int tipoUtente, string password, string nome, string cognome, string sesso, string indirizzo, string citta, string cap,
            string provincia, string telefono, string alternativeTelephoneNumber, string fax, string cellulare, string mail,
            DateTime dataNascitaDa, DateTime dataNascitaA, string cittaNascita, string provinciaNascita, string pecEmailAddress,
            int tipoProfessione, int tipoDisciplina, int tipoPosizioneProfessionale, int specializzando, string enteLavoro,
            string repartoLavoro, string cittaLavoro, string ordineAppartenenza, int emailEnabled, int userGrant, int statusId,
            int status = -1)
        {
            // The tax code is compared whole and without regard to case, while Sesso, Citta, CAP,
            // Provincia, CittaNascita and ProvinciaNascita must match exactly. The *_Descrizione
            // columns for the two cities repeat the stored values, and the type caption comes from
            // a LEFT JOIN, so it is null when no type matches. Specializzando, EmailEnabled and
            // Status are ignored only below 0; the remaining numbers are ignored at 0 or below.
            // Status defaults to -1, so callers that leave it out get every status.
            return DbHelper.GetTable(
                "SELECT u.*, t.Caption AS TipoUtente_Descrizione, u.Citta AS Citta_Descrizione, u.CittaNascita AS CittaNascita_Descrizione " +
                "FROM CMDDATUser u LEFT JOIN CMDDATUserType t ON t.Id = u.TipoUtente WHERE " +
                "(@p0 = 0 OR u.Id = @p0) AND (@p1 = '' OR UPPER(u.CodiceFiscale) = UPPER(@p1)) " +
                "AND (@p2 = '' OR u.IscrizioneOrdineMediciNum = @p2) AND (@p3 = '' OR u.IscrizioneOrdineOdontoiatriNum = @p3) " +
                "AND (@p4 <= 0 OR u.TipoUtente = @p4) AND (@p5 = '' OR u.Password = @p5) " +
                "AND (@p6 = '' OR u.Nome LIKE '%' || @p6 || '%') AND (@p7 = '' OR u.Cognome LIKE '%' || @p7 || '%') " +
                "AND (@p8 = '' OR u.Sesso = @p8) AND (@p9 = '' OR u.Indirizzo LIKE '%' || @p9 || '%') " +
                "AND (@p10 = '' OR u.Citta = @p10) AND (@p11 = '' OR u.CAP = @p11) AND (@p12 = '' OR u.Provincia = @p12) " +
                "AND (@p13 = '' OR u.Telefono LIKE '%' || @p13 || '%') AND (@p14 = '' OR u.AlternativeTelephoneNumber LIKE '%' || @p14 || '%') " +
                "AND (@p15 = '' OR u.Fax LIKE '%' || @p15 || '%') AND (@p16 = '' OR u.Cellulare LIKE '%' || @p16 || '%') " +
                "AND (@p17 = '' OR u.Mail LIKE '%' || @p17 || '%') AND (@p18 IS NULL OR u.DataNascita >= @p18) " +
                "AND (@p19 IS NULL OR u.DataNascita <= @p19) AND (@p20 = '' OR u.CittaNascita = @p20) " +
                "AND (@p21 = '' OR u.ProvinciaNascita = @p21) AND (@p22 = '' OR u.PECEmailAddress LIKE '%' || @p22 || '%') " +
                "AND (@p23 <= 0 OR u.TipoProfessione = @p23) AND (@p24 <= 0 OR u.TipoDisciplina = @p24) " +
                "AND (@p25 <= 0 OR u.TipoPosizioneProfessionale = @p25) AND (@p26 < 0 OR u.Specializzando = @p26) " +
                "AND (@p27 = '' OR u.EnteLavoro LIKE '%' || @p27 || '%') AND (@p28 = '' OR u.RepartoLavoro LIKE '%' || @p28 || '%') " +
                "AND (@p29 = '' OR u.CittaLavoro LIKE '%' || @p29 || '%') AND (@p30 = '' OR u.OrdineAppartenenza LIKE '%' || @p30 || '%') " +
                "AND (@p31 < 0 OR u.EmailEnabled = @p31) AND (@p32 <= 0 OR u.UserGrant = @p32) AND (@p33 <= 0 OR u.StatusId = @p33) " +
                "AND (@p34 < 0 OR u.Status = @p34) ORDER BY u.Cognome, u.Nome, u.Id",
                id, codiceFiscale, iscrizioneOrdineMediciNum, iscrizioneOrdineOdontoiatriNum, tipoUtente, password, nome, cognome, sesso,
                indirizzo, citta, cap, provincia, telefono, alternativeTelephoneNumber, fax, cellulare, mail,
                UserFilterDate(dataNascitaDa), UserFilterDate(dataNascitaA), cittaNascita, provinciaNascita, pecEmailAddress,
                tipoProfessione, tipoDisciplina, tipoPosizioneProfessionale, specializzando, enteLavoro, repartoLavoro, cittaLavoro,
                ordineAppartenenza, emailEnabled, userGrant, statusId, status);
        }

        /// <summary>The types of portal user (Id, Caption, Description).</summary>
        public static DataTable UserTypeGet(string id, string caption, string description)
        {
            // The Id is text here, so the empty string rather than 0 means any type.
            return DbHelper.GetTable(
                "SELECT Id, Caption, Description FROM CMDDATUserType WHERE (@p0 = '' OR Id = @p0) AND (@p1 = '' OR Caption LIKE '%' || @p1 || '%') " +
                "AND (@p2 = '' OR Description LIKE '%' || @p2 || '%') ORDER BY Id",
                id, caption, description);
        }

        #endregion

        #region Carte

        /// <summary>
        /// The user cards. The register holds the cards of one organisation, so the two
        /// organisation ids are accepted and select every card.
        /// </summary>
        public static DataTable CMDDATUserCardGet(int id, int aziendaId, int aziendaIdRicex, int stato, string barCode,
            DateTime dataEmissioneDa, DateTime dataEmissioneA, DateTime dataAttivazioneDa, DateTime dataAttivazioneA,
            DateTime dataCessazioneDa, DateTime dataCessazioneA, string catCode, string photo,
            DateTime dataNascitaDa, DateTime dataNascitaA, string nome, string cognome, string codiceFiscale,
            DateTime dataIscrizioneAlboMedicoDa, DateTime dataIscrizioneAlboMedicoA, string numeroIscrizioneMedico,
            DateTime dataIscrizioneAlboOdontoiatraDa, DateTime dataIscrizioneAlboOdontoiatraA, string numeroIscrizioneOdontoiatra,
            string luogoNascita, string provinciaNascita, int hasPhoto, int hasChip)
        {
            // The argument list skips the two organisation ids, so @p1 is stato. Stato is ignored
            // at 0 or below, HasPhoto and HasChip only below 0. The tax code is compared whole and
            // without regard to case, and Photo must match exactly.
            return DbHelper.GetTable(
                "SELECT * FROM CMDDATUserCard WHERE (@p0 = 0 OR Id = @p0) AND (@p1 <= 0 OR Stato = @p1) AND (@p2 = '' OR BARCode = @p2) " +
                "AND (@p3 IS NULL OR DataEmissione >= @p3) AND (@p4 IS NULL OR DataEmissione <= @p4) " +
                "AND (@p5 IS NULL OR DataAttivazione >= @p5) AND (@p6 IS NULL OR DataAttivazione <= @p6) " +
                "AND (@p7 IS NULL OR DataCessazione >= @p7) AND (@p8 IS NULL OR DataCessazione <= @p8) " +
                "AND (@p9 = '' OR CATCode = @p9) AND (@p10 = '' OR Photo = @p10) " +
                "AND (@p11 IS NULL OR DataNascita >= @p11) AND (@p12 IS NULL OR DataNascita <= @p12) " +
                "AND (@p13 = '' OR Nome LIKE '%' || @p13 || '%') AND (@p14 = '' OR Cognome LIKE '%' || @p14 || '%') " +
                "AND (@p15 = '' OR UPPER(CodiceFiscale) = UPPER(@p15)) " +
                "AND (@p16 IS NULL OR DataIscrizioneAlboMedico >= @p16) AND (@p17 IS NULL OR DataIscrizioneAlboMedico <= @p17) " +
                "AND (@p18 = '' OR NumeroIscrizioneMedico = @p18) " +
                "AND (@p19 IS NULL OR DataIscrizioneAlboOdontoiatra >= @p19) AND (@p20 IS NULL OR DataIscrizioneAlboOdontoiatra <= @p20) " +
                "AND (@p21 = '' OR NumeroIscrizioneOdontoiatra = @p21) AND (@p22 = '' OR LuogoNascita = @p22) " +
                "AND (@p23 = '' OR ProvinciaNascita = @p23) AND (@p24 < 0 OR HasPhoto = @p24) AND (@p25 < 0 OR HasChip = @p25) ORDER BY Id",
                id, stato, barCode, UserFilterDate(dataEmissioneDa), UserFilterDate(dataEmissioneA), UserFilterDate(dataAttivazioneDa), UserFilterDate(dataAttivazioneA),
                UserFilterDate(dataCessazioneDa), UserFilterDate(dataCessazioneA), catCode, photo, UserFilterDate(dataNascitaDa), UserFilterDate(dataNascitaA),
                nome, cognome, codiceFiscale, UserFilterDate(dataIscrizioneAlboMedicoDa), UserFilterDate(dataIscrizioneAlboMedicoA), numeroIscrizioneMedico,
                UserFilterDate(dataIscrizioneAlboOdontoiatraDa), UserFilterDate(dataIscrizioneAlboOdontoiatraA), numeroIscrizioneOdontoiatra,
                luogoNascita, provinciaNascita, hasPhoto, hasChip);
        }

        /// <summary>The folder of the card photos in the server's spool, ending with a separator.</summary>
        public static string GetPath_SmartCard(PDTLibrary.Data.SecureWS ws)
        {
            // Built from the AttachmentSpoolRoot application setting. When that setting is
            // missing, Getkey gives null, which string concatenation treats as empty, so the
            // result is just "\Foto SmartCard\".
            return Getkey("AttachmentSpoolRoot") + @"\Foto SmartCard\";
        }

        #endregion

        #region Certificati ECM

        /// <summary>The ECM certificates of the users; -1 in sent means "any".</summary>
        public static DataTable CMDDATUserCertificateGet(int id, int userId, short fromYear, short toYear, string fileName,
            bool isFullCertificate, int sent)
        {
            // IsFullCertificate is always applied and has no "any" value. The years are widened
            // from short to int, and year 0 leaves that bound off.
            return DbHelper.GetTable(
                "SELECT * FROM CMDDATUserCertificates WHERE (@p0 = 0 OR Id = @p0) AND (@p1 = 0 OR UserId = @p1) " +
                "AND (@p2 = 0 OR FromYear = @p2) AND (@p3 = 0 OR ToYear = @p3) AND (@p4 = '' OR FileName = @p4) " +
                "AND IsFullCertificate = @p5 AND (@p6 < 0 OR Sent = @p6) ORDER BY Id",
                id, userId, (int)fromYear, (int)toYear, fileName, isFullCertificate, sent);
        }

        #endregion

        private static object UserFilterDate(DateTime d) { return d == DateTime.MinValue ? (object)null : d; }
    }
}
