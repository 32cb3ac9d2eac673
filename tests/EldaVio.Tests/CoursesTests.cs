/*
 * Checks the course model and its queries against the database: a course saved and reloaded, the
 * date-range search built the way FormSO builds it, session lists by course and by the on-air
 * flag, and the speaker certificate PDF from the web service. Every course title carries a GUID so
 * searches match only the test's own rows.
 */
using System;
using System.Data;
using System.Text;
using iTextSharp.text.pdf;
using PDTLibrary.Model;
using PDTLibrary.PDTCrystalService;
using Xunit;

namespace EldaVio.Tests
{
    /// <summary>
    /// Sharing the "courses" collection with the form tests makes xUnit run the two classes one
    /// after the other, not in parallel.
    /// </summary>
    [Collection("courses")]
    public class CoursesTests
    {
        /// <summary>
        /// Saves a course spanning two days from the given start.
        /// </summary>
        private static CMDANC NewCourse(string titolo, DateTime inizio)
        {
            CMDANC c = new CMDANC();
            c.Titolo = titolo;
            c.Sede = "Aula Magna";
            c.DataInizio = inizio;
            c.DataFine = inizio.AddDays(2);
            c.TipoStato = 10;
            Assert.True(c.Save(), c.LastError);
            return c;
        }

        /// <summary>The search FormSO runs: a CMDANC filter from its controls, then ANCGet.</summary>
        private static DataTable SearchLikeFormSO(string titolo, DateTime da, DateTime a)
        {
            // Only the title and the from/to dates carry values; every other argument is 0, empty,
            // -1 or null.
            CMDANC f = new CMDANC(0, titolo, string.Empty, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, da, a, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, 0, 0, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, 0, 0, 0, 0, 0, 0, string.Empty, 0, 0, string.Empty, 0, string.Empty, 0, 0, string.Empty, string.Empty, 0, string.Empty, 0, string.Empty, -1, -1, string.Empty, 0, string.Empty, string.Empty, null, null, string.Empty, string.Empty, "", null, string.Empty, false);
            // Passes the filter's fields positionally, with DateTime.MinValue for the two further
            // dates.
            return CMDCommon.ANCGet(f.Id, f.Titolo, f.Sede, f.Crediti, f.TipoStato, f.TipoEvento, f.DataInizio, f.DataFine,
                DateTime.MinValue, DateTime.MinValue, f.DichiarazioneAssenzaFinanziamenti, f.FileDichiarazioneAssenzaConflittoInteresse,
                f.FileRegolamento, f.FileProgramma, f.FileBrochure, f.FileSchedaIscrizione, f.AccettaOverbooking, f.AccettaEsterni,
                f.CodiceMinisteriale, f.TipoProvider, f.IndirizzoExtra, f.CustomMailMessage, f.IsEcm, f.IsCertificateDownloadable,
                f.IsAttestatoDownloadable, f.QuestionarioPin);
        }

        /// <summary>
        /// Days are counted from the start's calendar day; "from" is set at 15:00 and "to" at
        /// 08:00. For (0,0) that gives 10 March 15:00 to 10 March 08:00 around a 09:00 start, and
        /// the course is still found, so only dates are compared. (1,30) starts 11 March and
        /// (-30,-1) ends 9 March, so neither finds it.
        /// </summary>
        [Theory]
        [InlineData(-10, 5, 1)]   // the range holds the start date
        [InlineData(0, 0, 1)]     // a one-day range on the start date, times of day ignored
        [InlineData(1, 30, 0)]    // the range starts after it
        [InlineData(-30, -1, 0)]  // the range ends before it
        public void Course_IsSavedLoadedAndListedByDateRange(int daGiorni, int aGiorni, int attesi)
        {
            string titolo = "Corso " + Guid.NewGuid().ToString("N");
            DateTime inizio = new DateTime(2031, 3, 10, 9, 0, 0);
            CMDANC saved = NewCourse(titolo, inizio);

            CMDANC loaded = new CMDANC();
            Assert.True(loaded.Load(saved.Id));
            Assert.Equal(titolo, loaded.Titolo);
            Assert.Equal(inizio, loaded.DataInizio);
            // A course saved without an external link loads it as an empty string, not null.
            Assert.Equal(string.Empty, loaded.LinkEsternoCorso);

            DataTable dt = SearchLikeFormSO(titolo, inizio.Date.AddDays(daGiorni).AddHours(15), inizio.Date.AddDays(aGiorni).AddHours(8));
            Assert.Equal(attesi, dt.Rows.Count);
            // The id is only checked when a row is expected.
            if (attesi > 0)
                Assert.Equal(saved.Id, (int)dt.Rows[0]["Id"]);
        }

