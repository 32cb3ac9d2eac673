/*
 * Checks that tool.ExportDataTableToPdf writes a two-row table to Presenze.pdf on the desktop,
 * with a Progressivo column ahead of the table's own columns.
 */
using System;
using System.Data;
using System.IO;
using EldaVio.Classi;
using iTextSharp.text.pdf;
using System.Text;
using Xunit;

namespace EldaVio.Tests
{
    public class ToolTests
    {
        [Fact]
        public void ExportDataTableToPdf_WritesPresenzeOnTheDesktop_WithHeaderAndNumberedRows()
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The desktop folder may not exist for the account running the tests; CreateDirectory
            // does nothing when it already exists.
            Directory.CreateDirectory(desktop);
            DataTable presenze = new DataTable();
            presenze.Columns.Add("Cognome");
            presenze.Columns.Add("Ingresso");
            presenze.Rows.Add("Rossi", "09:00");
            presenze.Rows.Add("Bianchi", "09:15");

            tool.ExportDataTableToPdf(presenze);

            PdfReader reader = new PdfReader(System.IO.Path.Combine(desktop, "Presenze.pdf"));
            // Page one's raw content stream is read as ASCII so the regex below can find the cell
            // texts between parentheses.
            string content = Encoding.ASCII.GetString(reader.GetPageContent(1));
            reader.Close();
            // The cells are written in order: header, then number and values of each row.
            Assert.Matches(@"\(Progressivo\)[\s\S]*\(Cognome\)[\s\S]*\(Ingresso\)[\s\S]*\(1\)[\s\S]*\(Rossi\)[\s\S]*\(09:00\)[\s\S]*\(2\)[\s\S]*\(Bianchi\)", content);
        }
    }
}
