/*
 * Turns a text into a Code 39 barcode picture. Draw checks each character against m_Alphabet, adds
 * the optional check character, frames the text with the start/stop pattern, works out the bitmap
 * width and paints the bars and an optional caption. EncodeToBitmap returns that bitmap drawn with
 * a monospace caption font. Encode picks the caption font through CaptionFont, draws the bitmap
 * and returns it as PNG bytes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;

namespace TCS.Lib.Data.Coding
{
    /// <summary>
    /// Code 39 barcodes: every character is 5 bars and 4 spaces, 3 of them wide, framed by the
    /// start/stop character '*'.
    /// </summary>
    public static class BarCode39
    {
        #region Costanti
        private const string m_Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";

        // Bar, space, bar ... (9 elements) of each character of m_Alphabet: 1 = wide, 0 = narrow.
        private static readonly string[] m_Patterns =
        {
            "000110100", "100100001", "001100001", "101100000", "000110001", "100110000", "001110000", "000100101", "100100100", "001100100",
            "100001001", "001001001", "101001000", "000011001", "100011000", "001011000", "000001101", "100001100", "001001100", "000011100",
            "100000011", "001000011", "101000010", "000010011", "100010010", "001010010", "000000111", "100000110", "001000110", "000010110",
            "110000001", "011000001", "111000000", "010010001", "110010000", "011010000", "010000101", "110000100", "011000100", "010101000",
            "010100010", "010001010", "000101010"
        };
        private const string m_StartStop = "010010100";

        private const int m_Narrow = 2;
        private const int m_Wide = 6;
        private const int m_QuietZone = 10 * m_Narrow;
        private const float m_CaptionFontSize = 10f;
        #endregion

        #region Metodi pubblici
        /// <summary>
        /// Draws the barcode of the text, height pixels high. The mod-43 check character is added
        /// when asked; a caption, when given, is written under the bars.
        /// </summary>
        public static Bitmap EncodeToBitmap(string data, int height, bool addCheckDigit, string caption)
        {
            // Draw no longer uses the font once it returns, so the font can be disposed while the
            // bitmap lives on.
            using (Font font = new Font(FontFamily.GenericMonospace, m_CaptionFontSize))
                return Draw(data, height, addCheckDigit, caption, font);
        }

        /// <summary>
        /// The barcode as PNG bytes; the caption, if any, is written in the given font (a font
        /// file is loaded when it exists, otherwise the installed family is used).
        /// </summary>
        public static byte[] Encode(string data, int height, bool addCheckDigit, string caption, string fontFamily, string fontFile)
        {
            // The collection is declared first so that it is disposed after the Font built from
            // one of its families.
            using (PrivateFontCollection fonts = new PrivateFontCollection())
            using (Font font = CaptionFont(fonts, fontFamily, fontFile))
            using (Bitmap bmp = Draw(data, height, addCheckDigit, caption, font))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                // ToArray copies the stream's bytes, so the array is still valid after the stream
                // and the bitmap are disposed.
                return ms.ToArray();
            }
        }
        #endregion

        #region Metodi privati
        private static Bitmap Draw(string data, int height, bool addCheckDigit, string caption, Font font)
        {
            // Upper-casing lets lower-case letters be encoded. Null is read as an empty text,
            // which gives just the start and stop patterns, plus '0' when the check character is
            // asked for.
            string text = (data ?? string.Empty).ToUpperInvariant();
            int sum = 0;
            foreach (char c in text)
            {
                int idx = m_Alphabet.IndexOf(c);
                if (idx < 0)
                    throw new ArgumentException(string.Format("Il carattere '{0}' non è codificabile in Code 39.", c), "data");
                // The check character is the sum of the alphabet positions mod 43: for "AB", 10 +
                // 11 = 21, so 'L' is appended.
                sum += idx;
            }
            if (addCheckDigit)
                text += m_Alphabet[sum % 43];

            // There are two more slots than characters, for the start pattern at the front and the
            // stop pattern at the end.
            string[] symbols = new string[text.Length + 2];
            symbols[0] = symbols[symbols.Length - 1] = m_StartStop;
            for (int i = 0; i < text.Length; i++)
                symbols[i + 1] = m_Patterns[m_Alphabet.IndexOf(text[i])];

            // Each character is followed by a narrow space, except the last one.
            int width = 2 * m_QuietZone + (symbols.Length - 1) * m_Narrow;
            // For "AB" with its check character there are 5 symbols, so the base is 2 * 20 + 4 * 2
            // = 48 pixels, and each symbol's elements are added to it.
            foreach (string p in symbols)
                width += p.Sum(e => e == '1' ? m_Wide : m_Narrow);

            // One pixel of gap above the text (it starts at height + 1) and one below it.
            int captionHeight = string.IsNullOrEmpty(caption) ? 0 : font.Height + 2;
            Bitmap bmp = new Bitmap(width, height + captionHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                int x = m_QuietZone;
                foreach (string p in symbols)
                {
                    for (int e = 0; e < p.Length; e++)
                    {
                        int w = p[e] == '1' ? m_Wide : m_Narrow;
                        // Even elements are bars and are painted black. Odd elements are spaces,
                        // which stay white from Clear and only move x.
                        if (e % 2 == 0)
                            g.FillRectangle(Brushes.Black, x, 0, w, height);
                        x += w;
                    }
                    // This gap also follows the stop pattern, but nothing is drawn after it, so
                    // the right quiet zone is unchanged.
                    x += m_Narrow;
                }

                if (captionHeight > 0)
                {
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
                        g.DrawString(caption, font, Brushes.Black, new RectangleF(0, height + 1, width, captionHeight), sf);
                }
            }
            return bmp;
        }

        private static Font CaptionFont(PrivateFontCollection fonts, string fontFamily, string fontFile)
        {
            if (!string.IsNullOrEmpty(fontFile) && File.Exists(fontFile))
            {
                fonts.AddFontFile(fontFile);
                // When no family in the file has the requested name, the first family the file
                // holds is used.
                FontFamily family = fonts.Families.FirstOrDefault(f => f.Name == fontFamily) ?? fonts.Families[0];
                return new Font(family, m_CaptionFontSize);
            }
            if (!string.IsNullOrEmpty(fontFamily))
                return new Font(fontFamily, m_CaptionFontSize);
            return new Font(FontFamily.GenericMonospace, m_CaptionFontSize);
        }
        #endregion
    }
}
