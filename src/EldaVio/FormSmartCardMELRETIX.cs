/*
 * Shows a user card as the back of a smart card, with a live webcam picture or the stored photo,
 * and when a print is confirmed it saves the photo, activates the card and stores an image of the
 * card panel. A FormStateMachine holds which side is shown, and its StatusChanged handler
 * re-applies the checkbox handlers, the buttons, the camera and the panel positions.
 * isInternalChange silences the checkbox handlers while OnLoad sets their defaults. Camera state
 * is shared through cam, WebCam, IndexResolution and the hidden ListBox webcams, whose selected
 * index names the device that every start or switch reopens. Each new frame goes through
 * cam_newFrame into wcpCam.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PDTLibrary.Model;
using PDTLibrary.Data;
using TCS.Desk.Code.Helpers;
using TCS.Lib.Utils;
using TCS.Lib.Data.Coding;
using TCS.Desk.Code.Utils;
using TCS.Lib.Data.Validation;
using PDTLibrary.Model.Types;
using TCS.Lib.Data.Formatting;
using System.Drawing.Imaging;
using TCS.Desk.Code.IO;

namespace EldaVio
{
	public partial class FormSmartCardMELRETIX : Form
	{
		/// <summary>
		/// base.OnLoad raises the Load event, so FormSmartCard_Load enumerates and opens the camera
		/// before any of the setup below runs.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// While this is true the three checkbox handlers return at once, so setting the
			// defaults below neither starts the camera nor touches pnlDetails.
			isInternalChange = true;
			ckbShowBack.Checked = true;
			ckbShowDetail.Checked = true;
			ckbShowPhoto.Checked = true;
			// The chain assigns from right to left: Enabled, Visible and Checked all become true
			// only when the card has a stored photo file name.
			ckbUseDbPhoto.Checked =ckbUseDbPhoto.Visible = ckbUseDbPhoto.Enabled = !string.IsNullOrEmpty(m_UserCard.Photo);

			this.pnlAlboMedico.BackColor = this.pnlAlboOdontoiatra.BackColor = this.pnlDati.BackColor = this.pnlDetails.BackColor = System.Drawing.Color.Transparent;

			// The machine starts on the front, and btnShowBack_Click then moves it to the back
			// layout that fits the card. No handler is attached yet, so the layout code does not
			// run for this first change.
			formStatusMachine = new FormStateMachine<FormSmartCardStatusEnum>(FormSmartCardStatusEnum.ShowingFront);
			btnShowBack_Click(null, EventArgs.Empty);
			formStatusMachine.StatusChanged += formStatusMachine_StatusChanged;

			isInternalChange = false;
			formStatusMachine.SetFormState(false);

			// Fills the labels and the barcode from m_UserCard once the layout state is set.
			DataToControls();
		}
		private TCS.Desk.Code.Enums.CMDGUIFormMode m_FormMode;
		private TCS.Desk.Code.Enums.CMDGUIFormResult m_Result;
		public TCS.Desk.Code.Enums.CMDGUIFormResult Result { get { return m_Result; } }

		/// <summary>
		/// True only during OnLoad's default setup; the checkbox handlers test it first.
		/// </summary>
		private bool isInternalChange;
		CMDDATUserCard m_UserCard;
		/// <summary>
		/// Bytes of the stored photo, downloaded at most once by ckbShowPhoto_CheckedChanged and
		/// cleared after a new photo is saved, so the next use downloads it again.
		/// </summary>
		byte[] m_UserCard_Photo;
		/// <summary>
		/// Used for the birth date and both registration dates, e.g. 1 January 1970 prints as
		/// "01/01/1970".
		/// </summary>
		private string dataFormat = "dd/MM/yyyy";

		#region Gestione Stati
		/// <summary>
		/// One front state and four back states; btnShowBack_Click picks the back state from the
		/// card's flags.
		/// </summary>
		enum FormSmartCardStatusEnum
		{
			ShowingFront,
			ShowingBack_Medico,
			ShowingBack_Odontoiatra,
			ShowingBack_MedicoOdontoiatra,
			ShowingBack_Esterno,
		}
		FormStateMachine<FormSmartCardStatusEnum> formStatusMachine;
		#endregion
		/// <summary>
		/// Keeps the card and the mode; Result starts as Undefined.
		/// </summary>
		public FormSmartCardMELRETIX(CMDDATUserCard userCard, TCS.Desk.Code.Enums.CMDGUIFormMode formMode, int id)
		{
			InitializeComponent();
			m_FormMode = formMode;
			m_Result = TCS.Desk.Code.Enums.CMDGUIFormResult.Undefined;
			m_UserCard = userCard;
		}

		Bitmap printingBitmap;
		/// <summary>
		/// Prints pnlMain, then only after the user answers Yes runs the saves inside one SecureWS
		/// scope. The order is photo, then card activation, then card image, and each step runs
		/// only if the one before it reported success.
		/// </summary>
		private void buttonPrint_Click(object sender, EventArgs e)
		{
			Export.Print(this.pnlMain, 1, true, true);
			if (MessageBox.Show("La stampa è stata eseguita corretamente?", "Stampa", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				using (new SecureWS())
				{
					bool saved = true;

					// Salvataggio della foto acquisita dalla webcam
					if (btnShowFront.Enabled && ckbShowPhoto.Checked && !ckbUseDbPhoto.Checked)
					{
						CMDATTAttachment photo = new CMDATTAttachment(CMDDATTipoAllegati.FotoUserCard, string.Empty, string.Empty, CMDDATReferenceAllegato.UserCard, m_UserCard.Id.ToString());
						// The live frame currently in wcpCam is stored as JPEG and named after the
						// fiscal code.
						photo.Attachment = EncodingUtils.GetBytesFromImage(wcpCam.Image, ImageFormat.Jpeg);
						photo.FileName = m_UserCard.CodiceFiscale + ".jpg";
						saved = photo.Save();
						if (saved)
						{
							// The card now points at the new file, and the cache is cleared so the
							// stored photo shown next is this one.
							m_UserCard.Photo = photo.FileName;
							m_UserCard.HasPhoto = true;
							m_UserCard_Photo = null;
						}
					}

					// Attivazione della Card Utente
					if (saved)
					{
						m_UserCard.Stato_Enum = CMDENUTipoStatoUserCard.Attiva;
						m_UserCard.DataAttivazione = DateTime.Now;
						// A failed photo save skips this step, and either failure reaches the
						// error report in the else branch.
						saved = m_UserCard.Save();
					}

					if (saved)
					{
						// Virtualizzazione Card
						if (btnShowFront.Enabled)
						{
							MessageBox.Show("Card Utente salvata con successo, Attendere il completamento della virtualizzazione della SMARTCARD...", "Salvataggio", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							Cursor.Current = Cursors.WaitCursor;

							// Forces the full back view before the snapshot. When ckbUseDbPhoto
							// changes value, its handler (ckbShowPhoto_CheckedChanged) stops the
							// camera and shows the photo just saved as the stored one.
							ckbShowDetail.Checked = true;
							ckbShowPhoto.Checked = true;
							ckbUseDbPhoto.Checked = true;
							ckbShowBack.Checked = true;

							CMDATTAttachment card = new CMDATTAttachment(CMDDATTipoAllegati.SmartCardVirtuale, string.Empty, string.Empty, CMDDATReferenceAllegato.SmartCard, m_UserCard.Id.ToString());
							Bitmap cardBitmap = new Bitmap(pnlMain.Width, pnlMain.Height);
							// Captures the panel at its current pixel size, including the labels,
							// the barcode and the photo.
							pnlMain.DrawToBitmap(cardBitmap, new Rectangle(0, 0, pnlMain.Width, pnlMain.Height));
							card.Attachment = EncodingUtils.GetBytesFromImage(cardBitmap, ImageFormat.Jpeg);
							// The card image is named after the fiscal code, like the photo, in its
							// own folder.
							card.FileName = m_UserCard.CodiceFiscale + ".jpg";
							saved = card.Save();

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
			// Writes the card panel to an image file in TIFF format through Export.SaveImage.
			TCS.Desk.Code.IO.Export.SaveImage(this.pnlMain, ImageFormat.Tiff);
		}
		private void btnShowFront_Click(object sender, EventArgs e)
		{
			this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingFront;
		}

		private void btnShsowFront_Click(object sender, EventArgs e)
		{
			this.formStatusMachine.FormState = FormSmartCardStatusEnum.ShowingFront;
		}

		/// <summary>
		/// The combined flag is tested first, Medico comes before Odontoiatra, and a card with
		/// neither gets the Esterno layout.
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
		/// Runs after every state change: re-applies the checkbox effects, swaps which side button
		/// is enabled, then sets the camera and the panel layout for the new state.
		/// </summary>
		private void formStatusMachine_StatusChanged(TCS.Desk.Code.Helpers.FormStateMachine<FormSmartCardStatusEnum> sender, StatusEventArgs<FormSmartCardStatusEnum> e)
		{
			ckbShowDetail_CheckedChanged(null, EventArgs.Empty);
			ckbShowPhoto_CheckedChanged(null, EventArgs.Empty);
			ckbShowBack_CheckedChanged(null, EventArgs.Empty);

			bool state;
			if (sender.FormState == FormSmartCardStatusEnum.ShowingFront)
			{
				this.btnShowFront.Enabled = false;
				this.btnShowBack.Enabled = true;
				this.ckbShowBack.Enabled = this.ckbShowDetail.Enabled = this.ckbShowPhoto.Enabled = state = false;
				this.ckbUseDbPhoto.Enabled = false;
				this.pnlTagliaFoto.Visible = false;
			}
			else
			{
				this.btnShowFront.Enabled = true;
				this.btnShowBack.Enabled = false;
				this.ckbShowBack.Enabled = this.ckbShowDetail.Enabled = this.ckbShowPhoto.Enabled = state = true;
				// In a back state the stored-photo box can be used only if OnLoad made it visible,
				// that is, only if the card has a stored photo.
				this.ckbUseDbPhoto.Enabled = ckbUseDbPhoto.Visible;
				this.pnlTagliaFoto.Visible = true;
			}

			// The front side has no photo, so the camera is stopped and the picture hidden. On the
			// back, the photo handler chooses between the live picture and the stored photo.
			if (sender.FormState == FormSmartCardStatusEnum.ShowingFront)
			{
				cam.Stop();
				this.wcpCam.Visible = false;
			}
			else ckbShowPhoto_CheckedChanged(null, EventArgs.Empty);

			switch (sender.FormState)
			{
				// Both registry panels are stacked under pnlDati at y 0, 199 and 289, which leaves
				// room for the 80-pixel-high panels. With one panel or none, pnlDati moves down to
				// y 50 and both panels sit at y 249, where only the visible one shows.
				case FormSmartCardStatusEnum.ShowingBack_MedicoOdontoiatra:
					this.pnlAlboMedico.Visible = this.pnlAlboOdontoiatra.Visible = true;
					this.pnlDati.Location = new System.Drawing.Point(64, 0);
					this.pnlAlboMedico.Location = new System.Drawing.Point(64, 199);
					this.pnlAlboOdontoiatra.Location = new System.Drawing.Point(64, 289);
					break;
				case FormSmartCardStatusEnum.ShowingBack_Medico:
					this.pnlAlboMedico.Visible = true;
					this.pnlAlboOdontoiatra.Visible = false;
					this.pnlDati.Location = new System.Drawing.Point(64, 50);
					this.pnlAlboMedico.Location = new System.Drawing.Point(64, 249);
					this.pnlAlboOdontoiatra.Location = new System.Drawing.Point(64, 249);
					break;
				case FormSmartCardStatusEnum.ShowingBack_Odontoiatra:
					this.pnlAlboMedico.Visible = false;
					this.pnlAlboOdontoiatra.Visible = true;
					this.pnlDati.Location = new System.Drawing.Point(64, 50);
					this.pnlAlboMedico.Location = new System.Drawing.Point(64, 249);
					this.pnlAlboOdontoiatra.Location = new System.Drawing.Point(64, 249);
					break;
				case FormSmartCardStatusEnum.ShowingBack_Esterno:
					this.pnlAlboMedico.Visible = this.pnlAlboOdontoiatra.Visible = false;
					this.pnlDati.Location = new System.Drawing.Point(64, 50);
					this.pnlAlboMedico.Location = new System.Drawing.Point(64, 249);
					this.pnlAlboOdontoiatra.Location = new System.Drawing.Point(64, 249);
					break;
			}
		}

		/// <summary>
		/// Stops a running camera before closing; OnClosing then detaches it.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			if (cam != null)
				cam.Stop();

			this.Close();
		}

		private void ckbShowBack_CheckedChanged(object sender, EventArgs e)
		{
			if (isInternalChange) return;
		}

		/// <summary>
		/// Shared by the Foto and the stored-photo checkboxes. The live camera runs when Foto is
		/// checked and the stored photo is off or unavailable. Otherwise the camera stops, and the
		/// picture is hidden only if Foto is unchecked.
		/// </summary>
		private void ckbShowPhoto_CheckedChanged(object sender, EventArgs e)
		{
			if (isInternalChange) return;

			if (ckbShowPhoto.Checked && (!ckbUseDbPhoto.Enabled || !ckbUseDbPhoto.Checked))
			{
				this.wcpCam.Visible = true;
				startWebcam();
			}
			else
			{
				if (!ckbShowPhoto.Checked)
					this.wcpCam.Visible = false;

				if (cam != null && cam.IsRunning)
					cam.Stop();
			}

			if (ckbUseDbPhoto.Checked)
			{
				if (m_UserCard_Photo == null)
				{
					// The stored photo is fetched from the smart card folder on the server only
					// when it is not already cached.
					using (SecureWS ws = new SecureWS())
					{
						string fileName_SC = CMDCommon.GetPath_SmartCard(ws) + m_UserCard.Photo;
						m_UserCard_Photo = ws.UTLGetByteFromServer(fileName_SC);
					}
				}

				if (m_UserCard_Photo != null)
				{
					// Image is cleared because a PictureBox draws Image over BackgroundImage,
					// which would hide the stored photo.
					wcpCam.Image = null;
					wcpCam.BackgroundImageLayout = ImageLayout.Zoom;
					wcpCam.BackgroundImage = (Image)EncodingUtils.GetImageFromBytes(m_UserCard_Photo);
				}
				else
					ckbUseDbPhoto.Checked = false;
			}
		}

		private void ckbShowDetail_CheckedChanged(object sender, EventArgs e)
		{
			if (isInternalChange) return;

			// Details show only on a back state with Dettaglio checked.
			pnlDetails.Visible = this.formStatusMachine.FormState != FormSmartCardStatusEnum.ShowingFront && this.ckbShowDetail.Checked;
		}

		/// <summary>
		/// Clicking the picture toggles the camera; it does nothing when no device was opened.
		/// </summary>
		private void wcpCam_Click(object sender, EventArgs e)
		{
			if (cam == null) return;
			if (cam.IsRunning)
				cam.Stop();
			else
				startWebcam();
		}

		/// <summary>
		/// Index into VideoCapabilities of the entry chosen as 640 pixels wide, or 0 when none is
		/// found.
		/// </summary>
		int IndexResolution = 0;
		AForge.Video.DirectShow.FilterInfoCollection WebCam;
		AForge.Video.DirectShow.VideoCaptureDevice cam;
		/// <summary>
		/// Never shown on screen; its items match WebCam by position.
		/// </summary>
		ListBox webcams;
		/// <summary>
		/// Any exception, such as no device or no cam yet, is swallowed, and the picture then stays
		/// without a live image.
		/// </summary>
		private void startWebcam()
		{
			try
			{
				cam.Stop();
				// The device last picked is reopened with the resolution index found for it.
				cam = new AForge.Video.DirectShow.VideoCaptureDevice(WebCam[webcams.SelectedIndex].MonikerString);
				cam.VideoResolution = cam.VideoCapabilities[IndexResolution];

				cam.NewFrame += new AForge.Video.NewFrameEventHandler(cam_newFrame);
				this.cam.Start();
			}
			catch { }
		}
		/// <summary>
		/// Returns "nato" when the fiscal code cannot be read or is a man's, otherwise "nata".
		/// </summary>
		private string getNatoNata(string codFiscal)
		{
			DateTime dtNascita;
			string strCodComune;
			bool isMaschio;

			// GetInfos also returns the birth date and the town code, but only the sex is used
			// here.
			if (!CodiceFiscale.GetInfos(codFiscal, out dtNascita, out strCodComune, out isMaschio) || isMaschio)
				return "nato";

			return "nata";
		}
		/// <summary>
		/// Any exception is logged, and the labels not yet reached keep the sample text set in the
		/// designer.
		/// </summary>
		private void DataToControls()
		{
			try
			{
				this.lblNominativo.Text = UserContact.ToFullName(m_UserCard.Cognome.Trim(), m_UserCard.Nome.Trim());
				// Names longer than 25 characters drop from 32.3 to 30 point so they fit the
				// 645-pixel label.
				if (lblNominativo.Text.Length > 25)
					this.lblNominativo.Font = new Font(lblNominativo.Font.FontFamily, 30, FontStyle.Bold);
				// E.g. a woman born in Salerno prints as "nata a Salerno (SA)".
				this.lblLuogoNascita.Text = getNatoNata(m_UserCard.CodiceFiscale) + " a " + m_UserCard.LuogoNascita + " (" + m_UserCard.ProvinciaNascita + ")";
				this.lblDataNascita.Text = "il " + m_UserCard.DataNascita.ToString(dataFormat);
				this.lblCodiceFiscale.Text = "CF: " + m_UserCard.CodiceFiscale.ToUpper();

				if (m_UserCard.IsMedico)
				{
					// Only the last 5 characters are printed, e.g. "0009045" becomes "09045"; a
					// shorter number is printed whole.
					this.lblNumeroMedico.Text = "Albo Medici N. " + m_UserCard.NumeroIscrizioneMedico.Substring(Math.Max(0, m_UserCard.NumeroIscrizioneMedico.Length - 5)); ;
					this.lblDataIscrizioneAlboMedico.Text = "dal " + m_UserCard.DataIscrizioneAlboMedico.ToString(dataFormat);
				}
				if (m_UserCard.IsOdontoiatra)
				{
					this.lblNumeroOdontoiatra.Text = "Albo Odontoiatri N. " + m_UserCard.NumeroIscrizioneOdontoiatra.Substring(Math.Max(0, m_UserCard.NumeroIscrizioneOdontoiatra.Length - 5)); ;
					this.lblDataIscrizioneAlboOdontoiatra.Text = "dal " + m_UserCard.DataIscrizioneAlboOdontoiatra.ToString(dataFormat);
				}

				this.txtCATCode.Text = "CAT " + m_UserCard.CATCode;

				this.label1.Visible = false;
				// Normal mode draws the barcode at its own size, so an image wider than the
				// 715-pixel box would be cut off, which the warning below reports.
				this.barCode.SizeMode = PictureBoxSizeMode.Normal;
				this.barCode.Image = BarCode39.EncodeToBitmap(m_UserCard.CodiceFiscale, 72, false, string.Empty);

				if (this.barCode.Width < this.barCode.Image.Width)
					MessageBox.Show("Il codice a barre generato risulta troppo grande!" + Environment.NewLine + "Contattare il fornitore del programma.", "Attenzione!");
			}
			catch (Exception ex)
			{
				LogUtils.Instance.ReportError(ex);
			}
		}

		/// <summary>
		/// Signals the capture thread, waits for it, detaches the frame handler and drops the
		/// device, so that no frame reaches wcpCam after the form closes.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if (this.cam != null)
			{
				this.cam.SignalToStop();
				this.cam.WaitForStop();
				cam.NewFrame -= new AForge.Video.NewFrameEventHandler(cam_newFrame);
				this.cam.Stop();
				this.cam = null;
			}
			base.OnClosing(e);
		}

		private void lblLuogoNascita_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Runs inside base.OnLoad. Lists every video input in the hidden list and in the combo
		/// box, then opens the last one.
		/// </summary>
		private void FormSmartCard_Load(object sender, EventArgs e)
		{
			// Frames arrive on the capture thread; cam_newFrame hands each to the form's thread.
			Control.CheckForIllegalCrossThreadCalls = false;
			WebCam = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
			this.webcams = new ListBox();

			try
			{
				foreach (AForge.Video.DirectShow.FilterInfo item in WebCam)
				{
					webcams.Items.Add(item.Name);
					cmbWebCam.Items.Add(item.Name);
				}
				// With no device the index is -1, and indexing WebCam below throws. The outer
				// catch then leaves cam null, so the handlers that check for null skip the camera.
				webcams.SelectedIndex = webcams.Items.Count - 1;
				cmbWebCam.SelectedIndex = webcams.Items.Count - 1;

				try
				{
					cam = new AForge.Video.DirectShow.VideoCaptureDevice(WebCam[webcams.SelectedIndex].MonikerString);
				}
				catch
				{
					cam = new AForge.Video.DirectShow.VideoCaptureDevice(WebCam[webcams.SelectedIndex - 1].MonikerString);
				}

				// Scans every capability except the last, and the last 640-wide entry wins; e.g.
				// widths 320, 640, 1280 give index 1.
				for (int i = 0; i < cam.VideoCapabilities.Length - 1; i++)
				{
					var item = cam.VideoCapabilities[i];
					var size = item.FrameSize;

					if (size.Width == 640)
						IndexResolution = i;
				}
				cam.VideoResolution = cam.VideoCapabilities[IndexResolution];

				cam.NewFrame += new AForge.Video.NewFrameEventHandler(cam_newFrame);
				cam.Start();
				// Toggles the camera that was just started: if it reports running, it is stopped
				// again until a back state or a click starts it.
				wcpCam_Click(null, EventArgs.Empty);
			}
			catch { }
		}

		private void cam_newFrame(object sender, AForge.Video.NewFrameEventArgs eventsArgs)
		{
			// The clone gives the picture box a bitmap of its own, separate from the one the
			// camera passes to the handler.
			Bitmap video = (Bitmap)eventsArgs.Frame.Clone();
			// The frame arrives on the camera's thread; the picture box is set on the form's, and
			// a frame that comes while the form has no window (not yet, or no more) is dropped.
			try
			{
				wcpCam.BeginInvoke(new Action(() =>
				{
					// The previous frame is disposed only after the new one is shown, so each
					// bitmap is freed once.
					Image old = wcpCam.Image;
					wcpCam.Image = video;
					if (old != null)
						old.Dispose();
				}));
			}
			catch (InvalidOperationException) { }
		}

		/// <summary>
		/// Steps to the next device, or back one when the last is selected; e.g. with 3 devices,
		/// index 0 goes to 1 and index 2 goes to 1. The device is then reopened at its own 640-wide
		/// resolution. The button starts hidden.
		/// </summary>
		private void btnChangeWeb_Click(object sender, EventArgs e)
		{
			try
			{
				if (webcams.Items.Count - 1 > webcams.SelectedIndex)
					webcams.SelectedIndex = webcams.SelectedIndex + 1;
				else
					webcams.SelectedIndex = webcams.SelectedIndex - 1;

				if (webcams.SelectedIndex < 0)
					webcams.SelectedIndex = 0;
			}
			catch
			{
				webcams.SelectedIndex = 0;
			}

			cam.Stop();
			cam = new AForge.Video.DirectShow.VideoCaptureDevice(WebCam[webcams.SelectedIndex].MonikerString);
			cam.NewFrame += cam_newFrame;
			IndexResolution = 0;
			for (int i = 0; i < cam.VideoCapabilities.Length - 1; i++)
			{
				var item = cam.VideoCapabilities[i];
				var size = item.FrameSize;

				if (size.Width == 640)
					IndexResolution = i;
			}
			cam.VideoResolution = cam.VideoCapabilities[IndexResolution];

			cam.NewFrame += new AForge.Video.NewFrameEventHandler(cam_newFrame);
			cam.Start();
		}

		/// <summary>
		/// Mirrors the combo selection into the hidden list, stops a running camera, then opens and
		/// starts the chosen device at the resolution found for it.
		/// </summary>
		private void cmbWebCam_SelectedValueChanged(object sender, EventArgs e)
		{
			webcams.SelectedIndex = cmbWebCam.SelectedIndex;
			if ((cam != null) && (cam.IsRunning))
				cam.Stop();

			cam = new AForge.Video.DirectShow.VideoCaptureDevice(WebCam[webcams.SelectedIndex].MonikerString);
			cam.NewFrame += cam_newFrame;
			IndexResolution = 0;
			for (int i = 0; i < cam.VideoCapabilities.Length - 1; i++)
			{
				var item = cam.VideoCapabilities[i];
				var size = item.FrameSize;

				if (size.Width == 640)
					IndexResolution = i;
			}
			cam.VideoResolution = cam.VideoCapabilities[IndexResolution];

			cam.NewFrame += new AForge.Video.NewFrameEventHandler(cam_newFrame);
			cam.Start();
		}
	}
}
