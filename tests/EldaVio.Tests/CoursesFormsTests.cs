/*
 * Drives the course cards and browsers the way a user would: it sets their controls, presses OK
 * with PerformClick, then checks the result the card reports and what the models load back from
 * the database. Every test creates its own course with a GUID in the title, so tests sharing the
 * "courses" collection only match their own rows. The course and session cards save the record on
 * OK. After the material and speaker cards, the test calls Save itself, then opens a browser and
 * reads its ListResult rows through ItemOf. The last theory saves an attachment as the handlers
 * build it, checks its record column and spool file, then unlinks it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.Model.Types;
using TCS.Desk.Code.Enums;
using Xunit;

namespace EldaVio.Tests
{
    /// <summary>The course cards and the material and speaker browsers, driven as the user does.</summary>
    [Collection("courses")]
    public class CoursesFormsTests
    {
        /// <summary>
        /// Saves a course directly through the model, with an eight-hour span on a fixed day. A
        /// failed Save fails the test and shows LastError. Tests that need a course but are not
        /// testing the course card use this.
        /// </summary>
        private static CMDANC NewCourse()
        {
            // The "N" GUID format is 32 hex digits with no hyphens, so every title differs from
            // those of earlier runs on the same database.
            CMDANC c = new CMDANC { Titolo = "Corso " + Guid.NewGuid().ToString("N"), TipoStato = 10, TipoEvento = 1 };
            c.DataInizio = new DateTime(2032, 2, 3, 9, 0, 0);
            c.DataFine = c.DataInizio.AddHours(8);
            Assert.True(c.Save(), c.LastError);
            return c;
        }

        /// <summary>
        /// Finds the browser row whose first column holds the record id as text. SingleOrDefault
        /// gives null when the record is not listed and throws if the id appears twice, so the
        /// tests use null to mean "not listed".
        /// </summary>
        private static ListViewItem ItemOf(TCS.Desk.UI.Forms.FormBrowser browser, int id)
        {
            return browser.ListResult.Items.Cast<ListViewItem>().SingleOrDefault(i => i.Text == id.ToString());
        }

        /// <summary>
        /// Each row leaves exactly one field wrong and the rest valid: an empty title, no event
        /// kind selected (index -1), or an end date one day before the start.
        /// </summary>
        [Theory]
        [InlineData("", 1, 0)]         // no title
        [InlineData("Corso", -1, 0)]   // no kind of event
        [InlineData("Corso", 1, -1)]   // ends the day before it starts
        public void CourseCard_ARequiredFieldMissingIsRefusedAndNothingIsSaved(string titolo, int tipoEvento, int giorniFine)
        {
            CMDANC corso = new CMDANC();
            // The model is passed by ref so the card writes into the same corso the test checks
            // afterwards.
            FormANC card = new FormANC(ref corso, CMDGUIFormMode.toInsert);
            card.Show();
            card.txtTitolo.Text = titolo;
            card.cbStatoCorso.SelectedIndex = 0;
            card.cbTipoEvento.SelectedIndex = tipoEvento;
            card.dtDataInizio.Value = new DateTime(2032, 1, 10, 9, 0, 0);
            card.dtDataFine.Value = card.dtDataInizio.Value.AddDays(giorniFine);

            // A refused OK must do three things: leave Result at Undefined, keep the card open
            // (not disposed), and leave the Id at 0, which shows nothing was saved.
            card.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.Undefined, card.Result);
            Assert.False(card.IsDisposed);
            Assert.Equal(0, corso.Id);
            // The refused card is still open, so the test closes it itself.
            card.Close();
        }

        [Fact]
        public void CourseCard_NewCourseIsSavedAndListed_EditIsSaved()
        {
            string titolo = "Corso " + Guid.NewGuid().ToString("N");
            CMDANC corso = new CMDANC();
            FormANC card = new FormANC(ref corso, CMDGUIFormMode.toInsert);
            card.Show();
            card.txtTitolo.Text = titolo;
            card.cbStatoCorso.SelectedIndex = 2;
            // Index 0 is reloaded below as TipoEvento 1, so the combo maps its items to stored
            // codes rather than storing the index.
            card.cbTipoEvento.SelectedIndex = 0;
            card.dtDataInizio.Value = DateTime.Today.AddDays(3);
            card.dtDataFine.Value = DateTime.Today.AddDays(4);
            card.buttonOk.PerformClick();
            // On insert the card saves the course itself: Confirmed plus a positive Id, with no
            // Save call from the test.
            Assert.Equal(CMDGUIFormResult.Confirmed, card.Result);
            Assert.True(corso.Id > 0);

            CMDANC edited = new CMDANC();
            Assert.True(edited.Load(corso.Id));
            Assert.Equal(titolo, edited.Titolo);
            Assert.Equal(1, edited.TipoEvento);
            // The edit card is opened on a freshly loaded copy and must show the stored title in
            // its text box.
            card = new FormANC(ref edited, CMDGUIFormMode.toEdit);
            card.Show();
            Assert.Equal(titolo, card.txtTitolo.Text);
            card.txtSede.Text = "Aula 2";
            // After OK the record is reloaded: Sede takes the typed value, and the title, which
            // was not touched, is kept.
            card.buttonOk.PerformClick();
            Assert.True(edited.Load(corso.Id));
            Assert.Equal("Aula 2", edited.Sede);
            Assert.Equal(titolo, edited.Titolo);
        }

        [Fact]
        public void CourseCard_TheCertificateFlag_OpensTheParticipantsCertificates()
        {
            CMDANC corso = NewCourse();
            // Each call opens a new participants browser for this course, reads its print and send
            // certificate menu items through Dialogs.Field, and disposes it. True only when both
            // items are enabled.
            Func<bool> rilascia = () =>
            {
                using (FormANPBrowser browser = new FormANPBrowser(0, CMDGUIFormMode.Select, corso.Id, 0, false))
                    return Dialogs.Field<ToolStripMenuItem>(browser, "stampaAttestatoToolStripMenuItem").Enabled
                        && Dialogs.Field<ToolStripMenuItem>(browser, "invioAttestatoToolStripMenuItem").Enabled;
            };
            // A course from NewCourse starts with the certificate flag off, so both menu items are
            // disabled.
            Assert.False(rilascia());

            CMDANC edited = new CMDANC();
            Assert.True(edited.Load(corso.Id));
            FormANC card = new FormANC(ref edited, CMDGUIFormMode.toEdit);
            card.Show();
            Assert.False(card.chkIsCertificateDownloadable.Checked);
            // Ticking the flag on the edit card and pressing OK is enough for a new browser to
            // enable both items.
            card.chkIsCertificateDownloadable.Checked = true;
            card.buttonOk.PerformClick();
            Assert.True(rilascia());
        }

        [Fact]
        public void SessionCard_EmptyDescriptionIsRefused_ANewSessionIsSavedInTheCourse()
        {
            CMDANC corso = NewCourse();
            CMDACS sessione = new CMDACS();
            // The session card takes its model without ref, plus the owning course id, which is
            // how the new session ends up in the course.
            FormACS card = new FormACS(sessione, CMDGUIFormMode.Insert, corso.Id);
            card.Show();
            // OK with an empty description is refused, and the session keeps Id 0.
            card.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.Undefined, card.Result);
            Assert.Equal(0, sessione.Id);

            // The same card accepts once a description is typed. Its dates fall inside the course.
            // This card reports success as OK, while the other cards use Confirmed, Success, Ok or
            // Commit.
            card.txtDescrizione.Text = "Mattina";
            card.dtDataInizio.Value = corso.DataInizio;
            card.dtDataFine.Value = corso.DataInizio.AddHours(4);
            card.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.OK, card.Result);
            // The one-argument ACSGet lists the sessions of a course. The course is new, so
            // exactly one row is expected.
            DataTable sessioni = CMDCommon.ACSGet(corso.Id);
            Assert.Single(sessioni.Rows);
            Assert.Equal("Mattina", sessioni.Rows[0]["Descrizione"]);
        }

        [Fact]
        public void Material_CardWritesTheCourseMaterial_TheBrowserListsOnlyThatCourse()
        {
            CMDANC corso = NewCourse();
            // Material belonging to a second course, used to prove the browser filters by course.
            CMDANC altro = NewCourse();
            CMDACM altrui = new CMDACM { IdCorso = altro.Id, Descrizione = "Altrui" };
            Assert.True(altrui.Save());

            CMDACM materiale = new CMDACM();
            FormACM card = new FormACM(ref materiale, CMDGUIFormMode.Insert, 0, corso.Id);
            card.Show();
            // OK on the empty card is refused with Undefined.
            card.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.Undefined, card.Result);
            card.txtDescrizione.Text = "Dispense";
            card.txtAutore.Text = "Rossi";
            card.buttonOk.PerformClick();
            // Success means the card only wrote the model. The test saves it, as the browser
            // would, to get an Id.
            Assert.Equal(CMDGUIFormResult.Success, card.Result);
            Assert.True(materiale.Save(), materiale.LastError);   // the browser saves what the card wrote

            using (FormACMBrowser browser = new FormACMBrowser(corso.Id, CMDGUIFormMode.toView))
            {
                // In the material browser, column 2 holds the description and column 5 the author.
                ListViewItem item = ItemOf(browser, materiale.Id);
                Assert.Equal("Dispense", item.SubItems[2].Text);
                Assert.Equal("Rossi", item.SubItems[5].Text);
                // The other course's material must not be listed.
                Assert.Null(ItemOf(browser, altrui.Id));
            }
        }

        [Fact]
        public void Speakers_ANewSpeakerIsLinked_LinkedTwiceIsRefused_TheRecordIsEdited()
        {
            CMDANC corso = NewCourse();
            // Six GUID characters make the surname unique, so the listing check matches only this
            // speaker.
            string cognome = "Bianchi" + Guid.NewGuid().ToString("N").Substring(0, 6);
            CMDARS link = new CMDARS { IdCorso = corso.Id };
            // In Insert mode the card creates a new speaker from the typed fields and fills the
            // link model.
            FormARS card = new FormARS(ref link, CMDGUIFormMode.Insert, 0, corso.Id);
            card.Show();
            card.txtCognome.Text = cognome;
            card.txtNome.Text = "Anna";
            card.txtEmail.Text = "anna@localhost";
            card.numCrediti.Value = 3;
            card.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.Ok, card.Result);
            // After Save, link.Id and link.IdRelatore identify the link and the speaker record
            // that the later steps reuse.
            Assert.True(link.Save(), link.LastError);            // the browser saves the link

            using (FormARSBrowser browser = new FormARSBrowser(0, corso.Id, CMDGUIFormMode.toView))
                Assert.Equal(cognome + " Anna", ItemOf(browser, link.Id).SubItems[3].Text);

            CMDARS again = new CMDARS { IdCorso = corso.Id };
            card = new FormARS(ref again, CMDGUIFormMode.Insert, 0, corso.Id);
            card.Show();
            // Selects the same speaker in cbRelatore by matching each CMDENUGenericId's Id to
            // IdRelatore. If it were missing, FindIndex would give -1 and leave the combo
            // unselected.
            card.cbRelatore.SelectedIndex = card.cbRelatore.Items.Cast<TCS.Desk.Data.CMDENUGenericId>().ToList().FindIndex(i => i.Id == link.IdRelatore);
            card.buttonOk.PerformClick();
            // Linking the same speaker to the same course a second time is refused.
            Assert.Equal(CMDGUIFormResult.Undefined, card.Result);
            card.Close();

            CMDARS r = new CMDARS();
            // The detail card loads the link by id into the empty r and shows the speaker's
            // surname.
            FormARSDetail detail = new FormARSDetail(ref r, CMDGUIFormMode.Update, link.Id);
            detail.Show();
            Assert.Equal(cognome, detail.txtCognome.Text);
            // An invalid tax code blocks OK.
            detail.txtCodiceFiscale.Text = "NONVALIDO";
            detail.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.Undefined, detail.Result);
            // An empty tax code is accepted.
            detail.txtCodiceFiscale.Text = string.Empty;
            detail.txtTelefono.Text = "080123";
            detail.numCrediti.Value = 5;
            detail.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.Ok, detail.Result);
            // The phone is stored on the speaker record (CMDANR) and the credits on the link
            // (CMDARS), so each is reloaded from its own model.
            CMDANR anr = new CMDANR();
            Assert.True(anr.Load(link.IdRelatore));
            Assert.Equal("080123", anr.Telefono);
            Assert.True(r.Load(link.Id));
            Assert.Equal(5, r.Crediti);
        }

        [Fact]
        public void CourseLists_OpenedFromTheCourseListWhatTheModelHolds()
        {
            CMDANC corso = NewCourse();
            CMDACS sessione = new CMDACS { IdCorso = corso.Id, Descrizione = "Pomeriggio", Sede = "Aula 3", DataInizio = corso.DataInizio, DataFine = corso.DataFine };
            Assert.True(sessione.Save());
            CMDANR anr = new CMDANR { Nome = "Luca", Cognome = "Verdi" };
            Assert.True(anr.Save());
            // Links the speaker to the course through the full constructor, with Id 0 for a new
            // link.
            CMDARS link = new CMDARS(0, corso.Id, anr.Id, string.Empty, 1, 2);
            Assert.True(link.Save());

            using (FormACLBrowser logistica = new FormACLBrowser(0, corso.Id, CMDGUIFormMode.toView))
                Assert.Equal("Aula 3", ItemOf(logistica, sessione.Id).SubItems[2].Text);
            using (FormANCCertificatesBrowser relatori = new FormANCCertificatesBrowser(true, corso.Id, 0, CMDGUIFormMode.toView))
                Assert.Equal(new[] { link.Id.ToString() }, relatori.ListResult.Items.Cast<ListViewItem>().Select(i => i.Text));
            using (FormACPBrowser pagamenti = new FormACPBrowser(0, corso.Id, CMDGUIFormMode.toView))
                Assert.Empty(pagamenti.ListResult.Items);
        }
        /// <summary>
        /// Each row pairs a reference kind and attachment type with the query that reads the column
        /// holding the file name, and with the spool folder format, where {0} is the course id and
        /// {1} the record id.
        /// </summary>
        [Theory]
        [InlineData(CMDDATReferenceAllegato.Corso, CMDDATTipoAllegati.FileBrochure, "SELECT FileBrochure FROM ANC WHERE Id = @p0", "FileBrochure")]
        [InlineData(CMDDATReferenceAllegato.Session, CMDDATTipoAllegati.Invito, "SELECT Attachments FROM ACS WHERE Id = @p0", @"Corsi\{0}\Sessione_{1}\Materiale")]
        [InlineData(CMDDATReferenceAllegato.OperazioniSuMaterialeCorsi, CMDDATTipoAllegati.TipoDocumentoMaterialeDidatticoCorso, "SELECT FileName FROM ACM WHERE Id = @p0", "TipoDocumentoMaterialeDidatticoCorso")]
        [InlineData(CMDDATReferenceAllegato.IdItem, CMDDATTipoAllegati.ARS, "SELECT FileCurriculum FROM ARS WHERE Id = @p0", "ARS")]
        public void CourseFiles_TheFileSavedAsTheHandlersDoIsShownByItsRecord_UnlinkedItIsGone(CMDDATReferenceAllegato reference, CMDDATTipoAllegati tipo, string query, string folder)
        {
            CMDANC corso = NewCourse();
            // The id starts as the course id and is replaced by the session, material or
            // speaker-link id for the rows that attach to those records.
            int id = corso.Id;
            if (reference == CMDDATReferenceAllegato.Session)
            {
                CMDACS s = new CMDACS { IdCorso = corso.Id, Descrizione = "S", DataInizio = corso.DataInizio, DataFine = corso.DataFine };
                Assert.True(s.Save());
                id = s.Id;
            }
            else if (reference == CMDDATReferenceAllegato.OperazioniSuMaterialeCorsi)
            {
                CMDACM m = new CMDACM { IdCorso = corso.Id, Descrizione = "M" };
                Assert.True(m.Save());
                id = m.Id;
            }
            else if (reference == CMDDATReferenceAllegato.IdItem)
            {
                CMDANR anr = new CMDANR { Nome = "N", Cognome = "C" };
                Assert.True(anr.Save());
                CMDARS ars = new CMDARS(0, corso.Id, anr.Id, string.Empty, 1, 1);
                Assert.True(ars.Save());
                id = ars.Id;
            }
            // A new GUID file name, so neither the column check nor the spool check can match an
            // earlier run.
            string file = Guid.NewGuid().ToString("N") + ".pdf";
            // What the handlers build, with what FormAttachment writes into it on OK.
            CMDATTAttachment att = new CMDATTAttachment(tipo, string.Empty, string.Empty, reference, id.ToString());
            att.FileName = file;
            att.Attachment = new byte[] { 1, 2, 3 };
            // Save writes the file name into the record's column and the bytes under the spool
            // root.
            Assert.True(att.Save(), att.LastError);

            // The query's @p0 parameter takes the record id.
            Assert.Equal(file, DbHelper.Scalar(query, id));
            // For a Session row the path is the root, then
            // "Corsi\{course}\Sessione_{session}\Materiale", then "\" and the file name. The other
            // formats have no placeholders, so string.Format leaves them unchanged. Backslashes
            // become the platform separator.
            string spool = (CMDCommon.Getkey("AttachmentSpoolRoot") + string.Format(folder, corso.Id, id) + "\\" + file).Replace('\\', Path.DirectorySeparatorChar);
            Assert.True(File.Exists(spool), spool);

            Assert.True(att.Disassocia(), att.LastError);
            // After Disassocia the column is empty. Scalar may give null or DBNull, and ?? maps
            // null to DBNull so both count as gone.
            Assert.Equal(DBNull.Value, DbHelper.Scalar(query, id) ?? DBNull.Value);
        }
    }
}
