/*
 * Exercises the tender cards (FormGare, FormAtti, FormPagamenti and the dialogs they open) and
 * FormMain's section tree against the database and the SecureWS and CMDCATWebService services,
 * with the thread culture set to it-IT for each test. PublishedTender builds the common starting
 * point: a message with type code "1005", a tender row from MSDGareSet whose id goes back into
 * MSDId, and a second save. Tests open cards on such rows, run private handlers by name and answer
 * the modal dialogs through Press or Dialogs.Answering, filling each dialog from inside its own
 * loop with BeginInvoke via Once. Results are read back through Loaded, GaraOf and Records; drafts
 * carry type code "1999" with the section's code in Categoria.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;
using TCS.Desk.Code.Enums;
using Xunit;
using static EldaVio.Tests.Dialogs;

namespace EldaVio.Tests
{
    /// <summary>
    /// The tender cards as FormMain opens them, on the paths that show no MessageBox; the
    /// program's Italian amounts ("€ 1.234,50") need the it-IT culture, as on the office's PCs.
    /// </summary>
    public class TendersFormsTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the culture as it
        /// was before the constructor switches it; Dispose puts it back.
        /// </summary>
        private readonly CultureInfo m_Culture = Thread.CurrentThread.CurrentCulture;

        public TendersFormsTests()
        {
            // xUnit builds a new instance per test and disposes it afterwards, so each test runs
            // under it-IT and the amounts typed as "1500,5" or produced by ToString("c2") follow
            // the Italian format.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_Culture;
        }

        #region Helpers
        private static string NewCig()
        {
            // "F" plus the first 9 hex digits of a Guid, upper-cased: a 10-character CIG that
            // differs per call.
            return "F" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();
        }

        /// <summary>A published tender of section 5 (type 1005) with its tender row, as Pubblica leaves it.</summary>
        private static CMDDATMessageSpooler PublishedTender(string cig, decimal award)
        {
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            // Type code "1005" with the CIG in Description and an insert date a year back.
            message.TypeCode = "1005";
            message.Description = cig;
            message.Subject = "FORNITURA " + cig;
            message.Body = "AFFIDAMENTO DIRETTO";
            message.InsertDate = message.CaricamentoDate = DateTime.Today.AddYears(-1);
            // The first save gives the message its Id, which MSDGareSet needs; the id of the
            // tender row it returns then goes into MSDId and the second save stores that link.
            Assert.True(message.Save(), message.LastError);
            message.MSDId = (int)new SecureWS().MSDGareSet(0, message.Id, cig, "CUP" + cig, "Ente di prova", "00000000000", message.Subject, message.Body, award, 0, "", "",
                DateTime.MinValue, DateTime.MinValue, "operatore", 0, "", 0, 0).DataSet.Tables[0].Rows[0]["id"];
            Assert.True(message.Save(), message.LastError);
            return message;
        }

        private static DataRow[] Records(string typeCode, string cig, string categoria)
        {
            // Messages filtered on type code, CIG and Categoria; an empty Categoria does not
            // filter, which is how Records("1999", cig, "") returns both the tender and the act
            // drafts.
            return CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, typeCode, cig, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", categoria, 0, "")
                .Rows.Cast<DataRow>().ToArray();
        }

        private static DataRow GaraOf(int msdId)
        {
            // Single throws unless the tender id matches exactly one tender row.
            return new CMDCATWebService().MSDGareGet(msdId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0].Rows.Cast<DataRow>().Single();
        }

        /// <summary>A published tender with its published act of award (FormAtti, as "Atti di Affidamento" makes it), which has a document.</summary>
        private static CMDDATMessageSpooler PublishedTenderWithAct(string cig, decimal award)
        {
            CMDDATMessageSpooler tender = PublishedTender(cig, award);
            CMDDATMessageSpooler atto = DraftAct(cig, tender.Subject, tender.InsertDate);
            // Only the constructor is wanted: a FormAtti built on a draft act with type 1999 and
            // the last flag true publishes it, as the FormAtti test checks by finding the act at
            // "1062" afterwards.
            using (new FormAtti(atto, CMDGUIFormMode.Edit, 1999, "999", "", "", tender.Subject, false, true)) { }
            return tender;
        }

        /// <summary>The act of award of a tender kept in drafts, with its document.</summary>
        private static CMDDATMessageSpooler DraftAct(string cig, string subject, DateTime date)
        {
            CMDDATMessageSpooler atto = new CMDDATMessageSpooler();
            // Type 1062 with section "62", the CIG and subject; the act is saved through
            // buttonOkSave_Click and is later found among the "1999" drafts with Categoria "1062".
            using (FormAtti form = new FormAtti(atto, CMDGUIFormMode.Insert, 1062, "62", cig, "", subject, false, false))
            {
                form.dataPubblication = date;
                Field<TextBox>(form, "txtTitolo").Text = "Determina";
                Click(form, "buttonOkSave_Click");
            }
            // Attaches a FILE document to the act under its tender row, named after the CIG so
            // each act's document is distinct.
            new CMDCATWebService().AllegatiSet(0, atto.Id, atto.MSDId, "FILE", "Determina", "determina_" + cig + ".pdf", DateTime.Today, "operatore");
            return atto;
        }

        /// <summary>A dialog handler that fills each dialog once, from the dialog's own loop.</summary>
        private static Action<Form> Once(Action<Form> fill)
        {
            // The list lives in the closure, one per handler, so a form reported again by the
            // dialog helper is filled only the first time.
            List<Form> done = new List<Form>();
            return f =>
            {
                if (done.Contains(f)) return;
                done.Add(f);
                // BeginInvoke queues the fill on the form's thread so it runs once the dialog's
                // modal loop is pumping, not before it is shown.
                f.BeginInvoke(new Action(() => fill(f)));
            };
        }

        private static List<string> Press(FormGare card, string handler, string[] answers, Action<Form> dialog = null)
        {
            return Dialogs.Answering(() => Click(card, handler), answers, dialog);
        }

        private static CMDDATMessageSpooler Loaded(int id)
        {
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            // Assert.True makes a missing row fail the test here instead of handing back an empty
            // message.
            Assert.True(message.Load(id));
            return message;
        }
        #endregion

        [Fact]
        public void FormMain_ListsTheSectionsRecordsWithItsDrafts_AndOpensTheCardTheSectionNames()
        {
            CMDDATMessageSpooler published = PublishedTender(NewCig(), 1000m);
            CMDDATMessageSpooler draft = new CMDDATMessageSpooler();
            // A draft with Categoria "1005" belongs to section 5 and must be listed beside its
            // published records.
            draft.TypeCode = "1999";
            draft.Categoria = "1005";
            draft.Description = NewCig();
            Assert.True(draft.Save(), draft.LastError);

            using (FormMain main = new FormMain(new string[0]))
            {
                TreeView tree = main.Controls.OfType<TreeView>().Single();
                // Flatten walks every level of the tree, and the node whose Tag is "5" is the
                // section being listed.
                TreeNode section = tree.Nodes.Cast<TreeNode>().SelectMany(Flatten).Single(n => (string)n.Tag == "5");
                tree.SelectedNode = section;
                // LoadRecords and Card are private, so Call runs them by name.
                Call(main, "LoadRecords");
                DataGridView grid = Field<DataGridView>(main, "dgRecords");
                int[] ids = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["Id"].Value)).ToArray();
                Assert.Contains(published.Id, ids);
                Assert.Contains(draft.Id, ids);

                // "5" names FormGare, "10" names nothing; Card falls back to FormMessageSpooler
                // for an empty name.
                Assert.Equal("FormGare", CMDCommon.TreeViewCardGet("5"));
                Assert.Equal("", CMDCommon.TreeViewCardGet("10"));
                using (Form card = (Form)Call(main, "Card", CMDCommon.TreeViewCardGet("5"), published, CMDGUIFormMode.Edit, 1005, section.Text))
                    Assert.IsType<FormGare>(card);
                using (Form card = (Form)Call(main, "Card", CMDCommon.TreeViewCardGet("62"), new CMDDATMessageSpooler(), CMDGUIFormMode.Insert, 1062, "Avvisi e Bandi"))
                    Assert.IsType<FormAtti>(card);
                using (Form card = (Form)Call(main, "Card", "", new CMDDATMessageSpooler(), CMDGUIFormMode.Insert, 1010, "Notizie"))
                    Assert.IsType<FormMessageSpooler>(card);
            }
        }

        private static IEnumerable<TreeNode> Flatten(TreeNode node)
        {
            // Pre-order walk: the node first, then each child's subtree in turn.
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Flatten));
        }

        [Fact]
        public void FormGare_ShowsTheTenderWithAmountsAsCurrency_ItsParticipantsAndTheSumOfItsPayments()
        {
            CMDDATMessageSpooler tender = PublishedTender(NewCig(), 12345.5m);
            SecureWS ws = new SecureWS();
            ws.DettagliSet(0, tender.MSDId, "Alfa srl", 0, 0, 1, "01234567890", "", "", 1);
            // Payments of 100 and 250.5 make the paid total of 350.5 the card must show.
            ws.PagamentiSet(0, tender.MSDId, "Acconto", 100m, DateTime.Today, "operatore", "Alfa srl", "", DateTime.MinValue);
            ws.PagamentiSet(0, tender.MSDId, "Saldo", 250.5m, DateTime.Today, "operatore", "Alfa srl", "", DateTime.MinValue);

            // The start date is written straight into the tender row, leaving the end date empty.
            DbHelper.Execute("UPDATE T_MSDGARE SET InizioEffettivo = @p0 WHERE id = @p1", new DateTime(2026, 3, 2), tender.MSDId);

            using (FormGare card = new FormGare(tender, CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
            {
                // With it-IT the award 12345.5 is shown as the culture's currency string with two
                // decimals.
                Assert.Equal(12345.5m.ToString("c2"), Field<TextBox>(card, "txtImpAggiudicazione").Text);
                // A start date without an end date leaves the end unset.
                Assert.Equal(new DateTime(2026, 3, 2), Field<DateTimePicker>(card, "dtInizioEffettivo").Value.Date);
                Assert.Equal(new DateTime(1900, 1, 1), Field<DateTimePicker>(card, "dtUltimazione").Value.Date);
                Assert.Equal(350.5m.ToString("c2"), Field<TextBox>(card, "txtImpLiquidato").Text);
                Assert.Equal(tender.Description, Field<TextBox>(card, "txtCIG").Text);
                DataGridView participants = Field<DataGridView>(card, "dgDettagli");
                Assert.Equal("Alfa srl", participants.Rows[0].Cells["ragionesociale"].Value);
                Assert.Equal(2, Field<DataGridView>(card, "dgPagamenti").Rows.Count);

                // Leaving the box rewrites what the user typed as currency.
                TextBox extra = Field<TextBox>(card, "txtImpSpeseExtra");
                // Typed in Italian notation; on leaving, 1500,5 is rewritten as 1500.5 in currency
                // format.
                extra.Text = "1500,5";
                Click(card, "txtImpSpeseExtra_Leave");
                Assert.Equal(1500.5m.ToString("c2"), extra.Text);
            }
        }

        [Fact]
        public void FormGare_LeavingANewCigThatIsNotFiledUpperCasesIt()
        {
            using (FormGare card = new FormGare(new CMDDATMessageSpooler(), CMDGUIFormMode.Insert, 1005, "Affidamenti Diretti"))
            {
                TextBox cig = Field<TextBox>(card, "txtCIG");
                // A new card proposes an internal CIG beginning with "INT_" before the user types
                // one.
                Assert.StartsWith("INT_", cig.Text);
                string typed = NewCig().ToLower();
                cig.Text = typed;
                Click(card, "txtCIG_Leave");
                Assert.Equal(typed.ToUpper(), cig.Text);
            }
        }

        [Fact]
        public void FormAtti_APublishedActSavedAgainGetsADraftChild_WhichPublishingPutsInItsFathersPlace()
        {
            string cig = NewCig();
            CMDDATMessageSpooler atto = new CMDDATMessageSpooler();
            // An act created this way is kept in drafts; the publish below turns it into a "1062"
            // act with its document.
            using (FormAtti form = new FormAtti(atto, CMDGUIFormMode.Insert, 1062, "62", cig, "", "OGGETTO VECCHIO", false, false))
            {
                Field<TextBox>(form, "txtTitolo").Text = "Determina n. 1";
                Click(form, "buttonOkSave_Click");
            }
            new CMDCATWebService().AllegatiSet(0, atto.Id, atto.MSDId, "FILE", "Determina", "determina_" + cig + ".pdf", DateTime.Today, "operatore");
            using (new FormAtti(atto, CMDGUIFormMode.Edit, 1999, "999", "", "", "", false, true)) { }
            int fatherId = atto.Id;
            int fatherMsdId = atto.MSDId;

            // The tender's subject changed: FormGare saves the act through the card, unseen.
            CMDDATMessageSpooler editing = new CMDDATMessageSpooler();
            editing.Load(fatherId);
            editing.Body = "OGGETTO NUOVO";
            using (new FormAtti(editing, CMDGUIFormMode.Edit, 1062, "62", "", "", "OGGETTO NUOVO", true, false)) { }
            Assert.NotEqual(fatherId, editing.Id);
            Assert.Equal(fatherId, editing.FatherId);
            Assert.Equal("1999", editing.TypeCode);
            Assert.Equal("OGGETTO NUOVO", GaraOf(editing.MSDId)["OggettoBando"]);
            Assert.Single(new CMDCATWebService().AllegatiGet(0, editing.Id, editing.MSDId, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows);

            int draftId = editing.Id;
            // Publishing the child puts its data into the father: type "1062", the new body and
            // the child's tender row, now pointing at the father. The child record and the
            // father's old tender row are gone, and the document stays reachable from the father.
            using (new FormAtti(editing, CMDGUIFormMode.Edit, 1999, "999", "", "", "OGGETTO NUOVO", false, true)) { }
            CMDDATMessageSpooler father = new CMDDATMessageSpooler();
            father.Load(fatherId);
            Assert.Equal("1062", father.TypeCode);
            Assert.Equal("OGGETTO NUOVO", father.Body);
            Assert.Equal(editing.MSDId, father.MSDId);
            Assert.Equal(fatherId, (int)GaraOf(father.MSDId)["messagespoolerid"]);
            Assert.False(new CMDDATMessageSpooler().Load(draftId));
            Assert.Empty(new CMDCATWebService().MSDGareGet(fatherMsdId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0].Rows);
            Assert.Contains(new CMDCATWebService().AllegatiGet(0, fatherId, father.MSDId, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows.Cast<DataRow>(),
                r => r["AllPath"].ToString() == "determina_" + cig + ".pdf");
        }

        [Fact]
        public void FormAtti_WithoutCigOrTitle_IsNotSaved()
        {
            CMDDATMessageSpooler atto = new CMDDATMessageSpooler();
            // No CIG and no title: save leaves the act without an Id and the result not OK.
            using (FormAtti form = new FormAtti(atto, CMDGUIFormMode.Insert, 1062, "62", "", "", "OGGETTO", false, false))
            {
                Click(form, "buttonOkSave_Click");
                Assert.Equal(0, atto.Id);
                Assert.NotEqual(CMDGUIFormResult.OK, form.Result);
            }
        }

        /// <summary>
        /// With an award of 1000 and 300 already paid: 300 + 600 = 900 stays within the ceiling,
        /// 300 + 700.01 = 1000.01 passes 1000 and warns, and a ceiling of 1500 takes the same
        /// amount without a warning. No case is an error.
        /// </summary>
        [Theory]
        [InlineData("600", 1000, false)]
        [InlineData("700,01", 1000, true)]
        [InlineData("700,01", 1500, false)]
        public void FormPagamenti_PaymentsPastTheCeilingAreAWarning(string importo, int ceiling, bool warned)
        {
            CMDDATMessageSpooler tender = PublishedTender(NewCig(), 1000m);
            new SecureWS().PagamentiSet(0, tender.MSDId, "Acconto", 300m, DateTime.Today, "operatore", "", "", DateTime.MinValue);
            using (FormPagamenti form = new FormPagamenti(tender.MSDId, 0, ceiling, CMDGUIFormMode.Insert))
            {
                Field<TextBox>(form, "txtDescrizione").Text = "Saldo";
                Field<TextBox>(form, "txtImporto").Text = importo;
                Dictionary<Control, string> errors = new Dictionary<Control, string>();
                Dictionary<Control, string> warnings = new Dictionary<Control, string>();
                // ValidateFormData is private; it fills the two dictionaries with the refused and
                // warned controls.
                Call(form, "ValidateFormData", errors, warnings);
                Assert.Empty(errors);
                Assert.Equal(warned, warnings.Count == 1);
            }
        }

        [Fact]
        public void FormGare_AggiornaCig_PutsTheNewCigOnTheTenderRowAndTheCard()
        {
            CMDDATMessageSpooler tender = PublishedTender(NewCig(), 1000m);
            string nuovo = NewCig();
            using (FormGare card = new FormGare(Loaded(tender.Id), CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
            {
                // The CIG dialog is filled once with the new CIG in lower case, confirmed and
                // closed; the card must then show it upper-cased.
                Press(card, "btnCig_Click", new string[0], Once(f =>
                {
                    Field<TextBox>(f, "txtNuovoCIG").Text = nuovo.ToLower();
                    Click(f, "buttonOk_Click");
                    f.Close();
                }));
                Assert.Equal(nuovo, Field<TextBox>(card, "txtCIG").Text);
            }
            // Both the message's Description and the tender row's CIG take the new value.
            Assert.Equal(nuovo, Loaded(tender.Id).Description);
            Assert.Equal(nuovo, GaraOf(tender.MSDId)["CIG"]);
        }

        [Fact]
        public void FormGare_AttiDiAffidamento_KeepsTheNewActInDraftsWithTheTendersCigSubjectAndDate()
        {
            string cig = NewCig();
            CMDDATMessageSpooler tender = PublishedTender(cig, 1000m);
            using (FormGare card = new FormGare(Loaded(tender.Id), CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
                Press(card, "button1_Click", new string[0], Once(f =>
                {
                    Field<TextBox>(f, "txtTitolo").Text = "Determina n. 12";
                    Field<ComboBox>(f, "cbTipoAtto").Text = "Determina";
                    Click(f, "buttonOkSave_Click");
                    f.Close();
                }));
            // Exactly one "1999" draft act with Categoria "1062" must exist for the CIG.
            CMDDATMessageSpooler atto = Loaded(Convert.ToInt32(Records("1999", cig, "1062").Single()["Id"]));
            // The act takes the tender's insert date and subject, points its tender row back at
            // itself and stores the act type.
            Assert.Equal(tender.InsertDate.Date, atto.InsertDate.Date);
            Assert.Equal("Determina n. 12", atto.Subject);
            DataRow gara = GaraOf(atto.MSDId);
            Assert.Equal(atto.Id, (int)gara["messagespoolerid"]);
            Assert.Equal(tender.Subject, gara["OggettoBando"]);
            Assert.Equal("Determina", gara["tipoatto"]);
            Assert.True(new SecureWS().isInBozze(0, cig));
        }

        [Fact]
        public void FormGare_AggiungiPartecipanti_ShowsTheNewParticipant_WhichTheGridOpensToEdit()
        {
            CMDDATMessageSpooler tender = PublishedTender(NewCig(), 1000m);
            using (FormGare card = new FormGare(Loaded(tender.Id), CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
            {
                // The participant dialog is filled once and confirmed; the card's grid then holds
                // exactly the new participant.
                Press(card, "btnDetail_Click", new string[0], Once(f =>
                {
                    Field<TextBox>(f, "txtRagioneSociale").Text = "Beta spa";
                    Field<TextBox>(f, "txtCFPiva").Text = "09876543210";
                    Field<CheckBox>(f, "chkAggiudicatario").Checked = true;
                    Click(f, "buttonOk_Click");
                }));
                DataGridView grid = Field<DataGridView>(card, "dgDettagli");
                Assert.Equal("Beta spa", grid.Rows.Cast<DataGridViewRow>().Single().Cells["ragionesociale"].Value);

                // A member of a group needs the group and its role: Salva keeps the card open until they are given.
                bool refused = false;
                // Double-clicking row 0, column 2 opens the participant for editing; its first OK,
                // with the group box ticked but no group or role, must leave the result not OK,
                // and the second OK, with both given, saves.
                Dialogs.Answering(() => Call(card, "dgDettagli_CellDoubleClick", null, new DataGridViewCellEventArgs(2, 0)), new string[0], Once(f =>
                {
                    Field<CheckBox>(f, "chkInGruppo").Checked = true;
                    Click(f, "buttonOk_Click");
                    refused = ((FormDettagli)f).Result != CMDGUIFormResult.OK;
                    Field<TextBox>(f, "txtGruppo").Text = "RTI Beta";
                    Field<ComboBox>(f, "cbRuolo").Text = "MANDATARIA";
                    Click(f, "buttonOk_Click");
                }));
                Assert.True(refused);
                Assert.Equal("RTI Beta", grid.Rows[0].Cells["gruppo"].Value);
            }
            // Filters of -1 and "" leave all fields open, so Single checks the tender has exactly
            // one participant row with the saved flags and role.
            DataRow row = new CMDCATWebService().DettagliGet(0, tender.MSDId, "", -1, -1, -1, "", "", "", -1).DataSet.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(1, (int)row["aggiudicatario"]);
            Assert.Equal(1, (int)row["Partecipante"]);
            Assert.Equal("MANDATARIA", row["ruolo"]);
        }

        [Fact]
        public void FormGare_AggiungiPagamenti_ShowsThePaymentsAndTheirSum_PastTheAwardBothCardsWarn()
        {
            CMDDATMessageSpooler tender = PublishedTender(NewCig(), 1000m);
            using (FormGare card = new FormGare(Loaded(tender.Id), CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
            {
                // Each call adds one payment through btnPayment_Click, answering "Yes" where a
                // question is asked.
                Func<string, List<string>> pay = importo => Press(card, "btnPayment_Click", new[] { "Yes" }, Once(f =>
                {
                    Field<TextBox>(f, "txtDescrizione").Text = "Rata";
                    Field<TextBox>(f, "txtImporto").Text = importo;
                    Click(f, "buttonOk_Click");
                }));
                // 600 on an award of 1000 shows no dialog and the paid total becomes 600.
                Assert.Empty(pay("600"));
                Assert.Equal(600m.ToString("c2"), Field<TextBox>(card, "txtImpLiquidato").Text);

                // 600 + 500 = 1100 passes the award of 1000: two warnings appear, the payment
                // card's then FormGare's, and the payment is still saved.
                List<string> shown = pay("500");
                Assert.Equal(2, shown.Count);
                Assert.StartsWith("Attenzione:\nLa somma dei pagamenti", shown[0]);
                Assert.Equal("Attenzione la somma degli importi dei pagamenti inseriti è superiore all'importo di aggiudicazione", shown[1]);
                Assert.Equal(600m.ToString("c2"), Field<TextBox>(card, "txtImpLiquidato").Text);
                Assert.Equal(2, Field<DataGridView>(card, "dgPagamenti").Rows.Count);

                // Editing a payment measures the sum against the award plus the extra costs, as adding one does.
                Field<TextBox>(card, "txtImpSpeseExtra").Text = 200m.ToString("c2");
                Assert.Empty(Answering(() => Click(card, "dgPagamenti_CellDoubleClick", new DataGridViewCellEventArgs(3, 0)), new string[0], Once(f => Click(f, "buttonOk_Click"))));
                Assert.Equal(1100m.ToString("c2"), Field<TextBox>(card, "txtImpLiquidato").Text);
            }
            // Both payments are stored on the tender row.
            Assert.Equal(new[] { 500m, 600m }, CMDCommon.PagamentiGet(0, tender.MSDId, DateTime.MinValue, "", "", DateTime.MinValue).Rows.Cast<DataRow>().Select(r => (decimal)r["importo"]).OrderBy(i => i));
        }

        [Fact]
        public void FormGare_Aggiorna_GivesADraftWithoutATenderRowItsOwn_WithItsFathersPayments()
        {
            string cig = NewCig();
            CMDDATMessageSpooler tender = PublishedTender(cig, 20000m);
            SecureWS ws = new SecureWS();
            ws.PagamentiSet(0, tender.MSDId, "Acconto", 100m, DateTime.Today, "operatore", "Alfa srl", "", DateTime.MinValue);
            // A draft child of the tender with no tender row of its own (MSDId left 0).
            CMDDATMessageSpooler draft = new CMDDATMessageSpooler { TypeCode = "1999", Categoria = "1005", FatherId = tender.Id, Description = cig, Subject = tender.Subject, Body = tender.Body };
            draft.InsertDate = draft.CaricamentoDate = DateTime.Today;
            Assert.True(draft.Save(), draft.LastError);

            using (FormGare card = new FormGare(Loaded(draft.Id), CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
            {
                Field<TextBox>(card, "txtBando").Text = tender.Subject;
                Field<ComboBox>(card, "cbProceduraScelta").Text = tender.Body;
                // btnAffidamento_Click must give the draft its own tender row and copy the
                // father's 100 payment onto it.
                Press(card, "btnAffidamento_Click", new string[0]);
            }
            draft = Loaded(draft.Id);
            Assert.NotEqual(0, draft.MSDId);
            Assert.Equal(100m, (decimal)ws.PagamentiGet(0, draft.MSDId, DateTime.MinValue, "", "", DateTime.MinValue).DataSet.Tables[0].Rows.Cast<DataRow>().Single()["importo"]);
        }

        [Fact]
        public void FormGare_SalvaWithoutSubjectOrProcedureIsRefused_ClosingTheFilledNewTenderSavesIt()
        {
            string cig = NewCig();
            CMDDATMessageSpooler tender = new CMDDATMessageSpooler();
            using (FormGare card = new FormGare(tender, CMDGUIFormMode.Insert, 1005, "Affidamenti Diretti"))
            {
                card.Show();
                Field<TextBox>(card, "txtCIG").Text = cig;
                // The first save lacks the subject and the second the procedure; each shows its
                // message and neither saves.
                List<string> shown = Press(card, "buttonOkSave_Click", new string[0]);
                Field<TextBox>(card, "txtBando").Text = "FORNITURA DI TONER";
                shown.AddRange(Press(card, "buttonOkSave_Click", new string[0]));
                Assert.Equal(new[] { "Attenzione Campo Oggetto Bando obbligatorio", "Attenzione Campo procedura scelta obbligatorio" }, shown);
                Assert.Equal(0, tender.Id);

                Field<ComboBox>(card, "cbProceduraScelta").Text = "AFFIDAMENTO DIRETTO";
                // Closing the card once everything is filled saves it as a new draft with its CIG.
                Assert.Equal(new[] { "Record inserito con successo." }, Dialogs.Answering(card.Close, new string[0]));
            }
            Assert.Equal("1999", tender.TypeCode);
            Assert.Equal(cig, GaraOf(tender.MSDId)["CIG"]);
        }

        [Fact]
        public void FormGare_ANewTenderSavedIsADraftWithItsTenderRow_PubblicaMakesItPublicUnderItsType()
        {
            string cig = NewCig();
            CMDDATMessageSpooler tender = new CMDDATMessageSpooler();
            List<string> shown;
            using (FormGare card = new FormGare(tender, CMDGUIFormMode.Insert, 1005, "Affidamenti Diretti"))
            {
                Field<TextBox>(card, "txtCIG").Text = cig;
                Field<TextBox>(card, "txtBando").Text = "FORNITURA DI TONER";
                Field<ComboBox>(card, "cbProceduraScelta").Text = "AFFIDAMENTO DIRETTO";
                // The award is typed as an Italian currency string and stored as 20000.
                Field<TextBox>(card, "txtImpAggiudicazione").Text = 20000m.ToString("c2");
                shown = Press(card, "buttonOkSave_Click", new string[0]);
            }
            Assert.Equal(new[] { "Record inserito con successo." }, shown);
            Assert.Equal("1999", tender.TypeCode);
            Assert.Equal("1005", tender.Categoria);
            DataRow gara = GaraOf(tender.MSDId);
            Assert.Equal(tender.Id, (int)gara["messagespoolerid"]);
            Assert.Equal(cig, gara["CIG"]);
            Assert.Equal(20000m, (decimal)gara["ImportoAggiudicazione"]);

            // Pubblica on the draft reopened from the section, once its act of award is there.
            CMDDATMessageSpooler atto = DraftAct(cig, "FORNITURA DI TONER", tender.InsertDate);
            using (FormGare card = new FormGare(Loaded(tender.Id), CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
            {
                card.Show();
                Assert.True(Field<Button>(card, "btnPubblica").Visible);
                // "OK" answers the success message and "No" declines the Manifestazioni question.
                shown = Press(card, "btnPubblica_Click", new[] { "OK", "No" });
            }
            Assert.Equal(new[] { "Record Pubblicato con successo.", "Inserire in Manifestazioni di interesse ?" }, shown);
            CMDDATMessageSpooler published = Loaded(tender.Id);
            // The published tender takes type "1005" and an empty Categoria; its act becomes
            // "1062".
            Assert.Equal("1005", published.TypeCode);
            Assert.Equal("", published.Categoria);
            Assert.Equal("1062", Loaded(atto.Id).TypeCode);
        }

        [Fact]
        public void FormGare_Pubblica_PutsTheTenderInBandiDiGaraAndInManifestazioni_EachEntryWithOneLink()
        {
            string cig = NewCig();
            CMDDATMessageSpooler tender = new CMDDATMessageSpooler();
            using (FormGare card = new FormGare(tender, CMDGUIFormMode.Insert, 1005, "Affidamenti Diretti"))
            {
                Field<TextBox>(card, "txtCIG").Text = cig;
                Field<TextBox>(card, "txtBando").Text = "SERVIZIO MENSA " + cig;
                Field<ComboBox>(card, "cbProceduraScelta").Text = "PROCEDURA APERTA";
                Field<TextBox>(card, "txtImpAggiudicazione").Text = 20000m.ToString("c2");
                Press(card, "buttonOkSave_Click", new string[0]);
            }
            DraftAct(cig, tender.Subject, tender.InsertDate);
            // The bandi di gara entry of an earlier publication, with its link.
            CMDCATWebService ws = new CMDCATWebService();
            // An earlier "2020" entry with the same subject and its link, which publishing must
            // reuse rather than duplicate.
            CMDDATMessageSpooler bando = new CMDDATMessageSpooler { TypeCode = "2020", Description = tender.Subject, Subject = tender.Subject, Body = "-" };
            bando.InsertDate = bando.CaricamentoDate = bando.ExpireDate = DateTime.Today;
            Assert.True(bando.Save(), bando.LastError);
            ws.AllegatiSet(0, bando.Id, 0, "LINK", "CLICCARE QUI PER LA DOCUMENTAZIONE", "http://127.0.0.1/vecchio", DateTime.Today, "operatore");

            using (FormGare card = new FormGare(Loaded(tender.Id), CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
                Press(card, "btnPubblica_Click", new[] { "OK", "Yes", "OK", "Yes", "OK" });

            // The entry keeps type "2020" and still has one link.
            Assert.Equal("2020", Loaded(bando.Id).TypeCode);
            Assert.Single(ws.AllegatiGet(0, bando.Id, 0, "LINK", "", "", DateTime.MinValue).DataSet.Tables[0].Rows);
            // The "1082" entry for the subject must be unique and have exactly one link.
            DataRow manifestazione = ws.MessageSpoolerDuplicateGet(0, tender.Subject, "1082", tender.Subject, "", "").DataSet.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Single(ws.AllegatiGet(0, (int)manifestazione["id"], 0, "LINK", "", "", DateTime.MinValue).DataSet.Tables[0].Rows);
        }

        [Fact]
        public void FormGare_APublishedTenderSavedAgainGetsADraftChildWithItsParticipantsPaymentsAndAttachments_WhichPubblicaPutsInItsPlace()
        {
            string cig = NewCig();
            CMDDATMessageSpooler tender = PublishedTenderWithAct(cig, 20000m);
            SecureWS ws = new SecureWS();
            // A participant, a payment and a FILE attachment on the published tender, all of which
            // the draft child must copy.
            ws.DettagliSet(0, tender.MSDId, "Alfa srl", 0, 0, 1, "01234567890", "", "", 1);
            ws.PagamentiSet(0, tender.MSDId, "Acconto", 100m, DateTime.Today, "operatore", "Alfa srl", "", DateTime.MinValue);
            ws.AllegatiSet(0, tender.Id, tender.MSDId, "FILE", "Contratto", "contratto_" + cig + ".pdf", DateTime.Today, "operatore");

            CMDDATMessageSpooler child = Loaded(tender.Id);
            List<string> shown;
            using (FormGare card = new FormGare(child, CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
            {
                Field<TextBox>(card, "txtBando").Text = "FORNITURA DI TONER E CARTA";
                // Saving a published tender asks a question answered "Yes"; the card's message
                // object becomes the child draft.
                shown = Press(card, "buttonOkSave_Click", new[] { "Yes" });
            }
            Assert.Equal("Record inserito con successo.", shown.Last());
            Assert.Equal(tender.Id, child.FatherId);
            Assert.Equal("1999", child.TypeCode);
            // The child has its own tender row with one participant, one payment and one
            // attachment copied from the father.
            Assert.NotEqual(tender.MSDId, child.MSDId);
            Assert.Equal("Alfa srl", ws.DettagliGet(0, child.MSDId, "", -1, -1, -1, "", "", "", -1).DataSet.Tables[0].Rows.Cast<DataRow>().Single()["ragionesociale"]);
            Assert.Single(ws.PagamentiGet(0, child.MSDId, DateTime.MinValue, "", "", DateTime.MinValue).DataSet.Tables[0].Rows);
            Assert.Single(ws.AllegatiGet(0, child.Id, child.MSDId, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows);
            // Its act of award went to drafts with it, unseen, so that Pubblica finds it.
            Assert.True(ws.isInBozze(0, cig));

            using (FormGare card = new FormGare(Loaded(child.Id), CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
                Press(card, "btnPubblica_Click", new[] { "OK", "No" });
            CMDDATMessageSpooler father = Loaded(tender.Id);
            Assert.Equal("1005", father.TypeCode);
            Assert.Equal("FORNITURA DI TONER E CARTA", father.Subject);
            Assert.Equal(child.MSDId, father.MSDId);
            Assert.False(new CMDDATMessageSpooler().Load(child.Id));
        }

        [Fact]
        public void FormGare_ClonaAndDuplicaCopyTheTenderAndItsActIntoDrafts()
        {
            string cig = NewCig();
            CMDDATMessageSpooler tender = PublishedTenderWithAct(cig, 20000m);
            List<string> shown;
            using (FormGare card = new FormGare(Loaded(tender.Id), CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
                shown = Press(card, "btnClona_Click", new string[0]);
            Assert.Equal(new[] { "Record clonato con successo." }, shown);
            DataRow[] clones = Records("1999", cig, "");
            Assert.Equal(new[] { "1005", "1062" }, clones.Select(r => r["Categoria"].ToString()).OrderBy(c => c));

            string nuovo = NewCig();
            bool typed = false;
            using (FormGare card = new FormGare(Loaded(tender.Id), CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
                shown = Press(card, "btnDuplica_Click", new string[0], f =>
                {
                    if (typed) return;
                    typed = true;
                    Field<TextBox>(f, "tBCIG").Text = nuovo;
                    f.BeginInvoke(new Action(() => Click(f, "btnDuplica_Click")));
                });
            Assert.Equal(new[] { "Duplicazione effettuata con successo." }, shown);
            DataRow[] copies = Records("1999", nuovo, "");
            Assert.Equal(new[] { "1005", "1062" }, copies.Select(r => r["Categoria"].ToString()).OrderBy(c => c));
            // The copied tender's row carries the new CIG.
            Assert.Equal(nuovo, GaraOf((int)copies.Single(r => r["Categoria"].ToString() == "1005")["MSDId"])["CIG"]);
        }

        [Fact]
        public void FormGare_AllegaAddsADocument_WhichTheGridOpensAndDeletes_AndAnteprimaOpensThePreview()
        {
            string log = Path.Combine(Path.GetTempPath(), "tenders-opened.log");
            // Each opened target is expected as a line "xdg-open <target>" in this file; it is
            // deleted first so the lines read later come only from this test.
            Environment.SetEnvironmentVariable("ELDAVIO_OPENER_LOG", log);
            File.Delete(log);
            CMDDATMessageSpooler tender = PublishedTender(NewCig(), 1000m);
            string file = Path.Combine(Path.GetTempPath(), "contratto_" + tender.Description + ".pdf");
            File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
            using (FormGare card = new FormGare(tender, CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
            {
                card.Show();
                Press(card, "btnOnSitePreview_Click", new string[0]);

                // The user presses Inserisci in the browser, picks the file in the card, then closes the browser.
                List<Form> handled = new List<Form>();
                // The browser gets Inserisci posted and is then closed; the FormAttachment it
                // opens is filled and its OK posted. The list guards against filling a form twice.
                Press(card, "btnAttach_Click", new string[0], f =>
                {
                    if (handled.Contains(f)) return;
                    handled.Add(f);
                    FormAttachment attachment = f as FormAttachment;
                    if (attachment != null)
                    {
                        attachment.txtFileName.Text = file;
                        attachment.txtDescription.Text = "Contratto";
                        attachment.BeginInvoke(new Action(attachment.buttonOk.PerformClick));
                    }
                    else
                        f.BeginInvoke(new Action(() => { Click(f, "tsbInsert_Click"); f.Close(); }));
                });
                DataGridView grid = Field<DataGridView>(card, "dgAllegati");
                Assert.Equal("Contratto", grid.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);

                Dialogs.Answering(() => Call(card, "dgAllegati_CellClick", null, new DataGridViewCellEventArgs(1, 0)), new string[0]);
                // An operator whose grant on the section is off only views: Elimina deletes nothing.
                DbHelper.Execute("UPDATE CMDDATTreeviewGrant SET Grant_node = 0 WHERE UserName = 'operatore' AND Node = 5");
                List<string> shown;
                try { shown = Dialogs.Answering(() => Call(card, "dgAllegati_CellClick", null, new DataGridViewCellEventArgs(0, 0)), new[] { "OK" }); }
                finally { DbHelper.Execute("UPDATE CMDDATTreeviewGrant SET Grant_node = 1 WHERE UserName = 'operatore' AND Node = 5"); }
                Assert.Equal(new[] { "Opzione non abilitata in modalità visualizzazione" }, shown);
                // With the grant back, the same click asks for confirmation, answered "Yes", and
                // deletes the attachment.
                shown = Dialogs.Answering(() => Call(card, "dgAllegati_CellClick", null, new DataGridViewCellEventArgs(0, 0)), new[] { "Yes" });
                Assert.Equal("Allegato eliminato con successo.", shown.Last());
                Assert.Empty(new CMDCATWebService().AllegatiGet(0, tender.Id, tender.MSDId, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows);
            }
            // Waits up to 50 × 100 ms = 5 s for the log to hold both lines before reading it.
            for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++)
                Thread.Sleep(100);
            string[] opened = File.ReadAllLines(log);
            // The preview is the site's news page for this id with page=5.
            Assert.Equal("xdg-open http://127.0.0.1/news?id=" + tender.Id + "&page=5", opened[0]);
            // The document is fetched from the spool into c:\pdt and handed over from there.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(opened[1].Substring("xdg-open ".Length)));
        }
    }
}
