/*
 * Builds a yearly XML dataset of contract lots for the period typed in the form, publishes it
 * through web services, and then handles a companion PDF module. Creation reads rows from
 * CMDCommon.AnacGet, writes one lotto element per kept row with participants and awardees fetched
 * per row from SecureWS.DettagliGet, and saves the result in the PathDownload folder as
 * AttachmentFileName plus the period text plus ".xml". Publishing rereads that same file by the
 * same formula, so the period text must not change between the two steps. The buttons unlock in
 * order: only a successful creation enables publishing, only a successful publish enables the PDF
 * module, and only the PDF module step enables sending it.
 */
#region NameSpace

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Configuration;
using TCS.Desk.UI.Forms;
using TCS.Data.Model;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;
using System.Xml.Schema;
using PDTLibrary.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Linq;
#endregion

namespace EldaVio
{
    /// <summary>
    /// Detail form whose four action buttons form a chain; each step enables the next, and the
    /// designer starts all but the first disabled.
    /// </summary>
    public class FormAnac : FormDetail
    {
        #region Fields --------------------------------------------------------
        private int MessageDetailId;
        private int DetailId;
        private decimal TotImporto;
        private TextBox txtDescrizione;
        private Label label24;
        private TextBox txtPeriodo;
        private Label label2;
        private Button buttonCancel;
        private DateTimePicker dtIns;
        private Label label17;
        private Button btnPDFAnac;
        private Button btnXmlCreate;
        private Button btnPubblica;
        private Button btnPDFSend;
        private TextBox tbCfStruttura;
        private Label label1;
        private Button button1;
        private Label label3;
        /// <summary>
        /// rec and di form a progress readout during XML creation: rec holds the position of the
        /// row being processed, di the total row count for the period.
        /// </summary>
        private Label rec;
        private Label label5;
        private Label di;
        private IContainer components = null;


        #endregion

        #region Constructors --------------------------------------------------
        /// <summary>
        /// DataToControl must run after InitializeComponent, since it writes into text boxes that
        /// the designer code creates.
        /// </summary>
        public FormAnac()
        {
            InitializeComponent();
            DataToControl();
        }

        /// <summary>
        /// Fills the URL box and the structure code box from configuration keys; the URL box text
        /// later becomes the base of urlFile in the XML and of the spooler message body.
        /// </summary>
        private void DataToControl()
        {
            txtDescrizione.Text = CMDCommon.Getkey("UrlPubblicazioneAnac");
            tbCfStruttura.Text = CMDCommon.Getkey("CFStrutturaProponente");
        }

