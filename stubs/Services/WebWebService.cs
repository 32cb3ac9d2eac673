// Stand-in for the remote report service (PDTLibrary.PDTCrystalService, a SOAP proxy of a report
// server in the original program, which is not part of this project). It reads the records from
// the local SQLite database and renders plain PDF pages with iTextSharp.
using System;
using System.Data;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PDTLibrary.Data;
using PDTLibrary.Model;

namespace PDTLibrary.PDTCrystalService
{
    public partial class WebWebService : IDisposable
    {
        #region Attestati
        /// <summary>L'attestato del relatore di un corso, dato l'Id dell'associazione (ARS).</summary>
        public byte[] GetBytesOfANRAttestato(int idArs, ref string error)
        {
            // Any exception, including a database failure, comes back as null with its message in
            // error, never as a throw.
            try
            {
                DataTable dt = DbHelper.GetTable(
                    "SELECT ANR.Nome, ANR.Cognome, ARS.Crediti, ANC.Titolo, ANC.Sede, ANC.DataInizio, ANC.DataFine " +
                    "FROM ARS JOIN ANR ON ANR.Id = ARS.IdRelatore JOIN ANC ON ANC.Id = ARS.IdCorso WHERE ARS.Id = @p0", idArs);
                if (dt.Rows.Count == 0)
                {
                    error = "Relatore del corso non trovato: " + idArs;
                    return null;
                }
                DataRow r = dt.Rows[0];
                error = string.Empty;
                return Attestato("ATTESTATO", r, "ha partecipato in qualità di relatore al corso", Convert.ToDecimal(r["Crediti"]));
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }

        /// <summary>Una pagina: titolo, nome e cognome, la frase, il corso con luogo e date, i crediti.</summary>
        private byte[] Attestato(string titolo, DataRow r, string frase, decimal crediti)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Document doc = new Document(PageSize.A4, 60, 60, 80, 60);
                PdfWriter.GetInstance(doc, ms);
                doc.Open();
                Paragraph p = new Paragraph(titolo, FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 28));
                p.Alignment = Element.ALIGN_CENTER;
                p.SpacingAfter = 40;
                doc.Add(p);
                Font testo = FontFactory.GetFont(FontFactory.HELVETICA, 14);
                Riga(doc, CMDCommon.Getkey("StrutturaProponenete") + " attesta che", testo);
                Riga(doc, r["Nome"] + " " + r["Cognome"], FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 22));
                Riga(doc, frase, testo);
                Riga(doc, "\"" + r["Titolo"] + "\"", FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 16));
                string quando = r["DataInizio"] is DateTime ? " dal " + ((DateTime)r["DataInizio"]).ToString("dd/MM/yyyy") : string.Empty;
                if (r["DataFine"] is DateTime) quando += " al " + ((DateTime)r["DataFine"]).ToString("dd/MM/yyyy");
                Riga(doc, "tenutosi" + (r["Sede"].ToString().Length > 0 ? " presso " + r["Sede"] : string.Empty) + quando, testo);
                if (crediti > 0)
                    Riga(doc, "conseguendo " + crediti.ToString("0.##") + " crediti formativi ECM", testo);
                Riga(doc, "Rilasciato il " + DateTime.Today.ToString("dd/MM/yyyy"), FontFactory.GetFont(FontFactory.HELVETICA, 11));
                doc.Close();
                return ms.ToArray();
            }
        }

        private static void Riga(Document doc, string testo, Font font)
        {
            Paragraph p = new Paragraph(testo, font);
            p.Alignment = Element.ALIGN_CENTER;
            p.SpacingAfter = 18;
            doc.Add(p);
        }
        #endregion

        #region Report
        /// <summary>
        /// Il report di quel nome sui dati dati: una tabella per ogni DataTable, con una colonna per
        /// ogni colonna; le immagini (byte[], come i codici QR e Code39) sono stampate nella cella.
        /// </summary>
        public byte[] GetBytesOfReport(string reportFile, DataSet data, string[] parameters, ref string error)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    Document doc = new Document(PageSize.A4.Rotate(), 30, 30, 30, 30);
                    PdfWriter.GetInstance(doc, ms);
                    doc.Open();
                    doc.Add(new Paragraph(Path.GetFileNameWithoutExtension(reportFile), FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 16)));
                    Font intestazione = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 7);
                    Font cella = FontFactory.GetFont(FontFactory.HELVETICA, 7);
                    foreach (DataTable table in data.Tables)
                    {
                        DataColumn[] colonne = table.Columns.Cast<DataColumn>().ToArray();
                        Paragraph nome = new Paragraph(table.TableName + " (" + table.Rows.Count + ")", FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 11));
                        nome.SpacingBefore = 10;
                        nome.SpacingAfter = 6;
                        doc.Add(nome);
                        if (colonne.Length == 0) continue;
                        PdfPTable pdfTable = new PdfPTable(colonne.Length);
                        pdfTable.WidthPercentage = 100;
                        pdfTable.HeaderRows = 1;
                        foreach (DataColumn c in colonne)
                            pdfTable.AddCell(new Phrase(c.ColumnName, intestazione));
                        foreach (DataRow row in table.Rows)
                            foreach (DataColumn c in colonne)
                                if (row[c] is byte[] && ((byte[])row[c]).Length > 0)
                                    pdfTable.AddCell(new PdfPCell(iTextSharp.text.Image.GetInstance((byte[])row[c]), true));
                                else
                                    pdfTable.AddCell(new Phrase(row[c] is DateTime ? ((DateTime)row[c]).ToString("dd/MM/yyyy HH:mm") : row[c] is byte[] ? "" : row[c].ToString(), cella));
                        doc.Add(pdfTable);
                    }
                    doc.Close();
                    error = string.Empty;
                    return ms.ToArray();
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }
        #endregion

        public void Dispose()
        {
        }
    }
}
