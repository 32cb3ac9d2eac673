// Stand-in for the remote catalogue web service (PDTLibrary.PDTWS, a SOAP proxy in the original
// program, whose server is not part of this project). It answers from the local SQLite database,
// the application's settings and the local spool folder.
using System.Configuration;

namespace PDTLibrary.PDTWS
{
    public partial class CMDCATWebService
    {
        /// <summary>The server setting of that name; here the application's settings hold it.</summary>
        public string GetConfig(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
