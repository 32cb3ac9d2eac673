/*
 * Shows a course wall with a slide picture, a session title box and two web panes, one for live
 * video and one for slide questions. The constructor loads the course record through CMDANC, may
 * offer to activate the course or a session, and then needs at least one row from the ACSGet query
 * whose thirteenth argument is 1. If that query is empty it cancels; otherwise it stores that
 * row's Id in IdSession and calls loadSession to fill the panes and title. Another form can push a
 * captured bitmap, a video address or a session id through the write-only properties. Splitter and
 * resize events keep the picture and live pane sized to PnlSlide.
 */
using System;
using System.Data;
using System.Diagnostics;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Word = Microsoft.Office.Interop.Word;
using html = System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;
using System.Runtime.InteropServices;
using TCS.Desk.UI.Forms;
using PDTLibrary.Model;
using System.Windows.Forms;
using System.Web;
using Microsoft.Win32;

namespace LordaTro
{
    public partial class frmWall2 : FormBase
    {
        /// <summary>
        /// IdCorso and gcorso both get the constructor's course id. loadSession and the button
        /// handlers read IdCorso, while pageload reads gcorso.
        /// </summary>
        int IdCorso = 0;
        int IdSession = 0;
        frmWall2CMD gcaller = null;
        private int counter = 0;
        private int gcorso;
        private Bitmap areaCaptured;
        PowerPoint.Application application = null;
        PowerPoint.Presentation presentation = null;
        PowerPoint.SlideShowWindow sw = null;
        Excel.Application excel = null;
        Word.Application word = null;

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr FindWindow(string className, string windowtext);
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        /// <summary>
        /// Shows the bitmap stretched in picClone, then reruns resize_control so it matches
        /// PnlSlide again.
        /// </summary>
        public Bitmap getCapture
        {
            set
            {
                picClone.Image = value;
                resize_control();
            }
        }

        /// <summary>
        /// Goes through pageload into webLive. An http address is navigated to, while an empty
        /// address or about:blank does nothing. Any other text loads the course frame page and
        /// ignores the value.
        /// </summary>
        public string VideoLoad
        {
            set
            {
                pageload(webLive, value);
            }
        }
        /// <summary>
        /// Reloads the panes and title for the given id but leaves IdSession unchanged, so btnReset
        /// still returns to the constructor's session.
        /// </summary>
        public int Session
        {
            set
            {
                loadSession(value);
            }
        }

