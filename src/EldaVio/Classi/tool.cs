/*
 * Writes a DataTable to Presenze.pdf on the user's desktop as a full-width A4 table in 5-point
 * Helvetica. A leading column numbers the rows from 1, followed by a header row of column names
 * and then one row of cells per data row, each value turned into text with ToString. Any existing
 * file of that name is overwritten. The file stream, document and writer are disposed in nested
 * using blocks once the table is added and the document closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using PDTLibrary.Model;
using iTextSharp.text.pdf;
using iTextSharp.text;
using System.IO;
namespace EldaVio.Classi
{
    class tool
    {
        public static void ExportDataTableToPdf(DataTable dtDb)
        {
            string filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Presenze.pdf");
            iTextSharp.text.Font fnt = FontFactory.GetFont("Helvetica", 5);
            using (System.IO.FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                using (Document doc = new Document(PageSize.A4))
                {
                    using (PdfWriter writer = PdfWriter.GetInstance(doc, fs))
                    {
                        doc.Open();
                        // Columns.Count + 1 makes room for the numbering column; 4 data columns,
                        // for example, give a 5-column table.
                        PdfPTable table = new PdfPTable(dtDb.Columns.Count + 1);
                        List<float> widths = new List<float>();
                        for (int i = 0; i < dtDb.Columns.Count + 1; i++)
                        {
                            // All relative widths are equal, so each column takes the same share
                            // of the page width.
                            widths.Add(10f);
                        }
                        float[] array = widths.ToArray();
                        table.SetWidths(array);
                        table.WidthPercentage = 100;
                        PdfPCell cell = new PdfPCell(new Phrase("Presenze"));
                        cell.Colspan = dtDb.Columns.Count + 1;
                        table.AddCell(new Phrase("Progressivo", fnt));

                        foreach (DataColumn c in dtDb.Columns)
                        {
                            table.AddCell(new Phrase(c.ColumnName, fnt));
                        }

                        int iProg = 0;
                        foreach (DataRow row in dtDb.Rows)
                        {
                            iProg = iProg + 1;
                            if (dtDb.Rows.Count > 0)
                            {
                               table.AddCell(new Phrase(iProg.ToString(), fnt));
                                int i = 0;
                                foreach (DataColumn c in dtDb.Columns)
                                {
                                    // Cells are filled by column position i, in the same order as
                                    // the header names, so each value lines up under its column
                                    // name.
                                    table.AddCell(new Phrase(row[i].ToString(), fnt));
                                    i++;
                                }
                            }
                            
                        }
                        doc.Add(table);
                        doc.Close();
                    }

                }
            }
        }
    }
}
