/*
 * Registers a procurement record, keyed by its CIG, with a remote publication service through
 * SecureWS, then manages that record's link attachments. Crea Gara runs btnXmlCreate_Click. It
 * picks a tree node from the chosen procedure type, derives a type code, rejects a known CIG,
 * creates the record with its links, and can mirror it under manifestazione nodes. When no node
 * matches, it falls back to Gara_save, which uses fixed codes and creates a record pair with gara
 * details. Saves store the new record in ID (Gara_save also sets MsdId), which dg_refresh and
 * btnAdd_Click read, so Allega stays disabled until a save succeeds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using TCS.Desk.UI.Forms;
using PDTLibrary.Model;
using TCS.Data.Model;
using TCS.Desk.Code.Enums;
using System.Diagnostics;
using PDTLibrary.Data;
using PDTLibrary.PDTWS;

namespace EldaVio
{
    public partial class FormInsertBdncp : FormDetail
    {
        private int MessageDetailId = 0;
        private int DetailId = 0;
        private decimal TotImporto = 0;
        private string ragionesociale = "";
        private string codicefiscale = "";
        private bool cfestero = false;
        private string ruolo = "";
        private string APPARTENTENTEGRUPPO = "";
        private bool appgruppo = false;
        private string gruppo = "";
        private bool aggiudicatario = false;
        /// <summary>
        /// Rejected entries: DataToControl adds its CIG, Descrizione and Errore columns once, and
        /// each duplicate CIG found by a save path appends a row here.
        /// </summary>
        private DataTable dtscarto = new DataTable();
        /// <summary>
        /// Starts at 1 and is raised once for each "M" row read by btnXmlCreateold_Click.
        /// </summary>
        private int record_elaborati = 1;
        private int record_scartati = 0;
        private int record_inseriti = 0;
        /// <summary>
        /// Mirrors cBAutoPub through DataToControl and cBAutoPub_CheckedChanged; the save paths
        /// read cBAutoPub.Checked directly instead of this field.
        /// </summary>
        private bool AutoPubblicazione = false;
        /// <summary>
        /// Id of the record last created by a save path; dg_refresh and the attachment browser are
        /// scoped to it, and btnNew_Click resets it to 0. After Gara_save it holds the second,
        /// "Determina" record, not the first.
        /// </summary>
        private int ID = 0;
        /// <summary>
        /// Gara-detail id returned by MSDGareSet; only Gara_save assigns it, so after btnNew_Click
        /// and a tree-node save it stays 0.
        /// </summary>
        private int MsdId = 0;
        /// <summary>
        /// Id of the last manifestazione record found or created in the loop of btnXmlCreate_Click.
        /// </summary>
        private int idManifestazione = 0;

        public FormInsertBdncp()
        {
            // InitializeComponent must run first because DataToControl reads and sets the
            // designer's controls.
            this.InitializeComponent();
            this.DataToControl();
        }
        /// <summary>
        /// Runs once from the constructor; calling it again would fail, because the dtscarto
        /// columns already exist and DataTable rejects duplicate column names.
        /// </summary>
        private void DataToControl()
        {
            CMDCATWebService WSCat = new CMDCATWebService();
            this.dtIns.Value = System.DateTime.Now;
            dtscarto.Columns.Add("CIG", typeof(string));
            dtscarto.Columns.Add("Descrizione", typeof(string));
            dtscarto.Columns.Add("Errore", typeof(string));
            // Allega needs a saved record (ID) to attach to, so it starts disabled.
            this.btnAdd.Enabled = false;
            this.AutoPubblicazione = this.cBAutoPub.Checked;
        }

        /// <summary>
        /// Reads sheet PA33 of a chosen workbook row by row. "D" rows fill the company fields, and
        /// each "M" row with non-empty f3 calls Gara_save, which takes CIG, description and links
        /// from the form's text boxes, not from the row.
        /// </summary>
        private void btnXmlCreateold_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Tutti i tipi|*.*";
            dialog.DefaultExt = "*.*";
            dialog.Multiselect = false;
            DialogResult result = dialog.ShowDialog(this);
            string fileName = dialog.FileName;
            // FileName is read before disposing, and the result is checked only after, so
            // cancelling still disposes the dialog.
            dialog.Dispose();
            if (result != DialogResult.OK)
                return;

            string pathFile = fileName;
            // The Excel 12.0 extended property goes through the ACE OLEDB 12.0 provider, which
            // must be installed on the machine.
            string connectionString = $"Provider=Microsoft.ACE.OLEDB.12.0;Data Source={pathFile};Extended Properties='Excel 12.0;HDR=no'";

            // HDR=no names the columns F1, F2 and so on. The DataRow indexer matches names
            // case-insensitively, so "F4" and "f6" both resolve. This read is inside the try, so
            // its errors are caught below.
            try
            {
                // Only rows where both column 2 and column 3 hold a value reach the switch below.
                DataTable dt = GetDataTable("SELECT * from [PA33$] where f2 is not null and f3 is not null", connectionString);
                foreach (DataRow row in dt.Rows)
                {
                    // Lets the UI repaint and handle input while the loop runs on the UI thread.
                    System.Windows.Forms.Application.DoEvents();
                    switch (row["f2"].ToString())
                    {
                        case "M":
                            if (row["f3"].ToString() != "") Gara_save();
                            record_elaborati++;
                            break;
                        case "D":
                            ragionesociale = row["F4"].ToString();
                            codicefiscale = row["F5"].ToString();
                            // Any value other than exactly "N" counts as foreign, so an empty cell
                            // gives true.
                            cfestero = row["f6"].ToString() == "N" ? false : true;
                            ruolo = row["f7"].ToString();
                            // A flag is true for any non-empty cell: "X" gives true, "" gives
                            // false; f10 follows the same rule.
                            appgruppo = row["f8"].ToString() == "" ? false : true;
                            gruppo = row["f9"].ToString();
                            aggiudicatario = row["f10"].ToString() == "" ? false : true;
                            break;
                    }

                }
                MessageBox.Show("Importazione effettuata con successo ");
            }
            catch
            {
                // An exception ends the loop at the failing row; saves already done for earlier
                // rows stay in place.
                MessageBox.Show("Errore importazione file");
            }
            System.Windows.Forms.Application.DoEvents();

        }

        /// <summary>
        /// Tree-node save path wired to the Crea Gara button; it falls back to Gara_save only when
        /// no node name matches.
        /// </summary>
        private void btnXmlCreate_Click(object sender, System.EventArgs e)
        {
            string linkBdncp = "";
            SecureWS Ws = new SecureWS();

            CMDWSXResponse dse = Ws.TreeViewGet(0, "", "Affidamenti Diretti");

            // The BDNPCLink setting is a format string whose {0} placeholder receives the CIG
            // typed by the user.
            linkBdncp = Ws.GetConfig("BDNPCLink");
            linkBdncp = string.Format(linkBdncp, txtCIG.Text);


            // Neither option checked shows a warning and returns before anything is written.
            if (rbAffDiretto.Checked)
                dse = Ws.TreeViewGet(0, "", "Affidamenti Diretti");
            else if (rbGara.Checked)
                dse = Ws.TreeViewGet(0, "", "Procedure di Gara");
            else
            {
                MessageBox.Show("Attenzione Selezionare il tipo di procedura");
                return;
            }
            // Node lookup tries the selected name, then "PROCEDURE", then the 2024 procedures
            // node, each only when the previous query returned no rows.
            if (dse.DataSet.Tables[0].Rows.Count == 0)
                dse = Ws.TreeViewGet(0, "", "PROCEDURE");


            if (dse.DataSet.Tables[0].Rows.Count == 0)
                dse = Ws.TreeViewGet(0, "", "Procedure a partire dal 1 Gennaio 2024");


            if (dse.DataSet.Tables[0].Rows.Count == 0)
                Gara_save();
            else
            {
                string typeCode2 = "";
                string typeCode = "";
                // The type code is the first matching node's node_PK plus 1000; for example,
                // node_PK 59 gives "1059".
                int numero = Convert.ToInt32(dse.DataSet.Tables[0].Rows[0]["node_PK"]) + 1000;
                string typeCodeAffDiretto = numero.ToString();

                // With automatic publication the node's code is the main type code; otherwise the
                // main code is the fixed "1999" and the node's code goes into typeCode2, the same
                // split Gara_save makes.
                if (cBAutoPub.Checked)
                    typeCode = typeCodeAffDiretto;              // Affidamenti DIretti
                else
                {
                    typeCode = "1999";          // Affidamenti DIretti
                    typeCode2 = typeCodeAffDiretto;                 // Affidamenti DIretti da Pubblicare
                }

                // Salvataggio
                // 1) Verifica se presente
                dse = Ws.MessageSpoolerDuplicateGet(0, txtCIG.Text, "", "", "", "");
                // The lookup passes only the CIG, with an empty type code (Gara_save passes
                // typeCode). A hit counts the CIG as rejected, logs it in dtscarto and writes
                // nothing.
                if (dse.DataSet.Tables[0].Rows.Count > 0)
                {
                    record_scartati++;
                    dtscarto.Rows.Add(txtCIG.Text, txtDescription.Text, "CIG DUPLICATO");
                    MessageBox.Show("ATTENZIONE!! CIG già inserito");
                    return;
                }

                dse = Ws.MessageSpoolerSet(0, "CIG:" + txtCIG.Text, 0, "", 0, typeCode, txtDescription.Text, "-", "", System.DateTime.Now, 0, "", typeCode2, dtIns.Value, 0, Program.Operator.UserName, 0, dtIns.Value);
                // The new record's id comes from the first row of the response and is kept in ID
                // for the attachments below and for Allega.
                ID = (int)dse.DataSet.Tables[0].Rows[0]["id"];

                dse = Ws.AllegatiSet(0, ID, 0, "LINK", "Link BDNCP", linkBdncp, dtIns.Value, Program.Operator.UserName);

                // txtProcedure is hidden in the designer; when it holds text, that text fills the
                // {0} placeholder of the N4MLink setting.
                if (txtProcedure.Text != "")
                {
                    string link4m = Ws.GetConfig("N4MLink");
                    link4m = string.Format(link4m, txtProcedure.Text);
                    dse = Ws.AllegatiSet(0, ID, 0, "LINK", "CLICCA QUI PER DOCUMENTAZIONE DI GARA", link4m, dtIns.Value, Program.Operator.UserName);
                }
                if (txtLink.Text != "")
                {
                    // The user's link is stored exactly as typed, under the same caption as the
                    // N4M link.
                    dse = Ws.AllegatiSet(0, ID, 0, "LINK", "CLICCA QUI PER DOCUMENTAZIONE DI GARA", this.txtLink.Text, dtIns.Value, Program.Operator.UserName);
                }

                MessageBox.Show("Creazione scheda in trasparenza effettuata correttamente");
                // Enabled only here, after ID points at the new record, so attachments cannot be
                // added to a missing record.
                this.btnAdd.Enabled = true;
                this.dg_refresh();

                // The loop visits every tree node whose name contains "manifestazion". It reuses
                // that node's record for this CIG or creates one, then attaches a link back to the
                // record created above.
                if (MessageBox.Show("Inserire in Manifestazioni di interesse ?", "Profilo Committente", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    CMDWSXResponse dse2 = Ws.TreeViewGet(0, "", "");
                    // DataTable.Select LIKE uses the table's CaseSensitive setting, false by
                    // default, so "Manifestazione" and "MANIFESTAZIONI" both match.
                    DataRow[] rw = dse2.DataSet.Tables[0].Select("NODE_NAME like '%manifestazion%'");

                    foreach (DataRow rel in rw)
                    {
                        PDTLibrary.Model.CMDDATMessageSpooler ms = new PDTLibrary.Model.CMDDATMessageSpooler();
                        // The duplicate query can return rows of other type codes, so the loop
                        // below accepts only the row whose TypeCode equals this node's node_PK
                        // plus 1000.
                        dse2 = Ws.MessageSpoolerDuplicateGet(0, txtCIG.Text, (Convert.ToInt32(rel["node_PK"]) + 1000).ToString(), txtDescription.Text, "", "");
                        bool trovato = false;
                        if (dse2.DataSet.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow rw2 in dse2.DataSet.Tables[0].Rows)
                            {
                                if (Convert.ToInt32(rw2["TypeCode"]) == Convert.ToInt32(rel["node_PK"]) + 1000)
                                {
                                    ms.Load(Convert.ToInt32(rw2["id"]));
                                    trovato = true;
                                    break;
                                }
                            }
                        }
                        // A new record gets "-" as body and the current time for its caricamento,
                        // expiry and insert dates.
                        if (!trovato)
                        {
                            ms.Body = "-";
                            ms.Description = "CIG:" + txtCIG.Text;
                            ms.Subject = txtDescription.Text;
                            ms.TypeCode = (Convert.ToInt32(rel["node_PK"]) + 1000).ToString();
                            ms.CaricamentoDate = System.DateTime.Now;
                            ms.ExpireDate = System.DateTime.Now;
                            ms.InsertDate = System.DateTime.Now;
                            ms.OperatorCode = Program.Operator.UserName;
                            ms.Save();
                        }

                        // ms.Id is set either by Load on the reused record or by Save on the new
                        // one.
                        idManifestazione = ms.Id;

                        // URL of the transparency scheda for ID, the record created above; it
                        // becomes the manifestazione record's documentation link.
                        string linkManifestazioneDocuementazione = Ws.Temis_URLSchedaGet("", ID);

                        dse = Ws.AllegatiSet(0, idManifestazione, 0, "LINK", "CLICCARE QUI PER LA DOCUMENTAZIONE", linkManifestazioneDocuementazione, System.DateTime.Now, Program.Operator.UserName);

                    }
                    // Shown after the loop whatever the number of matching nodes, including none.
                    MessageBox.Show("Scheda inserita con successo in MANIFESTAZIONE DI INTERESSI");
                }

            }


        }

        /// <summary>
        /// Fallback save with fixed codes. It creates a main record and its gara detail, attaches
        /// the links, then creates an "Avvisi e Bandi" Determina record with its own gara detail
        /// and BDNCP link. Each record is created with id 0, then saved again under its id with
        /// MsdId to link the detail.
        /// </summary>
        private void Gara_save()
        {
            string typeCode2 = "";
            string typeCode = "";
            string typeCodeManifestazione = "";
            string typeCode2Manifestazione = "";

            // Automatic publication files the records directly under 1059 and 1062; otherwise both
            // go under "1999", with 1059 and 1062 passed as the secondary codes.
            if (cBAutoPub.Checked)
            {
                typeCode = "1059";
                typeCodeManifestazione = "1062";
            }
            else
            {
                typeCode2 = "1059";
                typeCode = "1999";
                typeCode2Manifestazione = "1062";
                typeCodeManifestazione = "1999";
            }
            SecureWS Ws = new SecureWS();
            string linkBdncp = Ws.GetConfig("BDNPCLink");
            string strStrutturaProponete = Ws.GetConfig("StrutturaProponenete");
            string cfStrutturaProponente = Ws.GetConfig("CFStrutturaProponente");
            linkBdncp = string.Format(linkBdncp, txtCIG.Text);
            try
            {
                // Salvataggio
                // 1) Verifica se presente
                CMDWSXResponse dse2 = Ws.MessageSpoolerDuplicateGet(0, txtCIG.Text, typeCode, "", "", "");
                // Here the duplicate lookup is scoped by typeCode, which is "1999" for every
                // manual-publication save.
                if (dse2.DataSet.Tables[0].Rows.Count > 0)
                {
                    record_scartati++;
                    dtscarto.Rows.Add(txtCIG.Text, txtDescription.Text, "CIG DUPLICATO");
                    MessageBox.Show("ATTENZIONE!! CIG già inserito");
                    return;
                }

                dse2 = Ws.MessageSpoolerSet(0, "CIG: " + txtCIG.Text, 0, "", 0, typeCode, txtDescription.Text, "Procedura BDNCP", "", System.DateTime.Now, 0, "", typeCode2, dtIns.Value, 0, Program.Operator.UserName, 0, dtIns.Value);
                this.ID = (int)dse2.DataSet.Tables[0].Rows[0]["id"];
                DateTime dtFinale = DateTime.MinValue;
                DateTime dtIniziale = DateTime.MinValue;
                // Start and end dates are passed as DateTime.MinValue, and the amounts as zero.
                dse2 = Ws.MSDGareSet(0, this.ID, txtCIG.Text, "", strStrutturaProponete, cfStrutturaProponente, txtDescription.Text, "Procedura BDNCP", Convert.ToDecimal("0"), Convert.ToDecimal("0"), "", "", dtFinale, dtIniziale, Program.Operator.UserName, 0, "", 0, 0);
                this.MsdId = (int)dse2.DataSet.Tables[0].Rows[0]["id"];

                // MessageSpooler (Affidamenti Diretti)
                dse2 = Ws.MessageSpoolerSet(this.ID, "CIG: " + txtCIG.Text, 0, "", 0, typeCode, txtDescription.Text, "-", "", DateTime.MinValue, 0, "", typeCode2, dtIns.Value, MsdId, Program.Operator.UserName, 0, DateTime.MinValue);

                // Only the BDNCP link carries MsdId; the optional links below pass 0 and are tied
                // to the record id alone.
                CMDWSXResponse dse = Ws.AllegatiSet(0, this.ID, MsdId, "LINK", "Link BDNCP", linkBdncp, Convert.ToDateTime(DateTime.Now), Program.Operator.UserName);
                if (txtProcedure.Text != "")
                {
                    string link4m = Ws.GetConfig("N4MLink");
                    link4m = string.Format(link4m, txtProcedure.Text);
                    dse = Ws.AllegatiSet(0, ID, 0, "LINK", "CLICCA QUI PER DOCUMENTAZIONE DI GARA", link4m, Convert.ToDateTime(DateTime.Now), Program.Operator.UserName);
                }
                if (txtLink.Text != "")
                {
                    dse = Ws.AllegatiSet(0, ID, 0, "LINK", "CLICCA QUI PER DOCUMENTAZIONE DI GARA", txtLink.Text, Convert.ToDateTime(DateTime.Now), Program.Operator.UserName);
                }

                // MessageSpooler (Avvisi e bandi)
                dse2 = Ws.MessageSpoolerSet(0, "CIG:" + txtCIG.Text + " - Determina", 0, "", 0, typeCodeManifestazione, "Avvisi e Bandi", txtDescription.Text, "", System.DateTime.Now, 0, "", typeCode2Manifestazione, dtIns.Value, 0, Program.Operator.UserName, 0, dtIns.Value);
                // ID moves to the Determina record; the attachments above stay on the first
                // record.
                this.ID = (int)dse2.DataSet.Tables[0].Rows[0]["id"];
                // new DateTime() equals DateTime.MinValue, the same empty dates the first
                // MSDGareSet call receives.
                dse2 = Ws.MSDGareSet(0, this.ID, txtCIG.Text, "", strStrutturaProponete, cfStrutturaProponente, txtDescription.Text, "", 0, 0, "Avvisi e Bandi", "", new System.DateTime(), new System.DateTime(), Program.Operator.UserName, 0, "", 0, 0);
                this.MsdId = (int)dse2.DataSet.Tables[0].Rows[0]["id"];
                dse2 = Ws.MessageSpoolerSet(this.ID, "CIG:" + txtCIG.Text + " - Determina", 0, "", 0, typeCodeManifestazione, "Avvisi e Bandi", txtDescription.Text, "", DateTime.MinValue, 0, "", typeCode2Manifestazione, dtIns.Value, MsdId, Program.Operator.UserName, 0, DateTime.MinValue);
                dse = Ws.AllegatiSet(0, this.ID, this.MsdId, "LINK", "Link BDNCP", linkBdncp, Convert.ToDateTime(DateTime.Now), Program.Operator.UserName);
            }
            catch (Exception ex)
            {
                // The return skips enabling Allega and refreshing the grid; records created before
                // the failing call are not removed here.
                MessageBox.Show(ex.Message, "Attenzione");
                return;
            }
            // Reached only when the try block completed without returning on a duplicate.
            MessageBox.Show("Creazione scheda in trasparenza effettuata correttamente");
            this.btnAdd.Enabled = true;
            this.dg_refresh();
        }

        /// <summary>
        /// The using blocks close the reader, command and connection on return and on exceptions;
        /// the rows are already copied into dt, so returning inside them is safe.
        /// </summary>
        private DataTable GetDataTable(string sql, string connectionString)
        {
            DataTable dt = new DataTable();
            using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connectionString))
            {
                conn.Open();
                using (System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(sql, conn))
                {
                    using (System.Data.OleDb.OleDbDataReader rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                        return dt;
                    }
                }
            }
        }


        /// <summary>
        /// Creazione del file csv a partire da un datatable
        /// </summary>
        public void CreateCSVFile(DataTable dt, string strFilePath)
        {
            // Writes a semicolon-separated file: a header of column names, then one line per row,
            // with DBNull written as an empty field. For dtscarto the header is
            // "CIG;Descrizione;Errore".
            try
            {

                // Create the CSV file to which grid data will be exported.
                StreamWriter sw = new StreamWriter(strFilePath, false);
                // First we will write the headers.
                int iColCount = dt.Columns.Count;
                for (int i = 0; i < iColCount; i++)
                {
                    sw.Write(dt.Columns[i]);
                    if (i < iColCount - 1)
                    {
                        sw.Write(";");
                    }
                }
                // StreamWriter.NewLine defaults to Environment.NewLine, "\r\n" on Windows.
                sw.Write(sw.NewLine);

                // Now write all the rows.
                foreach (DataRow dr in dt.Rows)
                {
                    for (int i = 0; i < iColCount; i++)
                    {
                        if (!Convert.IsDBNull(dr[i]))
                        {
                            sw.Write(dr[i].ToString());
                        }
                        if (i < iColCount - 1)
                        {
                            sw.Write(";");
                        }
                    }
                    sw.Write(sw.NewLine);
                }
                sw.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void cBAutoPub_CheckedChanged(object sender, EventArgs e)
        {
            this.AutoPubblicazione = this.cBAutoPub.Checked;
        }

        private void btnXLSesp_Click(object sender, EventArgs e)
        {
            // The @ before System is only a verbatim-identifier prefix; the folder comes from the
            // PathXlsDownload app setting, with \scarto.csv appended.
            string path = @System.Configuration.ConfigurationManager.AppSettings["PathXlsDownload"];
            OpenFile(path + @"\scarto.csv");
        }

        private void FormImportFromXLS_Load(object sender, EventArgs e)
        {
            // The comparison is exact and case-sensitive, so only the string "true" enables the
            // date picker here.
            if (CMDCommon.Getkey("PubKeyUnlock") == "true")
                dtIns.Enabled = true;
        }

        /// <summary>
        /// Clears inputs and record ids, so the next save starts fresh and Allega has no record
        /// until one is created.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            txtCIG.Text = "";
            txtDescription.Text = "";
            txtLink.Text = "";
            txtProcedure.Text = "";
            rbGara.Checked = false;
            rbAffDiretto.Checked = false;
            this.ID = 0;
            this.MsdId = 0;
            btnAdd.Enabled = false;
            if (dgAllegati.Rows.Count > 0)
            {
                // Removes the first row until none remain; the counter n takes no part in the
                // condition.
                for (int n = 0; dgAllegati.Rows.Count > 0; n++)
                    dgAllegati.Rows.RemoveAt(0);
            }
            this.dgAllegati.Refresh();
        }

        /// <summary>
        /// Rebuilds the grid from the service: it clears the rows, builds a five-column table,
        /// loads the attachments for ID and MsdId, and binds the table. Service errors are shown in
        /// a message box, and the grid is left cleared.
        /// </summary>
        private void dg_refresh()
        {
            if (dgAllegati.Rows.Count > 0)
            {
                for (int n = 0; dgAllegati.Rows.Count > 0; n++)
                    dgAllegati.Rows.RemoveAt(0);
            }
            dgAllegati.Refresh();

            int MessageSpoolerId = 0;
            if (MsdId == 0)
                MessageSpoolerId = ID;

            DataTable dtAllegati = new DataTable();
            dtAllegati.Columns.Add("Azione".ToString());
            dtAllegati.Columns.Add("Allegato".ToString());
            dtAllegati.Columns.Add("Id".ToString());
            dtAllegati.Columns.Add("Pubblicato".ToString());
            dtAllegati.Columns.Add("Operatore".ToString());
            try
            {
                CMDCATWebService WSCat = new CMDCATWebService();
                CMDWSXResponse dse2f = WSCat.AllegatiGet(0, ID, MsdId, "", "", "", DateTime.MinValue);

                foreach (DataRow rw in dse2f.DataSet.Tables[0].Rows)
                {
                    DataRow rel = dtAllegati.NewRow();
                    rel["Azione"] = "Elimina";
                    rel["Allegato"] = rw["AllDescription"];
                    rel["Id"] = rw["Id"];
                    // The DataRow indexer matches column names case-insensitively, so "pubblicato"
                    // resolves to the "Pubblicato" column.
                    rel["pubblicato"] = rw["AllPubblicationDate"];
                    rel["Operatore"] = rw["AlloperatorCode"];
                    dtAllegati.Rows.Add(rel);
                }

                dgAllegati.DataSource = dtAllegati;
                dgAllegati.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                // Index 2 is "Id", following the Columns.Add order above; it stays hidden but
                // available in the bound rows.
                dgAllegati.Columns[2].Visible = false;
                dgAllegati.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            catch (Exception up)
            {
                MessageBox.Show(up.Message, "Attenzione");
            }
        }

        /// <summary>
        /// Opens the attachment browser modally on the current record, then reloads the grid so new
        /// attachments appear.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormAttachmentBrowser ctrl = new FormAttachmentBrowser(ID, CMDGUIFormMode.Edit, 0, MsdId.ToString());
            // dtPubblication is static, so it is set before ShowDialog for the browser to use this
            // form's publication date.
            FormAttachmentBrowser.dtPubblication = dtIns.Value;
            ctrl.ShowDialog(this);
            TCS.Desk.Code.Enums.CMDGUIFormResult dres = ctrl.Result;
            ctrl.Dispose();

            dg_refresh();
        }

    }
}
