/*
 * Rebuilds the text a PDF page shows by walking the operators of its content stream. GetText first
 * builds a FontMap for each font resource of the page from its ToUnicode CMap. Walk then goes
 * through the parsed stream, with the current font passed by ref: Tf switches fonts, the show
 * operators append decoded strings, and the positioning operators, ET and wide TJ gaps put single
 * spaces between the pieces. FontMap turns the raw codes of a string into characters by its bfchar
 * and bfrange entries.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;

namespace TCS.Pdf.Utils
{
    /// <summary>
    /// Reads the text that a PDF page shows, from the text operators of its content stream.
    /// </summary>
    public static class PdfTextExtractor
    {
        #region Costanti
        // A gap inside a TJ array wider than this (thousandths of the font size) is a space.
        private const double m_WordGap = 200;
        #endregion

        #region Metodi pubblici
        /// <summary>
        /// The text of the page, in the order it is drawn; separate pieces of text are joined by
        /// one space.
        /// </summary>
        public static string GetText(PdfPage page)
        {
            // The keys are the names from the page's /Font dictionary, and Tf operands are looked
            // up by that same string.
            Dictionary<string, FontMap> fonts = ReadFonts(page);
            StringBuilder text = new StringBuilder();
            // Text shown before any Tf is taken as it is. Because the font is passed by ref, a Tf
            // inside a nested sequence still applies after that sequence ends.
            FontMap font = FontMap.Plain;
            Walk(ContentReader.ReadContent(page), fonts, ref font, text);
            // Trim drops the space that a closing ET leaves at the end.
            return text.ToString().Trim();
        }

        /// <summary>The bytes of a PDF file.</summary>
        public static byte[] PDFToByte(string path)
        {
            return File.ReadAllBytes(path);
        }
        #endregion

        #region Lettura del contenuto
        private static void Walk(CSequence sequence, Dictionary<string, FontMap> fonts, ref FontMap font, StringBuilder text)
        {
            foreach (CObject obj in sequence)
            {
                COperator op = obj as COperator;
                if (op == null)
                {
                    // Nested sequences are walked in turn. Arrays are skipped here because TJ
                    // reads its array from its operands.
                    if (obj is CSequence && !(obj is CArray))
                        Walk((CSequence)obj, fonts, ref font, text);
                    continue;
                }

                switch (op.OpCode.OpCodeName)
                {
                    case OpCodeName.Tf:
                        CName name = op.Operands.Count > 0 ? op.Operands[0] as CName : null;
                        // When the name is not found, TryGetValue sets font to null, so resetting
                        // it to Plain is what keeps the later Decode calls from failing.
                        if (name == null || !fonts.TryGetValue(name.Name, out font))
                            font = FontMap.Plain;
                        break;
                    case OpCodeName.Tj:
                    case OpCodeName.QuoteSingle:
                    case OpCodeName.QuoteDouble:
                        Separate(text);
                        // The string is taken as the last operand because the double-quote
                        // operator puts two spacing numbers before it.
                        CString s = op.Operands.Count > 0 ? op.Operands[op.Operands.Count - 1] as CString : null;
                        if (s != null)
                            text.Append(font.Decode(s.Value));
                        break;
                    case OpCodeName.TJ:
                        Separate(text);
                        CArray array = op.Operands.Count > 0 ? op.Operands[0] as CArray : null;
                        if (array == null)
                            break;
                        // Numbers in a TJ array are shifts in thousandths of the font size. Only a
                        // shift below -200 counts as a space: -250 splits the words, while -120 or
                        // any positive number does not.
                        foreach (CObject item in array)
                        {
                            if (item is CString)
                                text.Append(font.Decode(((CString)item).Value));
                            else if (NumberOf(item) < -m_WordGap)
                                Separate(text);
                        }
                        break;
                    case OpCodeName.Td:
                    case OpCodeName.TD:
                    case OpCodeName.Tm:
                    case OpCodeName.Tx:
                    case OpCodeName.ET:
                        Separate(text);
                        break;
                }
            }
        }

        private static void Separate(StringBuilder text)
        {
            // A space is never added at the start or after existing whitespace, so repeated
            // separators give one space.
            if (text.Length > 0 && !char.IsWhiteSpace(text[text.Length - 1]))
                text.Append(' ');
        }

        private static double NumberOf(CObject item)
        {
            if (item is CInteger)
                return ((CInteger)item).Value;
            if (item is CReal)
                return ((CReal)item).Value;
            // Anything that is not a number counts as 0, which never makes a gap.
            return 0;
        }
        #endregion

        #region Font
        private static Dictionary<string, FontMap> ReadFonts(PdfPage page)
        {
            Dictionary<string, FontMap> fonts = new Dictionary<string, FontMap>();
            PdfDictionary fontDict = page.Resources.Elements.GetDictionary("/Font");
            // With no /Font dictionary, every Tf falls back to Plain.
            if (fontDict == null)
                return fonts;

            foreach (string key in fontDict.Elements.Keys)
            {
                PdfDictionary font = fontDict.Elements.GetDictionary(key);
                PdfDictionary toUnicode = font == null ? null : font.Elements.GetDictionary("/ToUnicode");
                // The unfiltered (decoded) stream is read as ASCII, since a CMap is
                // PostScript-like text with hex codes.
                fonts[key] = toUnicode != null && toUnicode.Stream != null
                    ? FontMap.FromCMap(Encoding.ASCII.GetString(toUnicode.Stream.UnfilteredValue))
                    : FontMap.Plain;
            }
            return fonts;
        }

        /// <summary>
        /// Turns the codes of a font into text: through its ToUnicode map when it has one,
        /// otherwise one byte a character.
        /// </summary>
        private class FontMap
        {
            /// <summary>
            /// With no map, Decode returns each string unchanged.
            /// </summary>
            public static readonly FontMap Plain = new FontMap(1, null);

            private readonly int m_CodeLength;
            private readonly Dictionary<int, string> m_Map;

            private FontMap(int codeLength, Dictionary<int, string> map)
            {
                m_CodeLength = codeLength;
                m_Map = map;
            }

            public string Decode(string raw)
            {
                if (m_Map == null)
                    return raw;

                StringBuilder sb = new StringBuilder();
                // Codes are read in big-endian groups of m_CodeLength bytes. Bytes left over at
                // the end are ignored, and codes with no entry add nothing. With a length of 2,
                // the two chars 0x00 0x41 give code 65.
                for (int i = 0; i + m_CodeLength <= raw.Length; i += m_CodeLength)
                {
                    int code = 0;
                    for (int b = 0; b < m_CodeLength; b++)
                        code = (code << 8) | (raw[i + b] & 0xFF);
                    string value;
                    if (m_Map.TryGetValue(code, out value))
                        sb.Append(value);
                }
                return sb.ToString();
            }

            public static FontMap FromCMap(string cmap)
            {
                Dictionary<int, string> map = new Dictionary<int, string>();
                int codeLength = 1;

                // The code length comes from the first codespacerange only: <0000> has four hex
                // digits, which means 2 bytes. Without that line the length stays at 1.
                Match range = Regex.Match(cmap, @"begincodespacerange\s*<([0-9A-Fa-f]+)>");
                if (range.Success)
                    codeLength = range.Groups[1].Value.Length / 2;

                // A bfchar pair maps one source code to its destination. An empty destination maps
                // the code to "", so that code shows nothing.
                foreach (Match block in Regex.Matches(cmap, @"beginbfchar(.*?)endbfchar", RegexOptions.Singleline))
                    foreach (Match m in Regex.Matches(block.Groups[1].Value, @"<([0-9A-Fa-f]+)>\s*<([0-9A-Fa-f]*)>"))
                        map[Hex(m.Groups[1].Value)] = Utf16(m.Groups[2].Value);

                foreach (Match block in Regex.Matches(cmap, @"beginbfrange(.*?)endbfrange", RegexOptions.Singleline))
                    foreach (Match m in Regex.Matches(block.Groups[1].Value, @"<([0-9A-Fa-f]+)>\s*<([0-9A-Fa-f]+)>\s*(<[0-9A-Fa-f]*>|\[[^\]]*\])"))
                    {
                        int lo = Hex(m.Groups[1].Value);
                        int hi = Hex(m.Groups[2].Value);
                        string dst = m.Groups[3].Value;
                        if (dst.StartsWith("["))
                        {
                            MatchCollection items = Regex.Matches(dst, @"<([0-9A-Fa-f]*)>");
                            // An array gives one destination per code, and the loop stops at the
                            // end of the range or of the array, whichever comes first.
                            for (int c = lo; c <= hi && c - lo < items.Count; c++)
                                map[c] = Utf16(items[c - lo].Groups[1].Value);
                        }
                        else
                        {
                            // The last character of the destination grows with the code.
                            string first = Utf16(dst.Trim('<', '>'));
                            // An empty destination would leave no last character to step, so the
                            // range is skipped.
                            if (first.Length == 0)
                                continue;
                            for (int c = lo; c <= hi; c++)
                                map[c] = first.Substring(0, first.Length - 1) + (char)(first[first.Length - 1] + c - lo);
                        }
                    }

                return new FontMap(codeLength, map);
            }

            private static int Hex(string hex)
            {
                return int.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }

            private static string Utf16(string hex)
            {
                StringBuilder sb = new StringBuilder();
                // Each group of four hex digits becomes one UTF-16 unit ("00410042" gives "AB").
                // Surrogate pairs come out as two units, and a trailing group shorter than four
                // digits is dropped.
                for (int i = 0; i + 4 <= hex.Length; i += 4)
                    sb.Append((char)Hex(hex.Substring(i, 4)));
                return sb.ToString();
            }
        }
        #endregion
    }
}
