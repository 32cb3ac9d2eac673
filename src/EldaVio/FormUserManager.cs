/*
 * A Windows Forms browser that searches user records and acts on the selected one. The constructor
 * fills the filter combo boxes, sets the toolbar for the form mode and runs a first search. Search
 * stores the filter as a CMDDATUser in m_lastSearch, passes its fields to CMDCommon.UserGet and
 * binds the rows to lvResult, using the lazily built ListColumns. The reject, accept and password
 * reset handlers load the selected user, change its status, save it and then call Search(true),
 * which repeats the stored filter. In select mode, the chosen row id is kept in SelectedId before
 * the form closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.UI.Forms;

using PDTLibrary.Model;
using PDTLibrary.PDTWS;

using EldaVio.Code;
using PDTLibrary.Data;
using System.Configuration;
using TCS.Desk.Code.Utils;
using TCS.Desk.Data;
using TCS.Lib.Utils;

namespace EldaVio {
	public partial class FormUserManager : FormBrowser {
		#region Constructor

		/// <summary>
		/// costruttore 
		/// </summary> 
		public FormUserManager(int code, CMDGUIFormMode mode) : base(mode) {
			InitializeComponent();

			// Panel1 holds the search filters, so they start hidden until tsbSearch_Click toggles
			// them.
			splitContent.Panel1Collapsed = true;

			tsbExit.Click += new EventHandler(base.tsbExit_Click);
			m_lastSearch = new CMDDATUser();
			// A code of zero or less leaves an empty user. Note that the Search(false) at the end
			// replaces m_lastSearch with a filter built from the controls.
			if (code > 0) {
				m_lastSearch.Load(code);
			}

			cbTipo.Items.Clear();
			// Index 0 is the "all" entry, so the first search starts unfiltered by user type.
			cbTipo.Items.Add(CMDENUGenericId.AllItem);
			CMDENUGenericId.Bindings.BindToList(cbTipo.Items, CMDCommon.UserTypeGet(string.Empty, string.Empty, string.Empty), "Id", "Caption", "Description");
			cbTipo.SelectedIndex = 0;

			cbProvincia.Items.Clear();
			cbCitta.Items.Clear();
			// Removing the handler before adding it keeps exactly one subscription, even if it was
			// already attached elsewhere.
			cbProvincia.SelectedIndexChanged -= new EventHandler(cbProvincia_SelectedIndexChanged);
			cbProvincia.SelectedIndexChanged += new EventHandler(cbProvincia_SelectedIndexChanged);
			DataHelper.PopulateComboBox_Provincia(cbProvincia, null);
			// The "all" entry is inserted after the province list is filled, so it ends up first.
			cbProvincia.Items.Insert(0, CMDENUGenericCode.AllItem);


			cbStatusId.Items.Clear();
			cbStatusId.Items.Add(CMDENUGenericId.AllItem);
			CMDENUGenericId.Bindings.BindToList(cbStatusId.Items, CMDSYNManager.UserStatusGet(0, string.Empty, string.Empty), "Id", "Caption", "Description");
			// The status filter starts on the item whose Id is 1, not on the "all" entry.
			cbStatusId.SelectedIndex = CMDENUGenericId.Bindings.FindIndexById(cbStatusId.Items, 1);
			// Cast is deferred, so the StatusId column reads cbStatusId.Items each time it looks
			// up a caption.
			listaTipoStatoUtente = cbStatusId.Items.Cast<CMDENUGenericId>();

			// The select controls are shown only in select mode. Update gets the bold font when
			// selecting is not the default action.
			tsbSelect.Visible = (this.Mode == CMDGUIFormMode.dgMode_Select);
			tssSelect.Visible = tsbSelect.Visible;
			cmbSelect.Visible = tsbSelect.Visible;
			cmsSelect.Visible = tsbSelect.Visible;
			cmbUpdate.Font = new Font(cmbSelect.Font, tsbSelect.Visible ? FontStyle.Regular : FontStyle.Bold);
			Search(false);
		}
		#endregion

		#region Properties
		public override IEnumerable<ListViewColumnBinder> ListColumns {
			get {
				// The column list is built once and cached. Later calls return the same instance.
				if (_ListColumns == null) {
					// The StatusId column turns the value into an int and shows the caption of the
					// matching status item; an id with no matching item makes First throw. The
					// Password column always shows asterisks, whatever the stored value.
					_ListColumns = new List<ListViewColumnBinder>(){new ListViewColumnBinder("CodiceFiscale","Codice Fiscale"),
																    new ListViewColumnBinder("TipoUtente_Descrizione","Tipo Utente"),
																    new ListViewColumnBinder("StatusId","Stato",(dSetValue)=>((CMDENUGeneric)listaTipoStatoUtente.First(ci=>ci.Id==Convert.ToInt32(dSetValue.ToString()))).Caption),
		                                                            new ListViewColumnBinder("EmailEnabled","Riceve Notifiche"),
																	new ListViewColumnBinder("Password",(dSetValue)=>"********"),
																	new ListViewColumnBinder("Nome"),
																	new ListViewColumnBinder("Cognome"),
																	new ListViewColumnBinder("Sesso"),
																	new ListViewColumnBinder("Telefono","Telefono 1"),
																	new ListViewColumnBinder("AlternativeTelephoneNumber","Telefono 2"),
																	new ListViewColumnBinder("Cellulare"),
																	new ListViewColumnBinder("Fax"),
																	new ListViewColumnBinder("Mail"),
																	new ListViewColumnBinder("PECEmailAddress","PEC"),
																	new ListViewColumnBinder("OrdineAppartenenza","Ordine di"),
																	new ListViewColumnBinder("IscrizioneOrdineMediciNum","Iscrizione Medici"),
																	new ListViewColumnBinder("IscrizioneOrdineOdontoiatriNum","Iscrizione Odontoiatri"),
																	new ListViewColumnBinder("Indirizzo"),
																	new ListViewColumnBinder("Citta_Descrizione","Citta"),
																	new ListViewColumnBinder("CAP"),
																	new ListViewColumnBinder("Provincia"),
																	new ListViewColumnBinder("DataNascita","Data Nascita"),
																	new ListViewColumnBinder("CittaNascita_Descrizione","Citta Nascita"),
																	new ListViewColumnBinder("ProvinciaNascita","Provincia Nascita"),
			                                                        
			                };

				}
				return _ListColumns;
			}
		}

		public override TCSListView ListResult { get { return lvResult; } }
		/// <summary>
		/// Set only by tsbSelect_Click, for the caller to read after the form closes.
		/// </summary>
		public int SelectedId { get; private set; }
		#endregion

		#region Private member
		private IEnumerable<ListViewColumnBinder> _ListColumns;
		/// <summary>
		/// Used by the StatusId column to map status ids to captions.
		/// </summary>
		IEnumerable<CMDENUGenericId> listaTipoStatoUtente;
		#endregion

		#region Event Control
		private void tsbInsert_Click(object sender, EventArgs e) {
		}

		private void tsbUpdate_Click(object sender, EventArgs e) {
		}

		private void tsbDelete_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Reject the selected user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbUserReject_Click(object sender, EventArgs e) {
			bool result = true;

			CMDDATUser userReject = new CMDDATUser();
			if (!userReject.Load(this.ListResult_SelectedRowId))
				result = false;

			// Status 3 is the rejected state written by this handler.
			userReject.StatusId = 3;
			if (!userReject.Save())
				result = false;

			// The message reports only whether the load and the save both succeeded.
			if (result) MessageBox.Show("Operazione completata con successo", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else MessageBox.Show("Impossibile procedere con l'operazione richiesta", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Repeats the stored filter, so the list shows the new status without reading the
			// filter controls again.
			Search(true);
		}

		/// <summary>
		/// Enable the selected user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbUserAccept_Click(object sender, EventArgs e) {
			// Accepting goes through PasswordReset, which picks the activation template while the
			// user's StatusId is still 1.
			PasswordReset();

		}

		/// <summary>
		/// Reset the password to the selected user
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbPasswordReset_Click(object sender, EventArgs e) {
			PasswordReset();
		}

		private void tsbSearch_Click(object sender, EventArgs e) {
			splitContent.Panel1Collapsed = !splitContent.Panel1Collapsed;
		}

		private void tsbSelect_Click(object sender, EventArgs e) {
			SelectedId = this.ListResult_SelectedRowId;
			// The selected id goes into SelectedId before closing, so the caller can still read it
			// after Close.
			this.Result = CMDGUIFormResult.dgResult_Empty;
			this.Close();
		}

		protected void cbProvincia_SelectedIndexChanged(object sender, EventArgs e) {

		}
		#endregion

		#region Event manager
		private void lvResult_DoubleClick(object sender, EventArgs e) {
			// In select mode a double click selects the row and closes the form; otherwise it goes
			// to the update handler.
			if (this.Mode == CMDGUIFormMode.dgMode_Select) {
				tsbSelect_Click(sender, e);
			} else {
				tsbUpdate_Click(sender, e);
			}
		}

		private void lvResult_SelectedIndexChanged(object sender, EventArgs e) {
			// Every row action, in both the toolbar and the context menu, is enabled only while at
			// least one row is selected.
			tsbUpdate.Enabled = lvResult.SelectedItems.Count > 0;
			tsbDelete.Enabled = lvResult.SelectedItems.Count > 0;

			cmbUpdate.Enabled = tsbUpdate.Enabled;
			cmbDelete.Enabled = tsbDelete.Enabled;
			tsbSelect.Enabled = tsbDelete.Enabled;
			tssSelect.Enabled = tsbDelete.Enabled;
			cmbSelect.Enabled = tsbDelete.Enabled;
			cmsSelect.Enabled = tsbDelete.Enabled;

			tsbUserAccept.Enabled = tsbUpdate.Enabled;
			tsbUserReject.Enabled = tsbUpdate.Enabled;
			tsbPasswordReset.Enabled = tsbUpdate.Enabled;
			cmbUserAccept.Enabled = tsbUserAccept.Enabled;
			cmbUserReject.Enabled = tsbUserReject.Enabled;
			cmbPasswordReset.Enabled = tsbPasswordReset.Enabled;
		}

		private void btnSearch_Click(object sender, EventArgs e) {
			Search(false);
		}

		/// <summary>
		/// Pressing Return in a filter text box runs a fresh search, just like the search button.
		/// </summary>
		private void txtControl_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return) {
				Search(false);
			}
		}

		/// <summary>
		/// Changing the status filter searches again at once.
		/// </summary>
		private void cbStatusId_SelectedIndexChanged(object sender, EventArgs e) {
			Search(false);
		}

		#endregion

		#region Private member
		/// <summary>
		/// Filter shared by Search and the refresh after each action. It is replaced only when
		/// Search is called with showLastSearchData false.
		/// </summary>
		private CMDDATUser m_lastSearch;

		/// <summary>
		/// Search function
		/// </summary>
		public override void Search(bool showLastSearchData, bool refreshOnly = false) {
			base.Search(showLastSearchData, refreshOnly);
			try {
				if (!showLastSearchData) {
					// A combo box with no selection (index -1) gives 0 or an empty string for its
					// field. The other fields get fixed empty, zero, -1 or DateTime.MinValue
					// values.
					m_lastSearch = new CMDDATUser(0, txtFiscalCode.Text, txtNumeroOdo.Text, txtNumeroMed.Text, (cbTipo.SelectedIndex >= 0 ? ((CMDENUGenericId)cbTipo.SelectedItem).Id : 0), string.Empty, string.Empty, txtCognome.Text, string.Empty, string.Empty, cbCitta.SelectedIndex >= 0 ? ((CMDENUGenericCode)cbCitta.SelectedItem).Code : string.Empty, string.Empty, cbProvincia.SelectedIndex >= 0 ? ((CMDENUGenericCode)cbProvincia.SelectedItem).Code : string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, DateTime.MinValue, string.Empty, string.Empty, string.Empty, 0, 0, 0, -1, string.Empty, string.Empty, string.Empty, string.Empty, -1, 0, (cbStatusId.SelectedIndex >= 0 ? ((CMDENUGenericId)cbStatusId.SelectedItem).Id : 0), -1);
				}
				// Every field of the stored filter is passed to UserGet. The value after
				// DataNascita is a fixed DateTime.MinValue, not taken from the filter.
				dtDb = CMDCommon.UserGet(m_lastSearch.Id, m_lastSearch.CodiceFiscale, m_lastSearch.IscrizioneOrdineMediciNum, m_lastSearch.IscrizioneOrdineOdontoiatriNum, m_lastSearch.TipoUtente, m_lastSearch.Password, m_lastSearch.Nome, m_lastSearch.Cognome, m_lastSearch.Sesso, m_lastSearch.Indirizzo, m_lastSearch.Citta, m_lastSearch.CAP, m_lastSearch.Provincia, m_lastSearch.Telefono, m_lastSearch.AlternativeTelephoneNumber, m_lastSearch.Fax, m_lastSearch.Cellulare, m_lastSearch.Mail, m_lastSearch.DataNascita, DateTime.MinValue, m_lastSearch.CittaNascita, m_lastSearch.ProvinciaNascita, m_lastSearch.PECEmailAddress, m_lastSearch.TipoProfessione, m_lastSearch.TipoDisciplina, m_lastSearch.TipoPosizioneProfessionale, m_lastSearch.Specializzando, m_lastSearch.EnteLavoro, m_lastSearch.RepartoLavoro, m_lastSearch.CittaLavoro, m_lastSearch.OrdineAppartenenza, m_lastSearch.EmailEnabled, m_lastSearch.UserGrant, m_lastSearch.StatusId);
				lvResult.Items.Clear();
				// Rows are keyed by their "Id" column, which gives ListResult_SelectedRowId.
				this.listBind(dtDb, "Id");

				// Selecting the first row raises SelectedIndexChanged, which enables the row
				// actions.
				if (lvResult.Items.Count > 0)
					lvResult.Items[0].Selected = true;


				// resta visualizzato il numero di risultati della ricerca fatta dopo il refresh
				lvResult.Refresh();
				LBLAnpsInfo.Text = lvResult.Items.Count + " Risultati Filtrati!";

			} catch (Exception ex) {

				// Any error in building the filter, querying or binding is logged, and the form
				// stays open.
				LogUtils.Instance.ReportError(ex);
			}

		}

		private void PasswordReset() {
			bool result = true;

			CMDDATUser userReject = new CMDDATUser();
			// A failed load only clears result; the steps below still run.
			if (!userReject.Load(Convert.ToInt32(this.ListResult_SelectedRowId)))
				result = false;

			// The mail template path is built from the MailMessageTemplateFolder app setting plus
			// a file name.
			string template = ConfigurationManager.AppSettings["MailMessageTemplateFolder"];
			string messageTemplate;
			// The template must be chosen before StatusId is set to 2 below. Status 1 gets the
			// activation mail, and any other status gets the reset mail.
			if (userReject.StatusId == 1)
				messageTemplate = template + @"/useractivation.html";
			else
				messageTemplate = template + @"/passwordreset.html";

			// The new password is set before building the mail parameters, so the mail carries the
			// same value that is saved.
			userReject.Password = GenerateRandomPassword(6);
			// Parameters are KEY%%%value pairs joined by ###, e.g.
			// "ENTE%%%name###DESCRIPTION%%%text###CODE%%%..." in the order shown.
			string mailsParams = string.Format("ENTE%%%{0}###DESCRIPTION%%%{1}###CODE%%%{2}###PASSWORD%%%{3}###EMAILADDRESS%%%{4}", new object[]{
				DataHelper.applicationName
				, userReject.Description
				, userReject.CodiceFiscale.ToString()
				, userReject.Password
				, userReject.Mail
			});
			userReject.StatusId = 2;
			if (!userReject.Save())
				result = false;

			SecureWS ws = new SecureWS();
			// The last-but-one argument is 0 when EmailEnabled is positive and 1 otherwise.
			CMDWSXResponse response = ws.MailBoxSet(0, userReject.Mail, messageTemplate, mailsParams, userReject.EmailEnabled > 0 ? 0 : 1, false);

			// The message reflects the load and save results only.
			if (result) MessageBox.Show("Operazione completata con successo", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else MessageBox.Show("Impossibile procedere con l'operazione richiesta", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);


			Search(true);
		}

		private static string GenerateRandomPassword(int length) {
			// 62 characters. Since 256 % 62 = 8, bytes from 248 to 255 are thrown away, so each
			// character comes from exactly 4 byte values and no character is favoured.
			const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
			var sb = new StringBuilder(length);
			var buffer = new byte[1];
			using (var rng = new RNGCryptoServiceProvider()) {
				while (sb.Length < length) {
					rng.GetBytes(buffer);
					if (buffer[0] >= 256 - (256 % chars.Length))
						continue;
					// Example: byte 130 gives 130 % 62 = 6, which is 'G'. The loop runs until
					// length characters are accepted, so a rejected byte just costs one more draw.
					sb.Append(chars[buffer[0] % chars.Length]);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Event that occured when user click on copy button, will copy in the clipboard listview content
		/// </summary>
		/// <param name="sender">object that call the event</param>
		/// <param name="e">event</param>
		private void CopyListViewToClipboard(object sender, EventArgs e) {
			Clipboard.Clear();
			// Copies the text returned by ListResult.getBuffer().
			Clipboard.SetText(ListResult.getBuffer());
		}

		private void copiaRigaToolStripMenuItem_Click(object sender, EventArgs e) {
			// Runs only when exactly one row is selected, so the outer loop runs once.
			if (lvResult.SelectedIndices.Count == 1) {
				Clipboard.Clear();
				var sb = new StringBuilder();
				for (int i = 0; i < lvResult.SelectedItems.Count; i++) {
					for (int j = 0; j < lvResult.Columns.Count; j++) {
						// Each column's subitem text of the selected row is followed by a tab, and
						// the row ends with a newline, so it pastes as one tab-separated line.
						sb.Append(lvResult.Items[lvResult.SelectedIndices[0]].SubItems[j].Text);
						sb.Append("\t");
					}
					sb.Append(Environment.NewLine);
				}

				Clipboard.SetText(sb.ToString());
			}
		}
		#endregion
	}
}
