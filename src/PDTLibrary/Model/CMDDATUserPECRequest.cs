/*
 * Holds a portal user's request for a PEC mailbox as a row of CMDDATUserPECRequest and, once the
 * request is confirmed, mails the requester the box's credentials. Load and Save move every
 * property to and from the table through DbHelper and turn any exception into a false result with
 * the message in LastError. AddPECNotification is built on Load: it reads the request by Id,
 * checks its state and its e-mail address, then queues a mail through the SecureWS service.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// Una richiesta di casella PEC di un utente del portale. RequestStatusId is a
    /// CMDENUPecRequestStatus value.
    /// </summary>
    public class CMDDATUserPECRequest : CMDBaseId
    {
        #region Tipi
        /// <summary>
        /// These are the numbers stored in RequestStatusId; only Confermata lets AddPECNotification
        /// send the credentials.
        /// </summary>
        public enum CMDENUPecRequestStatus
        {
            Inserita = 1,
            Annullata = 2,
            InLavorazione = 3,
            Confermata = 4
        }
        #endregion

        #region Proprietà
        public int UserId { get; set; }
        public string Nome { get; set; }
        public string Cognome { get; set; }
        public string CodiceFiscale { get; set; }
        public string RagioneSociale { get; set; }
        public string PartitaIVA { get; set; }
        public string Indirizzo { get; set; }
        public string Comune { get; set; }
        public string Provincia { get; set; }
        public string CAP { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        public string CasellaEmailPEC { get; set; }
        public string DominioCasellaPEC { get; set; }
        public string PasswordCasellaPEC { get; set; }
        public int RequestStatusId { get; set; }
        #endregion

        #region Costruttori
        /// <summary>
        /// Chains to the full constructor with Id 0, empty strings and state Inserita, so a request
        /// built this way is inserted by Save.
        /// </summary>
        public CMDDATUserPECRequest()
            : this(0, 0, "", "", "", "", "", "", "", "", "", "", "", "", "", "", (int)CMDENUPecRequestStatus.Inserita)
        {
        }

        public CMDDATUserPECRequest(int id, int userId, string nome, string cognome, string codiceFiscale, string ragioneSociale,
            string partitaIVA, string indirizzo, string comune, string provincia, string cap, string email, string telefono,
            string casellaEmailPEC, string dominioCasellaPEC, string passwordCasellaPEC, int requestStatusId)
        {
            Id = id;
            UserId = userId;
            Nome = nome;
            Cognome = cognome;
            CodiceFiscale = codiceFiscale;
            RagioneSociale = ragioneSociale;
            PartitaIVA = partitaIVA;
            Indirizzo = indirizzo;
            Comune = comune;
            Provincia = provincia;
            CAP = cap;
            Email = email;
            Telefono = telefono;
            CasellaEmailPEC = casellaEmailPEC;
            DominioCasellaPEC = dominioCasellaPEC;
            PasswordCasellaPEC = passwordCasellaPEC;
            RequestStatusId = requestStatusId;
            LastError = string.Empty;
        }
        #endregion

        #region Metodi
        public bool Load(int id)
        {
            // The whole read is inside a try, so a failing query or a null in UserId or
            // RequestStatusId returns false with the message in LastError instead of throwing;
            // properties assigned before the failure keep their new values.
            try
            {
                DataTable dt = DbHelper.GetTable("SELECT * FROM CMDDATUserPECRequest WHERE Id = @p0", id);
                if (dt.Rows.Count == 0)
                {
                    LastError = "Richiesta non trovata: " + id;
                    return false;
                }
                DataRow r = dt.Rows[0];
                Id = (int)r["Id"];
                UserId = (int)r["UserId"];
                Nome = r["Nome"].ToString();
                Cognome = r["Cognome"].ToString();
                CodiceFiscale = r["CodiceFiscale"].ToString();
                RagioneSociale = r["RagioneSociale"].ToString();
                PartitaIVA = r["PartitaIVA"].ToString();
                Indirizzo = r["Indirizzo"].ToString();
                Comune = r["Comune"].ToString();
                Provincia = r["Provincia"].ToString();
                CAP = r["CAP"].ToString();
                Email = r["Email"].ToString();
                Telefono = r["Telefono"].ToString();
                CasellaEmailPEC = r["CasellaEmailPEC"].ToString();
                DominioCasellaPEC = r["DominioCasellaPEC"].ToString();
                PasswordCasellaPEC = r["PasswordCasellaPEC"].ToString();
                RequestStatusId = (int)r["RequestStatusId"];
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        public override bool Save()
        {
            try
            {
                // New Ids follow MAX(Id)+1, so the first request in an empty table gets 1.
                if (Id == 0)
                    Id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDDATUserPECRequest"));
                // Every string goes through ?? "" so a null property is stored as an empty string;
                // the 17 values bind by position to @p0..@p16.
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO CMDDATUserPECRequest (Id, UserId, Nome, Cognome, CodiceFiscale, RagioneSociale, PartitaIVA, Indirizzo, Comune, Provincia, CAP, Email, Telefono, CasellaEmailPEC, DominioCasellaPEC, PasswordCasellaPEC, RequestStatusId) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)",
                    Id, UserId, Nome ?? "", Cognome ?? "", CodiceFiscale ?? "", RagioneSociale ?? "", PartitaIVA ?? "", Indirizzo ?? "", Comune ?? "",
                    Provincia ?? "", CAP ?? "", Email ?? "", Telefono ?? "", CasellaEmailPEC ?? "", DominioCasellaPEC ?? "", PasswordCasellaPEC ?? "", RequestStatusId);
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Queues the mail that tells the requester the credentials of the PEC box. Only a
        /// confirmed request with an e-mail address is notified.
        /// </summary>
        public static bool AddPECNotification(int id)
        {
            CMDDATUserPECRequest request = new CMDDATUserPECRequest();
            // Three cases end in false with no mail: the request cannot be loaded, its state is
            // not Confermata, or its Email is null or empty. The caller cannot tell which case it
            // was.
            if (!request.Load(id) || request.RequestStatusId != (int)CMDENUPecRequestStatus.Confermata || string.IsNullOrEmpty(request.Email))
                return false;

            // The parameters travel as one string joined with "|" in the order name, surname, full
            // box address, password: box "b" on domain "d" gives "N|C|b@d|P". A "|" inside any
            // value would shift the fields after it.
            string parameters = string.Join("|", new string[] {
                request.Nome, request.Cognome, request.CasellaEmailPEC + "@" + request.DominioCasellaPEC, request.PasswordCasellaPEC });
            // The service client is disposed after its single call; the result is true only when
            // MailBoxSet answers with ErrorCode 0.
            using (SecureWS ws = new SecureWS())
                return ws.MailBoxSet((int)CMDSVMailStatus.MAIL_TOSEND, request.Email, "pecnotification.html", parameters, 0, false).ErrorCode == 0;
        }
        #endregion
    }
}
