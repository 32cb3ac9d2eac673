// Stand-in for the register (IA) methods of the remote secure web service (a SOAP proxy in the
// original program, whose server ran them as stored procedures): it reads and writes the IA
// tables of the local database (schema.sql, "register (IA)").
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PDTLibrary.PDTWS;

namespace PDTLibrary.Data
{
    public partial class SecureWS
    {
        #region Register (IA)
        /// <summary>The table of the members; every other IA table holds their data by IdIscritto.</summary>
        private const string m_IAMainTable = "IAID_IdentificazioneIscritto";

        /// <summary>The time limit of a call in milliseconds; the local calls run without one.</summary>
        public int Timeout { get; set; } = 100000;

        /// <summary>The IA tables of the database (IAxx_Name), the members' table first.</summary>
        private static List<string> IATableNames()
        {
            return DbHelper.GetTable(
                "SELECT name FROM sqlite_master WHERE type = 'table' AND name LIKE 'IA__\\_%' ESCAPE '\\' ORDER BY name <> @p0, name", m_IAMainTable)
                .Rows.Cast<DataRow>().Select(r => (string)r["name"]).ToList();
        }

        /// <summary>The key column of an IA table.</summary>
        private static string IAKeyColumn(string table)
        {
            return DbHelper.GetTable("PRAGMA table_info(" + table + ")").Rows.Cast<DataRow>()
                .Where(r => Convert.ToInt32(r["pk"]) == 1).Select(r => (string)r["name"]).First();
        }

        /// <summary>
        /// The members' table, and with allTables every other IA table too, each named as on the
        /// database; id (IdIscritto) 0 gives every member, else that member and its data. The
        /// columns take nulls, so that rows can be added before they have an id.
        /// </summary>
        public CMDWSXResponse IATablesGet(bool allTables, int id)
        {
            try
            {
                CMDWSXResponse response = new CMDWSXResponse();
                foreach (string name in IATableNames().Where(n => allTables || n == m_IAMainTable))
                {
                    DataTable table = DbHelper.GetTable("SELECT * FROM " + name + " WHERE (@p0 = 0 OR IdIscritto = @p0) ORDER BY " + IAKeyColumn(name), id);
                    table.TableName = name;
                    table.PrimaryKey = null;
                    foreach (DataColumn column in table.Columns)
                    {
                        column.AllowDBNull = true;
                        column.ReadOnly = false;
                        column.Unique = false;
                    }
                    response.DataSet.Tables.Add(table);
                }
                return response;
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>The IA tables (column TableName); tableName "" gives them all.</summary>
        public CMDWSXResponse IATablesSchemaGet(string tableName)
        {
            try
            {
                DataTable table = new DataTable("Tables");
                table.Columns.Add("TableName", typeof(string));
                foreach (string name in IATableNames().Where(n => string.IsNullOrEmpty(tableName) || n == tableName))
                    table.Rows.Add(name);
                return CMDWSXResponse.Of(table);
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>
        /// Writes the register: members selects the members' table, data every other IA table.
        /// With reset the selected tables are emptied (ds is not read). Otherwise the members'
        /// rows are written by their changes (a deleted member keeps its row, with DeletedOn set),
        /// and the data tables, emptied first by a reset, get every row of ds but the deleted ones.
        /// </summary>
        public CMDWSXResponse IADataSet(DataSet ds, bool members, bool data, bool reset)
        {
            try
            {
                List<string> tables = IATableNames().Where(n => n == m_IAMainTable ? members : data).ToList();
                if (reset)
                {
                    foreach (string name in tables)
                        DbHelper.Execute("DELETE FROM " + name);
                    return new CMDWSXResponse();
                }

                foreach (DataTable table in ds.Tables)
                {
                    if (!tables.Contains(table.TableName))
                        continue;
                    string key = IAKeyColumn(table.TableName);
                    HashSet<string> dbColumns = new HashSet<string>(DbHelper.GetTable("PRAGMA table_info(" + table.TableName + ")")
                        .Rows.Cast<DataRow>().Select(r => (string)r["name"]), StringComparer.OrdinalIgnoreCase);
                    List<string> columns = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                        .Where(c => dbColumns.Contains(c) && !string.Equals(c, key, StringComparison.OrdinalIgnoreCase)).ToList();

                    foreach (DataRow row in table.Rows)
                    {
                        if (table.TableName != m_IAMainTable)
                        {
                            if (row.RowState != DataRowState.Deleted)
                                IAInsert(table.TableName, key, columns, row);
                        }
                        else if (row.RowState == DataRowState.Added)
                            IAInsert(table.TableName, key, columns, row);
                        else if (row.RowState == DataRowState.Modified)
                            DbHelper.Execute("UPDATE " + table.TableName + " SET " + string.Join(", ", columns.Select((c, i) => c + " = @p" + (i + 1)))
                                + " WHERE " + key + " = @p0", new object[] { row[key] }.Concat(columns.Select(c => row[c])).ToArray());
                        else if (row.RowState == DataRowState.Deleted)
                            DbHelper.Execute("UPDATE " + table.TableName + " SET DeletedOn = @p1 WHERE " + key + " = @p0",
                                row[key, DataRowVersion.Original], DateTime.Now);
                    }
                }
                return new CMDWSXResponse();
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }

        /// <summary>Inserts a row, with a new id when it has none.</summary>
        private static void IAInsert(string table, string key, List<string> columns, DataRow row)
        {
            object id = row.IsNull(key) ? DbHelper.Scalar("SELECT COALESCE(MAX(" + key + "), 0) + 1 FROM " + table) : row[key];
            DbHelper.Execute("INSERT INTO " + table + " (" + key + string.Concat(columns.Select(c => ", " + c)) + ") VALUES (@p0"
                + string.Concat(columns.Select((c, i) => ", @p" + (i + 1))) + ")", new object[] { id }.Concat(columns.Select(c => row[c])).ToArray());
        }

        /// <summary>
        /// Runs a step of the register import; param is its time limit in seconds (the local
        /// database runs without one).
        /// IAXCMDPreProcessing, before the members are compared with the file: the tax codes of
        /// the members are trimmed and upper-cased, as the file writes them, so that the
        /// comparison (by exact tax code) finds them.
        /// IAXCMDPostProcessing, after the data are written: PosizioneIncongruente is set on the
        /// members in the register that have no register number, and cleared on the others.
        /// </summary>
        public CMDWSXResponse ProcedureExecute(string procedureName, string param)
        {
            try
            {
                switch (procedureName)
                {
                    case "IAXCMDPreProcessing":
                        DbHelper.Execute("UPDATE " + m_IAMainTable + " SET CodiceFiscaleAttuale = UPPER(TRIM(CodiceFiscaleAttuale)), " +
                            "CodiceFiscaleVariato = NULLIF(UPPER(TRIM(CodiceFiscaleVariato)), '')");
                        break;
                    case "IAXCMDPostProcessing":
                        DbHelper.Execute("UPDATE " + m_IAMainTable + " SET PosizioneIncongruente = CASE WHEN DeletedOn IS NULL AND NOT EXISTS " +
                            "(SELECT 1 FROM IAIA_IscrizioneAlbo a WHERE a.IdIscritto = " + m_IAMainTable + ".IdIscritto AND COALESCE(a.NumeroIscrizione, '') <> '') " +
                            "THEN 1 ELSE 0 END");
                        break;
                    default:
                        throw new ArgumentException("Procedura sconosciuta: " + procedureName);
                }
                return new CMDWSXResponse();
            }
            catch (Exception ex)
            {
                return CMDWSXResponse.Failed(ex);
            }
        }
        #endregion
    }
}