        [Fact]
        public void ACSGet_OnAirFilterAndCourseSessions()
        {
            CMDANC corso = NewCourse("Corso " + Guid.NewGuid().ToString("N"), new DateTime(2031, 5, 1));
            // A second course with no sessions, used to check the empty case.
            CMDANC senzaSessioni = NewCourse("Corso " + Guid.NewGuid().ToString("N"), new DateTime(2031, 5, 1));
            int[] ids = new int[2];
            for (int i = 0; i < 2; i++)
            {
                // The course starts at midnight, so the sessions run 00:00 to 01:00 and 01:00 to
                // 02:00.
                CMDACS s = new CMDACS { IdCorso = corso.Id, Descrizione = "Sessione " + i, DataInizio = corso.DataInizio.AddHours(i), DataFine = corso.DataInizio.AddHours(i + 1) };
                Assert.True(s.Save(), s.LastError);
                ids[i] = s.Id;
            }
            // A session with no course is refused.
            Assert.False(new CMDACS { Descrizione = "Senza corso" }.Save());

            // Put the second one on air, as FormACSBrowser's "Attiva Sessione" does.
            CMDACS onAir = new CMDACS();
            Assert.True(onAir.Load(ids[1]));
            onAir.IsOnAir = 1;
            Assert.True(onAir.Save());

            // -1, empty strings and MinValue leave those filters open. Changing the thirteenth
            // argument from 1 to 0 goes from one row to two, so 1 keeps only sessions on air and 0
            // applies no filter.
            DataTable inOnda = CMDCommon.ACSGet(-1, corso.Id, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1);
            Assert.Single(inOnda.Rows);
            Assert.Equal(ids[1], (int)inOnda.Rows[0]["ID"]);
            // A session with no material has DBNull in Attachments.
            Assert.Equal(DBNull.Value, inOnda.Rows[0]["Attachments"]); // no material: the wall opens nothing
            Assert.Equal(2, CMDCommon.ACSGet(-1, corso.Id, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 0, -1).Rows.Count);

            DataTable sessioni = CMDCommon.ACSGet(corso.Id);
            Assert.Equal(2, sessioni.Rows.Count);
            // The first row of the one-argument form is the second session saved, so it does not
            // list in save order.
            Assert.Equal(ids[1], Convert.ToInt32(sessioni.Rows[0]["id"]));
            // A course without sessions gives an empty table rather than null.
            Assert.Empty(CMDCommon.ACSGet(senzaSessioni.Id).Rows);
        }

        [Fact]
        public void SpeakerCertificate_IsAPdfWithTheSpeakersName()
        {
            string cognome = "Relatore" + Guid.NewGuid().ToString("N").Substring(0, 8);
            CMDANR anr = new CMDANR { Nome = "Mario", Cognome = cognome, Email = "mario@localhost" };
            Assert.True(anr.Save(), anr.LastError);
            CMDANC corso = NewCourse("Corso " + Guid.NewGuid().ToString("N"), new DateTime(2031, 6, 1));
            CMDARS ars = new CMDARS(0, corso.Id, anr.Id, string.Empty, 1, 4);
            Assert.True(ars.Save(), ars.LastError);

            string err = "";
            byte[] pdf;
            using (WebWebService ws = new WebWebService())
                pdf = ws.GetBytesOfANRAttestato(ars.Id, ref err);
            Assert.Equal(string.Empty, err);
            // The first four bytes of a PDF are the header "%PDF".
            Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            // The raw content stream of page 1 is decoded as code page 1252 to look for the
            // printed name.
            string page = Encoding.GetEncoding(1252).GetString(new PdfReader(pdf).GetPageContent(1));
            Assert.Contains("Mario " + cognome, page);

            using (WebWebService ws = new WebWebService())
                Assert.Null(ws.GetBytesOfANRAttestato(-5, ref err));
            Assert.NotEqual(string.Empty, err);
        }
    }
}
