/*
 * Drives FormIAMImport and FormIAMBrowse against the shared test database. Each test inserts
 * members whose tax codes or surnames carry a fresh random tag, opens a form and works it through
 * private fields found by reflection and through handler names passed to Click. It then checks the
 * form's lists, the workbook the form writes to the temp folder, or the rows read back through
 * SecureWS. The import gets its parsed file by having its nonpublic importedDataSet property set,
 * so no dialog opens. The tests here add rows and never remove them, so every assertion looks only
 * for rows that carry its own tag. The "register" collection keeps this class from running in
 * parallel with RegisterImportTests, which writes the same tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ClosedXML.Excel;
using EldaVio.Browser;
using PDTLibrary.Data;
using PDTLibrary.Utils;
using Xunit;
using static EldaVio.Tests.Dialogs;

namespace EldaVio.Tests
{
    /// <summary>
    /// FormIAMImport and FormIAMBrowse as the user drives them. The file dialog of the import is
    /// not opened: the tests give the form the file as its dialog and ReadXml would.
    /// </summary>
    [Collection("register")]
    public class RegisterFormsTests
    {
        /// <summary>
        /// Database name of the members' table; in the parsed file the same members sit in a table
        /// named IdentificazioneIscritto, without the prefix.
        /// </summary>
        private const string Main = "IAID_IdentificazioneIscritto";

        /// <summary>
        /// Six uppercase hex digits from a new GUID, put into tax codes and surnames so this test's
        /// rows stay apart from those of earlier tests and runs on the same database.
        /// </summary>
        private static string NewTag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
        }

        /// <summary>
        /// Reads a nonpublic instance field of the form, such as a control or a TabControl; for a
        /// wrong name GetField returns null and the GetValue call throws.
        /// </summary>
        private static object Private(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The file, read as the import reads the one picked in its dialog.</summary>
        private static void LoadFile(FormIAMImport form, string xml)
        {
            DataSet ds = new DataSet();
            // DTDs are prohibited and no resolver is set, so the text is parsed from the string
            // alone.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
                ds.ReadXml(reader);
            // importedDataSet is a property, not a field, so it is set through GetProperty; the
            // form's handlers then find this DataSet in place of a file picked in the dialog.
            typeof(FormIAMImport).GetProperty("importedDataSet", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, ds);
        }

        /// <summary>The sample register file, its tax codes made unique with tag.</summary>
        private static string Register(string tag)
        {
            // Every "A662" in the sample file becomes the tag, so VRDGPP75C10A662X turns into
            // VRDGPP75C10 + tag + X and matches the members the tests insert.
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "IARegister.xml")).Replace("A662", tag);
        }

        /// <summary>
        /// Inserts a member with only a tax code, under the next IdIscritto (1 on an empty table,
        /// otherwise the largest plus one), and returns that id, read back as the largest
        /// IdIscritto.
        /// </summary>
        private static int AddMember(string taxCode)
        {
            DbHelper.Execute("INSERT INTO IAID_IdentificazioneIscritto (IdIscritto, CodiceFiscaleAttuale) SELECT COALESCE(MAX(IdIscritto), 0) + 1, @p0 FROM IAID_IdentificazioneIscritto", taxCode);
            return Convert.ToInt32(DbHelper.Scalar("SELECT MAX(IdIscritto) FROM IAID_IdentificazioneIscritto"));
        }

        /// <summary>The texts of every row listed for table under the tab of a row state.</summary>
        private static List<string> Listed(FormIAMImport form, string tab, string table)
        {
            // Finds the TabControl field named tab, its page titled with the table name and the
            // single ListView on that page, then flattens the text of every subitem of every item,
            // so a test can look for a value in any column.
            TabPage page = ((TabControl)Private(form, tab)).TabPages.Cast<TabPage>().Single(p => p.Text == table);
            return page.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>()
                .SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)).ToList();
        }

        /// <summary>The rows of the newest workbook the form exported since start.</summary>
        private static List<string[]> Exported(string formName, DateTime start)
        {
            // Takes the newest workbook named formName_*.xlsx in the temp folder stamped no
            // earlier than one second before start; Last throws when no such export exists.
            FileInfo file = new DirectoryInfo(Path.GetTempPath()).GetFiles(formName + "_*.xlsx")
                .Where(f => f.LastWriteTime >= start.AddSeconds(-1)).OrderBy(f => f.LastWriteTime).Last();
            // Each used row of the first sheet becomes the strings of its cells from column 1 to
            // its last used cell; the tests read rows[0] as the header row.
            using (XLWorkbook book = new XLWorkbook(file.FullName))
                return book.Worksheet(1).RowsUsed().Select(r => r.Cells(1, r.LastCellUsed().Address.ColumnNumber).Select(c => c.GetString()).ToArray()).ToList();
        }

        /// <summary>
        /// Checks each item whose text in the given column is among texts and unchecks every other
        /// item, so the checked set is exactly the one named.
        /// </summary>
        private static void CheckByText(ListView list, int column, params string[] texts)
        {
            foreach (ListViewItem item in list.Items)
                item.Checked = texts.Contains(item.SubItems[column].Text);
        }

        [Fact]
        public void Import_OnOpenListsTheMembersOnTheDatabase()
        {
            // The tagged code is inserted before the form is created and must show up in column 1
            // of ListResult once the form is shown.
            string code = "APERTO0000" + NewTag();
            AddMember(code);

            using (FormIAMImport form = new FormIAMImport())
            {
                form.Show();
                Assert.Contains(form.ListResult.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == code);
            }
        }

        /// <summary>Salva su DataBase, then Conferma Export (iscritti).</summary>
        [Fact]
        public void Import_SaveShowsTheChangesPerTable_ConfirmWritesTheMembersAndShowsTheirData()
        {
            // The database gets two tagged members: one under the old code that the file lists as
            // changed to the Y code, and one the file does not contain; the file's NREPLA member
            // is not on the database.
            string tag = NewTag();
            int renamed = AddMember("VRDGPP75C10" + tag + "X");
            int gone = AddMember("GNOGNO60A01" + tag + "A");

            using (FormIAMImport form = new FormIAMImport())
            {
                form.Show();
                LoadFile(form, Register(tag));

                // Salva su DataBase must sort these into the add, edit and delete tabs, one page
                // per table, and enable the member confirm button.
                Click(form, "tsbExportDb_Click");
                Assert.Contains("NREPLA90E50" + tag + "W", Listed(form, "tbcToAdd", Main));
                Assert.Contains("VRDGPP75C10" + tag + "Y", Listed(form, "tbcToEdit", Main));
                Assert.Contains("GNOGNO60A01" + tag + "A", Listed(form, "tbcToDelete", Main));
                Assert.True(((Button)Private(form, "btnConfirmDbExport")).Enabled);

                // Conferma Export (iscritti) writes the member changes: read back, the renamed
                // member carries the file's code, the removed one keeps its row but gets
                // DeletedOn, and the new code appears exactly once among members not deleted.
                Click(form, "btnConfirmDbExport_Click");
                using (SecureWS ws = new SecureWS())
                {
                    Assert.Equal("VRDGPP75C10" + tag + "Y", ws.IATablesGet(false, renamed).DataSet.Tables[Main].Rows[0]["CodiceFiscaleAttuale"]);
                    Assert.False(ws.IATablesGet(false, gone).DataSet.Tables[Main].Rows[0].IsNull("DeletedOn"));
                    Assert.Single(ws.IATablesGet(false, 0).DataSet.Tables[Main].Select("CodiceFiscaleAttuale = 'NREPLA90E50" + tag + "W' AND DeletedOn IS NULL"));
                }
                // Now the data of the members: those to add, per table.
                Assert.Contains("Neri", Listed(form, "tbcToAdd", "IADA_DatiAnagrafici"));
                // A register number from the file must also be listed for IAIA_IscrizioneAlbo, and
                // the second confirm, for the members' data, must now be enabled.
                Assert.Contains("BA0000303", Listed(form, "tbcToAdd", "IAIA_IscrizioneAlbo"));
                Assert.True(((Button)Private(form, "btnConfirmDbExport2")).Enabled);
            }
        }

        [Fact]
        public void Import_AFileThatIsNotTheRegisterMarksNoMember()
        {
            // A file with no member table must list nothing to add, edit or delete and, after the
            // form is closed, leave the tagged member undeleted.
            string code = "RESTA00000" + NewTag();
            int kept = AddMember(code);

            using (FormIAMImport form = new FormIAMImport())
            {
                form.Show();
                LoadFile(form, "<Fatture><Fattura><Numero>1</Numero></Fattura></Fatture>");
                Click(form, "tsbExportDb_Click");
                foreach (string tab in new[] { "tbcToAdd", "tbcToEdit", "tbcToDelete" })
                    Assert.Empty(Listed(form, tab, Main));
            }
            using (SecureWS ws = new SecureWS())
                Assert.True(ws.IATablesGet(false, kept).DataSet.Tables[Main].Rows[0].IsNull("DeletedOn"));
        }

        /// <summary>What Conferma Export (iscritti) is told of files that are not the register, or not all of it.</summary>
        [Theory]
        [InlineData("<Fatture><Fattura><Numero>1</Numero></Fattura></Fatture>", "IdentificazioneIscritto mancante")]
        [InlineData("<Iscritti><IdentificazioneIscritto><CAT>X</CAT><Residenza><CAP>1</CAP></Residenza></IdentificazioneIscritto></Iscritti>", "senza CodiceFiscaleAttuale")]
        [InlineData("<Iscritti><IdentificazioneIscritto><CodiceFiscaleAttuale>SOLOISCRITTO</CodiceFiscaleAttuale></IdentificazioneIscritto></Iscritti>", "")]
        public void Import_ConfirmOfAnotherFileGivesItsMessageAndMarksNoData(string xml, string message)
        {
            // Loads the database's IA tables, adds the member SOLOISCRITTO and accepts it, so any
            // change GetChanges finds afterwards comes from UpdateDataSet.
            DataSet db;
            using (SecureWS ws = new SecureWS())
                db = ws.IATablesGet(true, 0).DataSet;
            DataRow member = db.Tables[Main].NewRow();
            member["CodiceFiscaleAttuale"] = "SOLOISCRITTO";
            db.Tables[Main].Rows.Add(member);
            db.AcceptChanges();
            DataSet imported = new DataSet();
            imported.ReadXml(new StringReader(xml));

            // Arguments of the DataSet overload: database set, parsed file, key column, database
            // and file member tables, database id column, the relation column ReadXml builds to
            // link the file's nested tables to their member, a date format and the deleted column.
            string result = DataSetUtils.UpdateDataSet(db, imported, "CodiceFiscaleAttuale", Main, "IdentificazioneIscritto",
                "IdIscritto", "IdentificazioneIscritto_Id", "yyyy-MM-dd", "DeletedOn");

            // The three files give a missing member table, a member with no tax code, and a member
            // already on the database with no other data; the first two must name the problem, the
            // last must return empty text, and none may change a row, so GetChanges stays null.
            if (message == "")
                Assert.Equal("", result);
            else
                Assert.Contains(message, result);
            Assert.Null(db.GetChanges());
        }

        [Fact]
        public void Import_RichiestaPecExportsTheCheckedMembers()
        {
            // Three tagged members with only two of them checked; the export must hold exactly
            // those two, with the tax code in the second column under a CodiceFiscaleAttuale
            // header.
            string tag = NewTag();
            string first = "PECUNO0000" + tag, second = "PECDUE0000" + tag;
            AddMember(first);
            AddMember(second);
            AddMember("PECTRE0000" + tag);

            using (FormIAMImport form = new FormIAMImport())
            {
                form.Show();
                CheckByText(form.ListResult, 1, first, second);
                // Taken just before the click so that Exported ignores workbooks written earlier.
                DateTime start = DateTime.Now;
                Click(form, "tsbExportPec_Click");

                List<string[]> rows = Exported("FormIAMImport", start);
                Assert.Equal("CodiceFiscaleAttuale", rows[0][1]);
                // Both sides are sorted, so second (PECDUE) comes before first (PECUNO), and the
                // export's own row order is not checked.
                Assert.Equal(new[] { second, first }, rows.Skip(1).Select(r => r[1]).OrderBy(c => c));
            }
        }

        /// <summary>
        /// Four members: a doctor (a), a cancelled dentist (b), a doctor and dentist (c), a
        /// cancelled doctor who is a dentist (d); the browser shows those the two filters keep.
        /// </summary>
        [Theory]
        [InlineData(0, 0, "abcd")]
        [InlineData(1, 2, "a")]
        [InlineData(2, 1, "b")]
        [InlineData(2, 0, "bd")]
        [InlineData(5, 0, "cd")]
        [InlineData(6, 0, "ab")]
        [InlineData(0, 1, "bd")]
        [InlineData(4, 2, "c")]
        public void Browse_ListsTheRegisterByRegisterAndCancelledStatus(int ordine, int cancelled, string expected)
        {
            // Each case inserts its own four tagged members, and only those, found by their
            // surname prefix, are compared.
            string tag = NewTag();
            AddMembers(tag);

            using (FormIAMBrowse form = new FormIAMBrowse())
            {
                ((ComboBox)Private(form, "cmbFilterOrdine")).SelectedIndex = ordine;
                ((ComboBox)Private(form, "cmbFilterCancelledStatus")).SelectedIndex = cancelled;

                // Column 1 holds the surname "Filtro" + tag + letter; its last character is the
                // member's letter, and the letters, sorted and joined, give e.g. "bd" when indices
                // 2 and 0 keep b and d.
                string listed = string.Concat(form.ListResult.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text)
                    .Where(s => s.StartsWith("Filtro" + tag)).Select(s => s.Substring(s.Length - 1)).OrderBy(s => s));
                Assert.Equal(expected, listed);
            }
        }

        private static void AddMembers(string tag)
        {
            // Each entry is a letter, a colon, then one three-character group per register row:
            // the register type and a two-character cancellation cause. "c:M00O00" yields (M, 00)
            // and (O, 00); "d:M01O00" yields (M, 01) and (O, 00). The causes are what make b and d
            // the summary's cancelled members.
            foreach (string member in new[] { "a:M00", "b:O04", "c:M00O00", "d:M01O00" })
            {
                // The tax code is FILTRO, the letter, then the tag; the surname puts the letter
                // last instead, and that is the form the browse tests read.
                int id = AddMember("FILTRO" + member[0] + tag);
                DbHelper.Execute("INSERT INTO IADA_DatiAnagrafici (Id, IdIscritto, Cognome) SELECT COALESCE(MAX(Id), 0) + 1, @p0, @p1 FROM IADA_DatiAnagrafici", id, "Filtro" + tag + member[0]);
                // The loop starts past the colon at index 2 and moves 3 characters per register
                // row until the entry ends; every row gets the register number "N" + tag.
                for (int i = 2; i < member.Length; i += 3)
                    DbHelper.Execute("INSERT INTO IAIA_IscrizioneAlbo (Id, IdIscritto, TipoAlbo, NumeroIscrizione, CausaleCancellazione) SELECT COALESCE(MAX(Id), 0) + 1, @p0, @p1, @p2, @p3 FROM IAIA_IscrizioneAlbo",
                        id, member.Substring(i, 1), "N" + tag, member.Substring(i + 1, 2));
            }
        }

        [Fact]
        public void Browse_RichiestaPecExportsTheCheckedRowsOfTheFilteredList()
        {
            // Register filter index 3 must still list a and d: both are checked, and the export
            // must hold exactly those two, found by the Cognome header of its first row, while b
            // and c stay unchecked.
            string tag = NewTag();
            AddMembers(tag);

            using (FormIAMBrowse form = new FormIAMBrowse())
            {
                ((ComboBox)Private(form, "cmbFilterOrdine")).SelectedIndex = 3;
                CheckByText(form.ListResult, 1, "Filtro" + tag + "a", "Filtro" + tag + "d");
                DateTime start = DateTime.Now;
                Click(form, "tsbExportPec_Click");

                List<string[]> rows = Exported("FormIAMBrowse", start);
                int cognome = Array.IndexOf(rows[0], "Cognome");
                Assert.Equal(new[] { "Filtro" + tag + "a", "Filtro" + tag + "d" }, rows.Skip(1).Select(r => r[cognome]).OrderBy(c => c));
            }
        }
    }
}
