/*
 * Searches table T_ASO for organising secretariats, with one optional condition per column.
 * Returns the twelve columns in a DataTable sorted by description.
 */
using System.Data;
using PDTLibrary.Data;

namespace PDTLibrary.Model
{
    public static partial class CMDCommon
    {
        /// <summary>
        /// The organising secretariats matching the filter: a zero id or faxVisible and an empty
        /// text match any; texts match when the column contains them.
        /// </summary>
        public static DataTable ASOGet(int id, string descrizione, string url, string indirizzo, string tel, string fax, int faxVisible, string email, string nomeContatto, string cognomeContatto, string telContatto, string emailContatto)
        {
            // Each parameter switches its own condition off with its neutral value, so one
            // statement serves every mix of filters. Texts are wrapped in % wildcards for a
            // contains match, while id and faxVisible must match exactly. For example, a
            // descrizione of nord with everything else empty or 0 returns each secretariat whose
            // description contains nord.
            return DbHelper.GetTable(
                "SELECT ASO_ID, ASO_Descrizione, ASO_URL, ASO_Indirizzo, ASO_Tel, ASO_Fax, ASO_FAX_VISIBLE, ASO_EMAIL, ASO_NomeContatto, ASO_CognomeContatto, ASO_TelContatto, ASO_EmailContatto FROM T_ASO" +
                " WHERE (@p0 = 0 OR ASO_ID = @p0)" +
                " AND (@p1 = '' OR ASO_Descrizione LIKE '%' || @p1 || '%')" +
                " AND (@p2 = '' OR ASO_URL LIKE '%' || @p2 || '%')" +
                " AND (@p3 = '' OR ASO_Indirizzo LIKE '%' || @p3 || '%')" +
                " AND (@p4 = '' OR ASO_Tel LIKE '%' || @p4 || '%')" +
                " AND (@p5 = '' OR ASO_Fax LIKE '%' || @p5 || '%')" +
                " AND (@p6 = 0 OR ASO_FAX_VISIBLE = @p6)" +
                " AND (@p7 = '' OR ASO_EMAIL LIKE '%' || @p7 || '%')" +
                " AND (@p8 = '' OR ASO_NomeContatto LIKE '%' || @p8 || '%')" +
                " AND (@p9 = '' OR ASO_CognomeContatto LIKE '%' || @p9 || '%')" +
                " AND (@p10 = '' OR ASO_TelContatto LIKE '%' || @p10 || '%')" +
                " AND (@p11 = '' OR ASO_EmailContatto LIKE '%' || @p11 || '%')" +
                " ORDER BY ASO_Descrizione",
                id, descrizione, url, indirizzo, tel, fax, faxVisible, email, nomeContatto, cognomeContatto, telContatto, emailContatto);
        }
    }
}
