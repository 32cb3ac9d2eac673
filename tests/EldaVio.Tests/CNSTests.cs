using System;
using System.Configuration;
using System.IO;
using System.Linq;
using CNSReader;
using Xunit;

namespace EldaVio.Tests
{
    /// <summary>The health card read through the card reader named in App.config (SmartCardFile).</summary>
    public class CNSTests
    {
        private static readonly string CardFile = ConfigurationManager.AppSettings["SmartCardFile"];

        private static readonly string[] Fields =
        {
            "1001", "01022020", "01022026", "VERDI", "GIUSEPPE", "10101913", "M", "",
            "VRDGPP13R10B034X", "1", "BUSSETO (PR)", "", "", "MILANO (MI)", "VIA MANZONI 12", "1"
        };

        [Fact]
        public void LeggiDatiUtente_ReadsTheSixteenFieldsOfTheCard()
        {
            // Each field is its length in two hex digits followed by its text, so "VERDI" becomes
            // "05VERDI" and an empty field becomes "00". The whole record is then prefixed with
            // its own length in six hex digits.
            string record = String.Concat(Fields.Select(f => f.Length.ToString("X2") + f));
            File.WriteAllText(CardFile, record.Length.ToString("X6") + record);

            CNS cns = new CNS();
            string[] dati = cns.LeggiDatiUtente();

            Assert.Equal(Fields, dati);
            Assert.Equal("VERDI", cns.Cognome);
            Assert.Equal("VRDGPP13R10B034X", cns.CodiceFiscale);
            Assert.Equal("VIA MANZONI 12", cns.Indirizzo);
            Assert.Equal(1001, cns.Issuer);
        }

        [Theory]
        [InlineData(null, null)]
        [InlineData("", "SmartCard inserita non Corretta")]
        public void LeggiDatiUtente_WithNoCardOrACardThatDoesNotAnswer(string card, string message)
        {
            if (card == null)
                File.Delete(CardFile);
            else
                File.WriteAllText(CardFile, card);

            string[] dati = new CNS().LeggiDatiUtente();

            // A missing file must give null, while a file with no bytes must give an array holding
            // just the message.
            Assert.Equal(message == null ? null : new[] { message }, dati);
        }
    }
}
