/*
 * Reads the holder's personal data from a smart card through a PC/SC reader. LeggiDatiUtente uses
 * the first listed reader if none is set, connects, selects the data file, reads it and splits it
 * into sixteen length-prefixed text fields, which it stores in the properties and also returns as
 * an array. listareader supplies reader names through the shared scard context, and the card is
 * unpowered on every return path after connecting.
 */
using System;
using GS.Apdu;
using GS.PCSC;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using GS.SCard.Const;
namespace CNSReader
{
    class CNS
    {
        public string Cittadinanza { get; set; }
        public string CodiceFiscale { get; set; }
        public string Cognome { get; set; }
        public string ComuneNascita { get; set; }
        public string ComuneResidenza { get; set; }
        public DateTime DataEmissione { get; set; }
        public DateTime DataNascita { get; set; }
        public DateTime DataScadenza { get; set; }
        public string EstremiNascita { get; set; }
        public string Indirizzo { get; set; }
        public int Issuer { get; set; }
        public string Nome { get; set; }
        public string Sesso { get; set; }
        public string StatoEstero { get; set; }
        public string Statura { get; set; }
        public string ValidaEspatri { get; set; }
        public string lettore { get; set; }

        public const byte PIN_USER = 0x10;
        public const byte PUK_USR = 0x11;

        //restituisce i dati dell'utente letti dalla carta
        public string[] LeggiDatiUtente()
        {
            PCSCReader pcsc = new PCSCReader();

            // When no reader has been set, the first name reported by listareader is used and kept
            // in lettore for later calls; a null list makes the method return null before
            // connecting.
            if (lettore == null)
            {
                string[] stringhe = this.listareader();
                if (stringhe == null)
                    return null;
                lettore = stringhe[0];
            }

            pcsc.Connect(lettore);
            // The finally below disconnects and unpowers the card on every exit from this block,
            // including the null return and the error-message return.
            try
            {
            pcsc.SCard.WaitForCardPresent();

            if (!pcsc.SCard.CardPresent(lettore))
            {
                return null;
            }
            else
            {
                try
                {
                    pcsc.ActivateCard();
                }
                catch
                {
                    // A card that cannot be activated yields a one-element array holding a message
                    // instead of the sixteen fields, so callers can tell the two cases apart by
                    // length.
                    string[] rit = { "SmartCard inserita non Corretta" };
                    return rit;
                }
                //per ogni struttura invio un select
                byte[] cmd1 = { 0x00, 0xA4, 0x00, 0x00, 0x02, 0x3F, 0x00 };
                pcsc.Exchange(cmd1, 0x9000);

                byte[] cmd2 = { 0x00, 0xA4, 0x00, 0x00, 0x02, 0x11, 0x00 };
                pcsc.Exchange(cmd2, 0x9000);

                byte[] cmd3 = { 0x00, 0xA4, 0x00, 0x00, 0x02, 0x11, 0x02 };
                pcsc.Exchange(cmd3, 0x9000);

                string numChar = "";

                RespApdu lunghezza = pcsc.Exchange("00 B0 00 00 00", 0x9000);
                RespApdu dati = pcsc.Exchange("00 B0 00 11 ff", 0x9000);

                string plaintext = Encoding.ASCII.GetString(dati.Data);

                // numChar stays empty unless the first read ended with status 9000 and reader
                // status zero; with an empty numChar the Substring below throws.
                if (lunghezza.SW1SW2 == 0x9000 && lunghezza.ReaderStatus == 0)
                {
                    numChar = Encoding.ASCII.GetString(lunghezza.Data);
                }

                List<string> datiUtente = new List<string>();
                // The text starts with six hex digits read into viahash, then fields each prefixed
                // by two hex digits giving their length: 04ABCD yields the field ABCD and removes
                // six characters, and 00 yields an empty field. Exactly sixteen fields are taken,
                // and text too short for them makes Substring throw.
                int viahash = Convert.ToInt32(numChar.Substring(0, 6), 16);
                numChar = numChar.Substring(6);
                while (datiUtente.Count < 16)
                {
                    int lenDatiUtente = Convert.ToInt32(numChar.Substring(0, 2), 16);
                    string datiutente = numChar.Substring(2, lenDatiUtente);
                    numChar = numChar.Substring(lenDatiUtente + 2);
                    viahash -= (2 + lenDatiUtente);
                    datiUtente.Add(datiutente);
                }
                // Fields are mapped by position only, so data in a different order fills the wrong
                // properties.
                this.Cittadinanza = datiUtente[9].ToString();
                this.CodiceFiscale = datiUtente[8].ToString();
                this.Cognome = datiUtente[3].ToString();
                this.ComuneNascita = datiUtente[10].ToString();
                this.ComuneResidenza = datiUtente[13].ToString();
                // The first two digits, the next two and the rest are joined with dashes, so
                // 01022030 becomes 01-02-2030; the parts are read as day, month and year
                // whatever the current culture.
                this.DataEmissione =Convert.ToDateTime(datiUtente[1].ToString().Substring(0, 2) + "-" + datiUtente[1].ToString().Substring(2, 2) + "-" + datiUtente[1].ToString().Substring(4), new CultureInfo("it-IT"));
                // Fields 5 and 2 use the same day, month, year layout as the issue date above.
                this.DataNascita = Convert.ToDateTime(datiUtente[5].ToString().Substring(0, 2) + "-" + datiUtente[5].ToString().Substring(2, 2) + "-" + datiUtente[5].ToString().Substring(4), new CultureInfo("it-IT"));
                this.DataScadenza = Convert.ToDateTime(datiUtente[2].ToString().Substring(0, 2) + "-" + datiUtente[2].ToString().Substring(2, 2) + "-" + datiUtente[2].ToString().Substring(4), new CultureInfo("it-IT"));

                this.EstremiNascita = datiUtente[12].ToString();
                this.Indirizzo = datiUtente[14].ToString();
                // Field 0 must be a decimal integer; an empty field makes Convert.ToInt32 throw.
                this.Issuer = Convert.ToInt32(datiUtente[0].ToString());
                this.Nome = datiUtente[4].ToString();
                this.Sesso = datiUtente[6].ToString();
                this.StatoEstero = datiUtente[11].ToString();
                this.Statura = datiUtente[7].ToString();
                this.ValidaEspatri = datiUtente[15].ToString();

                return datiUtente.ToArray();
            }
            }
            finally
            {
                pcsc.Disconnect(SCARD_DISCONNECT.Unpower);
            }
        }

        public string[] listareader()
        {

            try
            {
                scard.EstablishContext();
                scard.ListReaders();
                return scard.ReaderNames;
            }
            catch (GS.SCard.WinSCardException)
            {
                return null;
            }
        }

        /// <summary>
        /// One WinSCard instance per object; each listareader call establishes its context again
        /// before listing.
        /// </summary>
        GS.SCard.WinSCard scard = new GS.SCard.WinSCard();
    }
}
