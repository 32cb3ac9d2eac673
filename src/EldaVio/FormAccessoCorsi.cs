/*
 * Shows one recorded course access. It loads the participant, course and session by id and colours
 * a banner by the access mode. The site page string is kept and shown as a link. OK and Annulla
 * set the result and close the form.
 */
namespace EldaVio
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using PDTLibrary.Model;
    using TCS.Desk.Code.Enums;
    using TCS.Desk.UI.Forms;

    /// <summary>
    /// The check-in page the desk shows once it has recorded an access: who was accepted, came
    /// in or went out, in which course and session, and the site page of the access (opened in
    /// the browser from its link). OK (Enter) closes it for the next participant.
    /// </summary>
    public class FormAccessoCorsi : FormBase
    {
        #region Fields
        /// <summary>
        /// Kept for the link click, which passes it to OpenFile.
        /// </summary>
        private readonly string m_SiteAccessPage;
        public Button BtnOk;
        public Button BtnAnnulla;
        internal Label lblOperazione;
        internal Label lblPartecipante;
        internal Label lblCorso;
        internal LinkLabel lnkPagina;
        #endregion

        #region Constructors
        public FormAccessoCorsi(string siteAccessPage, int idCorso, int idSessione, int idAnp, string mode)
        {
            InitializeComponent();
            m_SiteAccessPage = siteAccessPage;

            // Each record is loaded by its id to supply the names shown below.
            CMDANP anp = new CMDANP();
            anp.Load(idAnp);
            CMDANC corso = new CMDANC();
            corso.Load(idCorso);
            CMDACS sessione = new CMDACS();
            sessione.Load(idSessione);

            // "I" means entry and "U" means exit. Any other value, null included, shows
            // acceptance.
            switch (mode)
            {
                case "I": lblOperazione.Text = "INGRESSO"; lblOperazione.BackColor = Color.LightGreen; break;
                case "U": lblOperazione.Text = "USCITA"; lblOperazione.BackColor = Color.LightCoral; break;
                default: lblOperazione.Text = "ACCETTAZIONE"; lblOperazione.BackColor = Color.LightSkyBlue; break;
            }
            // The time shown is when the form is built, in 24-hour HH:mm.
            lblOperazione.Text += " registrata alle " + DateTime.Now.ToString("HH:mm");
            lblPartecipante.Text = anp.Cognome + " " + anp.Nome + "\n" + anp.CodiceFiscale;
            lblCorso.Text = "Corso: " + corso.Titolo + "\nSessione: " + sessione.Descrizione;
            lnkPagina.Text = siteAccessPage;

            // AcceptButton and CancelButton in the layout map Enter to OK and Esc to Annulla.
            BtnOk.Click += (s, e) => { Result = CMDGUIFormResult.OK; Close(); };
            BtnAnnulla.Click += (s, e) => { Result = CMDGUIFormResult.Cancel; Close(); };
            lnkPagina.LinkClicked += (s, e) => OpenFile(m_SiteAccessPage);
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            this.lblOperazione = new Label();
            this.lblPartecipante = new Label();
            this.lblCorso = new Label();
            this.lnkPagina = new LinkLabel();
            this.BtnOk = new Button();
            this.BtnAnnulla = new Button();
            this.SuspendLayout();
            // 
            // lblOperazione
            // 
            this.lblOperazione.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.lblOperazione.Location = new Point(12, 12);
            this.lblOperazione.Size = new Size(476, 40);
            this.lblOperazione.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPartecipante, lblCorso, lnkPagina
            // 
            this.lblPartecipante.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblPartecipante.Location = new Point(12, 62);
            this.lblPartecipante.Size = new Size(476, 50);
            this.lblCorso.Location = new Point(12, 118);
            this.lblCorso.Size = new Size(476, 36);
            this.lnkPagina.Location = new Point(12, 160);
            this.lnkPagina.Size = new Size(476, 20);
            // 
            // BtnOk, BtnAnnulla
            // 
            this.BtnOk.Text = "OK";
            this.BtnOk.Location = new Point(332, 192);
            this.BtnAnnulla.Text = "Annulla";
            this.BtnAnnulla.Location = new Point(413, 192);
            this.Controls.AddRange(new Control[] { this.lblOperazione, this.lblPartecipante, this.lblCorso, this.lnkPagina, this.BtnOk, this.BtnAnnulla });
            // 
            // FormAccessoCorsi
            // 
            this.AcceptButton = this.BtnOk;
            this.CancelButton = this.BtnAnnulla;
            this.ClientSize = new Size(500, 228);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAccessoCorsi";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Accesso al Corso";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
