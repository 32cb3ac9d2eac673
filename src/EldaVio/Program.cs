/*
 * Starts the application on FormMain with the command-line arguments and holds process-wide state:
 * a configuration object, the current operator whose UserName other forms record, a connection
 * string fetched from the web service, and a helper that reads flag strings as booleans.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Configuration;

using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;


namespace EldaVio
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary> 
        
        [STAThread]
        static void Main(string[] strArgs)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(strArgs));
            
        }

        public static CMDCFGConfiguration Configuration = new CMDCFGConfiguration();

        public static CMDDATOperator Operator = new CMDDATOperator();

        #region --- Eventi e Delegati ---

        #region ** Metodi Passivi **
        /// <summary>
        /// Each read calls SecureWS.GetConnectionInfo, Base64-decodes the reply and converts the
        /// bytes to text as UTF-8; nothing is cached, so every access makes a new web-service call.
        /// </summary>
        public static string ConnessioneDb
        {
            get
            {
                SecureWS ws = new SecureWS();
                UTF8Encoding encoder = new UTF8Encoding();
                Decoder utf8decode = encoder.GetDecoder();
                String test = ws.GetConnectionInfo();
                Byte[] longByte1 = System.Convert.FromBase64String(test);
                Int32 chCount1 = utf8decode.GetCharCount(longByte1, 0, longByte1.Length);
                Char[] car2 = new Char[chCount1];
                Int32 CharactersDecodedCount = utf8decode.GetChars(longByte1, 0, longByte1.Length, car2, 0);
                return new string(car2);
            }
        }

        /// <summary>
        /// Integers count by value, so "0" is false and "2" is true; "true" or "false" in any case
        /// come next; any other non-empty text, such as "yes", is true, and only "" is false; null
        /// throws at Equals.
        /// </summary>
        public static bool BoolValue(string val)
        {
            int b;
            if (int.TryParse(val, out b))
                return b != 0;
            bool r;
            if (bool.TryParse(val, out r))
                return r;
            return !val.Equals(string.Empty);
        }
        #endregion
        #endregion
    }

    
}
