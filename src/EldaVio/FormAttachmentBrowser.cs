/*
 * Shows the attachments linked to one record and one attachment type code, and lets the user add,
 * unlink, edit or pick one. Every change goes through a web service. Each action then calls
 * Search, which rebuilds the list from the service, so the list follows the server state and not
 * local edits. Two static fields hold the default description and publication date for new
 * attachments. Every instance shares them, and closing the form resets them. Msdid must hold an
 * integer, because each service call converts it with Convert.ToInt32.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PDTLibrary.Model;
using PDTLibrary.Model.Types;
using PDTLibrary.PDTWS;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;
using System.Linq;
using System.Drawing.Printing;
using System.Drawing.Text;

namespace EldaVio
{
    /// <summary>
    /// Classe per la gestione delle ricerche
    /// </summary>
    public class FormAttachmentBrowser : Form
    {
        /// <summary>
        /// Starts as Abort. Only tsbSelect_Click sets it to Result, so closing the form any other
        /// way reports Abort to the caller.
        /// </summary>
        private CMDGUIFormResult m_Result;
        private CMDGUIFormMode m_Mode;
        /// <summary>
        /// Holds the record id given to the constructor and is the reference code for lookups and
        /// saves. tsbSelect_Click replaces it with the chosen row's Tag, which is its "id" column.
        /// </summary>
        private int m_SelectedId;
        /// <summary>
        /// Attachment type code kept as text and converted to int at each service call. In Search,
        /// a non-numeric value raises an exception that is caught and logged.
        /// </summary>
        public string Msdid;

        /// <summary>
        /// Static, so every instance reads and writes the same value. tsbInsert_Click passes it to
        /// the insert dialog, and FormClosing puts it back to MinValue.
        /// </summary>
        public static System.DateTime dtPubblicazione = System.DateTime.MinValue;
        public static String Descrizione = "";

        /// <summary>
        /// Write-only way to set dtPubblicazione before the form is opened.
        /// </summary>
        public static System.DateTime dtPubblication
        {
            set
            {
                dtPubblicazione = value;
            }
        }
        /// <summary>
        /// Write-only way to set the shared Descrizione before the form is opened.
        /// </summary>
        public static String dtDescription
        {
            set
            {
                Descrizione = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run before Search because Search fills lvResult. The list is
        /// therefore already loaded when the constructor returns.
        /// </summary>
        public FormAttachmentBrowser(int idModello, CMDGUIFormMode mode,int TipoAllegatoCorso)
        {
            InitializeComponent();
            Msdid=TipoAllegatoCorso.ToString();
            m_Result = CMDGUIFormResult.Abort;
            m_Mode = mode;
            m_SelectedId = idModello;
            cmbUpdate.Enabled = true;
            Search();
        }
        /// <summary>
        /// Takes Msdid straight from the msdid argument. Otherwise it sets up the form the same way
        /// and loads the list at once.
        /// </summary>
        public FormAttachmentBrowser(int idModello, CMDGUIFormMode mode, int TipoAllegatoCorso,string msdid)
        {
            InitializeComponent();
            Msdid = msdid;
            m_Result = CMDGUIFormResult.Abort;
            m_Mode = mode;
            m_SelectedId = idModello;
            Search();
        }

        #region Proprietà
        public CMDGUIFormResult Result
        {
            get
            {
                return m_Result;
            }
        }
        public int SelectedId
        {
            get
            {
                return m_SelectedId;
            }
        }
        #endregion

        #region Eventi
        #region Tool
        private void tsbInsert_Click(object sender, EventArgs e)
        {
            // The new attachment is linked to the current record with fixed reference and type
            // codes, and the dialog fills in the other fields.
            CMDATTAttachment newItem = new CMDATTAttachment();
            newItem.ReferenceCode = SelectedId.ToString();
            newItem.ReferenceTypeCode = CMDDATReferenceAllegato.CorsoCV;
            newItem.TypeCode = CMDDATTipoAllegati.CMD;
            FormAttachment f = new FormAttachment(ref newItem, CMDGUIFormMode.Insert, CMDDATTipoAllegati.CMD,
                Msdid);
            // Gives the dialog the shared description and publication date as its starting values.
            f.dtDescription=Descrizione;
            f.dtPubblication=dtPubblicazione;
            f.showDelete(false);
            f.ShowDialog(this);
            // The result is read before Dispose. Any value other than Result counts as a cancel,
            // so nothing is saved.
            CMDGUIFormResult res = f.Result;
            f.Dispose();

            if (res != CMDGUIFormResult.Result)
                return;

            Cursor.Current = Cursors.WaitCursor;
            // Saves only after the dialog is confirmed. On failure the message includes
            // GetLastError. The list is reloaded in either case.
            if (newItem.Save())
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show(String.Format("Errore in fase di salvataggio." +
                                              "\nUltimo errore: {0}" +
                                              "\n\nRipetere l'operazione.", newItem.GetLastError), "Errore",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            Cursor.Current = Cursors.Default;
            Search();
        }
        /// <summary>
        /// Asks for confirmation, removes the row from the list, and saves the record with the
        /// paths that are left. Only after that save succeeds is the matching row deleted on the
        /// service.
        /// </summary>
        private void tsbUnlink_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Attenzione: eseguire lo scollegamento dell'attachment?", "Attenzione!",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return;

            var item = lvResult.SelectedItems[0];

            if (item == null)
                return;

            // The row is removed first so the joined list leaves it out. For example, with rows
            // "a.pdf", "b.pdf" and "c.pdf", unlinking "b.pdf" gives AttachmentFileName
            // "a.pdf|c.pdf".
            lvResult.Items.Remove(item);
            var attachment = new CMDATTAttachment
            {
                ReferenceCode = m_SelectedId.ToString(),
                AttachmentFileName = string.Join("|", lvResult.Items.OfType<ListViewItem>().Select(i => i.Text).ToArray())
            };

            // Save receives the same remaining paths as an array.
            if (attachment.Save(lvResult.Items.OfType<ListViewItem>().Select(i => i.Text).ToArray()))
            {
                PDTLibrary.PDTWS.CMDCATWebService serviceAT = new PDTLibrary.PDTWS.CMDCATWebService();
                string[] words = lvResult.SelectedItems.ToString().Split('-');
                // Empty strings and DateTime.MinValue leave those filters unset. The lookup matches
                // on this record, the type code in Msdid and the removed row's path, and the first
                // matching row's Id is deleted on the service. This runs only after the save has succeeded.
                DataTable dtAllegati = serviceAT.AllegatiGet(0, m_SelectedId, Convert.ToInt32(Msdid), "", "", item.Text, System.DateTime.MinValue).DataSet.Tables[0];
                serviceAT.AllegatiDelete(Convert.ToInt32(dtAllegati.Rows[0]["Id"]));
                MessageBox.Show("Attachment scollegato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("Errore in fase di cancellazione." + "\n\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Reloading from the service also puts the removed row back if it is still stored
            // there.
            Search();
        }
        private void tsbExit_Click(object sender, EventArgs e)
        {
            m_Result = CMDGUIFormResult.Abort;
            this.Close();
        }
        /// <summary>
        /// Tag holds the "id" value set in Search. The method stores it, marks the result as
        /// Result, then closes the form.
        /// </summary>
        private void tsbSelect_Click(object sender, EventArgs e)
        {
            m_SelectedId = Convert.ToInt32(lvResult.SelectedItems[0].Tag);
            m_Result = CMDGUIFormResult.Result;
            this.Close();
        }
        #endregion

        #region Generali
        /// <summary>
        /// A double-click picks a row only in Select mode and does nothing in any other mode.
        /// </summary>
        private void lvResult_DoubleClick(object sender, EventArgs e)
        {
            if (m_Mode == CMDGUIFormMode.Select)
                tsbSelect_Click(sender, e);
        }
        private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both unlink entries are enabled only while a row is selected. MultiSelect is false,
            // so at most one row can be selected.
            tsbUnlink.Enabled = lvResult.SelectedItems.Count > 0;
            cmbUnlink.Enabled = tsbUnlink.Enabled;
            cmbUpdate.Enabled = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }
        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter runs the search again.
            if (e.KeyCode == Keys.Return)
                Search();
        }
        #endregion

        #endregion
        /// <summary>
        /// Queries the service for this record and type code, with the other filters empty and the
        /// date set to MinValue. It clears lvResult and adds one row per result, with "allpath" as
        /// the text and "id" as the Tag. Any exception is logged, and the list keeps whatever it
        /// held when the exception happened.
        /// </summary>
        private void Search()
        {
            try
            {
                PDTLibrary.PDTWS.CMDCATWebService wsc = new PDTLibrary.PDTWS.CMDCATWebService();

                PDTLibrary.PDTWS.CMDWSXResponse resultResponse = wsc.AllegatiGet(0, m_SelectedId, Convert.ToInt32(Msdid),"","","",System.DateTime.MinValue);

                DataTable result = resultResponse.DataSet.Tables[0];

                lvResult.Items.Clear();
                // Genero l'elenco
                foreach (DataRow r in result.Rows)
                {
                    ListViewItem i = new ListViewItem();
                    i.Text = r["allpath"].ToString();
                    i.Tag = r["id"];
                    lvResult.Items.Add(i);
                }
                // Selecting the first row raises SelectedIndexChanged, which enables the unlink
                // entries whenever results exist.
                if (lvResult.Items.Count > 0)
                    lvResult.Items[0].Selected = true;
                lvResult.Refresh();
                // For example, three rows give "3 Risultati Filtrati!".
                LBLAnpsInfo.Text = lvResult.Items.Count.ToString() + " Risultati Filtrati!";
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
            }
        }

        private void FormAttachmentBrowser_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the shared defaults so the next instance starts with an empty description and
        /// MinValue unless the caller sets them again.
        /// </summary>
        private void FormAttachmentBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            dtPubblicazione = System.DateTime.MinValue;
            Descrizione = "";
        }

        /// <summary>
        /// Asks for confirmation and saves the record with all current paths, without removing any
        /// row. It then looks up the selected row on the service and opens the update dialog for
        /// it.
        /// </summary>
        private void cmbUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Attenzione: eseguire la modifica dell'allegato?", "Attenzione!",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                return;

            if (lvResult.SelectedItems.Count == 0)
                return;

            var item = lvResult.SelectedItems[0];

            if (item == null)
                return;

            var attachment = new CMDATTAttachment
            {
                ReferenceCode = m_SelectedId.ToString(),
                AttachmentFileName = string.Join("|", lvResult.Items.OfType<ListViewItem>().Select(i => i.Text).ToArray())
            };

            if (attachment.Save(lvResult.Items.OfType<ListViewItem>().Select(i => i.Text).ToArray()))
            {
                PDTLibrary.PDTWS.CMDCATWebService serviceAT = new PDTLibrary.PDTWS.CMDCATWebService();
                string[] words = lvResult.SelectedItems.ToString().Split('-');
                // Like unlink, this lookup filters by this record and the type code in Msdid. The
                // first row's "id" identifies the attachment being edited.
                DataTable dtAllegati = serviceAT.AllegatiGet(0, m_SelectedId, Convert.ToInt32(Msdid), "", "", item.Text, System.DateTime.MinValue).DataSet.Tables[0];
                // The looked-up id links the update dialog to the stored row, and the attachment
                // built above is passed by ref.
                FormAttachmentUpdate fnew = new FormAttachmentUpdate(ref attachment, CMDGUIFormMode.Insert, CMDDATTipoAllegati.CMD, dtAllegati.Rows[0]["id"].ToString());
                fnew.ShowDialog();
            }
            else
                MessageBox.Show("Errore in fase di cancellazione." + "\n\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Reloads the list after the update dialog closes or after a failed save.
            Search();
        }

        private void cmbDelete_Click(object sender, EventArgs e)
        {

        }

        #region Designer
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStripButton tsbInsert;
        private System.Windows.Forms.ListView lvResult;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.ContextMenuStrip toolMenu;
        private System.Windows.Forms.ToolStripMenuItem cmbInsert;
        private System.Windows.Forms.ToolStripMenuItem cmbUpdate;
        private System.Windows.Forms.ToolStripMenuItem cmbDelete;
        private System.Windows.Forms.ToolStripSeparator cmsSelect;
        private System.Windows.Forms.ToolStripMenuItem cmbSelect;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripButton tsbUnlink;
        private System.Windows.Forms.ToolStripMenuItem cmbUnlink;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel LBLAnpsInfo;

        /// <summary>
        /// Frees the component container, which owns toolMenu, before the base form releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the list, the context menu and the status strip, with most controls
        /// sharing one Tahoma font. The toolbar and menu "Scollega" entries both run
        /// tsbUnlink_Click, and "Cancella" starts hidden and disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAttachmentBrowser));
            Font tahoma = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.lvResult = new System.Windows.Forms.ListView();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.toolMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmbInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbUnlink = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSelect = new System.Windows.Forms.ToolStripSeparator();
            this.cmbSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbUnlink = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.LBLAnpsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolMenu.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsbInsert
            // 
            this.tsbInsert.Font = tahoma;
            this.tsbInsert.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsert.Image")));
            this.tsbInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsert.Name = "tsbInsert";
            this.tsbInsert.Size = new System.Drawing.Size(73, 24);
            this.tsbInsert.Text = "Nuovo";
            this.tsbInsert.ToolTipText = "Inserisci nuovo record";
            this.tsbInsert.Click += new System.EventHandler(this.tsbInsert_Click);
            // 
            // lvResult
            // 
            this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileName});
            this.lvResult.ContextMenuStrip = this.toolMenu;
            this.lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResult.Font = tahoma;
            this.lvResult.FullRowSelect = true;
            this.lvResult.GridLines = true;
            this.lvResult.HideSelection = false;
            this.lvResult.Location = new System.Drawing.Point(0, 27);
            this.lvResult.MultiSelect = false;
            this.lvResult.Name = "lvResult";
            this.lvResult.ShowItemToolTips = true;
            this.lvResult.Size = new System.Drawing.Size(692, 446);
            this.lvResult.TabIndex = 3;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.lvResult.SelectedIndexChanged += new System.EventHandler(this.lvResult_SelectedIndexChanged);
            this.lvResult.DoubleClick += new System.EventHandler(this.lvResult_DoubleClick);
            // 
            // colFileName
            // 
            this.colFileName.Text = "Allegato";
            this.colFileName.Width = 629;
            // 
            // toolMenu
            // 
            this.toolMenu.Font = tahoma;
            this.toolMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmbInsert,
            this.cmbUnlink,
            this.cmbUpdate,
            this.cmbDelete,
            this.cmsSelect,
            this.cmbSelect});
            this.toolMenu.Name = "toolMenu";
            this.toolMenu.Size = new System.Drawing.Size(215, 168);
            // 
            // cmbInsert
            // 
            this.cmbInsert.Font = tahoma;
            this.cmbInsert.Image = ((System.Drawing.Image)(resources.GetObject("cmbInsert.Image")));
            this.cmbInsert.Name = "cmbInsert";
            this.cmbInsert.Size = new System.Drawing.Size(214, 26);
            this.cmbInsert.Text = "Nuovo";
            // 
            // cmbUnlink
            // 
            this.cmbUnlink.Enabled = false;
            this.cmbUnlink.Image = ((System.Drawing.Image)(resources.GetObject("cmbUnlink.Image")));
            this.cmbUnlink.Name = "cmbUnlink";
            this.cmbUnlink.Size = new System.Drawing.Size(214, 26);
            this.cmbUnlink.Text = "Scollega";
            this.cmbUnlink.Click += new System.EventHandler(this.tsbUnlink_Click);
            // 
            // cmbUpdate
            // 
            this.cmbUpdate.Font = tahoma;
            this.cmbUpdate.Image = ((System.Drawing.Image)(resources.GetObject("cmbUpdate.Image")));
            this.cmbUpdate.Name = "cmbUpdate";
            this.cmbUpdate.Size = new System.Drawing.Size(214, 26);
            this.cmbUpdate.Text = "Modifica";
            this.cmbUpdate.Click += new System.EventHandler(this.cmbUpdate_Click);
            // 
            // cmbDelete
            // 
            this.cmbDelete.Enabled = false;
            this.cmbDelete.Font = tahoma;
            this.cmbDelete.Image = ((System.Drawing.Image)(resources.GetObject("cmbDelete.Image")));
            this.cmbDelete.Name = "cmbDelete";
            this.cmbDelete.Size = new System.Drawing.Size(214, 26);
            this.cmbDelete.Text = "Cancella";
            this.cmbDelete.Visible = false;
            this.cmbDelete.Click += new System.EventHandler(this.cmbDelete_Click);
            // 
            // cmsSelect
            // 
            this.cmsSelect.Name = "cmsSelect";
            this.cmsSelect.Size = new System.Drawing.Size(211, 6);
            // 
            // cmbSelect
            // 
            this.cmbSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSelect.Image = ((System.Drawing.Image)(resources.GetObject("cmbSelect.Image")));
            this.cmbSelect.Name = "cmbSelect";
            this.cmbSelect.Size = new System.Drawing.Size(214, 26);
            this.cmbSelect.Text = "Seleziona";
            this.cmbSelect.Visible = false;
            // 
            // toolBar
            // 
            this.toolBar.Font = tahoma;
            this.toolBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsert,
            this.tsbUnlink,
            this.toolStripSeparator13,
            this.tsbExit});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(692, 27);
            this.toolBar.TabIndex = 18;
            this.toolBar.Text = "toolStripDealingAsset";
            // 
            // tsbUnlink
            // 
            this.tsbUnlink.Enabled = false;
            this.tsbUnlink.Font = tahoma;
            this.tsbUnlink.Image = ((System.Drawing.Image)(resources.GetObject("tsbUnlink.Image")));
            this.tsbUnlink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnlink.Name = "tsbUnlink";
            this.tsbUnlink.Size = new System.Drawing.Size(81, 24);
            this.tsbUnlink.Text = "Scollega";
            this.tsbUnlink.ToolTipText = "Scollega record";
            this.tsbUnlink.Click += new System.EventHandler(this.tsbUnlink_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbExit
            // 
            this.tsbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExit.Font = tahoma;
            this.tsbExit.Image = ((System.Drawing.Image)(resources.GetObject("tsbExit.Image")));
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(69, 24);
            this.tsbExit.Text = "Chiudi";
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLAnpsInfo});
            this.statusStrip2.Location = new System.Drawing.Point(0, 448);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(692, 25);
            this.statusStrip2.TabIndex = 20;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // LBLAnpsInfo
            // 
            this.LBLAnpsInfo.Name = "LBLAnpsInfo";
            this.LBLAnpsInfo.Size = new System.Drawing.Size(151, 20);
            this.LBLAnpsInfo.Text = "toolStripStatusLabel1";
            // 
            // FormAttachmentBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 473);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.toolBar);
            this.Font = tahoma;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 320);
            this.Name = "FormAttachmentBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visualizzatore allegati";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAttachmentBrowser_FormClosing);
            this.Load += new System.EventHandler(this.FormAttachmentBrowser_Load);
            this.toolMenu.ResumeLayout(false);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
