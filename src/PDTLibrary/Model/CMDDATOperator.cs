using System;
using System.Configuration;
using PDTLibrary.Data;

namespace PDTLibrary.Model
{
    /// <summary>
    /// The operator at the keyboard: the user named by the OperatorUserName setting, else the
    /// system user. Its grants are the rows of CMDDATOperatorGrant.
    /// </summary>
    public class CMDDATOperator
    {
        public string UserName
        {
            get
            {
                string name = ConfigurationManager.AppSettings["OperatorUserName"];
                return string.IsNullOrEmpty(name) ? Environment.UserName : name;
            }
        }

        public bool HasSomeGrant(int grant)
        {
            return Convert.ToInt64(DbHelper.Scalar(
                "SELECT COUNT(*) FROM CMDDATOperatorGrant WHERE UserName = @p0 AND GrantId = @p1",
                UserName, grant)) > 0;
        }

        public bool HasSomeGrant(CMDGrantType grant)
        {
            return HasSomeGrant((int)grant);
        }

        public bool HasSomeGrant(CMDGDOGrantType grant)
        {
            return HasSomeGrant((int)grant);
        }
    }
}
