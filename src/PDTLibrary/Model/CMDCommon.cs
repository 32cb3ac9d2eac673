using System.Configuration;
using System.Data;
using PDTLibrary.Data;

namespace PDTLibrary.Model
{
    /// <summary>
    /// The back-office queries the forms call. An empty text or a zero id means "any".
    /// </summary>
    public static partial class CMDCommon
    {
        /// <summary>The setting of that name in the application's configuration, or null.</summary>
        public static string Getkey(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>The site sections, parents before their children.</summary>
        public static DataTable TreeViewGet()
        {
            return DbHelper.GetTable("SELECT NODE_PK, PARENT_PK, NODE_NAME, NODE_DESC FROM A_TREVIEW ORDER BY CAST(PARENT_PK AS INT), livello");
        }

        public static DataTable ProvinciaGet(int id, string codeRegione, string descrizione)
        {
            return DbHelper.GetTable(
                "SELECT Id, Descrizione, Regione FROM T_PROVINCIA WHERE (@p0 = 0 OR rowid = @p0) AND (@p1 = '' OR Regione = @p1) AND (@p2 = '' OR Descrizione LIKE '%' || @p2 || '%') ORDER BY Descrizione",
                id, codeRegione, descrizione);
        }

        public static DataTable ATIStatoIscrizioneGet(string id, string descrizione)
        {
            return DbHelper.GetTable(
                "SELECT ATI_ID, ATI_DESCRIZIONE FROM ATI_STATOISCRIZIONE WHERE (@p0 = '' OR ATI_ID = @p0) AND (@p1 = '' OR ATI_DESCRIZIONE LIKE '%' || @p1 || '%') ORDER BY ATI_ID",
                id, descrizione);
        }
    }
}
