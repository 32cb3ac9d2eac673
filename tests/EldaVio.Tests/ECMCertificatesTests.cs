using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using TCS.Pdf.Utils;
using Xunit;
using static EldaVio.Tests.Dialogs;

namespace EldaVio.Tests
{
    /// <summary>
    /// FormECMCertificates on a certificate PDF of several pages, one doctor a page. The sends end
    /// in a MessageBox, so they are run in the program under Xvfb, not here.
    /// </summary>
    public class ECMCertificatesTests
    {
        private static string NuovoCF() { return Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper(); }

        /// <summary>
        /// A certificate PDF with one page for each doctor (surname, name, tax code), worded as the
        /// form reads it: the name after "CERTIFICA … Dott.", then a comma, the tax code and "nato".
        /// </summary>
        internal static string CertificatiPdf(string dir, params string[][] medici)
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new PackageFontResolver();
            string path = Path.Combine(dir, "certificati.pdf");
            using (PdfDocument doc = new PdfDocument())
            {
                doc.Info.Title = "Certificati ECM";
                foreach (string[] m in medici)
                {
                    PdfPage page = doc.AddPage();
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                    {
                        XFont font = new XFont("Segoe WP", 11);
                        string[] righe = {
                            "Co.Ge.A.P.S.",
                            "Consorzio per la Gestione Anagrafica delle Professioni Sanitarie",
                            "Si CERTIFICA che il medico Dott. " + m[0] + " " + m[1] + ", " + m[2],
                            "nato a ROMA il 01/01/1980, ha acquisito nel triennio 2020 - 2022",
                            "n. 150 crediti formativi ECM come risulta dall'anagrafe dei crediti ECM." };
                        for (int i = 0; i < righe.Length; i++)
                            g.DrawString(righe[i], font, XBrushes.Black, 50, 100 + 20 * i);
                    }
                }
                doc.Save(path);
            }
            return path;
        }

        [Fact]
        public void StampaCertificato_SplitsThePageOfTheTypedTaxCode_AndOpensIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ecm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] cf = { NuovoCF(), NuovoCF(), NuovoCF() };
            string pdf = CertificatiPdf(dir, new[] { "ROSSI", "MARIO", cf[0] }, new[] { "BIANCHI", "ANNA", cf[1] }, new[] { "VERDI", "LUCA", cf[2] });
            string log = Path.Combine(dir, "opened.log");
            Environment.SetEnvironmentVariable("ELDAVIO_OPENER_LOG", log);

            using (FormECMCertificates form = new FormECMCertificates())
            {
                Field<TextBox>(form, "txtFileName").Text = pdf;
                Field<TextBox>(form, "txtCF").Text = cf[1];
                Click(form, "buttonPrintCertificate_Click");
            }

            // The opener records the file it was given (stubs/Opener/xdg-open), a moment later.
            string opened = null;
            for (int i = 0; i < 50 && opened == null; i++, Thread.Sleep(100))
                if (File.Exists(log))
                    opened = File.ReadAllLines(log).Select(l => l.Substring("xdg-open ".Length)).LastOrDefault(l => l.Contains("FormECMCertificates") && File.Exists(l)
                        && PdfTextExtractor.GetText(PdfReader.Open(l, PdfDocumentOpenMode.Import).Pages[0]).Contains(cf[1]));
            Assert.NotNull(opened);
            PdfDocument page = PdfReader.Open(opened, PdfDocumentOpenMode.Import);
            Assert.Equal(1, page.PageCount);
            Assert.Contains("Dott. BIANCHI ANNA, " + cf[1] + " nato", PdfTextExtractor.GetText(page.Pages[0]));
            // The page was split out beside the source under the doctor's name, and that copy is gone.
            Assert.Equal(new[] { pdf, log }, Directory.GetFiles(dir).OrderBy(f => f != pdf));
        }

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
    }
}
