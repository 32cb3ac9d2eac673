using System.Text.RegularExpressions;

namespace TCS.Lib.Data.Validation
{
    /// <summary>
    /// E-mail addresses.
    /// </summary>
    public static class Email
    {
        private static readonly Regex m_Address = new Regex(@"^[A-Za-z0-9_%+'-]+(\.[A-Za-z0-9_%+'-]+)*@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*$");

        /// <summary>True when the text is one well-formed address.</summary>
        public static bool Check(string email)
        {
            return !string.IsNullOrEmpty(email) && m_Address.IsMatch(email.Trim());
        }
    }
}
