/*
 * Shows the attendance records of one course in a list. The constructor stores the course id in
 * m_lastSearch and selects "Ingressi". Search maps the combo text to a search type from 1 to 3,
 * shows the course title, loads rows into dtDb and binds them to lvResult. Changing the combo
 * selection runs Search again. The toolbar and button1 export dtDb to Excel or PDF, and the
 * toolbar search button only shows or hides the filter panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using EldaVio.Classi;
using TCS.Desk.Code.Controls;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;
using TCS.Desk.Data;
using TCS.Desk.UI.Controls;
using TCS.Desk.UI.Forms;

namespace EldaVio
{
    
    public partial class FormUserPresenzeInSala : FormBrowser
    {
        private IEnumerable<ListViewColumnBinder> _ListColumns;

        private IEnumerable<CMDENUGenericId> listaTipoStatoUtente;
        private PDTLibrary.Model.UserPresenzeCorso m_lastSearch;
        private SplitContainer splitContent;
        private ColumnHeader colCode;
        private ColumnHeader colVATCode;
        private ColumnHeader colNome;
        private ColumnHeader colAddress;
        private ContextMenuStrip toolMenu;
        private ToolStripMenuItem cmbInsert;
        private ToolStripMenuItem cmbUpdate;
        private ToolStripMenuItem cmbDelete;
        private ToolStripSeparator cmsSelect;
        private ToolStripMenuItem cmbSelect;
        private ToolStrip toolBar;
        private ToolStripButton tsbSearch;
        private ToolStripButton tsbExit;
        private ColumnHeader colTown;
        private ColumnHeader colZIPCode;
        private ColumnHeader colProvince;
        private ColumnHeader colTelephoneNumber;
        private ColumnHeader colFaxNumber;
        private ColumnHeader colMobileNumber;
        private ColumnHeader colEmailAddress;
        private ColumnHeader colStatusDescription;
        private ToolStripMenuItem cmbUserAccept;
        private ToolStripMenuItem cmbUserReject;
        private ToolStripMenuItem cmbPasswordReset;
        private ToolStripSeparator toolStripMenuItem1;
        private ColumnHeader colCognome;
        private ColumnHeader colAlternativeTelephoneNumber;
        private ColumnHeader colPECEmailAddress;
        private ColumnHeader colNumOrdine;
        private ColumnHeader colNumOdont;
        private TCSListView lvResult;
        private ToolStripMenuItem copiaToolStripMenuItem;
        private ToolStripMenuItem copiaRigaToolStripMenuItem;
        private ToolStripButton tsbDownload;
        private GroupBox groupBox1;
        private Label LBLCorso;
        private Label label8;
        private ComboBox CBTipoRicerca;
        private ToolStripButton tsbExportPdf;
        private Button button1;
        /// <summary>
        /// Search type sent to PresenzeInSalaGet: 1 for "Ingressi", 2 for "Lista Timbrature", 3 for
        /// "Tempo Reale". Search sets it again from the combo on every call.
        /// </summary>
        private int tiporicerca = 0;

        
        public FormUserPresenzeInSala (int idcorso, CMDGUIFormMode mode)
            : base(mode)
        {
            InitializeComponent();

            // m_lastSearch must hold IdCorso before Search runs, because Search reads the course
            // id only from it.
            m_lastSearch = new PDTLibrary.Model.UserPresenzeCorso();
            m_lastSearch.IdCorso = idcorso;
            // InitializeComponent has already wired SelectedIndexChanged, so this assignment runs
            // its handler, which calls Search. Search reads SelectedItem, so the combo must have a
            // selection before Search is called.
            CBTipoRicerca.SelectedItem = "Ingressi";
            tiporicerca = 1;
            Search(false,false);
       

           
        }    


        #region Properties
        public override IEnumerable<ListViewColumnBinder> ListColumns
        {
            get
            {
                // The binder list is built on the first get and then kept. Each binder pairs a
                // name with a caption, for example "Ingresso" is shown as "Ora".
                if (_ListColumns == null)
                {
                    _ListColumns = new List<ListViewColumnBinder>
                    {
                        
                        new ListViewColumnBinder(
                            "CodiceFiscale", 
                            "C.F."),
                        new ListViewColumnBinder(
                            "Nome", 
                            "Nome"),
                        new ListViewColumnBinder(
                            "Cognome", 
                            "Cognome"),
                        new ListViewColumnBinder(
                            "Ingresso", 
                            "Ora"),
                         new ListViewColumnBinder(
                            "Operazione", 
                            "Operazione")
                    };
                }

                return _ListColumns;
            }
        }




        public override TCSListView ListResult
        {
            get { return lvResult; }
        }




        public int SelectedId { get; private set; }

        #endregion

       
        #region FormBrowser


       

        /// <summary>
        /// Any failure inside the try, such as a null SelectedItem or a course lookup that returns
        /// no rows, is logged and not thrown. The list then keeps whatever state it had reached.
        /// </summary>
        public override void Search(bool showLastSearchData,bool refreshOnly=false)
        {
            // The base search runs first, before this form reloads and rebinds its data.
            base.Search(showLastSearchData, refreshOnly);

            try
            {
                // Combo text that matches none of the three labels leaves tiporicerca at its
                // previous value.
                if (CBTipoRicerca.SelectedItem.ToString() == "Ingressi") tiporicerca = 1;
                if (CBTipoRicerca.SelectedItem.ToString() == "Lista Timbrature") tiporicerca = 2;
                if (CBTipoRicerca.SelectedItem.ToString() == "Tempo Reale") tiporicerca = 3;

                DataTable tbcorso = new DataTable();
                tbcorso = PDTLibrary.Model.CMDCommon.ANCGet(m_lastSearch.IdCorso);
                // Only the first row's "Titolo" is shown. An empty table throws here, before dtDb
                // is reloaded.
                LBLCorso.Text  = tbcorso.Rows[0]["Titolo"].ToString ();

                dtDb = PDTLibrary.Model.CMDCommon.PresenzeInSalaGet(m_lastSearch.IdCorso,0,tiporicerca);

               
                    // The list is cleared before binding so rows from the previous search type do
                    // not pile up. The first row is selected only when at least one row came back.
                    lvResult.Items.Clear();
                    listBind(dtDb);
                    if (lvResult.Items.Count > 0)
                        lvResult.Items[0].Selected = true;

                    lvResult.Refresh();
                
            }
            catch (Exception ex)
            {
                LogUtils.Instance.ReportError(ex);
            }
        }

        #endregion

        #region Event handler

        private void CopyListViewToClipboard(object sender, EventArgs e)
        {
            Clipboard.Clear();
            // Replaces the clipboard contents with the text that getBuffer returns for the whole
            // list.
            Clipboard.SetText(ListResult.getBuffer());
        }

        #endregion




        #region Form Events

        private void tsbExit_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        private void tsbDownload_Click(object sender, EventArgs e)
        {
            ExportDataSetToExcel(null, false);
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            // Only toggles the filter panel. A new search runs when the combo selection changes,
            // not here.
            splitContent.Panel1Collapsed = !splitContent.Panel1Collapsed;
        }

        private void CBTipoRicerca_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search(false,false);
        }

        private void tsbExportPdf_Click(object sender, EventArgs e)
        {
            // Exports dtDb from the last successful Search, so it can be stale if a later Search
            // failed.
            EldaVio.Classi.tool.ExportDataTableToPdf(dtDb);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            EldaVio.Classi.tool.ExportDataTableToPdf(dtDb);
            // Reads Presenze.pdf from the user's desktop after the export. If that file does not
            // exist, ReadAllBytes throws, and this handler does not catch it.
            string sourceTempPdfPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),"Presenze.pdf");

            PrintAndOpenFile(System.IO.File.ReadAllBytes(sourceTempPdfPath));
        }
    }
}
