/*
 * Drives the users' and smart cards' forms against records saved for real, changing their controls
 * and invoking their handlers by name through the statically imported Dialogs helpers (Field,
 * Click, Call, Answering). NuovoUtente and NuovaCarta save a user or a card with a fresh random
 * fiscal code, so a search finds only the rows its own test made. NuovaCarta can also store a
 * blank 120×160 JPEG as the card's photo, and that size tells a stored photo apart from camera
 * frames. Attendi pumps the message loop until an asynchronous picture arrives, and the badge test
 * polls a folder for the printed PDF. Assertions read back controls, the clipboard, the form's
 * result or the record reloaded from storage.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PDTLibrary.Model;
using PDTLibrary.Model.Types;
using TCS.Desk.Code.Enums;
using TCS.Desk.Data;
using TCS.Lib.Utils;
using Xunit;
using static EldaVio.Tests.Dialogs;

namespace EldaVio.Tests
{
    /// <summary>
    /// The users' and cards' forms, driven through their own handlers. The paths that end in a
    /// MessageBox or a file dialog (Abilita, Reset, Rifiuta, the card's Ok and photo, Stampa of the
    /// card printers, Salva) are run in the program instead.
    /// </summary>
    // Users and cards take the next free Id: tests that make them run one at a time.
    [Collection("utenti e carte")]
    public class UsersFormsTests
    {
        #region Aiuti
        /// <summary>
        /// The first 16 of a GUID's 32 hex digits, upper-cased: a 16-character code unique to each
        /// call, also reused as a photo file name.
        /// </summary>
        private static string NuovoCF() { return Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper(); }

        private static CMDDATUser NuovoUtente(string cognome, string medici, string odontoiatri, int tipo, string provincia, int stato)
        {
            // Id 0 leaves the Id for Save to assign. Only the surname, the two register numbers,
            // the type, the province and the status vary, so two users can be made to differ in
            // every searchable field.
            CMDDATUser user = new CMDDATUser(0, NuovoCF(), medici, odontoiatri, tipo, "pw", "Anna", cognome, "F", "", "", "", provincia,
                "", "", "", "", "anna@localhost", DateTime.MinValue, "", "", "", 0, 0, 0, 0, "", "", "", "", 1, 0, stato, 0);
            // LastError is the failure message, so a failed save reports its reason instead of
            // failing silently later.
            Assert.True(user.Save(), user.LastError);
            return user;
        }

        private static bool Elencato(FormUserManager form, int id)
        {
            // Matches the first column's text, which holds the user's Id.
            return form.ListResult.Items.Cast<ListViewItem>().Any(i => i.Text == id.ToString());
        }

        private static CMDDATUserCard NuovaCarta(string medico, string odontoiatra, string foto)
        {
            // An empty register number stands for none; CATCode "BA" is what the back of the card
            // shows as "CAT BA".
            CMDDATUserCard card = new CMDDATUserCard { Nome = "Maria", Cognome = "Blu", CodiceFiscale = NuovoCF(), LuogoNascita = "Bari",
                ProvinciaNascita = "BA", DataNascita = new DateTime(1975, 4, 2), NumeroIscrizioneMedico = medico,
                NumeroIscrizioneOdontoiatra = odontoiatra, CATCode = "BA", TipoCarta = 1 };
            Assert.True(card.Save(), card.LastError);
            // A null name leaves the card without a photo, so the print forms fall back to the
            // camera.
            if (foto != null)
            {
                // The photo goes to the spool as FormUserCard's Gestione Foto stores it.
                CMDATTAttachment att = new CMDATTAttachment(CMDDATTipoAllegati.FotoSmartCart, foto, "", CMDDATReferenceAllegato.CMDDATUserCard, card.Id.ToString());
                using (Bitmap bmp = new Bitmap(120, 160))
                    att.Attachment = bmp.GetBytesFromImage(ImageFormat.Jpeg);
                Assert.True(att.Save(), att.LastError);
                card.Photo = foto;
                card.HasPhoto = true;
                Assert.True(card.Save(), card.LastError);
            }
            return card;
        }

        /// <summary>Lets the form's events run until the condition holds (at most 5 s).</summary>
        private static bool Attendi(Func<bool> condizione)
        {
            // 100 rounds of 50 ms give the 5-second bound; DoEvents runs the pending window
            // messages on this thread so the form can update while the test waits.
            for (int i = 0; i < 100 && !condizione(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Checked once more, so a condition met during the last sleep still counts.
            return condizione();
        }
        #endregion

        #region Gestione utenti
        [Theory]
        [InlineData("txtFiscalCode")]
        [InlineData("txtNumeroOdo")]
        [InlineData("txtNumeroMed")]
        [InlineData("cbTipo")]
        [InlineData("txtCognome")]
        [InlineData("cbProvincia")]
        [InlineData("cbStatusId")]
        public void UserManager_CercaFindsTheUserByEachFilter_AndNotAnother(string filtro)
        {
            // A suffix shared by both users keeps their surnames and register numbers unique to
            // this run.
            string suffisso = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The two users differ in every filter: type 2 against 3, LE against TA, status 3
            // against 2. Each single filter must therefore keep a and drop b.
            CMDDATUser a = NuovoUtente("Ambra" + suffisso, "M" + suffisso, "O" + suffisso, 2, "LE", 3);
            CMDDATUser b = NuovoUtente("Bruno" + suffisso, "N" + suffisso, "P" + suffisso, 3, "TA", 2);

            using (FormUserManager form = new FormUserManager(0, CMDGUIFormMode.Edit))
            {
                form.Show();
                ComboBox stato = Field<ComboBox>(form, "cbStatusId");
                // The status box starts from its first entry; the cbStatusId case replaces it with
                // status 3.
                stato.SelectedIndex = 0;
                switch (filtro)
                {
                    case "txtFiscalCode": Field<TextBox>(form, filtro).Text = a.CodiceFiscale; break;
                    // The box beside "Numero Iscrizione Medico" filters the doctors' register.
                    case "txtNumeroOdo": Field<TextBox>(form, filtro).Text = a.IscrizioneOrdineMediciNum; break;
                    // Likewise this box gets the dentists' register number.
                    case "txtNumeroMed": Field<TextBox>(form, filtro).Text = a.IscrizioneOrdineOdontoiatriNum; break;
                    // Leaving out the surname's first letter checks that the filter matches inside
                    // the name, not only at its start.
                    case "txtCognome": Field<TextBox>(form, filtro).Text = "mbra" + suffisso; break;
                    case "cbTipo":
                        ComboBox tipo = Field<ComboBox>(form, filtro);
                        // FindIndexById turns the type id 2 into that item's position in the list.
                        tipo.SelectedIndex = CMDENUGenericId.Bindings.FindIndexById(tipo.Items, 2);
                        break;
                    case "cbProvincia":
                        ComboBox provincia = Field<ComboBox>(form, filtro);
                        provincia.SelectedItem = provincia.Items.Cast<CMDENUGenericCode>().First(p => p.Code == "LE");
                        break;
                    case "cbStatusId": stato.SelectedIndex = CMDENUGenericId.Bindings.FindIndexById(stato.Items, 3); break;
                }
                Click(form, "btnSearch_Click");

                // The status label's text is the failure message, so a miss shows what the search
                // reported.
                Assert.True(Elencato(form, a.Id), Field<ToolStripStatusLabel>(form, "LBLAnpsInfo").Text);
                Assert.False(Elencato(form, b.Id));
                Assert.EndsWith(" Risultati Filtrati!", Field<ToolStripStatusLabel>(form, "LBLAnpsInfo").Text);
            }
        }

        [Fact]
        public void UserManager_InSelectMode_SelezionaHandsTheChosenUserBack()
        {
            CMDDATUser user = NuovoUtente("Scelto", "", "", 1, "BA", 1);
            // No using here: the select handler disposes the form itself, as the last assertion
            // checks.
            FormUserManager form = new FormUserManager(0, CMDGUIFormMode.IMPORTSELECT);
            form.Show();
            Assert.True(Field<ToolStripButton>(form, "tsbSelect").Visible);
            Field<TextBox>(form, "txtFiscalCode").Text = user.CodiceFiscale;
            Click(form, "btnSearch_Click");
            // The fiscal code is unique, so the first row is this user.
            form.ListResult.Items[0].Selected = true;

            Click(form, "tsbSelect_Click");

            // FormECMCertificates waits for OK and reads SelectedId.
            Assert.Equal(CMDGUIFormResult.OK, form.Result);
            Assert.Equal(user.Id, form.SelectedId);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void UserManager_CopiaAndCopiaRiga_PutTheListAndTheRowOnTheClipboard()
        {
            CMDDATUser user = NuovoUtente("Copiato", "", "", 1, "BA", 1);
            using (FormUserManager form = new FormUserManager(0, CMDGUIFormMode.Edit))
            {
                form.Show();
                Field<TextBox>(form, "txtFiscalCode").Text = user.CodiceFiscale;
                Click(form, "btnSearch_Click");
                form.ListResult.Items[0].Selected = true;

                // Copies the whole list first, then a single row below.
                Click(form, "CopyListViewToClipboard");
                Assert.Contains(user.CodiceFiscale, Clipboard.GetText());

                Click(form, "copiaRigaToolStripMenuItem_Click");
                // The row copy joins its columns with tabs. For type 1 and status 1 it reads
                // "Medico" and "In attesa" after the Id and the fiscal code.
                Assert.StartsWith(user.Id + "\t" + user.CodiceFiscale + "\tMedico\tIn attesa\t", Clipboard.GetText());
                // The password is not shown, so neither copy holds it.
                Assert.DoesNotContain("\tpw\t", Clipboard.GetText());
                // Copying the list again leaves it on the clipboard, so the list copy is checked
                // as well as the row copy.
                Click(form, "CopyListViewToClipboard");
                Assert.DoesNotContain("\tpw\t", Clipboard.GetText());
            }
        }
        #endregion

        #region Dettaglio SmartCard
        [Fact]
        public void UserCard_ShowsTheStoredPhoto_AndWritesTheEditsAndTheDateOfTheNewStatus()
        {
            // A random file name makes the stored photo this card's own.
            string foto = NuovoCF() + ".jpg";
            CMDDATUserCard card = NuovaCarta("0009045", "", foto);
            using (FormUserCard form = new FormUserCard(ref card, CMDGUIFormMode.Edit, card.Id))
            {
                form.Show();
                // A 120×160 image means the form loaded the saved attachment, not a camera frame.
                Assert.Equal(new Size(120, 160), Field<PictureBox>(form, "pcbFoto").Image.Size);
                ComboBox stato = Field<ComboBox>(form, "cbStato");
                Assert.Equal("Emessa", stato.Text);

                Field<TextBox>(form, "txtCognome").Text = "Azzurri ";
                // The combo's index is the enum value minus one. Cessata reloads as Stato 3 below,
                // so it sits at index 2.
                stato.SelectedIndex = (int)CMDENUTipoStatoUserCard.Cessata - 1;
                // ControlsToData writes the controls back into the card passed by ref; the
                // trailing space in the surname is trimmed, as the assertion shows.
                Call(form, "ControlsToData");
            }

            // Loading the card stamped no date; choosing Cessata stamped the cessation.
            Assert.Equal("Azzurri", card.Cognome);
            Assert.Equal(CMDENUTipoStatoUserCard.Cessata, card.Stato_Enum);
            Assert.Equal(DateTime.MinValue, card.DataAttivazione);
            // The cessation date is the current time, within a minute.
            Assert.True((DateTime.Now - card.DataCessazione).TotalMinutes < 1);
            string avvisi;
            // Save's warnings are the failure message.
            Assert.True(card.Save(out avvisi), avvisi);
            // A fresh load proves the edits reached storage, not just the object in memory.
            CMDDATUserCard letta = new CMDDATUserCard();
            letta.Load(card.Id);
            Assert.Equal("Azzurri", letta.Cognome);
            Assert.Equal(3, letta.Stato);
        }
        #endregion

        #region Stampa SmartCard
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SmartCard_ShowsTheStoredPhoto_OrTheCameraPicture(bool conFoto)
        {
            CMDDATUserCard card = NuovaCarta("0009045", "", conFoto ? NuovoCF() + ".jpg" : null);
            using (FormSmartCard form = new FormSmartCard(card, CMDGUIFormMode.Read, card.Id))
            {
                form.Show();
                PictureBox cam = Field<PictureBox>(form, "wcpCam");
                if (conFoto)
                {
                    // The stored photo goes to the background, and the camera is not left
                    // recording.
                    Assert.Equal(new Size(120, 160), cam.BackgroundImage.Size);
                    Assert.False(Field<TCS.Desk.Media.WebCam>(form, "webcam").IsRecording);
                }
                else
                {
                    // The stand-in camera's frames reach the box.
                    Assert.True(Attendi(() => cam.Image != null));
                    // Camera frames are 320×240, unlike the 120×160 stored photo.
                    Assert.Equal(new Size(320, 240), cam.Image.Size);
                }
                form.Close();
            }
        }

        [Theory]
        [InlineData("0009045", "", true, false)]
        [InlineData("", "0001234", false, true)]
        [InlineData("0009045", "0001234", true, true)]
        [InlineData("", "", false, false)]
        [InlineData("4521", "", true, false)]
        public void SmartCardMELRETIX_DrawsTheBackFromTheCard_WithTheRegistersItHolds(string medico, string odontoiatra, bool albo1, bool albo2)
        {
            // The rows cover a doctor's register only, a dentist's only, both, neither, and a
            // number shorter than five digits.
            CMDDATUserCard card = NuovaCarta(medico, odontoiatra, null);
            FormSmartCardMELRETIX form = null;
            // The form is created inside the lambda, so it is declared outside it. The empty
            // result means no message box appeared while building and showing it.
            Assert.Empty(Answering(() => { form = new FormSmartCardMELRETIX(card, CMDGUIFormMode.Read, card.Id); form.Show(); }, new string[0]));
            using (form)
            {
                Assert.Equal("Blu Maria", Field<Label>(form, "lblNominativo").Text);
                Assert.Equal("CAT BA", Field<Label>(form, "txtCATCode").Text);
                Assert.Equal("CF: " + card.CodiceFiscale, Field<Label>(form, "lblCodiceFiscale").Text);
                Assert.Equal("il 02/04/1975", Field<Label>(form, "lblDataNascita").Text);
                Assert.NotNull(Field<PictureBox>(form, "barCode").Image);
                // Each register panel shows only when the card holds that number.
                Assert.Equal(albo1, Field<Panel>(form, "pnlAlboMedico").Visible);
                Assert.Equal(albo2, Field<Panel>(form, "pnlAlboOdontoiatra").Visible);
                // The register number's last five digits, or a shorter one whole.
                if (albo1)
                    Assert.Equal(medico == "4521" ? "Albo Medici N. 4521" : "Albo Medici N. 09045", Field<Label>(form, "lblNumeroMedico").Text);
                if (albo2)
                    Assert.Equal("Albo Odontoiatri N. 01234", Field<Label>(form, "lblNumeroOdontoiatra").Text);

                // Visualizza Fronte hides the photo and the details.
                Click(form, "btnShowFront_Click");
                // After the front is shown, the back's photo and details panel are hidden.
                Assert.False(Field<PictureBox>(form, "wcpCam").Visible);
                Assert.False(Field<Panel>(form, "pnlDetails").Visible);
                form.Close();
            }
        }

        [Fact]
        public void SmartCardMELRETIX_StampaWithANewCameraPhoto_StoresItAsTheHolders_AndTheVirtualCardShowsIt()
        {
            // Another holder of the same surname, whose photo is stored under the surname.
            CMDDATUserCard altra = NuovaCarta("0009045", "", "Blu.jpg");
            // The card under test has the same surname, Blu, as the other holder.
            CMDDATUserCard card = NuovaCarta("0009045", "", NuovoCF() + ".jpg");
            using (FormSmartCardMELRETIX form = new FormSmartCardMELRETIX(card, CMDGUIFormMode.Read, card.Id))
            {
                form.Show();
                PictureBox cam = Field<PictureBox>(form, "wcpCam");
                // Before printing, the box shows this card's stored 120×160 photo.
                Assert.Equal(new Size(120, 160), cam.BackgroundImage.Size);
                // Unchecking the stored photo takes the camera's picture instead.
                Field<CheckBox>(form, "ckbUseDbPhoto").Checked = false;
                Assert.True(Attendi(() => cam.Image != null));
                // The answers go in order: Yes confirms the print and OK dismisses the save
                // notice; the texts of both boxes come back in that order.
                Assert.Equal(new[] { "La stampa è stata eseguita corretamente?", "Card Utente salvata con successo, Attendere il completamento della virtualizzazione della SMARTCARD..." },
                    Answering(() => Click(form, "buttonPrint_Click"), new[] { "Yes", "OK" }));
                // After printing, the background holds the 640×480 camera picture.
                Assert.Equal(new Size(640, 480), cam.BackgroundImage.Size);
                form.Close();
            }
            using (PDTLibrary.Data.SecureWS ws = new PDTLibrary.Data.SecureWS())
                Assert.Equal(new Size(120, 160), EncodingUtils.GetImageFromBytes(ws.UTLGetByteFromServer(CMDCommon.GetPath_SmartCard(ws) + altra.Photo)).Size);
        }

        [Fact]
        public void Badge_StampaPrintsTheCardOnTheDefaultPrinter()
        {
            // The unsaved card FormANPBrowser builds for a participant without a card.
            CMDDATUserCard card = new CMDDATUserCard { Nome = "Pia", Cognome = "Rosa", CodiceFiscale = NuovoCF(), CATCode = "BA",
                NumeroIscrizioneMedico = "0004567", Stato = (int)CMDCATWSUserCardStatus.ECM };
            // The folder is created up front so GetFiles below cannot fail on a missing directory.
            string cartella = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            Directory.CreateDirectory(cartella);
            // One second of slack lets a file stamped just before this moment still count.
            DateTime prima = DateTime.Now.AddSeconds(-1);

            using (FormSmartCardMELRETIXBadge form = new FormSmartCardMELRETIXBadge(card, CMDGUIFormMode.Read, 0))
            {
                form.Show();
                // For this card, the label holds the province.
                Assert.Equal("Provincia : BA", Field<Label>(form, "lblDataIscrizioneAlboMedico").Text);
                Click(form, "buttonPrint_Click");
                form.Close();
            }

            // The PDF printer writes the page a moment later; a page with the card is no blank page.
            FileInfo pdf = null;
            // 60 polls of 500 ms allow up to 30 seconds.
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                Thread.Sleep(500);
                // Only files written after the print and larger than 10000 bytes count; the newest
                // one is taken.
                pdf = new DirectoryInfo(cartella).GetFiles("*.pdf").Where(f => f.LastWriteTime >= prima && f.Length > 10000)
                    .OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
            }
            Assert.NotNull(pdf);
            // Printing the badge did not save the card.
            Assert.Equal(0, card.Id);
        }
        #endregion
    }
}
