/*
 * Shows the message-spooler records of one message type in a list and offers insert, update,
 * delete, select and copy, plus per-record actions for attachments, photo gallery, front page and
 * video. The constructor fills the type combo, builds a first filter from the id and type it is
 * given, reads that type's settings row to show or hide context-menu items, and then runs
 * Search(true). Search either reuses the stored filter or rebuilds it from the search panel,
 * fetches rows into dtDb and binds them to lvResult. Handlers that change data call Search(true),
 * so the last filter stays in force. Most record actions take the id from the first column of the
 * selected row, so they need a row to be selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TCS.Desk.UI.Forms;
using TCS.Desk.Code.Enums;
using TCS.Desk.Data;
using TCS.Desk.Code.Utils;
using System.Data;
using System.Linq;
using System.Text;
using PDTLibrary.Model;

namespace EldaVio
{
    public partial class FormMessageSpoolerBrowser : FormBrowser
    {
        /// <summary>
        /// Message type fixed at construction. It is passed to the edit forms and decides which
        /// gallery file type the photo gallery opens.
        /// </summary>
        private CMDDATMessageSpooler.MessageType m_Type;

        /// <summary>
        /// Exposes the designer's lvResult through the base class's ListResult property.
        /// </summary>
        public override TCS.Desk.UI.Controls.TCSListView ListResult
        {
            get
            {
                return this.lvResult;
            }
        }

        /// <summary>
        /// Set only by tsbSelect_Click, so it stays 0 unless the user confirms a selection.
        /// </summary>
        private int m_SelectedId;
        public int SelectedId
        {
            get { return m_SelectedId; }
        }

        /// <summary>
        /// Filter used by Search. Only the constructor and Search(false) replace it, so
        /// Search(true) repeats the previous query.
        /// </summary>
        private CMDDATMessageSpooler m_lastSearch;

        private IEnumerable<TCS.Desk.Code.Controls.ListViewColumnBinder> _ListColumns;

        /// <summary>
        /// Built on first access and cached in _ListColumns, so the same binder list is returned
        /// every time.
        /// </summary>
        public override IEnumerable<TCS.Desk.Code.Controls.ListViewColumnBinder> ListColumns
        {
            get
            {
                return _ListColumns ??
                    (_ListColumns = new List<TCS.Desk.Code.Controls.ListViewColumnBinder> {
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("Id"),                   
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("MessageTypeDescription","Tipo Messaggio"),
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("Subject","Titolo"),                                                
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("Description", "Descrizione"),
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("InsertDate", "Data Inserimento", "{0: dd/MM/yyy}"),
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("ExpireDate", "Data Scadenza", "{0: dd/MM/yyy}"),
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("UserDescription"),
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("UserTypeDescription"),
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("PictureName")
                    });
            }

        }

        public FormMessageSpoolerBrowser(int id, CMDGUIFormMode mode, CMDDATMessageSpooler.MessageType Type)
            : base(mode)
        {
            this.InitializeComponent();

            // The exit button's click handler is attached here rather than in InitializeComponent.
            this.tsbExit.Click += new EventHandler(tsbExit_Click);

            // The search panel starts hidden. tsbSearch_Click toggles it.
            this.splitContent.Panel1Collapsed = true;

            m_Type = Type;

            this.cbTipo.Items.Clear();
            // Fills cbTipo with the codes returned for this message type, using Code as the value
            // and Caption and Description for display.
            CMDENUGenericCode.Bindings.BindToList(
                this.cbTipo.Items, CMDCommon.MessageTypeGet(((int)Type).ToString(), string.Empty, string.Empty), "Code", "Caption", "Description"
                );
            // Selects the last entry. With an empty list, Count - 1 is -1, which leaves nothing
            // selected.
            this.cbTipo.SelectedIndex = cbTipo.Items.Count - 1;

            txtId.Text = id.ToString();
            // Uses the same argument layout as Search. The 1 in twelfth place matches an unchecked
            // chkExpired, so the first query uses the same expired setting as a fresh panel.
            m_lastSearch = new CMDDATMessageSpooler(id, string.Empty, 0, string.Empty, ((int)Type).ToString(),0, string.Empty, string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue, 1, string.Empty, string.Empty, 0, string.Empty, 0, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);

            // Only the first row of the type settings is read. The table must hold at least one
            // row, and each flag column read below must contain a boolean to survive the casts.
            DataTable enu = m_lastSearch.loadEnu((int) m_Type);
            string description = enu.Rows[0]["code"].ToString();
            bool  WebVisibile = (bool)enu.Rows[0]["WebVisibile"];
            bool EmailNotification = (bool)enu.Rows[0]["EmailNotification"];
            bool ExpirationDate = (bool)enu.Rows[0]["isExpirable"];
            bool Anno = (bool)enu.Rows[0]["isYearEnable"];
            bool Author = (bool)enu.Rows[0]["isAuthorEnable"];
            bool Subject = (bool)enu.Rows[0]["isSubjectEnable"];
            bool portaInPrimaPagina = (bool)enu.Rows[0]["portaInPrimaPagina"];
            bool media = (bool)enu.Rows[0]["Media"];
            bool photogallery = (bool)enu.Rows[0]["photogallery"];
            // The photo gallery, front page and video menu items appear only when the type's
            // settings enable them.
            if (photogallery)
            {
                photoGalleryToolStripMenuItem.Visible = true;
            }
            else
            {
                photoGalleryToolStripMenuItem.Visible = false;
            }
            if (portaInPrimaPagina)
            {
                portaInPrimaPaginaToolStripMenuItem.Visible = true;
            }
            else
            {
                portaInPrimaPaginaToolStripMenuItem.Visible = false;
            }
            if (media)
            {
                mediaToolStripMenuItem.Visible = true;
            }
            else
            {
                mediaToolStripMenuItem.Visible = false;
            }
            // Uses m_lastSearch built above, so the list opens filtered by the id passed in rather
            // than by the panel fields.
            Search(true);
        }


        /// <summary>
        /// Opens the edit form on an empty record. The result is read inside the using block,
        /// before the form is disposed, and the list is refreshed only on COMPLETED.
        /// </summary>
        private void tsbInsert_Click(object sender, EventArgs e)
        {
            CMDDATMessageSpooler item = new CMDDATMessageSpooler();

            CMDGUIFormResult result;
            using (FormMessageSpooler fitem = new FormMessageSpooler(item, CMDGUIFormMode.Insert, m_Type))
            {
                fitem.ShowDialog(this);
                result = fitem.Result;
            }

            if (result == CMDGUIFormResult.COMPLETED) this.Search(true);
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            CMDDATMessageSpooler item = new CMDDATMessageSpooler();

            // If the selected record cannot be loaded, no form is opened.
            if (!item.Load(this.ListResult_SelectedRowId)) return;

            CMDGUIFormResult result;
            using (FormMessageSpooler fitem = new FormMessageSpooler(item, CMDGUIFormMode.Update, m_Type))
            {
                fitem.ShowDialog(this);
                result = fitem.Result;
            }

            if (result == CMDGUIFormResult.COMPLETED) this.Search(true);
        }

        /// <summary>
        /// Asks for confirmation and then deletes by the id text in the first column of the first
        /// selected row. The list is refreshed whether the delete succeeds or fails.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {

            DialogResult dRes;
            dRes = MessageBox.Show("Attenzione!\nLa cancellazione del record comporterà la perdita di tutti i suoi dati.\nProcedere con la cancellazione?", "Attenzione",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dRes != DialogResult.Yes) return;

            CMDDATMessageSpooler item = new CMDDATMessageSpooler();

            if (item.Delete(int.Parse(lvResult.SelectedItems[0].SubItems[0].Text)))
                MessageBox.Show("Record cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);


            this.Search(true);
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            this.splitContent.Panel1Collapsed = !this.splitContent.Panel1Collapsed;
        }

        /// <summary>
        /// Stores the chosen id and closes with COMPLETED, so the caller can read SelectedId.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            this.m_SelectedId = int.Parse(lvResult.SelectedItems[0].SubItems[0].Text);
            this.Result = CMDGUIFormResult.COMPLETED;
            this.Close();
        }

        private void lvResult_DoubleClick(object sender, EventArgs e)
        {
            // In Select mode a double click chooses the row. In any other mode it opens the row
            // for editing.
            if (this.Mode == CMDGUIFormMode.Select)
                tsbSelect_Click(sender, e);
            else
                tsbUpdate_Click(sender, e);
        }


        private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update and delete are enabled only while a row is selected. The context-menu copies,
            // including Select and its separator, follow the same state.
            tsbUpdate.Enabled = lvResult.SelectedItems.Count > 0;
            tsbDelete.Enabled = lvResult.SelectedItems.Count > 0;
            cmbUpdate.Enabled = tsbUpdate.Enabled;
            cmbDelete.Enabled = tsbDelete.Enabled;
            cmbSelect.Enabled = tsbDelete.Enabled;
            cmsSelect.Enabled = tsbDelete.Enabled;
        }

        
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // false makes Search rebuild the filter from the panel fields instead of reusing the
            // previous one.
            this.Search(false);
        }


        private void txtId_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the id box runs a fresh panel search, the same as the search
            // button.
            if (e.KeyCode == Keys.Enter) this.Search(false);
        }

        private void txtDescription_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired to txtTitle in the designer. Enter runs a fresh panel search.
            if (e.KeyCode == Keys.Enter) this.Search(false);
        }

        private void allegatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the attachment browser for the selected message id. Its Result is read before
            // Dispose, and the list is refreshed when it is not COMPLETED.
            FormAttachmentBrowser fattachbrowser = new FormAttachmentBrowser(Convert.ToInt32(lvResult.SelectedItems[0].SubItems[0].Text),CMDGUIFormMode.Insert,0);
            fattachbrowser.ShowDialog(this);

            var fRes = fattachbrowser.Result;
            fattachbrowser.Dispose();
            if (fRes != CMDGUIFormResult.COMPLETED) this.Search(true);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.allegatiToolStripMenuItem_Click(sender, e);
        }

        private void photoGalleryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // NEWS messages use the News_PhotoGallery file type. Every other type uses
            // Facebook_PhotoGallery. Both are keyed by the selected row id.
            if (Convert.ToBoolean(m_Type == CMDDATMessageSpooler.MessageType.NEWS))
            {
                using (FormCMDFileBrowser fcmdfile = new FormCMDFileBrowser(PDTLibrary.PDTWS.ENUFileType.News_PhotoGallery, this.ListResult_SelectedRowId, CMDGUIFormMode.Select))
                {
                    fcmdfile.ShowDialog(this);
                }
            }
            else
            {
                using (FormCMDFileBrowser fcmdfile = new FormCMDFileBrowser(PDTLibrary.PDTWS.ENUFileType.Facebook_PhotoGallery, this.ListResult_SelectedRowId, CMDGUIFormMode.Select))
                {

                    fcmdfile.ShowDialog(this);
                }
            }
        }

        private void portaInPrimaPaginaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Creates a front-page entry for the selected message id. On success the user may open
            // the front-page manager; on failure LastError is shown.
            CMDFirstMessage firstMessage = new CMDFirstMessage(0, Convert.ToInt32(lvResult.SelectedItems[0].SubItems[0].Text), 1, string.Empty);
            if ((firstMessage.Save()))
            {
                if (MessageBox.Show("Il messaggio è stato messo in prima pagina, è possibile associare una immagine sulla maschera di gestione della Prima pagina, altrimenti sarà visualizzata l'immagine standard. \nVuoi visualizzare la Maschera di Gestione ?", "Inserimento Prima pagina", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {

                    using (FormCMDFirstMessageBrowser f = new FormCMDFirstMessageBrowser(0, CMDGUIFormMode.Select))
                    {
                        f.ShowDialog(this);
                    }
                }

            }
            else
            {
                MessageBox.Show("Attenzione si è verificato un errore durante le operazioni: " + firstMessage.LastError);

            }
        }

        public override void Search(bool showLastSearchData, bool refreshOnly=false)
        {
            // The base search runs before this form builds and binds its own data.
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                if (!showLastSearchData)
                {
                    int idSearch;
                    // An empty or non-numeric id becomes 0. For example, "abc" gives 0 and "42"
                    // gives 42. The designer caps the box at 5 characters.
                    if (!int.TryParse(txtId.Text, out idSearch)) idSearch = 0;

                    // A checked chkExpired maps to 0 and an unchecked one to 1 in the position
                    // that Search later passes on as ShowExpired.
                    this.m_lastSearch = new CMDDATMessageSpooler(idSearch,
                    this.txtTitle.Text, 0, string.Empty, CMDENUGenericCode.GetSelectedCode(this.cbTipo), 0,string.Empty, string.Empty, string.Empty,
                        DateTime.MinValue, DateTime.MinValue, (this.chkExpired.Checked == true ? 0:1),
                         string.Empty, string.Empty, 0, string.Empty, 0,
                         DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);

                }

                // The four date filters are always sent as DateTime.MinValue, whatever the stored
                // filter holds.
                this.dtDb = CMDCommon.MessageSpoolerGet(m_lastSearch.Id, this.m_lastSearch.Description, this.m_lastSearch.UserCode
                                                                     , this.m_lastSearch.UserTypeCode, this.m_lastSearch.AncId,this.m_lastSearch.TypeCode
                                                                     , this.m_lastSearch.Subject, this.m_lastSearch.Body, this.m_lastSearch.PictureName
                                                                     , DateTime.MinValue,DateTime.MinValue,DateTime.MinValue, DateTime.MinValue, this.m_lastSearch.ShowExpired, m_lastSearch.Author, 
                                                                     m_lastSearch.Categoria, m_lastSearch.MSDId, "");

                // Clears the old rows first so that listBind does not append to them.
                this.lvResult.Items.Clear();


                this.listBind(this.dtDb, "Id");
                // Selecting the first row raises SelectedIndexChanged, which enables the update
                // and delete commands.
                if (this.lvResult.Items.Count > 0) this.lvResult.Items[0].Selected = true;
                this.lvResult.Refresh();

                // Shows the number of rows bound, for example "3 Risultati Filtrati!".
                LBLAnpsInfo.Text = string.Format("{0} Risultati Filtrati!", lvResult.Items.Count);

            }
            catch (Exception E)
            {
                // Errors are logged and not rethrown, so the list can stay empty after a failure.
                LogUtils.Instance.ReportError(E);

            }
        }

        private void copiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            // Copies the whole list as text produced by getBuffer.
            Clipboard.SetText(this.ListResult.getBuffer());
        }

        private void copiaRigaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Works only when exactly one row is selected, which MultiSelect = false allows at
            // most.
            if (lvResult.SelectedIndices.Count == 1)
            {
                Clipboard.Clear();
                StringBuilder output = new StringBuilder();
                for (int j = 0; j < this.lvResult.SelectedItems.Count; j++)
                {

                    // Each column's text is followed by a tab, so three columns give
                    // "1\tNews\tTitle\t" and then a newline.
                    for (int i = 0; i <  lvResult.Columns.Count; i++)
                    {                        
                            output.Append(lvResult.Items[lvResult.SelectedIndices[0]].SubItems[i].Text);
                            output.Append("\t");
                    }
                    //add a line feed at the end of every row 
                    output.Append(Environment.NewLine);
                }

                Clipboard.SetText(output.ToString());
            }
        }

        private void mediaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Always uses the NewsVideo file type for the selected row id, whatever the message
            // type.
            using (FormCMDFileBrowser fcmdfile = new FormCMDFileBrowser(PDTLibrary.PDTWS.ENUFileType.NewsVideo,
                this.ListResult_SelectedRowId,CMDGUIFormMode.Select))
            {

                fcmdfile.ShowDialog(this);
            }
        }


    }
}
