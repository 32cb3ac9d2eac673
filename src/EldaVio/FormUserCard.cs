/*
 * Shows a smart card record (CMDDATUserCard) in a dialog, lets the user edit it, and saves it. The
 * constructor fills the card type and status lists from the web service and then calls
 * DataToControls, which copies the record into the controls and downloads its photo. The toolbar
 * toggles edit mode on the three group boxes. Choosing a status stamps a pending activation or
 * cessation date. OK runs ValidateFormData, then ControlsToData, then the record's Save. The photo
 * button saves or removes the attachment through its own dialog as soon as that dialog returns,
 * without waiting for OK.
 */
#pragma warning disable 1591

namespace EldaVio
{
    using System;

    using System.Data;
    using System.Windows.Forms;
    using TCS.Desk.UI.Forms;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.Code.Utils;
    using PDTLibrary.Data;
    using PDTLibrary.Model.Types;
    using System.IO;
    using PDTLibrary.Model;
    using TCS.Desk.Data;
    using PDTLibrary.PDTWS;
    using EldaVio.Properties;
    using TCS.Desk.Code.Extensions;
    using TCS.Data.Model;
    public partial class FormUserCard : FormDetail
    {
        #region Fields

        /// <summary>
        /// The record being edited. It is passed in by the caller and written back to in
        /// ControlsToData, so the caller sees these changes through the same object.
        /// </summary>
        private CMDDATUserCard m_UserCard;
        /// <summary>
        /// Pending activation date. Null means the status was not switched to Attiva since the last
        /// DataToControls, so ControlsToData leaves the stored date alone.
        /// </summary>
        private DateTime? m_UserCard_Selected_DataAttivazione;
        /// <summary>
        /// Pending cessation date. It works the same way as the activation date, but is set when
        /// the status becomes Cessata.
        /// </summary>
        private DateTime? m_UserCard_Selected_DataCessazione;
        /// <summary>
        /// Current edit mode. It starts false, matching the designer, where the editable fields are
        /// created disabled. Each tsbModifica click flips it.
        /// </summary>
        private bool controlsState = false;
        /// <summary>
        /// Set by ControlsToData when copying fails, and read by buttonOk_Click_1 just after that
        /// call.
        /// </summary>
        private bool m_ControlsToDataFailed = false;

        #endregion Fields

        #region Constructors

        public FormUserCard(ref CMDDATUserCard uSC,
            CMDGUIFormMode formMode, int id)
            : base(formMode)
        {
            
            InitializeComponent();
            m_UserCard = uSC;


            cbStato.Items.Clear();
            cbTipoCarta.Items.Clear();


            // The using block disposes the service client once both lists are loaded.
            using ( SecureWS aWS = new SecureWS()) {

                // Both enums are requested in one call. The code reads the tables positionally, so
                // table 0 fills the card types and table 1 fills the statuses, matching the order
                // of the names in this array.
                var result = aWS.UTLGetEnum(new string[] { "CMDENUUserCardType", "CMDENUUserCardStatus" });

                // If the call fails, both combos stay empty, because they were cleared above.
                if (result.Result) {
                    cbTipoCarta.Items.Clear();
                    cbStato.Items.Clear();
                    CMDENUGenericId.Bindings.BindToList(cbTipoCarta.Items, result.DataSet.Tables[0], "Id", "Caption", "Description");
                    CMDENUGenericId.Bindings.BindToList(cbStato.Items, result.DataSet.Tables[1], "Id", "Caption", "Description");
                }
            }


            // This must run after the combos are filled, because it selects items by id in them.
            DataToControls();
        }

        #endregion Constructors

        #region Methods

