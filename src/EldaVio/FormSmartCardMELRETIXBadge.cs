/*
 * Builds an on-screen card for one user record, showing name, birth data, tax code, a Code 39
 * barcode and register numbers beside a webcam preview or a stored photo, and prints pnlMain or
 * saves it as TIFF. A FormStateMachine holds whether the front or one of four back layouts is
 * shown. Each state change runs formStatusMachine_StatusChanged, which reapplies the checkbox
 * rules, toggles buttons and moves the register panels. base.OnLoad raises Load first, so
 * FormSmartCard_Load opens the camera before the state and labels are set. Frames come on the
 * capture thread and reach wcpCam through BeginInvoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TCS.Desk.Code.Helpers;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code;
using PDTLibrary.Model;
using AForge;
using AForge.Video;
using AForge.Video.DirectShow;




namespace EldaVio
{
    /// <summary>
    /// Form di stampa della smartCard
    /// </summary>
    public partial class FormSmartCardMELRETIXBadge : Form
    {
        #region Variabili Private

        /// <summary>
        /// One front value plus one back layout per user category; btnShowBack_Click picks the back
        /// value from the user's flags.
        /// </summary>
        private enum FormSmartCardStatusEnum
        {
            ShowingFront,
            ShowingBack_Medico,
            ShowingBack_Odontoiatra,
            ShowingBack_MedicoOdontoiatra,
            ShowingBack_Esterno
        }

        /// <summary>
        /// Set while OnLoad primes the checkboxes so their CheckedChanged handlers return at once;
        /// ckbShowDetail_CheckedChanged reads formStatusMachine, which does not exist yet at that
        /// point.
        /// </summary>
        private bool isInternalChange = false;

        private CMDGUIFormMode m_FormMode;
        private CMDGUIFormResult m_Result;
        private CMDDATUserCard m_UserCard;
        /// <summary>
        /// Photo bytes fetched from the server once and then reused; null means not fetched yet or
        /// the fetch returned nothing, and ckbShowPhoto_CheckedChanged tries again while it stays
        /// null.
        /// </summary>
        private byte[] m_UserCard_Photo;

        private FormStateMachine<FormSmartCardStatusEnum> formStatusMachine;
        private Bitmap printingBitmap;

        /// <summary>
        /// With a culture whose date separator is '/', 29 August 1956 becomes "29/08/1956".
        /// </summary>
        private string dataFormat = "dd/MM/yyyy";
        #endregion

        #region Proprietà Pubbliche

        public CMDGUIFormResult Result
        {
            get { return m_Result; }
        }

        #endregion

        #region Costruttore
        /// <summary>
        /// Index into cam.VideoCapabilities found by the 640-width search, shared by
        /// FormSmartCard_Load and startWebcam.
        /// </summary>
        private int IndexResolution;
        /// <summary>
        /// Filled in FormSmartCard_Load in the same order as webcams and cmbWebCam, so a list index
        /// selects a device moniker here.
        /// </summary>
        AForge.Video.DirectShow.FilterInfoCollection WebCam;
        AForge.Video.DirectShow.VideoCaptureDevice cam;
        /// <summary>
        /// Built in code and never added to the form; its SelectedIndex is the device that
        /// startWebcam opens and btnChangeWeb_Click moves.
        /// </summary>
        private ListBox webcams;
        /// <summary>
        /// Set to tick every 5000 ms in FormSmartCard_Load; buttonCancel_Click stops it.
        /// </summary>
        private Timer t = new Timer();
        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="userCard"></param>
        /// <param name="formMode"></param>
        public FormSmartCardMELRETIXBadge(CMDDATUserCard userCard, CMDGUIFormMode formMode, int id)
        {
            // Only stores the inputs and sets Result to Abort; labels are filled later, in OnLoad
            // through DataToControls.
            this.InitializeComponent();
            m_FormMode = formMode;
            m_Result = CMDGUIFormResult.Abort;
            m_UserCard = userCard;
        }

        #endregion

        #region Metodi Protetti
        protected override void OnLoad(EventArgs e)
        {
            // Raises Load, so FormSmartCard_Load enumerates and starts the camera before any step
            // below.
            base.OnLoad(e);

            isInternalChange = true;

            this.ckbShowBack.Checked = true;
            this.ckbShowDetail.Checked = true;
            this.ckbShowPhoto.Checked = true;
            // The stored-photo option is shown, enabled and checked only when the record names a
            // photo; the change to Checked reaches ckbShowPhoto_CheckedChanged, which the guard
            // turns into a no-op.
            this.ckbUseDbPhoto.Checked = this.ckbUseDbPhoto.Enabled = this.ckbUseDbPhoto.Visible = !String.IsNullOrEmpty(m_UserCard.Photo);

            // Transparent panels paint their parent's background behind the card text.
            this.pnlDetails.BackColor = this.pnlDati.BackColor = this.pnlAlboMedico.BackColor = this.pnlAlboOdontoiatra.BackColor = Color.Transparent;

            this.formStatusMachine = new FormStateMachine<FormSmartCardStatusEnum>(FormSmartCardStatusEnum.ShowingFront);
            // Picks the back layout while the handler is not yet attached, so no StatusChanged
            // work runs for this first change.
            this.btnShowBack_Click(null, EventArgs.Empty);
            this.formStatusMachine.StatusChanged += new ChangedStatusEventHandler<FormSmartCardStatusEnum>(formStatusMachine_StatusChanged);
            isInternalChange = false;

            this.formStatusMachine.SetFormState(false);

            this.DataToControls();
        }
        #endregion

        #region Eventi Dei Controlli
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // Prints only pnlMain, so the button strip in panel1 is not part of the output;
            // btnSave_Click does the same for the TIFF.
            TCS.Desk.Code.IO.Export.Print(this.pnlMain, 1.0, true, true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            TCS.Desk.Code.IO.Export.SaveImage(this.pnlMain, System.Drawing.Imaging.ImageFormat.Tiff);
        }

        private void btnShowFront_Click(object sender, EventArgs e)
        {
            formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingFront;
        }

        private void btnShsowFront_Click(object sender, EventArgs e)
        {
            this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingFront;
        }

        /// <summary>
        /// The combined flag is tested before IsMedico and IsOdontoiatra so it wins when several
        /// are set; a user with none gets ShowingBack_Esterno.
        /// </summary>
        private void btnShowBack_Click(object sender, EventArgs e)
        {
            if (m_UserCard.IsMedicoOdontoiatra)
                this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingBack_MedicoOdontoiatra;
            else if (m_UserCard.IsMedico)
                this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingBack_Medico;
            else if (m_UserCard.IsOdontoiatra)
                this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingBack_Odontoiatra;
            else
                this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingBack_Esterno;
        }

        /// <summary>
        /// Runs on every state change: it first reapplies the checkbox rules for the new state,
        /// then sets which controls can be used, stops the camera on the front and lays out the
        /// back panels.
        /// </summary>
        private void formStatusMachine_StatusChanged(FormStateMachine<FormSmartCardStatusEnum> sender, StatusEventArgs<FormSmartCardStatusEnum> e)
        {
            this.ckbShowDetail_CheckedChanged(null, EventArgs.Empty);
            this.ckbShowPhoto_CheckedChanged(null, EventArgs.Empty);
            this.ckbShowBack_CheckedChanged(null, EventArgs.Empty);

            // On the front the card options are locked; on any back they are enabled, with
            // ckbUseDbPhoto enabled only if OnLoad made it visible.
            if (sender.FormState == FormSmartCardStatusEnum.ShowingFront)
            {
                this.btnShowFront.Enabled = false;
                this.btnShowBack.Enabled = true;
                this.ckbShowBack.Enabled = this.ckbShowDetail.Enabled = this.ckbShowPhoto.Enabled = false;
                this.ckbUseDbPhoto.Enabled = false;
            }
            else
            {
                this.btnShowFront.Enabled = true;
                this.btnShowBack.Enabled = false;
                this.ckbShowBack.Enabled = this.ckbShowDetail.Enabled = this.ckbShowPhoto.Enabled = true;
                this.ckbUseDbPhoto.Enabled = this.ckbUseDbPhoto.Visible;
            }

            if (sender.FormState == FormSmartCardStatusEnum.ShowingFront)
            {
                // Any exception here, such as from a null cam when no device was opened, is
                // swallowed, and wcpCam then keeps its visibility.
                try
                {
                    cam.Stop();
                    wcpCam.Visible = false;
                }
                catch { }
            }
            else
            {
                this.ckbShowPhoto_CheckedChanged(null, EventArgs.Empty);
            }


            // With both registers pnlDati sits at Y 0 and the register panels at 199 and 289, 90
            // apart; with one or none pnlDati moves down to 50 and both register panels share 249,
            // where at most one is visible. ShowingFront has no case, so positions stay as the
            // last back state left them while pnlDetails is hidden.
            switch (sender.FormState)
            {
                case FormSmartCardStatusEnum.ShowingBack_MedicoOdontoiatra:
                    this.pnlAlboMedico.Visible = true;
                    this.pnlAlboOdontoiatra.Visible = true;
                    this.pnlDati.Location = new Point(64, 0);
                    this.pnlAlboMedico.Location = new Point(64, 199);
                    this.pnlAlboOdontoiatra.Location = new Point(64, 289);
                    break;
                case FormSmartCardStatusEnum.ShowingBack_Medico:
                    this.pnlAlboMedico.Visible = true;
                    this.pnlAlboOdontoiatra.Visible = false;
                    this.pnlDati.Location = new Point(64, 50);
                    this.pnlAlboMedico.Location = new Point(64, 249);
                    this.pnlAlboOdontoiatra.Location = new Point(64, 249);
                    break;
                case FormSmartCardStatusEnum.ShowingBack_Odontoiatra:
                    this.pnlAlboMedico.Visible = false;
                    this.pnlAlboOdontoiatra.Visible = true;
                    this.pnlDati.Location = new Point(64, 50);
                    this.pnlAlboMedico.Location = new Point(64, 249);
                    this.pnlAlboOdontoiatra.Location = new Point(64, 249);
                    break;
                case FormSmartCardStatusEnum.ShowingBack_Esterno:
                    this.pnlAlboMedico.Visible = false;
                    this.pnlAlboOdontoiatra.Visible = false;
                    this.pnlDati.Location = new Point(64, 50);
                    this.pnlAlboMedico.Location = new Point(64, 249);
                    this.pnlAlboOdontoiatra.Location = new Point(64, 249);
                    break;
            }
        }

        /// <summary>
        /// Stops capture and the timer before Close; OnClosing then runs its own stop sequence on
        /// the same cam.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (cam != null)
                cam.Stop();
            t.Stop();
            WebCam = null;
            this.Close();
        }

        private void ckbShowBack_CheckedChanged(object sender, EventArgs e)
        {
            if (isInternalChange)
                return;
        }

        /// <summary>
        /// Handles both ckbShowPhoto and ckbUseDbPhoto, since the designer wires both here, and is
        /// also called from StatusChanged. When the photo is off or a stored photo is in use, a
        /// running camera is stopped, and the preview is hidden only when the photo is off.
        /// </summary>
        private void ckbShowPhoto_CheckedChanged(object sender, EventArgs e)
        {
            if (isInternalChange)
                return;
            // Example: photo on with ckbUseDbPhoto enabled and checked takes the else branch, so
            // the camera stops and no new frame is set over the stored photo.
            if (ckbShowPhoto.Checked && (!ckbUseDbPhoto.Enabled || !ckbUseDbPhoto.Checked))
            {
            }
            else
            {
                //spegni la webcam se l'opzione visualiza foto  mandata
                if (!ckbShowPhoto.Checked)
                    wcpCam.Visible = false;
                //se è attiva e non visualizzo foto spegnila
                if (cam != null && cam.IsRunning)
                    cam.Stop();


            }

            // Tested even when ckbShowPhoto is off, so the stored photo loads whenever
            // ckbUseDbPhoto is checked.
            if (ckbUseDbPhoto.Checked)
            {
                if (m_UserCard_Photo == null)
                {
                    using (PDTLibrary.Data.SecureWS ws = new PDTLibrary.Data.SecureWS())
                    {
                        // The server path is the smart-card folder reported by the service plus
                        // the file name held in the record.
                        string path = PDTLibrary.Model.CMDCommon.GetPath_SmartCard(ws) + m_UserCard.Photo;
                        m_UserCard_Photo = ws.UTLGetByteFromServer(path);
                    }
                }//end if

                // Image is cleared because every camera frame is set as Image and would cover the
                // background photo. If nothing came back, unchecking re-enters this handler with
                // Checked false, which skips this block.
                if (m_UserCard_Photo != null)
                {
                    wcpCam.Image = null;
                    wcpCam.BackgroundImageLayout = ImageLayout.Zoom;
                    wcpCam.BackgroundImage = TCS.Lib.Utils.EncodingUtils.GetImageFromBytes(m_UserCard_Photo);
                }
                else
                    ckbUseDbPhoto.Checked = false;
            }//end if
        }

        private void ckbShowDetail_CheckedChanged(object sender, EventArgs e)
        {
            if (isInternalChange)
                return;

            // Details show only on a back state and only while the box is checked.
            pnlDetails.Visible = (formStatusMachine.FormState != FormSmartCardStatusEnum.ShowingFront) && ckbShowDetail.Checked;
        }


        #endregion

        #region metodi di utilità
        /// <summary>
        /// Toggles the preview: a running camera is stopped and a stopped one is reopened on the
        /// device selected in webcams; nothing happens until a device has been opened.
        /// </summary>
        private void wcpCam_Click(object sender, EventArgs e)
        {


            if (cam == null)
                return;

            if (cam.IsRunning)
                cam.Stop();
            else
                startWebcam();
        }
        private void startWebcam()
        {
            try
            {
                // The selected device is reopened with a resolution index computed for it; any
                // failure is logged and leaves the preview off.
                cam.Stop();
                cam.NewFrame -= new NewFrameEventHandler(cam_newFrame);
                // The old handler is detached first so the replaced device no longer calls
                // cam_newFrame; the new device comes from webcams.SelectedIndex.
                cam = new VideoCaptureDevice(WebCam[webcams.SelectedIndex].MonikerString);

                IndexResolution = 0;
                // The last index whose width is 640 is kept, checking all but the final
                // capability; widths 320, 640, 640, 1280 give 2, and with no match it stays 0.
                for (int x = 0; (x < cam.VideoCapabilities.Length - 1); x++)
                {
                    if (cam.VideoCapabilities[x].FrameSize.Width == 640)
                        IndexResolution = x;
                }
                // With no capabilities, index 0 throws and the catch logs it.
                cam.VideoResolution = cam.VideoCapabilities[IndexResolution];
                cam.NewFrame += new NewFrameEventHandler(cam_newFrame);
                cam.Start();
            }
            catch (Exception ex)
            {
                TCS.Desk.Code.Utils.LogUtils.Instance.ReportError(ex);
            }
        }
        private string getNatoNata(string codFiscal)
        {
            DateTime dNas;
            String codComune;
            Boolean isMaschio;
            // Returns "nata" only when the tax code is valid and is a woman's; anything else falls
            // back to "nato".
            return (TCS.Lib.Data.Validation.CodiceFiscale.GetInfos(codFiscal, out dNas, out codComune, out isMaschio) && !isMaschio ? "nata" : "nato");

        }
        private void DataToControls()
        {
            try
            {
                // A null Cognome or Nome throws here, and the catch logs it, leaving every label
                // below at its designer text.
                this.lblNominativo.Text = TCS.Lib.Data.Formatting.UserContact.ToFullName(m_UserCard.Cognome.Trim(), m_UserCard.Nome.Trim());

                // Names over 25 characters drop from the designer's 32.3 pt to 30 pt bold to fit
                // the 645-px label.
                if (lblNominativo.Text.Length > 25) this.lblNominativo.Font = new Font(lblNominativo.Font.FontFamily, 30.0f, FontStyle.Bold);

                // A woman born in Salerno (SA) gets "nata a Salerno (SA)".
                this.lblLuogoNascita.Text = getNatoNata(m_UserCard.CodiceFiscale) + " a " + m_UserCard.LuogoNascita + " (" + m_UserCard.ProvinciaNascita + ")";
                this.lblDataNascita.Text = "il " + m_UserCard.DataNascita.ToString(dataFormat);
                this.lblCodiceFiscale.Text = "CF: " + m_UserCard.CodiceFiscale.ToUpper();

                if (m_UserCard.IsMedico)
                {
                    // Only the last five characters of the register number are shown, e.g.
                    // "0009045" -> "09045"; a shorter value is shown whole.
                    this.lblNumeroMedico.Text = "Albo Medici N. " + m_UserCard.NumeroIscrizioneMedico.Substring(Math.Max(0, m_UserCard.NumeroIscrizioneMedico.Length - 5));
                    // The second register line shows the CAT code, replacing the designer's date
                    // text.
                    this.lblDataIscrizioneAlboMedico.Text = "Provincia : " + m_UserCard.CATCode;
                }

                if (m_UserCard.IsOdontoiatra)
                {
                    this.lblNumeroOdontoiatra.Text = "Albo Odontoiatri N. " + m_UserCard.NumeroIscrizioneOdontoiatra.Substring(Math.Max(0, m_UserCard.NumeroIscrizioneOdontoiatra.Length - 5));
                    this.lblDataIscrizioneAlboOdontoiatra.Text = "Provincia : " + m_UserCard.CATCode;
                }
                this.txtCATCode.Text = "CAT " + m_UserCard.CATCode;

                this.label1.Visible = false;
                barCode.SizeMode = PictureBoxSizeMode.Normal;
                // SizeMode Normal draws the bitmap unscaled from the top-left, so one wider than
                // the 715-px box would be cut off; the check below warns the user of that.
                barCode.Image = TCS.Lib.Data.Coding.BarCode39.EncodeToBitmap(m_UserCard.CodiceFiscale, 72, false, string.Empty);
                if (barCode.Width < barCode.Image.Width)
                    MessageBox.Show("Il codice a barre generato risulta troppo grande!" + Environment.NewLine + "Contattare il fornitore del programma.", "Attenzione!");
            }
            catch (Exception ex)
            {
                TCS.Desk.Code.Utils.LogUtils.Instance.ReportError(ex);
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Asks the capture thread to stop and polls IsRunning up to 30 times at 100 ms, about
            // 3 s at most, before forcing Stop. The handler is then detached and cam cleared so no
            // frame reaches the closing form.
            if (cam != null)
            {
                cam.SignalToStop();
                for (int i = 0; i < 30; i++)
                {
                    if (!cam.IsRunning)
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(100);
                }

                if (cam.IsRunning)
                {
                    cam.Stop();
                }
                cam.Stop();
                cam.SignalToStop();
                cam.WaitForStop();
                cam.NewFrame -= new NewFrameEventHandler(cam_newFrame);
                cam = null;
            }

            base.OnClosing(e);
        }

        private void lblLuogoNascita_Click(object sender, EventArgs e)
        {

        }

        private void FormSmartCard_Load(object sender, EventArgs e)
        {
            // Frames arrive on the capture thread and are handed to the UI thread before being
            // shown; this turns off the cross-thread check.
            Control.CheckForIllegalCrossThreadCalls = false;
            t.Interval = 5000;
            t.Tick += new EventHandler(timer_Tick);

            // This order fixes the indexes shared by WebCam, webcams and cmbWebCam.
            WebCam = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            webcams = new ListBox();
            try
            {

                foreach (FilterInfo VideoCaptureDevice in WebCam)
                {
                    webcams.Items.Add(VideoCaptureDevice.Name);
                    cmbWebCam.Items.Add(VideoCaptureDevice.Name);
                }
                // Selects the last device found. With none, both indexes become -1, WebCam[-1] and
                // then WebCam[-2] throw, and the outer catch leaves cam null, so the form runs
                // without a preview.
                webcams.SelectedIndex = webcams.Items.Count - 1;
                cmbWebCam.SelectedIndex = webcams.Items.Count - 1;

                try
                {

                    // If the last device cannot be opened, the one before it is tried once.
                    cam = new VideoCaptureDevice(WebCam[webcams.SelectedIndex].MonikerString);
                }
                catch
                {
                    cam = new VideoCaptureDevice(WebCam[webcams.SelectedIndex - 1].MonikerString);
                }
                for (int x = 0; (x < cam.VideoCapabilities.Length - 1); x++)
                {
                    System.Drawing.Size size = cam.VideoCapabilities[x].FrameSize;
                    if (size.Width == 640)
                        IndexResolution = x;
                }
                cam.VideoResolution = cam.VideoCapabilities[IndexResolution];
                cam.NewFrame += new NewFrameEventHandler(cam_newFrame);
                cam.Start();
                // Called right after Start, so it finds the camera running and stops it; the
                // preview stays off until wcpCam is clicked.
                this.wcpCam_Click(null, EventArgs.Empty);
            }
            catch
            {
            }


        }

        void cam_newFrame(object sender, NewFrameEventArgs eventsArgs)
        {

            // Cloned on the capture thread so the UI thread gets a bitmap of its own that outlives
            // this event.
            Bitmap imageReference = (Bitmap)eventsArgs.Frame.Clone();
            // A frame that comes while the form has no window (not yet, or no more) is dropped.
            try
            {
                wcpCam.BeginInvoke(new MethodInvoker(delegate
                {
                    // Runs on the UI thread; the previous frame is disposed only after it is
                    // replaced, so each clone is freed once a newer one is shown.
                    System.Drawing.Image oldImage = wcpCam.Image;
                    wcpCam.Image = imageReference;
                    if (oldImage != null)
                        oldImage.Dispose();
                }));
            }
            catch (InvalidOperationException)
            {
                imageReference.Dispose();
            }

        }
        private void timer_Tick(object sender, EventArgs e)
        {


            // Pumps pending window messages on each tick.
            Application.DoEvents();
        }

        private void btnChangeWeb_Click(object sender, EventArgs e)
        {
            try
            {
                // Steps forward and bounces back from the last entry: with 3 devices the index
                // goes 0→1→2→1→2. With one device, the step to -1 is reset to 0. Only the index
                // moves; the next startWebcam opens the new device.
                if (webcams.Items.Count - 1 > webcams.SelectedIndex)
                    webcams.SelectedIndex += 1;
                else
                    webcams.SelectedIndex -= 1;
                if (webcams.SelectedIndex < 0)
                    webcams.SelectedIndex = 0;

            }
            catch
            {
                webcams.SelectedIndex = 0;
            }
        }
        #endregion
        #region Gestione Risorse
        /// <summary>
        /// cam is only dropped here, not stopped; stopping is left to OnClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                cam = null;
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
