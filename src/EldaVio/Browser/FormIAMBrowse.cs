/*
 * Shows a checkable list of registry records loaded into the base-class table `dtDb` and narrows
 * it in memory with two combo boxes, one for register membership and one for cancellation status.
 * `Search` reloads the whole table and `BindRefresh` turns the two combo selections into row
 * predicates for the base `listBind`. The shared `internalChanges` flag must be true while code
 * sets combo indexes, so that their change events do not rebind before data exists. The toolbar
 * export item hands off to the base Excel export.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Utils;
using TCS.Desk.UI.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using EldaVio.Properties;
using TCS.Desk.Code;
using PDTLibrary.Model;

namespace EldaVio.Browser
{
    public class FormIAMBrowse : FormBrowser
    {
        /// <summary>
        /// When true, `BindRefresh` returns at once; it is raised while combo indexes are set in
        /// code so the `SelectedIndexChanged` handlers do nothing.
        /// </summary>
        bool internalChanges;
        /// <summary>
        /// Gives the base class the paging control, which the designer code places in the status
        /// strip rather than the toolbar.
        /// </summary>
        public override TCS.Desk.UI.Controls.ToolStripHost.TCSToolStripPagingSelector PagingSelector
        {
            get { return tcsToolStripPagingSelector; }
        }

        List<ListViewColumnBinder> _ListColumns;
        /// <summary>
        /// Built on the first get and reused afterwards, giving 18 columns; only `DataNascita`
        /// carries an explicit `dd/MM/yyyy` format.
        /// </summary>
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                if (_ListColumns == null)
                {
                    _ListColumns = new List<ListViewColumnBinder>
                    {
                        new ListViewColumnBinder("Cognome"),
                        new ListViewColumnBinder("Nome"),
                        new ListViewColumnBinder("Titolo"),
                        new ListViewColumnBinder("Sesso"),
                        new ListViewColumnBinder("IndirizzoResidenza", "Indirizzo Residenza"),
                        new ListViewColumnBinder("CAP"),
                        new ListViewColumnBinder("LuogoResidenza", "Luogo Residenza"),
                        new ListViewColumnBinder("Provincia", "Provincia Residenza"),
                        new ListViewColumnBinder("DataNascita", format:"dd/MM/yyyy"),
                        new ListViewColumnBinder("LuogoNascita"),
                        new ListViewColumnBinder("CodiceFiscale", "Codice Fiscale"),
                        new ListViewColumnBinder("NumeroIscrizioneMedici", "Num Iscrizione Albo Medici"),
                        new ListViewColumnBinder("DataIscrizioneMedici", "Data Iscrizione Albo Medici"),
                        new ListViewColumnBinder("CausaleCancellazioneMedici", "Causale Cancellazione Medici"),
                        new ListViewColumnBinder("NumeroIscrizioneOdontoiatri", "Num Iscrizione Albo Odontoiatri"),
                        new ListViewColumnBinder("DataIscrizioneOdontoiatri", "Data Iscrizione Albo Odontoiatri"),
                        new ListViewColumnBinder("CausaleCancellazioneOdontoiatri", "Causale Cancellazione Odontoiatri"),
                        new ListViewColumnBinder("CAT", "Codice Accesso Temporaneo")
                    };
                }
                return _ListColumns;
            }
        }

        public override TCSListView ListResult
        {
            get { return lvResult; }
        }

        /// <summary>
        /// Order matters: `InitializeComponent` wires both combos to
        /// `cmbFilter_SelectedIndexChanged`, so setting `SelectedIndex` under `internalChanges`
        /// keeps `BindRefresh` from filtering before `Search` has loaded `dtDb`; the single bind
        /// then happens in `Search(true)`.
        /// </summary>
        public FormIAMBrowse()
        {
            InitializeComponent();

            tsbExit.Click += tsbExit_Click;

            internalChanges = true;
            cmbFilterOrdine.SelectedIndex = 0;
            cmbFilterCancelledStatus.SelectedIndex = 0;

            internalChanges = false;

            Search(true);
        }

        /// <summary>
        /// After the base search, it reloads the full table with argument -1 and reapplies the
        /// current filters; if loading throws, the error is reported and `BindRefresh` is skipped.
        /// </summary>
        public override void Search(bool showLastSearchData, bool refreshOnly = false)
        {
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                dtDb = CMDCommon.IA_AnagraficaGet(-1);
                BindRefresh();
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
            }
        }

        /// <summary>
        /// Filters the already loaded `dtDb` in memory without querying again, so changing a combo
        /// is cheap.
        /// </summary>
        public void BindRefresh()
        {
            if (internalChanges) return;

            // The list is hidden during the rebind and shown again at the end.
            lvResult.Visible = false;

            var filterConditions = new List<Func<DataRow, bool>>();

            // Stays 0 unless the register filter is "Solo Medici" (1) or "Solo Odontoiatri" (2);
            // it decides which cancellation code the status filter reads.
            int filterOrdineType = 0;
            switch (cmbFilterOrdine.SelectedIndex)
            {
                   
                // A doctors-only row has a doctors number and either no dentists number or a
                // dentists cancellation code other than "00". For example, a dual registrant whose
                // dentists code is "05" still counts here.
                case 1://Solo Medici
                    filterOrdineType = 1;
                    filterConditions.Add(dr =>
                      (dr["NumeroIscrizioneMedici"] != DBNull.Value)
                      && (dr["NumeroIscrizioneOdontoiatri"] == DBNull.Value
                        || (dr["CausaleCancellazioneOdontoiatri"] != DBNull.Value && dr["CausaleCancellazioneOdontoiatri"].ToString() != "00")));
                    break;

                // Mirror of case 1: a dentists number is required, and any doctors registration
                // must be cancelled with a code other than "00".
                case 2: //Solo Odontoiatri
                    filterOrdineType = 2;
                    filterConditions.Add(dr =>
                     ((dr["NumeroIscrizioneMedici"] == DBNull.Value
                       || (dr["CausaleCancellazioneMedici"] != DBNull.Value && dr["CausaleCancellazioneMedici"].ToString() != "00")))
                      && (dr["NumeroIscrizioneOdontoiatri"] != DBNull.Value));
                    break;

                case 3: //Tutti i Medici
                    filterConditions.Add(dr =>
                  (dr["NumeroIscrizioneMedici"] != DBNull.Value));
                    break;

                case 4: //Tutti gli Odontoiatri
                    filterConditions.Add(dr =>
                  (dr["NumeroIscrizioneOdontoiatri"] != DBNull.Value));
                    break;

                case 5: //Sia Medici che Odontoiatri
                    filterConditions.Add(dr =>
                  (dr["NumeroIscrizioneMedici"] != DBNull.Value)
                  && (dr["NumeroIscrizioneOdontoiatri"] != DBNull.Value));
                    break;

                // Exclusive or, since `&&` binds tighter than `||`: a row passes when exactly one
                // of the two registration numbers is present.
                case 6: //O Medici o Odontoiatri
                    filterConditions.Add(dr =>
                  (dr["NumeroIscrizioneMedici"] == DBNull.Value
                  && dr["NumeroIscrizioneOdontoiatri"] != DBNull.Value
                  || dr["NumeroIscrizioneMedici"] != DBNull.Value
                  && dr["NumeroIscrizioneOdontoiatri"] == DBNull.Value
                  ));
                    break;
               
            }

            // With no single-register filter, which includes cases 3 to 6, cancelled means either
            // code is set and not "00". A row with doctors code "00" and a null dentists code is
            // therefore not cancelled.
            if (filterOrdineType == 0)
                switch (cmbFilterCancelledStatus.SelectedIndex)
                {
                    case 1: //Cancellati
                        filterConditions.Add(dr =>
                                             ((dr["CausaleCancellazioneMedici"] != DBNull.Value &&
                                               dr["CausaleCancellazioneMedici"].ToString() != "00")
                                              || (dr["CausaleCancellazioneOdontoiatri"] != DBNull.Value &&
                                                  dr["CausaleCancellazioneOdontoiatri"].ToString() != "00")));
                        break;

                    case 2: // Non Cancellati
                        filterConditions.Add(dr =>
                                             ((dr["CausaleCancellazioneMedici"] == DBNull.Value ||
                                               dr["CausaleCancellazioneMedici"].ToString() == "00")
                                              && (dr["CausaleCancellazioneOdontoiatri"] == DBNull.Value ||
                                                  dr["CausaleCancellazioneOdontoiatri"].ToString() == "00")));
                        break;
                }
            else if (filterOrdineType == 1)
                switch (cmbFilterCancelledStatus.SelectedIndex)
                {
                    case 1: //Cancellati
                        filterConditions.Add(dr => dr["CausaleCancellazioneMedici"] != DBNull.Value &&
                                                   dr["CausaleCancellazioneMedici"].ToString() != "00");
                        break;

                    case 2: // Non Cancellati
                        filterConditions.Add(dr => dr["CausaleCancellazioneMedici"] == DBNull.Value ||
                                                   dr["CausaleCancellazioneMedici"].ToString() == "00");
                        break;
                }
            else
                switch (cmbFilterCancelledStatus.SelectedIndex)
                {
                    case 1: //Cancellati
                        filterConditions.Add(dr => dr["CausaleCancellazioneOdontoiatri"] != DBNull.Value &&
                                                   dr["CausaleCancellazioneOdontoiatri"].ToString() != "00");
                        break;

                    case 2: // Non Cancellati
                        filterConditions.Add(dr => dr["CausaleCancellazioneOdontoiatri"] == DBNull.Value ||
                                                   dr["CausaleCancellazioneOdontoiatri"].ToString() == "00");
                        break;
                }

            // The predicate list is passed only when at least one filter applies; with both combos
            // at index 0 the table is bound unfiltered.
            if (filterConditions.Count > 0)
                listBind(dtDb, filterConditions: filterConditions);
            else
                listBind(dtDb);

            // The count reflects the rows left after filtering.
            toolStripStatusLabel1.Text = lvResult.Items.Count + " preiscritti filtrati!";

            // Selecting the first row gives a current item whenever the list is not empty.
            if (lvResult.Items.Count > 0)
                lvResult.Items[0].Selected = true;

            lvResult.Refresh();
            
            internalChanges = true;
            internalChanges = false;

            lvResult.Visible = true;
        }

        /// <summary>
        /// Shared handler for both filter combos.
        /// </summary>
        private void cmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindRefresh();
        }

        /// <summary>
        /// Sets the check mark of every item currently in the list to match the checkbox.
        /// </summary>
        private void chkSelDel_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelDel.Checked)
            {
                foreach (ListViewItem item in lvResult.Items)
                    item.Checked = true;
            }
            else
            {
                foreach (ListViewItem item in lvResult.Items)
                    item.Checked = false;
            }
        }

        /// <summary>
        /// Standard designer disposal of the component container before base disposal.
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
        /// Designer layout. The combos get their items here but no selected index, which the
        /// constructor sets.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormIAMBrowse));
            toolStrip1 = new ToolStrip();
            tsddDocuments = new ToolStripDropDownButton();
            tsbExportPec = new ToolStripButton();
            tsbExit = new ToolStripButton();
            tcsToolStripPagingSelector = new TCS.Desk.UI.Controls.ToolStripHost.TCSToolStripPagingSelector();
            lvResult = new TCS.Desk.UI.Controls.TCSListView();
            chkSelDel = new CheckBox();
            statusStrip1 = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            splitContainer1 = new SplitContainer();
            cmbFilterOrdine = new ComboBox();
            label1 = new Label();
            cmbFilterCancelledStatus = new ComboBox();
            lblLoading = new Label();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            tsddDocuments,
            tsbExit});
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(805, 25);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip1";
            // 
            // tsddDocuments
            // 
            tsddDocuments.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsddDocuments.DropDownItems.AddRange(new ToolStripItem[] {
            tsbExportPec});
            tsddDocuments.Image = (Image)resources.GetObject("tsddDocuments.Image");
            tsddDocuments.ImageTransparentColor = Color.Magenta;
            tsddDocuments.Name = "tsddDocuments";
            tsddDocuments.Size = new System.Drawing.Size(110, 22);
            tsddDocuments.Text = "Esporta Documenti";
            // 
            // tsbExportPec
            // 
            tsbExportPec.Image = (Image)resources.GetObject("tsbExportPec.Image");
            tsbExportPec.ImageTransparentColor = Color.Magenta;
            tsbExportPec.Name = "tsbExportPec";
            tsbExportPec.Size = new System.Drawing.Size(128, 20);
            tsbExportPec.Text = "Richiesta PEC (Excel)";
            tsbExportPec.ToolTipText = "Crea un documento Excel per la richiesta di PEC per gli utenti selezionati nel tab 'Dati Db' (utenti sul database)";
            tsbExportPec.Click += tsbExportPec_Click;
            // 
            // tsbExit
            // 
            tsbExit.Alignment = ToolStripItemAlignment.Right;
            tsbExit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tsbExit.Image = Resources.tsbExit_Image;
            tsbExit.ImageTransparentColor = Color.Magenta;
            tsbExit.Name = "tsbExit";
            tsbExit.Size = new System.Drawing.Size(56, 22);
            tsbExit.Text = "Chiudi";
            tsbExit.TextImageRelation = TextImageRelation.TextBeforeImage;
            // 
            // tcsToolStripPagingSelector
            // 
            tcsToolStripPagingSelector.Alignment = ToolStripItemAlignment.Right;
            tcsToolStripPagingSelector.Name = "tcsToolStripPagingSelector";
            tcsToolStripPagingSelector.Size = new System.Drawing.Size(300, 22);
            tcsToolStripPagingSelector.Text = "tcsToolStripPagingSelector1";
            // 
            // lvResult
            // 
            lvResult.Alignment = ListViewAlignment.Left;
            lvResult.BackColor = Color.White;
            lvResult.BorderStyle = BorderStyle.FixedSingle;
            lvResult.CanDisableColumns = false;
            lvResult.CheckBoxes = true;
            lvResult.Dock = DockStyle.Fill;
            lvResult.ForeColor = Color.Black;
            lvResult.FullRowSelect = true;
            lvResult.GridLines = true;
            lvResult.HideSelection = false;
            lvResult.ListViewItemSorter = null;
            lvResult.Location = new System.Drawing.Point(0, 0);
            lvResult.Name = "lvResult";
            lvResult.OwnerDraw = true;
            lvResult.ShowItemToolTips = true;
            lvResult.Size = new System.Drawing.Size(805, 464);
            lvResult.TabIndex = 6;
            lvResult.UseCompatibleStateImageBehavior = false;
            lvResult.View = View.Details;
            // 
            // chkSelDel
            // 
            chkSelDel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            chkSelDel.AutoSize = true;
            chkSelDel.Location = new System.Drawing.Point(588, 4);
            chkSelDel.Name = "chkSelDel";
            chkSelDel.Size = new System.Drawing.Size(159, 17);
            chkSelDel.TabIndex = 20;
            chkSelDel.Text = "Seleziona/Deseleziona Tutti";
            chkSelDel.UseVisualStyleBackColor = true;
            chkSelDel.CheckedChanged += chkSelDel_CheckedChanged;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripStatusLabel1,
            tcsToolStripPagingSelector});
            statusStrip1.Location = new System.Drawing.Point(0, 521);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(805, 22);
            statusStrip1.TabIndex = 21;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(19, 17);
            toolStripStatusLabel1.Text = "...";
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.Location = new System.Drawing.Point(0, 25);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(cmbFilterOrdine);
            splitContainer1.Panel1.Controls.Add(label1);
            splitContainer1.Panel1.Controls.Add(cmbFilterCancelledStatus);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(lvResult);
            splitContainer1.Panel2.Controls.Add(lblLoading);
            splitContainer1.Size = new System.Drawing.Size(805, 496);
            splitContainer1.SplitterDistance = 28;
            splitContainer1.TabIndex = 27;
            // 
            // cmbFilterOrdine
            // 
            cmbFilterOrdine.FormattingEnabled = true;
            cmbFilterOrdine.Items.AddRange(new object[] {
            "Tutti",
            "Solo Medici",
            "Solo Odontoiatri",
            "Tutti i Medici (anche doppi iscritti)",
            "Tutti gli Odontoiatri (anche doppi iscritti)",
            "Sia Medici che Odontoiatri (doppi iscritti)",
            "O Medici o Odontoiatri (no doppi iscritti)"});
            cmbFilterOrdine.Location = new System.Drawing.Point(201, 4);
            cmbFilterOrdine.Name = "cmbFilterOrdine";
            cmbFilterOrdine.Size = new System.Drawing.Size(258, 21);
            cmbFilterOrdine.TabIndex = 30;
            cmbFilterOrdine.SelectedIndexChanged += cmbFilter_SelectedIndexChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(32, 13);
            label1.TabIndex = 29;
            label1.Text = "Filtra:";
            // 
            // cmbFilterCancelledStatus
            // 
            cmbFilterCancelledStatus.FormattingEnabled = true;
            cmbFilterCancelledStatus.Items.AddRange(new object[] {
            "Tutti",
            "Cancellati",
            "Non Cancellati"});
            cmbFilterCancelledStatus.Location = new System.Drawing.Point(74, 3);
            cmbFilterCancelledStatus.Name = "cmbFilterCancelledStatus";
            cmbFilterCancelledStatus.Size = new System.Drawing.Size(121, 21);
            cmbFilterCancelledStatus.TabIndex = 28;
            cmbFilterCancelledStatus.SelectedIndexChanged += cmbFilter_SelectedIndexChanged;
            // 
            // lblLoading
            // 
            lblLoading.AutoSize = true;
            lblLoading.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblLoading.Location = new System.Drawing.Point(25, 25);
            lblLoading.Name = "lblLoading";
            lblLoading.Size = new System.Drawing.Size(107, 26);
            lblLoading.TabIndex = 7;
            lblLoading.Text = "Loading...";
            // 
            // FormIAMBrowse
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(805, 543);
            Controls.Add(splitContainer1);
            Controls.Add(statusStrip1);
            Controls.Add(chkSelDel);
            Controls.Add(toolStrip1);
            Name = "FormIAMBrowse";
            Text = "FromIAMBrowse";
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton tsddDocuments;
        private ToolStripButton tsbExportPec;
        private ToolStripButton tsbExit;
        private TCS.Desk.UI.Controls.ToolStripHost.TCSToolStripPagingSelector tcsToolStripPagingSelector;
        private TCS.Desk.UI.Controls.TCSListView lvResult;
        private CheckBox chkSelDel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private SplitContainer splitContainer1;
        private Label label1;
        private ComboBox cmbFilterCancelledStatus;
        private ComboBox cmbFilterOrdine;
        private Label lblLoading;

        /// <summary>
        /// Delegates to the base-class Excel export with the arguments `null` and `true`.
        /// </summary>
        private void tsbExportPec_Click(object sender, EventArgs e)
        {
            ExportDataSetToExcel(null, true);
        }
    }
}
