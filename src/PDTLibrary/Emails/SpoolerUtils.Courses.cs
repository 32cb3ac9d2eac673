using PDTLibrary.Model;

namespace PDTLibrary.Emails
{
    /// <summary>
    /// I parametri dei modelli delle mail dei corsi: coppie Chiave=Valore separate da '|'.
    /// </summary>
    public static partial class SpoolerUtils
    {
        /// <summary>I parametri di "coursecertificaterelatore.html": il relatore e il suo corso.</summary>
        public static string GetParams_CourseCertificate(CMDARS ars, CMDANR anr)
        {
            CMDANC corso = new CMDANC();
            corso.Load(ars.IdCorso);
            return string.Join("|", new[]
            {
                "Nome=" + anr.Nome,
                "Cognome=" + anr.Cognome,
                "Corso=" + corso.Titolo,
                "Sede=" + corso.Sede,
                "DataInizio=" + corso.DataInizio.ToString("dd/MM/yyyy"),
                "DataFine=" + corso.DataFine.ToString("dd/MM/yyyy"),
                "Crediti=" + ars.Crediti
            });
        }
    }
}
