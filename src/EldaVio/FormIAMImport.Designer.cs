using System.Windows.Forms;
namespace EldaVio
{
    partial class FormIAMImport
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIAMImport));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsddData = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbImportExcel = new System.Windows.Forms.ToolStripButton();
            this.tsbExportDb = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddDocuments = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbExportPec = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbpgDbData = new System.Windows.Forms.TabPage();
            this.lvResult = new TCS.Desk.UI.Controls.TCSListView();
            this.tbpgImportData = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.trvResult = new System.Windows.Forms.TreeView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvXmlTablesName = new TCS.Desk.UI.Controls.TCSListView();
            this.Table = new System.Windows.Forms.ColumnHeader();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvDbTablesName = new TCS.Desk.UI.Controls.TCSListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tbpgModifiedData = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnConfirmDbExport2 = new System.Windows.Forms.Button();
            this.btnConfirmDbExport = new System.Windows.Forms.Button();
            this.tbcDsChanges = new System.Windows.Forms.TabControl();
            this.tbpgDrToAdd = new System.Windows.Forms.TabPage();
            this.tbcToAdd = new System.Windows.Forms.TabControl();
            this.tbpgDrToEdit = new System.Windows.Forms.TabPage();
            this.tbcToEdit = new System.Windows.Forms.TabControl();
            this.tbpgDrToDelete = new System.Windows.Forms.TabPage();
            this.tbcToDelete = new System.Windows.Forms.TabControl();
            this.chkSelDel = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tbpgDbData.SuspendLayout();
            this.tbpgImportData.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tbpgModifiedData.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tbcDsChanges.SuspendLayout();
            this.tbpgDrToAdd.SuspendLayout();
            this.tbpgDrToEdit.SuspendLayout();
            this.tbpgDrToDelete.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddData,
            this.toolStripSeparator2,
            this.tsddDocuments,
            this.tsbExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(823, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsddData
            // 
            this.tsddData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbImportExcel,
            this.tsbExportDb});
            this.tsddData.Image = ((System.Drawing.Image)(resources.GetObject("tsddData.Image")));
            this.tsddData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddData.Name = "tsddData";
            this.tsddData.Size = new System.Drawing.Size(86, 22);
            this.tsddData.Text = "Importa Dati";
            // 
            // tsbImportExcel
            // 
            this.tsbImportExcel.Image = ((System.Drawing.Image)(resources.GetObject("tsbImportExcel.Image")));
            this.tsbImportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbImportExcel.Name = "tsbImportExcel";
            this.tsbImportExcel.Size = new System.Drawing.Size(138, 20);
            this.tsbImportExcel.Text = "Importa da File (Xml)";
            this.tsbImportExcel.ToolTipText = "Importa dati da file Excel";
            this.tsbImportExcel.Click += new System.EventHandler(this.tsbImportExcel_Click);
            // 
            // tsbExportDb
            // 
            this.tsbExportDb.Image = ((System.Drawing.Image)(resources.GetObject("tsbExportDb.Image")));
            this.tsbExportDb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportDb.Name = "tsbExportDb";
            this.tsbExportDb.Size = new System.Drawing.Size(120, 20);
            this.tsbExportDb.Text = "Salva su DataBase";
            this.tsbExportDb.Click += new System.EventHandler(this.tsbExportDb_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsddDocuments
            // 
            this.tsddDocuments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddDocuments.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbExportPec});
            this.tsddDocuments.Image = ((System.Drawing.Image)(resources.GetObject("tsddDocuments.Image")));
            this.tsddDocuments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddDocuments.Name = "tsddDocuments";
            this.tsddDocuments.Size = new System.Drawing.Size(121, 22);
            this.tsddDocuments.Text = "Esporta Documenti";
            // 
            // tsbExportPec
            // 
            this.tsbExportPec.Image = ((System.Drawing.Image)(resources.GetObject("tsbExportPec.Image")));
            this.tsbExportPec.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportPec.Name = "tsbExportPec";
            this.tsbExportPec.Size = new System.Drawing.Size(135, 20);
            this.tsbExportPec.Text = "Richiesta PEC (Excel)";
            this.tsbExportPec.ToolTipText = "Crea un documento Excel per la richiesta di PEC per gli utenti selezionati nel tab " +
                "\'Dati Db\' (utenti sul database)";
            this.tsbExportPec.Click += new System.EventHandler(this.tsbExportPec_Click);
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 535);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(823, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(508, 446);
            this.textBox1.TabIndex = 5;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbpgDbData);
            this.tabControl1.Controls.Add(this.tbpgImportData);
            this.tabControl1.Controls.Add(this.tbpgModifiedData);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(823, 510);
            this.tabControl1.TabIndex = 6;
            // 
            // tbpgDbData
            // 
            this.tbpgDbData.Controls.Add(this.lvResult);
            this.tbpgDbData.Location = new System.Drawing.Point(4, 22);
            this.tbpgDbData.Name = "tbpgDbData";
            this.tbpgDbData.Padding = new System.Windows.Forms.Padding(3);
            this.tbpgDbData.Size = new System.Drawing.Size(815, 484);
            this.tbpgDbData.TabIndex = 2;
            this.tbpgDbData.Text = "Dati sul Db";
            this.tbpgDbData.UseVisualStyleBackColor = true;
            // 
            // lvResult
            // 
            this.lvResult.BackColor = System.Drawing.Color.White;
            this.lvResult.CanDisableColumns = false;
            this.lvResult.CheckBoxes = true;
            this.lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResult.ForeColor = System.Drawing.Color.Black;
            this.lvResult.FullRowSelect = true;
            this.lvResult.ListViewItemSorter = null;
            this.lvResult.Location = new System.Drawing.Point(3, 3);
            this.lvResult.Name = "lvResult";
            this.lvResult.OwnerDraw = true;
            this.lvResult.Size = new System.Drawing.Size(809, 478);
            this.lvResult.TabIndex = 0;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            // 
            // tbpgImportData
            // 
            this.tbpgImportData.Controls.Add(this.tabControl2);
            this.tbpgImportData.Location = new System.Drawing.Point(4, 22);
            this.tbpgImportData.Name = "tbpgImportData";
            this.tbpgImportData.Padding = new System.Windows.Forms.Padding(3);
            this.tbpgImportData.Size = new System.Drawing.Size(815, 484);
            this.tbpgImportData.TabIndex = 0;
            this.tbpgImportData.Text = "Dati da importare";
            this.tbpgImportData.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(809, 478);
            this.tabControl2.TabIndex = 2;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.trvResult);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(801, 452);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "Lista";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // trvResult
            // 
            this.trvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trvResult.Location = new System.Drawing.Point(3, 3);
            this.trvResult.Name = "trvResult";
            this.trvResult.Size = new System.Drawing.Size(795, 446);
            this.trvResult.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(801, 452);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Schema";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvXmlTablesName);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(795, 446);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.TabIndex = 6;
            // 
            // lvXmlTablesName
            // 
            this.lvXmlTablesName.BackColor = System.Drawing.Color.White;
            this.lvXmlTablesName.CanDisableColumns = false;
            this.lvXmlTablesName.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.Table });
            this.lvXmlTablesName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvXmlTablesName.ForeColor = System.Drawing.Color.Black;
            this.lvXmlTablesName.FullRowSelect = true;
            this.lvXmlTablesName.ListViewItemSorter = null;
            this.lvXmlTablesName.Location = new System.Drawing.Point(0, 0);
            this.lvXmlTablesName.Name = "lvXmlTablesName";
            this.lvXmlTablesName.OwnerDraw = true;
            this.lvXmlTablesName.Size = new System.Drawing.Size(150, 446);
            this.lvXmlTablesName.TabIndex = 0;
            this.lvXmlTablesName.UseCompatibleStateImageBehavior = false;
            this.lvXmlTablesName.View = System.Windows.Forms.View.Details;
            // 
            // Table
            // 
            this.Table.Width = 93;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lvDbTablesName);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.textBox1);
            this.splitContainer2.Size = new System.Drawing.Size(641, 446);
            this.splitContainer2.SplitterDistance = 129;
            this.splitContainer2.TabIndex = 6;
            // 
            // lvDbTablesName
            // 
            this.lvDbTablesName.BackColor = System.Drawing.Color.White;
            this.lvDbTablesName.CanDisableColumns = false;
            this.lvDbTablesName.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1 });
            this.lvDbTablesName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDbTablesName.ForeColor = System.Drawing.Color.Black;
            this.lvDbTablesName.FullRowSelect = true;
            this.lvDbTablesName.ListViewItemSorter = null;
            this.lvDbTablesName.Location = new System.Drawing.Point(0, 0);
            this.lvDbTablesName.Name = "lvDbTablesName";
            this.lvDbTablesName.OwnerDraw = true;
            this.lvDbTablesName.Size = new System.Drawing.Size(129, 446);
            this.lvDbTablesName.TabIndex = 1;
            this.lvDbTablesName.UseCompatibleStateImageBehavior = false;
            this.lvDbTablesName.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 93;
            // 
            // tbpgModifiedData
            // 
            this.tbpgModifiedData.Controls.Add(this.splitContainer3);
            this.tbpgModifiedData.Location = new System.Drawing.Point(4, 22);
            this.tbpgModifiedData.Name = "tbpgModifiedData";
            this.tbpgModifiedData.Padding = new System.Windows.Forms.Padding(3);
            this.tbpgModifiedData.Size = new System.Drawing.Size(815, 484);
            this.tbpgModifiedData.TabIndex = 3;
            this.tbpgModifiedData.Text = "Modifiche su DB";
            this.tbpgModifiedData.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btnConfirmDbExport2);
            this.splitContainer3.Panel1.Controls.Add(this.btnConfirmDbExport);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tbcDsChanges);
            this.splitContainer3.Size = new System.Drawing.Size(809, 478);
            this.splitContainer3.SplitterDistance = 27;
            this.splitContainer3.TabIndex = 2;
            // 
            // btnConfirmDbExport2
            // 
            this.btnConfirmDbExport2.Location = new System.Drawing.Point(176, 2);
            this.btnConfirmDbExport2.Name = "btnConfirmDbExport2";
            this.btnConfirmDbExport2.Size = new System.Drawing.Size(151, 23);
            this.btnConfirmDbExport2.TabIndex = 1;
            this.btnConfirmDbExport2.Text = "Conferma Export (dati) su Db";
            this.btnConfirmDbExport2.UseVisualStyleBackColor = true;
            this.btnConfirmDbExport2.Click += new System.EventHandler(this.btnConfirmDbExport2_Click);
            // 
            // btnConfirmDbExport
            // 
            this.btnConfirmDbExport.Location = new System.Drawing.Point(5, 2);
            this.btnConfirmDbExport.Name = "btnConfirmDbExport";
            this.btnConfirmDbExport.Size = new System.Drawing.Size(165, 23);
            this.btnConfirmDbExport.TabIndex = 0;
            this.btnConfirmDbExport.Text = "Conferma Export (iscritti) su Db";
            this.btnConfirmDbExport.UseVisualStyleBackColor = true;
            this.btnConfirmDbExport.Click += new System.EventHandler(this.btnConfirmDbExport_Click);
            // 
            // tbcDsChanges
            // 
            this.tbcDsChanges.Controls.Add(this.tbpgDrToAdd);
            this.tbcDsChanges.Controls.Add(this.tbpgDrToEdit);
            this.tbcDsChanges.Controls.Add(this.tbpgDrToDelete);
            this.tbcDsChanges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcDsChanges.Location = new System.Drawing.Point(0, 0);
            this.tbcDsChanges.Name = "tbcDsChanges";
            this.tbcDsChanges.SelectedIndex = 0;
            this.tbcDsChanges.Size = new System.Drawing.Size(809, 447);
            this.tbcDsChanges.TabIndex = 0;
            // 
            // tbpgDrToAdd
            // 
            this.tbpgDrToAdd.Controls.Add(this.tbcToAdd);
            this.tbpgDrToAdd.Location = new System.Drawing.Point(4, 22);
            this.tbpgDrToAdd.Name = "tbpgDrToAdd";
            this.tbpgDrToAdd.Padding = new System.Windows.Forms.Padding(3);
            this.tbpgDrToAdd.Size = new System.Drawing.Size(801, 421);
            this.tbpgDrToAdd.TabIndex = 0;
            this.tbpgDrToAdd.Text = "Aggiunti";
            this.tbpgDrToAdd.UseVisualStyleBackColor = true;
            // 
            // tbcToAdd
            // 
            this.tbcToAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcToAdd.Location = new System.Drawing.Point(3, 3);
            this.tbcToAdd.Name = "tbcToAdd";
            this.tbcToAdd.SelectedIndex = 0;
            this.tbcToAdd.Size = new System.Drawing.Size(795, 415);
            this.tbcToAdd.TabIndex = 0;
            // 
            // tbpgDrToEdit
            // 
            this.tbpgDrToEdit.Controls.Add(this.tbcToEdit);
            this.tbpgDrToEdit.Location = new System.Drawing.Point(4, 22);
            this.tbpgDrToEdit.Name = "tbpgDrToEdit";
            this.tbpgDrToEdit.Padding = new System.Windows.Forms.Padding(3);
            this.tbpgDrToEdit.Size = new System.Drawing.Size(801, 421);
            this.tbpgDrToEdit.TabIndex = 1;
            this.tbpgDrToEdit.Text = "Modificati";
            this.tbpgDrToEdit.UseVisualStyleBackColor = true;
            // 
            // tbcToEdit
            // 
            this.tbcToEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcToEdit.Location = new System.Drawing.Point(3, 3);
            this.tbcToEdit.Name = "tbcToEdit";
            this.tbcToEdit.SelectedIndex = 0;
            this.tbcToEdit.Size = new System.Drawing.Size(795, 415);
            this.tbcToEdit.TabIndex = 1;
            // 
            // tbpgDrToDelete
            // 
            this.tbpgDrToDelete.Controls.Add(this.tbcToDelete);
            this.tbpgDrToDelete.Location = new System.Drawing.Point(4, 22);
            this.tbpgDrToDelete.Name = "tbpgDrToDelete";
            this.tbpgDrToDelete.Padding = new System.Windows.Forms.Padding(3);
            this.tbpgDrToDelete.Size = new System.Drawing.Size(801, 421);
            this.tbpgDrToDelete.TabIndex = 2;
            this.tbpgDrToDelete.Text = "Cancellati";
            this.tbpgDrToDelete.UseVisualStyleBackColor = true;
            // 
            // tbcToDelete
            // 
            this.tbcToDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcToDelete.Location = new System.Drawing.Point(3, 3);
            this.tbcToDelete.Name = "tbcToDelete";
            this.tbcToDelete.SelectedIndex = 0;
            this.tbcToDelete.Size = new System.Drawing.Size(795, 415);
            this.tbcToDelete.TabIndex = 1;
            // 
            // chkSelDel
            // 
            this.chkSelDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelDel.AutoSize = true;
            this.chkSelDel.Location = new System.Drawing.Point(606, 4);
            this.chkSelDel.Name = "chkSelDel";
            this.chkSelDel.Size = new System.Drawing.Size(159, 17);
            this.chkSelDel.TabIndex = 19;
            this.chkSelDel.Text = "Seleziona/Deseleziona Tutti";
            this.chkSelDel.UseVisualStyleBackColor = true;
            this.chkSelDel.CheckedChanged += new System.EventHandler(this.chkSelDel_CheckedChanged);
            // 
            // FormIAMImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(823, 557);
            this.Controls.Add(this.chkSelDel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormIAMImport";
            this.Text = "FormIAMImport";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tbpgDbData.ResumeLayout(false);
            this.tbpgImportData.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.tbpgModifiedData.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.tbcDsChanges.ResumeLayout(false);
            this.tbpgDrToAdd.ResumeLayout(false);
            this.tbpgDrToEdit.ResumeLayout(false);
            this.tbpgDrToDelete.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip toolStrip1;
        private ToolStripButton tsbExit;
        private ToolStripButton tsbImportExcel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private TextBox textBox1;
        private ToolStripButton tsbExportDb;
        private TabControl tabControl1;
        private TabPage tbpgImportData;
        private TabPage tabPage2;
        private SplitContainer splitContainer1;
        private TCS.Desk.UI.Controls.TCSListView lvXmlTablesName;
        private ColumnHeader Table;
        private SplitContainer splitContainer2;
        private TCS.Desk.UI.Controls.TCSListView lvDbTablesName;
        private ColumnHeader columnHeader1;
        private TreeView trvResult;
        private TabPage tbpgDbData;
        private ToolStripButton tsbExportPec;
        private TCS.Desk.UI.Controls.TCSListView lvResult;
        private CheckBox chkSelDel;
        private TabPage tbpgModifiedData;
        private SplitContainer splitContainer3;
        private Button btnConfirmDbExport;
        private TabControl tbcDsChanges;
        private TabPage tbpgDrToAdd;
        private TabPage tbpgDrToEdit;
        private TabPage tbpgDrToDelete;
        private Button btnConfirmDbExport2;
        private TabControl tbcToAdd;
        private TabControl tbcToEdit;
        private TabControl tbcToDelete;
        private TabPage tabPage5;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton tsddData;
        private ToolStripDropDownButton tsddDocuments;
        private TabControl tabControl2;
    }
}
