/*
 * Shows and edits the course-material records of one course in a list, on top of the FormBrowser
 * base. The constructor builds the controls, stores the course id and runs Search. Search loads
 * the records filtered by that id, binds them keyed on "Id", selects the first row and writes the
 * row count to the status bar. Insert, update and delete go through FormACM or CMDACM and call
 * Search again. The context menu opens an attachment dialog for the selected record and then saves
 * or detaches the file. Selection changes turn the update and delete buttons on or off.
 */
namespace EldaVio
{
    using PDTLibrary.Data;
    using PDTLibrary.Model;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TCS.Desk.Code.Controls;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.Code.Utils;
    using TCS.Desk.UI.Controls;
    using TCS.Desk.UI.Forms;

    public class FormACMBrowser : FormBrowser
    {
        /// <summary>
        /// Set only in tsbSelect_Click, from the first sub-item of the selected row, and read back
        /// through SelectedId.
        /// </summary>
        private int m_SelectedId;
        private NotifyIcon notifyIcon1;
        private NotifyIcon notifyIcon2;
        private Button button1;
        private bool Loading;
        /// <summary>
        /// Lazy cache for ListColumns, built on the first read and reused afterwards.
        /// </summary>
        private IEnumerable<ListViewColumnBinder> _ListColumns;
        private IContainer components;
        private ToolStrip toolBar;
        private ToolStripButton tsbInsert;
        private ToolStripButton tsbUpdate;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton tsbExit;
        private TCSListView lvResult;
        private ColumnHeader colId;
        private ColumnHeader colIdCorso;
        private ColumnHeader colDescrizione;
        private ColumnHeader colDataEmissione;
        private ColumnHeader colFileName;
        private ColumnHeader colLink;
        private ColumnHeader colAutore;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem fileMaterialeDidatticoToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel LBLAnpsInfo;

        /// <summary>
        /// Order matters here. InitializeComponent must run before Search, which uses lvResult and
        /// LBLAnpsInfo. IdCorso must be set before Search, because the query filters on it.
        /// </summary>
        public FormACMBrowser(int id_corso, CMDGUIFormMode mode) : base(mode)
        {
            this.components = null;
            this.InitializeComponent();
            this.tsbExit.Click += new EventHandler(this.tsbExit_Click);
            this.IdCorso = id_corso;
            this.Search(true, false);
        }

        public int IdCorso { get; private set; }

        public override TCSListView ListResult
        {
            get { return this.lvResult; }
        }

        public int SelectedId
        {
            get { return this.m_SelectedId; }
        }

