/*
 * Loads, saves and deletes one row of the CMDFile table through DbHelper, turning any exception
 * into false with its text in LastError. Save first uploads Content, when set, to the attachment
 * web service under the "File" folder and only then writes the row, so a failed upload leaves the
 * table unchanged. A new record (Id 0) is given the table's highest Id plus one. Load and Delete
 * act on the id passed in, not on the Id property.
 */
using System;
using System.Data;
using PDTLibrary.Data;
using PDTLibrary.PDTWS;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// Un file dell'archivio (foto, video, materiale) legato a un record (ItemId). FilePath is the
    /// name under the "File" folder of AttachmentSpoolRoot; FileType is an ENUFileType value.
    /// </summary>
    public class CMDFile : CMDBaseId
    {
        #region Proprietà
        public string FilePath { get; set; }
        public int FileType { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime ReferenceDate { get; set; }
        /// <summary>1 public, 0 not; -1 as a search filter means either.</summary>
        public int IsPublic { get; set; }
        public int ItemId { get; set; }
        public string Author { get; set; }
        public string Subject { get; set; }
        /// <summary>The content to store under FilePath; null keeps the stored file.</summary>
        public byte[] Content { get; set; }
        #endregion

        #region Costruttori
        /// <summary>
        /// The defaults are a public file (isPublic 1), zero numbers, empty texts and
        /// DateTime.MinValue as ReferenceDate.
        /// </summary>
        public CMDFile()
            : this(0, string.Empty, 0, string.Empty, string.Empty, DateTime.MinValue, 1, 0, string.Empty, string.Empty)
        {
        }

        public CMDFile(int id, string filePath, int fileType, string name, string description, DateTime referenceDate, int isPublic, int itemId, string author, string subject)
        {
            Id = id;
            FilePath = filePath;
            FileType = fileType;
            Name = name;
            Description = description;
            ReferenceDate = referenceDate;
            IsPublic = isPublic;
            ItemId = itemId;
            Author = author;
            Subject = subject;
            LastError = string.Empty;
        }
        #endregion

        #region Metodi
        public bool Load(int id)
        {
            try
            {
                DataTable dt = DbHelper.GetTable("SELECT * FROM CMDFile WHERE Id = @p0", id);
                if (dt.Rows.Count == 0)
                {
                    LastError = "File non trovato: " + id;
                    return false;
                }
                DataRow r = dt.Rows[0];
                // The casts need the exact column types; a mismatch throws InvalidCastException,
                // which the catch below turns into false.
                Id = (int)r["Id"];
                FilePath = r["FilePath"].ToString();
                FileType = (int)r["FileType"];
                Name = r["Name"].ToString();
                Description = r["Description"].ToString();
                // A null ReferenceDate becomes DateTime.MinValue, the same value the parameterless
                // constructor uses.
                ReferenceDate = r["ReferenceDate"] == DBNull.Value ? DateTime.MinValue : (DateTime)r["ReferenceDate"];
                // The column holds a boolean, mapped to 1 or 0, so a loaded record never holds the
                // -1 filter value.
                IsPublic = (bool)r["IsPublic"] ? 1 : 0;
                ItemId = (int)r["ItemId"];
                Author = r["Author"].ToString();
                Subject = r["Subject"].ToString();
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        public override bool Save()
        {
            try
            {
                // A record without a FilePath is refused before any upload or database write.
                if (string.IsNullOrEmpty(FilePath))
                {
                    LastError = "Nessun file indicato.";
                    return false;
                }
                // With Content null, nothing is uploaded and only the row is written.
                if (Content != null)
                {
                    CMDWSXResponse stored = new CMDCATWebService().AttachmentSet(FilePath, "File", Content);
                    // A non-zero ErrorCode stops Save before the row is written, and the service's
                    // text becomes LastError.
                    if (stored.ErrorCode != 0)
                    {
                        LastError = stored.ErrorDescription;
                        return false;
                    }
                }
                // With Ids 1, 2 and 5 the new Id is 6; with an empty table COALESCE gives 0 + 1 =
                // 1.
                if (Id == 0)
                    Id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDFile"));
                // INSERT OR REPLACE overwrites the row with the same Id; IsPublic > 0 stores 1 as
                // true and both 0 and -1 as false, and null texts are stored as "".
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO CMDFile (Id, FilePath, FileType, Name, Description, ReferenceDate, IsPublic, ItemId, Author, Subject) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)",
                    Id, FilePath, FileType, Name ?? "", Description ?? "", ReferenceDate, IsPublic > 0, ItemId, Author ?? "", Subject ?? "");
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }

        public bool Delete(int id)
        {
            try
            {
                // Returns true even when no row has that id; only the row is removed, nothing is
                // sent to the attachment service.
                DbHelper.Execute("DELETE FROM CMDFile WHERE Id = @p0", id);
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
        }
        #endregion
    }
}
