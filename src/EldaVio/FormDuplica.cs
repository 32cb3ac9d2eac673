/*
 * Duplicates a spooler record under a new CIG typed by the user. The click handler copies the
 * selected record as a type "1999" entry whose description is the new CIG, creates a new tender
 * for it through the SecureWS web service, and copies the original's participants, payments and
 * attachments onto that tender. It then finds a second record with the same description as the
 * selected one. It copies that record with the old CIG replaced by the new one, gives it its own
 * new tender and copies its attachments too. The record and CIG passed to the constructor feed
 * every step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PDTLibrary.PDTWS;
using PDTLibrary.Data;
using PDTLibrary.Model;



namespace EldaVio
{
    public partial class FormDuplica : Form
    {
        /// <summary>
        /// Record selected for duplication; its Id, MSDId, FatherId and Description drive every
        /// lookup in the click handler.
        /// </summary>
        private CMDDATMessageSpooler m_Entity = null;
        /// <summary>
        /// CIG of the selected record, used near the end as the text to replace inside the second
        /// copy's description.
        /// </summary>
        private string _CIG = "";

        public FormDuplica(CMDDATMessageSpooler message, string CIG)
        {
            InitializeComponent();
            m_Entity = message;
            _CIG = CIG;
        }

        /// <summary>
        /// Nothing is written unless the CIG box holds text; only an exact empty string is
        /// rejected, so a single space passes.
        /// </summary>
        private void btnDuplica_Click(object sender, EventArgs e)
        {
            //controlli
            if (this.tBCIG.Text == "") MessageBox.Show("Non è possibile duplicare una scheda avente CIG vuoto");
            else
            {
                Cursor.Current = Cursors.WaitCursor;

                // One web service client serves every Get and Set call below.
                SecureWS ws = new SecureWS();

                CMDDATMessageSpooler msgSpoolerEntity = new CMDDATMessageSpooler();
                // A fresh instance is loaded from storage instead of changing m_Entity, so the
                // selected record in memory keeps its own values.
                msgSpoolerEntity.Load(m_Entity.Id);
                msgSpoolerEntity.Id = 0;
                // The old type is kept in Categoria before the type is forced to "1999"; a source
                // that is already "1999" keeps the Categoria it was loaded with. E.g. TypeCode
                // "1062" ends as Categoria "1062", TypeCode "1999".
                if (msgSpoolerEntity.TypeCode != "1999") msgSpoolerEntity.Categoria = msgSpoolerEntity.TypeCode;
                msgSpoolerEntity.TypeCode = "1999";
                // MSDId is cleared here, so the check further down sees a difference as soon as
                // the new tender gets any id other than 0.
                msgSpoolerEntity.MSDId = 0;
                msgSpoolerEntity.Description = this.tBCIG.Text;
                
                string msg = "";
                if (msgSpoolerEntity.Save(out msg))
                {
                    //salvataggio gara cig modificato
                    CMDWSXResponse tblResponse = ws.MSDGareGet(m_Entity.MSDId, m_Entity.Id, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue);
                    // Amounts arrive as display text. An empty value becomes "0"; otherwise the
                    // euro sign and dots are removed, e.g. "€ 1.250" gives "1250", which
                    // Convert.ToDecimal then parses with the current culture.
                    string ImportoAggiudicazione = tblResponse.DataSet.Tables[0].Rows[0]["ImportoAggiudicazione"].ToString() == "" ? "0" : tblResponse.DataSet.Tables[0].Rows[0]["ImportoAggiudicazione"].ToString().Replace("€", "").Replace(".", "").Trim();
                    string ImportoLiquidato = tblResponse.DataSet.Tables[0].Rows[0]["ImportoLiquidato"].ToString() == "" ? "0" : tblResponse.DataSet.Tables[0].Rows[0]["ImportoLiquidato"].ToString().Replace("€", "").Replace(".", "").Trim();
                    string ImportoExtra = tblResponse.DataSet.Tables[0].Rows[0]["ImportoExtra"].ToString() == "" ? "0" : tblResponse.DataSet.Tables[0].Rows[0]["ImportoExtra"].ToString().Replace("€", "").Replace(".", "").Trim();
                    string ImportoBaseAsta = tblResponse.DataSet.Tables[0].Rows[0]["ImportoBaseAsta"].ToString() == "" ? "0" : tblResponse.DataSet.Tables[0].Rows[0]["ImportoBaseAsta"].ToString().Replace("€", "").Replace(".", "").Trim();

                    int id = 0;//0---> nuovo record
                    // Creates the copy's tender with the new CIG and the original's fields, linked
                    // to the Id the copy holds after Save; empty start and end dates are sent as
                    // DateTime.MinValue.
                    tblResponse = ws.MSDGareSet(id, msgSpoolerEntity.Id, this.tBCIG.Text, tblResponse.DataSet.Tables[0].Rows[0]["cup"].ToString(), tblResponse.DataSet.Tables[0].Rows[0]["StrutturaProponente"].ToString(), tblResponse.DataSet.Tables[0].Rows[0]["CFStrutturaProponente"].ToString(), tblResponse.DataSet.Tables[0].Rows[0]["OggettoBando"].ToString(), tblResponse.DataSet.Tables[0].Rows[0]["ProceduraScelta"].ToString(), Convert.ToDecimal(ImportoAggiudicazione), Convert.ToDecimal(ImportoLiquidato), "", "", tblResponse.DataSet.Tables[0].Rows[0]["InizioEffettivo"].ToString() == "" ? DateTime.MinValue : Convert.ToDateTime(tblResponse.DataSet.Tables[0].Rows[0]["InizioEffettivo"]), tblResponse.DataSet.Tables[0].Rows[0]["DataUltimazione"].ToString() == "" ? DateTime.MinValue : Convert.ToDateTime(tblResponse.DataSet.Tables[0].Rows[0]["DataUltimazione"]), Program.Operator.UserName, Convert.ToDecimal(ImportoExtra), tblResponse.DataSet.Tables[0].Rows[0]["NotaAggiudicazione"].ToString(), Convert.ToDecimal(ImportoBaseAsta), 0);
                    // Id of the new tender, kept for the attachments copied further down.
                    int msdId = (int)tblResponse.DataSet.Tables[0].Rows[0]["id"];

                    // The copy is linked to its new tender and the child data is copied only when
                    // the returned id differs from the MSDId cleared above.
                    if (msgSpoolerEntity.MSDId != (int)tblResponse.DataSet.Tables[0].Rows[0]["id"])
                    {
                        msgSpoolerEntity.MSDId = (int)tblResponse.DataSet.Tables[0].Rows[0]["id"];
                        msgSpoolerEntity.FatherId = 0;
                        msgSpoolerEntity.Save();//salvo il doc
                        
                        CMDDATMessageSpooler msgSpoolerEntityOri = new CMDDATMessageSpooler();
                        // Child data is read from the head record: the father when the selected
                        // record has one, otherwise the selected record itself.
                        msgSpoolerEntityOri.Load(m_Entity.FatherId == 0 ? m_Entity.Id : m_Entity.FatherId);
                        int fatid = 0;
                        if (msgSpoolerEntityOri.MSDId == 0) fatid = msgSpoolerEntityOri.Id;
                        
                        id = 0;//nuovo record
                        tblResponse = ws.DettagliGet(0, msgSpoolerEntityOri.MSDId, "", -1, -1, -1, "", "", "", -1);
                        // Each participant row is recreated under the new tender id; id stays 0 in
                        // every call, and an empty Partecipante is sent as 0.
                        foreach (DataRow dtRow in tblResponse.DataSet.Tables[0].Rows)
                        {
                            CMDWSXResponse respID = ws.DettagliSet(id, msgSpoolerEntity.MSDId, dtRow["ragionesociale"].ToString(), Convert.ToInt32(dtRow["identificativofiscaleestero"]), Convert.ToInt32(dtRow["partecipazioneingruppo"]), Convert.ToInt32(dtRow["aggiudicatario"]), dtRow["cfpiva"].ToString(), dtRow["ruolo"].ToString(), dtRow["gruppo"].ToString(), Convert.ToInt32(dtRow["Partecipante"].ToString() == "" ? "0" : dtRow["Partecipante"]));
                        }

                        tblResponse = ws.PagamentiGet(0, msgSpoolerEntityOri.MSDId, DateTime.MinValue, "", "", DateTime.MinValue);
                        foreach (DataRow dtRow in tblResponse.DataSet.Tables[0].Rows)
                        {
                            // Payments are keyed by the new tender id, as the participants. A null
                            // datapagamento is sent as DateTime.MinValue.
                            CMDWSXResponse respID = ws.PagamentiSet(0, msgSpoolerEntity.MSDId, dtRow["descrizione"].ToString(), Convert.ToDecimal(dtRow["importo"]), Convert.ToDateTime(dtRow["PubblicationDate"]), Program.Operator.UserName, dtRow["beneficiario"].ToString(), "", dtRow["datapagamento"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dtRow["datapagamento"]));
                        }

                        // Attachments are read by the head record's Id and tender, and written
                        // against the copy's Id and the new tender id msdId.
                        tblResponse = ws.AllegatiGet(0, msgSpoolerEntityOri.Id, msgSpoolerEntityOri.MSDId, "", "", "", DateTime.MinValue);
                        foreach (DataRow dtRow in tblResponse.DataSet.Tables[0].Rows)
                        {
                            //salvataggio allegati del doc
                            CMDWSXResponse respID = ws.AllegatiSet(0, msgSpoolerEntity.Id, msdId, dtRow["AllEnuAllegatoType"].ToString(), dtRow["AllDescription"].ToString(),dtRow["AllPath"].ToString(), Convert.ToDateTime(dtRow["AllPubblicationDate"]),Program.Operator.UserName);
                        }
                    }


                    //duplicazione doc originale
                    DataTable dt = null;
                    // Looks for a type "1062" record with the same description as the selected
                    // one; if none is found, a type "1999" record is searched with "1062" in a
                    // later argument.
                    dt = PDTLibrary.Model.CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1062", m_Entity.Description, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "","", 0, "");
                    
                    if (dt.Rows.Count == 0) dt = PDTLibrary.Model.CMDCommon.MessageSpoolerGet(0, "", 0, "", 0, "1999", m_Entity.Description, "", "", DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, 0, "", "1062", 0, "");

                    CMDDATMessageSpooler msgSpoolerEntityOri1 = new CMDDATMessageSpooler();
                    // Only the first matching row is used.
                    msgSpoolerEntityOri1.Load((int)dt.Rows[0]["id"]);
                    msgSpoolerEntityOri1.Id = 0;
                    msgSpoolerEntityOri1.MSDId = 0;
                    msgSpoolerEntityOri1.FatherId = 0;
                    
                    // The old CIG inside the description becomes the new one: with _CIG "A1" and
                    // "B2" typed, "Lavori CIG A1" becomes "Lavori CIG B2".
                    msgSpoolerEntityOri1.Description = msgSpoolerEntityOri1.Description.Replace(_CIG,this.tBCIG.Text);
                    // Same type handling as for the first copy: the old type moves to Categoria,
                    // the type becomes "1999".
                    if (msgSpoolerEntityOri1.TypeCode != "1999") msgSpoolerEntityOri1.Categoria = msgSpoolerEntityOri1.TypeCode;
                    msgSpoolerEntityOri1.TypeCode = "1999";
                    // This Save comes before MSDGareSet because the new tender is linked to the Id
                    // the copy holds after it.
                    msgSpoolerEntityOri1.Save();

                    // Reads the tender of the matched record by its MSDid and id.
                    DataTable dtGaraOri = ws.MSDGareGet((int)dt.Rows[0]["MSDid"], (int)dt.Rows[0]["id"], "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0];

                    id = 0;//0---> nuovo record
                    // Unlike the first tender, structure name and fiscal code come from
                    // CMDCommon.Getkey settings, amounts are 0 and dates are DateTime.MinValue;
                    // only CUP, oggettobando, tipoatto and fonte are taken from the original row.
                    tblResponse = ws.MSDGareSet(id, msgSpoolerEntityOri1.Id, this.tBCIG.Text, dtGaraOri.Rows[0]["CUP"].ToString(), CMDCommon.Getkey("StrutturaProponenete"), CMDCommon.Getkey("CFStrutturaProponente"), dtGaraOri.Rows[0]["oggettobando"].ToString(), "", 0, 0, dtGaraOri.Rows[0]["tipoatto"].ToString(), dtGaraOri.Rows[0]["fonte"].ToString(), DateTime.MinValue, DateTime.MinValue, Program.Operator.UserName, 0, "", 0, 0);
                    int msdOriId = (int)tblResponse.DataSet.Tables[0].Rows[0]["id"];

                    msgSpoolerEntityOri1.MSDId = (int)tblResponse.DataSet.Tables[0].Rows[0]["id"];
                    // A second Save stores the link to the tender created just above.
                    msgSpoolerEntityOri1.Save();//salvo il doc

                    // Attachments of the matched record are recreated on the second copy and its
                    // new tender.
                    tblResponse = ws.AllegatiGet(0, (int)dt.Rows[0]["id"], (int)dt.Rows[0]["msdid"], "", "", "", DateTime.MinValue);
                    foreach (DataRow dtRow in tblResponse.DataSet.Tables[0].Rows)
                    {
                        //salvataggio allegati del doc
                        CMDWSXResponse respID = ws.AllegatiSet(0, msgSpoolerEntityOri1.Id, msdOriId, dtRow["AllEnuAllegatoType"].ToString(), dtRow["AllDescription"].ToString(), dtRow["AllPath"].ToString(), Convert.ToDateTime(dtRow["AllPubblicationDate"]), Program.Operator.UserName);
                    }
                    
                    MessageBox.Show("Duplicazione effettuata con successo.", "Informazione", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The form closes only after both copies are done.
                    this.Close();

                }
                else
                {
                    // When the first Save fails nothing else is written and the form stays open so
                    // the operation can be repeated.
                    MessageBox.Show("Errore in fase di salvataggio.\n" + m_Entity.LastError + "\nRipetere l'operazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Restores the normal cursor after either branch.
                Cursor.Current = Cursors.Default;
            }
        }

        private void BtnChiudi_Click(object sender, EventArgs e)
        {
            // Closes the form without writing anything.
            this.Close();
        }
     }
}
