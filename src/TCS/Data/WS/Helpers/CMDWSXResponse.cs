using System.Data;

namespace TCS.Data.WS.Helpers
{
    /// <summary>
    /// A web-service answer: its data, and an error code (0 when the call succeeded) with its text.
    /// </summary>
    public class CMDWSXResponse
    {
        public DataSet DataSet { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorDescription { get; set; }

        public CMDWSXResponse()
        {
            DataSet = new DataSet();
            ErrorDescription = string.Empty;
        }
    }
}
