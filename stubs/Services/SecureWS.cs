// Stand-in for the remote secure web service (a SOAP proxy in the original program, whose
// server is not part of this project). It answers from the local SQLite database.
using System;
using System.Text;

namespace PDTLibrary.Data
{
    public partial class SecureWS : IDisposable
    {
        /// <summary>The database connection string, Base64 of its UTF-8 bytes.</summary>
        public string GetConnectionInfo()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(DbHelper.ConnectionString));
        }

        public void Dispose()
        {
        }
    }
}
