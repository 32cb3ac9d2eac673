namespace TCS.Lib.Data.Formatting
{
    /// <summary>
    /// How a person's name is written.
    /// </summary>
    public static class UserContact
    {
        /// <summary>Surname then name, one space between ("Rossi Mario").</summary>
        public static string ToFullName(string cognome, string nome)
        {
            return string.Format("{0} {1}", cognome, nome).Trim();
        }
    }
}
