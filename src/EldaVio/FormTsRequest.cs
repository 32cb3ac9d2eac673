/*
 * Collects an Italian tax code, either from a health card in the reader or typed in, and opens
 * FormANPSO with a prefilled record for that person. On OK the reader is queried. A lone reader
 * message stops the flow with a message, and so does a typed full code that disagrees with the
 * card. Otherwise the chosen code is validated and looked up first among existing ANP records,
 * then through CMDDATUser, and the fields found are copied into a new record. With neither found,
 * the record is filled from the card fields or, lacking them, from what the code itself yields.
 * The caller sets idcorso before OK, and the form closes once FormANPSO returns.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CNSReader;
using PDTLibrary.Model;
using PDTLibrary.Model.Types;
using EldaVio.Classi;
using TCS.Lib.Data.Validation;

namespace EldaVio
{
    public partial class FormTsRequest : Form
    {
        /// <summary>
        /// Course id passed unchanged to FormANPSO at the end of BtnOk_Click; it stays 0 unless the
        /// caller sets it before the user clicks OK.
        /// </summary>
        public int idcorso = 0;

        public FormTsRequest()
        {
            InitializeComponent();
            // Makes Enter in the tax-code box run BtnOk_Click, so a typed code can be confirmed
            // without the mouse.
            this.AcceptButton = BtnOk;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // A new reader object is made and queried on each click, before any check below reads
            // dati or cns.CodiceFiscale.
            CNSReader.CNS cns = new CNSReader.CNS();

            var dati = cns.LeggiDatiUtente();
 
            string codFisc = "";

            // A one-element result from LeggiDatiUtente is taken as a reader message rather than
            // card data; with nothing typed it is shown and dati is cleared. The card-data branch
            // further down needs more than one element, so it can never use such a message.
            if (dati != null && dati.Length == 1 && tbCodFisc.Text.Trim() == "")
            {
                //Nessuna tessera inserita nel lettore
                MyMessageBox.Show(dati[0], "Attenzione");
                dati = null;
            }
            else if (tbCodFisc.Text.Length == 16 && cns.CodiceFiscale != null && !tbCodFisc.Text.ToLower().Trim().Equals(cns.CodiceFiscale.ToLower().Trim()))
            {
                //è stato digitato un cf completo diverso dal dato della tesssera
                //se la tessera č presente e il cf č digitato non coincidono, incoerenza di dati
                MyMessageBox.Show("Non è possibile inserire la tessera sanitaria ed il codice fiscale contemporaneamente, utilizzare una scelta alla volta", "Attenzione");
                // Both sources are rejected: the box is emptied and the form stays open. The check
                // needs exactly 16 characters in the untrimmed box and compares ignoring case and
                // outer spaces, so a typed code equal to the card's passes on to the next branch.
                tbCodFisc.Text = "";
            }           
            else

            {
                // The card's code wins only when fewer than 16 characters are typed. For example,
                // with a card inserted and "ABC" typed, codFisc is the card's code, while a typed
                // 16-character code is used as typed.
                if (cns.CodiceFiscale != null && tbCodFisc.Text.Length < 16) codFisc = cns.CodiceFiscale;
                else codFisc = tbCodFisc.Text;
                
                if (!CodiceFiscale.Check(codFisc))
                {
                    MyMessageBox.Show("Codice Fiscale non Valido", "Attenzione");
                    // Returning leaves the form open so another code can be tried.
                    return;
                }
                else
                {

                    CMDDATUser u = new CMDDATUser();
                    CMDANP a = new CMDANP();
                    if (codFisc != "")
                    {
                        // Only the tax-code argument carries a value; the rest are passed as empty
                        // strings, -1 or DateTime.MinValue.
                        DataTable d = CMDCommon.ANPGet(0, 0, 0, "", "", codFisc, "", "", "", "", "", "", "", "", "", DateTime.MinValue, DateTime.MinValue, "", "", -1, -1, -1, -1, -1, String.Empty, string.Empty, String.Empty, string.Empty, string.Empty, string.Empty, -1, string.Empty, DateTime.MinValue, DateTime.MinValue, -1);
                        if (d.Rows.Count > 0)
                        {
                            // The "1=1" filter keeps every row and the ID DESC sort puts the
                            // highest id first, so with several matches the one with the largest
                            // id is loaded.
                            DataRow row = d.Select("1=1", "ID DESC")[0];
                            a.Load((int)row["id"]);
                        }

                        // The user store is consulted only when the ANP lookup left a without a
                        // tax code, so an ANP record always takes precedence over a CMDDATUser
                        // one.
                        if (a.CodiceFiscale == "" && codFisc != "")
                            u.Load(codFisc);
                    }

                    // f is a new record: found data is copied into it field by field, with
                    // DataInserimento set to now, and only f is handed to FormANPSO.
                    CMDANP f = new CMDANP();
                    if (a.CodiceFiscale != "")
                    {
                        f.Cap = a.Cap;
                        f.Cellulare = a.Cellulare;
                        f.Citta = a.Citta;
                        f.CittaLavoro = a.CittaLavoro;
                        f.CittaNascita = a.CittaNascita;
                        f.CodiceFiscale = a.CodiceFiscale;
                        f.Cognome = a.Cognome;
                        f.DataInserimento = DateTime.Now;
                        f.DataNascita = a.DataNascita;
                        f.EnteLavoro = a.EnteLavoro;
                        f.Indirizzo = a.Indirizzo;
                        f.Fax = a.Fax;
                        f.IscrizioneOrdineMediciNum = a.IscrizioneOrdineMediciNum;
                        f.IscrizioneOrdineOdontoiatriNum = a.IscrizioneOrdineOdontoiatriNum;
                        f.Mail = a.Mail;
                        f.Nome = a.Nome;
                        f.OrdineAppartenenza = a.OrdineAppartenenza;
                        f.Provincia = a.Provincia;
                        f.ProvNascita = a.ProvNascita;
                        f.RepartoLavoro = a.RepartoLavoro;
                        f.Sesso = a.Sesso;
                        f.Specializzando = a.Specializzando;
                        f.Telefono = a.Telefono;
                        f.TipoDisciplina = a.TipoDisciplina;
                        f.TipoDisciplinaDesc = a.TipoDisciplinaDesc;
                        f.TipoDisciplinaDesc = a.TipoDisciplinaDesc;
                        f.TipoProfessione = a.TipoProfessione;
                        f.TipoProfessioneDesc = a.TipoProfessioneDesc;
                        f.TipoProsizioneProfessionale = a.TipoProsizioneProfessionale;
                        f.TipoProsizioneProfessionaleDesc = a.TipoProsizioneProfessionaleDesc;
                        f.TipoStatoIscrizione = 1;
                        f.TipoStatoIscrizione_Enum = CMDENUTipoStatoIscrizione.CREATO;
                    }
                    else if (u.CodiceFiscale != "")
                    {
                        // CMDDATUser uses different names for some fields (CAP, ProvinciaNascita,
                        // TipoPosizioneProfessionale), and no description fields are copied in
                        // this branch, only the codes.
                        f.Cap = u.CAP;
                        f.Cellulare = u.Cellulare;
                        f.Citta = u.Citta;
                        f.CittaLavoro = u.CittaLavoro;
                        f.CittaNascita = u.CittaNascita;
                        f.CodiceFiscale = u.CodiceFiscale;
                        f.Cognome = u.Cognome;
                        f.DataInserimento = DateTime.Now;
                        f.DataNascita = u.DataNascita;
                        f.EnteLavoro = u.EnteLavoro;
                        f.Indirizzo = u.Indirizzo;
                        f.Fax = u.Fax;
                        f.IscrizioneOrdineMediciNum = u.IscrizioneOrdineMediciNum;
                        f.IscrizioneOrdineOdontoiatriNum = u.IscrizioneOrdineOdontoiatriNum;
                        f.Mail = u.Mail;
                        f.Nome = u.Nome;
                        f.OrdineAppartenenza = u.OrdineAppartenenza;
                        f.Provincia = u.Provincia;
                        f.ProvNascita = u.ProvinciaNascita;
                        f.RepartoLavoro = u.RepartoLavoro;
                        f.Sesso = u.Sesso;
                        f.Specializzando = u.Specializzando;
                        f.Telefono = u.Telefono;
                        f.TipoDisciplina = u.TipoDisciplina;
                        f.TipoProfessione = u.TipoProfessione;
                        f.TipoProsizioneProfessionale = u.TipoPosizioneProfessionale;
                        f.TipoStatoIscrizione = 1;
                        f.TipoStatoIscrizione_Enum = CMDENUTipoStatoIscrizione.CREATO;
                    }
                    else
                    {
                        // Card fields are read by fixed position, so dati needs at least 15
                        // elements or the indexing throws.
                        if (dati != null && dati.Length > 1)
                        {
                            f.Cognome = dati[3];
                            f.Nome = dati[4];
                            f.CodiceFiscale = dati[8];
                            f.Sesso = dati[6];
                            f.Indirizzo = dati[14];

                            // dati[5] is split into day, month and year digits: "15031980" gives
                            // day 15, month 3, year 1980. Non-digit text makes Convert.ToInt16
                            // throw.
                            f.DataNascita = new DateTime(Convert.ToInt16((dati[5].ToString().Substring(4))), Convert.ToInt16(dati[5].ToString().Substring(2, 2)), Convert.ToInt16(dati[5].ToString().Substring(0, 2)));
                            f.CittaNascita = dati[10];
                        }
                        else
                        {
                            // With no stored record and no card fields, birth date, birthplace and
                            // sex are derived from the typed code itself; sex becomes "M" or "F"
                            // from the isMaschio flag.
                            f.CodiceFiscale = tbCodFisc.Text;
                            bool isMaschio;
                            DateTime dataNascita;
                            string nato_a;
                            CodiceFiscale.GetInfos(tbCodFisc.Text, out dataNascita, out nato_a, out isMaschio);

                            f.DataNascita = dataNascita;
                            f.CittaNascita = nato_a;
                            f.Sesso = isMaschio ? "M" : "F";
                        }

                    }


                    // The course id and the prefilled record go to FormANPSO, which is shown
                    // modally below.
                    FormANPSO sa = new FormANPSO(idcorso, f);
                    // The form is hidden while the enrolment form is open and closed after it: under
                    // Mono, hiding it alone leaves the desk disabled for the next tax code.
                    Hide();
                    sa.ShowDialog();
                    Close();


                }
            }
        }
    }
}
