using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;
using TCS.Desk.Code.Enums;
using Xunit;

namespace EldaVio.Tests
{
    /// <summary>
    /// The tender cards as FormMain opens them, on the paths that show no MessageBox; the
    /// program's Italian amounts ("€ 1.234,50") need the it-IT culture, as on the office's PCs.
    /// </summary>
    public class TendersFormsTests : IDisposable
    {
        private readonly CultureInfo m_Culture = Thread.CurrentThread.CurrentCulture;

        public TendersFormsTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_Culture;
        }

        #region Helpers
        private static T Field<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        private static string NewCig()
        {
            return "F" + Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper();
        }

        /// <summary>A published tender of section 5 (type 1005) with its tender row, as Pubblica leaves it.</summary>
        private static CMDDATMessageSpooler PublishedTender(string cig, decimal award)
        {
            CMDDATMessageSpooler message = new CMDDATMessageSpooler();
            message.TypeCode = "1005";
            message.Description = cig;
            message.Subject = "FORNITURA " + cig;
            message.Body = "AFFIDAMENTO DIRETTO";
            message.InsertDate = message.CaricamentoDate = DateTime.Today.AddYears(-1);
            Assert.True(message.Save(), message.LastError);
            message.MSDId = (int)new SecureWS().MSDGareSet(0, message.Id, cig, "CUP" + cig, "Ente di prova", "00000000000", message.Subject, message.Body, award, 0, "", "",
                DateTime.MinValue, DateTime.MinValue, "operatore", 0, "", 0, 0).DataSet.Tables[0].Rows[0]["id"];
            Assert.True(message.Save(), message.LastError);
            return message;
        }

        private static DataRow[] Records(string typeCode, string cig, string categoria)
        {
            return CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, typeCode, cig, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", categoria, 0, "")
                .Rows.Cast<DataRow>().ToArray();
        }

        private static DataRow GaraOf(int msdId)
        {
            return new CMDCATWebService().MSDGareGet(msdId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0].Rows.Cast<DataRow>().Single();
        }
        #endregion