        protected override void ControlsToData()
        {
            // Any exception is only logged here. buttonOk_Click_1 then does not call Save.
            m_ControlsToDataFailed = false;
            try
            {
                // If no item is selected, the as-cast yields null and reading Id throws. The catch
                // below turns that into a failed copy.
                m_UserCard.TipoCarta = Convert.ToInt32((cbTipoCarta.SelectedItem as CMDENUGenericId).Id);
                m_UserCard.Stato = Convert.ToInt32((cbStato.SelectedItem as CMDENUGenericId).Id);
                m_UserCard.Nome = txtNome.Text.Trim();
                m_UserCard.Cognome = txtCognome.Text.Trim();
                m_UserCard.CodiceFiscale = txtCodiceFiscale.Text.Trim();
                m_UserCard.DataNascita = dtDataNascita.Value;
                m_UserCard.LuogoNascita = txtLuogoNascita.Text.Trim();
                m_UserCard.ProvinciaNascita = txtProvinciaNascita.Text.Trim();
                m_UserCard.CATCode = txtCATCode.Text.Trim();

                m_UserCard.NumeroIscrizioneMedico = txtNumeroIscrizioneAlboMedico.Text.Trim();
                // A registration date is kept only when there is a registration number. With an
                // empty number, DateTime.MinValue is stored instead, and DataToControls later
                // shows that as today's date.
                if (txtNumeroIscrizioneAlboMedico.Text.Trim().Length > 0)
                    m_UserCard.DataIscrizioneAlboMedico = dtDataIscrizioneMedico.Value;
                else
                    m_UserCard.DataIscrizioneAlboMedico = DateTime.MinValue;

                m_UserCard.NumeroIscrizioneOdontoiatra = txtNumeroIscrizioneAlboOdontoiatra.Text.Trim();
                if (txtNumeroIscrizioneAlboOdontoiatra.Text.Trim().Length > 0)
                    m_UserCard.DataIscrizioneAlboOdontoiatra = dtDataIscrizioneOdontoiatra.Value;
                else
                    m_UserCard.DataIscrizioneAlboOdontoiatra = DateTime.MinValue;

                m_UserCard.DataEmissione = dtDataEmissione.Value;

                // This yields the same value as chkHasPhoto.Checked, and the next line does the
                // same for chkHasChip.
                m_UserCard.HasPhoto = Convert.ToBoolean(chkHasPhoto.Checked ? 1 : 0);
                m_UserCard.HasChip = Convert.ToBoolean(chkHasChip.Checked ? 1 : 0);

                //solo se modificati
                if (m_UserCard_Selected_DataAttivazione.HasValue)
                    m_UserCard.DataAttivazione = m_UserCard_Selected_DataAttivazione.Value;

                // These dates are copied only when a status change set them. Otherwise the
                // record's existing dates are left as they were.
                if (m_UserCard_Selected_DataCessazione.HasValue)
                    m_UserCard.DataCessazione = m_UserCard_Selected_DataCessazione.Value;

            }
            catch (Exception e)
            {
                m_ControlsToDataFailed = true;
                LogUtils.Instance.ReportError(e);
            }
        }

