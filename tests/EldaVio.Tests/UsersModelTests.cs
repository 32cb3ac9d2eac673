/*
 * Integration tests for course participants, users, cards, certificates, subscription mail and
 * desk access to course sessions. NuovoId and NuovoCF make random course ids and tax codes,
 * NuovoPartecipante saves a participant with them, and Cerca runs the participant browser's
 * search. Most tests save a record, then read it back both through the object's Load and through a
 * CMDCommon lookup. The desk test follows a participant's entry and exit stamps, the room list and
 * the attendance certificate built from those stamps.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using PDTLibrary.Data;
using PDTLibrary.Emails;
using PDTLibrary.Model;
using PDTLibrary.Model.Types;
using PDTLibrary.PDTCrystalService;
using PDTLibrary.PDTWS;
using Xunit;

namespace EldaVio.Tests
{
    // Users and cards take the next free Id: tests that make them run one at a time.
    [Collection("utenti e carte")]
    public class UsersModelTests
    {
        /// <summary>
        /// The remainder of the hash by 100000000 lies strictly between -100000000 and 100000000,
        /// so Math.Abs never meets int.MinValue, and ids fall in 1000000..100999999.
        /// </summary>
        private static int NuovoId() { return 1000000 + Math.Abs(Guid.NewGuid().GetHashCode() % 100000000); }
        /// <summary>
        /// Sixteen upper-case hex characters, the length of a tax code.
        /// </summary>
        private static string NuovoCF() { return Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper(); }

        private static CMDANP NuovoPartecipante(int idCorso, string cognome, string cf, int stato)
        {
            // The mail is the lower-cased tax code at localhost, and Specializzando 1 reads back
            // as True in Cerca's results.
            var anp = new CMDANP { IdCorso = idCorso, Nome = "Mario", Cognome = cognome, CodiceFiscale = cf,
                Mail = cf.ToLower() + "@localhost", TipoStatoIscrizione = stato, TipoProfessione = 1, Specializzando = 1 };
            Assert.True(anp.Save(), anp.LastError);
            return anp;
        }

        /// <summary>The browser's search: surname, tax code and status, as FormANPBrowser passes them.</summary>
        private static DataTable Cerca(int idCorso, string cognome, string cf, int stato)
        {
            // Only course, surname, tax code and status vary; text filters are empty, dates are
            // DateTime.MinValue, and the remaining numbers are 0 or -1.
            return CMDCommon.ANPGet(0, idCorso, 0, "", cognome, cf, "", "", "", "", "", "", "", "", "",
                DateTime.MinValue, DateTime.MinValue, "", "", 0, 0, 0, -1, -1, "", "", "", "", "", "", stato, "",
                DateTime.MinValue, DateTime.MinValue, -1);
        }

        /// <summary>
        /// The cases run on Rossi (status 1), Rossini (status 3) and Bianchi (status 1). ross
        /// matches Rossi and Rossini, so the surname match is partial and ignores case. B selects
        /// Rossini's tax code, and status 1 gives Rossi and Bianchi. Rossi with status 3 gives only
        /// Rossini, Verdi gives nothing, and status 0 filters nothing.
        /// </summary>
        [Theory]
        [InlineData("ross", "", 0, 2)]
        [InlineData("", "B", 0, 1)]
        [InlineData("", "", 1, 2)]
        [InlineData("Rossi", "", 3, 1)]
        [InlineData("Verdi", "", 0, 0)]
        public void ANPGet_FiltersTheParticipantsOfACourse(string cognome, string cfFiltro, int stato, int attesi)
        {
            int corso = NuovoId();
            string cfB = NuovoCF();
            NuovoPartecipante(corso, "Rossi", NuovoCF(), 1);
            NuovoPartecipante(corso, "Rossini", cfB, 3);
            NuovoPartecipante(corso, "Bianchi", NuovoCF(), 1);

            // Inline data cannot hold a generated tax code, so B stands for Rossini's.
            DataTable dt = Cerca(corso, cognome, cfFiltro == "B" ? cfB : cfFiltro, stato);

            Assert.Equal(attesi, dt.Rows.Count);
            if (attesi > 0)
            {
                Assert.IsType<int>(dt.Rows[0]["Id"]);
                Assert.IsType<DateTime>(dt.Rows[0]["DataInserimento"]);
                Assert.Equal("True", dt.Rows[0]["Specializzando"].ToString());
            }
        }

        [Fact]
        public void User_IsLoadedByTaxCode_AndFoundByUserGet()
        {
            string cf = NuovoCF();
            var user = new CMDDATUser(0, cf, "", "", 1, "pw", "Anna", "Neri", "F", "", "", "", "", "", "", "", "",
                "anna@localhost", new DateTime(1980, 5, 2), "", "", "", 0, 0, 0, 0, "", "", "", "", 1, 0, 1, (int)ENUUserStatus.ATTIVO);
            Assert.True(user.Save(), user.LastError);

            var letto = new CMDDATUser();
            // The user was saved with an upper-case tax code and is loaded by the lower-case one.
            Assert.True(letto.Load(cf.ToLower()));
            Assert.Equal(user.Id, letto.Id);
            Assert.Equal(ENUUserStatus.ATTIVO, letto.Status);
            Assert.Equal(new DateTime(1980, 5, 2), letto.DataNascita);

            // FormECMCertificates' look-up: by tax code alone, every number "any".
            DataTable dt = CMDCommon.UserGet(0, cf, "", "", 0, "", "", "", "", "", "", "", "", "", "", "", "", "",
                DateTime.MinValue, DateTime.MinValue, "", "", "", 0, 0, 0, -1, "", "", "", "", -1, -1, -1, -1);
            // Exactly one row must match, and it must carry the joined user type description
            // Medico.
            Assert.Single(dt.Rows);
            Assert.Equal(user.Id, (int)dt.Rows[0]["Id"]);
            Assert.Equal("Medico", dt.Rows[0]["TipoUtente_Descrizione"]);
        }

        [Fact]
        public void Card_IsSavedAndReloadedWithItsState_AndASecondCardOfTheTaxCodeWarns()
        {
            string cf = NuovoCF();
            var card = new CMDDATUserCard { Nome = "Luca", Cognome = "Gialli", CodiceFiscale = cf, NumeroIscrizioneMedico = "0009045",
                Stato_Enum = CMDENUTipoStatoUserCard.Attiva, DataAttivazione = new DateTime(2024, 3, 1, 10, 30, 0), HasPhoto = true };
            string avvisi;
            // Save reports warnings through its out parameter; the first card of a tax code saves
            // with none.
            Assert.True(card.Save(out avvisi), avvisi);
            Assert.Equal("", avvisi);

            DataTable dt = CMDCommon.CMDDATUserCardGet(0, 0, 0, 0, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue,
                DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, "", "", DateTime.MinValue, DateTime.MinValue, "", "", cf,
                DateTime.MinValue, DateTime.MinValue, "", DateTime.MinValue, DateTime.MinValue, "", "", "", -1, -1);
            var letta = new CMDDATUserCard();
            // The card is found by tax code, then reloaded by the id of that row.
            Assert.True(letta.Load((int)dt.Rows[0]["Id"]));
            // The card was saved as Attiva yet must reload as CMDENUTipoStato_Stampata. The
            // activation date round-trips, and the unset cessation date reads as
            // DateTime.MinValue.
            Assert.Equal(CMDENUTipoStatoUserCard.CMDENUTipoStato_Stampata, letta.Stato_Enum);
            Assert.Equal(new DateTime(2024, 3, 1, 10, 30, 0), letta.DataAttivazione);
            Assert.Equal(DateTime.MinValue, letta.DataCessazione);
            Assert.True(letta.HasPhoto && letta.IsMedico && !letta.IsMedicoOdontoiatra);

            var seconda = new CMDDATUserCard { Nome = "Luca", Cognome = "Gialli", CodiceFiscale = cf };
            // A second card for the same tax code still saves, but warns that another card already
            // exists.
            Assert.True(seconda.Save(out avvisi));
            Assert.Contains("Esiste già un'altra carta", avvisi);
        }

        [Fact]
        public void Certificate_IsStoredWithItsPdf_AndMarkedSent()
        {
            var user = new CMDDATUser { CodiceFiscale = NuovoCF(), Nome = "Paolo", Cognome = "Blu", Mail = "paolo@localhost" };
            Assert.True(user.Save());
            var cert = new CMDDATUserCertificates { UserId = user.Id, FromYear = 2020, ToYear = 2022, IsFullCertificate = true,
                FileName = "2020_2022_Blu_Paolo_" + user.CodiceFiscale + ".pdf" };
            byte[] pdf = { 0x25, 0x50, 0x44, 0x46, 1, 2, 3 };

            // Save with bytes writes them to the file that GetPath gives for FileName.
            Assert.True(cert.Save(pdf), cert.LastError);
            Assert.Equal(pdf, File.ReadAllBytes(CMDDATUserCertificates.GetPath(cert.FileName)));
            // Before Sent is saved, the lookup with true and 1 in its last places finds nothing;
            // afterwards the same flags find the certificate.
            Assert.Empty(CMDCommon.CMDDATUserCertificateGet(0, user.Id, 2020, 2022, cert.FileName, true, 1).Rows);

            cert.Sent = true;
            // Save without bytes updates the stored record.
            Assert.True(cert.Save());
            DataTable dt = CMDCommon.CMDDATUserCertificateGet(0, user.Id, 2020, 2022, "", true, 1);
            var letto = new CMDDATUserCertificates();
            Assert.True(letto.Load((int)dt.Rows[0]["Id"]));
            Assert.True(letto.Sent);
            Assert.Equal(cert.FileName, letto.FileName);
        }

        [Fact]
        public void SubscriptionMail_IsQueuedToTheParticipant_AndAMissingSecretaryIsReported()
        {
            string cf = NuovoCF();
            CMDANP anp = NuovoPartecipante(NuovoId(), "Viola", cf, 1);

            // The call returns one error, Destinatario mancante., while the participant's mail is
            // still queued.
            var errori = SpoolerUtils.Send_CourseSubscriptionMail(anp.Id, null, "Corso di prova", null, true, "", true, null, "EldaVio");

            Assert.Single(errori);
            Assert.Equal("Destinatario mancante.", errori[0].Value);
            DataTable mail = DbHelper.GetTable("SELECT * FROM CMDDATMailBox WHERE MailTo = @p0", anp.Mail);
            Assert.Single(mail.Rows);
            Assert.Equal("coursesubscription.html", mail.Rows[0]["Template"]);
            // TemplateParams holds KEY%%%value pairs separated by ###.
            Assert.Contains("CORSO%%%Corso di prova###", mail.Rows[0]["TemplateParams"].ToString());
            Assert.Contains("###CODICEFISCALE%%%" + cf + "###", mail.Rows[0]["TemplateParams"].ToString());
        }

        [Fact]
        public void DeskAccess_ASecondExitIsRefused_AndTheRoomListFollowsTheStamps()
        {
            int corso = NuovoId();
            string cf = NuovoCF();
            CMDANP anp = NuovoPartecipante(corso, "Arancio", cf, 1);
            string errore = "";
            // With no attendance stamps the certificate is null, and the error text says why.
            Assert.Null(new WebWebService().GetBytesOfANPAttestatoFrequenza(anp.Id, ref errore));
            Assert.Equal("Nessuna presenza registrata per il partecipante", errore);

            DataTable ingresso = CMDCommon.SessionUserAccess(corso, cf.ToLower(), 7, "I");
            Assert.StartsWith("accessocorso?idcorso=" + corso + "&idsessione=7", ingresso.Rows[0]["pagina"].ToString());
            // With 0 and 3, the room list holds the participant after entry and nothing after
            // exit.
            Assert.Single(CMDCommon.PresenzeInSalaGet(corso, 0, 3).Rows);

            Assert.NotNull(CMDCommon.SessionUserAccess(corso, cf, 7, "U"));
            // A second exit U in a row is refused with null.
            Assert.Null(CMDCommon.SessionUserAccess(corso, cf, 7, "U"));
            Assert.Empty(CMDCommon.PresenzeInSalaGet(corso, 0, 3).Rows);
            // With session 7 and 2, the list shows both stamps in order.
            Assert.Equal(new[] { "Ingresso", "Uscita" }, CMDCommon.PresenzeInSalaGet(corso, 7, 2).Rows.Cast<DataRow>().Select(r => r["Operazione"].ToString()));

            errore = "";
            // Once entry and exit are stamped, the certificate comes back as PDF bytes and the
            // error stays empty.
            byte[] pdf = new WebWebService().GetBytesOfANPAttestatoFrequenza(anp.Id, ref errore);
            Assert.Equal("", errore);
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
        }
    }
}
