using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PDTLibrary.Utils
{
    /// <summary>
    /// Brings the tables read from the database in line with the ones read from an imported file:
    /// the database rows end up Added, Modified or Deleted, so that only the changes are written.
    /// A row whose deletedOn column is set counts as already deleted. The text returned lists what
    /// could not be matched (empty when everything was).
    /// </summary>
    public static class DataSetUtils
    {
        #region UpdateDataSet
        /// <summary>
        /// Marks the rows of toUpdate against imported, matching them by compareColumn; an imported
        /// row whose compareOldColumn holds the value of a database row takes that row over (the
        /// key has changed). The other columns the two tables share are copied. A deleted row
        /// matched again comes back; a database row the import does not hold is deleted. With no
        /// imported table (a file that is not the expected one) nothing is marked.
        /// </summary>
        public static string UpdateDataSet(DataTable toUpdate, DataTable imported, string compareColumn, string compareOldColumn, string deletedOnColumn)
        {
            if (imported == null || !imported.Columns.Contains(compareColumn))
                return string.Format("Tabella importata mancante o senza {0}: nessuna modifica.", compareColumn);
            StringBuilder message = new StringBuilder();
            List<DataColumn> columns = SharedColumns(toUpdate, imported, deletedOnColumn);
            Dictionary<string, DataRow> active = new Dictionary<string, DataRow>();
            Dictionary<string, DataRow> deleted = new Dictionary<string, DataRow>();
            foreach (DataRow row in toUpdate.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.IsNull(compareColumn))
                    continue;
                Dictionary<string, DataRow> rows = IsDeleted(row, deletedOnColumn) ? deleted : active;
                if (!rows.ContainsKey(row[compareColumn].ToString()))
                    rows.Add(row[compareColumn].ToString(), row);
            }

            HashSet<DataRow> matched = new HashSet<DataRow>();
            HashSet<string> seen = new HashSet<string>();
            foreach (DataRow importedRow in imported.Rows)
            {
                string code = importedRow[compareColumn] as string;
                if (string.IsNullOrEmpty(code))
                {
                    message.AppendLine(string.Format("Riga senza {0} ignorata.", compareColumn));
                    continue;
                }
                if (!seen.Add(code))
                {
                    message.AppendLine(string.Format("{0} {1} ripetuto nel file: ignorato.", compareColumn, code));
                    continue;
                }

                string oldCode = imported.Columns.Contains(compareOldColumn) ? importedRow[compareOldColumn] as string : null;
                DataRow row;
                if (!active.TryGetValue(code, out row) && (string.IsNullOrEmpty(oldCode) || !active.TryGetValue(oldCode, out row)))
                    deleted.TryGetValue(code, out row);

                if (row == null)
                {
                    row = toUpdate.NewRow();
                    CopyValues(importedRow, row, columns, null, message);
                    toUpdate.Rows.Add(row);
                    continue;
                }
                matched.Add(row);
                CopyValues(importedRow, row, columns, null, message);
                if (IsDeleted(row, deletedOnColumn))
                    row[deletedOnColumn] = DBNull.Value;
            }

            foreach (DataRow row in active.Values)
                if (!matched.Contains(row))
                    row.Delete();

            return message.ToString();
        }

        /// <summary>
        /// Marks the data tables of toUpdate (every table but mainTableDb) against the tables of
        /// imported with the same name once the prefix up to the first underscore is dropped. The
        /// members are matched by compareColumn in the two main tables; a data row belongs to its
        /// member by refKeyDb on the database and by refKeyImport in the file. For each member the
        /// rows equal to an imported one stay, the others are changed to the imported ones in
        /// order, those left over are deleted or added. Dates of the file are read with
        /// dateTimeFormat.
        /// </summary>
        public static string UpdateDataSet(DataSet toUpdate, DataSet imported, string compareColumn, string mainTableDb, string mainTableImported,
            string refKeyDb, string refKeyImport, string dateTimeFormat, string deletedOnColumn)
        {
            StringBuilder message = new StringBuilder();
            DataTable dbMain = toUpdate.Tables[mainTableDb];
            DataTable importedMain = imported.Tables[mainTableImported];
            if (dbMain == null || importedMain == null)
                return string.Format("Tabella {0} mancante.", dbMain == null ? mainTableDb : mainTableImported);
            if (!importedMain.Columns.Contains(compareColumn))
                return string.Format("Tabella {0} senza {1}: nessuna modifica.", mainTableImported, compareColumn);

            // The member of the file (refKeyImport) → the member of the database (refKeyDb).
            Dictionary<object, object> members = new Dictionary<object, object>();
            foreach (DataRow importedRow in importedMain.Rows)
            {
                DataRow row = dbMain.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted && !IsDeleted(r, deletedOnColumn)
                    && Equals(r[compareColumn], importedRow[compareColumn]));
                if (row == null)
                    message.AppendLine(string.Format("{0} {1} non presente sul Db: dati ignorati.", compareColumn, importedRow[compareColumn]));
                else if (importedMain.Columns.Contains(refKeyImport) && !members.ContainsKey(importedRow[refKeyImport]))
                    members.Add(importedRow[refKeyImport], row[refKeyDb]);
            }

            foreach (DataTable importedTable in imported.Tables)
            {
                if (importedTable == importedMain)
                    continue;
                DataTable dbTable = toUpdate.Tables.Cast<DataTable>().FirstOrDefault(t => t != dbMain
                    && t.TableName.Substring(t.TableName.IndexOf('_') + 1) == importedTable.TableName);
                if (dbTable == null)
                {
                    message.AppendLine(string.Format("Tabella {0} non presente sul Db: ignorata.", importedTable.TableName));
                    continue;
                }
                if (!importedTable.Columns.Contains(refKeyImport) || !dbTable.Columns.Contains(refKeyDb))
                {
                    message.AppendLine(string.Format("Tabella {0} non legata all'iscritto: ignorata.", importedTable.TableName));
                    continue;
                }

                List<DataColumn> columns = SharedColumns(dbTable, importedTable, deletedOnColumn).Where(c => c.ColumnName != refKeyDb).ToList();
                foreach (KeyValuePair<object, object> member in members)
                {
                    List<DataRow> dbRows = dbTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted
                        && !IsDeleted(r, deletedOnColumn) && Equals(r[refKeyDb], member.Value)).ToList();
                    List<DataRow> importedRows = importedTable.Rows.Cast<DataRow>().Where(r => Equals(r[refKeyImport], member.Key)).ToList();

                    foreach (DataRow importedRow in importedRows.ToList())
                    {
                        DataRow same = dbRows.FirstOrDefault(r => SameValues(importedRow, r, columns, dateTimeFormat));
                        if (same == null)
                            continue;
                        dbRows.Remove(same);
                        importedRows.Remove(importedRow);
                    }

                    for (int i = 0; i < importedRows.Count; i++)
                    {
                        if (i < dbRows.Count)
                        {
                            CopyValues(importedRows[i], dbRows[i], columns, dateTimeFormat, message);
                            continue;
                        }
                        DataRow row = dbTable.NewRow();
                        row[refKeyDb] = member.Value;
                        CopyValues(importedRows[i], row, columns, dateTimeFormat, message);
                        dbTable.Rows.Add(row);
                    }
                    for (int i = importedRows.Count; i < dbRows.Count; i++)
                        dbRows[i].Delete();
                }
            }

            return message.ToString();
        }
        #endregion

        #region Private
        /// <summary>The columns of imported that toUpdate has too, but for deletedOnColumn and the file's own keys.</summary>
        private static List<DataColumn> SharedColumns(DataTable toUpdate, DataTable imported, string deletedOnColumn)
        {
            return imported.Columns.Cast<DataColumn>().Where(c => c.ColumnMapping != MappingType.Hidden
                && toUpdate.Columns.Contains(c.ColumnName) && c.ColumnName != deletedOnColumn).ToList();
        }

        private static bool IsDeleted(DataRow row, string deletedOnColumn)
        {
            return row.Table.Columns.Contains(deletedOnColumn) && !row.IsNull(deletedOnColumn);
        }

        /// <summary>Sets the values that differ (setting an equal one would mark the row Modified too).</summary>
        private static void CopyValues(DataRow from, DataRow to, List<DataColumn> columns, string dateTimeFormat, StringBuilder message)
        {
            foreach (DataColumn column in columns)
            {
                object value;
                try
                {
                    value = ConvertValue(from[column.ColumnName], to.Table.Columns[column.ColumnName].DataType, dateTimeFormat);
                }
                catch (FormatException)
                {
                    message.AppendLine(string.Format("Valore '{0}' non valido per {1} ({2}): ignorato.", from[column.ColumnName], column.ColumnName, from.Table.TableName));
                    continue;
                }
                if (!Equals(to[column.ColumnName], value))
                    to[column.ColumnName] = value;
            }
        }

        private static bool SameValues(DataRow from, DataRow to, List<DataColumn> columns, string dateTimeFormat)
        {
            try
            {
                return columns.All(c => Equals(to[c.ColumnName], ConvertValue(from[c.ColumnName], to.Table.Columns[c.ColumnName].DataType, dateTimeFormat)));
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>A value of the file as the database column's type; an empty text is null.</summary>
        private static object ConvertValue(object value, Type type, string dateTimeFormat)
        {
            string text = value as string;
            if (value == null || value == DBNull.Value || text == string.Empty)
                return DBNull.Value;
            if (text == null || type == typeof(string))
                return type == typeof(string) ? value.ToString() : value;
            if (type == typeof(DateTime) && !string.IsNullOrEmpty(dateTimeFormat))
                return DateTime.ParseExact(text, dateTimeFormat, CultureInfo.InvariantCulture);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
