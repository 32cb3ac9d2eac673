/*
 * Presents one course's active session on a single form: the session's attachment is shown inside
 * PnlSlide, the course video appears in webLive, a polling page appears in webSlido, and a
 * countdown clock shows the elapsed time. The constructor makes sure the course and one session
 * are active and then calls loadSession. loadSession downloads the attachment through the web
 * service, saves it locally and chooses an opener by file extension. Each Office opener first
 * quits the previous Office objects and kills matching processes, then embeds the new window with
 * SetParent. The Office fields are shared with resize_control, which runs on splitter moves and
 * resizes; counter and timer1 are shared by loadSession, BtnStartTime_Click and timer1_Tick.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TCS.Desk.Code.Utils;
using TCS.Desk.Code.Enums;
using TCS.Desk.UI.Forms;
using Microsoft.Office.Interop.PowerPoint;
using PowerPT = Microsoft.Office.Interop.PowerPoint;
using System.Diagnostics;
using EldaVio;
using Microsoft.Office.Core;
using PDTLibrary.Model;

namespace LordaTro
{
    public partial class frmWall : FormBase
    {
        /// <summary>
        /// The PowerPoint instance opened by OpenPowerPointFile. The other openers quit it, but the
        /// field keeps its reference.
        /// </summary>
        private PowerPT.Application application;
        /// <summary>
        /// Read by resize_control on every resize. Calls on it throw once the instance has quit,
        /// and resize_control catches that.
        /// </summary>
        private PowerPT.Presentation presentation;
        /// <summary>
        /// The running slide show returned by settings.Run(); resize_control moves it back to the
        /// panel origin.
        /// </summary>
        private PowerPT.SlideShowWindow SlideSohowWindows;
        //excel
        private Microsoft.Office.Interop.Excel.Application excel;
        /// <summary>
        /// Assigned only by OpenWordFile, which is also the only opener that quits it.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application word;
        /// <summary>
        /// Course id from the constructor; pageload, loadSession and the button handlers reload the
        /// course record with it.
        /// </summary>
        private int IdCorso = 0;
        /// <summary>
        /// Stays 0 until an active session is found, so btnReset_Click does nothing before then.
        /// </summary>
        private int IdSession = 0;
        /// <summary>
        /// Planned session length in minutes. For example, DataInizio 09:00 and DataFine 10:30 give
        /// 90. timer1_Tick compares it with elapsed minutes.
        /// </summary>
        private int SessionTime = 0;
        /// <summary>
        /// Seconds elapsed since the timer was last restarted; timer1_Tick increments it once per
        /// tick.
        /// </summary>
        int counter = 0;
        /// <summary>
        /// Replaced with a new instance on each restart; the old one is stopped first so only one
        /// timer increments counter.
        /// </summary>
        System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Win32 lookup of a top-level window by class name and title.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern IntPtr FindWindow(string className, string windowtext);
         /// <summary>
         /// Win32 reparenting; the openers use it to place an Office window inside PnlSlide so it
         /// moves and clips with the form.
         /// </summary>
         [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetParent(System.IntPtr hWndChild, System.IntPtr hWndNewParent);

         /// <summary>
         /// Takes the course id and may write to the database before the form is shown, depending
         /// on the user's answers to the prompts.
         /// </summary>
         public frmWall(int corso)
         {
             InitializeComponent();
             IdCorso = corso;
             // The course record; its TipoStato decides which prompt the user sees.
             CMDANC e = new CMDANC();
             e.Load(corso);
             if (e.TipoStato == 10)
             {
                 // Looks up the course's sessions with 1 in the thirteenth argument. An empty
                 // result is what the code later treats as no active session.
                 DataTable dt = CMDCommon.ACSGet(
                     -1, corso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1,1,-1);
                 if (dt.Rows.Count==0)
                 {
                     if (MessageBox.Show("Vuoi attivare una sessione ?", "Attivazione Sessione", MessageBoxButtons.YesNo) == DialogResult.Yes)
                     {
                         // The same lookup with 0 in that position. The first row it returns gets
                         // IsOnAir set to 1 and is saved, so the check at the next lookup can then
                         // find it.
                         DataTable sessioni = CMDCommon.ACSGet(
                             -1, corso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "",-1,0,-1);
                         if (sessioni.Rows.Count > 0)
                         {
                             CMDACS ox = new CMDACS();
                             ox.Load(System.Convert.ToInt32(sessioni.Rows[0]["Id"]));
                             ox.IsOnAir = 1;
                             ox.Save();
                         }
                     }
                 }
             }
             else
             { 
                 // Answering No here leaves TipoStato unchanged, and no session is activated in
                 // this branch.
                 if (MessageBox.Show("Vuoi attivare il corso ?", "Attivazione Corso", MessageBoxButtons.YesNo) == DialogResult.Yes)
                 {
                     e.TipoStato = 10;
                     e.Save();
                 }
             }
             // Repeats the lookup after any activation above, so it sees rows saved a moment ago.
             DataTable dt1 = CMDCommon.ACSGet(
                     -1, e.Id, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1,1,-1);
             if (dt1.Rows.Count == 0)
             {
                 MessageBox.Show("Attenzione per aprire il Wall è necessario individuare la sessione Attiva, ripetere l'operazione");
                 // Result is set before Close so the caller sees a cancel; the check after this
                 // branch relies on it not being overwritten.
                 this.Result = CMDGUIFormResult.RS_CANCEL;
                 this.Close();
             }
             else
             {
                 // Takes the first matching row when more than one session qualifies.
                 IdSession = Convert.ToInt32(CMDCommon.ACSGet(-1, corso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1).Rows[0]["Id"]);
                 loadSession(IdSession);
             }
             // Only a form that was not cancelled above reports RS_OK.
             if (this.Result != CMDGUIFormResult.RS_CANCEL) this.Result = CMDGUIFormResult.RS_OK;
             this.Text = e.Titolo;
         }

         /// <summary>
         /// Fits the embedded windows to PnlSlide. For a 709x421 panel, webLive becomes 699x416,
         /// the slide show window becomes 506x300 (421/1.4 = 300.7 truncated) and Excel becomes
         /// 533x311.
         /// </summary>
         private void resize_control()
         {
             // All steps share one try block, so the first one that throws (a null Office field or
             // a quit instance) skips every later step. This is why the Excel and Word openers set
             // their own sizes again after calling this.
             try
             {
                 webLive.Height = PnlSlide.Height - 5;
                 webLive.Width = PnlSlide.Width - 10;

                 presentation.SlideShowWindow.Height = (int)(PnlSlide.Height/1.4);
                 presentation.SlideShowWindow.Width = (int)(PnlSlide.Width / 1.4);
                 presentation.SlideShowWindow.Top = 0;
                 presentation.SlideShowWindow.Left = 0;
                 
                 excel.Height = (int)(PnlSlide.Height / 1.35);
                 excel.Width = (int)(PnlSlide.Width / 1.33);
                 excel.Top = -10;
                 excel.Left = 0;

                 SlideSohowWindows.Top = 0;
                 SlideSohowWindows.Left = 0;
             
                 application.Top = 10;
                 application.Left = 0;
             }
             catch
             {
 
             }
         }

        /// <summary>
        /// BtnLiveShare and BtnResetVideo sit almost on top of each other, so exactly one of them
        /// is made visible at a time.
        /// </summary>
        private void frmWall_Load(object sender, EventArgs e)
        {
            this.TopMost = true;

            BtnLiveShare.Visible = true;
            BtnResetVideo.Visible = false;
        }

        /// <summary>
        /// Used both by the file picker and by loadSession. The form is kept TopMost while
        /// PowerPoint starts up.
        /// </summary>
        private void OpenPowerPointFile(string filename)
        {
            this.TopMost = true;
            if (application != null)
            {
                try
                {
                    // Quit and release are each guarded by an empty catch, so an instance that has
                    // already exited does not stop the new one from opening.
                    application.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(application);
                }
                catch
                {
                }
            }

            if (excel != null)
            {
                try
                {
                    excel.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                }
                catch
                {
                }
            }

            // Kills every process whose lowercased name contains each string, including Office
            // windows this form did not open.
            CloseApp("powerpnt");
            CloseApp("excel");
            CloseApp("winword");


            application = new PowerPT.Application();
            // Opens the file read-only, without a document window and with repair enabled; the
            // slide show below supplies the only visible window.
            presentation = application.Presentations.Open2007(
                filename,
                Microsoft.Office.Core.MsoTriState.msoTrue,
                Microsoft.Office.Core.MsoTriState.msoFalse,
                Microsoft.Office.Core.MsoTriState.msoFalse,
                Microsoft.Office.Core.MsoTriState.msoTrue);

            PowerPT.SlideShowSettings settings = presentation.SlideShowSettings;
            // Sizes the PowerPoint application to the panel before the show starts.
            settings.Application.Height = PnlSlide.Height ;
            settings.Application.Width = PnlSlide.Width ;
            // Speaker type runs the show in a normal window, which can be reparented and resized;
            // a full-screen kiosk show would cover the whole screen.
            settings.ShowType = PowerPT.PpSlideShowType.ppShowTypeSpeaker;
            SlideSohowWindows = settings.Run();

             try
             {
                 SlideSohowWindows.Height = PnlSlide.Height -64;
                 SlideSohowWindows.Width = PnlSlide.Width - 130;


                 // The slide show window's HWND is reparented into PnlSlide. From then on, Top and
                 // Left are relative to the panel, which is why they are reset to 0.
                 WindowWrapper windowWrapper = new WindowWrapper((IntPtr)presentation.SlideShowWindow.HWND);
                 SetParent(windowWrapper.Handle, this.PnlSlide.Handle);
                 PnlSlide.Visible = true;
                 resize_control();
                  presentation.SlideShowWindow.Top = 0;
                 presentation.SlideShowWindow.Left = 0;
                 this.PnlSlide.Dock = DockStyle.Fill;
                 this.Focus();

             }
             catch
             { }
             // Runs even when the embedding steps throw, because the catch above is empty.
             this.TopMost = false;
        }

        /// <summary>
        /// Follows the same sequence as OpenPowerPointFile: quit, kill, open, embed. It does not
        /// quit a running Word instance through its field, but CloseApp("winword") still kills the
        /// process.
        /// </summary>
        private void OpenExcelFile(string filename)
        {
            if (application != null)
            {
                try
                {
                    application.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(application);
                }
                catch
                {
                }
            }
            if (excel != null)
            {
                try
                {
                    excel.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                }
                catch
                {
                }
            }
            CloseApp("powerpnt");
            CloseApp("excel");
            CloseApp("winword");

            excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            // Excel must be visible before its Hwnd is reparented; otherwise the panel would hold
            // a hidden window.
            excel.Visible = true;
            workbook = excel.Workbooks.Open(filename,
                System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing,
                System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing,
                System.Type.Missing, System.Type.Missing);
            // Excel exposes its main window handle directly as Hwnd, so no process search is
            // needed.
            WindowWrapper windowWrapper = new WindowWrapper((IntPtr)excel.Hwnd);
            SetParent(windowWrapper.Handle, this.PnlSlide.Handle);
            PnlSlide.Visible = true;
            resize_control();
            // Repeats the sizing from resize_control, because resize_control stops at the stale
            // presentation field before it reaches these lines.
            excel.Height = (int)(PnlSlide.Height / 1.35);
            excel.Width = (int)(PnlSlide.Width / 1.33);
            excel.Top = -10;
            excel.Left = 0;
            this.PnlSlide.Dock = DockStyle.Fill;
            this.Focus();
        }

        /// <summary>
        /// Quits all three Office fields before opening, then opens the document read-only and
        /// visible.
        /// </summary>
        private void OpenWordFile(string filename)
        {
            IntPtr hWnd = new System.IntPtr();
            if (application != null)
            {
                try
                {
                    application.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(application);
                }
                catch
                {
                }
            }
            if (excel != null)
            {
                try
                {
                    excel.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                }
                catch
                {
                }
            }
            if (word != null)
            {
                try
                {
                    word.Quit();
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(word);
                }
                catch
                {
                }
            }

            CloseApp("powerpnt");
            CloseApp("excel");
            CloseApp("winword");

            word = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document d1;

            // The third argument (ReadOnly) and the twelfth (Visible) are true; the rest take
            // their defaults through Type.Missing.
            d1 = word.Documents.Open(
               filename
                ,
               System.Type.Missing,
               true,
               System.Type.Missing,
               System.Type.Missing, System.Type.Missing,
               System.Type.Missing,
               System.Type.Missing,
               System.Type.Missing,
               System.Type.Missing,
               System.Type.Missing,
               true,
               System.Type.Missing,
               System.Type.Missing,
               System.Type.Missing,
               System.Type.Missing);

            d1.Activate();

            // Sets the Word window's title bar text.
            word.Application.Caption = "WallWord";
            word.Visible = true;
            word.Activate();

            System.Diagnostics.Process[] pr = System.Diagnostics.Process.GetProcesses();

            for (int i = 0; i < pr.Count(); i++)
            {
                try
                {
                    if (pr[i].ProcessName.ToLower().Contains("winword"))
                    {
                        hWnd = pr[i].Handle;
                        i = pr.Count();
                    }
                }
                catch (InvalidOperationException) { } // the process has exited since the list was read
            }
            PnlSlide.Visible = true;
            resize_control();
            word.Height = (int)(PnlSlide.Height / 1.35);
            word.Width = (int)(PnlSlide.Width / 1.33);
            word.Top = -10;
            word.Left = 0;
            this.PnlSlide.Dock = DockStyle.Fill;
            this.Focus();
        }

        /// <summary>
        /// Matches by substring of the lowercased process name; for example, "excel" matches any
        /// process whose name contains it. A process that exits between listing and killing throws
        /// InvalidOperationException, which is ignored.
        /// </summary>
        public void CloseApp(string nombre)
        {
            Process[] eliminar = Process.GetProcesses();
            for (int x = 0; x < eliminar.Count(); x++)
            {
                try
                {
                    if (eliminar[x].ProcessName.ToLower().Contains(nombre))
                    {
                        eliminar[x].Kill();
                    }
                }
                catch (InvalidOperationException) { } // the process has exited since the list was read
            }
        }

        /// <summary>
        /// Unchecking hides both video controls. pageload returns at once for "about:blank", so
        /// that call does not navigate webLive.
        /// </summary>
        private void chkMostraVideo_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkMostraVideo.Checked)
            {
                wcpCam.Visible = false;
                webLive.Visible = false;
                pageload(webLive, "about:blank");
            }
            else
            {
                webLive.Visible = true;   
            }
        }

        /// <summary>
        /// Lets the user pick a file and routes it by lowercased extension; for example,
        /// "Deck.PPSX" goes to PowerPoint. PDFs and any other extension go to webFileViewer.
        /// </summary>
        private void btnSlideLoad_Click(object sender, EventArgs e)
        {
           this.TopLevel = true;

            OpenFileDialog ofdBrowse = new OpenFileDialog();
             ofdBrowse.Filter = "Office Documents(*.pdf, *.ppt, *.pptx, *.pps, *.ppsx, *.xls, *.xlsx, *.doc, *.docx)|*.pdf; *.ppt; *.pptx; *.pps; *.ppsx; *.xls; *.xlsx; *.doc; *.docx";
             ofdBrowse.FilterIndex = 1;
             // The dialog result is not checked; Cancel leaves FileName empty, which the test
             // below treats as nothing to open.
             ofdBrowse.ShowDialog();
             string ss = ofdBrowse.FileName;
             if (ss != "")
                 if (Path.GetExtension(ss).ToLower() == ".ppt" || Path.GetExtension(ss).ToLower() == ".pptx" || Path.GetExtension(ss).ToLower() == ".pps" || Path.GetExtension(ss).ToLower() == ".ppsx")
                 {
                     webFileViewer.Visible = false;
                     pnlWebBrowser.Visible = false;

                     PnlSlide.Visible = true;
                     OpenPowerPointFile(ss);
                 }
                 else if (Path.GetExtension(ss).ToLower() == ".xls" || Path.GetExtension(ss).ToLower() == ".xlsx")
                 {
                     webFileViewer.Visible = false;
                     pnlWebBrowser.Visible = false;

                     PnlSlide.Visible = true;
                     OpenExcelFile(ss);
                 }
                 else if (Path.GetExtension(ss).ToLower() == ".doc" || Path.GetExtension(ss).ToLower() == ".docx")
                 {
                     webFileViewer.Visible = false;
                     pnlWebBrowser.Visible = false;

                     PnlSlide.Visible = true;
                     OpenWordFile(ss);
                 }
                 else
                 {
                     // The file path is passed straight to the browser control, which displays it
                     // with whatever viewer it has for that type.
                     webFileViewer.Visible = true;
                     pnlWebBrowser.Visible = true;
                     PnlSlide.Visible = false;
                     webFileViewer.Navigate(ss);
                 }
         }

        /// <summary>
        /// Returns true only for addresses starting with "http" in any case. Any other non-empty
        /// address, except "about:blank", loads a page with an iframe of the course's
        /// LinkEsternoCorso, whatever the argument was, and returns false.
        /// </summary>
        public bool pageload(WebBrowser webToNavigate, string address)
        {
            if (String.IsNullOrEmpty(address))
                return false;

            if (address.Equals("about:blank"))
                return false;
            if (address.ToLower().StartsWith("http"))
            {
                // Set before Navigate so that script errors on the loaded page raise no dialogs.
                webToNavigate.ScriptErrorsSuppressed = true;
                webToNavigate.Navigate(new Uri(address));
                return true;
            }
            else
            {
                try
                {
                    CMDANC a = new CMDANC();
                    a.Load(this.IdCorso);
                    string text = "<html><body>";
                    text += "<iframe src='" + a.LinkEsternoCorso + "' width='100%' height='100%' frameborder='0' scrolling='no' allowfullscreen webkitallowfullscreen mozallowfullscreen oallowfullscreen msallowfullscreen></iframe>";
                    text += "</body> <html>";
                    webToNavigate.DocumentText = text;

                    return false;
                }
                catch (UriFormatException)
                { }
                return false;
            }
        }

        /// <summary>
        /// The buttons swap only when pageload returns true. When tblink holds the "Video Corso n°"
        /// text set by loadSession, pageload loads the course iframe instead and the buttons stay
        /// as they are.
        /// </summary>
        private void BtnLiveShare_Click(object sender, EventArgs e)
        {
            if (pageload(webLive, tblink.Text))
            {
                BtnLiveShare.Visible = false;
                BtnResetVideo.Visible = true;
            }
        }

        /// <summary>
        /// Both splitter events re-fit the embedded windows, because reparented Office windows do
        /// not follow docking.
        /// </summary>
        private void splitContainer2_Resize(object sender, EventArgs e)
        {
            resize_control();
        }

        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            resize_control();
        }

        /// <summary>
        /// TopMost is cleared so the modal session browser can appear above this form.
        /// </summary>
        private void BtnSession_Click(object sender, EventArgs e)
        {
            this.TopMost = false;

            FormACSBrowser fu = new FormACSBrowser(0, Convert.ToInt32(this.IdCorso), CMDGUIFormMode.FM_SELECT);
            fu.ShowDialog();
            // Re-reads the active session after the dialog closes. In the empty case, a second
            // browser is shown and IdSession keeps its previous value.
            DataTable sessioniOnAir = CMDCommon.ACSGet(
                -1, this.IdCorso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1,1,-1);
            if (sessioniOnAir.Rows.Count == 0)
            {
                MessageBox.Show("Attenzione per aprire il Wall è necessario individuare la sessione Attiva, ripetere l'operazione");
                fu = new FormACSBrowser(0, Convert.ToInt32(this.IdCorso), CMDGUIFormMode.FM_SELECT);
                fu.ShowDialog();
            }
            else
            {
                IdSession = Convert.ToInt32(sessioniOnAir.Rows[0]["id"]);
                loadSession(IdSession);
            }
        }

        /// <summary>
        /// Reloads everything for one session. It throws if the session lookup returns no row,
        /// because row 0 is read directly.
        /// </summary>
        private void loadSession(int idSession)
        {
            // Here the session id is the first argument and the course argument is 0.
            DataTable sessione = CMDCommon.ACSGet(
                idSession, 0, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "",-1,1,-1);

            CMDANC a = new CMDANC();
            a.Load(IdCorso);
            if (a.LinkEsternoCorso.Length > 0)
            {
                tblink.Text = "Video Corso n° " + a.Id;
                pageload(webLive, a.LinkEsternoCorso);
            }
            else
            {
                webLive.Navigate(new Uri("about:blank"));
            }

            // A non-empty slide link starts webSlido at the login page; webSlido_DocumentCompleted
            // switches to the course's wall once the events page loads.
            if (a.LinkEsternoSlide.Length > 0)
            {
                tblink.Text = "Video Corso n° " + a.Id;
                webSlido.ScriptErrorsSuppressed = true;
                pageload(webSlido, "https://admin2.sli.do/login");
            }
            else
            {
                webSlido.Navigate(new Uri("about:blank"));
            }
            // The title is the session's Descrizione field, shown in the strip below the document.
            LBLSessionTitle.Text = sessione.Rows[0]["Descrizione"].ToString();
            // Without an attachment, nothing is downloaded and the timer keeps running unchanged.
            if (sessione.Rows[0]["Attachments"] != DBNull.Value)
            {
                SessionTime = Convert.ToInt32(Convert.ToDateTime(sessione.Rows[0]["DataFine"]).Subtract(Convert.ToDateTime(sessione.Rows[0]["DataInizio"])).TotalMinutes);
                // Path relative to the spool root; for course 12 and session 34 it is
                // "Corsi\12\Sessione_34\Materiale".
                string ds = "Corsi\\" + sessione.Rows[0]["IdCorso"].ToString() + "\\Sessione_" + sessione.Rows[0]["Id"].ToString() + "\\Materiale";
                PDTLibrary.PDTWS.CMDCATWebService webService = new PDTLibrary.PDTWS.CMDCATWebService();
                string _spoolpath = webService.GetConfig("AttachmentSpoolRoot") + ds + @"\" + sessione.Rows[0]["Attachments"].ToString();
                // Empty or null data skips opening, but the timer below is still restarted.
                byte[] datax = webService.UTLGetByteFromServer(_spoolpath);
                if (datax != null && datax.Length > 0)
                {
                    string _downloadPath = Environment.CurrentDirectory + @"\" + sessione.Rows[0]["Attachments"].ToString();
                    // An existing file with the same name in the working directory is kept and
                    // opened in place of the downloaded bytes.
                    if (!File.Exists(_downloadPath))
                        File.WriteAllBytes(_downloadPath, datax);
                    string ss = _downloadPath;
                    if (ss != "")
                        if (Path.GetExtension(ss).ToLower() == ".ppt" || Path.GetExtension(ss).ToLower() == ".pptx" || Path.GetExtension(ss).ToLower() == ".pps" || Path.GetExtension(ss).ToLower() == ".ppsx")
                        {
                            webFileViewer.Visible = false;
                            pnlWebBrowser.Visible = false;

                            PnlSlide.Visible = true;
                            OpenPowerPointFile(ss);
                        }
                        else if (Path.GetExtension(ss).ToLower() == ".xls" || Path.GetExtension(ss).ToLower() == ".xlsx")
                        {
                            webFileViewer.Visible = false;
                            pnlWebBrowser.Visible = false;

                            PnlSlide.Visible = true;
                            OpenExcelFile(ss);
                        }
                        else if (Path.GetExtension(ss).ToLower() == ".doc" || Path.GetExtension(ss).ToLower() == ".docx")
                        {
                            webFileViewer.Visible = false;
                            pnlWebBrowser.Visible = false;

                            PnlSlide.Visible = true;
                            OpenWordFile(ss);
                        }
                        else
                        {
                            webFileViewer.Visible = true;
                            pnlWebBrowser.Visible = true;
                            webFileViewer.Navigate(ss);
                        }
                }
                // Restarts elapsed time at zero for the new session.
                counter = 0;
                if (timer1 != null)
                    timer1.Stop();
                timer1 = new Timer();
                timer1.Tick += new EventHandler(timer1_Tick);
                timer1.Interval = 1000; // 1 second
                timer1.Start();
                LBLSessionTime.Text = "00:00:00";
            }
            BtnLiveShare.Visible = true;
            BtnResetVideo.Visible = false;
            this.TopMost = true;
        }

        private void webSlido_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Compares the whole URL, so any other page, including the login page, leaves webSlido
            // alone.
            if (webSlido.Url == new Uri("https://admin2.sli.do/events"))
            {
                CMDANC a = new CMDANC();
                a.Load(IdCorso);
                // Swaps the app host for the wall host and removes every "/ask" occurrence, then
                // navigates to the result.
                pageload(webSlido, a.LinkEsternoSlide.Replace("https://app.sli.do/", "https://wall2.sli.do/").Replace("/ask", ""));
            }
        }

        /// <summary>
        /// Reloads the course video only when the course's TipoStato is 10 and a link exists. The
        /// buttons swap back either way.
        /// </summary>
        private void BtnResetVideo_Click(object sender, EventArgs e)
        {
            CMDANC a = new CMDANC();
            a.Load(IdCorso);
            if (a.TipoStato == 10)
            {
                if (a.LinkEsternoCorso.Length > 0)
                {
                    tblink.Text = "Video Corso n° " + a.Id;
                    pageload(webLive, a.LinkEsternoCorso);
                }
            }

            BtnLiveShare.Visible = true;
            BtnResetVideo.Visible = false;
        }

        /// <summary>
        /// The button text is the only record of whether the timer runs: "Stop Timer" means
        /// running.
        /// </summary>
        private void BtnStartTime_Click(object sender, EventArgs e)
        {
            if (BtnStartTime.Text == "Stop Timer")
            {
                timer1.Stop();
                BtnStartTime.Text = "Avvio Timer";
            }
            else
            {
                counter = 0;
                if (timer1 != null)
                    timer1.Stop();
                timer1 = new Timer();
                timer1.Tick += new EventHandler(timer1_Tick);
                timer1.Interval = 1000; // 1 second
                timer1.Start();
                LBLSessionTime.Text = "00:00:00";
                BtnStartTime.Text= "Stop Timer";
            }
        }

        /// <summary>
        /// Formats counter as a time of day on the default date. For example, 65 seconds show
        /// "00:01:05", and the hour wraps back to 00 after 24 hours.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DateTime dateTime = new DateTime();
            counter++;
            LBLSessionTime.Text = dateTime.AddSeconds(counter).ToString("HH:mm:ss");
            // counter/60 is integer division. With SessionTime 30, counter 1560 gives 30-26 = 4
            // and the text turns red, while 1559 gives 30-25 = 5 and it stays as it is.
            if (SessionTime - (counter / 60) < 5)
                LBLSessionTime.ForeColor = Color.Red;
        }

        /// <summary>
        /// Reloads the current session, which re-downloads or reopens its attachment and restarts
        /// the timer.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (IdSession>0)
                loadSession(IdSession);
        }

        /// <summary>
        /// Kills any embedded Office process before swapping PnlSlide for the browser, so no
        /// detached Office window stays behind.
        /// </summary>
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            CloseApp("powerpnt");
            CloseApp("excel");
            CloseApp("winword");

            webFileViewer.Visible = true;
            pnlWebBrowser.Visible = true;
            PnlSlide.Visible = false;
            // Navigates directly only when tblink starts with "http"; otherwise pageload shows the
            // course iframe.
            pageload(webFileViewer, tblink.Text);
        }

        private void btnSondaggi_Click(object sender, EventArgs e)
        {

            CloseApp("powerpnt");
            CloseApp("excel");
            CloseApp("winword");
            webFileViewer.Visible = true;
            pnlWebBrowser.Visible = true;
            PnlSlide.Visible = false;
            // Opens the events page in the main viewer, while webSlido keeps showing the wall.
            pageload(webFileViewer, "https://admin2.sli.do/events");
        }

        /// <summary>
        /// Closes this form and opens frmWall2CMD for the same course; the method continues after
        /// Close, so IdCorso is still readable.
        /// </summary>
        private void Btn2Disp_Click(object sender, EventArgs e)
        {
            this.Close();
            frmWall2CMD frm = new frmWall2CMD(IdCorso);
            frm.Show();
        }
    }


}
