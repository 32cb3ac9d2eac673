// Stand-in for the answer type of the remote web services (PDTLibrary.PDTWS, a SOAP proxy type in
// the original program): the services of stubs/Services fill it from the local database.
using System;
using System.Data;

namespace PDTLibrary.PDTWS
{
    public class CMDWSXResponse
    {
        public DataSet DataSet { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorDescription { get; set; }

        /// <summary>True when the call succeeded.</summary>
        public bool Result
        {
            get { return ErrorCode == 0; }
        }

        public CMDWSXResponse()
        {
            DataSet = new DataSet();
            ErrorDescription = string.Empty;
        }

        /// <summary>An answer holding the given tables.</summary>
        public static CMDWSXResponse Of(params DataTable[] tables)
        {
            CMDWSXResponse response = new CMDWSXResponse();
            foreach (DataTable table in tables)
                response.DataSet.Tables.Add(table);
            return response;
        }

        /// <summary>An answer carrying the error of a failed call.</summary>
        public static CMDWSXResponse Failed(Exception ex)
        {
            CMDWSXResponse response = new CMDWSXResponse();
            response.ErrorCode = -1;
            response.ErrorDescription = ex.Message;
            return response;
        }

        /// <summary>The same answer as the framework's response type.</summary>
        public TCS.Data.WS.Helpers.CMDWSXResponse ConvertResponse()
        {
            TCS.Data.WS.Helpers.CMDWSXResponse response = new TCS.Data.WS.Helpers.CMDWSXResponse();
            response.DataSet = DataSet;
            response.ErrorCode = ErrorCode;
            response.ErrorDescription = ErrorDescription;
            return response;
        }
    }
}
