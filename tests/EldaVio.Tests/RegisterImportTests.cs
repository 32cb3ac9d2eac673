/*
 * Exercises the register import without forms. DataSetUtils.UpdateDataSet runs on empty copies of
 * the database tables filled in memory and on the sample IARegister.xml, and then the whole import
 * runs against the database through SecureWS and is read back. The table overload is expected to
 * mark members by tax code as unchanged, renamed, deleted or added, and the DataSet overload to
 * merge the members' other tables. Further tests read the register query
 * CMDCommon.IA_AnagraficaGet and the post-processing procedure. The in-memory tests use the file's
 * codes as they stand, while the database tests add a random tag so their rows stay apart.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.Utils;
using Xunit;

namespace EldaVio.Tests
{
    /// <summary>The register import (FormIAMImport's steps) and the register (FormIAMBrowse's query).</summary>
    [Collection("register")]
    public class RegisterImportTests
    {
        /// <summary>
        /// Database name of the members' table; the parsed file names it IdentificazioneIscritto.
        /// </summary>
        private const string Main = "IAID_IdentificazioneIscritto";

        /// <summary>The sample register file, read as FormIAMImport reads it.</summary>
        private static DataSet ReadRegister()
        {
            // Reads the sample file unchanged, with DTDs prohibited and no resolver, so its codes
            // still contain A662 and match the codes the in-memory tests build.
            DataSet ds = new DataSet();
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "IARegister.xml"), settings))
                ds.ReadXml(reader);
            return ds;
        }

        /// <summary>The IA tables of the database, empty.</summary>
        private static DataSet EmptyTables()
        {
            // Clone copies the schema of every IA table and none of the rows, so the in-memory
            // tests start from empty tables with the database's columns.
            using (SecureWS ws = new SecureWS())
                return ws.IATablesGet(true, 0).DataSet.Clone();
        }

        /// <summary>
        /// Arguments come in name, value pairs: AddRow(t, "IdIscritto", 1, "Cognome", "X") sets two
        /// columns; an odd count runs past the array on its last name.
        /// </summary>
        private static DataRow AddRow(DataTable table, params object[] namesAndValues)
        {
            DataRow row = table.NewRow();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                row[(string)namesAndValues[i]] = namesAndValues[i + 1];
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Same helper as in RegisterFormsTests: next IdIscritto, 1 on an empty table, returned as
        /// the largest IdIscritto.
        /// </summary>
        private static int AddMember(string taxCode)
        {
            DbHelper.Execute("INSERT INTO IAID_IdentificazioneIscritto (IdIscritto, CodiceFiscaleAttuale) SELECT COALESCE(MAX(IdIscritto), 0) + 1, @p0 FROM IAID_IdentificazioneIscritto", taxCode);
            return Convert.ToInt32(DbHelper.Scalar("SELECT MAX(IdIscritto) FROM IAID_IdentificazioneIscritto"));
        }

        [Fact]
        public void UpdateDataSet_MarksTheMembersByTaxCode()
        {
            // Four members: one the file keeps as it is, one the file renames from the X code to
            // the Y code, one the file lacks, and one the file lacks that already has a DeletedOn
            // date; AcceptChanges makes all four Unchanged before the call.
            DataTable db = EmptyTables().Tables[Main];
            DataRow same = AddRow(db, "IdIscritto", 1, "CodiceFiscaleAttuale", "BNCLRA80A41A662Z", "CAT", "CAT001");
            DataRow renamed = AddRow(db, "IdIscritto", 2, "CodiceFiscaleAttuale", "VRDGPP75C10A662X");
            DataRow gone = AddRow(db, "IdIscritto", 3, "CodiceFiscaleAttuale", "GNOGNO60A01A662A");
            DataRow deletedBefore = AddRow(db, "IdIscritto", 4, "CodiceFiscaleAttuale", "GNOGNO60A01A662B", "DeletedOn", new DateTime(2020, 1, 1));
            db.AcceptChanges();

            // A file without the members' table changes nothing.
            Assert.NotEqual("", DataSetUtils.UpdateDataSet(db, new DataSet().Tables["IdentificazioneIscritto"], "CodiceFiscaleAttuale", "CodiceFiscaleVariato", "DeletedOn"));
            Assert.Null(db.GetChanges());

            // With the real file, the renamed row keeps its id but takes the file's current code
            // and moves the old one into CodiceFiscaleVariato; the missing member becomes Deleted,
            // the one already deleted is left alone, and the file's new member is added with
            // IdIscritto null.
            string message = DataSetUtils.UpdateDataSet(db, ReadRegister().Tables["IdentificazioneIscritto"], "CodiceFiscaleAttuale", "CodiceFiscaleVariato", "DeletedOn");

            Assert.Equal("", message);
            Assert.Equal(DataRowState.Unchanged, same.RowState);
            Assert.Equal(DataRowState.Modified, renamed.RowState);
            Assert.Equal("VRDGPP75C10A662Y", renamed["CodiceFiscaleAttuale"]);
            Assert.Equal("VRDGPP75C10A662X", renamed["CodiceFiscaleVariato"]);
            Assert.Equal(DataRowState.Deleted, gone.RowState);
            Assert.Equal(DataRowState.Unchanged, deletedBefore.RowState);
            DataRow added = db.Rows.Cast<DataRow>().Single(r => r.RowState == DataRowState.Added);
            Assert.Equal("NREPLA90E50A662W", added["CodiceFiscaleAttuale"]);
            Assert.True(added.IsNull("IdIscritto"));
        }

        [Fact]
        public void UpdateDataSet_MergesTheDataOfTheMembersAndNamesTheMissingOnes()
        {
            // Member 1 has personal, residence and two register rows and member 2 has none, so
            // everything the file holds for member 2 must arrive as added rows.
            DataSet db = EmptyTables();
            AddRow(db.Tables[Main], "IdIscritto", 1, "CodiceFiscaleAttuale", "BNCLRA80A41A662Z");
            AddRow(db.Tables[Main], "IdIscritto", 2, "CodiceFiscaleAttuale", "VRDGPP75C10A662Y");
            DataRow personal = AddRow(db.Tables["IADA_DatiAnagrafici"], "Id", 1, "IdIscritto", 1, "Cognome", "Bianchi", "Nome", "Laura",
                "Titolo", "Dott.ssa", "Sesso", "F", "DataNascita", new DateTime(1980, 1, 1), "LuogoNascita", "Bari");
            DataRow residence = AddRow(db.Tables["IARE_Residenza"], "Id", 1, "IdIscritto", 1, "IndirizzoResidenza", "Via Vecchia 1",
                "CAP", "70121", "LuogoResidenza", "Bari", "Provincia", "BA");
            DataRow doctor = AddRow(db.Tables["IAIA_IscrizioneAlbo"], "Id", 1, "IdIscritto", 1, "TipoAlbo", "M", "NumeroIscrizione", "BA0000101",
                "DataIscrizione", new DateTime(2006, 3, 15), "CausaleCancellazione", "00");
            DataRow dentist = AddRow(db.Tables["IAIA_IscrizioneAlbo"], "Id", 2, "IdIscritto", 1, "TipoAlbo", "O", "NumeroIscrizione", "BA0000999");
            db.AcceptChanges();

            // The merge must name the file's member that is missing from the database, keep the
            // personal data and the doctor's row Unchanged, take the file's residence address, and
            // mark as Deleted the dentist's row the file lacks.
            string message = DataSetUtils.UpdateDataSet(db, ReadRegister(), "CodiceFiscaleAttuale", Main, "IdentificazioneIscritto",
                "IdIscritto", "IdentificazioneIscritto_Id", "yyyy-MM-dd", "DeletedOn");

            // The third member of the file is not on the database: its data are left out.
            Assert.Contains("NREPLA90E50A662W", message);
            Assert.Equal(DataRowState.Unchanged, personal.RowState);
            Assert.Equal(DataRowState.Modified, residence.RowState);
            Assert.Equal("Via Sparano 10", residence["IndirizzoResidenza"]);
            Assert.Equal(DataRowState.Unchanged, doctor.RowState);
            Assert.Equal(DataRowState.Deleted, dentist.RowState);
            DataRow[] added = db.Tables.Cast<DataTable>().SelectMany(t => t.Rows.Cast<DataRow>()).Where(r => r.RowState == DataRowState.Added).ToArray();
            // Four rows are added, all for member 2, and the file's birth date comes in as a
            // DateTime.
            Assert.Equal(4, added.Length);
            Assert.All(added, r => Assert.Equal(2, r["IdIscritto"]));
            Assert.Equal(new DateTime(1975, 3, 10), added.Single(r => r.Table.TableName == "IADA_DatiAnagrafici")["DataNascita"]);
        }

        /// <summary>FormIAMImport's steps, from Salva su DataBase to Conferma Export (dati).</summary>
        [Fact]
        public void Import_WritesTheRegisterAndReadsItBack()
        {
            // The tag keeps these codes apart from the rows of other tests on the shared database.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            DataSet imported = ReadRegister();
            // Each code is cut to 16 characters: its first nine, its character at index 15, then
            // the tag. So VRDGPP75C10A662Y becomes VRDGPP75CY + tag, the newCode below, and
            // NREPLA90E50A662W becomes NREPLA90EW + tag.
            foreach (DataRow row in imported.Tables["IdentificazioneIscritto"].Rows)
                foreach (string column in new[] { "CodiceFiscaleAttuale", "CodiceFiscaleVariato" })
                    if (!row.IsNull(column))
                        row[column] = ((string)row[column]).Substring(0, 9) + ((string)row[column])[15] + tag;
            string newCode = "VRDGPP75CY" + tag;
            // On the database: the member under its old tax code, as written by hand (the
            // pre-processing makes it match), and one gone from the register.
            int renamedId = AddMember(" vrdgpp75cx" + tag.ToLowerInvariant() + " ");
            // The rewritten file does not contain this code, so the import must mark this member
            // deleted.
            int goneId = AddMember("GNOGNO60A0" + tag);

            using (SecureWS ws = new SecureWS())
            {
                // First pass: pre-processing, then only the members' table is marked by tax code
                // and saved, which adds the file's new member and renames and deletes the others.
                Assert.Equal(0, ws.ProcedureExecute("IAXCMDPreProcessing", "6000").ErrorCode);
                DataSet queued = ws.IATablesGet(false, 0).DataSet;
                DataSetUtils.UpdateDataSet(queued.Tables[Main], imported.Tables["IdentificazioneIscritto"], "CodiceFiscaleAttuale", "CodiceFiscaleVariato", "DeletedOn");
                Assert.Equal(0, ws.IADataSet(queued, true, false, false).ErrorCode);

                // Second pass: after the first save every member of the file is on the database,
                // so the merge must return empty text, unlike the in-memory merge test, where the
                // NREPLA member was absent.
                DataSet db = ws.IATablesGet(true, 0).DataSet;
                Assert.Equal("", DataSetUtils.UpdateDataSet(db, imported, "CodiceFiscaleAttuale", Main, "IdentificazioneIscritto",
                    "IdIscritto", "IdentificazioneIscritto_Id", "yyyy-MM-dd", "DeletedOn"));
                Assert.Equal(0, ws.IADataSet(null, false, true, true).ErrorCode);
                // 1800000 ms is 30 minutes, set before the call that saves the merged tables.
                ws.Timeout = 1800000;
                Assert.Equal(0, ws.IADataSet(db, false, true, false).ErrorCode);
            }

            using (SecureWS ws = new SecureWS())
            {
                // Read back: the renamed member has the new code and the file's personal data and
                // both register numbers, the removed one has DeletedOn, and the added one, found
                // by its rewritten code, has its own personal data.
                DataSet renamed = ws.IATablesGet(true, renamedId).DataSet;
                Assert.Equal(newCode, renamed.Tables[Main].Rows[0]["CodiceFiscaleAttuale"]);
                Assert.Equal("Verdi", renamed.Tables["IADA_DatiAnagrafici"].Rows[0]["Cognome"]);
                Assert.Equal(new DateTime(1975, 3, 10), renamed.Tables["IADA_DatiAnagrafici"].Rows[0]["DataNascita"]);
                Assert.Equal(new[] { "BA0000202", "BA0000303" }, renamed.Tables["IAIA_IscrizioneAlbo"].Rows.Cast<DataRow>().Select(r => (string)r["NumeroIscrizione"]).OrderBy(n => n));
                Assert.False(ws.IATablesGet(false, goneId).DataSet.Tables[Main].Rows[0].IsNull("DeletedOn"));
                DataRow added = ws.IATablesGet(false, 0).DataSet.Tables[Main].Select("CodiceFiscaleAttuale = 'NREPLA90EW" + tag + "'").Single();
                Assert.Equal("Neri", ws.IATablesGet(true, (int)added["IdIscritto"]).DataSet.Tables["IADA_DatiAnagrafici"].Rows[0]["Cognome"]);
            }
        }

        [Fact]
        public void AnagraficaGet_GivesTheRegistersAsTheFiltersReadThem()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            // One member gets a doctor's and a dentist's register row plus a birth date; the other
            // is marked deleted.
            int both = AddMember("DOPPIO0000" + tag);
            int deleted = AddMember("CANCEL0000" + tag);
            DbHelper.Execute("UPDATE IAID_IdentificazioneIscritto SET DeletedOn = @p1 WHERE IdIscritto = @p0", deleted, DateTime.Now);
            DbHelper.Execute("INSERT INTO IADA_DatiAnagrafici (Id, IdIscritto, Cognome, DataNascita) SELECT COALESCE(MAX(Id), 0) + 1, @p0, 'Doppio', @p1 FROM IADA_DatiAnagrafici", both, new DateTime(1970, 2, 1));
            DbHelper.Execute("INSERT INTO IAIA_IscrizioneAlbo (Id, IdIscritto, TipoAlbo, NumeroIscrizione, CausaleCancellazione) SELECT COALESCE(MAX(Id), 0) + 1, @p0, 'M', 'M1', '00' FROM IAIA_IscrizioneAlbo", both);
            DbHelper.Execute("INSERT INTO IAIA_IscrizioneAlbo (Id, IdIscritto, TipoAlbo, NumeroIscrizione, CausaleCancellazione) SELECT COALESCE(MAX(Id), 0) + 1, @p0, 'O', 'O1', '04' FROM IAIA_IscrizioneAlbo", both);

            // With -1 the query lists members without their id being given. The deleted member
            // must be missing, and the other must come back as one row that puts its M register
            // row in the Medici columns and its O row in the Odontoiatri columns.
            DataTable all = CMDCommon.IA_AnagraficaGet(-1);
            Assert.Empty(all.Select("CodiceFiscale = 'CANCEL0000" + tag + "'"));
            DataRow row = all.Select("CodiceFiscale = 'DOPPIO0000" + tag + "'").Single();
            Assert.Equal(new DateTime(1970, 2, 1), row["DataNascita"]);
            Assert.Equal("M1", row["NumeroIscrizioneMedici"]);
            Assert.Equal("00", row["CausaleCancellazioneMedici"]);
            Assert.Equal("O1", row["NumeroIscrizioneOdontoiatri"]);
            Assert.Equal("04", row["CausaleCancellazioneOdontoiatri"]);
            // No DataIscrizione was inserted, so the doctor's enrolment date comes back as DBNull.
            Assert.Equal(DBNull.Value, row["DataIscrizioneMedici"]);
            // Given an id, the query returns a single row, for that member.
            Assert.Equal("DOPPIO0000" + tag, CMDCommon.IA_AnagraficaGet(both).Rows.Cast<DataRow>().Single()["CodiceFiscale"]);
        }

        [Fact]
        public void PostProcessing_FlagsTheMembersWithoutARegisterNumber()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();
            // One member with a register number and one without any register row.
            int enrolled = AddMember("ISCRIT0000" + tag);
            int without = AddMember("SENZAN0000" + tag);
            DbHelper.Execute("INSERT INTO IAIA_IscrizioneAlbo (Id, IdIscritto, TipoAlbo, NumeroIscrizione) SELECT COALESCE(MAX(Id), 0) + 1, @p0, 'M', 'M2' FROM IAIA_IscrizioneAlbo", enrolled);

            using (SecureWS ws = new SecureWS())
            {
                // After post-processing the first member has PosizioneIncongruente false and the
                // second true; the procedure name IAXCMDNessuna must give a non-zero error code.
                Assert.Equal(0, ws.ProcedureExecute("IAXCMDPostProcessing", "6000").ErrorCode);
                Assert.False((bool)ws.IATablesGet(false, enrolled).DataSet.Tables[Main].Rows[0]["PosizioneIncongruente"]);
                Assert.True((bool)ws.IATablesGet(false, without).DataSet.Tables[Main].Rows[0]["PosizioneIncongruente"]);
                Assert.NotEqual(0, ws.ProcedureExecute("IAXCMDNessuna", "6000").ErrorCode);
            }
        }
    }
}
