using System;
using System.Data;
using System.IO;
using PDTLibrary.Data;
using TCS.Data.Model;

namespace PDTLibrary.Model
{
    /// <summary>
    /// A user's ECM certificate for a range of years, a row of CMDDATUserCertificates; the PDF
    /// itself lies in the "Certificati ECM" folder of the spool, under FileName.
    /// </summary>
    public class CMDDATUserCertificates : CMDBaseId
    {
        public CMDDATUserCertificates()
        {
            FileName = string.Empty;
            LastError = string.Empty;
        }

        #region Proprietà

        public int UserId { get; set; }
        public short FromYear { get; set; }
        public short ToYear { get; set; }
        public string FileName { get; set; }
        public bool IsFullCertificate { get; set; }
        public bool Sent { get; set; }

        /// <summary>Where the PDF of a certificate with that file name is kept.</summary>
        public static string GetPath(string fileName)
        {
            return Path.Combine(Path.Combine(CMDCommon.Getkey("AttachmentSpoolRoot"), "Certificati ECM"), fileName);
        }

        #endregion

        #region Persistenza

        public bool Load(int id)
        {
            DataTable dt = DbHelper.GetTable("SELECT * FROM CMDDATUserCertificates WHERE Id = @p0", id);
            if (dt.Rows.Count == 0)
            {
                LastError = "Certificato " + id + " non trovato";
                return false;
            }
            DataRow r = dt.Rows[0];
            Id = (int)r["Id"]; UserId = (int)r["UserId"];
            FromYear = Convert.ToInt16(r["FromYear"]); ToYear = Convert.ToInt16(r["ToYear"]);
            FileName = r["FileName"].ToString(); IsFullCertificate = (bool)r["IsFullCertificate"]; Sent = (bool)r["Sent"];
            LastError = string.Empty;
            return true;
        }

        /// <summary>Stores the certificate's PDF under FileName, then saves the record.</summary>
        public bool Save(byte[] pdf)
        {
            try
            {
                string path = GetPath(FileName);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, pdf);
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
            return Save();
        }

        /// <summary>
        /// Inserts the record when Id is 0 (Id then holds the new one), else updates it.
        /// </summary>
        public override bool Save()
        {
            try
            {
                if (Id == 0)
                    Id = Convert.ToInt32(DbHelper.Scalar("SELECT COALESCE(MAX(Id),0)+1 FROM CMDDATUserCertificates"));
                DbHelper.Execute(
                    "INSERT OR REPLACE INTO CMDDATUserCertificates (Id, UserId, FromYear, ToYear, FileName, IsFullCertificate, Sent) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                    Id, UserId, (int)FromYear, (int)ToYear, FileName, IsFullCertificate, Sent);
                LastError = string.Empty;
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
