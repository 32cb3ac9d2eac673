/*
 * Splits a multi-page PDF of certificates into single-page PDF documents, names each page from
 * text found on it, and then either prints one page or stores it as a user certificate and mails
 * it. The print, single-send and send-all handlers repeat the same steps: open the source in
 * import mode, copy one page into a new document, build a file name from the page text, save it
 * beside the source, read it back as bytes and delete it. Both send flows first pass
 * ValidateFormData, then look the person up with CMDCommon.UserGet, save the bytes through
 * CMDDATUserCertificates and send them through SecureWS.MailBoxSetAtt. The read-only file box is
 * set only by btnBrowse_Click, and the code box is filled by typing or by the user picker.
 */
using System;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using GS.Apdu;
using PDTLibrary.Data;
using PDTLibrary.Model;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;
using TCS.Desk.UI.Controls;
using TCS.Desk.UI.Forms;
using TCS.Desk.UI.Validation;
using TCS.Lib.Data.Validation;
using TCS.Pdf.Utils;
using Microsoft.Win32;
using System.IO;



namespace EldaVio
{
    /// <summary>
    /// Result and OperazioneRichiesta carry the outcome to whoever opened the form, and only the
    /// delete handler changes them. PrintAndOpenFile comes from the FormDetail base.
    /// </summary>
    public class FormECMCertificates : FormDetail
    {

        /// <summary>
        /// OperazioneRichiesta starts at Save, the value 0, so it reads Save on every exit except
        /// through buttonDel_Click.
        /// </summary>
        public enum ExitOperation { Save = 0, Delete = 1 };
        #region Variabili di Istanza

        /// <summary>
        /// ControlsToData writes only FileName here, taking the name part of the path in
        /// txtFileName.
        /// </summary>
        private PDTLibrary.Model.CMDATTAttachment m_Attachment;
        /// <summary>
        /// btnBrowse_Click opens the file dialog only while this is EDIT or NEWCLONE.
        /// </summary>
        private CMDGUIFormMode m_FormMode;
        /// <summary>
        /// Set to Cancel in the constructor and to OK only by buttonDel_Click; exposed through
        /// Result.
        /// </summary>
        private CMDGUIFormResult m_Result;
        /// <summary>
        /// Set to Delete together with m_Result OK right before the form closes.
        /// </summary>
        public ExitOperation OperazioneRichiesta;
          
        #endregion
        #region Costruttori

        /// <summary>
        /// Cosrtgruttore
        /// </summary>
       
       
        public FormECMCertificates()
        {
            // Must come first, because DataToControls and every handler read controls created
            // here.
            InitializeComponent();
          
            // Any close other than through buttonDel_Click leaves this at Cancel.
            m_Result = CMDGUIFormResult.Cancel;
            
            DataToControls();
        }

        #endregion

        #region Proprietà


        public CMDGUIFormResult Result { get { return (CMDGUIFormResult)m_Result; } }


        #endregion

        #region Eventi
      

        /// <summary>
        /// buttonCancel is also the form's CancelButton with DialogResult Cancel, so Esc closes the
        /// form too; either way m_Result stays Cancel.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

      

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // In any other mode the click does nothing and txtFileName keeps its value.
            if (m_FormMode == CMDGUIFormMode.EDIT || m_FormMode == CMDGUIFormMode.NEWCLONE)
            {
                OpenFileDialog io = new OpenFileDialog();
                io.Filter = "Tutti i tipi|*.*";
                io.DefaultExt = "*.*";
                io.Multiselect = false;
                DialogResult res = io.ShowDialog(this);
                // FileName is read before Dispose; when the dialog is not confirmed the next check
                // returns and the box keeps its old path.
                string sFile = io.FileName;
                io.Dispose();
                if (res != DialogResult.OK) return;
                txtFileName.Text = sFile;
            }
        }

        /// <summary>
        /// Any exception is logged through LogUtils and swallowed, so the caller cannot tell
        /// whether the copy happened.
        /// </summary>
        private void ControlsToData()
        {
          
            
            try
            {
                // Path.GetFileName keeps only the last path segment, e.g. C:\doc\certs.pdf gives
                // certs.pdf; Trim runs first so surrounding blanks do not reach the name.
                m_Attachment.FileName = Path.GetFileName(txtFileName.Text.Trim());
                
               
            }
            catch (Exception e)
            {
              

                LogUtils.Instance.ReportError(e);
            }
           
        }


        public void showDelete(bool show)
        {
  
        }

        /// <summary>
        /// Called once from the constructor; like ControlsToData it logs and swallows any
        /// exception.
        /// </summary>
        private void DataToControls()
        {
          
            try
            {
             

                #region Attachments
            
                #endregion
            }
            catch (Exception e)
            {
                
                LogUtils.Instance.ReportError(e);
            }
           
        }