        /// <summary>
        /// Five field names in display order. "Id" is not one of them, because Search passes it
        /// separately as the key to listBind.
        /// </summary>
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                if (_ListColumns == null)
                {
                    _ListColumns = new List<ListViewColumnBinder>()
                    {
                        new ListViewColumnBinder("IdCorso"),
                        new ListViewColumnBinder("Descrizione"),
                        new ListViewColumnBinder("FileName"),
                        new ListViewColumnBinder("Link"),
                        new ListViewColumnBinder("Autore")
                    };
                }
                return _ListColumns;
            }
        }

        /// <summary>
        /// Loads the selected record and edits it in FormACM. If Load fails, nothing happens. The
        /// command is passed by ref, so what gets saved is whatever the dialog leaves in cmd.
        /// Result is read inside the using block, before the dialog is disposed.
        /// </summary>
        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            int id = base.ListResult_SelectedRowId;
            CMDACM cmd = new CMDACM();
            if (cmd.Load(id))
            {
                CMDGUIFormResult resultInsert;
                using (FormACM frm = new FormACM(ref cmd, CMDGUIFormMode.Update, id, 0))
                {
                    frm.ShowDialog(this);
                    resultInsert = frm.Result;
                }
                if (resultInsert == CMDGUIFormResult.Success)
                {
                    base.SaveAndShowAlert(cmd);
                    this.Search(true, false);
                }
            }
        }

        /// <summary>
        /// Expects a selected row: the button starts disabled and is enabled only while a row is
        /// selected. The id is parsed from the first sub-item's text. Search runs whether or not
        /// the delete succeeds.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Attenzione!\nLa cancellazione del record comporterà la perdita di tutti i suoi dati.\nProcedere con la cancellazione?", "Attenzione", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                CMDACM cmd = new CMDACM();
                if (cmd.Delete(int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text)))
                {
                    MessageBox.Show("Record cancellato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                this.Search(true, false);
            }
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            this.m_SelectedId = int.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text);
            base.Result = CMDGUIFormResult.Success;
            base.Close();
        }

        /// <summary>
        /// Both counts are checked with a non-short-circuit &amp;. Both operands are side-free
        /// reads, so the outcome is the same as with &amp;&amp;.
        /// </summary>
        private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.lvResult.Items.Count > 0) & (this.lvResult.SelectedItems.Count > 0))
            {
                this.tsbUpdate.Enabled = true;
                this.tsbDelete.Enabled = true;
            }
            else
            {
                this.tsbUpdate.Enabled = false;
                this.tsbDelete.Enabled = false;
            }
        }

        /// <summary>
        /// The base Search runs first with the caller's flags. Here the list is always reloaded in
        /// full.
        /// </summary>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                // Only the course id gets a real value; the other filters are passed as 0, empty
                // strings or DateTime.MinValue.
                base.dtDb = CMDCommon.ACMGet(0, IdCorso, string.Empty, string.Empty, string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue);
                this.lvResult.Items.Clear();
                base.listBind(base.dtDb, "Id");
                if (this.lvResult.Items.Count > 0)
                {
                    this.lvResult.Items[0].Selected = true;
                }
                this.lvResult.Refresh();
                // For example, three loaded rows give "3 Risultati Filtrati!".
                this.LBLAnpsInfo.Text = this.lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (Exception exception)
            {
                LogUtils.Instance.ReportError(exception);
            }
        }

        /// <summary>
        /// Opens FormACM in insert mode with record id 0 and the current IdCorso. On Success the
        /// command is saved and the list reloaded.
        /// </summary>
        private void tsbInsert_Click_1(object sender, EventArgs e)
        {
            CMDGUIFormResult resultInsert;
            CMDACM cmd = new CMDACM();
            using (FormACM frm = new FormACM(ref cmd, CMDGUIFormMode.Insert, 0, IdCorso))
            {
                frm.ShowDialog(this);
                resultInsert = frm.Result;
            }
            if (resultInsert == CMDGUIFormResult.Success)
            {
                base.SaveAndShowAlert(cmd);
                this.Search(true, false);
            }
        }

        /// <summary>
        /// A selected row id below 1 means nothing usable is selected, so the handler returns at
        /// once.
        /// </summary>
        private void fileMaterialeDidatticoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ListResult_SelectedRowId < 1)
                return;

            CMDACM acm = new CMDACM();
            acm.Load(ListResult_SelectedRowId);

            // The attachment takes the record's stored file name, and the selected row id as a
            // string reference.
            CMDATTAttachment file = new CMDATTAttachment(
                PDTLibrary.Model.Types.CMDDATTipoAllegati.TipoDocumentoMaterialeDidatticoCorso,
                      acm.FileName,
                      string.Empty,
                      PDTLibrary.Model.Types.CMDDATReferenceAllegato.OperazioniSuMaterialeCorsi,
                      ListResult_SelectedRowId.ToString());

            CMDGUIFormResult resultInsert;
            using (FormAttachment frm = new FormAttachment(ref file, CMDGUIFormMode.Insert, PDTLibrary.Model.Types.CMDDATTipoAllegati.TipoDocumentoMaterialeDidatticoCorso, ""))
            {
                frm.ShowDialog(this);
                resultInsert = frm.Result;
                // If the dialog does not return Success, the method exits here and skips the final
                // Search.
                if (resultInsert != CMDGUIFormResult.Success)
                    return;

                // The dialog's requested exit operation decides the action: Delete detaches the
                // file, anything else saves it. Either branch reports the outcome, including
                // GetLastError on failure.
                if (frm.OperazioneRichiesta == FormAttachment.ExitOperation.Delete)
                {
                    if (file.Disassocia())
                    {
                        MessageBox.Show("Record eliminato con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", file.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    if (file.Save())
                    {
                        MessageBox.Show("Record inserito con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", file.GetLastError), "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            // Reached only after a successful dialog, so the list is refreshed whether the save or
            // detach worked or not.
            Search(true, false);
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu created with it, and then
        /// hands off to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the list and the status bar. Update and delete start disabled. The
        /// list allows single selection only, so SelectedItems[0] is the whole selection. The
        /// context menu is attached to the list, so the material-file item works on the row under
        /// selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormACMBrowser));
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbInsert = new System.Windows.Forms.ToolStripButton();
            this.tsbUpdate = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileMaterialeDidatticoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colIdCorso = new System.Windows.Forms.ColumnHeader();
            this.colDescrizione = new System.Windows.Forms.ColumnHeader();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.colLink = new System.Windows.Forms.ColumnHeader();
            this.colAutore = new System.Windows.Forms.ColumnHeader();
            this.colDataEmissione = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LBLAnpsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolBar.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsert,
            this.tsbUpdate,
            this.tsbDelete,
            this.toolStripSeparator13,
            this.tsbExit});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(792, 25);
            this.toolBar.TabIndex = 17;
            this.toolBar.Text = "toolContestMenu";
            // 
            // tsbInsert
            // 
            this.tsbInsert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbInsert.Image = global::EldaVio.Properties.Resources.tsbInsert_Image;
            this.tsbInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsert.Name = "tsbInsert";
            this.tsbInsert.Size = new System.Drawing.Size(58, 22);
            this.tsbInsert.Text = "Nuovo";
            this.tsbInsert.ToolTipText = "Inserisci nuovo record";
            this.tsbInsert.Click += new System.EventHandler(this.tsbInsert_Click_1);
            // 
            // tsbUpdate
            // 
            this.tsbUpdate.Enabled = false;
            this.tsbUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbUpdate.Image = global::EldaVio.Properties.Resources.tsbUpdate_Image;
            this.tsbUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUpdate.Name = "tsbUpdate";
            this.tsbUpdate.Size = new System.Drawing.Size(66, 22);
            this.tsbUpdate.Text = "Modifica";
            this.tsbUpdate.ToolTipText = "Modifica record";
            this.tsbUpdate.Click += new System.EventHandler(this.tsbUpdate_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbDelete.Image = global::EldaVio.Properties.Resources.tsbDelete_Image;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(59, 22);
            this.tsbDelete.Text = "Elimina";
            this.tsbDelete.ToolTipText = "Elimina record";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbExit
            // 
            this.tsbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbExit.Image = global::EldaVio.Properties.Resources.tsbExit_Image;
            this.tsbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Size = new System.Drawing.Size(56, 22);
            this.tsbExit.Text = "Chiudi";
            this.tsbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            // 
            // lvResult
            // 
            this.lvResult.BackColor = System.Drawing.Color.White;
            this.lvResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvResult.CanDisableColumns = false;
            this.lvResult.ContextMenuStrip = this.contextMenuStrip1;
            this.lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResult.ForeColor = System.Drawing.Color.Black;
            this.lvResult.FullRowSelect = true;
            this.lvResult.GridLines = true;
            this.lvResult.HideSelection = false;
            this.lvResult.ListViewItemSorter = null;
            this.lvResult.Location = new System.Drawing.Point(0, 25);
            this.lvResult.MultiSelect = false;
            this.lvResult.Name = "lvResult";
            this.lvResult.OwnerDraw = true;
            this.lvResult.ShowItemToolTips = true;
            this.lvResult.Size = new System.Drawing.Size(792, 526);
            this.lvResult.TabIndex = 18;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.lvResult.SelectedIndexChanged += new System.EventHandler(this.lvResult_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMaterialeDidatticoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(196, 26);
            // 
            // fileMaterialeDidatticoToolStripMenuItem
            // 
            this.fileMaterialeDidatticoToolStripMenuItem.Name = "fileMaterialeDidatticoToolStripMenuItem";
            this.fileMaterialeDidatticoToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.fileMaterialeDidatticoToolStripMenuItem.Text = "File Materiale Didattico";
            this.fileMaterialeDidatticoToolStripMenuItem.Click += new System.EventHandler(this.fileMaterialeDidatticoToolStripMenuItem_Click);
            // 
            // colId
            // 
            this.colId.Text = "Id";
            this.colId.Width = 42;
            // 
            // colIdCorso
            // 
            this.colIdCorso.Text = "IdCorso";
            this.colIdCorso.Width = 126;
            // 
            // colDescrizione
            // 
            this.colDescrizione.Text = "Descrizione";
            this.colDescrizione.Width = 119;
            // 
            // colFileName
            // 
            this.colFileName.Text = "File";
            this.colFileName.Width = 65;
            // 
            // colLink
            // 
            this.colLink.Text = "Link";
            // 
            // colAutore
            // 
            this.colAutore.Text = "Autore";
            this.colAutore.Width = 81;
            // 
            // colDataEmissione
            // 
            this.colDataEmissione.Text = "Data Emissione";
            this.colDataEmissione.Width = 120;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLAnpsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 551);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(792, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LBLAnpsInfo
            // 
            this.LBLAnpsInfo.Name = "LBLAnpsInfo";
            this.LBLAnpsInfo.Size = new System.Drawing.Size(118, 17);
            this.LBLAnpsInfo.Text = "toolStripStatusLabel1";
            // 
            // FormACMBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FormACMBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione Materiale Corsi";
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
