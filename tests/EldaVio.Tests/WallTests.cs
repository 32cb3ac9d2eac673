/*
 * Drives the course wall end to end against saved data. The helpers store a course and its
 * sessions with their material, then open the wall through the course list's context menu. Dialog
 * answers are fed in, and the messages the code shows are collected and compared as text. Form
 * state is read through private fields by name, and handlers are called by name to act as the
 * user. Each test closes every wall it opens, so later tests in the shared collection never find
 * one still open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using LordaTro;
using PDTLibrary.Model;
using PDTLibrary.Model.Types;
using TCS.Desk.Code.Enums;
using Xunit;
using static EldaVio.Tests.Dialogs;

namespace EldaVio.Tests
{
    /// <summary>
    /// The course wall (frmWall, and frmWall2CMD/frmWall2 in dual mode), opened from the course
    /// list as the user does. Its courses have no video or sli.do link, and no handler that goes
    /// to a named web address is run: the browser control loads nothing here anyway.
    /// </summary>
    [Collection("courses")]
    public class WallTests
    {
        #region Helpers
        /// <summary>
        /// Stores a course with a unique title so the list lookup in OpenWall matches exactly one
        /// row. The course starts ten days ahead at 09:00 and ends eight hours later, at 17:00. A
        /// failed save stops the test with the record's own error.
        /// </summary>
        private static CMDANC NewCourse(int tipoStato)
        {
            CMDANC c = new CMDANC { Titolo = "Corso " + Guid.NewGuid().ToString("N"), TipoStato = tipoStato, TipoEvento = 1 };
            c.DataInizio = DateTime.Today.AddDays(10).AddHours(9);
            c.DataFine = c.DataInizio.AddHours(8);
            Assert.True(c.Save(), c.LastError);
            return c;
        }

        /// <summary>A session of the course lasting minuti, with its material stored as the sessions browser does.</summary>
        private static CMDACS NewSession(CMDANC corso, string descrizione, int minuti, int isOnAir, string material, byte[] content)
        {
            // The session starts with the course and ends minuti later, so the timer's remaining
            // time comes from this span. IsOnAir set to 1 marks the session the wall opens on.
            CMDACS s = new CMDACS { IdCorso = corso.Id, Descrizione = descrizione, DataInizio = corso.DataInizio, DataFine = corso.DataInizio.AddMinutes(minuti), IsOnAir = isOnAir };
            Assert.True(s.Save(), s.LastError);
            // The attachment points to the session through its Id written as text, with Session as
            // the reference kind.
            CMDATTAttachment att = new CMDATTAttachment(CMDDATTipoAllegati.Invito, string.Empty, string.Empty, CMDDATReferenceAllegato.Session, s.Id.ToString());
            att.FileName = material;
            att.Attachment = content;
            Assert.True(att.Save(), att.LastError);
            return s;
        }

        /// <summary>Runs the events for up to ms milliseconds, until done.</summary>
        private static void Pump(int ms, Func<bool> done)
        {
            // The loop runs at most ms/50 rounds, checking done before each one. For 3000 that is
            // 60 rounds, about three seconds. A value under 50 runs no round at all, and the loop
            // returns at once once done is true.
            for (int i = 0; i < ms / 50 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>FormSO's menu item Wall on the course; the wall, if it opens, goes to onWall, which closes it.</summary>
        private static List<string> OpenWall(CMDANC corso, string[] answers, Action<frmWall> onWall)
        {
            using (FormSO form = new FormSO(0, CMDGUIFormMode.Edit))
            {
                form.Show();
                form.ListResult.SelectedItems.Clear();
                // Single throws unless exactly one row's text is the course Id, which the GUID
                // title and fresh record keep true.
                form.ListResult.Items.Cast<ListViewItem>().Single(i => i.Text == corso.Id.ToString()).Selected = true;
                // The Wall item is found by its caption in the private menu toolMenu, so a renamed
                // caption breaks every test using this helper.
                ToolStripItem wall = Field<ContextMenuStrip>(form, "toolMenu").Items.Cast<ToolStripItem>().Single(i => i.Text == "Wall");
                // Only a frmWall reaches onWall, and onWall must close it; any other form that
                // opens is just recorded by Answering.
                return Answering(() => wall.PerformClick(), answers, f => { if (f is frmWall w) onWall(w); });
            }
        }
        #endregion

        [Theory]
        [InlineData(".pptx", "presentation")]
        [InlineData(".docx", "word")]
        [InlineData(".xlsx", "excel")]
        public void Wall_OpensOnTheSessionOnAir_WithItsMaterialFromTheSpool(string ext, string office)
        {
            CMDANC corso = NewCourse(10);
            string material = Guid.NewGuid().ToString("N") + ext;
            byte[] content = Guid.NewGuid().ToByteArray();
            // Only for .xlsx are the random bytes replaced by a saved one-sheet workbook, so that
            // material is a valid file.
            if (ext == ".xlsx")
                using (XLWorkbook book = new XLWorkbook())
                using (MemoryStream stream = new MemoryStream())
                {
                    book.AddWorksheet("Foglio1").Cell(1, 1).Value = "Programma";
                    book.SaveAs(stream);
                    content = stream.ToArray();
                }
            NewSession(corso, "Sessione del mattino", 90, 1, material, content);

            string text = null, title = null;
            bool opened = false, slide = false;
            List<string> shown = OpenWall(corso, new string[0], w =>
            {
                text = w.Text;
                title = Field<TextBox>(w, "LBLSessionTitle").Text;
                // The field named by office (presentation, word or excel) is non-null when the
                // material was opened with that viewer.
                opened = Field<object>(w, office) != null;
                // The material must show in the slide panel, with the web viewer hidden.
                slide = Field<Panel>(w, "PnlSlide").Visible && !Field<WebBrowser>(w, "webFileViewer").Visible;
                w.Close();
            });

            // No message at all, because status 10 plus an on-air session is the path that opens
            // the wall without asking.
            Assert.Empty(shown);
            Assert.Equal(corso.Titolo, text);
            Assert.Equal("Sessione del mattino", title);
            // The wall writes the stored material into the working directory under its file name,
            // and the bytes must match.
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(Environment.CurrentDirectory, material)));
            Assert.True(opened, office);
            Assert.True(slide);
        }

        /// <summary>
        /// With 4 minutes the session ends inside five minutes, so the first tick shows red; with
        /// 60 it stays in the default colour.
        /// </summary>
        [Theory]
        [InlineData(4, true)]    // less than five minutes left
        [InlineData(60, false)]
        public void Timer_TurnsRedUnderFiveMinutesLeft(int minuti, bool red)
        {
            CMDANC corso = NewCourse(10);
            NewSession(corso, "Breve", minuti, 1, Guid.NewGuid().ToString("N") + ".docx", new byte[] { 1 });
            using (frmWall wall = new frmWall(corso.Id))
            {
                wall.Show();
                Label time = Field<Label>(wall, "LBLSessionTime");
                Button start = Field<Button>(wall, "BtnStartTime");
                Click(wall, "BtnStartTime_Click");
                Assert.Equal("Stop Timer", start.Text);
                // Waits until the display leaves 00:00:00; exactly one second must have passed by
                // then.
                Pump(3000, () => time.Text != "00:00:00");
                Assert.Equal("00:00:01", time.Text);
                Assert.Equal(red, time.ForeColor == Color.Red);
                // A second click stops the timer and puts back the start caption.
                Click(wall, "BtnStartTime_Click");
                Assert.Equal("Avvio Timer", start.Text);
                wall.Close();
            }
        }

        [Fact]
        public void Wall_NewCourseWithNoSession_IsActivated_ButTheWallSaysSoAndDoesNotOpen()
        {
            // Status 1 makes the wall ask to activate the course. Answering Yes leaves the course
            // saved with status 10, as checked below, but it still has no on-air session, so the
            // wall refuses to open.
            CMDANC corso = NewCourse(1);
            bool opened = false;
            List<string> shown = OpenWall(corso, new[] { "Yes", "OK" }, w => { opened = true; w.Close(); });

            Assert.Equal(new[] { "Vuoi attivare il corso ?", "Attenzione per aprire il Wall è necessario individuare la sessione Attiva, ripetere l'operazione" }, shown);
            Assert.False(opened);
            CMDANC saved = new CMDANC();
            Assert.True(saved.Load(corso.Id));
            Assert.Equal(10, saved.TipoStato);

            // An active course with no session at all: the wall says so as well.
            shown = OpenWall(NewCourse(10), new[] { "Yes", "OK" }, w => { opened = true; w.Close(); });
            Assert.Equal(new[] { "Vuoi attivare una sessione ?", "Attenzione per aprire il Wall è necessario individuare la sessione Attiva, ripetere l'operazione" }, shown);
            Assert.False(opened);
        }

        [Fact]
        public void Sessioni_AnotherSessionPutOnAir_TheWallFollowsIt()
        {
            CMDANC corso = NewCourse(10);
            NewSession(corso, "Mattino", 120, 1, Guid.NewGuid().ToString("N") + ".docx", new byte[] { 1 });
            string material = Guid.NewGuid().ToString("N") + ".pptx";
            CMDACS pomeriggio = NewSession(corso, "Pomeriggio", 120, 0, material, new byte[] { 2 });
            using (frmWall wall = new frmWall(corso.Id))
            {
                wall.Show();
                bool chosen = false;
                // The OK answers the confirmation that the chosen session is on air.
                List<string> shown = Answering(() => Click(wall, "BtnSession_Click"), new[] { "OK" }, f =>
                {
                    // chosen makes sure only the first session browser is driven, even if the
                    // callback sees it again.
                    if (!(f is FormACSBrowser browser) || chosen) return;
                    chosen = true;
                    // The user picks the afternoon session, puts it on air and closes the list.
                    f.BeginInvoke(new Action(() =>
                    {
                        browser.ListResult.SelectedItems.Clear();
                        browser.ListResult.Items.Cast<ListViewItem>().Single(i => i.Text == pomeriggio.Id.ToString()).Selected = true;
                        Click(browser, "attivaSessioneToolStripMenuItem_Click");
                        browser.Close();
                    }));
                });

                Assert.Equal(new[] { "La sessione Pomeriggio è on Air" }, shown);
                Assert.Equal("Pomeriggio", Field<TextBox>(wall, "LBLSessionTitle").Text);
                Assert.NotNull(Field<object>(wall, "presentation"));
                // Switching session writes the new session's material into the working directory.
                Assert.True(File.Exists(Path.Combine(Environment.CurrentDirectory, material)));
                wall.Close();
            }
        }

        [Fact]
        public void ModalitaDual_TheConsoleMirrorsTheSlidesOnTheSecondWall_AndGoesBackToOneMonitor()
        {
            CMDANC corso = NewCourse(10);
            NewSession(corso, "Mattino", 120, 1, Guid.NewGuid().ToString("N") + ".pptx", new byte[] { 1 });
            // No using here: Btn2Disp closes and disposes this wall itself and opens the dual
            // console in its place.
            frmWall wall = new frmWall(corso.Id);
            wall.Show();
            Click(wall, "Btn2Disp_Click");
            Assert.True(wall.IsDisposed);
            frmWall2CMD console = Application.OpenForms.OfType<frmWall2CMD>().Single();
            try
            {
                Assert.Equal(corso.Titolo, console.Text);
                Click(console, "BtnSecondMonit_Click");
                frmWall2 second = Field<frmWall2>(console, "wall2");
                PictureBox clone = Field<PictureBox>(second, "picClone");
                // The clone image is filled asynchronously, so the test waits up to three seconds
                // for it.
                Pump(3000, () => clone.Image != null);
                Assert.True(second.Visible);
                // The mirrored image has the size of the console's slide panel.
                Assert.Equal(Field<Panel>(console, "PnlSlide").Size, clone.Image.Size);

                // Going back to one monitor disposes both the console and the second wall and
                // reopens a single frmWall on the same course.
                Click(console, "BtnSingleView_Click");
                Assert.True(console.IsDisposed);
                Assert.True(second.IsDisposed);
                frmWall single = Application.OpenForms.OfType<frmWall>().Single();
                Assert.Equal(corso.Titolo, single.Text);
                single.Close();
            }
            finally
            {
                // Closes every wall form that is still open even when an assertion fails, since
                // tests in the courses collection run one after another and look forms up with
                // Single.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is frmWall || f is frmWall2 || f is frmWall2CMD).ToList())
                    f.Close();
            }
        }
    }
}
