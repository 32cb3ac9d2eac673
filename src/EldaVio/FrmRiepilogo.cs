/*
 * Builds a yearly summary spreadsheet of procedures, lets the user open it, and publishes it as a
 * message-spooler entry with an uploaded copy attached. Creating the summary starts from a root
 * tree node found through SecureWS. It loads the rows for the period typed in txtPeriodo, fetches
 * a template workbook into the PathXlsDownload folder when it is missing, and fills it in place
 * through Excel interop. The nomeFile field, set during creation, names that workbook for the view
 * and publish handlers. Their buttons start disabled and are enabled by a creation that reaches
 * its end.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using PDTLibrary.PDTWS;
using PDTLibrary.Data;
using PDTLibrary.Model;
using System.Drawing.Printing;
using System.IO;
using System.Configuration;
using System.Net.Mail;

namespace EldaVio
{
    public class FrmRiepilogo : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnPubblica;
        private System.Windows.Forms.Button btnXlsCreate;
        private System.Windows.Forms.Button btnPDFAnac;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox txtPeriodo;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Template file name, taken by get_xls from the last '/' segment of the
        /// UrlDownloadXlsTemplate key; it stays empty until a creation has run, so viewing and
        /// publishing rely on a creation first.
        /// </summary>
        private string nomeFile = "";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmRiepilogo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            
            

            
        }

        /// <summary>
        /// Sets nomeFile and downloads the template only when no file with that name is already in
        /// the PathXlsDownload folder, so a workbook filled by an earlier run is reused instead of
        /// replaced. Errors are shown and swallowed; the caller checks for the file afterwards.
        /// </summary>
        private void get_xls()
        {

            string path = System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"];
            string imagename = string.Empty;

            string URLpath = CMDCommon.Getkey("UrlDownloadXlsTemplate");
            // For example, a key whose last segment is Riepilogo.xlsx yields nomeFile
            // "Riepilogo.xlsx"; a value with no '/' is used whole.
            string[] sPath = CMDCommon.Getkey("UrlDownloadXlsTemplate").ToString().Split('/');
            nomeFile = sPath[sPath.Length - 1];
            try
            {
                if (!System.IO.File.Exists(path + "\\" + nomeFile))
                {
                    WebClient weblocalclient = new WebClient();
                    // WebClient sends no User-Agent header on its own, so one is added explicitly
                    // before the download.
                    weblocalclient.Headers.Add(HttpRequestHeader.UserAgent, "Other");
                    // The folder is created first because DownloadFile does not create missing
                    // directories.
                    if (!System.IO.Directory.Exists(path)) System.IO.Directory.CreateDirectory(path);
                    weblocalclient.DownloadFile(CMDCommon.Getkey("UrlDownloadXlsTemplate"), path + "\\" + nomeFile);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " " + ex.Source, "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes one string into one 1-based cell of the workbook named by nomeFile in a fixed
        /// folder and saves it; an empty sheetName selects the active sheet. Errors are shown in a
        /// message box, and the workbook is closed in finally whether or not the write succeeded.
        /// </summary>
        private void UpdateExcel(string sheetName, int row, int col, string data)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel._Workbook xlWork = null;
            Microsoft.Office.Interop.Excel._Worksheet xlSheet = null;

            try
            {
                xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                xlWork = xlApp.Workbooks.Open("c:\\pdt\\xls\\" + nomeFile, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing); // passing all needed values to open the excel file ...
                xlSheet = String.IsNullOrEmpty(sheetName) ? (Microsoft.Office.Interop.Excel._Worksheet)xlWork.ActiveSheet : (Microsoft.Office.Interop.Excel._Worksheet)xlWork.Worksheets[sheetName];
                xlSheet.Cells[row, col] = data;
                xlWork.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                if (xlWork != null)
                    xlWork.Close(Type.Missing, Type.Missing, Type.Missing);
            }
        }
        /// <summary>
        /// Finds the root node, loads the period's rows, removes an old Riepilogo.xlsx, obtains the
        /// template, writes two header cells and then one row per record from row 4, and finally
        /// enables viewing and publishing.
        /// </summary>
        private void btnXlsCreate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            SecureWS obj = new SecureWS();
            CMDWSXResponse responseXFL = obj.TreeViewGet(0, "", "PROCEDURE");
            // If the first folder name finds no node, a second, longer name is tried; the next
            // line reads Rows[0], so one of the two lookups must return a row.
            if (responseXFL.DataSet.Tables[0].Rows.Count == 0) responseXFL = obj.TreeViewGet(0, "", "Procedure a partire dal 1 Gennaio 2024");
            // The node passed to RiepilogoGet is node_PK plus 1000; for example, node_PK 25 gives
            // 1025.
            int parentNode = Convert.ToInt32(responseXFL.DataSet.Tables[0].Rows[0]["node_PK"]) + 1000;

            string entry = "";
            string xmlEntry = "";

            DataTable dt = CMDCommon.RiepilogoGet(txtPeriodo.Text, parentNode); 

           

            

            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel._Workbook xlWork = null;
            Microsoft.Office.Interop.Excel._Worksheet xlSheet = null;



            xlApp = new Microsoft.Office.Interop.Excel.ApplicationClass();

            // With no rows, the Excel instance just started is quit and nothing is written, so
            // both buttons keep their current state.
            if (dt == null || dt.Rows.Count == 0)
            {
                xlApp.Quit();
                return;
            }

            DataRow drStruttura = dt.Rows[dt.Rows.Count - 1];
            DataTable dtRes = new DataTable();

            
            // Rows 1 and 2 receive header text below and data starts at row 4, so row 3 keeps
            // whatever the template holds there.
            int row = 4;
            int col = 1;
            
            
            try
            {
                // Makes sure the output folder exists and deletes any Riepilogo.xlsx in it; any
                // failure here is ignored and creation continues.
                if (!System.IO.Directory.Exists(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"])) System.IO.Directory.CreateDirectory(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"]);
                if (System.IO.File.Exists(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"] + "\\" + "Riepilogo.xlsx")) System.IO.File.Delete(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"] + "\\" + "Riepilogo.xlsx"); 
            }
            catch { }
            


            // get_xls must run before Open because it sets nomeFile and downloads the template
            // when it is missing.
            try
            {
            get_xls();
            // When the template is still absent, for example after a failed download, the handler
            // returns; finally still quits Excel, and both buttons stay as they were.
            if (!System.IO.File.Exists(System.IO.Path.Combine(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"], nomeFile)))
                return;


            xlWork = xlApp.Workbooks.Open(System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"] + "\\" + nomeFile, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing); // passing all needed values to open the excel file ...

            // The literal is never empty, so the sheet named Foglio1 is always selected; the
            // template must contain a sheet with that name.
            xlSheet = String.IsNullOrEmpty("Foglio1") ? (Microsoft.Office.Interop.Excel._Worksheet)xlWork.ActiveSheet : (Microsoft.Office.Interop.Excel._Worksheet)xlWork.Worksheets["Foglio1"];



            // A1 holds the structure name and fiscal code; A2 holds a heading with the period and
            // today's long date in the current culture.
            xlSheet.Cells[1, 1] = CMDCommon.Getkey("StrutturaProponenete") + " - C.F. " + CMDCommon.Getkey("CFStrutturaProponente");

            xlSheet.Cells[2, 1] = "Procedure a partire dal 1 Gennaio 2024" + Environment.NewLine + " Anno " + txtPeriodo.Text + Environment.NewLine + "Dati aggiornati a " + DateTime.Now.ToLongDateString();

            
            
            
            
            // Columns 1 to 6 of each row hold Description with the "CIG:" text removed, the
            // configured fiscal code and structure name, Subject, Body, and a hyperlink to AllPath
            // shown as "Link BDNCP".
            foreach (DataRow dr in dt.Rows)
            {

                xlSheet.Cells[row, 1] = dr["Description"].ToString().Replace("CIG:", "");
                xlSheet.Cells[row, 2] = CMDCommon.Getkey("CFStrutturaProponente");
                xlSheet.Cells[row, 3] = CMDCommon.Getkey("StrutturaProponenete");
                xlSheet.Cells[row, 4] = dr["Subject"].ToString();
                xlSheet.Cells[row, 5] = dr["Body"].ToString();

                xlSheet.Hyperlinks.Add(xlSheet.Cells[row, 6], dr["AllPath"].ToString(), Type.Missing, "Link BDNCP", "Link BDNCP");
                string xx = "";
                row++;
            }
            // The filled template is saved over itself, so the next get_xls finds it and skips the
            // download, and the view and publish handlers use this same file.
            xlWork.Save();
            if (xlWork != null)
                xlWork.Close(Type.Missing, Type.Missing, Type.Missing);
            }
            finally
            {
                // Quit runs whether filling succeeds or throws; an exception still propagates
                // after it, skipping the success message and button enabling.
                xlApp.Quit();
            }


            Cursor.Current = Cursors.Default;

            MessageBox.Show("Riepilogo Garec creato con successo");
            btnPubblica.Enabled = true;
            btnPDFAnac.Enabled = true;

            Cursor.Current = Cursors.Default;


        }

        /// <summary>
        /// Opens the workbook last written by creation, at PathXlsDownload plus nomeFile.
        /// </summary>
        private void btnPDFAnac_Click(object sender, EventArgs e)
        {

            string path = System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"];

            TCS.Desk.UI.Forms.FormBase.OpenFile(path + "\\" + nomeFile);

        }

        /// <summary>
        /// Saves a spooler message of type code "1127" describing the period and today's date, then
        /// uploads a timestamped copy of the workbook as its attachment. If an entry with the same
        /// description exists, the user may cancel or continue with that entry's id instead of 0.
        /// </summary>
        private void btnPubblica_Click(object sender, EventArgs e)
        {
            int id = 0;
            Cursor.Current = Cursors.WaitCursor;

            
            
            CMDDATMessageSpooler Spooler = new CMDDATMessageSpooler();
            CMDCATWebService PageWebService = new CMDCATWebService();
            

            // An earlier spooler entry is looked up by its description text and type code "1127".
            DataTable dtSpooler = CMDCommon.MessageSpoolerGet(0, "Riepilogo Contratti Anno "+ txtPeriodo.Text +" Aggiornati a " + DateTime.Now.ToLongDateString(), 0, "", 0, "1127", "","", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "", 0, "");
            // The description embeds today's long date, so a match means the same period text on
            // the same day; only the first returned row is compared, and the comparison is exact.
            if (dtSpooler != null && dtSpooler.Rows.Count > 0 && dtSpooler.Rows[0]["description"].ToString() == "Riepilogo Contratti Anno " + txtPeriodo.Text + " Aggiornati a " + DateTime.Now.ToLongDateString())
            {
                if (System.Windows.Forms.MessageBox.Show("Attenzione per il periodo inserito è stato già prodotto il file XLS. Vuoi ricrearlo ?", "Avviso", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                id = Convert.ToInt32(dtSpooler.Rows[0]["id"]);
                
            }

            string entry = "";
            // Each publish gets its own copy name made of FileTime ticks, "_SSS_" and nomeFile,
            // for example 133500000000000000_SSS_Riepilogo.xlsx.
            string file = ((DateTime.Now).ToFileTime().ToString() + "_SSS_" + nomeFile);
            string path = System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"];

            Spooler.Id = id;
            Spooler.Body = "Riepilogo Contratti Anno "+ txtPeriodo.Text +" Aggiornati a " + DateTime.Now.ToLongDateString();
            Spooler.Description = "Riepilogo Contratti Anno " + txtPeriodo.Text + " Aggiornati a " + DateTime.Now.ToLongDateString();
            Spooler.TypeCode = "1127";
            Spooler.Subject = "Riepilogo Contratti Anno " + txtPeriodo.Text + " Aggiornati a " + DateTime.Now.ToLongDateString();
            Spooler.InsertDate = DateTime.Now;
            Spooler.ExpireDate = DateTime.Now;
            Spooler.CaricamentoDate = DateTime.Now;
            Spooler.PictureName = file;
            Spooler.OperatorCode = Program.Operator.UserName;
            
            // The copy and both web-service calls happen only when Save returns true; AllegatiSet
            // receives Spooler.Id as it stands after Save, and AttachmentSet sends the copy's
            // bytes under the same file name.
            if (Spooler.Save(out entry))
            {
                // File.Copy without overwrite throws if the target exists; the tick-based name
                // keeps successive publishes apart.
                System.IO.File.Copy(path + "\\" + nomeFile, path + "\\" + file);            
                CMDWSXResponse response = PageWebService.AllegatiSet(0, Spooler.Id, 0, "Riepilogo XLSX", "Riepilogo Contratti Anno " + txtPeriodo.Text + " Aggiornati a " + DateTime.Now.ToLongDateString(), file, DateTime.Now, Program.Operator.UserName);
                PageWebService.AttachmentSet(file, "", System.IO.File.ReadAllBytes(path + "\\" + file));

                MessageBox.Show("File XLS pubblicato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnPDFAnac.Enabled = true;
            }
            else
                MessageBox.Show("Errore in fase di pubblicazione.\n" + Spooler.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);

            
            
            

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnPubblica and btnPDFAnac start disabled until a creation finishes; buttonCancel closes
        /// the dialog through its DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRiepilogo));
            this.btnPubblica = new System.Windows.Forms.Button();
            this.btnXlsCreate = new System.Windows.Forms.Button();
            this.btnPDFAnac = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.txtPeriodo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnPubblica
            // 
            this.btnPubblica.Enabled = false;
            this.btnPubblica.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPubblica.Image = ((System.Drawing.Image)(resources.GetObject("btnPubblica.Image")));
            this.btnPubblica.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPubblica.Location = new System.Drawing.Point(415, 132);
            this.btnPubblica.Margin = new System.Windows.Forms.Padding(4);
            this.btnPubblica.Name = "btnPubblica";
            this.btnPubblica.Size = new System.Drawing.Size(141, 48);
            this.btnPubblica.TabIndex = 100;
            this.btnPubblica.Text = "Pubblica";
            this.btnPubblica.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPubblica.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPubblica.UseVisualStyleBackColor = true;
            this.btnPubblica.Click += new System.EventHandler(this.btnPubblica_Click);
            // 
            // btnXlsCreate
            // 
            this.btnXlsCreate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnXlsCreate.Image = global::EldaVio.Properties.Resources.Contratti;
            this.btnXlsCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnXlsCreate.Location = new System.Drawing.Point(14, 132);
            this.btnXlsCreate.Margin = new System.Windows.Forms.Padding(4);
            this.btnXlsCreate.Name = "btnXlsCreate";
            this.btnXlsCreate.Size = new System.Drawing.Size(202, 48);
            this.btnXlsCreate.TabIndex = 99;
            this.btnXlsCreate.Text = "Creazione file Riepilogo";
            this.btnXlsCreate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXlsCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnXlsCreate.UseVisualStyleBackColor = true;
            this.btnXlsCreate.Click += new System.EventHandler(this.btnXlsCreate_Click);
            // 
            // btnPDFAnac
            // 
            this.btnPDFAnac.Enabled = false;
            this.btnPDFAnac.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPDFAnac.Image = ((System.Drawing.Image)(resources.GetObject("btnPDFAnac.Image")));
            this.btnPDFAnac.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPDFAnac.Location = new System.Drawing.Point(224, 132);
            this.btnPDFAnac.Margin = new System.Windows.Forms.Padding(4);
            this.btnPDFAnac.Name = "btnPDFAnac";
            this.btnPDFAnac.Size = new System.Drawing.Size(183, 48);
            this.btnPDFAnac.TabIndex = 98;
            this.btnPDFAnac.Text = "Visualizza Riepilogo";
            this.btnPDFAnac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPDFAnac.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPDFAnac.UseVisualStyleBackColor = true;
            this.btnPDFAnac.Click += new System.EventHandler(this.btnPDFAnac_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.Location = new System.Drawing.Point(742, 132);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(107, 48);
            this.buttonCancel.TabIndex = 97;
            this.buttonCancel.Text = "Chiudi";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // txtPeriodo
            // 
            this.txtPeriodo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPeriodo.Location = new System.Drawing.Point(122, 44);
            this.txtPeriodo.Margin = new System.Windows.Forms.Padding(4);
            this.txtPeriodo.MaxLength = 256;
            this.txtPeriodo.Multiline = true;
            this.txtPeriodo.Name = "txtPeriodo";
            this.txtPeriodo.Size = new System.Drawing.Size(165, 27);
            this.txtPeriodo.TabIndex = 101;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 54);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 17);
            this.label2.TabIndex = 102;
            this.label2.Text = "Periodo :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmRiepilogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 218);
            this.Controls.Add(this.txtPeriodo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnPubblica);
            this.Controls.Add(this.btnXlsCreate);
            this.Controls.Add(this.btnPDFAnac);
            this.Controls.Add(this.buttonCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRiepilogo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Riepilogo Gare";
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        


    }
}
