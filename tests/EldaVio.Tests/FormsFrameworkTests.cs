/*
 * Exercises the shared form framework through the secretariat forms: the browser's ListResult
 * columns and its selected and checked id properties, the card's validation and write-back on OK,
 * an insert-edit-delete round trip, and ListViewColumnBinder's formatting. The card only fills the
 * model, so the test saves it itself. Descriptions carry a GUID so searches find only the test's
 * own rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PDTLibrary.Model;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using Xunit;

namespace EldaVio.Tests
{
    public class FormsFrameworkTests
    {
        /// <summary>
        /// Saves a secretariat directly through the full constructor, failing with LastError if
        /// Save returns false.
        /// </summary>
        private static CMDASO NewSecretariat(string descrizione)
        {
            CMDASO aso = new CMDASO(0, descrizione, "http://127.0.0.1/aso", "Via Roma 1", "080111", "080222", 1, "aso@example.org", "Anna", "Neri", "080333", "anna@example.org");
            Assert.True(aso.Save(), aso.LastError);
            return aso;
        }

        private static ListViewItem ItemOf(FormASOBrowser browser, int id)
        {
            return browser.ListResult.Items.Cast<ListViewItem>().SingleOrDefault(i => i.Text == id.ToString());
        }

        [Fact]
        public void Browser_SearchListsTheRowsWithTheirIds_AndGivesTheSelectedAndCheckedIds()
        {
            CMDASO first = NewSecretariat("Browser " + Guid.NewGuid());
            CMDASO second = NewSecretariat("Browser " + Guid.NewGuid());

            using (FormASOBrowser browser = new FormASOBrowser(0, CMDGUIFormMode.Select))
            {
                browser.Show();
                ListViewItem item = ItemOf(browser, second.Id);
                Assert.NotNull(item);
                // The id comes first, under the title of its binder; the other binders follow.
                Assert.Equal("Id", browser.ListResult.Columns[0].Text);
                // The header shows the binder's field name, not a caption.
                Assert.Equal("ASO_Descrizione", browser.ListResult.Columns[1].Text);
                Assert.Equal(second.ASO_Descrizione, item.SubItems[1].Text);

                // With exactly one item selected, SelectedRowId gives its id and SelectedId gives
                // an array of that one id.
                browser.ListResult.SelectedItems.Clear();
                item.Selected = true;
                Assert.Equal(second.Id, browser.ListResult_SelectedRowId);
                Assert.Equal(new[] { second.Id }, browser.ListResult_SelectedId);

                // Check boxes are turned on so the checked items count. The order of CheckedId is
                // not relied on, so both sides are sorted.
                browser.ListResult.CheckBoxes = true;
                ItemOf(browser, first.Id).Checked = true;
                item.Checked = true;
                Assert.Equal(new[] { first.Id, second.Id }.OrderBy(i => i), browser.ListResult_CheckedId.OrderBy(i => i));

                browser.ListResult.SelectedItems.Clear();
                // With nothing selected, SelectedRowId is -1.
                Assert.Equal(-1, browser.ListResult_SelectedRowId);
            }
        }

        [Fact]
        public void Detail_AnErrorBlocksTheOk_ValidDataAreWrittenAndTheCardCloses()
        {
            CMDASO model = new CMDASO();
            FormASO card = new FormASO(ref model, CMDGUIFormMode.Insert);
            card.Show();
            card.txtEmail.Text = "segreteria@example.org";

            // Without a description OK is refused, the card stays open, and the typed email is not
            // written, so the model is only written when OK passes.
            card.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.Undefined, card.Result);
            Assert.False(card.IsDisposed);
            Assert.Equal(string.Empty, model.ASO_EMAIL);

            card.txtDescrizione.Text = "  Segreteria ECM  ";
            // The surrounding spaces are trimmed. Commit disposes the card, and Id stays 0 because
            // the card does not save.
            card.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.Commit, card.Result);
            Assert.True(card.IsDisposed);
            Assert.Equal("Segreteria ECM", model.ASO_Descrizione);
            Assert.Equal("segreteria@example.org", model.ASO_EMAIL);
            Assert.Equal(0, model.Id);
        }

        [Fact]
        public void Secretariat_InsertedIsListed_EditedIsListedChanged_DeletedIsGone()
        {
            string name = "Segreteria " + Guid.NewGuid();
            CMDASO model = new CMDASO();
            FormASO card = new FormASO(ref model, CMDGUIFormMode.Insert);
            card.Show();
            card.txtDescrizione.Text = name;
            card.txtEmail.Text = "ecm@example.org";
            card.chkFaxVisibile.Checked = true;
            card.buttonOk.PerformClick();
            Assert.Equal(CMDGUIFormResult.Commit, card.Result);
            // The card only reported Commit, so the test saves the model to give it an Id.
            Assert.True(model.Save(), model.LastError);

            using (FormASOBrowser browser = new FormASOBrowser(0, CMDGUIFormMode.Edit))
            {
                ListViewItem item = ItemOf(browser, model.Id);
                Assert.Equal(name, item.SubItems[1].Text);
                // The ticked fax-visible box shows as "1" in column 6.
                Assert.Equal("1", item.SubItems[6].Text);

                CMDASO edited = new CMDASO();
                Assert.True(edited.Load(model.Id));
                card = new FormASO(ref edited, CMDGUIFormMode.Edit);
                card.Show();
                Assert.Equal(name, card.txtDescrizione.Text);
                card.txtDescrizione.Text = name + " bis";
                card.buttonOk.PerformClick();
                // The edit card writes the new description; Save stores it.
                Assert.True(edited.Save(), edited.LastError);

                // Search(true) reruns the query so the already open browser shows the edit and,
                // later, the deletion.
                browser.Search(true);
                Assert.Equal(name + " bis", ItemOf(browser, model.Id).SubItems[1].Text);

                // Deleting through a fresh model removes the row from both the list and the table.
                Assert.True(new CMDASO().Delete(model.Id));
                browser.Search(true);
                Assert.Null(ItemOf(browser, model.Id));
                Assert.False(new CMDASO().Load(model.Id));
            }
        }

        /// <summary>
        /// A plain format and a composite "{0:…}" format give the same text. A null format falls
        /// back to DateTime.ToString(), and DBNull always gives an empty cell.
        /// </summary>
        [Theory]
        [InlineData("dd/MM/yyyy", "05/03/2024")]
        [InlineData("{0:dd/MM/yyyy}", "05/03/2024")]
        [InlineData(null, null)]
        public void ColumnBinder_FormatsPlainAndCompositeFormats(string format, string expected)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Data", typeof(DateTime));
            table.Rows.Add(new DateTime(2024, 3, 5));
            table.Rows.Add(DBNull.Value);
            ListViewItem.ListViewSubItem cell = new ListViewItem.ListViewSubItem();

            new ListViewColumnBinder("Data", null, format).Bind(cell, table.Rows[0]);
            Assert.Equal(expected ?? new DateTime(2024, 3, 5).ToString(), cell.Text);
            new ListViewColumnBinder("Data", null, format).Bind(cell, table.Rows[1]);
            Assert.Equal(string.Empty, cell.Text);
        }
    }
}