        protected override void DataToControls()
        {
            try
            {
                txtNome.Text = m_UserCard.Nome;
                txtCognome.Text = m_UserCard.Cognome;
                txtCodiceFiscale.Text = m_UserCard.CodiceFiscale;
                txtLuogoNascita.Text = m_UserCard.LuogoNascita;
                txtProvinciaNascita.Text = m_UserCard.ProvinciaNascita;
                txtCATCode.Text = m_UserCard.CATCode;

                txtNumeroIscrizioneAlboMedico.Text = m_UserCard.NumeroIscrizioneMedico;
                txtNumeroIscrizioneAlboOdontoiatra.Text = m_UserCard.NumeroIscrizioneOdontoiatra;

                chkHasPhoto.Checked = Convert.ToBoolean(m_UserCard.HasPhoto);
                chkHasChip.Checked = Convert.ToBoolean(m_UserCard.HasChip);

                // DateTime.MinValue marks an unset date. Because a DateTimePicker cannot show it,
                // the picker gets today's date instead. On save, only the albo dates turn back
                // into MinValue, and only when their number is empty.
                if (m_UserCard.DataNascita.Equals(DateTime.MinValue))
                    dtDataNascita.Value = DateTime.Now;
                else
                    dtDataNascita.Value = m_UserCard.DataNascita;

                // Activation and cessation dates appear in read-only labels, so an unset date is
                // shown as blank.
                if (m_UserCard.DataAttivazione.Equals(DateTime.MinValue))
                    lbldtDataAttivazione.Text = "";
                else
                    lbldtDataAttivazione.Text = m_UserCard.DataAttivazione.ToShortDateString();

                if (m_UserCard.DataCessazione.Equals(DateTime.MinValue))
                    lbldtDataCessazione.Text = "";
                else
                    lbldtDataCessazione.Text = m_UserCard.DataCessazione.ToShortDateString();

                if (m_UserCard.DataEmissione.Equals(DateTime.MinValue))
                    dtDataEmissione.Value = DateTime.Now;
                else
                    dtDataEmissione.Value = m_UserCard.DataEmissione;

                if (m_UserCard.DataIscrizioneAlboMedico.Equals(DateTime.MinValue))
                    dtDataIscrizioneMedico.Value = DateTime.Now;
                else
                    dtDataIscrizioneMedico.Value = m_UserCard.DataIscrizioneAlboMedico;

                if (m_UserCard.DataIscrizioneAlboOdontoiatra.Equals(DateTime.MinValue))
                    dtDataIscrizioneOdontoiatra.Value = DateTime.Now;
                else
                    dtDataIscrizioneOdontoiatra.Value = m_UserCard.DataIscrizioneAlboOdontoiatra;

                // Setting SelectedIndex raises cbStato_SelectedIndexChanged. That handler can fill
                // the pending date fields, which is why they are reset to null just after.
                cbStato.SelectedIndex
                    = CMDENUGenericId.Bindings.FindIndexById(cbStato.Items, m_UserCard.Stato);
                cbTipoCarta.SelectedIndex
                    = CMDENUGenericId.Bindings.FindIndexById(cbTipoCarta.Items, m_UserCard.TipoCarta);

                // lo stato caricato non conta come modifica
                m_UserCard_Selected_DataAttivazione = null;
                m_UserCard_Selected_DataCessazione = null;

                // An empty Photo name shows the form's background image. Otherwise the file is
                // downloaded from the photo folder under the server's AttachmentSpoolRoot and
                // decoded from memory.
                if(m_UserCard.Photo.Length == 0)
                {  
                    pcbFoto.Image = this.BackgroundImage;
                }else
                {
                    SecureWS ws = new SecureWS();
                    // The path is built as root, then "\Foto SmartCard\", then the stored file
                    // name.
                    string fileSource = ws.GetConfig("AttachmentSpoolRoot") + @"\Foto SmartCard" + @"\" + m_UserCard.Photo;

                    byte[] buffer = ws.UTLGetByteFromServer(fileSource);

                    using (MemoryStream ms = new MemoryStream(buffer))
                    {
                        pcbFoto.Image = System.Drawing.Image.FromStream(ms);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while loading is only logged, so the form can open with some fields
                // left unfilled.
                LogUtils.Instance.ReportError(e);
            }
        }

        /// <summary>
        /// Only Nome and Cognome are required. Nome is checked first, and only the first empty one
        /// gets a message. Exceptions are logged and count as invalid.
        /// </summary>
        protected bool ValidateFormData()
        {
            try
            {
                if (txtNome.Text.Trim().Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Inserire un Nome valido",
                        "Errore",
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    if (txtCognome.Text.Trim().Length == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Inserire un Cognome valido",
                            "Errore",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        return true;
                    }

                }
            }
            catch (Exception e)
            {
                LogUtils.Instance.ReportError(e);
                return false;
            }
        }

        #endregion Methods

        
        #region EventHandlers


        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            // The three group boxes toggled here hold the editable fields. The status combo sits
            // in panel1, and the two print checkboxes sit directly on the form, so this toggle
            // does not reach them.
            controlsState = !controlsState;
            this.grbDatiAlbo.ChangeEnabledState(controlsState);
            this.grbDatiAna.ChangeEnabledState(controlsState);
            this.grbDatiCarta.ChangeEnabledState(controlsState);

            if (controlsState)
                this.tsbModifica.Text = "Disabilita Modifica";
            else
                this.tsbModifica.Text = "Abilita Modifica";

        }

        private void buttonOk_Click_1(object sender, EventArgs e)
        {
            if (ValidateFormData())
                ControlsToData();
            else
                return;

            // If the copy threw, the record may be only partly updated, so nothing is saved and
            // the form stays open.
            if (m_ControlsToDataFailed)
                return;

            string avvertimenti;
            // Save reports any warnings through avvertimenti. They are shown on success and
            // appended to the error message on failure.
            if (m_UserCard.Save(out avvertimenti))
            {
                if (avvertimenti.Length > 0)
                    MessageBox.Show("Informazioni SmartCard salvate con i seguenti avvertimenti:" + avvertimenti,
                        "Informazione",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                else
                    MessageBox.Show(
                        "Informazioni SmartCard salvate con successo.",
                        "Informazione",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                // The form closes only after a successful save. After a failed save, the user
                // stays on the form and can try again.
                Result = CMDGUIFormResult.OK;
                Close();
            }
            else
                MessageBox.Show(
                    "Errore in fase di salvataggio.\nRipetere l'operazione:\n" + avvertimenti,
                    "Errore",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
        }

        /// <summary>
        /// Handles both the toolbar Chiudi button and buttonCancel.
        /// </summary>
        private void tsbExit_Click(object sender, EventArgs e)
        {
            Result = CMDGUIFormResult.Cancel;
            Close();
        }

        private void tsbFoto_Click(object sender, EventArgs e) {

            // Describes the card's current photo as an attachment linked to the card by its Id.
            CMDATTAttachment att = new CMDATTAttachment(
                PDTLibrary.Model.Types.CMDDATTipoAllegati.FotoSmartCart,
                m_UserCard.Photo, string.Empty,
                CMDDATReferenceAllegato.CMDDATUserCard,
                m_UserCard.Id.ToString());
            
            FormAttachment formAtt =new FormAttachment(
                    ref att, 
                    CMDGUIFormMode.ReadOnly,
                    CMDDATTipoAllegati.FotoSmartCart,
                    string.Empty
                    );

	        formAtt.ShowDialog(this);
	        CMDGUIFormResult ret = formAtt.Result;
	        formAtt.Dispose();
	        // Anything other than OK from the attachment dialog leaves the photo untouched.
	        if (ret != CMDGUIFormResult.OK)
		        return;

            if (formAtt.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
            {
                // Disassocia removes the link to the photo. On success, the record's Photo is
                // cleared and the picture box is emptied.
                if (att.Disassocia())
                {
                    m_UserCard.Photo = "";
                    pcbFoto.Image = null;
                    MessageBox.Show("Record eliminato con successo.", "Informazione",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio." +
                        "\nUltimo errore: {0}" + "\n\nRipetere l'operazione.", att.GetLastError),
                        "Errore",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    
            }
            else
            {
                // On success, the record takes the new file name. On failure, Photo keeps its old
                // value, and the reload below shows the previous picture again.
                if (att.Save())
                {
                    MessageBox.Show("Record inserito con successo.", "Informazione",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_UserCard.Photo = att.FileName;
                }
                else
                    MessageBox.Show(string.Format("Errore in fase di salvataggio." +
                        "\nUltimo errore: {0}" + "\n\nRipetere l'operazione.", att.GetLastError),
                        "Errore",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                
                try
                {
                    // An empty name after saving shows the background image instead of
                    // downloading.
                    if (m_UserCard.Photo.Length == 0)
                    {
                        pcbFoto.Image = this.BackgroundImage;
                        return;
                    }
                SecureWS ws = new SecureWS();
                string fileSource = ws.GetConfig("AttachmentSpoolRoot") + @"\Foto SmartCard" + @"\" + m_UserCard.Photo;

                byte[] buffer = ws.UTLGetByteFromServer(fileSource);

                using (MemoryStream ms = new MemoryStream(buffer))
                {
                    pcbFoto.Image = System.Drawing.Image.FromStream(ms);
                }
                }
                catch (Exception ex)
                {
                    LogUtils.Instance.ReportError(ex);
                }
            }
        }

        #endregion EventHandlers

        /// <summary>
        /// Turns the chosen status into a pending date that ControlsToData later writes to the
        /// record.
        /// </summary>
        private void cbStato_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For a record with Id 0, the status combo is locked after the first selection, which
            // happens when DataToControls sets the initial status.
            if (m_UserCard.Id == 0)
            {
                cbStato.Enabled = false;
            }

            if (cbStato.SelectedIndex >= 0)
            {
                //Set Attivazione e Cessazioni se sono modificate
                CMDENUTipoStatoUserCard tipoStatoCarta = (CMDENUTipoStatoUserCard)cbStato.SelectedIndex + 1;
                switch (tipoStatoCarta)
                {
                    case CMDENUTipoStatoUserCard.Attiva:
                        m_UserCard_Selected_DataAttivazione = DateTime.Now;
                        break;
                    case CMDENUTipoStatoUserCard.Cessata:
                        m_UserCard_Selected_DataCessazione = DateTime.Now;
                        break;
                }
            }

        }
    }
}