        [Fact]
        public void FormMain_ListsTheSectionsRecordsWithItsDrafts_AndOpensTheCardTheSectionNames()
        {
            CMDDATMessageSpooler published = PublishedTender(NewCig(), 1000m);
            CMDDATMessageSpooler draft = new CMDDATMessageSpooler();
            draft.TypeCode = "1999";
            draft.Categoria = "1005";
            draft.Description = NewCig();
            Assert.True(draft.Save(), draft.LastError);

            using (FormMain main = new FormMain(new string[0]))
            {
                TreeView tree = main.Controls.OfType<TreeView>().Single();
                TreeNode section = tree.Nodes.Cast<TreeNode>().SelectMany(Flatten).Single(n => (string)n.Tag == "5");
                tree.SelectedNode = section;
                Call(main, "LoadRecords");
                DataGridView grid = Field<DataGridView>(main, "dgRecords");
                int[] ids = grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["Id"].Value)).ToArray();
                Assert.Contains(published.Id, ids);
                Assert.Contains(draft.Id, ids);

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
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Flatten));
        }

        [Fact]
        public void FormGare_ShowsTheTenderWithAmountsAsCurrency_ItsParticipantsAndTheSumOfItsPayments()
        {
            CMDDATMessageSpooler tender = PublishedTender(NewCig(), 12345.5m);
            SecureWS ws = new SecureWS();
            ws.DettagliSet(0, tender.MSDId, "Alfa srl", 0, 0, 1, "01234567890", "", "", 1);
            ws.PagamentiSet(0, tender.MSDId, "Acconto", 100m, DateTime.Today, "operatore", "Alfa srl", "", DateTime.MinValue);
            ws.PagamentiSet(0, tender.MSDId, "Saldo", 250.5m, DateTime.Today, "operatore", "Alfa srl", "", DateTime.MinValue);

            using (FormGare card = new FormGare(tender, CMDGUIFormMode.Edit, 1005, "Affidamenti Diretti"))
            {
                Assert.Equal(12345.5m.ToString("c2"), Field<TextBox>(card, "txtImpAggiudicazione").Text);
                Assert.Equal(350.5m.ToString("c2"), Field<TextBox>(card, "txtImpLiquidato").Text);
                Assert.Equal(tender.Description, Field<TextBox>(card, "txtCIG").Text);
                DataGridView participants = Field<DataGridView>(card, "dgDettagli");
                Assert.Equal("Alfa srl", participants.Rows[0].Cells["ragionesociale"].Value);
                Assert.Equal(2, Field<DataGridView>(card, "dgPagamenti").Rows.Count);

                // Leaving the box rewrites what the user typed as currency.
                TextBox extra = Field<TextBox>(card, "txtImpSpeseExtra");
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
                Assert.StartsWith("INT_", cig.Text);
                string typed = NewCig().ToLower();
                cig.Text = typed;
                Click(card, "txtCIG_Leave");
                Assert.Equal(typed.ToUpper(), cig.Text);
            }
        }

        [Fact]
        public void FormAtti_SalvaKeepsTheNewActInDraftsWithItsTenderRow_ThenPublishingMakesItPublic()
        {
            string cig = NewCig();
            CMDDATMessageSpooler atto = new CMDDATMessageSpooler();
            using (FormAtti form = new FormAtti(atto, CMDGUIFormMode.Insert, 1062, "62", cig, "CUP1", "FORNITURA DI CARTA", false, false))
            {
                form.dataPubblication = new DateTime(2025, 3, 4);
                Field<TextBox>(form, "txtTitolo").Text = "Determina n. 12";
                Field<ComboBox>(form, "cbTipoAtto").Text = "Determina";
                Click(form, "buttonOkSave_Click");
                Assert.Equal(CMDGUIFormResult.OK, form.Result);
                Assert.True(Field<Button>(form, "btnAllega").Enabled);
            }
            Assert.Equal("1999", atto.TypeCode);
            Assert.Equal("1062", atto.Categoria);
            Assert.Equal(new DateTime(2025, 3, 4), atto.InsertDate.Date);
            Assert.True(new SecureWS().isInBozze(0, cig));
            DataRow gara = GaraOf(atto.MSDId);
            Assert.Equal(atto.Id, (int)gara["messagespoolerid"]);
            Assert.Equal("FORNITURA DI CARTA", gara["OggettoBando"]);
            Assert.Equal("Determina", gara["tipoatto"]);

            // Pubblica of the tender builds the card without showing it, to publish the act.
            using (new FormAtti(atto, CMDGUIFormMode.Edit, 1999, "999", "", "", "FORNITURA DI CARTA", false, true)) { }
            CMDDATMessageSpooler published = new CMDDATMessageSpooler();
            published.Load(atto.Id);
            Assert.Equal("1062", published.TypeCode);
            Assert.Equal("", published.Categoria);
            Assert.False(new SecureWS().isInBozze(0, cig));
        }

        [Fact]
        public void FormAtti_APublishedActSavedAgainGetsADraftChild_WhichPublishingPutsInItsFathersPlace()
        {
            string cig = NewCig();
            CMDDATMessageSpooler atto = new CMDDATMessageSpooler();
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
            using (FormAtti form = new FormAtti(atto, CMDGUIFormMode.Insert, 1062, "62", "", "", "OGGETTO", false, false))
            {
                Click(form, "buttonOkSave_Click");
                Assert.Equal(0, atto.Id);
                Assert.NotEqual(CMDGUIFormResult.OK, form.Result);
            }
        }

        [Fact]
        public void FormDettagli_AddsAParticipantToTheTender_AndEditsIt()
        {
            CMDDATMessageSpooler tender = PublishedTender(NewCig(), 1000m);
            using (FormDettagli form = new FormDettagli(tender.MSDId, 0, CMDGUIFormMode.Insert))
            {
                Field<TextBox>(form, "txtRagioneSociale").Text = "Beta spa";
                Field<TextBox>(form, "txtCFPiva").Text = "09876543210";
                Field<CheckBox>(form, "chkAggiudicatario").Checked = true;
                Click(form, "buttonOk_Click");
                Assert.Equal(CMDGUIFormResult.OK, form.Result);
            }
            DataRow row = new CMDCATWebService().DettagliGet(0, tender.MSDId, "", -1, -1, -1, "", "", "", -1).DataSet.Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(1, (int)row["aggiudicatario"]);
            Assert.Equal(1, (int)row["Partecipante"]);

            using (FormDettagli form = new FormDettagli(tender.MSDId, (int)row["id"], CMDGUIFormMode.Edit))
            {
                Assert.Equal("Beta spa", Field<TextBox>(form, "txtRagioneSociale").Text);
                // A member of a group needs the group and its role.
                Field<CheckBox>(form, "chkInGruppo").Checked = true;
                Click(form, "buttonOk_Click");
                Assert.NotEqual(CMDGUIFormResult.OK, form.Result);
                Field<TextBox>(form, "txtGruppo").Text = "RTI Beta";
                Field<ComboBox>(form, "cbRuolo").Text = "MANDATARIA";
                Click(form, "buttonOk_Click");
            }
            row = new CMDCATWebService().DettagliGet((int)row["id"], tender.MSDId, "", -1, -1, -1, "", "", "", -1).DataSet.Tables[0].Rows[0];
            Assert.Equal("RTI Beta", row["gruppo"]);
            Assert.Equal("MANDATARIA", row["ruolo"]);
        }

        [Fact]
        public void FormPagamenti_AddsAPaymentToTheTender()
        {
            CMDDATMessageSpooler tender = PublishedTender(NewCig(), 1000m);
            using (FormPagamenti form = new FormPagamenti(tender.MSDId, 0, 1000m, CMDGUIFormMode.Insert))
            {
                Field<TextBox>(form, "txtDescrizione").Text = "Acconto";
                Field<TextBox>(form, "txtImporto").Text = 1000m.ToString("c2");
                Click(form, "buttonOk_Click");
                Assert.Equal(CMDGUIFormResult.OK, form.Result);
            }
            DataRow row = CMDCommon.PagamentiGet(0, tender.MSDId, DateTime.MinValue, "", "", DateTime.MinValue).Rows.Cast<DataRow>().Single();
            Assert.Equal(1000m, (decimal)row["importo"]);
            Assert.Equal(DBNull.Value, row["datapagamento"]);
        }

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
                Call(form, "ValidateFormData", errors, warnings);
                Assert.Empty(errors);
                Assert.Equal(warned, warnings.Count == 1);
            }
        }

        [Fact]
        public void FormCIGChange_PutsTheNewCigOnTheTenderRowAndTheCard()
        {
            string cig = NewCig();
            CMDDATMessageSpooler tender = PublishedTender(cig, 1000m);
            string nuovo = NewCig();
            using (FormCIGChange form = new FormCIGChange(tender, cig))
            {
                Field<TextBox>(form, "txtNuovoCIG").Text = nuovo.ToLower();
                Click(form, "buttonOk_Click");
                Assert.Equal(CMDGUIFormResult.OK, form.Result);
            }
            tender.Load(tender.Id);
            Assert.Equal(nuovo, tender.Description);
            Assert.Equal(nuovo, GaraOf(tender.MSDId)["CIG"]);
        }
    }
}
