using System.Data;
using PDTLibrary.Data;

namespace PDTLibrary.Model
{
    /// <summary>
    /// The look-ups of the portal users' approval (1 waiting, 2 enabled, 3 rejected).
    /// </summary>
    public static class CMDSYNManager
    {
        /// <summary>The approval states; 0 and empty texts mean "any".</summary>
        public static DataTable UserStatusGet(int id, string caption, string description)
        {
            return DbHelper.GetTable(
                "SELECT Id, Caption, Description FROM CMDSYNUserStatus WHERE (@p0 = 0 OR Id = @p0) AND (@p1 = '' OR Caption LIKE '%' || @p1 || '%') " +
                "AND (@p2 = '' OR Description LIKE '%' || @p2 || '%') ORDER BY Id",
                id, caption, description);
        }
    }
}