        /// <summary>
        /// Ensures a local copy of the PDF module exists and opens it. The local file name is the
        /// last '/'-separated segment of the UrlDownloadModuloAnac key, e.g. "a/b/modulo.pdf" gives
        /// "modulo.pdf". A key with no '/' is used whole.
        /// </summary>
        private void btnPDFAnac_Click(object sender, EventArgs e)
        {
            string path = ConfigurationManager.AppSettings["PathDownload"];
            string output = string.Empty;
            string url = CMDCommon.Getkey("UrlDownloadModuloAnac");
            string[] split = CMDCommon.Getkey("UrlDownloadModuloAnac").ToString().Split(new Char[] { '/' });
            string filename;
            filename = split[split.Length - 1];
            // The download happens only when no file of that name is already in PathDownload, so
            // an existing copy is reused as is.
            if (!File.Exists(path + "\\" + filename))
            {
                WebClient wc = new WebClient();
                // Request headers sent with the download: a user agent string and an Accept type
                // of PDF.
                wc.Headers.Add(HttpRequestHeader.UserAgent, "Other");
                wc.Headers.Add(HttpRequestHeader.Accept, "application/pdf");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                
                if (File.Exists(path + "\\" + filename))
                    File.Delete(path + "\\" + filename);

                // An exception from DownloadFile is not caught here, so it ends the handler before
                // the send button is enabled.
                wc.DownloadFile(CMDCommon.Getkey("UrlDownloadModuloAnac"), path + "\\" + filename);
            }

            try
            {
                // Starts an external viewer by process name with the file path as its argument; if
                // the process cannot start, its error is shown and the handler continues.
                Process.Start("Acrobat.exe", path + "\\" + filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.Source, "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Cursor = Cursors.Default;
            }
            // Reached whether or not the viewer started, so the send step unlocks as soon as the
            // file exists locally.
            btnPDFSend.Enabled = true;
        }

        #endregion

        #region Methods -------------------------------------------------------

        /// <summary>
        /// Maps procedure text to "comboid-DESCRIZIONE" from the first row that EnuComboTypeGet
        /// returns for the trimmed text, e.g. comboid 4 and description "ABC" give "4-ABC". A null
        /// table gives "". A table with no rows or missing columns throws inside the try, and the
        /// trimmed input is returned unchanged. Callers test for a '-' to tell a match from a miss,
        /// so input text that already holds a hyphen passes that test even when nothing matched.
        /// </summary>
        private string ContraenteType(string Contraente)
        {
            DataTable dtC = CMDCommon.EnuComboTypeGet(0, "", "", Contraente.Trim());
            if (dtC != null)
            {
                try
                {
                    return dtC.Rows[0]["comboid"].ToString() + "-" + dtC.Rows[0]["DESCRIZIONE"].ToString();
                }
                catch { return Contraente.Trim(); }
            }
            else
                return "";
        }

        /// <summary>
        /// Writes the XML file for the period. Rows are filtered, a dialog may ask how to handle a
        /// procedure type, each kept row becomes a lotto, and the button is disabled while writing
        /// and re-enabled in finally. An exception in the writing block propagates after finally,
        /// so the success message and the publish button are skipped.
        /// </summary>
        private void btnXmlCreate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            XmlWriterSettings XmlWriterSetting = new XmlWriterSettings();
            SecureWS dataWS = new SecureWS();
            string Raggruppam = "";
            string Raggruppam2 = "";

            // When no rows come back, the handler returns before any file is touched and before
            // the button is disabled.
            DataTable dt = CMDCommon.AnacGet(txtPeriodo.Text);
            if (dt == null || dt.Rows.Count == 0)
            {
                MessageBox.Show("Nessun dato disponibile per il periodo inserito");
                return;
            }
            // The last row of the result supplies insertdate for dataUltimoAggiornamentoDataset,
            // so that value depends on the order in which AnacGet returns rows.
            DataRow dr = dt.Rows[dt.Rows.Count - 1];

            XmlWriterSetting.Indent = true;
            XmlWriterSetting.ConformanceLevel = ConformanceLevel.Document;
            DataTable dtPagamento = new DataTable();
            XmlWriterSetting.IndentChars = "\t";

            try
            {
                // Creates the output folder and removes an old file of the same name. Any error
                // here is ignored; if the path is unusable, XmlWriter.Create below throws instead.
                if(!Directory.Exists(ConfigurationManager.AppSettings["PathDownload"]))
                    Directory.CreateDirectory(ConfigurationManager.AppSettings["PathDownload"]);
                if (File.Exists(ConfigurationManager.AppSettings["PathDownload"] + "\\" + CMDCommon.Getkey("AttachmentFileName") + this.txtPeriodo.Text + ".xml"))
                    File.Delete(ConfigurationManager.AppSettings["PathDownload"] + "\\" + CMDCommon.Getkey("AttachmentFileName") + this.txtPeriodo.Text + ".xml");
            }
            catch { }

            btnXmlCreate.Enabled = false;
            try
            {
            // Path example: PathDownload "D:\out", AttachmentFileName "gare" and period text "1"
            // give "D:\out\gare1.xml". The same formula is rebuilt in the publish and send
            // handlers.
            using (XmlWriter writer = XmlWriter.Create(ConfigurationManager.AppSettings["PathDownload"] + "\\" + CMDCommon.Getkey("AttachmentFileName") + this.txtPeriodo.Text + ".xml", XmlWriterSetting))
            {
                writer.WriteStartDocument();
                string a = "legge190_1_0";
                writer.WriteStartElement("legge190", "pubblicazione", a);    // a namespace prefix
                // The namespace declarations are written as attributes. Each open attribute is
                // ended by the writer when the next WriteStartAttribute or WriteStartElement is
                // called. The legge190 declaration repeats the root element's own namespace, so it
                // does not conflict with the prefix.
                writer.WriteStartAttribute("xmlns", "xsi", null);
                writer.WriteString("http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteStartAttribute("xmlns", "xsd", null);
                writer.WriteString("http://www.w3.org/2001/XMLSchema");
                writer.WriteStartAttribute("xmlns", "legge190", null);
                writer.WriteString(a);

                writer.WriteStartElement("metadata");
                // titolo and annoRiferimento both come from the period text, and abstract and
                // entePubblicatore share one configuration key.
                writer.WriteElementString("titolo", "GARE E CONTRATTI " + this.txtPeriodo.Text);
                writer.WriteElementString("abstract", CMDCommon.Getkey("StrutturaProponenete"));
                writer.WriteElementString("dataPubblicazioneDataset", dtIns.Value.ToString("yyyy-MM-dd"));
                writer.WriteElementString("entePubblicatore", CMDCommon.Getkey("StrutturaProponenete"));
                writer.WriteElementString("dataUltimoAggiornamentoDataset", Convert.ToDateTime(dr["insertdate"]).ToString("yyyy-MM-dd"));
                writer.WriteElementString("annoRiferimento", this.txtPeriodo.Text);
                // urlFile joins the URL box, '/', and the same file name used on disk, so the
                // published URL ends with the name of the file written here.
                writer.WriteElementString("urlFile", this.txtDescrizione.Text + "/" + CMDCommon.Getkey("AttachmentFileName") + this.txtPeriodo.Text + ".xml");
                writer.WriteElementString("licenza", "IODL 2.0");
                writer.WriteEndElement(); // </metadata> 

                writer.WriteStartElement("data");
                this.di.Text = dt.Rows.Count.ToString();
                // x counts every row, including ones skipped below, so rec shows the position
                // reached in the table rather than the number of lots written.
                int x = 0;
                foreach (DataRow drGet in dt.Rows)
                {
                    x++;
                    // Rows whose cig contains "RPREV" or whose importoAggiudicazione is empty
                    // produce no lotto element.
                    if (drGet["cig"].ToString().Contains("RPREV") || drGet["importoAggiudicazione"].ToString() == "")
                        continue;

                    this.rec.Text = x.ToString();
                    // DoEvents lets the progress labels repaint during the loop; it also processes
                    // other pending input while the handler is still running.
                    System.Windows.Forms.Application.DoEvents();

                    string ProcType = ContraenteType(drGet["procedurascelta"].ToString());
                    // Procedures whose upper-cased text contains either of these phrases are left
                    // out of the file.
                    if (drGet["procedurascelta"].ToString().ToUpper().Contains("MANIFESTAZIONE") || drGet["procedurascelta"].ToString().ToUpper().Contains("INDAGINE DI MERCATO"))
                    {
                        continue;
                    }

                    // No '-' in the lookup result means the procedure text did not match a combo
                    // type. Answering Yes skips the row; No opens FormAnacProceuraChange, and its
                    // prpStrText replaces ProcType.
                    if (!ContraenteType(drGet["procedurascelta"].ToString()).Contains('-'))
                    {
                        DialogResult DRR = MessageBox.Show("Procedura scelta : " + drGet["procedurascelta"].ToString() + " non conforme con le specifiche ANAC la escludo dal file ?", "Attenzione", MessageBoxButtons.YesNo);
                        if (DRR == DialogResult.Yes)
                            continue;

                        FormAnacProceuraChange FAP = new FormAnacProceuraChange(drGet);
                        FAP.ShowDialog();
                        ProcType = FAP.prpStrText;
                    }

                    writer.WriteStartElement("lotto");
                    // A cig longer than 10 characters or starting with '*' is written as ten
                    // zeros, e.g. a 14-character code becomes "0000000000".
                    writer.WriteElementString("cig", drGet["cig"].ToString().Length > 10 || drGet["cig"].ToString().StartsWith("*") ? "0000000000" : drGet["cig"].ToString());
                    writer.WriteStartElement("strutturaProponente");
                    // An empty structure code is written as eleven zeros.
                    writer.WriteElementString("codiceFiscaleProp", drGet["cfstrutturaproponente"].ToString() == "" ? "00000000000" : drGet["cfstrutturaproponente"].ToString());
                    writer.WriteElementString("denominazione", drGet["strutturaproponente"].ToString());

                    writer.WriteEndElement();

                    // oggetto is cut to its first 200 characters; a 250-character text keeps
                    // characters 0 to 199.
                    writer.WriteElementString("oggetto", drGet["oggettobando"].ToString().Length > 200 ? drGet["oggettobando"].ToString().Substring(0, 200) : drGet["oggettobando"].ToString());

                    // ProcType, already "id-DESCRIZIONE" or the dialog's text, goes through the
                    // lookup once more. The element gets that result, which falls back to ProcType
                    // when the table has no rows and to "" when the lookup returns null.
                    writer.WriteElementString("sceltaContraente", ContraenteType(ProcType));
                    writer.WriteStartElement("partecipanti");

                    // Participants query; the awardee query below differs only in its sixth
                    // argument (1 instead of -1). The (int) cast unboxes msdid, so the column must
                    // hold an Int32 value or an InvalidCastException is thrown.
                    DataTable dtDetail = dataWS.DettagliGet(0, (int)drGet["msdid"], "", -1, -1, -1, "", "", "", -1).DataSet.Tables[0];
                    // Group state is reset for each lot. Raggruppam2 == "ATI" means a group
                    // element is open; Raggruppam == "S" means the last group member written was a
                    // MANDANTE.
                    Raggruppam = "";
                    Raggruppam2 = "";
                    Raggruppam = "";
                    // Trace for roles [MANDATARIA A, MANDANTE B, MANDANTE C, empty D]: A opens a
                    // group; B joins it and sets "S"; C is a MANDANTE after "S", so it closes that
                    // group and opens a new one; D has no role, so it closes C's group and is
                    // written as partecipante. The result is {A,B}, {C}, D.
                    foreach (DataRow drD in dtDetail.Rows)
                    {
                        if ((drD["ruolo"].ToString() == "" && Raggruppam2 == "ATI") || (drD["ruolo"].ToString().ToUpper().Trim() == "MANDANTE" && Raggruppam == "S"))
                        {
                            writer.WriteEndElement();
                            Raggruppam = "";
                            Raggruppam2 = "";
                        }
                        if (drD["ruolo"].ToString() != "")
                        {
                            if (Raggruppam2 == "") { writer.WriteStartElement("raggruppamento"); Raggruppam2 = "ATI"; }
                            writer.WriteStartElement("membro");
                            // Fiscal codes are sorted by trimmed length: 11 or 26 characters go to
                            // codiceFiscale, and every other length, including empty, goes to
                            // identificativoFiscaleEstero.
                            switch (drD["cfpiva"].ToString().Trim().Length)
                            {
                                case 26:
                                    writer.WriteElementString("codiceFiscale", drD["cfpiva"].ToString().Trim());
                                    break;
                                case 11:
                                    writer.WriteElementString("codiceFiscale", drD["cfpiva"].ToString().Trim());
                                    break;
                                default:
                                    writer.WriteElementString("identificativoFiscaleEstero", drD["cfpiva"].ToString().Trim());
                                    break;
                            }
                            writer.WriteElementString("ragioneSociale", drD["ragioneSociale"].ToString());
                            // Only a trimmed, upper-cased "MANDANTE" writes 01-MANDANTE and marks
                            // the state; any other non-empty role text is written as
                            // 02-MANDATARIA.
                            if (drD["ruolo"].ToString().ToUpper().Trim() == "MANDANTE")
                            {
                                writer.WriteElementString("ruolo", "01-MANDANTE");
                                Raggruppam = "S";
                                Raggruppam2 = "ATI";
                            }
                            else
                                writer.WriteElementString("ruolo", "02-MANDATARIA");
                            writer.WriteEndElement();
                        }
                        else
                        {
                            writer.WriteStartElement("partecipante");
                            switch (drD["cfpiva"].ToString().Trim().Length)
                            {
                                case 26:
                                    writer.WriteElementString("codiceFiscale", drD["cfpiva"].ToString().Trim());
                                    break;
                                case 11:
                                    writer.WriteElementString("codiceFiscale", drD["cfpiva"].ToString().Trim());
                                    break;
                                default:
                                    writer.WriteElementString("identificativoFiscaleEstero", drD["cfpiva"].ToString().Trim());
                                    break;
                            }
                            writer.WriteElementString("ragioneSociale", drD["ragioneSociale"].ToString());
                            writer.WriteEndElement();
                        }
                    }
                    // WriteEndElement closes the innermost open element: partecipanti when no
                    // group is open, otherwise the open raggruppamento, leaving partecipanti to
                    // the check that follows.
                    writer.WriteEndElement();
                    // Raggruppam2 is "ATI" while a group opened by a MANDANTE or MANDATARIA row
                    // is still open; that group is closed here.
                    if (Raggruppam2 == "ATI")
                    {
                        writer.WriteEndElement();
                        Raggruppam2 = "";
                    }

                    // Aggiudicatari
                    // Aggiudicatari

                    dtDetail = dataWS.DettagliGet(0, (int)drGet["msdid"], "", -1, -1, 1, "", "", "", -1).DataSet.Tables[0];
                    // Raggruppam2 is already "" at this point, so the awardee loop starts with no
                    // open group, just as the participant loop did.
                    Raggruppam = "";

                    writer.WriteStartElement("aggiudicatari");
                    // Same grouping rules as the participant loop, with
                    // aggiudicatarioRaggruppamento and aggiudicatario as the element names.
                    foreach (DataRow drD in dtDetail.Rows)
                    {
                        if ((drD["ruolo"].ToString() == "" && Raggruppam2 == "ATI") || (drD["ruolo"].ToString().ToUpper().Trim() == "MANDANTE" && Raggruppam == "S"))
                        {
                            writer.WriteEndElement();
                            Raggruppam = "";
                            Raggruppam2 = "";
                        }
                        if (drD["ruolo"].ToString() != "")
                        {
                            if (Raggruppam2 == "") { writer.WriteStartElement("aggiudicatarioRaggruppamento"); Raggruppam2 = "ATI"; }
                            writer.WriteStartElement("membro");
                            switch (drD["cfpiva"].ToString().Trim().Length)
                            {
                                case 26:
                                    writer.WriteElementString("codiceFiscale", drD["cfpiva"].ToString().Trim());
                                    break;
                                case 11:
                                    writer.WriteElementString("codiceFiscale", drD["cfpiva"].ToString().Trim());
                                    break;
                                default:
                                    writer.WriteElementString("identificativoFiscaleEstero", drD["cfpiva"].ToString().Trim());
                                    break;
                            }
                            writer.WriteElementString("ragioneSociale", drD["ragioneSociale"].ToString());
                            if (drD["ruolo"].ToString().ToUpper().Trim() == "MANDANTE")
                            {
                                writer.WriteElementString("ruolo", "01-MANDANTE");
                                Raggruppam = "S";
                                Raggruppam2 = "ATI";
                            }
                            else
                                writer.WriteElementString("ruolo", "02-MANDATARIA");
                            writer.WriteEndElement();
                        }
                        else
                        {
                            writer.WriteStartElement("aggiudicatario");
                            switch (drD["cfpiva"].ToString().Trim().Length)
                            {
                                case 26:
                                    writer.WriteElementString("codiceFiscale", drD["cfpiva"].ToString().Trim());
                                    break;
                                case 11:
                                    writer.WriteElementString("codiceFiscale", drD["cfpiva"].ToString().Trim());
                                    break;
                                default:
                                    writer.WriteElementString("identificativoFiscaleEstero", drD["cfpiva"].ToString().Trim());
                                    break;
                            }
                            writer.WriteElementString("ragioneSociale", drD["ragioneSociale"].ToString());
                            writer.WriteEndElement();
                        }
                    }
                    // Closes the aggiudicatarioRaggruppamento still open after the last group row
                    // before aggiudicatari itself is closed on the following line.
                    if (Raggruppam2 == "ATI")
                    {
                        writer.WriteEndElement();
                        Raggruppam2 = "";
                    }
                    writer.WriteEndElement();

                    // "F" formats with the culture's number decimals, and commas become points, so
                    // under a comma-decimal culture 1234.5 gives "1234,50" and then "1234.50".
                    writer.WriteElementString("importoAggiudicazione", Convert.ToDecimal(drGet["importoAggiudicazione"].ToString() == "" ? "0" : drGet["importoAggiudicazione"]).ToString("F").Replace(",", "."));
                    // dataInizio is written only when inizioeffettivo is set, and dataUltimazione
                    // only inside that branch. The element is closed after the payment query,
                    // which writes nothing.
                    writer.WriteStartElement("tempiCompletamento");
                    if (drGet["inizioeffettivo"].ToString() != "")
                    {
                        writer.WriteElementString("dataInizio", Convert.ToDateTime(drGet["inizioeffettivo"]).ToString("yyyy-MM-dd"));
                        if (drGet["dataUltimazione"].ToString() != "")
                            writer.WriteElementString("dataUltimazione", Convert.ToDateTime(drGet["dataUltimazione"]).ToString("yyyy-MM-dd"));
                    }
                    // The liquidated amount is the sum of Importo over t_pagamenti rows for this
                    // msdid, e.g. 100 and 250.5 give 350.50. A failure during the query or the sum
                    // is swallowed and keeps whatever was added so far.
                    decimal TempTot = 0;
                    try
                    {
                        DataTable DtPay = dataWS.executeQuery("SELECT * FROM t_pagamenti WHERE MessageSpoolerId = " + Convert.ToInt32(drGet["Msdid"]).ToString() + " order by 1 desc").DataSet.Tables[0];
                        foreach (DataRow Dr in DtPay.Rows)
                        {
                            TempTot += Convert.ToDecimal(Dr["Importo"]);
                        }
                    }
                    catch { }
                    // A zero sum, from no rows or an early failure, falls back to the row's
                    // importoliquidato, or 0 when that field is empty.
                    if (TempTot == (decimal)0.00)
                        TempTot = Convert.ToDecimal(drGet["importoliquidato"].ToString() == "" ? "0" : drGet["importoliquidato"]);
                    writer.WriteEndElement();
                    writer.WriteElementString("importoSommeLiquidate", TempTot.ToString("F").Replace(",", "."));

                    writer.WriteEndElement(); // </lotto>

                }
                writer.WriteEndElement(); // </data>
                writer.WriteEndElement(); // </legge190:pubblicazione>
                writer.WriteEndDocument();
            }
            }
            finally { btnXmlCreate.Enabled = true; }
            Cursor.Current = Cursors.Default;

            MessageBox.Show("Xml Anac creato con successo");
            // Publishing is unlocked only after the file has been fully written and closed by the
            // using block.
            btnPubblica.Enabled = true;
            try
            {
                // Opens the validator setting and then starts Explorer on a fixed folder; an error
                // from either step is shown and does not undo the creation.
                OpenFile(CMDCommon.Getkey("AnacValidator"));
                Process.Start("explorer.exe", @"c:\pdt\anac");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.Source, "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The period defaults to the year before the current one. The date picker is disabled only
        /// when PubKeyUnlock is exactly "true" (case-sensitive); any other value leaves it
        /// editable.
        /// </summary>
        private void FormAnac_Load(object sender, EventArgs e)
        {
            txtPeriodo.Text = (System.DateTime.Now.Year - 1).ToString();
            if (CMDCommon.Getkey("PubKeyUnlock") != "true")
                dtIns.Enabled = true;
            else
                dtIns.Enabled = false;
        }

        /// <summary>
        /// Records a spooler message of type "1113" for the period and uploads the created XML
        /// file. When the first matching row's description equals "Anno " plus the period, the user
        /// must confirm, and that row's id is carried into mSpooler.Id; otherwise Id stays 0.
        /// </summary>
        private void btnPubblica_Click(object sender, EventArgs e)
        {
            int MSDId = 0;
            Cursor.Current = Cursors.WaitCursor;

            CMDDATMessageSpooler mSpooler = new CMDDATMessageSpooler();
            CMDCATWebService dataWS = new CMDCATWebService();

            DataTable dtLista = CMDCommon.MessageSpoolerGet(0, "Anno " + this.txtPeriodo.Text, 0, "", 0, "1113", "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "");
            // Only the first returned row is compared, and only by its description text.
            if (dtLista != null)
                if (dtLista.Rows.Count > 0)
                    if (dtLista.Rows[0]["description"].ToString() == "Anno " + this.txtPeriodo.Text)
                    {
                        if (MessageBox.Show("Attenzione per il periodo inserito è stato già prodotto il file XML. Vuoi ricrearlo ?", "Avviso", MessageBoxButtons.YesNo) == DialogResult.No)
                            return;
                        MSDId = Convert.ToInt32(dtLista.Rows[0]["id"]);
                    }

            string messageId = "";

            // The stored name is prefixed with the picker value as a Windows file time number, so
            // each different publication date gives a different stored name for the same period.
            string fileAnacName = dtIns.Value.ToFileTime().ToString() + "_SSS_" + CMDCommon.Getkey("AttachmentFileName") + this.txtPeriodo.Text + ".xml";
            string Path = System.Configuration.ConfigurationManager.AppSettings["PathDownload"];

            // Builds the published URL from the URL box and the file name; the box keeps the base URL.
            string urlBody = this.txtDescrizione.Text + "/" + CMDCommon.Getkey("AttachmentFileName") + this.txtPeriodo.Text + ".xml";

            mSpooler.Id = MSDId;
            mSpooler.Body = urlBody;
            mSpooler.Description = "Anno " + this.txtPeriodo.Text;
            mSpooler.TypeCode = "1113";
            mSpooler.Subject = "Adempimenti dati ANAC legge 190/2012 art. 1 comma 32. URL di pubblicazione del file XML";
            // Insert and expire dates are both the picker value.
            mSpooler.InsertDate = dtIns.Value;
            mSpooler.ExpireDate = dtIns.Value;
            mSpooler.PictureName = fileAnacName;
            mSpooler.OperatorCode = Program.Operator.UserName;

            // The three upload calls run only when Save returns true. The file is read from disk
            // once per upload, and File.ReadAllBytes throws if no file was created for the current
            // period text.
            if (mSpooler.Save(out messageId))
            {
                // AnacAttachmentSet stores the file under its plain name, AllegatiSet registers it
                // against mSpooler.Id as read after Save, and AttachmentSet stores the same bytes
                // under the timestamped name.
                CMDWSXResponse res = dataWS.AnacAttachmentSet(CMDCommon.Getkey("AttachmentFileName") + this.txtPeriodo.Text + ".xml", "", File.ReadAllBytes(ConfigurationManager.AppSettings["PathDownload"] + "\\" + CMDCommon.Getkey("AttachmentFileName") + this.txtPeriodo.Text + ".xml"));
                CMDWSXResponse res1 = dataWS.AllegatiSet(0, mSpooler.Id, 0, "File XML Anac", "Adempimenti dati ANAC legge 190/2012 art. 1 comma 32. URL di pubblicazione del file XML Anno " + this.txtPeriodo.Text, fileAnacName, dtIns.Value, Program.Operator.UserName);
                dataWS.AttachmentSet(fileAnacName, "", File.ReadAllBytes(Path + "\\" + CMDCommon.Getkey("AttachmentFileName") + this.txtPeriodo.Text + ".xml"));
                MessageBox.Show("File XML pubblicato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Unlocks the PDF module step, which in turn unlocks sending.
                btnPDFAnac.Enabled = true;

                try
                {
                    OpenFile(CMDCommon.Getkey("AnacAddress"));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " " + ex.Source, "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Cursor = Cursors.Default;
                }


            }
            else
                MessageBox.Show("Errore in fase di pubblicazione.\n" + mSpooler.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Builds a one-row table of fixed values with a PDF read from a fixed path, sends both
        /// through TemisGareSet, then calls TemisGareDelete with a fixed id; the designer hides
        /// button1.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            CMDCATWebService dataWS = new CMDCATWebService();
            DataTable dtParam = new DataTable();
            byte[] byteAtt = null;
            dtParam.Columns.Add("CIG".ToString());
            dtParam.Columns.Add("Determina".ToString());
            dtParam.Columns.Add("dataDet".ToString());
            dtParam.Columns.Add("OGGETTO".ToString());
            dtParam.Columns.Add("PIVA".ToString());
            dtParam.Columns.Add("Fornitore".ToString());
            dtParam.Columns.Add("importoliquidato".ToString());
            dtParam.Columns.Add("importoaggiudicato".ToString());
            dtParam.Columns.Add("datainizio".ToString());
            dtParam.Columns.Add("datafine".ToString());
            dtParam.Columns.Add("Procedura".ToString());
            dtParam.Columns.Add("Id_Det_Temis".ToString());
            dtParam.Columns.Add("tipoAtto".ToString());
            dtParam.Columns.Add("exCig".ToString());
            dtParam.Columns.Add("id_det_temis".ToString());
            // A DataTable needs a TableName to be serialized, which passing it to a web service
            // method requires.
            dtParam.TableName = "table";

            DataRow dr = dtParam.NewRow();
            dr["CIG"] = "Z1526F8AF4BBBB";
            dr["Determina"] = "DET AU 1/2019";
            dr["dataDet"] = Convert.ToDateTime("21/01/2019");
            dr["OGGETTO"] = "Affidamento Incarico Consulenza Legale Costo del lavoro e relazione MELSARIX";
            dr["PIVA"] = "12345678901";
            dr["Fornitore"] = "Studio Esempio Associati";
            dr["importoliquidato"] = "16000";
            dr["importoaggiudicato"] = "16000";
            dr["datainizio"] = Convert.ToDateTime("22/01/2019");
            dr["datafine"] = Convert.ToDateTime("31/07/2019");
            dr["Procedura"] = "AFFIDAMENTO IN ECONOMIA - AFFIDAMENTO DIRETTO";
            dr["Id_Det_Temis"] = "1114";
            dr["tipoAtto"] = "Pippo Pippo";
            dr["exCig"] = "";
            dtParam.Rows.Add(dr);
            byteAtt = File.ReadAllBytes(@"C:\PDT_\DeterminaDT009.pdf");


            string rr = dataWS.TemisGareSet(dtParam, byteAtt, "proba.pdf", Program.Operator.UserName);
            dataWS.TemisGareDelete(1113);
            rr = "1";
        }

        /// <summary>
        /// Mails a PDF chosen by the user. Sender, recipient and subject come from configuration
        /// keys, and a cancelled dialog returns before any mail is sent.
        /// </summary>
        private void btnPDFSend_Click(object sender, EventArgs e)
        {
            Application.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
            CMDCATWebService dataWS = new CMDCATWebService();

            string sSenderEmail = CMDCommon.Getkey("SMTPPECCredentialUserName");
            string sDestEmail = CMDCommon.Getkey("AnacEmail");
            string sAttSubject = CMDCommon.Getkey("AnacObject"); 
            // OpenFile dialog for ATTACHMENT
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "Modulo Anac|*.pdf";
            fdlg.DefaultExt = "*.*";
            fdlg.Multiselect = false;
            fdlg.InitialDirectory = @"c:\pdt\anac";
            DialogResult RES1 = fdlg.ShowDialog(this);
            // FileName is read before Dispose, since it is needed after the dialog is released.
            string sNomeAllegato = fdlg.FileName;
            fdlg.Dispose();
            if (RES1 != DialogResult.OK)
                return;

            string sAttName = sNomeAllegato;
            string urlPath = System.Configuration.ConfigurationManager.AppSettings["PathDownload"] + "\\" + CMDCommon.Getkey("AttachmentFileName") + this.txtPeriodo.Text + ".xml";

            string @sMsg = "";

            // The chosen full path is passed as the attachment argument; sMsg is passed by ref,
            // and its value is appended to the failure message.
            bool bRes =  utility.MandaMail("", sSenderEmail, sDestEmail, "", sAttSubject, sAttName, false, true, ref @sMsg);
            if (bRes)
            {
                // Both branches restore the form cursor and the application wait cursor.
                MessageBox.Show("Messaggio inviato correttamente");
                this.Cursor = Cursors.Default;
                Application.UseWaitCursor = false;
            }
            else
            {
                MessageBox.Show("Messaggio non inviato " + sMsg);
                this.Cursor = Cursors.Default;
                Application.UseWaitCursor = false;
            }

        }
        #endregion

        /// <summary>
        /// Releases the designer's components container before the base form disposes itself and
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAnac));
            this.txtDescrizione = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtPeriodo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtIns = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.btnPDFAnac = new System.Windows.Forms.Button();
            this.btnXmlCreate = new System.Windows.Forms.Button();
            this.btnPubblica = new System.Windows.Forms.Button();
            this.btnPDFSend = new System.Windows.Forms.Button();
            this.tbCfStruttura = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.rec = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.di = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescrizione.Location = new System.Drawing.Point(111, 102);
            this.txtDescrizione.Margin = new System.Windows.Forms.Padding(4);
            this.txtDescrizione.MaxLength = 256;
            this.txtDescrizione.Multiline = true;
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new System.Drawing.Size(743, 27);
            this.txtDescrizione.TabIndex = 2;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(64, 105);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(38, 17);
            this.label24.TabIndex = 76;
            this.label24.Text = "Url  :";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPeriodo
            // 
            this.txtPeriodo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPeriodo.Location = new System.Drawing.Point(111, 68);
            this.txtPeriodo.Margin = new System.Windows.Forms.Padding(4);
            this.txtPeriodo.MaxLength = 256;
            this.txtPeriodo.Multiline = true;
            this.txtPeriodo.Name = "txtPeriodo";
            this.txtPeriodo.Size = new System.Drawing.Size(165, 27);
            this.txtPeriodo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 70);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 17);
            this.label2.TabIndex = 80;
            this.label2.Text = "Periodo :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtIns
            // 
            this.dtIns.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtIns.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dtIns.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtIns.Location = new System.Drawing.Point(108, 18);
            this.dtIns.Margin = new System.Windows.Forms.Padding(4);
            this.dtIns.Name = "dtIns";
            this.dtIns.Size = new System.Drawing.Size(167, 24);
            this.dtIns.TabIndex = 91;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 26);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 17);
            this.label17.TabIndex = 92;
            this.label17.Text = "Pubblicato il:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.Location = new System.Drawing.Point(748, 153);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(107, 48);
            this.buttonCancel.TabIndex = 90;
            this.buttonCancel.Text = "Chiudi";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // btnPDFAnac
            // 
            this.btnPDFAnac.Enabled = false;
            this.btnPDFAnac.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPDFAnac.Image = ((System.Drawing.Image)(resources.GetObject("btnPDFAnac.Image")));
            this.btnPDFAnac.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPDFAnac.Location = new System.Drawing.Point(360, 153);
            this.btnPDFAnac.Margin = new System.Windows.Forms.Padding(4);
            this.btnPDFAnac.Name = "btnPDFAnac";
            this.btnPDFAnac.Size = new System.Drawing.Size(183, 48);
            this.btnPDFAnac.TabIndex = 94;
            this.btnPDFAnac.Text = "Modulo Allegato PDF";
            this.btnPDFAnac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPDFAnac.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPDFAnac.UseVisualStyleBackColor = true;
            this.btnPDFAnac.Click += new System.EventHandler(this.btnPDFAnac_Click);
            // 
            // btnXmlCreate
            // 
            this.btnXmlCreate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnXmlCreate.Image = global::EldaVio.Properties.Resources.Contratti;
            this.btnXmlCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnXmlCreate.Location = new System.Drawing.Point(20, 153);
            this.btnXmlCreate.Margin = new System.Windows.Forms.Padding(4);
            this.btnXmlCreate.Name = "btnXmlCreate";
            this.btnXmlCreate.Size = new System.Drawing.Size(183, 48);
            this.btnXmlCreate.TabIndex = 95;
            this.btnXmlCreate.Text = "Creazione file ANAC";
            this.btnXmlCreate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXmlCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnXmlCreate.UseVisualStyleBackColor = true;
            this.btnXmlCreate.Click += new System.EventHandler(this.btnXmlCreate_Click);
            // 
            // btnPubblica
            // 
            this.btnPubblica.Enabled = false;
            this.btnPubblica.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPubblica.Image = ((System.Drawing.Image)(resources.GetObject("btnPubblica.Image")));
            this.btnPubblica.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPubblica.Location = new System.Drawing.Point(211, 153);
            this.btnPubblica.Margin = new System.Windows.Forms.Padding(4);
            this.btnPubblica.Name = "btnPubblica";
            this.btnPubblica.Size = new System.Drawing.Size(141, 48);
            this.btnPubblica.TabIndex = 96;
            this.btnPubblica.Text = "Pubblica";
            this.btnPubblica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPubblica.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPubblica.UseVisualStyleBackColor = true;
            this.btnPubblica.Click += new System.EventHandler(this.btnPubblica_Click);
            // 
            // btnPDFSend
            // 
            this.btnPDFSend.Enabled = false;
            this.btnPDFSend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPDFSend.Image = ((System.Drawing.Image)(resources.GetObject("btnPDFSend.Image")));
            this.btnPDFSend.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPDFSend.Location = new System.Drawing.Point(551, 153);
            this.btnPDFSend.Margin = new System.Windows.Forms.Padding(4);
            this.btnPDFSend.Name = "btnPDFSend";
            this.btnPDFSend.Size = new System.Drawing.Size(189, 48);
            this.btnPDFSend.TabIndex = 97;
            this.btnPDFSend.Text = "Invio Modulo all\'ANAC";
            this.btnPDFSend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPDFSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPDFSend.UseVisualStyleBackColor = true;
            this.btnPDFSend.Click += new System.EventHandler(this.btnPDFSend_Click);
            // 
            // tbCfStruttura
            // 
            this.tbCfStruttura.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbCfStruttura.Location = new System.Drawing.Point(489, 68);
            this.tbCfStruttura.Margin = new System.Windows.Forms.Padding(4);
            this.tbCfStruttura.MaxLength = 256;
            this.tbCfStruttura.Multiline = true;
            this.tbCfStruttura.Name = "tbCfStruttura";
            this.tbCfStruttura.Size = new System.Drawing.Size(365, 27);
            this.tbCfStruttura.TabIndex = 98;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(316, 70);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 17);
            this.label1.TabIndex = 99;
            this.label1.Text = "Cf. struttura proponente :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(303, 13);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.TabIndex = 100;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(437, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 17);
            this.label3.TabIndex = 101;
            this.label3.Text = "Record processati : ";
            // 
            // rec
            // 
            this.rec.AutoSize = true;
            this.rec.Location = new System.Drawing.Point(592, 26);
            this.rec.Name = "rec";
            this.rec.Size = new System.Drawing.Size(16, 17);
            this.rec.TabIndex = 102;
            this.rec.Text = "0";
            this.rec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(621, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 17);
            this.label5.TabIndex = 103;
            this.label5.Text = "di";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // di
            // 
            this.di.AutoSize = true;
            this.di.Location = new System.Drawing.Point(646, 26);
            this.di.Name = "di";
            this.di.Size = new System.Drawing.Size(16, 17);
            this.di.TabIndex = 104;
            this.di.Text = "0";
            this.di.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormAnac
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(873, 204);
            this.Controls.Add(this.di);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rec);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbCfStruttura);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPDFSend);
            this.Controls.Add(this.btnPubblica);
            this.Controls.Add(this.btnXmlCreate);
            this.Controls.Add(this.btnPDFAnac);
            this.Controls.Add(this.dtIns);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.txtPeriodo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescrizione);
            this.Controls.Add(this.label24);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "FormAnac";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Creazione file Anac";
            this.Load += new System.EventHandler(this.FormAnac_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
