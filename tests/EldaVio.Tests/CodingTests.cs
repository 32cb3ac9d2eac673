/*
 * Exercises three library helpers. The codice fiscale is checked and decoded into birth date,
 * place and sex. A Code 39 bitmap is read back bar by bar from its pixels. The text of a PDF page
 * drawn with PDFsharp is extracted again after the file has been saved and reopened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using TCS.Lib.Data.Coding;
using TCS.Lib.Data.Validation;
using TCS.Pdf.Utils;
using Xunit;

namespace EldaVio.Tests
{
    public class CodingTests
    {
        #region Codice fiscale
        [Theory]
        [InlineData("RSSMRA85T10A562S", true)]
        [InlineData("rssmra85t10a562s", true)]   // typed in lower case
        [InlineData("RSSMRA85T10A56NH", true)]   // homonym: N stands for 2
        [InlineData("RSSMRA85T10A562T", false)]  // wrong check character
        [InlineData("RSSMRA85Z10A562S", false)]  // Z is no month
        [InlineData("RSSMRA85T10A562", false)]   // too short
        [InlineData("", false)]
        public void CodiceFiscale_Check(string cf, bool expected)
        {
            Assert.Equal(expected, CodiceFiscale.Check(cf));
        }

        /// <summary>
        /// In the homonym case the test expects the letter R in the place code to be read back as
        /// the digit 5, so A5R2 gives A552.
        /// </summary>
        [Theory]
        [InlineData("RSSMRA85T10A562S", "1985-12-10", "A562", true)]
        [InlineData("BNCLRA05E52F205H", "2005-05-12", "F205", false)]  // woman: day + 40; this century
        [InlineData("RSSMRA85T10A5R2D", "1985-12-10", "A552", true)]   // homonym letter in the place code
        public void CodiceFiscale_GetInfos_ReadsBirthDatePlaceAndSex(string cf, string date, string place, bool male)
        {
            DateTime birthDate;
            string birthPlace;
            bool isMale;

            // GetInfos reports success through its result and fills the three out values only for
            // a code it accepts.
            Assert.True(CodiceFiscale.GetInfos(cf, out birthDate, out birthPlace, out isMale));
            Assert.Equal(DateTime.Parse(date), birthDate);
            Assert.Equal(place, birthPlace);
            Assert.Equal(male, isMale);
        }

        [Theory]
        [InlineData("RSSMRA85B30A562G")]  // right check character, but 30 February
        [InlineData("RSSMRA85T10A562T")]  // wrong check character
        public void CodiceFiscale_GetInfos_RefusesAnInvalidCode(string cf)
        {
            DateTime birthDate;
            string birthPlace;
            bool isMale;

            // One case fails only on its date and the other only on its check character, so
            // GetInfos has to verify both.
            Assert.False(CodiceFiscale.GetInfos(cf, out birthDate, out birthPlace, out isMale));
        }
        #endregion

        #region Code 39
        // Bars and spaces of the Code 39 characters (w = wide, n = narrow).
        private static readonly Dictionary<char, string> m_Code39 = new Dictionary<char, string>
        {
            { '*', "nwnnwnwnn" }, { 'A', "wnnnnwnnw" }, { 'B', "nnwnnwnnw" }, { '1', "wnnwnnnnw" }
        };

        [Theory]
        [InlineData("A1", false, "*A1*")]
        [InlineData("a1", true, "*A1B*")]  // upper case; check character (10 + 1) mod 43 = B
        public void BarCode39_DrawsTheBarsOfEachCharacter(string data, bool checkDigit, string symbols)
        {
            using (Bitmap bmp = BarCode39.EncodeToBitmap(data, 72, checkDigit, string.Empty))
            {
                Assert.Equal(72, bmp.Height);

                // Runs of one colour along a row, from the first bar to the last.
                List<int> runs = new List<int>();
                // The middle row crosses every bar at full height.
                int y = bmp.Height / 2;
                // Stays null until the first dark pixel, so the white margin before the start
                // character is skipped. After that, each change of colour opens a new run.
                bool? black = null;
                for (int x = 0; x < bmp.Width; x++)
                {
                    // A pixel with brightness below one half counts as bar, and anything lighter
                    // counts as space.
                    bool isBlack = bmp.GetPixel(x, y).GetBrightness() < 0.5f;
                    if (black == null && !isBlack)
                        continue;
                    if (black == isBlack)
                        runs[runs.Count - 1]++;
                    else
                        runs.Add(1);
                    black = isBlack;
                }
                // The row ends in white, so the last run is the trailing margin and not an element
                // of the stop character.
                runs.RemoveAt(runs.Count - 1);  // the quiet zone after the stop character

                // The shortest run is taken as the narrow width and any longer run as wide. The
                // check therefore holds whatever the pixel width of a module and the
                // wide-to-narrow ratio; for example, 2 px runs read as n and 5 px runs as w.
                int narrow = runs.Min();
                string read = string.Concat(runs.Select(r => r > narrow ? "w" : "n"));
                // Characters are separated by one narrow space. For "*A1*" this gives 4 × 9 + 3 =
                // 39 elements, the same count as the runs left after the trailing margin is
                // dropped.
                string expected = string.Join("n", symbols.Select(c => m_Code39[c]));
                Assert.Equal(expected, read);
            }
        }

        [Fact]
        public void BarCode39_RefusesACharacterOutsideTheSet()
        {
            // @ is not among the 43 characters of Code 39, so encoding must fail rather than skip
            // it.
            Assert.Throws<ArgumentException>(() => BarCode39.EncodeToBitmap("RSS@1", 72, false, string.Empty));
        }
        #endregion

        #region Testo dei PDF
        /// <summary>
        /// The font resolver is global and is set only when none is present, so a resolver
        /// installed earlier in the run is kept. Both encodings are drawn, and the accented "à" has
        /// to come back from each of them.
        /// </summary>
        [Theory]
        [InlineData(PdfFontEncoding.Unicode)]
        [InlineData(PdfFontEncoding.WinAnsi)]
        public void PdfTextExtractor_ReadsTheTextOfAnImportedPage(PdfFontEncoding encoding)
        {
            // The page is drawn with the font that the PDFsharp package ships.
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new PackageFontResolver();

            // A unique name in the temp folder lets runs happen side by side without overwriting
            // each other's file.
            string path = Path.Combine(Path.GetTempPath(), "eldavio-pdftext-" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                using (PdfDocument doc = new PdfDocument())
                {
                    PdfPage page = doc.AddPage();
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                    {
                        XFont font = new XFont("Segoe WP", 12, XFontStyleEx.Regular, new XPdfFontOptions(encoding));
                        g.DrawString("Si CERTIFICA che il Dott. Mario Rossi,", font, XBrushes.Black, 50, 100);
                        g.DrawString("nato a Città di Castello, RSSMRA85T10A562S", font, XBrushes.Black, 50, 120);
                    }
                    doc.Save(path);
                }

                // Text is taken from the page read back from the saved file, not from the page
                // built in memory.
                PdfDocument input = PdfReader.Open(path, PdfDocumentOpenMode.Import);
                string text = PdfTextExtractor.GetText(input.Pages[0]);

                // The two lines, drawn 20 points apart, must come back joined by a single space.
                Assert.Equal("Si CERTIFICA che il Dott. Mario Rossi, nato a Città di Castello, RSSMRA85T10A562S", text);
            }
            finally
            {
                // Runs in finally, so the file is removed even when an assertion fails.
                File.Delete(path);
            }
        }

        /// <summary>
        /// Resolves every family, bold or italic, to the single SegoeWP face and returns that
        /// face's bytes from the PDFsharp WPFonts package.
        /// </summary>
        private class PackageFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                return new FontResolverInfo("SegoeWP");
            }

            public byte[] GetFont(string faceName)
            {
                return PdfSharp.WPFonts.FontDataHelper.SegoeWP;
            }
        }
        #endregion
    }
}
