namespace EldaVio
{
    public partial class FormCMDFirstMessageBrowser : TCS.Desk.UI.Forms.FormBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCMDFirstMessageBrowser));
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.tcsToolStripCheckBox1 = new TCS.Desk.UI.Controls.ToolStripHost.TCSToolStripCheckBox();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileMaterialeDidatticoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.rimuoviDaPrimaPaginaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colFilePath = new System.Windows.Forms.ColumnHeader();
            this.colFileType = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.colReferenceDate = new System.Windows.Forms.ColumnHeader();
            this.colIsPublic = new System.Windows.Forms.ColumnHeader();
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
            this.tsbDelete,
            this.toolStripSeparator13,
            this.tsbExit,
            this.tcsToolStripCheckBox1});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(836, 25);
            this.toolBar.TabIndex = 17;
            this.toolBar.Text = "toolContestMenu";
            // 
            // tsbDelete
            // 
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbDelete.Image = global::EldaVio.Properties.Resources.tsbDelete_Image;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(143, 22);
            this.tsbDelete.Text = "Rimuovi da Prima Pagina";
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
            // tcsToolStripCheckBox1
            // 
            this.tcsToolStripCheckBox1.Checked = true;
            this.tcsToolStripCheckBox1.Name = "tcsToolStripCheckBox1";
            this.tcsToolStripCheckBox1.Size = new System.Drawing.Size(100, 22);
            this.tcsToolStripCheckBox1.Text = "MostaSoloAttivi";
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
            this.lvResult.Size = new System.Drawing.Size(836, 495);
            this.lvResult.TabIndex = 18;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.lvResult.SelectedIndexChanged += new System.EventHandler(this.lvResult_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMaterialeDidatticoToolStripMenuItem,
            this.toolStripMenuItem1,
            this.rimuoviDaPrimaPaginaToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(208, 54);
            // 
            // fileMaterialeDidatticoToolStripMenuItem
            // 
            this.fileMaterialeDidatticoToolStripMenuItem.Image = global::EldaVio.Properties.Resources.Attachment_Image;
            this.fileMaterialeDidatticoToolStripMenuItem.Name = "fileMaterialeDidatticoToolStripMenuItem";
            this.fileMaterialeDidatticoToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.fileMaterialeDidatticoToolStripMenuItem.Text = "Allegato";
            this.fileMaterialeDidatticoToolStripMenuItem.Click += new System.EventHandler(this.fileMaterialeDidatticoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(204, 6);
            // 
            // rimuoviDaPrimaPaginaToolStripMenuItem
            // 
            this.rimuoviDaPrimaPaginaToolStripMenuItem.Name = "rimuoviDaPrimaPaginaToolStripMenuItem";
            this.rimuoviDaPrimaPaginaToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.rimuoviDaPrimaPaginaToolStripMenuItem.Text = "Rimuovi da Prima Pagina";
            this.rimuoviDaPrimaPaginaToolStripMenuItem.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // colId
            // 
            this.colId.Text = "Id";
            this.colId.Width = 42;
            // 
            // colFilePath
            // 
            this.colFilePath.Text = "File";
            this.colFilePath.Width = 126;
            // 
            // colFileType
            // 
            this.colFileType.Text = "Tipo File";
            this.colFileType.Width = 119;
            // 
            // colName
            // 
            this.colName.Text = "Nome";
            this.colName.Width = 65;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Descrizione";
            // 
            // colReferenceDate
            // 
            this.colReferenceDate.Text = "Data Riferimento";
            this.colReferenceDate.Width = 81;
            // 
            // colIsPublic
            // 
            this.colIsPublic.Text = "File Pubblico";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LBLAnpsInfo});
            this.statusStrip1.Location = new System.Drawing.Point(0, 498);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(836, 22);
            this.statusStrip1.TabIndex = 45;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LBLAnpsInfo
            // 
            this.LBLAnpsInfo.Name = "LBLAnpsInfo";
            this.LBLAnpsInfo.Size = new System.Drawing.Size(118, 17);
            this.LBLAnpsInfo.Text = "toolStripStatusLabel1";
            // 
            // FormCMDFirstMessageBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 520);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.toolBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCMDFirstMessageBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione Messaggi In Evidenza";
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public FormCMDFirstMessageBrowser(int id, TCS.Desk.Code.Enums.CMDGUIFormMode mode) : base(mode)
        {
            //Init
            InitializeComponent();

            tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            m_ItemId = id;

            m_lastSearch = new PDTLibrary.Model.CMDFirstMessage(0, 0, 0, string.Empty);
            Search(true, false);
        }

        public override TCS.Desk.UI.Controls.TCSListView ListResult
        {
            get { return lvResult; }
        }


        private System.Collections.Generic.IEnumerable<TCS.Desk.Code.Controls.ListViewColumnBinder> _ListColumns;
        public override System.Collections.Generic.IEnumerable<TCS.Desk.Code.Controls.ListViewColumnBinder> ListColumns
        {
            get
            {
                if (_ListColumns == null)
                {
                    _ListColumns = new System.Collections.Generic.List<TCS.Desk.Code.Controls.ListViewColumnBinder>() {                        
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("Id", null, null),
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("MessageImage", null,null),
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("MessageSpoolerId", (dSetValue) => {
                            PDTLibrary.Model.CMDDATMessageSpooler msg = new PDTLibrary.Model.CMDDATMessageSpooler();
                            msg.Load(System.Convert.ToInt32(dSetValue));
                            return msg.Subject;
                        }),
                        new TCS.Desk.Code.Controls.ListViewColumnBinder("VisualizationType", "Visualizzazione",  (listSubItem, dSetValue) => {
                            listSubItem.Text = "Standard";
                            listSubItem.BackColor = System.Drawing.Color.White;
                            try
                            {
                                if((int)dSetValue==(int)PDTLibrary.Model.Types.CMDDATMsgVisualizationType.Avanzata) listSubItem.Text="Avanzata";
                            }
                            catch
                            {
                                listSubItem.ForeColor=System.Drawing.Color.Red;
                            }
                        }),
                    };
                }
                return _ListColumns;
            }
        }


        private int m_SelectedId;
        public int SelectedId
        {
            get { return m_SelectedId; }
        }

        #region -   Events  -

        private void tsbDelete_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Proseguendo si toglierà la news dalla prima pagina!\nProcedere?", "Attenzione", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                return;

            PDTLibrary.Model.CMDFirstMessage firstMessage = new PDTLibrary.Model.CMDFirstMessage();
            if (firstMessage.Delete(ListResult_SelectedRowId))
                //Messaggio Di Ok
                System.Windows.Forms.MessageBox.Show("Record cancellato con successo.", "Informazione", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            else
                //Messaggio di Errore
                System.Windows.Forms.MessageBox.Show("Errore in fase di cancellazione.\nRipetere l'operazione.", "Errore", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

            Search(true, false);
        }

        private void tsbSelect_Click(object sender, System.EventArgs e)
        {
            this.m_SelectedId = System.Int32.Parse(this.lvResult.SelectedItems[0].SubItems[0].Text);
            this.Result = TCS.Desk.Code.Enums.CMDGUIFormResult.RefreshAndSelect;
            this.Close();
        }

        private void lvResult_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((lvResult.Items.Count > 0) & (lvResult.SelectedItems.Count > 0))
            {
                tsbDelete.Enabled = true;
                fileMaterialeDidatticoToolStripMenuItem.Enabled = true;
            }
            else
            {
                tsbDelete.Enabled = false;
                fileMaterialeDidatticoToolStripMenuItem.Enabled =false;
            }
        }

        #endregion
        private bool Loading;
        private int m_ItemId;
        private PDTLibrary.Model.CMDFirstMessage m_lastSearch;
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);
            try
            {
                if (!showLastSearchData)
                {
                    m_lastSearch = new PDTLibrary.Model.CMDFirstMessage(0, 0, 0, string.Empty);
                }
                System.Data.DataTable dt = PDTLibrary.Model.CMDCommon.FirstMessageGet(m_lastSearch.Id, m_lastSearch.MessageSpoolerId, m_lastSearch.VisualizationeType, tcsToolStripCheckBox1.Checked ? 1 : 0);
                listBind(dt);
                if (lvResult.Items.Count > 0)
                    lvResult.Items[0].Selected = true;
                lvResult.Refresh();
                LBLAnpsInfo.Text = lvResult.Items.Count + " Risultati Filtrati!";
            }
            catch (System.Exception ex)
            {
                TCS.Desk.Code.Utils.LogUtils.Instance.ReportError(ex);
            }
        }

        private void fileMaterialeDidatticoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (lvResult.SelectedItems.Count == 0)
                return;

            PDTLibrary.Model.CMDATTAttachment attachment = new PDTLibrary.Model.CMDATTAttachment(
                    PDTLibrary.Model.Types.CMDDATTipoAllegati.FileSecondarioGenerico,
                    string.Empty,
                    string.Empty,
                    PDTLibrary.Model.Types.CMDDATReferenceAllegato.FirstMessage,
                    (lvResult.SelectedItems[0].SubItems[0].Text));

            EldaVio.FormAttachment FrmAttach = new EldaVio.FormAttachment(ref attachment, TCS.Desk.Code.Enums.CMDGUIFormMode.Insert, PDTLibrary.Model.Types.CMDDATTipoAllegati.FileMaterialeUlteriore, "");
            FrmAttach.ShowDialog(this);
            TCS.Desk.Code.Enums.CMDGUIFormResult formResult = FrmAttach.Result;
            FrmAttach.Dispose();

            if (formResult != TCS.Desk.Code.Enums.CMDGUIFormResult.Commit)
                return;

            if (FrmAttach.OperazioneRichiesta == EldaVio.FormAttachment.ExitOperation.Delete)
                if (attachment.Disassocia())
                    System.Windows.Forms.MessageBox.Show("Record eliminato con successo.", "Informazione", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                else
                    System.Windows.Forms.MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", attachment.GetLastError),
                    "Errore", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            else
                if (attachment.Save())
                //Messaggio Di Ok
                System.Windows.Forms.MessageBox.Show("Record inserito con successo.", "Informazione", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                else
                    //Messaggio di Errore
                    System.Windows.Forms.MessageBox.Show(string.Format("Errore in fase di salvataggio.\nUltimo errore: {0}\n\nRipetere l'operazione.", attachment.GetLastError), "Errore", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

            Search(true, false);

        }

        private void btnSearch_Click_1(object sender, System.EventArgs e)
        {
            Search(false, false);
        }

        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private TCS.Desk.UI.Controls.TCSListView lvResult;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colFilePath;
        private System.Windows.Forms.ColumnHeader colFileType;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.ColumnHeader colReferenceDate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMaterialeDidatticoToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader colIsPublic;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel LBLAnpsInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem rimuoviDaPrimaPaginaToolStripMenuItem;
        private TCS.Desk.UI.Controls.ToolStripHost.TCSToolStripCheckBox tcsToolStripCheckBox1;

    }
}