        public frmWall2(int corso)
        {
            InitializeComponent();
            IdCorso = corso;
            gcorso = corso;

            CMDANC c = new CMDANC();
            c.Load(corso);
            // A TipoStato of 10 is the activated course state, the same value set at the
            // activation prompt below.
            if (c.TipoStato == 10)
            {
                // This query differs from the one for sessioni only by 1 instead of 0 in the
                // thirteenth argument. The 1 form is also the gate checked after both prompts.
                if (CMDCommon.ACSGet(-1, corso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1).Rows.Count == 0)
                {
                    if (MessageBox.Show("Vuoi attivare una sessione ?", "Attivazione Sessione", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        DataTable sessioni = CMDCommon.ACSGet(-1, corso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 0, -1);
                        // Row 0 of the unfiltered session list is the one put on air; with no
                        // session at all for the course, nothing is put on air.
                        if (sessioni.Rows.Count > 0)
                        {
                            CMDACS cACS = new CMDACS();
                            cACS.Load(Convert.ToInt32(sessioni.Rows[0]["Id"]));
                            cACS.IsOnAir = 1;
                            cACS.Save();
                        }
                    }
                }
            }
            else
            {
                // Answering yes only changes the course state and puts no session on air. The gate
                // below can therefore still fail and cancel.
                if (MessageBox.Show("Vuoi attivare il corso ?", "Attivazione Corso", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    c.TipoStato = 10;
                    c.Save();
                }
            }
            // Uses c.Id, so the check sees any session saved above. With no rows the form's Result
            // becomes RESULT_CANCEL and Close is called.
            if (CMDCommon.ACSGet(-1, c.Id, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1).Rows.Count == 0)
            {
                MessageBox.Show("Attenzione per aprire il Wall è necessario individuare la sessione Attiva, ripetere l'operazione");
                this.Result = TCS.Desk.Code.Enums.CMDGUIFormResult.RESULT_CANCEL;
                this.Close();
            }
            else
            {
                // Runs the filtered query again and takes Id from its first row. btnReset reloads
                // that id.
                IdSession = Convert.ToInt32(CMDCommon.ACSGet(-1, corso, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1).Rows[0]["Id"]);
                loadSession(IdSession);
                this.Result = TCS.Desk.Code.Enums.CMDGUIFormResult.RESULT_OK;
            }

            // Both branches end with the course Titolo as the window caption.
            this.Text = c.Titolo;
        }
        /// <summary>
        /// Both controls are sized from PnlSlide, with any exception ignored. With the designer
        /// size of 709x432, webLive becomes 699x427 and picClone 709x432.
        /// </summary>
        private void resize_control()
        {
            try
            {
                webLive.Height = PnlSlide.Height - 5;
                webLive.Width = PnlSlide.Width - 10;
                picClone.Height = PnlSlide.Height;
                picClone.Width = PnlSlide.Width; ;
            }
            catch
            {
            }
        }

        private void frmWall_Load(object sender, EventArgs e)
        {
            this.TopMost = false;
        }
        /// <summary>
        /// Maps the major version of the installed browser control to a value: 11 or higher gives
        /// 11001, 10 gives 10001, 9 gives 9999, 8 gives 8888 and anything else 7000. It writes that
        /// value under this process's exe name in each emulation key that already exists.
        /// </summary>
        private void webbrosew_set()
        {
            int browserVersion = 0;
            int setValue;
            // A temporary control is created only to read Version; the using block disposes it at
            // once.
            using (var ieControl = new System.Windows.Forms.WebBrowser())
                browserVersion = ieControl.Version.Major;
            if (browserVersion >= 11)
                setValue = 11001;
            else if (browserVersion == 10)
                setValue = 10001;
            else if (browserVersion == 9)
                setValue = 9999;
            else if (browserVersion == 8)
                setValue = 8888;
            else
                setValue = 7000;

            RegistryKey Key;

            // For 64 bit machine
            try
            {
                // Any exception here is swallowed, so the next key is still tried.
                Key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\\\Wow6432Node\\\\Microsoft\\\\Internet Explorer\\\\MAIN\\\\FeatureControl\\\\FEATURE_BROWSER_EMULATION", true);

                if (Key != null)
                    Key.SetValue(Process.GetCurrentProcess().ProcessName + ".exe", setValue, RegistryValueKind.DWord);
            }
            catch { }
            //For 32 bit machine

            try
            {
                Key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\\\Microsoft\\\\Internet Explorer\\\\Main\\\\FeatureControl\\\\FEATURE_BROWSER_EMULATION", true);

                if (Key != null)
                    Key.SetValue(Process.GetCurrentProcess().ProcessName + ".exe", setValue, RegistryValueKind.DWord);
            }
            catch { }

            // Unlike the machine-wide keys above, this one is not wrapped in try, and Close runs
            // only when the key exists.
            Key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION", true);


            if (Key != null)
                Key.SetValue(Process.GetCurrentProcess().ProcessName + ".exe", setValue, RegistryValueKind.DWord);

            if (Key != null)
                Key.Close();

        }



        /// <summary>
        /// Returns true only when a navigation to an http or https address has started. Null, empty
        /// or about:blank returns false and leaves the control as it is. Every other address is
        /// replaced by an HTML page that frames the course's LinkEsternoCorso, and that path also
        /// returns false.
        /// </summary>
        public bool pageload(html.WebBrowser webToNavigate, string address)
        {

            if (String.IsNullOrEmpty(address))
                return false;
            if (address.Equals("about:blank"))
                return false;
            // The lowercase prefix test also matches https and mixed-case schemes.
            if (address.ToLower().StartsWith("http"))
            {
                webToNavigate.ScriptErrorsSuppressed = true;
                webToNavigate.Navigate(new Uri(address));
                return true;
            }
            try
            {
                CMDANC c = new CMDANC();
                c.Load(gcorso);

                string fullhtml = "<html><body>";
                fullhtml += "<iframe src='" + c.LinkEsternoCorso + "' width='100%' height='100%' frameborder='0' scrolling='no' allowfullscreen webkitallowfullscreen mozallowfullscreen oallowfullscreen msallowfullscreen></iframe>";
                fullhtml += "</body> <html>";


                webToNavigate.DocumentText = fullhtml;

                return false;
            }
            catch (UriFormatException)
            {
                return false;
            }

        }

        /// <summary>
        /// Together with SplitterMoved, this keeps the picture and live pane matched to PnlSlide
        /// when the form or splitter changes.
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
        /// The course links decide what the panes show. An empty LinkEsternoCorso blanks webLive. A
        /// non-empty LinkEsternoSlide first opens a fixed login page, and
        /// webSlido_DocumentCompleted later switches to the course's slide link. If no session row
        /// matches idSession, Rows[0] throws before the title is set.
        /// </summary>
        private void loadSession(int idSession)
        {
            //Recupero dati sessione
            DataTable sessione = CMDCommon.ACSGet(idSession, 0, "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, -1, -1, "", "", -1, 1, -1);

            CMDANC c = new CMDANC();
            c.Load(IdCorso);

            if (c.LinkEsternoCorso.Length > 0)
            {
                pageload(webLive, c.LinkEsternoCorso);
            }
            else
            {
                webLive.Navigate(new Uri("about:blank"));

            }

            if (c.LinkEsternoSlide.Length > 0)
            {
                webSlido.ScriptErrorsSuppressed = true;
                pageload(webSlido, "https://admin2.sli.do/login");

            }
            else
            {
                webSlido.Navigate(new Uri("about:blank"));

            }
            LBLSessionTitle.Text = sessione.Rows[0]["Descrizione"].ToString();
            this.TopMost = false;
        }

        /// <summary>
        /// Acts only when the pane's Url exactly equals the fixed events address. It then reloads
        /// the course and navigates to LinkEsternoSlide with its app host prefix replaced by the
        /// wall host prefix and every "/ask" removed. Any other completed page is left alone.
        /// </summary>
        private void webSlido_DocumentCompleted(object sender, html.WebBrowserDocumentCompletedEventArgs e)
        {
            if (webSlido.Url == new System.Uri("https://admin2.sli.do/events"))
            {
                CMDANC c = new CMDANC();
                c.Load(IdCorso);
                pageload(webSlido, c.LinkEsternoSlide.Replace("https://app.sli.do/", "https://wall2.sli.do/").Replace("/ask", ""));
            }
            else
            {

            
            }
        }



        /// <summary>
        /// Reloads the live pane only when the course is in state 10 and has a link; otherwise the
        /// click does nothing.
        /// </summary>
        private void BtnResetVideo_Click(object sender, EventArgs e)
        {
            CMDANC c = new CMDANC();
            c.Load(IdCorso);
            if (c.TipoStato == 10)
            {
                if (c.LinkEsternoCorso.Length > 0)
                {
                    pageload(webLive, c.LinkEsternoCorso);
                }
            }
            
        }


        private void BtnStartTime_Click(object sender, EventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// IdSession stays 0 when no session passed the constructor's gate, and then the reset does
        /// nothing.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (IdSession > 0) loadSession(IdSession);
        }
    }
}
