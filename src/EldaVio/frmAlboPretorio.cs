/*
 * Records the notice-board register number of a published tender. The constructor shows the
 * tender's CIG and subject, counts the attachments of the act through the web service, and fills
 * the number field with the tender row's id_albo when it has one. Gara looks up the tender row by
 * the entity's MSDId. Registra reads that row again and writes it back through MSDGareSet, with
 * every field copied unchanged except the new register number, then shows the outcome in lblEsito.
 */
namespace EldaVio
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Data;
    using PDTLibrary.Model;
    using PDTLibrary.PDTWS;

    /// <summary>
    /// The entry of a published tender on the notice board (Albo Pretorio): the operator gives the
    /// number of the board's register, which is kept on the tender row (id_albo) and passed on to
    /// the cards that replace it.
    /// </summary>
    public class frmAlboPretorio : Form
    {
        #region Variabili di Istanza
        /// <summary>
        /// The tender; its MSDId keys both the lookup in Gara and the save.
        /// </summary>
        private readonly CMDDATMessageSpooler m_Entity;
        /// <summary>
        /// The act; an Id of 0 means none was inserted.
        /// </summary>
        private readonly CMDDATMessageSpooler m_Atto;

        internal Label lblGara;
        internal Label lblAtto;
        internal NumericUpDown numRegistro;
        internal Button btnRegistra;
        internal Button btnChiudi;
        internal Label lblEsito;
        #endregion

        #region Costruttori
        public frmAlboPretorio(CMDDATMessageSpooler entity, CMDDATMessageSpooler atto)
        {
            InitializeComponent();
            btnRegistra.Click += new EventHandler(btnRegistra_Click);
            btnChiudi.Click += new EventHandler(btnChiudi_Click);
            m_Entity = entity;
            m_Atto = atto;
            lblGara.Text = "Gara: CIG " + entity.Description + " - " + entity.Subject;
            // When there is no act, the web service is not called and the count stays 0.
            int allegati = atto.Id == 0 ? 0 : new CMDCATWebService().AllegatiGet(0, atto.Id, atto.MSDId, "", "", "", DateTime.MinValue).DataSet.Tables[0].Rows.Count;
            lblAtto.Text = "Atto: " + (atto.Id == 0 ? "non inserito" : atto.Subject + " (" + allegati + " allegati)");
            DataRow gara = Gara();
            // A DBNull id_albo leaves the field at 0, which Registra treats as not given.
            if (gara != null && gara["id_albo"] != DBNull.Value)
                numRegistro.Value = (int)gara["id_albo"];
        }
        #endregion

        #region Metodi
        private DataRow Gara()
        {
            // MSDId 0 gives null without calling the web service.
            if (m_Entity.MSDId == 0)
                return null;
            DataTable dt = new CMDCATWebService().MSDGareGet(m_Entity.MSDId, 0, "", "", "", "", "", "", 0, 0, "", "", DateTime.MinValue, DateTime.MinValue).DataSet.Tables[0];
            // Only the first returned row is used.
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }
        #endregion

        #region Eventi
        /// <summary>Keeps the register number on the tender row, leaving its other fields as they are.</summary>
        private void btnRegistra_Click(object sender, EventArgs e)
        {
            // The row is read again so the write-back carries the current values of the other
            // fields, not the values from when the form was opened.
            DataRow r = Gara();
            // The field's minimum is 0, so 0 means no number was typed in.
            if (r == null || numRegistro.Value == 0)
            {
                MessageBox.Show("Indicare il numero di registro dell'Albo Pretorio.", "Albo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (SecureWS ws = new SecureWS())
            {
                // Each column is passed back as read, except the last argument. Null dates become
                // DateTime.MinValue, the same value the lookups pass for a missing date.
                CMDWSXResponse response = ws.MSDGareSet(m_Entity.MSDId, (int)r["messagespoolerid"], r["CIG"].ToString(), r["CUP"].ToString(), r["StrutturaProponente"].ToString(),
                    r["CFStrutturaProponente"].ToString(), r["OggettoBando"].ToString(), r["ProceduraScelta"].ToString(), (decimal)r["ImportoAggiudicazione"],
                    (decimal)r["ImportoLiquidato"], r["tipoatto"].ToString(), r["fonte"].ToString(),
                    r["InizioEffettivo"] == DBNull.Value ? DateTime.MinValue : (DateTime)r["InizioEffettivo"],
                    r["DataUltimazione"] == DBNull.Value ? DateTime.MinValue : (DateTime)r["DataUltimazione"], Program.Operator.UserName,
                    (decimal)r["ImportoExtra"], r["NotaAggiudicazione"].ToString(), (decimal)r["ImportoBaseAsta"], (int)numRegistro.Value);
                // ErrorCode 0 is success; any other code shows the service's own description.
                lblEsito.Text = response.ErrorCode == 0 ? "Registrata nell'Albo Pretorio al n. " + numRegistro.Value + "." : response.ErrorDescription;
            }
        }

        private void btnChiudi_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            Label label1 = new Label();
            this.lblGara = new Label();
            this.lblAtto = new Label();
            this.numRegistro = new NumericUpDown();
            this.btnRegistra = new Button();
            this.btnChiudi = new Button();
            this.lblEsito = new Label();
            this.SuspendLayout();
            this.lblGara.AutoSize = true;
            this.lblGara.Location = new Point(12, 12);
            this.lblAtto.AutoSize = true;
            this.lblAtto.Location = new Point(12, 36);
            label1.Text = "Numero registro Albo";
            label1.AutoSize = true;
            label1.Location = new Point(12, 65);
            this.numRegistro.Location = new Point(160, 62);
            this.numRegistro.Maximum = 9999999;
            this.numRegistro.Size = new Size(100, 21);
            this.btnRegistra.Text = "Registra";
            this.btnRegistra.Location = new Point(274, 60);
            this.btnChiudi.Text = "Chiudi";
            this.btnChiudi.Location = new Point(355, 60);
            this.lblEsito.AutoSize = true;
            this.lblEsito.Location = new Point(12, 96);
            this.Controls.AddRange(new Control[] { this.lblGara, this.lblAtto, label1, this.numRegistro, this.btnRegistra, this.btnChiudi, this.lblEsito });
            this.CancelButton = this.btnChiudi;
            this.ClientSize = new Size(450, 124);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlboPretorio";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Albo Pretorio";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
