/*
 * Shows a user's smart card on screen, prints it, and records the printed card through the data
 * layer. A small state machine switches between the front, which shows only the webcam image, and
 * one of three back layouts chosen from the card's medical and dental register flags. The photo
 * comes either from the live webcam or from a stored photo fetched once from the server and
 * cached. After a confirmed print, the new webcam photo is saved if one was used, the card is
 * marked printed, and, when the back was shown, a JPEG snapshot of the whole card panel is saved
 * as a further attachment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

using TCS.Lib.Data.Coding;
using TCS.Lib.Data.Validation;
using TCS.Lib.Data.Formatting;
using TCS.Lib.Utils;

using TCS.Desk;
using TCS.Desk.Code.IO;
using TCS.Desk.Code.Utils;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Helpers;
using TCS.Desk.Media;

using PDTLibrary.Data;
using PDTLibrary.Model;
using PDTLibrary.Model.Types;

namespace EldaVio
{
    public partial class FormSmartCard : Form
    {
        #region Variables
        /// <summary>
        /// Each value is a display mode; btnShowBack_Click picks one of the three back variants
        /// from the card's IsMedicoOdontoiatra and IsMedico flags.
        /// </summary>
        private enum FormSmartCardStatusEnum
        {
            ShowingFront,
            ShowingBack_Medico,
            ShowingBack_Odontoiatra,
            ShowingBack_MedicoOdontoiatra
        }

        /// <summary>
        /// While true, the photo and detail checkbox handlers return at once, so OnLoad can set
        /// several checkboxes without each change restarting the webcam or fetching photos.
        /// </summary>
        private bool isInternalChange = false;

        private CMDGUIFormMode m_FormMode;
        private CMDGUIFormResult m_Result;

        private CMDDATUserCard m_UserCard;
        /// <summary>
        /// Cached bytes of the stored photo; null means they have not been fetched yet, or a new
        /// photo was just saved, so the next use fetches them again.
        /// </summary>
        private byte[] m_UserCard_Photo;

        private String dataFormat = "dd/MM/yyyy";

        private FormStateMachine<FormSmartCardStatusEnum> formStatusMachine;

        private Bitmap printingBitmap;
        private WebCam webcam;
        #endregion

        public CMDGUIFormResult Result
        {
            get { return m_Result; }
        }

        #region Constructor
        public FormSmartCard(CMDDATUserCard userCard, CMDGUIFormMode formMode, int id)
        {
            InitializeComponent();

            // The webcam is bound to wcpCam and started here, before OnLoad runs; the click
            // handler starts capture unless webcam already reports it is recording.
            webcam = new WebCam();
            webcam.InitializeWebCam(ref this.wcpCam);
            wcpCam_Click(null, EventArgs.Empty);

            m_FormMode = formMode;
            m_Result = CMDGUIFormResult.NoResult;

            m_UserCard = userCard;
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            isInternalChange = true;

            // These run while isInternalChange is true, so the handlers wired to these checkboxes
            // return early.
            ckbShowBack.Checked = ckbShowDetail.Checked = ckbShowPhoto.Checked = true;
            // The stored photo option is shown, enabled and preselected only when the card has a
            // non-empty Photo name.
            ckbUseDbPhoto.Enabled = ckbUseDbPhoto.Visible = ckbUseDbPhoto.Checked = !string.IsNullOrEmpty(m_UserCard.Photo);
            pnlDetails.BackColor = pnlDati.BackColor = pnlAlboMedico.BackColor = pnlAlboOdontoiatra.BackColor = Color.Transparent;

            this.formStatusMachine = new FormStateMachine<FormSmartCardStatusEnum>(FormSmartCardStatusEnum.ShowingFront);
            // Moves the machine to the back variant for this card before the StatusChanged handler
            // is attached, so this first change does not reach formStatusMachine_StatusChanged
            // through that subscription.
            btnShowBack_Click(null, EventArgs.Empty);

            this.formStatusMachine.StatusChanged += new ChangedStatusEventHandler<FormSmartCardStatusEnum>(formStatusMachine_StatusChanged);

            isInternalChange = false;

            this.formStatusMachine.SetFormState(false);

            DataToControls();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // The printed image is pnlMain as currently laid out, so the active state and
            // checkboxes decide what is printed.
            TCS.Desk.Code.IO.Export.Print(this.pnlMain, 1, true, true);
            if (MessageBox.Show("La stampa è stata eseguita corretamente?", "Stampa", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (SecureWS w = new SecureWS())
                {
                    bool done = true;
                    // btnShowFront is enabled only in back states, so a webcam photo is saved only
                    // when the back was printed with the live photo rather than the stored one.
                    if ((btnShowFront.Enabled) && (ckbShowPhoto.Checked) && (!ckbUseDbPhoto.Checked))
                    {
                        CMDATTAttachment photoAttachment = new CMDATTAttachment(CMDDATTipoAllegati.CMDAllegati_Tipo12, string.Empty, string.Empty, CMDDATReferenceAllegato.CMDAllegati_Rif8, ((TCS.Data.Model.CMDBaseId)(this.m_UserCard)).Id.ToString());
                        photoAttachment.Attachment = this.wcpCam.Image.GetBytesFromImage(ImageFormat.Jpeg);
                        photoAttachment.FileName = this.m_UserCard.CodiceFiscale + ".jpg";
                        done = photoAttachment.Save();
                        if (done)
                        {
                            // Clearing the cache makes the next stored photo load fetch the file
                            // saved here, found by this new Photo name.
                            m_UserCard.Photo = photoAttachment.FileName;
                            m_UserCard.HasPhoto = true;
                            m_UserCard_Photo = null;
                        }
                    }

                    if (done)
                    {
                        // Runs only when the photo step succeeded or was skipped, so a failed
                        // photo save leaves the card unmarked and goes to the error report below.
                        m_UserCard.Stato_Enum = CMDENUTipoStatoUserCard.CMDENUTipoStato_Stampata;
                        m_UserCard.DataAttivazione = DateTime.Now;
                        done = m_UserCard.Save();
                    }

                    if (done)
                    {
                        if (this.btnShowFront.Enabled)
                        {
                            MessageBox.Show("Card Utente salvata con successo, Attendere il completamento della virtualizzazione della SMARTCARD...", "Salvataggio", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            Cursor.Current = Cursors.WaitCursor;

                            // Setting these raises the handlers of any checkbox whose value
                            // changes; checking ckbUseDbPhoto stops the webcam and loads the
                            // just-saved photo from the server, so the snapshot below shows the
                            // stored photo and all details.
                            ckbShowDetail.Checked = true;
                            ckbShowPhoto.Checked = true;
                            ckbUseDbPhoto.Checked = true;
                            ckbShowBack.Checked = true;

                            CMDATTAttachment photoAttachment = new CMDATTAttachment(CMDDATTipoAllegati.CMDAllegati_Tipo14, string.Empty, string.Empty, CMDDATReferenceAllegato.CMDAllegati_Rif10, (this.m_UserCard).Id.ToString());
                            // Renders pnlMain at its full size, 1011 by 637 as laid out in the
                            // designer, into a bitmap that is saved as a JPEG attachment named
                            // after the fiscal code.
                            Bitmap tempbmp = new Bitmap(pnlMain.Width, pnlMain.Height);
                            this.pnlMain.DrawToBitmap(tempbmp, new Rectangle(0, 0, pnlMain.Width, pnlMain.Height));
                            photoAttachment.Attachment = tempbmp.GetBytesFromImage(ImageFormat.Jpeg);
                            photoAttachment.FileName = m_UserCard.CodiceFiscale + ".jpg";
                            done = photoAttachment.Save();

                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else
                        LogUtils.Instance.ReportError("La Card Utente non è stata salvata. Si prega di riprovare più tardi!", "Salvataggio");
                }
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            Export.SaveImage(pnlMain, ImageFormat.Tiff);
        }

        #region SetState
        private void btnShowFront_Click(object sender, EventArgs e)
        {
            this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingFront;
        }
        private void btnShsowFront_Click(object sender, EventArgs e)
        {
            this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingFront;
        }
        private void btnShowBack_Click(object sender, EventArgs e)
        {
            // The combined flag is checked first, so a card with both registers gets the two-panel
            // layout even if IsMedico is also true.
            if (this.m_UserCard.IsMedicoOdontoiatra)
                this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingBack_MedicoOdontoiatra;
            else if (this.m_UserCard.IsMedico)
                this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingBack_Medico;
            else
                this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingBack_Odontoiatra;
        }

        /// <summary>Enable and Disable ToolBarButtons based on the current form state</summary>
        private void formStatusMachine_StatusChanged(FormStateMachine<FormSmartCardStatusEnum> sender, StatusEventArgs<FormSmartCardStatusEnum> e)
        {
            // Re-running the checkbox handlers applies the new state: for example, pnlDetails is
            // hidden on the front whatever ckbShowDetail says.
            this.ckbShowDetail_CheckedChanged(null, EventArgs.Empty);
            this.ckbShowPhoto_CheckedChanged(null, EventArgs.Empty);
            this.ckbShowBack_CheckedChanged(null, EventArgs.Empty);

            if (sender.FormState == FormSmartCardStatusEnum.ShowingFront)
            {
                btnShowFront.Enabled = false;
                btnShowBack.Enabled = true;
                ckbShowBack.Enabled = ckbShowDetail.Enabled = ckbShowPhoto.Enabled = false;
                ckbUseDbPhoto.Enabled = false;
            }
            else
            {
                btnShowFront.Enabled = true;
                btnShowBack.Enabled = false;
                ckbShowBack.Enabled = ckbShowDetail.Enabled = ckbShowPhoto.Enabled = true;
                // The stored photo option becomes usable only if OnLoad made it visible, that is,
                // only if the card has a stored photo.
                ckbUseDbPhoto.Enabled = ckbUseDbPhoto.Visible;
            }

            if (sender.FormState == FormSmartCardStatusEnum.ShowingFront)
            {
                webcam.Stop();
                wcpCam.Visible = false;
            }
            else
            {
                ckbShowPhoto_CheckedChanged(null, EventArgs.Empty);
            }

            switch (sender.FormState)
            {
                case FormSmartCardStatusEnum.ShowingBack_MedicoOdontoiatra:
                    pnlAlboMedico.Visible = pnlAlboOdontoiatra.Visible = true;
                    // With both registers the panels stack at y 0, 199 and 289; with one register
                    // pnlDati moves down to y 50 and the single visible panel sits at y 249.
                    pnlDati.Location = new Point(64, 0);
                    pnlAlboMedico.Location = new Point(64, 199);
                    pnlAlboOdontoiatra.Location = new Point(64, 289);
                    break;
                case FormSmartCardStatusEnum.ShowingBack_Medico:
                    pnlAlboMedico.Visible = true;
                    pnlAlboOdontoiatra.Visible = false;
                    pnlDati.Location = new Point(64, 50);
                    pnlAlboMedico.Location = new Point(64, 249);
                    pnlAlboOdontoiatra.Location = new Point(64, 249);
                    break;
                case FormSmartCardStatusEnum.ShowingBack_Odontoiatra:
                    pnlAlboMedico.Visible = false;
                    pnlAlboOdontoiatra.Visible = true;
                    pnlDati.Location = new Point(64, 50);
                    pnlAlboMedico.Location = new Point(64, 249);
                    pnlAlboOdontoiatra.Location = new Point(64, 249);
                    break;
            }
        }
        #endregion

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ckbShowBack_CheckedChanged(object sender, EventArgs e)
        {
            if (isInternalChange) { /*Fatto per non scatenare l'evento */ }
        }
        private void ckbShowPhoto_CheckedChanged(object sender, EventArgs e)
        {
            if (isInternalChange) return;

            // The live webcam is used when the photo is wanted and the stored photo is either
            // unavailable (option disabled) or not chosen.
            if ((ckbShowPhoto.Checked) && ((!ckbUseDbPhoto.Enabled) || (!ckbUseDbPhoto.Checked)))
            {
                wcpCam.Visible = true;
                this.startWebcam();
            }
            else
            {
                // The webcam always stops in this branch, but the picture box is hidden only when
                // the photo itself is unchecked, so a stored photo can still show in it.
                if (!ckbShowPhoto.Checked)
                    wcpCam.Visible = false;
                webcam.Stop();
            }

            if (ckbUseDbPhoto.Checked)
            {
                // The stored photo is fetched from the server at most once until the cache is
                // cleared; its path is the smart card folder plus the card's Photo name.
                if (m_UserCard_Photo == null)
                {
                    using (SecureWS pdtws = new SecureWS())
                    {
                        String photoPath = CMDCommon.GetPath_SmartCard(pdtws) + m_UserCard.Photo;
                        m_UserCard_Photo = pdtws.UTLGetByteFromServer(photoPath);
                    }
                }

                if (m_UserCard_Photo != null)
                {
                    // The Image is cleared because it would be drawn over the BackgroundImage that
                    // holds the stored photo.
                    this.wcpCam.Image = null;
                    this.wcpCam.BackgroundImageLayout = ImageLayout.Zoom;
                    this.wcpCam.BackgroundImage = EncodingUtils.GetImageFromBytes(m_UserCard_Photo);
                }
                else
                    ckbUseDbPhoto.Checked = false;
            }
        }
        private void ckbShowDetail_CheckedChanged(object sender, EventArgs e)
        {
            if (isInternalChange) return;
            // Example: on the front the details panel is hidden even with Dettaglio checked; on
            // any back it follows the checkbox.
            this.pnlDetails.Visible = ((formStatusMachine.FormState != FormSmartCardStatusEnum.ShowingFront) && (ckbShowDetail.Checked));
        }

        private void wcpCam_Click(object sender, EventArgs e)
        {
            if (webcam.IsRecording)
                webcam.Stop();
            else
                startWebcam();
        }
        private void startWebcam()
        {
            // Disabling the form blocks input to its controls while webcam.Start runs, then input
            // is allowed again.
            this.Enabled = false;
            webcam.Start();
            this.Enabled = true;
        }

        private String getNatoNata(String codFiscal)
        {
            DateTime tempBirthdate;
            String ComuneCF;
            Boolean isValid;
            // Returns "nata" only when GetInfos succeeds and its last out value is false; a failed
            // parse or a true flag gives "nato".
            if (!CodiceFiscale.GetInfos(codFiscal, out tempBirthdate, out ComuneCF, out isValid) || isValid)
                return "nato";
            else
                return "nata";
        }

        private void DataToControls()
        {
            try
            {
                this.lblNominativo.Text = UserContact.ToFullName(m_UserCard.Cognome.Trim(), m_UserCard.Nome.Trim());
                // Names longer than 25 characters drop from the designer's 32.3 point font to 30
                // point so they fit the label.
                if (lblNominativo.Text.Length > 25)
                    lblNominativo.Font = new Font(lblNominativo.Font.FontFamily, 30, FontStyle.Bold);
                this.lblLuogoNascita.Text = getNatoNata(m_UserCard.CodiceFiscale) + " a " + m_UserCard.LuogoNascita + " (" + m_UserCard.ProvinciaNascita + ")";
                // dataFormat renders dates as day/month/year, for example "il 29/08/1956".
                this.lblDataNascita.Text = "il " + m_UserCard.DataNascita.ToString(dataFormat);
                this.lblCodiceFiscale.Text = "CF: " + m_UserCard.CodiceFiscale.ToUpper();

                // Register labels are filled only for the flags the card has; panels for other
                // registers keep designer text but stay hidden in the back layout chosen from the
                // same flags.
                if (m_UserCard.IsMedico)
                {
                    // Only the last five characters of the register number are shown, so "0009045"
                    // prints as "09045"; a shorter value is shown whole.
                    this.lblNumeroMedico.Text = "Albo Medici N. " + m_UserCard.NumeroIscrizioneMedico.Substring(Math.Max(0, m_UserCard.NumeroIscrizioneMedico.Length - 5));
                    this.lblDataIscrizioneAlboMedico.Text = "dal " + m_UserCard.DataIscrizioneAlboMedico.ToString(dataFormat);
                }

                if (m_UserCard.IsOdontoiatra)
                {
                    this.lblNumeroOdontoiatra.Text = "Albo Odontoiatri N. " + m_UserCard.NumeroIscrizioneOdontoiatra.Substring(Math.Max(0, m_UserCard.NumeroIscrizioneOdontoiatra.Length - 5));
                    this.lblDataIscrizioneAlboOdontoiatra.Text = "dal " + m_UserCard.DataIscrizioneAlboOdontoiatra.ToString(dataFormat);
                }

                this.txtCATCode.Text = "CAT " + m_UserCard.CATCode;

                label1.Visible = false;
                barCode.SizeMode = PictureBoxSizeMode.Normal;

                // The barcode encodes the fiscal code; in Normal size mode an image wider than the
                // 715 pixel box would be cut off, so the user is warned instead.
                barCode.Image = BarCode39.EncodeToBitmap(m_UserCard.CodiceFiscale, 72, false, String.Empty);
                if (barCode.Width < barCode.Image.Width)
                    MessageBox.Show("Il codice a barre generato risulta troppo grande!" + Environment.NewLine + "Contattare il fornitore del programma.", "Attenzione!");
            }
            catch (Exception ex)
            {
                // Any failure stops filling here, so labels after the failing step keep their
                // previous text.
                LogUtils.Instance.ReportError(ex);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The webcam is stopped and disposed before the base closing logic runs.
            webcam.Stop();
            webcam.Dispose();
            base.OnClosing(e);
        }
    }
}