        /// <summary>
        /// Controlla in maniera approfondita la validità dei dati immessi
        /// </summary>
        /// <returns></returns>
        private bool ValidateFormData()
        {
            
            // Each check shows its own message and returns false at the first failure; an
            // exception is logged and also yields false. Only emptiness after Trim is checked, so
            // a box holding only spaces fails.
            try
            {
                if (txtFileName.Text.Trim().Length == 0)
                {

                    MessageBox.Show("Selezionare un file", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return false;
                }
                // Both year boxes must be filled; either one empty fails the whole check.
                if (txtAnnoA.Text.Trim().Length == 0 || txtAnnoDa.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Selezionare il periodo di riferimento inserendo Anno da e Anno da del relativo certificato");
                    return false;

                }
         
                return true;
               

            }
            catch (Exception e)
            {                
                LogUtils.Instance.ReportError(e);
                return false;
            }
        }


        /// <summary>
        /// Sets the result before Close so the opener, once the dialog returns, sees OK with Delete
        /// instead of the constructor's Cancel.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            m_Result = CMDGUIFormResult.OK;
            this.OperazioneRichiesta = ExitOperation.Delete;
            this.Close();
          
        }

        private void buttonPrintCertificate_Click(object sender, EventArgs e)
        {
            // The comparison is with the empty string without trimming, so a single space in
            // either box passes it.
            if (txtCF.Text == string.Empty || txtFileName.Text == string.Empty)
                MessageBox.Show("Attenzione, bisogna indicare il file pdf e il codice fiscale !");
            else
            {

                String OriginalFile = txtFileName.Text;
                string DirectoryDoc = Path.GetDirectoryName(txtFileName.Text);
                String finalfile = "";
                bool trovato = false;
                // Import mode is what lets pages of this document be added to another PdfDocument,
                // as done below for each match.
                PdfSharp.Pdf.PdfDocument inputDocument = PdfSharp.Pdf.IO.PdfReader.Open(OriginalFile, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                string name = Path.GetFileNameWithoutExtension(OriginalFile);
                // Every page is scanned, and each page whose extracted text contains the typed
                // code is saved as its own file; finalfile keeps only the last match's path, and
                // that file alone is printed and deleted afterwards.
                for (int idx = 0; idx < inputDocument.PageCount; idx++)
                {
                    if (PdfTextExtractor.GetText(inputDocument.Pages[idx]).Contains(txtCF.Text))
                    {
                        trovato = true;
                       
                        PdfSharp.Pdf.PdfDocument outputDocument = new PdfSharp.Pdf.PdfDocument();
                        outputDocument.Version = inputDocument.Version;
                        // Example: for idx 2 and a source title T the new title is Page 3 of T.
                        outputDocument.Info.Title = String.Format("Page {0} of {1}", idx + 1, inputDocument.Info.Title);
                        outputDocument.Info.Creator = inputDocument.Info.Creator;

                        outputDocument.AddPage(inputDocument.Pages[idx]);
                        // The page text is taken again to build the file name. Example: with text
                        // length 400, CERTIFICA at 50 and nat at 200, Substring(50, 200) keeps
                        // characters 50 to 249. If either marker is missing IndexOf gives -1 and
                        // Substring throws, which nothing here catches.
                        string nameFile = PdfTextExtractor.GetText(inputDocument.Pages[idx]);
                        int inizio = nameFile.IndexOf("CERTIFICA");
                        int fine = nameFile.IndexOf("nat");
                        string dataStampa = nameFile.Substring(inizio, nameFile.Length - fine);
                        string nomeMedico;
                        // Dott.ssa is tested first because it also contains Dott., whose
                        // LastIndexOf would land on the same spot and leave ssa in the name. The
                        // start skips the title itself (8 or 5 characters), and the length is the
                        // first comma's index in dataStampa minus 7.
                        if (dataStampa.Contains("Dott.ssa"))
                            nomeMedico = dataStampa.Substring(dataStampa.LastIndexOf("Dott.ssa") + 8, dataStampa.IndexOf(",") - 7);
                        else
                            nomeMedico = dataStampa.Substring(dataStampa.LastIndexOf("Dott.") + 5, dataStampa.IndexOf(",") - 7);
                        // Example: nomeMedico " X Y, Z W K" splits into "", "X", "Y,", "Z", "W",
                        // "K"; element 2 loses its comma, giving X_Y. Fewer than three parts makes
                        // the index 2 access throw.
                        string[] vettoreFileNameprima = nomeMedico.Split(' ');
                        vettoreFileNameprima[2] = vettoreFileNameprima[2].Replace(',', ' ');
                        vettoreFileNameprima[2] = vettoreFileNameprima[2].Trim();
                        string nomeStampaold = vettoreFileNameprima[1] + "_" + vettoreFileNameprima[2];
                        string str3 = string.Empty;
                        // Elements 3 through Length-2 are joined with no separator and the last
                        // element is dropped; in the example i runs from 3 to 4, giving ZW and
                        // then X_Y_ZW.
                        for (int i = 3; i <= vettoreFileNameprima.Length - 2; i++)
                        {
                            str3 += vettoreFileNameprima[i];

                        }
                        nomeStampaold += "_" + str3;
                        // Any comma still present becomes an underscore, so it starts its own
                        // segment of the file name.
                        string nomeStampa = nomeStampaold.Replace(',', '_');
                        string[] vettoreFileName = nomeStampa.Split('_');
                        string cf = vettoreFileName[vettoreFileName.Length - 1];
                        // The path has no extension yet; .pdf is appended at every save, read and
                        // delete, and the file sits in the source PDF's folder.
                        finalfile = DirectoryDoc + "\\" + nomeStampa;
                     

                        // Save the document...
                        outputDocument.Save(string.Format("{0}.pdf", finalfile));
                    }
                }
                if (trovato == true)
                {
                   
                    // The bytes are read from the saved file before it is deleted, so the
                    // temporary file is gone once this branch ends.
                    base.PrintAndOpenFile(PdfTextExtractor.PDFToByte(string.Format("{0}.pdf", finalfile)));
                    System.IO.File.Delete(string.Format("{0}.pdf", finalfile));
                }
                else
                    MessageBox.Show("Attestato non trovato per il codice fiscale selezionato : " + txtCF.Text + " !");

               

            }


        }

        /// <summary>
        /// Runs the same page search as the print handler, then stores the last matching page as a
        /// certificate for the user with that code and mails it.
        /// </summary>
        private void buttonSendCertificate_Click(object sender, EventArgs e)
        {
            // ValidateFormData runs first so the file box and both year boxes are non-empty before
            // Convert.ToInt16 reads the years below.
            if (!this.ValidateFormData()) return;

            if (txtCF.Text == string.Empty || txtFileName.Text == string.Empty)
                MessageBox.Show("Attenzione, bisogna indicare il file pdf e il codice fiscale !");
            else
            {

                String OriginalFile = txtFileName.Text;
                string DirectoryDoc = Path.GetDirectoryName(txtFileName.Text);
                String finalfile = "";
                bool trovato = false;
                PdfSharp.Pdf.PdfDocument inputDocument = PdfSharp.Pdf.IO.PdfReader.Open(OriginalFile, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                string name = Path.GetFileNameWithoutExtension(OriginalFile);
                for (int idx = 0; idx < inputDocument.PageCount; idx++)
                {
                    if (PdfTextExtractor.GetText(inputDocument.Pages[idx]).Contains(txtCF.Text))
                    {
                        trovato = true;
                        PdfSharp.Pdf.PdfDocument outputDocument = new PdfSharp.Pdf.PdfDocument();
                        outputDocument.Version = inputDocument.Version;
                        outputDocument.Info.Title = String.Format("Page {0} of {1}", idx + 1, inputDocument.Info.Title);
                        outputDocument.Info.Creator = inputDocument.Info.Creator;

                        outputDocument.AddPage(inputDocument.Pages[idx]);
                        
                        string nameFile = PdfTextExtractor.GetText(inputDocument.Pages[idx]);
                        int inizio = nameFile.IndexOf("CERTIFICA");
                        int fine = nameFile.IndexOf("nat");
                        string dataStampa = nameFile.Substring(inizio, nameFile.Length - fine);
                        string nomeMedico;
                        if (dataStampa.Contains("Dott.ssa"))
                            nomeMedico = dataStampa.Substring(dataStampa.LastIndexOf("Dott.ssa") + 8, dataStampa.IndexOf(",") - 7);
                        else
                            nomeMedico = dataStampa.Substring(dataStampa.LastIndexOf("Dott.") + 5, dataStampa.IndexOf(",") - 7);
                        string[] vettoreFileNameprima = nomeMedico.Split(' ');
                        vettoreFileNameprima[2] = vettoreFileNameprima[2].Replace(',', ' ');
                        vettoreFileNameprima[2] = vettoreFileNameprima[2].Trim();
                        string nomeStampaold = vettoreFileNameprima[1] + "_" + vettoreFileNameprima[2];
                        string str3 = string.Empty;
                        for (int i = 3; i <= vettoreFileNameprima.Length - 2; i++)
                        {
                            str3 += vettoreFileNameprima[i];

                        }
                        nomeStampaold +=  "_" + str3;
                        string nomeStampa = nomeStampaold.Replace(',', '_');
                        string[] vettoreFileName = nomeStampa.Split('_');
                        string cf = vettoreFileName[vettoreFileName.Length - 1];
                        finalfile = DirectoryDoc + "\\" + nomeStampa;
                       

                        // Save the document...
                        outputDocument.Save(string.Format("{0}.pdf", finalfile));
                    }
                }
                if (trovato == true)
                {
                    byte[] byteDoc = PdfTextExtractor.PDFToByte(string.Format("{0}.pdf", finalfile));
                    // The temporary file is deleted right after reading, before the user lookup,
                    // so it does not stay on disk when the lookup or later checks stop the
                    // handler.
                    System.IO.File.Delete(string.Format("{0}.pdf", finalfile));
                    // Looks the user up by the typed code with every other filter empty, 0, -1 or
                    // DateTime.MinValue. Exactly one row is required; zero or several rows end the
                    // handler with a message before anything is stored.
                    DataTable dt = CMDCommon.UserGet(0, txtCF.Text, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty,string.Empty, string.Empty, string.Empty, string.Empty,
                            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,string.Empty, DateTime.MinValue, DateTime.MinValue, string.Empty,
                            string.Empty, string.Empty, 0, 0, 0, -1, string.Empty, string.Empty,
                            string.Empty, string.Empty, -1, -1, -1, -1);
                    PDTLibrary.Model.CMDDATUser u = new PDTLibrary.Model.CMDDATUser();
                    if(dt.Rows.Count==1)
                        u.Load((int)dt.Rows[0]["Id"]);
                        else
                    {
                       MessageBox.Show("Attenzione utente non trovato");
                       return;
                                 }




                    // An existing record for this user and year range is reused, with an empty
                    // file-name filter, and its content replaced; otherwise a new one with Id 0
                    // and Sent false is filled in.
                    PDTLibrary.Model.CMDDATUserCertificates cert = new PDTLibrary.Model.CMDDATUserCertificates();
                    DataTable dtCert = CMDCommon.CMDDATUserCertificateGet(0, u.Id, Convert.ToInt16(txtAnnoDa.Text), Convert.ToInt16(txtAnnoA.Text), "", true, -1);
                    if (dtCert.Rows.Count > 0)
                    { 
                        cert.Load((int)dtCert.Rows[0]["Id"]); 
                     
                    
                    }
                    else 
                    {
                        cert.Id = 0;
                        cert.IsFullCertificate = true;
                        cert.UserId = u.Id;
                        cert.FromYear = Convert.ToInt16(txtAnnoDa.Text);
                        cert.ToYear = Convert.ToInt16(txtAnnoA.Text);
                        // Example: from-year 20 and to-year 22 give
                        // 20_22_Cognome_Nome_CodiceFiscale.pdf, with the user's values in place of
                        // the three field names.
                        cert.FileName = txtAnnoDa.Text + "_" + txtAnnoA.Text + "_" + u.Cognome + "_" + u.Nome + "_" + u.CodiceFiscale + ".pdf";
                        cert.Sent = false;
                    
                    }
                                
                    // The bytes are saved before the mail and status checks, so a record exists
                    // with Sent false even when the handler stops below.
                    cert.Save(byteDoc);
                    if (!TCS.Lib.Data.Validation.Email.Check(u.Mail))
                    {
                        MessageBox.Show("Attenzione la mail " + u.Mail + " attualmente registrata per " + u.Nome + " " + u.Cognome + " non è corretta !");  
                        return;
                    }
                    // For users not ATTIVO, REGISTRAZIONECONFERMATA only warns and the send goes
                    // on, while any other status warns and stops.
                    if (u.Status != PDTLibrary.PDTWS.ENUUserStatus.ATTIVO)
                    {
                       
                        if (u.Status == PDTLibrary.PDTWS.ENUUserStatus.REGISTRAZIONECONFERMATA)
                            MessageBox.Show("Attenzione la mail " + u.Mail + " attualmente registrata per " + u.Nome + " " + u.Cognome + " non è stata confermata, e potrebbe non essere corretta !");
                        else
                        {
                            MessageBox.Show("Attenzione l'utente " + u.Nome + " " + u.Cognome + " non è registato al portale, e potrebbe non essere corretta !");
                             return;
                            }
                    }
                    // The parameters come from the user and the saved certificate. Sent is set and
                    // saved again only after MailBoxSetAtt returns, so a failing call leaves it
                    // false; SecureWS is disposed when the block ends.
                    using (SecureWS ws = new SecureWS())
                     {
                    string Par = PDTLibrary.Emails.SpoolerUtils.GetParams_ECMCertificate(u, cert);
                    ws.MailBoxSetAtt(0, u.Mail, "coursecertificateCogeaps.html", Par, 0, byteDoc, false);
                    cert.Sent = true;
                    cert.Save();
                     MessageBox.Show("l'attestato al professionista " + u.Nome + " " + u.Cognome + " è stato correttamente inviato", "Invio Attestato");
                        
                     }

                }
                else
                    MessageBox.Show("Attestato non trovato per il codice fiscale selezionato : " + txtCF.Text + " !");
                    
            }
            
        }

        /// <summary>
        /// Processes every page with no code filter: each page is split out, its name and code are
        /// derived from its text, the certificate is stored and the page is mailed to the matching
        /// user. Counters track why pages were not sent and feed the closing summary.
        /// </summary>
        private void buttonSendAllCertificates_Click(object sender, EventArgs e)
        {
            if (!this.ValidateFormData()) return;


            String OriginalFile = txtFileName.Text;
            int invalidmail = 0;
            int invalidUser = 0;
            int invalidUserRegister = 0;
            int valid = 0;
            int emailsent = 0;
            PdfSharp.Pdf.PdfDocument inputDocument = PdfSharp.Pdf.IO.PdfReader.Open(OriginalFile, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
            for (int idx = 0; idx < inputDocument.PageCount; idx++)
            {
                PdfSharp.Pdf.PdfDocument outputDocument = new PdfSharp.Pdf.PdfDocument();
                outputDocument.Version = inputDocument.Version;
                outputDocument.Info.Title = String.Format("Page {0} of {1}", idx + 1, inputDocument.Info.Title);
                outputDocument.Info.Creator = inputDocument.Info.Creator;

       
                outputDocument.AddPage(inputDocument.Pages[idx]);

                string nameFile = PdfTextExtractor.GetText(inputDocument.Pages[idx]);
                int inizio = nameFile.IndexOf("CERTIFICA");
                int fine = nameFile.IndexOf("nat");
                string dataStampa = nameFile.Substring(inizio, nameFile.Length - fine);
                string nomeMedico;
                if (dataStampa.Contains("Dott.ssa"))
                    nomeMedico = dataStampa.Substring(dataStampa.LastIndexOf("Dott.ssa") + 8, dataStampa.IndexOf(",") - 7);
                else
                    nomeMedico = dataStampa.Substring(dataStampa.LastIndexOf("Dott.") + 5, dataStampa.IndexOf(",") - 7);

                string[] vettoreFileNameprima = nomeMedico.Split(' ');
                vettoreFileNameprima[2] = vettoreFileNameprima[2].Replace(',', ' ');
                vettoreFileNameprima[2] = vettoreFileNameprima[2].Trim();
                string nomeStampaold = vettoreFileNameprima[1] + "_" + vettoreFileNameprima[2];
                string str3 = string.Empty;
                for (int i = 3; i <= vettoreFileNameprima.Length - 2; i++)
                {
                   
                    str3 += vettoreFileNameprima[i];
                  

                }
                nomeStampaold += "_"+str3;
               
                // Unlike the single-person handlers, the years lead the name. Example: years 20
                // and 22 with X_Y_ZW give 20_22_X_Y_ZW.
                nomeStampaold = txtAnnoDa.Text + "_" + txtAnnoA.Text + "_" + nomeStampaold;
                string nomeStampa = nomeStampaold.Replace(',', '_');

                // Despite its name, this holds the full path, without extension, of the temporary
                // single-page file.
                string DirectoryDoc = Path.GetDirectoryName(OriginalFile) + "\\" + nomeStampa;

                // Save the document...
                outputDocument.Save(string.Format("{0}.pdf", DirectoryDoc));
                string[] vettoreFileName = nomeStampa.Split('_');
                // The last underscore segment is taken as the code, ZW in the example, and it is
                // the only key used to find the user.
                string cf = vettoreFileName[vettoreFileName.Length - 1];
              
                byte[] byteDoc = PdfTextExtractor.PDFToByte(string.Format("{0}.pdf", DirectoryDoc));
                // Bytes are read before the delete, so the file exists only within this iteration.
                System.IO.File.Delete(string.Format("{0}.pdf", DirectoryDoc));

                DataTable dt = CMDCommon.UserGet(0, cf, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty,string.Empty, string.Empty, string.Empty, string.Empty,
                            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,string.Empty, DateTime.MinValue, DateTime.MinValue, string.Empty,
                            string.Empty, string.Empty, 0, 0, 0, -1, string.Empty, string.Empty,
                            string.Empty, string.Empty, -1, -1, -1, -1);
                PDTLibrary.Model.CMDDATUser u = new PDTLibrary.Model.CMDDATUser();
                PDTLibrary.Model.CMDDATUserCertificates cert = new PDTLibrary.Model.CMDDATUserCertificates();
                bool sendUser = true;
                bool sendRegisterMail = true;
                if (dt.Rows.Count == 1)
                {
                    u.Load((int)dt.Rows[0]["Id"]);
                    // Unlike the single send, this also filters by file name, so only a record
                    // stored under this exact name is reused; otherwise a new one is created with
                    // that name.
                    DataTable dtCert = CMDCommon.CMDDATUserCertificateGet(0, u.Id, Convert.ToInt16(txtAnnoDa.Text), Convert.ToInt16(txtAnnoA.Text), nomeStampa + ".pdf", true, -1);//FACCIO UPDATE solo del record che trova nella query
                    if (dtCert.Rows.Count > 0)
                    {
                        cert.Load((int)dtCert.Rows[0]["Id"]);
                        // A record already marked Sent blocks mailing and counts in emailsent,
                        // though the bytes are still saved again below.
                        if (cert.Sent == true)
                        {
                            sendUser = false;
                            sendRegisterMail = false;

                            emailsent++;
                        }
                     
                    
                    }
                    else
                    {
                        cert.Id = 0;
                        cert.IsFullCertificate = true;
                        cert.UserId = u.Id;
                        cert.FromYear = Convert.ToInt16(txtAnnoDa.Text);
                        cert.ToYear = Convert.ToInt16(txtAnnoA.Text);


                        cert.FileName = nomeStampa + ".pdf";
                        cert.Sent = false;
                    }
                  
                    cert.Save(byteDoc);
                 
                    sendRegisterMail = false;

                }
                else
                {
                    // The message box appears for each unmatched page and pauses the loop until it
                    // is dismissed.
                    MessageBox.Show("Attenzione non è stato trovato nessun utente con il codice fiscale:" + cf);
                    invalidUser++;
                  
                    sendUser = false;
                    sendRegisterMail = false;
                }
                    

                // A user with confirmed registration but not active is still mailed. Any other
                // non-active status blocks sending and is counted in invalidUserRegister. When no
                // user was found, the page is counted in invalidUser only.
                if (dt.Rows.Count == 1 && u.Status != PDTLibrary.PDTWS.ENUUserStatus.ATTIVO)
                {
                    if (u.Status == PDTLibrary.PDTWS.ENUUserStatus.REGISTRAZIONECONFERMATA)
                        label2.Text = label2.Text;
                    else
                    {
                        invalidUserRegister++;
                        sendUser = false;
                    }

                }
                // The mail format is checked only for users still allowed to receive; a bad
                // address counts in invalidmail and blocks sending for this page.
                if (sendUser == true)
                {
                    if (!TCS.Lib.Data.Validation.Email.Check(u.Mail))
                    {
                        invalidmail++;

                        sendUser = false;
                        sendRegisterMail = false;

                    }
                }

                if (sendUser == true || sendRegisterMail == true)
                {
                    // One SecureWS per sending page, disposed afterwards; a successful attachment
                    // send marks the certificate Sent and saves it, which later runs then count in
                    // emailsent.
                    using (SecureWS ws = new SecureWS())
                    {
                        string Par = PDTLibrary.Emails.SpoolerUtils.GetParams_ECMCertificate(u, cert);
                        if (sendUser == true)
                        {
                            ws.MailBoxSetAtt(0, u.Mail, "coursecertificateCogeaps.html", Par, 0, byteDoc, false);

                            cert.Sent = true;
                            cert.Save();
                        }
                        if (sendRegisterMail == true)
                        {
                            ws.MailBoxSetAtt(0, u.Mail, "coursecertificateCogeapsNR.html", Par, 0, null, false);

                        }

                    }

                }
            }
            // The sent figure is derived as page count minus the four skip counters. Example: 10
            // pages with 1 blocked status, 2 bad addresses, 1 missing user and 3 already sent
            // shows 3 sent. An exception on any page ends the handler before this summary.
            MessageBox.Show(
                 "Certificati inviati dal Co.Ge.A.P.S N°" + inputDocument.PageCount.ToString() + "\n "
                 + (inputDocument.PageCount - invalidUserRegister - invalidmail - invalidUser-emailsent) + " mail inviate correttamente\n "
                 + invalidUserRegister.ToString() + " mail di richiesta di registrazione a medici che non sono registrati ma hanno conseguito il certificato inviate correttamente\n"
                 + " mail non inviate: \n"
                 +invalidUser+" Utenti non trovati \n"
                 + invalidmail + " Utenti con Email non valida \n"
                 + emailsent+" mail inviate precedenetemente correttamente\n");

        }

        /// <summary>
        /// Opens the user manager in IMPORTSELECT mode; only an OK result loads the chosen user and
        /// copies its CodiceFiscale into txtCF, which the print and single-send handlers search
        /// for.
        /// </summary>
        private void btnBrowseUser_Click(object sender, EventArgs e)
        {
            FormUserManager frmUser = new FormUserManager(0, CMDGUIFormMode.IMPORTSELECT);
            frmUser.ShowDialog(); 
            if (frmUser.Result == CMDGUIFormResult.OK)
            {
                CMDDATUser u = new CMDDATUser();
                u.Load(frmUser.SelectedId);
                txtCF.Text = u.CodiceFiscale;              
            }
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read-only, so its text comes from btnBrowse_Click; it holds the full path of the source
        /// PDF.
        /// </summary>
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonSendAllCertificates;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnBrowseUser;
        private System.Windows.Forms.Button buttonSendCertificate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonPrintCertificate;
        /// <summary>
        /// Up to 16 characters; matched with Contains against each page's extracted text.
        /// </summary>
        private System.Windows.Forms.TextBox txtCF;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The designer attaches validators marking both year boxes as required integers; the
        /// handlers still read them with Convert.ToInt16.
        /// </summary>
        private TCSTextBox txtAnnoA;
        private TCSTextBox txtAnnoDa;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer;
            // base.Dispose then handles the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the bottom-docked panel1 holds send-all and cancel, panel2 holds the
        /// single-person controls and groupBox2 the year boxes. Layout is suspended while controls
        /// are added and resumed at the end, and each button's Click is wired to its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormECMCertificates));
            DataValidatorText validatorAnnoA = new DataValidatorText();
            DataValidatorText validatorAnnoDa = new DataValidatorText();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonSendAllCertificates = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnBrowseUser = new System.Windows.Forms.Button();
            this.buttonSendCertificate = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonPrintCertificate = new System.Windows.Forms.Button();
            this.txtCF = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtAnnoA = new TCSTextBox();
            this.txtAnnoDa = new TCSTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFileName
            // 
            this.txtFileName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtFileName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileName.Location = new System.Drawing.Point(49, 28);
            this.txtFileName.MaxLength = 256;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(264, 21);
            this.txtFileName.TabIndex = 47;
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(377, 2);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonSendAllCertificates);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 214);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(377, 40);
            this.panel1.TabIndex = 46;
            // 
            // buttonSendAllCertificates
            // 
            this.buttonSendAllCertificates.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonSendAllCertificates.Image = ((System.Drawing.Image)(resources.GetObject("buttonSendAllCertificates.Image")));
            this.buttonSendAllCertificates.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSendAllCertificates.Location = new System.Drawing.Point(3, 9);
            this.buttonSendAllCertificates.Name = "buttonSendAllCertificates";
            this.buttonSendAllCertificates.Size = new System.Drawing.Size(259, 24);
            this.buttonSendAllCertificates.TabIndex = 31;
            this.buttonSendAllCertificates.Text = "Separa Attestati per il Portale  ed invia eMail";
            this.buttonSendAllCertificates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSendAllCertificates.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSendAllCertificates.UseVisualStyleBackColor = true;
            this.buttonSendAllCertificates.Click += new System.EventHandler(this.buttonSendAllCertificates_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
            this.buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancel.Location = new System.Drawing.Point(268, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 28;
            this.buttonCancel.Text = "Annulla";
            this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(301, 13);
            this.label2.TabIndex = 57;
            this.label2.Text = "Seleziona il  Pdf Contenente i Certificati inviati dal CO.Ge.APS";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnBrowseUser);
            this.panel2.Controls.Add(this.buttonSendCertificate);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.buttonPrintCertificate);
            this.panel2.Controls.Add(this.txtCF);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 120);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(377, 94);
            this.panel2.TabIndex = 62;
            // 
            // btnBrowseUser
            // 
            this.btnBrowseUser.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBrowseUser.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseUser.Image")));
            this.btnBrowseUser.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowseUser.Location = new System.Drawing.Point(319, 21);
            this.btnBrowseUser.Name = "btnBrowseUser";
            this.btnBrowseUser.Size = new System.Drawing.Size(29, 21);
            this.btnBrowseUser.TabIndex = 66;
            this.btnBrowseUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowseUser.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowseUser.UseVisualStyleBackColor = true;
            this.btnBrowseUser.Click += new System.EventHandler(this.btnBrowseUser_Click);
            // 
            // buttonSendCertificate
            // 
            this.buttonSendCertificate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonSendCertificate.Image = ((System.Drawing.Image)(resources.GetObject("buttonSendCertificate.Image")));
            this.buttonSendCertificate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSendCertificate.Location = new System.Drawing.Point(107, 53);
            this.buttonSendCertificate.Name = "buttonSendCertificate";
            this.buttonSendCertificate.Size = new System.Drawing.Size(100, 24);
            this.buttonSendCertificate.TabIndex = 63;
            this.buttonSendCertificate.Text = "Invia email";
            this.buttonSendCertificate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSendCertificate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSendCertificate.UseVisualStyleBackColor = true;
            this.buttonSendCertificate.Click += new System.EventHandler(this.buttonSendCertificate_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(51, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(309, 13);
            this.label3.TabIndex = 65;
            this.label3.Text = "Seleziona o inserisci il codice Fiscale per il Singolo Professionista";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonPrintCertificate
            // 
            this.buttonPrintCertificate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPrintCertificate.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrintCertificate.Image")));
            this.buttonPrintCertificate.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonPrintCertificate.Location = new System.Drawing.Point(213, 53);
            this.buttonPrintCertificate.Name = "buttonPrintCertificate";
            this.buttonPrintCertificate.Size = new System.Drawing.Size(135, 24);
            this.buttonPrintCertificate.TabIndex = 62;
            this.buttonPrintCertificate.Text = "Stampa Certifificato";
            this.buttonPrintCertificate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPrintCertificate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPrintCertificate.UseVisualStyleBackColor = true;
            this.buttonPrintCertificate.Click += new System.EventHandler(this.buttonPrintCertificate_Click);
            // 
            // txtCF
            // 
            this.txtCF.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtCF.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtCF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCF.Location = new System.Drawing.Point(107, 21);
            this.txtCF.MaxLength = 16;
            this.txtCF.Name = "txtCF";
            this.txtCF.Size = new System.Drawing.Size(206, 21);
            this.txtCF.TabIndex = 64;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::EldaVio.Properties.Resources.utente_universita_318_11589;
            this.pictureBox1.Location = new System.Drawing.Point(3, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(98, 88);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 67;
            this.pictureBox1.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowse.Location = new System.Drawing.Point(319, 26);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(29, 21);
            this.btnBrowse.TabIndex = 58;
            this.btnBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtAnnoA);
            this.groupBox2.Controls.Add(this.txtAnnoDa);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(377, 63);
            this.groupBox2.TabIndex = 64;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Anno del Certificato";
            // 
            // txtAnnoA
            // 
            this.txtAnnoA.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtAnnoA.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtAnnoA.BindingFormat = null;
            this.txtAnnoA.BindingHeader = null;
            this.txtAnnoA.BindingName = null;
            this.txtAnnoA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAnnoA.Location = new System.Drawing.Point(245, 20);
            this.txtAnnoA.MaxLength = 16;
            this.txtAnnoA.Name = "txtAnnoA";
            this.txtAnnoA.Size = new System.Drawing.Size(103, 21);
            this.txtAnnoA.TabIndex = 67;
            validatorAnnoA.IsRequired = true;
            validatorAnnoA.Type = ValidationTypeEnum.Integer;
            validatorAnnoA.ValidationGroup = null;
            validatorAnnoA.ValidationRegex = null;
            this.txtAnnoA.Validator = validatorAnnoA;
            // 
            // txtAnnoDa
            // 
            this.txtAnnoDa.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtAnnoDa.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtAnnoDa.BindingFormat = null;
            this.txtAnnoDa.BindingHeader = null;
            this.txtAnnoDa.BindingName = null;
            this.txtAnnoDa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAnnoDa.Location = new System.Drawing.Point(48, 20);
            this.txtAnnoDa.MaxLength = 16;
            this.txtAnnoDa.Name = "txtAnnoDa";
            this.txtAnnoDa.Size = new System.Drawing.Size(103, 21);
            this.txtAnnoDa.TabIndex = 66;
            validatorAnnoDa.IsRequired = true;
            validatorAnnoDa.Type = ValidationTypeEnum.Integer;
            validatorAnnoDa.ValidationGroup = null;
            validatorAnnoDa.ValidationRegex = null;
            this.txtAnnoDa.Validator = validatorAnnoDa;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(215, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 65;
            this.label4.Text = "A";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 64;
            this.label1.Text = "Da";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormECMCertificates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(377, 254);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormECMCertificates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Invio Certificati ECM";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion






    }
}
