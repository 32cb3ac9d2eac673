/*
 * Lets a user review the procurement records for a date range, correct their CIG codes, save the
 * edits through the web service, have the service build an Excel report, then download, open and
 * publish that report. The buttons are meant to run in order: btnControllo_Click fills the grid,
 * btnXlsCreate_Click writes every grid row back and regenerates and downloads the file, and
 * btnPDFAnac_Click and btnPubblica_Click then work on that file. The nomeFile field is the state
 * they share: download, viewing and publishing all build the local path from it and the
 * PathXlsDownload setting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net;
using PDTLibrary.Data;
using System.Configuration;
using PDTLibrary.Model;
using PDTLibrary.PDTWS;


namespace EldaVio
{
    public partial class FrmEdaXls : Form
    {
        /// <summary>
        /// Built once, when the form is constructed, from the day, month and year with no zero
        /// padding. The delete step in btnXlsCreate_Click builds the same name again at click time,
        /// so the two names match only when both are made on the same day.
        /// </summary>
        string nomeFile = "EDA_REPORT" + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year + ".xlsx";
        public FrmEdaXls()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fetches the generated report from the UrlDownloadEDAXlsTemplate address followed by
        /// nomeFile, and creates the target folder if needed. It does nothing when a local file
        /// with that name already exists, which is why btnXlsCreate_Click deletes the old copy
        /// first.
        /// </summary>
        void get_xls()
        {
            string xlsPath = System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"];
           
            string uri = CMDCommon.Getkey("UrlDownloadEDAXlsTemplate");
            

            //app xls(EDA_REPORT31_10_2017) 
            if (!File.Exists(xlsPath + "\\" + nomeFile))
            {
                WebClient webClient = new WebClient();
                webClient.Headers.Add(HttpRequestHeader.UserAgent, "Other");
                if (!Directory.Exists(xlsPath)) Directory.CreateDirectory(xlsPath);
                webClient.DownloadFile(CMDCommon.Getkey("UrlDownloadEDAXlsTemplate") + nomeFile, xlsPath + "\\" + nomeFile);
            }

        }

        /// <summary>
        /// Aggiorna una cella del file Xlsx del report
        /// </summary>
        private void UpdateExcel(string sheetName, int row, int col, string data)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel._Workbook workBook = null;
            Microsoft.Office.Interop.Excel._Worksheet workSheet = null;

            try
            {
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                
                workBook = xlApp.Workbooks.Open("c:\\pdt\\xls\\" + nomeFile);
                // An empty or null sheet name selects the workbook's active sheet. Otherwise the
                // sheet is looked up by name, and Excel interop cell indexes start at 1.
                workSheet = string.IsNullOrEmpty(sheetName) ?
                    (Microsoft.Office.Interop.Excel._Worksheet)workBook.ActiveSheet : (Microsoft.Office.Interop.Excel._Worksheet)workBook.Worksheets[sheetName];


                workSheet.Cells[row, col] = data;
                workBook.Save();

                

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Closing runs whether or not the write succeeded. Any error has already been
                // shown to the user in full by the catch block.
                if (workBook != null) workBook.Close(Type.Missing, Type.Missing, Type.Missing);
            }
        }

        private void btnXlsCreate_Click(object sender, EventArgs e)
        {
            // Answering No leaves the service and the local file unchanged.
            if (MessageBox.Show("Confermi le modifiche apportate ?", "Attenzione", MessageBoxButtons.YesNo) == DialogResult.No) return;
            Cursor.Current = Cursors.WaitCursor;
            string nomeFileZip = "EDA_REPORT" + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year + ".xlsx";
            SecureWS secureWs = new SecureWS();
                              
           
            try
            {
                //cancello vecchi xls
                if (!System.IO.Directory.Exists(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"]))
                    System.IO.Directory.CreateDirectory(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"]);
                // Removes today's local report so that get_xls downloads the freshly generated
                // one. Without this step the existence check in get_xls would keep the stale file.
                // Errors here are ignored.
                if (System.IO.File.Exists(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"] + "\\" + nomeFileZip))
                    System.IO.File.Delete(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"] + "\\" + nomeFileZip);
            }
            catch { }

            //salvo i dati di tutte le righe della griglia
            for (int x = 0; x < DGEda.Rows.Count - 1; x++)
            {
                // The bound stops one row short so the grid's empty new-row placeholder is
                // skipped. Cell 0 holds the spooler id, and the stored description is compared
                // with the edited CIG in cell 1; when they differ, the old value, the new value
                // and the operator are sent to Temis_CIGChange. This part runs outside the per-row
                // try.
                CMDWSXResponse ws = secureWs.MessageSpoolerGet(Convert.ToInt32(DGEda.Rows[x].Cells[0].Value), "", 0, "", 0, "", "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, 0, "");
                //verifica se cig è cambiato
                if (ws.DataSet.Tables[0].Rows[0]["description"].ToString() != DGEda.Rows[x].Cells[1].Value.ToString())
                    secureWs.Temis_CIGChange(ws.DataSet.Tables[0].Rows[0]["description"].ToString(), DGEda.Rows[x].Cells[1].Value.ToString(), Program.Operator.UserName);
            
                // Cells are read by the column positions set up in btnControllo_Click: 3 and 5 are
                // dates, 4 is RUP, 6 the single code, 7 the notes and 8 the procedure state. Rows
                // from the second batch have null cells 4, 5 and 7 unless the user fills them in,
                // so ToString throws and those rows are not saved.
                try
                {
                    DateTime data = Convert.ToDateTime((DGEda.Rows[x].Cells[3].Value ?? "").ToString() == "" ? DateTime.MinValue : DGEda.Rows[x].Cells[3].Value);
                    
                    string ndata = data.ToString("o");

                    // Any exception for a row is swallowed, so one bad row does not stop the rest
                    // from being saved. Dates in cells 3 and 5 that are empty (unset, or left out for a
                    // date containing 1900) become DateTime.MinValue.
                    CMDWSXResponse wsr = secureWs.MSDGareEdaSet(Convert.ToInt32(ws.DataSet.Tables[0].Rows[0]["msdid"]), DGEda.Rows[x].Cells[4].Value.ToString(),
                    DGEda.Rows[x].Cells[6].Value == null ? "" : DGEda.Rows[x].Cells[6].Value.ToString(), DGEda.Rows[x].Cells[7].Value.ToString(),
                    Convert.ToDateTime((DGEda.Rows[x].Cells[3].Value ?? "").ToString() == ""? DateTime.MinValue : DGEda.Rows[x].Cells[3].Value), Convert.ToDateTime(DGEda.Rows[x].Cells[5].Value.ToString() == "" ? DateTime.MinValue : DGEda.Rows[x].Cells[5].Value)  , DGEda.Rows[x].Cells[8].Value.ToString());
           
                }
                catch (Exception)
                {
                }
            }

            //creazione Xlsx
             string resp = secureWs.edaxlscreate(dtPeriodaDa.Value, dtPeriodaA.Value);
             CMDWSXResponse ws1 = secureWs.XlsEdaGet(10001, dtPeriodaDa.Value, dtPeriodaA.Value, false);
                
                // The generated file is downloaded only when the service reply does not contain
                // "Nessun"; only then is there a file to publish. Viewing is enabled either way.
                if (!resp.Contains("Nessun"))
                {
                    get_xls();
                }


            Cursor.Current = Cursors.Default;

            MessageBox.Show(resp);
            btnPubblica.Enabled = !resp.Contains("Nessun");
            btnPDFAnac.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the local report named by nomeFile. The button is enabled only after
        /// btnXlsCreate_Click has run.
        /// </summary>
        private void btnPDFAnac_Click(object sender, EventArgs e)
        {

            string xlsPath = System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"];
            TCS.Desk.UI.Forms.FormBase.OpenFile(xlsPath + "\\" + nomeFile);
 
            


        }

        private void btnPubblica_Click(object sender, EventArgs e)
        {
            int msdid = 0;
            Cursor.Current = Cursors.WaitCursor;

            CMDDATMessageSpooler messageSpooler = new CMDDATMessageSpooler();
            CMDWSXResponse ws;
            CMDCATWebService cat = new CMDCATWebService();

            //verifico se esiste già per evitare duplicati
            DataTable dt = CMDCommon.MessageSpoolerGet(0, "REPORT DEGLI AFFIDAMENTI/ACQUISTI DI FORNITURE E SERVIZI " + dtPeriodaDa.Value.ToLongDateString() + " al " + dtPeriodaA.Value.ToLongDateString() + "Aggiornati a " + DateTime.Now.ToLongDateString(), 0, "", 0, "1140", "", "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "");
                       
            // The title ends with today's long date, so a match means the same period was already
            // published today. The description must also equal the title exactly.
            if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["description"].ToString() == "REPORT DEGLI AFFIDAMENTI/ACQUISTI DI FORNITURE E SERVIZI " + dtPeriodaDa.Value.ToLongDateString() + " al " + dtPeriodaA.Value.ToLongDateString() + "Aggiornati a " + DateTime.Now.ToLongDateString())
            {
               
                if (MessageBox.Show("Attenzione per il periodo inserito è stato già prodotto il file XLS. Vuoi ricrearlo ?", "Avviso", MessageBoxButtons.YesNo) == DialogResult.No) return;
                // Reusing the found id, instead of 0, makes the save below target the existing
                // spooler record rather than add a second one.
                msdid = Convert.ToInt32(dt.Rows[0]["id"]);
     
            }


            string msg = "";
            // File-time ticks in front of "_SSS_" give every publication a distinct attachment
            // name, even when the period and day are the same.
            string nomeFileZip = DateTime.Now.ToFileTime().ToString() + "_SSS_" + nomeFile;
            string xlsPath;

            messageSpooler.Id = msdid;
            messageSpooler.Body = "REPORT DEGLI AFFIDAMENTI/ACQUISTI DI FORNITURE E SERVIZI " + dtPeriodaDa.Value.ToLongDateString() + " al " + dtPeriodaA.Value.ToLongDateString() + "Aggiornati a " + DateTime.Now.ToLongDateString();
            messageSpooler.Description = "REPORT DEGLI AFFIDAMENTI/ACQUISTI DI FORNITURE E SERVIZI " + dtPeriodaDa.Value.ToLongDateString() + " al " + dtPeriodaA.Value.ToLongDateString() + "Aggiornati a " + DateTime.Now.ToLongDateString();
            messageSpooler.TypeCode = "1140";
            messageSpooler.Subject = "REPORT DEGLI AFFIDAMENTI/ACQUISTI DI FORNITURE E SERVIZI " + dtPeriodaDa.Value.ToLongDateString() + " al " + dtPeriodaA.Value.ToLongDateString() + "Aggiornati a " + DateTime.Now.ToLongDateString();
            messageSpooler.InsertDate = DateTime.Now;
            messageSpooler.ExpireDate = DateTime.Now;
            messageSpooler.CaricamentoDate = DateTime.Now;
            messageSpooler.PictureName = nomeFileZip;
            messageSpooler.OperatorCode = Program.Operator.UserName;

            // The attachment steps run only after the spooler record saves. On failure the user
            // sees LastError, and no file is copied or uploaded.
            if (messageSpooler.Save(out msg))
            {
                xlsPath = System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"];

                // Relies on the file downloaded by btnXlsCreate_Click; File.Copy throws if it is
                // missing or if the target name already exists.
                System.IO.File.Copy(xlsPath + "\\" + nomeFile, xlsPath + "\\" + nomeFileZip);

               
                // The attachment record is linked to messageSpooler.Id as it stands after Save.
                // AttachmentSet then uploads the copied file's bytes under the same unique name.
                ws = cat.AllegatiSet(0, messageSpooler.Id, 0, "Report Affidamenti XLSX",
                                    "REPORT DEGLI AFFIDAMENTI/ACQUISTI DI FORNITURE E SERVIZI " + dtPeriodaDa.Value.ToLongDateString() +
                                    " al " + dtPeriodaA.Value.ToLongDateString() + "Aggiornati a " + DateTime.Now.ToLongDateString(), nomeFileZip,
                                    DateTime.Now, Program.Operator.UserName);

                cat.AttachmentSet(nomeFileZip, "", System.IO.File.ReadAllBytes(xlsPath + "\\" + nomeFileZip));
  
                MessageBox.Show("File XLS pubblicato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnPDFAnac.Enabled = true;

            }
            else MessageBox.Show("Errore in fase di pubblicazione.\n" + messageSpooler.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads two batches into a freshly rebuilt grid. The first batch (flag false) has editable
        /// details; the second (flag true) carries only id, CIG and subject, and is marked as
        /// already sent.
        /// </summary>
        private void btnControllo_Click(object sender, EventArgs e)
        {
            SecureWS secureWs = new SecureWS();
            CMDWSXResponse ws = secureWs.XlsEdaGet(10001, dtPeriodaDa.Value, dtPeriodaA.Value, false) ;
            // The label counts rows whose CIG contains "INT" anywhere. The editable-cell check
            // below tests for "INT_".
            DataRow[] rows = ws.DataSet.Tables[0].Select("CIG like '%INT%'");
            lblCig.Text = "CIG da modificare trovati  :" + rows.Count();

            //creao griglia per controllo cig
            DGEda.Rows.Clear();
            // Column order is the contract with btnXlsCreate_Click, which reads cells by index.
            // Adding, removing or moving a column shifts every saved field.
            DGEda.Columns.Clear();
            DGEda.Columns.Add("id", "ID");
            DGEda.Columns[0].Visible = false;
            DGEda.Columns.Add("CIG", "CIG");            
            DGEda.Columns.Add("OggettoBando", "Oggetto Bando");
            DGEda.Columns[2].Width = 1000;           
            DGEda.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            DGEda.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            DGEda.Columns.Add("DataProvvedimento", "Data Provvedimento");
            DGEda.Columns.Add("RUP", "RUP");
            DGEda.Columns.Add("DataUltimazione", "Data Ultimazione");
            DGEda.Columns.Add("Codiceunico", "Codice Unico");
            DGEda.Columns.Add("NoteEda", "Note");
            DGEda.Columns.Add("statoProcedura", "Stato Procedura");
       

            foreach (DataRow row in ws.DataSet.Tables[0].Rows)
            {
                int rigaDG = DGEda.Rows.Add();
                DGEda.Rows[rigaDG].Cells[0].Value = row["id"];
                DGEda.Rows[rigaDG].Cells[0].ReadOnly = true;
                DGEda.Rows[rigaDG].Cells[1].Value = row["CIG"];
                // Only CIGs containing "INT_" stay editable and are painted red; every other CIG
                // cell is locked.
                if (!row["CIG"].ToString().Contains("INT_")) DGEda.Rows[rigaDG].Cells[1].ReadOnly = true;
                                else DGEda.Rows[rigaDG].Cells[1].Style.BackColor = Color.Red;

                DGEda.Rows[rigaDG].Cells[2].Value = row["OggettoBando"];
                DGEda.Rows[rigaDG].Cells[2].ReadOnly = true;

                // A date whose text contains "1900" is left empty, and btnXlsCreate_Click then
                // saves it as DateTime.MinValue.
                if (!row["DataProvvedimento"].ToString().Contains("1900")) DGEda.Rows[rigaDG].Cells[3].Value = row["DataProvvedimento"];
                DGEda.Rows[rigaDG].Cells[4].Value = row["RUP"];
                DGEda.Rows[rigaDG].Cells[5].Value = row["DataUltimazione"];
                DGEda.Rows[rigaDG].Cells[6].Value = row["Codiceunico"];
                DGEda.Rows[rigaDG].Cells[7].Value = row["NoteEda"];
                DGEda.Rows[rigaDG].Cells[8].Value = row["statoProcedura"];
            } 

            //carico anche quelli senza inseriti senza modifica
            ws = secureWs.XlsEdaGet(10001, dtPeriodaDa.Value, dtPeriodaA.Value, true);
            // These rows are appended after the first batch, so the save loop also walks them.
            foreach (DataRow row in ws.DataSet.Tables[0].Rows)
            {
                int rigaDG = DGEda.Rows.Add();
                DGEda.Rows[rigaDG].Cells[0].Value = row["id"];
                DGEda.Rows[rigaDG].Cells[0].ReadOnly = true;
                DGEda.Rows[rigaDG].Cells[1].Value = row["CIG"];
                if (!row["CIG"].ToString().Contains("INT_")) DGEda.Rows[rigaDG].Cells[1].ReadOnly = true;
                else DGEda.Rows[rigaDG].Cells[1].Style.BackColor = Color.Red;

                DGEda.Rows[rigaDG].Cells[2].Value = row["OggettoBando"];
                DGEda.Rows[rigaDG].Cells[2].ReadOnly = true;
                // This fixed state text replaces the service value for every row in this batch.
                DGEda.Rows[rigaDG].Cells[8].Value = "inoltrato su BDNCP";

            }


        }


        
    }
}
