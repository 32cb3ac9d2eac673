/*
 * Runs a presenter control window for one course. At construction it can change the course's state
 * and put one of its sessions on air, then loads that session. Loading downloads the session's
 * attachment into the working directory and shows it in one of two ways: an Office file's
 * PowerPoint or Excel window is reparented into PnlSlide (Word is opened alongside), and any other
 * file is navigated in webFileViewer. Before each Office file is opened, the COM instances held in
 * the fields are quit, and every process whose name contains powerpnt, excel or winword is killed.
 * A one-second timer counts elapsed seconds while conta is set. While cattura is set, the same
 * timer copies a screen rectangle to the frmWall2 instance in wall2, which also receives video
 * links and session ids from the buttons.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PDTLibrary.Model;
using System.Runtime.InteropServices;
using PDTLibrary.PDTWS;
using Microsoft.Office.Interop.PowerPoint;
using System.IO;
using System.Diagnostics;
using DataTable = System.Data.DataTable;

namespace LordaTro
{
    /// <summary>
    /// Descrizione di riepilogo per frmWall.
    /// </summary>
    public class frmWall2CMD : TCS.Desk.UI.Forms.FormBase
    {
        /// <summary>
        /// COM handles for the Office content currently shown. resize_control reads all of them,
        /// and each Open method quits and releases the previous PowerPoint and Excel instances
        /// before replacing them.
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.Application application;
        private Presentation presentation;
        private SlideShowWindow sw;

        private Microsoft.Office.Interop.Excel.Application excel;
        private Microsoft.Office.Interop.Word.Application word;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Course id given to the constructor. Several handlers reload the CMDANC record from it
        /// rather than keeping one loaded.
        /// </summary>
        private int IdCorso = 0;
        /// <summary>
        /// Id of the active session, set by the constructor and BtnSession_Click. btnReset_Click
        /// only reloads when it is greater than zero.
        /// </summary>
        private int IdSession = 0;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private Button btnSlideLoad;
        private CheckBox chkMostraVideo;
        private TextBox tblink;
        private Button BtnSession;
        private SplitContainer SpitSessionSlide;
        private Button BtnStartTime;
        private Panel pnlWebBrowser;
        private WebBrowser webFileViewer;
        private TextBox LBLSessionTitle;
        private Label LBLSessionTime;
        private Panel PnlSlide;
        private Button btnReset;
        private Button BtnResetVideo;
        private Button BtnLiveShare;
        private Button BtnBrowse;
        /// <summary>
        /// Set once BtnSecondMonit_Click shows wall2. loadSession only pushes the session id to
        /// wall2 in its non-Office branch while this is true.
        /// </summary>
        private bool _2displayActived = false;
        private Button btnSondaggi;
        private WebBrowser webSlido;
        private Button BtnSecondMonit;
        /// <summary>
        /// Created at the end of the constructor. It receives screen captures, video links and
        /// session ids from this form.
        /// </summary>
        private frmWall2 wall2 = null;
        /// <summary>
        /// Session length in minutes from loadSession. timer1_Tick compares the elapsed minutes
        /// against it.
        /// </summary>
        private int SessionTime = 0;
        private Button BtnSingleView;
        /// <summary>
        /// While true, each timer tick copies the screen to wall2. Handlers clear it during dialogs
        /// and file loads, and ticks that fire while a modal dialog runs then send nothing.
        /// </summary>
        private bool cattura = false;
        private bool conta = false;
        /// <summary>
        /// Elapsed seconds, incremented once per tick while conta is true and reset to zero when a
        /// session loads or the timer restarts.
        /// </summary>
        private int counter = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Exposes the panel that embedded Office windows are reparented into.
        /// </summary>
        public Panel Slide
        {
            get
            {
                return this.PnlSlide;
            }
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr FindWindow(string className, string windowtext);
        /// <summary>
        /// Makes an Office window a child of a panel's handle. The returned previous parent is not
        /// used.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        /// Needs a course record with at least one session. Ends with Confirm and a new wall2, or
        /// closes with Cancel when no session passes the active-session query.
        /// </summary>
        public frmWall2CMD(int corso)
        {            
            InitializeComponent();
            IdCorso = corso;

            //Ricava corso
            CMDANC _anc = new CMDANC();
            // Loads the course record. Its TipoStato and Id drive the branches below.
            _anc.Load(corso);

            //Attiva Corso
            if (_anc.TipoStato == 10)
            {
                // The query with 1 in that position is used throughout the form to find the active
                // session. No rows means none is active, so the user is offered to put one on air.
                if (CMDCommon.ACSGet(-1, corso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1).Rows.Count == 0)
                {
                    if (MessageBox.Show("Vuoi attivare una sessione ?", "Attivazione Sessione", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        //Attiva Session
                        CMDACS _acs = new CMDACS();
                        // Rows[0] of the query with 0 in that position is activated. If that query
                        // returns no rows, nothing is activated.
                        DataTable _sessioni = CMDCommon.ACSGet(-1, corso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 0, -1);
                        if (_sessioni.Rows.Count > 0)
                        {
                            _acs.Load(Convert.ToInt32(_sessioni.Rows[0]["Id"]));
                            _acs.IsOnAir = 1;
                            _acs.Save();
                        }
                    }
                }
            }
            else
            {
                // Course state is not 10. Saving 10 here does not put any session on air, so the
                // check below cancels unless a session already passes the active query.
                if (MessageBox.Show("Vuoi attivare il corso ?", "Attivazione Corso", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _anc.TipoStato = 10;
                    _anc.Save();
                }
            }

            //Verifica Session On-Air
            if(CMDCommon.ACSGet(-1, _anc.Id, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1).Rows.Count == 0)
            {
                // With no active session the form sets Cancel and closes from inside its
                // constructor. The return skips the lines after the if/else, so wall2 and the
                // title are not set.
                MessageBox.Show("Attenzione per aprire il Wall è necessario individuare la sessione Attiva, ripetere l'operazione");
                this.Result = TCS.Desk.Code.Enums.CMDGUIFormResult.Cancel;
                this.Close();
                return;
            }
            else
            {
                //Carica Wall Principale
                DataTable _acsdt = CMDCommon.ACSGet(-1, corso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1);
                // The first active row supplies the title and id. The (int) cast requires the ID
                // column to hold a 32-bit integer, unlike the Convert.ToInt32 used elsewhere.
                LBLSessionTitle.Text = _acsdt.Rows[0]["Descrizione"].ToString();
                IdSession = (int)_acsdt.Rows[0]["ID"];
                // loadSession runs before the Load event, so it may create timer1 before
                // frmWall2CMD_Load does.
                loadSession(this.IdSession);
            }

            this.Result = TCS.Desk.Code.Enums.CMDGUIFormResult.Confirm;
            // wall2 is created here but not shown until BtnSecondMonit_Click calls Show.
            wall2 = new frmWall2(corso);
            this.Text = _anc.Titolo;
        }       

        /// <summary>
        /// Scales the embedded windows from the panel size. For a 709x432 panel, the slide show
        /// becomes 506x308 (divide by 1.4, truncate) and Excel becomes 533x320. The first call that
        /// throws, for example on a null or released presentation, ends the method through the
        /// catch. That is why OpenExcelFile and OpenWordFile set their own sizes after calling it.
        /// </summary>
        private void resize_control()
        {
            try
            {
                presentation.SlideShowWindow.Height = (int)(PnlSlide.Height / 1.4);
                presentation.SlideShowWindow.Width = (int)(PnlSlide.Width / 1.4);
                presentation.SlideShowWindow.Top = 0;
                presentation.SlideShowWindow.Left = 0;
                excel.Height = (int)(PnlSlide.Height / 1.35);
                excel.Width = (int)(PnlSlide.Width / 1.33);
                excel.Top = -10;
                excel.Left = 0;
                sw.Top = 0;
                sw.Left = 0;
                application.Top = 10;
                application.Left = 0;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stops any timer already made by loadSession during construction, so only one timer1_Tick
        /// handler fires per second.
        /// </summary>
        private void frmWall2CMD_Load(object sender, EventArgs e)
        {
            if (timer1 != null)
                timer1.Stop();
            timer1 = new System.Windows.Forms.Timer();
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Interval = 1000;
            timer1.Start();
        }

        /// <summary>
        /// Keeps the form on top while PowerPoint starts and clears TopMost at the end. An earlier
        /// Word instance is not quit here and is only removed by CloseApp killing winword.
        /// </summary>
        private void OpenPowerPointFile(string filename)
        {
            this.TopMost = true;
            if (application != null)
            {
                try
                {
                    application.Quit();
                    Marshal.ReleaseComObject(application);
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
                    Marshal.ReleaseComObject(excel);
                }
                catch
                {

                }
            }

            // Kills by process name after the COM quits, so instances the form does not hold, or
            // that did not exit, are gone too.
            CloseApp("powerpnt");
            CloseApp("excel");
            CloseApp("winword");
            // A failed first creation is tried once more. A second failure propagates to the
            // caller.
            try
            {
                application = new Microsoft.Office.Interop.PowerPoint.Application();
            }
            catch
            {
                application = new Microsoft.Office.Interop.PowerPoint.Application();
            }
            // Opens read-only, without a document window and with repair enabled. The show window
            // from Run below is the only visible window.
            presentation = application.Presentations.Open2007(filename, Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue);
            SlideShowSettings settings = presentation.SlideShowSettings;
            settings.Application.Height = this.PnlSlide.Height;
            settings.Application.Width = this.PnlSlide.Width;
            settings.ShowType = PpSlideShowType.ppShowTypeSpeaker;
            
            // The show window starts 64 and 130 pixels smaller than the panel (579x368 for
            // 709x432). resize_control then replaces these values with the 1.4 ratio.
            sw = settings.Run();
            try
            {
                sw.Height = this.PnlSlide.Height - 64;
                sw.Width = this.PnlSlide.Width - 130;
                WindowWrapper wfWindow = new WindowWrapper(new IntPtr(presentation.SlideShowWindow.HWND));
                // Reparenting puts the show window inside PnlSlide, so it moves with the form and
                // sits in the area timer1_Tick captures.
                SetParent(wfWindow.Handle, this.PnlSlide.Handle);
                PnlSlide.Visible = true;
                resize_control();
                presentation.SlideShowWindow.Top = 0;
                presentation.SlideShowWindow.Left = 0;
                PnlSlide.Dock = DockStyle.Fill;
                this.Focus();
            }
            catch
            {

            }
            this.TopMost = false;
        }

        /// <summary>
        /// Unlike the PowerPoint path, the workbook open has no try block, so an open failure
        /// reaches the caller with excel already replaced.
        /// </summary>
        private void OpenExcelFile(string filename)
        {
            if (application != null)
            {
                try
                {
                    application.Quit();
                    Marshal.ReleaseComObject(application);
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
                    Marshal.ReleaseComObject(excel);
                }
                catch
                {

                }
            }

            CloseApp("powerpnt");
            CloseApp("excel");
            CloseApp("winword");
            excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel.Workbook MyBook = null;
            // The Excel window is made visible before its Hwnd is reparented into the panel.
            excel.Visible = true;
            MyBook = excel.Workbooks.Open(filename);
            WindowWrapper wfWindow = new WindowWrapper(new System.IntPtr(excel.Hwnd));
            SetParent(wfWindow.Handle, this.PnlSlide.Handle);
            PnlSlide.Visible = true;
            resize_control();
            // Repeated after resize_control because that method can stop at the PowerPoint lines
            // before reaching these.
            excel.Height = (int)(PnlSlide.Height / 1.35);
            excel.Width = (int)(PnlSlide.Width / 1.33);
            excel.Top = -10;
            excel.Left = 0;
            PnlSlide.Dock = DockStyle.Fill;
            this.Focus();
        }

        /// <summary>
        /// Quits PowerPoint, Excel and any earlier Word instance, kills all three by name, then
        /// opens the document in a new Word instance.
        /// </summary>
        private void OpenWordFile(string filename)
        {
            IntPtr hWnd = (IntPtr)0;
            
            if (application != null)
            {
                try
                {
                    application.Quit();
                    Marshal.ReleaseComObject(application);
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
                    Marshal.ReleaseComObject(excel);
                }
                catch
                {

                }
            }

            Microsoft.Office.Interop.Word.Document wordDocument;
            if (word != null)
            {
                try
                {
                    // The cast to _Application reaches the Quit method with ref arguments, which
                    // is ambiguous on Application because it also has a Quit event.
                    Microsoft.Office.Interop.Word._Application oWord = (Microsoft.Office.Interop.Word._Application)word;
                    object saveChanges = Type.Missing;
                    object originalFormat = Type.Missing;
                    object routeDocument = Type.Missing;
                    oWord.Quit(ref saveChanges, ref originalFormat, ref routeDocument);
                    Marshal.ReleaseComObject(word);
                }
                catch
                {

                }
            }

            CloseApp("powerpnt");
            CloseApp("excel");
            CloseApp("winword");
            word = new Microsoft.Office.Interop.Word.Application();
            
            Microsoft.Office.Interop.Word.Documents wordDocuments = word.Documents;
            object templatePathObj = filename;
            object newTemplateObj = Type.Missing;
            object passwordObj = true;
            object missing = Type.Missing;
            object revert = Type.Missing;
            object formatObj = Type.Missing;
            object encodingObj = Type.Missing;
            object readOnlyObj = Type.Missing;
            object visibleObj = Type.Missing;
            object isVisibleObj = true;
            object extrafileObj = Type.Missing;
            object text = Type.Missing;
            object encoding = Type.Missing;
            object letterContentObj = Type.Missing;
            object linkToFileObj = Type.Missing;
            // By position, the third argument (passwordObj, true) is ReadOnly and the twelfth
            // (isVisibleObj, true) is Visible. Every other argument is Type.Missing.
            wordDocument = wordDocuments.Open(ref templatePathObj, ref newTemplateObj, ref passwordObj, ref missing,
                                    ref revert, ref revert, ref revert, ref revert, ref revert,
                                    ref revert, ref revert, ref isVisibleObj, ref revert, ref revert,
                                    ref revert, ref revert);

            wordDocument.Activate();
            word.Application.Caption = "WallWord";
            word.Visible = true;
            
            word.Activate();

            Process[] procList = Process.GetProcesses();
            for (int i = 0; i < procList.Count(); i++)
            {
                try
                {
                    if (procList[i].ProcessName.ToLower().Contains("winword"))
                    {
                        hWnd = procList[i].Handle;
                        i = procList.Count();
                    }
                }
                catch (InvalidOperationException) { } // the process has exited since the list was read
            }

            PnlSlide.Visible = true;
            resize_control();
            // Same ratios as Excel, but Word's window is not reparented here. It keeps its own
            // top-level window.
            word.Height = (int)(PnlSlide.Height / 1.35);
            word.Width = (int)(PnlSlide.Width / 1.33);
            word.Top = -10;
            word.Left = 0;
            PnlSlide.Dock = DockStyle.Fill;
            this.Focus();
        }

        /// <summary>
        /// Matching is a case-insensitive substring test on the process name. Any process
        /// containing the text is killed, whether or not this form started it.
        /// </summary>
        public void CloseApp(string nombre)
        {
            Process[] procList = Process.GetProcesses();
            for (int i = 0; i < procList.Count(); i++)
            {
                try
                {
                    if (procList[i].ProcessName.ToLower().Contains(nombre))
                    {
                        procList[i].Kill();
                    }
                }
                catch (InvalidOperationException) { } // the process has exited since the list was read
            }
        }

        private void chkMostraVideo_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkMostraVideo.Checked)
            {
            }
            else
            {
            }
        }

        /// <summary>
        /// A cancelled dialog leaves FileName empty, so nothing opens. Extensions are compared in
        /// lower case. PDF and every unmatched extension go to webFileViewer.
        /// </summary>
        private void btnSlideLoad_Click(object sender, EventArgs e)
        {
            cattura = false;
            this.TopLevel = true;
            OpenFileDialog filename = new OpenFileDialog();
            filename.Filter = "Office Documents(*.pdf, *.ppt, *.pptx, *.pps, *.ppsx, *.xls, *.xlsx, *.doc, *.docx)|*.pdf; *.ppt; *.pptx; *.pps; *.ppsx; *.xls; *.xlsx; *.doc; *.docx";

            filename.FilterIndex = 1;
            filename.ShowDialog();
            string cfile = filename.FileName;
            if (cfile != "")
            {
                if (Path.GetExtension(cfile).ToLower() == ".ppt" || Path.GetExtension(cfile).ToLower() == ".pptx" || Path.GetExtension(cfile).ToLower() == ".pps" || Path.GetExtension(cfile).ToLower() == ".ppsx")
                {
                    webFileViewer.Visible = false;
                    pnlWebBrowser.Visible = false;
                    PnlSlide.Visible = true;
                    OpenPowerPointFile(cfile);
                }
                else if (Path.GetExtension(cfile).ToLower() == ".xls" || Path.GetExtension(cfile).ToLower() == ".xlsx")
                {
                    webFileViewer.Visible = false;
                    pnlWebBrowser.Visible = false;
                    PnlSlide.Visible = true;
                    OpenExcelFile(cfile);
                }
                else if (Path.GetExtension(cfile).ToLower() == ".doc" || Path.GetExtension(cfile).ToLower() == ".docx")
                {
                    webFileViewer.Visible = false;
                    pnlWebBrowser.Visible = false;
                    PnlSlide.Visible = true;
                    OpenWordFile(cfile);
                }
                else
                {
                    webFileViewer.Visible = true;
                    pnlWebBrowser.Visible = true;
                    PnlSlide.Visible = false;
                    webFileViewer.Navigate(cfile);
                }
            }
            cattura = true;
        }

        /// <summary>
        /// Returns true only for addresses starting with http in any case. Empty and about:blank
        /// return false without navigating. For any other address the text itself is ignored: an
        /// iframe page wrapping the course's LinkEsternoCorso is written instead and false is
        /// returned. For example, after loadSession sets tblink to the course video label,
        /// BtnBrowse_Click ends up in that iframe branch.
        /// </summary>
        public bool pageload(WebBrowser webToNavigate, string address)
        {
            if (string.IsNullOrEmpty(address)) return false;
            if (address.Equals("about:blank")) return false;
            if (address.ToLower().StartsWith("http"))
            {
                webToNavigate.ScriptErrorsSuppressed = true;
                webToNavigate.Navigate(new Uri(address));
                webToNavigate.Update();
                return true;
            }
            else
            {
                try
                {
                    CMDANC _anc = new CMDANC();
                    _anc.Load(IdCorso);

                    string s = "<html><body>";
                    s += "<iframe src='" + _anc.LinkEsternoCorso + "' width='100%' height='100%' frameborder='0' scrolling='no' allowfullscreen webkitallowfullscreen mozallowfullscreen oallowfullscreen msallowfullscreen></iframe>";
                    s += "</body> <html>";
                    webToNavigate.DocumentText = s;
                                        
                    return false;
                }
                catch (UriFormatException)
                {
                    return false;
                }
            }
        }

        private void BtnLiveShare_Click(object sender, EventArgs e)
        {
            // Sends the text box contents to wall2 as-is, without the http check pageload applies.
            wall2.VideoLoad = tblink.Text;
        }

        /// <summary>
        /// Resizing or moving the splitter changes PnlSlide's size, so the embedded windows are
        /// rescaled.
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
        /// After the modal session browser closes, the active-session query is run again. If it is
        /// empty, the browser is shown once more and its outcome is not read, so the current
        /// session stays loaded.
        /// </summary>
        private void BtnSession_Click(object sender, EventArgs e)
        {
            TopMost = false;
            cattura = false;
            EldaVio.FormACSBrowser form = new EldaVio.FormACSBrowser(0, IdCorso, TCS.Desk.Code.Enums.CMDGUIFormMode.Select);
            form.ShowDialog();
            DataTable _acs = CMDCommon.ACSGet(-1, IdCorso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1);
            if (_acs.Rows.Count == 0)
            {
                MessageBox.Show("Attenzione per aprire il Wall è necessario individuare la sessione Attiva, ripetere l'operazione");
                form = new EldaVio.FormACSBrowser(0, IdCorso, TCS.Desk.Code.Enums.CMDGUIFormMode.Select);
                form.ShowDialog();
            }
            else
            {
                // DataRow lookup by name ignores case here, so "id" reaches the same column the
                // constructor reads as "ID".
                IdSession = Convert.ToInt32(_acs.Rows[0]["id"]);
                loadSession(IdSession);
            }
        }

        /// <summary>
        /// Expects the session query to return at least one row, since Rows[0] is read
        /// unconditionally. The attachment, timing and timer reset only happen when Attachments is
        /// not null.
        /// </summary>
        private void loadSession(int idSession)
        {
            DataTable Session = CMDCommon.ACSGet(idSession, 0, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1);
            //Verifica Slido
            CMDANC _anc = new CMDANC();
            _anc.Load(IdCorso);
            // With a slide link, webSlido starts at a login page and webSlido_DocumentCompleted
            // later switches it to the course link.
            if (_anc.LinkEsternoSlide.Length > 0)
            {
                tblink.Text = "Video Corso n° " + _anc.Id;
                webSlido.ScriptErrorsSuppressed = true;
                this.pageload(webSlido, "https://admin2.sli.do/login");
            }
            else
            {
                webSlido.Navigate(new Uri("about:blank"));
            }
            

            LBLSessionTitle.Text = Session.Rows[0]["Descrizione"].ToString();
            if (Session.Rows[0]["Attachments"] != System.DBNull.Value)
            {
                // Whole minutes between start and end. For example, 09:00 to 10:30 gives 90.
                // Without an attachment, SessionTime keeps its previous value.
                SessionTime = Convert.ToInt32(Convert.ToDateTime(Session.Rows[0]["DataFine"]).Subtract(Convert.ToDateTime(Session.Rows[0]["DataInizio"])).TotalMinutes);
                // Server path of the form root +
                // Corsi\<IdCorso>\Sessione_<Id>\Materiale\<attachment name>.
                string posiz = "Corsi\\" + Session.Rows[0]["IdCorso"].ToString() + "\\Sessione_" + Session.Rows[0]["Id"].ToString() + "\\Materiale";
                CMDCATWebService _ws = new CMDCATWebService();
                string fileweb = _ws.GetConfig("AttachmentSpoolRoot") + posiz + "\\" + Session.Rows[0]["Attachments"].ToString();
                byte[] bFile = _ws.UTLGetByteFromServer(fileweb);
                if (bFile != null)
                {
                    if (bFile.Length > 0)
                    {
                        // The copy is written under the attachment's own name in the current
                        // directory. A name that resolves outside it, such as ..\x.pptx, empties
                        // cfile and nothing opens. An existing file of that name is reused and not
                        // overwritten.
                        string cfile = Environment.CurrentDirectory + "\\" + Session.Rows[0]["Attachments"].ToString();
                        if (!IsInsideFolder(cfile, Environment.CurrentDirectory))
                            cfile = "";
                        if (cfile != "" && !File.Exists(cfile))
                            File.WriteAllBytes(cfile, bFile);
                        if (cfile != "")
                        {
                            if (Path.GetExtension(cfile).ToLower() == ".ppt" || Path.GetExtension(cfile).ToLower() == ".pptx" || Path.GetExtension(cfile).ToLower() == ".pps" || Path.GetExtension(cfile).ToLower() == ".ppsx")
                            {
                                webFileViewer.Visible = false;
                                pnlWebBrowser.Visible = false;
                                PnlSlide.Visible = true;
                                OpenPowerPointFile(cfile);
                            }
                            else if (Path.GetExtension(cfile).ToLower() == ".xls" || Path.GetExtension(cfile).ToLower() == ".xlsx")
                            {
                                webFileViewer.Visible = false;
                                pnlWebBrowser.Visible = false;
                                PnlSlide.Visible = true;
                                OpenExcelFile(cfile);
                            }
                            else if (Path.GetExtension(cfile).ToLower() == ".doc" || Path.GetExtension(cfile).ToLower() == ".docx")
                            {
                                webFileViewer.Visible = false;
                                pnlWebBrowser.Visible = false;
                                PnlSlide.Visible = true;
                                OpenWordFile(cfile);
                            }
                            else
                            {
                                webFileViewer.Visible = true;
                                pnlWebBrowser.Visible = true;
                                webFileViewer.Navigate(cfile);
                                if (_2displayActived)
                                {
                                    // wall2 receives the session here only for non-Office content
                                    // and only after the second display was activated.
                                    wall2.Session = idSession;
                                }
                            }
                        }
                    }
                }
                // Elapsed time restarts at zero with a fresh one-second timer for the newly loaded
                // session.
                counter = 0;
                if (timer1 != null)
                    timer1.Stop();
                timer1 = new System.Windows.Forms.Timer();
                timer1.Tick += new EventHandler(timer1_Tick);
                timer1.Interval = 1000;
                timer1.Start();
                LBLSessionTime.Text = "00:00:00";
            }
            cattura = true;
            // Counting starts automatically after every load, independent of the Avvio Timer
            // button.
            conta = true;
            TopMost = true;
        }

        /// <summary>
        /// The separator is appended so that a sibling such as C:\app2\x does not pass as inside
        /// C:\app. Comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Only the exact events address triggers the switch. The course's slide link then has its
        /// app host prefix replaced by the wall host and every /ask removed.
        /// </summary>
        private void webSlido_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webSlido.Url == new Uri("https://admin2.sli.do/events"))
            {
                CMDANC _anc = new CMDANC();
                _anc.Load(IdCorso);
                this.pageload(webSlido, _anc.LinkEsternoSlide.Replace("https://app.sli.do/", "https://wall2.sli.do/").Replace("/ask", ""));
            }
            else
            {
            }

        }

        /// <summary>
        /// Only acts when the course state is 10 and it has an external link. That link goes to
        /// wall2, and the text box shows the course label.
        /// </summary>
        private void BtnResetVideo_Click(object sender, EventArgs e)
        {
            CMDANC _anc = new CMDANC();
            _anc.Load(IdCorso);
            //Verifica On-Line
            if (_anc.TipoStato == 10)
            {
                if (_anc.LinkEsternoCorso.Length > 0)
                {
                    tblink.Text = "Video Corso n° " + _anc.Id;
                    wall2.VideoLoad = _anc.LinkEsternoCorso;
                }
            }
        }

        /// <summary>
        /// The mode is read from the button's caption, so both literals here must match. Starting
        /// always resets the count to zero.
        /// </summary>
        private void BtnStartTime_Click(object sender, EventArgs e)
        {
            if (BtnStartTime.Text == "Stop Timer")
            {
                conta = false;
                BtnStartTime.Text = "Avvio Timer";
            }
            else
            {
                counter = 0;
                LBLSessionTime.Text = "00:00:00";
                BtnStartTime.Text = "Stop Timer";
                conta = true;
            }
        }

        /// <summary>
        /// Each tick advances the elapsed time if counting, then optionally captures the screen for
        /// wall2.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (conta)
            {
                DateTime time = new DateTime();
                counter++;
                // Seconds are added to DateTime's zero value and shown as HH:mm:ss. For example,
                // counter 3725 shows 01:02:05, and the display wraps to 00:00:00 after 24 hours.
                LBLSessionTime.Text = time.AddSeconds(counter).ToString("HH:mm:ss");
                // counter / 60 is integer division, giving whole minutes. With SessionTime 90,
                // counter 5100 leaves 5 (not red), while 5160 leaves 4 and turns the label red.
                if ((SessionTime - (counter / 60)) < 5)
                    LBLSessionTime.ForeColor = System.Drawing.Color.Red;
            }

            if (cattura)
            {
                try
                {
                    // Copies a rectangle the size of PnlSlide starting 25 pixels below its Top.
                    // Any exception, including a null wall2, is swallowed so the timer keeps
                    // running.
                    wall2.getCapture = CaptureArea(PnlSlide.Left, PnlSlide.Top + 25, PnlSlide.Width, PnlSlide.Height);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Returns a new bitmap owned by the caller, filled from screen pixels at left/top. A zero
        /// width or height makes the Bitmap constructor throw.
        /// </summary>
        private System.Drawing.Bitmap CaptureArea(int left, int top, int width, int height)
        {
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(left, top, width, height);
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(bounds.Width, bounds.Height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
            {
                g.CopyFromScreen(left, top, 0, 0, bounds.Size);
            }

            return bitmap;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // A session id of zero means none has been loaded, so nothing is reloaded or sent.
            if (IdSession > 0)
            {
                loadSession(IdSession);
                wall2.Session = IdSession;
            }
        }

        /// <summary>
        /// Kills the Office processes, shows the browser panel and sends Ctrl+0 to the focused
        /// browser. It then loads tblink through pageload, which only navigates directly for http
        /// addresses.
        /// </summary>
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            CloseApp("powerpnt");
            CloseApp("excel");
            CloseApp("winword");
            webFileViewer.Visible = true;
            pnlWebBrowser.Visible = true;
            PnlSlide.Visible = false;
            webFileViewer.Focus();
            SendKeys.Send("^0");
            cattura = true;
            this.pageload(webFileViewer, tblink.Text);
        }

        private void btnSondaggi_Click(object sender, EventArgs e)
        {
            CloseApp("powerpnt");
            CloseApp("excel");
            CloseApp("winword");
            // Capture here is the form's mouse capture, not the cattura field, which is cleared
            // separately below.
            this.Capture = false;
            webFileViewer.Visible = true;
            pnlWebBrowser.Visible = true;
            PnlSlide.Visible = false;
            cattura = false;
            
            this.pageload(webFileViewer, "https://admin2.sli.do/events");
        }

        /// <summary>
        /// Show on a closed wall2 throws and the catch builds a new one. The window goes to the
        /// last entry of Screen.AllScreens, which is the only screen when one is attached. The
        /// Location assignments replace the Left/Top values set just before, and the form is then
        /// maximized there.
        /// </summary>
        private void BtnSecondMonit_Click(object sender, EventArgs e)
        {
            try
            {
                wall2.Show();
            }
            catch
            {
                wall2 = new frmWall2(IdCorso);
                wall2.Show();
            }

            _2displayActived = true;
            Screen currentScreen = Screen.FromControl(this);

            Screen[] allScreens = Screen.AllScreens;

            int target = allScreens.Count() - 1;
            wall2.Left = allScreens[target].Bounds.Width;
            wall2.Top = allScreens[target].Bounds.Height;
            wall2.StartPosition = FormStartPosition.Manual;
            wall2.Location = allScreens[target].Bounds.Location;
            var newLocation = new System.Drawing.Point(allScreens[target].Bounds.Location.X, allScreens[target].Bounds.Location.Y);
            wall2.Location = newLocation;
            wall2.WindowState = FormWindowState.Maximized;
            wall2.Session = IdSession;
            resize_control();
            cattura = true;
        }

        /// <summary>
        /// Hands control to a single-monitor frmWall for the same course and closes both this form
        /// and wall2.
        /// </summary>
        private void BtnSingleView_Click(object sender, EventArgs e)
        {
            frmWall _view = new frmWall(IdCorso);
            wall2.Close();
            this.Close();
            _view.Show();
            _2displayActived = false;
        }

        private void webFileViewer_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Sizes the loaded document's window to the browser panel on each completed load.
            webFileViewer.Document.Window.Size = new System.Drawing.Size(pnlWebBrowser.Width, pnlWebBrowser.Height);
            webFileViewer.Focus();
        }
        
        // Richiesto per il supporto di designer - non modificare  
        // il contenuto del metodo con l'editor di codice.        
        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// splitContainer1's top pane holds splitContainer2. Its left side stacks webFileViewer,
        /// PnlSlide and pnlWebBrowser, all docked Fill in one panel, so their Visible flags decide
        /// which shows. Its right side puts webSlido above the buttons. Only splitContainer2's
        /// Resize and SplitterMoved events are wired to resize_control.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.SpitSessionSlide = new System.Windows.Forms.SplitContainer();
            this.webFileViewer = new System.Windows.Forms.WebBrowser();
            this.PnlSlide = new System.Windows.Forms.Panel();
            this.pnlWebBrowser = new System.Windows.Forms.Panel();
            this.LBLSessionTitle = new System.Windows.Forms.TextBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.webSlido = new System.Windows.Forms.WebBrowser();
            this.BtnSingleView = new System.Windows.Forms.Button();
            this.BtnSecondMonit = new System.Windows.Forms.Button();
            this.BtnLiveShare = new System.Windows.Forms.Button();
            this.BtnResetVideo = new System.Windows.Forms.Button();
            this.BtnStartTime = new System.Windows.Forms.Button();
            this.chkMostraVideo = new System.Windows.Forms.CheckBox();
            this.tblink = new System.Windows.Forms.TextBox();
            this.LBLSessionTime = new System.Windows.Forms.Label();
            this.btnSondaggi = new System.Windows.Forms.Button();
            this.BtnBrowse = new System.Windows.Forms.Button();
            this.BtnSession = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSlideLoad = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SpitSessionSlide.Panel1.SuspendLayout();
            this.SpitSessionSlide.Panel2.SuspendLayout();
            this.SpitSessionSlide.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1105, 514);
            this.splitContainer1.SplitterDistance = 485;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.SpitSessionSlide);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1105, 485);
            this.splitContainer2.SplitterDistance = 709;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            this.splitContainer2.Resize += new System.EventHandler(this.splitContainer2_Resize);
            // 
            // SpitSessionSlide
            // 
            this.SpitSessionSlide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpitSessionSlide.Location = new System.Drawing.Point(0, 0);
            this.SpitSessionSlide.Name = "SpitSessionSlide";
            this.SpitSessionSlide.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SpitSessionSlide.Panel1
            // 
            this.SpitSessionSlide.Panel1.Controls.Add(this.webFileViewer);
            this.SpitSessionSlide.Panel1.Controls.Add(this.PnlSlide);
            this.SpitSessionSlide.Panel1.Controls.Add(this.pnlWebBrowser);
            // 
            // SpitSessionSlide.Panel2
            // 
            this.SpitSessionSlide.Panel2.Controls.Add(this.LBLSessionTitle);
            this.SpitSessionSlide.Size = new System.Drawing.Size(709, 485);
            this.SpitSessionSlide.SplitterDistance = 432;
            this.SpitSessionSlide.TabIndex = 0;
            // 
            // webFileViewer
            // 
            this.webFileViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webFileViewer.Location = new System.Drawing.Point(0, 0);
            this.webFileViewer.MinimumSize = new System.Drawing.Size(20, 20);
            this.webFileViewer.Name = "webFileViewer";
            this.webFileViewer.Size = new System.Drawing.Size(709, 432);
            this.webFileViewer.TabIndex = 2;
            this.webFileViewer.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webFileViewer_DocumentCompleted);
            // 
            // PnlSlide
            // 
            this.PnlSlide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlSlide.Location = new System.Drawing.Point(0, 0);
            this.PnlSlide.Name = "PnlSlide";
            this.PnlSlide.Size = new System.Drawing.Size(709, 432);
            this.PnlSlide.TabIndex = 4;
            // 
            // pnlWebBrowser
            // 
            this.pnlWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.pnlWebBrowser.Name = "pnlWebBrowser";
            this.pnlWebBrowser.Size = new System.Drawing.Size(709, 432);
            this.pnlWebBrowser.TabIndex = 3;
            // 
            // LBLSessionTitle
            // 
            this.LBLSessionTitle.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.LBLSessionTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LBLSessionTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBLSessionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLSessionTitle.Location = new System.Drawing.Point(0, 0);
            this.LBLSessionTitle.Multiline = true;
            this.LBLSessionTitle.Name = "LBLSessionTitle";
            this.LBLSessionTitle.Size = new System.Drawing.Size(709, 49);
            this.LBLSessionTitle.TabIndex = 2;
            this.LBLSessionTitle.Text = "Session";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.webSlido);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.BtnSingleView);
            this.splitContainer3.Panel2.Controls.Add(this.BtnSecondMonit);
            this.splitContainer3.Panel2.Controls.Add(this.BtnLiveShare);
            this.splitContainer3.Panel2.Controls.Add(this.BtnResetVideo);
            this.splitContainer3.Panel2.Controls.Add(this.BtnStartTime);
            this.splitContainer3.Panel2.Controls.Add(this.chkMostraVideo);
            this.splitContainer3.Panel2.Controls.Add(this.tblink);
            this.splitContainer3.Panel2.Controls.Add(this.LBLSessionTime);
            this.splitContainer3.Panel2.Controls.Add(this.btnSondaggi);
            this.splitContainer3.Panel2.Controls.Add(this.BtnBrowse);
            this.splitContainer3.Panel2.Controls.Add(this.BtnSession);
            this.splitContainer3.Panel2.Controls.Add(this.btnReset);
            this.splitContainer3.Panel2.Controls.Add(this.btnSlideLoad);
            this.splitContainer3.Size = new System.Drawing.Size(392, 485);
            this.splitContainer3.SplitterDistance = 177;
            this.splitContainer3.TabIndex = 0;
            // 
            // webSlido
            // 
            this.webSlido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webSlido.Location = new System.Drawing.Point(0, 0);
            this.webSlido.MinimumSize = new System.Drawing.Size(20, 20);
            this.webSlido.Name = "webSlido";
            this.webSlido.Size = new System.Drawing.Size(392, 177);
            this.webSlido.TabIndex = 1;
            this.webSlido.Url = new System.Uri("", System.UriKind.Relative);
            this.webSlido.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webSlido_DocumentCompleted);
            // 
            // BtnSingleView
            // 
            this.BtnSingleView.Location = new System.Drawing.Point(9, 197);
            this.BtnSingleView.Name = "BtnSingleView";
            this.BtnSingleView.Size = new System.Drawing.Size(88, 45);
            this.BtnSingleView.TabIndex = 16;
            this.BtnSingleView.Text = "Attiva Modalita monitor singolo";
            this.BtnSingleView.UseVisualStyleBackColor = true;
            this.BtnSingleView.Click += new System.EventHandler(this.BtnSingleView_Click);
            // 
            // BtnSecondMonit
            // 
            this.BtnSecondMonit.Location = new System.Drawing.Point(9, 146);
            this.BtnSecondMonit.Name = "BtnSecondMonit";
            this.BtnSecondMonit.Size = new System.Drawing.Size(88, 45);
            this.BtnSecondMonit.TabIndex = 15;
            this.BtnSecondMonit.Text = "Attiva Secondo Monitor";
            this.BtnSecondMonit.UseVisualStyleBackColor = true;
            this.BtnSecondMonit.Click += new System.EventHandler(this.BtnSecondMonit_Click);
            // 
            // BtnLiveShare
            // 
            this.BtnLiveShare.Location = new System.Drawing.Point(291, 99);
            this.BtnLiveShare.Name = "BtnLiveShare";
            this.BtnLiveShare.Size = new System.Drawing.Size(89, 41);
            this.BtnLiveShare.TabIndex = 11;
            this.BtnLiveShare.Text = "Carica Video";
            this.BtnLiveShare.UseVisualStyleBackColor = true;
            this.BtnLiveShare.Click += new System.EventHandler(this.BtnLiveShare_Click);
            // 
            // BtnResetVideo
            // 
            this.BtnResetVideo.Location = new System.Drawing.Point(199, 99);
            this.BtnResetVideo.Name = "BtnResetVideo";
            this.BtnResetVideo.Size = new System.Drawing.Size(86, 41);
            this.BtnResetVideo.TabIndex = 12;
            this.BtnResetVideo.Text = "Reset Video";
            this.BtnResetVideo.UseVisualStyleBackColor = true;
            this.BtnResetVideo.Click += new System.EventHandler(this.BtnResetVideo_Click);
            // 
            // BtnStartTime
            // 
            this.BtnStartTime.Location = new System.Drawing.Point(265, 5);
            this.BtnStartTime.Name = "BtnStartTime";
            this.BtnStartTime.Size = new System.Drawing.Size(124, 42);
            this.BtnStartTime.TabIndex = 10;
            this.BtnStartTime.Text = "Avvio Timer";
            this.BtnStartTime.UseVisualStyleBackColor = true;
            this.BtnStartTime.Click += new System.EventHandler(this.BtnStartTime_Click);
            // 
            // chkMostraVideo
            // 
            this.chkMostraVideo.AutoSize = true;
            this.chkMostraVideo.Checked = true;
            this.chkMostraVideo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMostraVideo.Location = new System.Drawing.Point(155, 19);
            this.chkMostraVideo.Name = "chkMostraVideo";
            this.chkMostraVideo.Size = new System.Drawing.Size(88, 17);
            this.chkMostraVideo.TabIndex = 4;
            this.chkMostraVideo.Text = "Mostra Video";
            this.chkMostraVideo.UseVisualStyleBackColor = true;
            this.chkMostraVideo.CheckedChanged += new System.EventHandler(this.chkMostraVideo_CheckedChanged);
            // 
            // tblink
            // 
            this.tblink.Location = new System.Drawing.Point(9, 64);
            this.tblink.Name = "tblink";
            this.tblink.Size = new System.Drawing.Size(371, 20);
            this.tblink.TabIndex = 1;
            this.tblink.Text = "https://www.youtube.com/embed/No1-Ath3EZA?autoplay=1";
            // 
            // LBLSessionTime
            // 
            this.LBLSessionTime.AutoSize = true;
            this.LBLSessionTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLSessionTime.Location = new System.Drawing.Point(15, 8);
            this.LBLSessionTime.Name = "LBLSessionTime";
            this.LBLSessionTime.Size = new System.Drawing.Size(111, 29);
            this.LBLSessionTime.TabIndex = 11;
            this.LBLSessionTime.Text = "00:00:00";
            // 
            // btnSondaggi
            // 
            this.btnSondaggi.Location = new System.Drawing.Point(105, 146);
            this.btnSondaggi.Name = "btnSondaggi";
            this.btnSondaggi.Size = new System.Drawing.Size(88, 45);
            this.btnSondaggi.TabIndex = 13;
            this.btnSondaggi.Text = "Sondaggi";
            this.btnSondaggi.UseVisualStyleBackColor = true;
            this.btnSondaggi.Click += new System.EventHandler(this.btnSondaggi_Click);
            // 
            // BtnBrowse
            // 
            this.BtnBrowse.Location = new System.Drawing.Point(199, 146);
            this.BtnBrowse.Name = "BtnBrowse";
            this.BtnBrowse.Size = new System.Drawing.Size(86, 45);
            this.BtnBrowse.TabIndex = 14;
            this.BtnBrowse.Text = "Navigazione";
            this.BtnBrowse.UseVisualStyleBackColor = true;
            this.BtnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // BtnSession
            // 
            this.BtnSession.Location = new System.Drawing.Point(105, 99);
            this.BtnSession.Name = "BtnSession";
            this.BtnSession.Size = new System.Drawing.Size(88, 41);
            this.BtnSession.TabIndex = 8;
            this.BtnSession.Text = "Sessioni";
            this.BtnSession.UseVisualStyleBackColor = true;
            this.BtnSession.Click += new System.EventHandler(this.BtnSession_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(291, 146);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(89, 45);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "Impostazioni iniziali";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSlideLoad
            // 
            this.btnSlideLoad.Location = new System.Drawing.Point(9, 99);
            this.btnSlideLoad.Name = "btnSlideLoad";
            this.btnSlideLoad.Size = new System.Drawing.Size(90, 41);
            this.btnSlideLoad.TabIndex = 6;
            this.btnSlideLoad.Text = "Carica Contenuti";
            this.btnSlideLoad.UseVisualStyleBackColor = true;
            this.btnSlideLoad.Click += new System.EventHandler(this.btnSlideLoad_Click);
            // 
            // frmWall2CMD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1105, 514);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmWall2CMD";
            this.Text = "LordaTro";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmWall2CMD_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.SpitSessionSlide.Panel1.ResumeLayout(false);
            this.SpitSessionSlide.Panel2.ResumeLayout(false);
            this.SpitSessionSlide.Panel2.PerformLayout();
            this.SpitSessionSlide.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
