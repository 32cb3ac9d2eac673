// Stand-in for the participant certificates of the remote report web service
// (PDTLibrary.PDTCrystalService, a SOAP proxy in the original program, whose server renders
// Crystal Reports): the certificate of a participant is rendered here as a plain PDF page with
// iTextSharp, from the participant's row and the accesses recorded at the desk.
using System;
using System.Data;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.Model.Types;

namespace PDTLibrary.PDTCrystalService
{
    public partial class WebWebService
    {
        /// <summary>
        /// The ECM certificate of a participant; error tells why there is none (participant
        /// not found or cancelled) and is left empty on success.
        /// </summary>
        public byte[] GetBytesOfANPAttestato(int idAnp, ref string error)
        {
            CMDANP anp = new CMDANP();
            error = AttestatoNonRilasciabile(anp, idAnp);
            if (error.Length > 0) return null;
            return AttestatoPdf(anp, "ATTESTATO DI PARTECIPAZIONE ECM", null);
        }

        /// <summary>
        /// The attendance certificate of a participant, with the accesses recorded at the desk;
        /// error tells why there is none (also when no access was recorded).
        /// </summary>
        public byte[] GetBytesOfANPAttestatoFrequenza(int idAnp, ref string error)
        {
            CMDANP anp = new CMDANP();
            error = AttestatoNonRilasciabile(anp, idAnp);
            if (error.Length > 0) return null;
            DataTable accessi = DbHelper.GetTable(
                "SELECT DataOra, CASE Operazione WHEN 'A' THEN 'Accettazione' WHEN 'I' THEN 'Ingresso' ELSE 'Uscita' END AS Operazione " +
                "FROM CMDANPAccessi WHERE IdAnp = @p0 ORDER BY DataOra, Id", idAnp);
            if (accessi.Rows.Count == 0)
            {
                error = "Nessuna presenza registrata per il partecipante";
                return null;
            }
            return AttestatoPdf(anp, "ATTESTATO DI FREQUENZA", accessi);
        }

        private static string AttestatoNonRilasciabile(CMDANP anp, int idAnp)
        {
            if (!anp.Load(idAnp)) return anp.LastError;
            if (anp.TipoStatoIscrizione_Enum == CMDENUTipoStatoIscrizione.ANNULLATO) return "L'iscrizione del partecipante risulta annullata";
            return string.Empty;
        }

        private static byte[] AttestatoPdf(CMDANP anp, string titolo, DataTable accessi)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (Document doc = new Document(PageSize.A4))
                {
                    PdfWriter.GetInstance(doc, ms);
                    doc.Open();
                    Paragraph intestazione = new Paragraph(titolo, FontFactory.GetFont("Helvetica", 18, Font.BOLD));
                    intestazione.Alignment = Element.ALIGN_CENTER;
                    doc.Add(intestazione);
                    doc.Add(new Paragraph(" "));
                    string nascita = anp.DataNascita == DateTime.MinValue ? "" : ", nato/a a " + anp.CittaNascita + " il " + anp.DataNascita.ToString("dd/MM/yyyy");
                    doc.Add(new Paragraph("Si attesta che " + anp.Cognome + " " + anp.Nome + nascita + ", codice fiscale " + anp.CodiceFiscale.ToUpper() +
                        ", ha partecipato al corso n. " + anp.IdCorso + ".", FontFactory.GetFont("Helvetica", 12)));
                    if (accessi != null)
                    {
                        doc.Add(new Paragraph(" "));
                        PdfPTable tabella = new PdfPTable(2);
                        tabella.AddCell("Data e ora");
                        tabella.AddCell("Operazione");
                        foreach (DataRow r in accessi.Rows)
                        {
                            tabella.AddCell(((DateTime)r["DataOra"]).ToString("dd/MM/yyyy HH:mm"));
                            tabella.AddCell(r["Operazione"].ToString());
                        }
                        doc.Add(tabella);
                    }
                    doc.Add(new Paragraph(" "));
                    doc.Add(new Paragraph(CMDCommon.Getkey("ApplicationName") + ", " + DateTime.Now.ToString("dd/MM/yyyy")));
                }
                return ms.ToArray();
            }
        }
    }
}
