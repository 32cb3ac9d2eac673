using System.Data;
using PDTLibrary.Data;

namespace PDTLibrary.Model
{
    /// <summary>The cards the sections of the tree open (A_TREVIEWCARD).</summary>
    public static partial class CMDCommon
    {
        #region Sezioni
        /// <summary>The name of the card that shows the records of a section, or "" for the plain message card.</summary>
        public static string TreeViewCardGet(string nodePk)
        {
            DataTable dt = DbHelper.GetTable("SELECT Card FROM A_TREVIEWCARD WHERE NODE_PK = @p0", nodePk ?? "");
            return dt.Rows.Count == 0 ? string.Empty : dt.Rows[0]["Card"].ToString();
        }
        #endregion
    }
}
