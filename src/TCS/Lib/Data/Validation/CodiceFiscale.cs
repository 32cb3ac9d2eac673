using System;

namespace TCS.Lib.Data.Validation
{
    /// <summary>
    /// The Italian tax code of a person (16 characters): check character and the data it holds.
    /// </summary>
    public static class CodiceFiscale
    {
        #region Tabelle
        // Values of the characters in odd positions (1st, 3rd, ...) for the check character.
        private static readonly int[] m_OddValues = { 1, 0, 5, 7, 9, 13, 15, 17, 19, 21, 2, 4, 18, 20, 11, 3, 6, 8, 12, 14, 16, 10, 22, 25, 24, 23 };

        // Month letters: A = January ... T = December.
        private const string m_Months = "ABCDEHLMPRST";

        // Letters that stand for digits in the codes of homonyms ("omocodia"): L = 0 ... V = 9.
        private const string m_Omocodia = "LMNPQRSTUV";

        // Positions that hold digits in a plain code.
        private static readonly int[] m_DigitPositions = { 6, 7, 9, 10, 12, 13, 14 };
        #endregion

        #region Metodi pubblici
        /// <summary>True when the code is well formed and its last character is the right one.</summary>
        public static bool Check(string cf)
        {
            if (cf == null || cf.Length != 16)
                return false;

            string code = cf.ToUpperInvariant();
            for (int i = 0; i < 16; i++)
            {
                char c = code[i];
                bool digitPlace = Array.IndexOf(m_DigitPositions, i) >= 0;
                if (digitPlace)
                {
                    if (!char.IsDigit(c) && m_Omocodia.IndexOf(c) < 0)
                        return false;
                }
                else if (c < 'A' || c > 'Z')
                    return false;
            }

            if (m_Months.IndexOf(code[8]) < 0)
                return false;

            return CheckChar(code.Substring(0, 15)) == code[15];
        }

        /// <summary>
        /// Reads the birth date, the birth-place code (cadastral code of the comune, or Z... for a
        /// foreign state) and the sex from a valid code. Returns false when the code is not valid.
        /// </summary>
        public static bool GetInfos(string cf, out DateTime birthDate, out string birthPlaceCode, out bool isMale)
        {
            birthDate = DateTime.MinValue;
            birthPlaceCode = string.Empty;
            isMale = false;

            if (!Check(cf))
                return false;

            string code = cf.ToUpperInvariant();
            int year = ReadNumber(code, 6, 2);
            int month = m_Months.IndexOf(code[8]) + 1;
            int day = ReadNumber(code, 9, 2);

            isMale = day <= 40;
            if (!isMale)
                day -= 40;

            // Two-digit year: a year later than the current one belongs to the last century.
            int currentYear = DateTime.Today.Year;
            year += currentYear - currentYear % 100;
            if (year > currentYear)
                year -= 100;

            if (day < 1 || day > DateTime.DaysInMonth(year, month))
                return false;

            birthDate = new DateTime(year, month, day);
            birthPlaceCode = code.Substring(11, 1) + ReadNumber(code, 12, 3).ToString("000");
            return true;
        }
        #endregion

        #region Metodi privati
        private static char CheckChar(string first15)
        {
            int sum = 0;
            for (int i = 0; i < 15; i++)
            {
                char c = first15[i];
                int value = char.IsDigit(c) ? c - '0' : c - 'A';
                // Positions are counted from 1: index 0 is the first, odd, position.
                sum += (i % 2 == 0) ? m_OddValues[value] : value;
            }
            return (char)('A' + sum % 26);
        }

        private static int ReadNumber(string code, int start, int length)
        {
            int n = 0;
            for (int i = start; i < start + length; i++)
            {
                char c = code[i];
                int digit = char.IsDigit(c) ? c - '0' : m_Omocodia.IndexOf(c);
                n = n * 10 + digit;
            }
            return n;
        }
        #endregion
    }
}
