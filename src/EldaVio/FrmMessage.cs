/*
 * Composes and sends one email through the CMDCATWebService. Callers set oggetto before showing
 * the form, since the load handler copies it into the subject box. The attach button saves a
 * chosen file path in a text box. The send handler reads that file, if any, and passes address,
 * subject, body, attachment and the hidden, pre-checked PEC box to MailSend, then shows the
 * boolean result.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace EldaVio {
    public class FrmMessage : Form {
        private TextBox txtObject;
        private Label label5;
        private Button btnAttachSelect;
        private TextBox tbAttachFile;
        private Label label4;
        private CheckBox ckPec;
        private Button btnEmailSend;
        private TextBox txtNote;
        private Label label3;
        private Label label1;
        private TextBox txbEmailAddress;

        public string oggetto { get; set; }

        private void Editor_OnEditorInstanceReady(object sender) { }

        private void Editor_OnEditorLoaded(object sender) { }
        
        private IContainer components = null;
        public FrmMessage()
        {
            InitializeComponent();                        
        }

        private void FrmMessage_Load(object sender, EventArgs e)
        {
            txtObject.Text = oggetto;
        }

        public DataSet GetCustomMadeDataTable()
        {
            PDTLibrary.PDTWS.CMDCATWebService ws = new PDTLibrary.PDTWS.CMDCATWebService();
            DataSet myDataSet = null;

            // Rows sort by parent_pk converted to int, so parent 2 comes before 10, then by
            // livello within each parent.
            string sqlcmd = "SELECT NODE_PK,PARENT_PK,NODE_NAME, NODE_DESC FROM A_TREVIEW ORDER BY convert(int, parent_pk),livello";
            myDataSet = ws.ExecuteQuery(sqlcmd, "", true).DataSet;
            return myDataSet;
        }

        /// <summary>
        /// Depth-first, pre-order search of rootNode's descendants, not rootNode itself. It returns
        /// the first node whose Tag equals itemId, or null. Every visited node needs a non-null
        /// Tag.
        /// </summary>
        public TreeNode FromID(string itemId, TreeNode rootNode)
        {
            foreach (TreeNode item in rootNode.Nodes)
            {
                if (item.Tag.Equals(itemId)) return item;
                TreeNode next = FromID(itemId, item);
                if (next != null) return next;
            }
            return null;
        }

        private void btnEmailSend_Click(object sender, EventArgs e)
        {
            PDTLibrary.PDTWS.CMDCATWebService ws = new PDTLibrary.PDTWS.CMDCATWebService();
            byte[] attach = null;

            PDTLibrary.Model.CMDDATUser userdata = new PDTLibrary.Model.CMDDATUser();
            userdata.Load("bntcpc");
            
            // An empty path leaves attach null, so no file is sent. Read errors propagate out of
            // the handler.
            if (tbAttachFile.Text != "") attach = File.ReadAllBytes(tbAttachFile.Text);

            string emailTo = txbEmailAddress.Text;
            // Only the bare file name goes with the bytes, or an empty name when there is no
            // attachment.
            bool result = ws.MailSend(0, "", emailTo, "", "", txtObject.Text, txtNote.Text, attach, tbAttachFile.Text == "" ? "" : Path.GetFileName(tbAttachFile.Text), true, ckPec.Checked);
            if(result) MessageBox.Show("Messaggio inviato correttamente");
            else MessageBox.Show("Messaggio non inviato");
        }

        private void btnAttachSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "Tutti i tipi|*.*";
            fd.DefaultExt = "*.*";
            fd.Multiselect = false;

            DialogResult dr = fd.ShowDialog(this);
            // The file name is taken before Dispose. On cancel, the previous path stays.
            string attachFile = fd.FileName;
            fd.Dispose();
            if (dr != DialogResult.OK) return;
            
            tbAttachFile.Text = attachFile;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessage));
            this.txtObject = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnAttachSelect = new System.Windows.Forms.Button();
            this.tbAttachFile = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckPec = new System.Windows.Forms.CheckBox();
            this.btnEmailSend = new System.Windows.Forms.Button();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbEmailAddress = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtObject
            // 
            this.txtObject.Location = new System.Drawing.Point(30, 89);
            this.txtObject.Name = "txtObject";
            this.txtObject.Size = new System.Drawing.Size(662, 22);
            this.txtObject.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 17);
            this.label5.TabIndex = 118;
            this.label5.Text = "Oggetto";
            // 
            // btnAttachSelect
            // 
            this.btnAttachSelect.Location = new System.Drawing.Point(632, 428);
            this.btnAttachSelect.Name = "btnAttachSelect";
            this.btnAttachSelect.Size = new System.Drawing.Size(61, 28);
            this.btnAttachSelect.TabIndex = 5;
            this.btnAttachSelect.Text = "...";
            this.btnAttachSelect.UseVisualStyleBackColor = true;
            this.btnAttachSelect.Click += new System.EventHandler(this.btnAttachSelect_Click);
            // 
            // tbAttachFile
            // 
            this.tbAttachFile.Location = new System.Drawing.Point(30, 432);
            this.tbAttachFile.Name = "tbAttachFile";
            this.tbAttachFile.Size = new System.Drawing.Size(601, 22);
            this.tbAttachFile.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 412);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(201, 17);
            this.label4.TabIndex = 115;
            this.label4.Text = "Allegato (Solo per invio e-mail)";
            // 
            // ckPec
            // 
            this.ckPec.AutoSize = true;
            this.ckPec.Checked = true;
            this.ckPec.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckPec.Location = new System.Drawing.Point(30, 538);
            this.ckPec.Name = "ckPec";
            this.ckPec.Size = new System.Drawing.Size(137, 21);
            this.ckPec.TabIndex = 114;
            this.ckPec.Text = "Invio tramite PEC";
            this.ckPec.UseVisualStyleBackColor = true;
            this.ckPec.Visible = false;
            // 
            // btnEmailSend
            // 
            this.btnEmailSend.Location = new System.Drawing.Point(539, 541);
            this.btnEmailSend.Name = "btnEmailSend";
            this.btnEmailSend.Size = new System.Drawing.Size(153, 28);
            this.btnEmailSend.TabIndex = 6;
            this.btnEmailSend.Text = "Invio Email";
            this.btnEmailSend.UseVisualStyleBackColor = true;
            this.btnEmailSend.Click += new System.EventHandler(this.btnEmailSend_Click);
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(30, 148);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(662, 247);
            this.txtNote.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 17);
            this.label3.TabIndex = 108;
            this.label3.Text = "Messaggio";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 17);
            this.label1.TabIndex = 107;
            this.label1.Text = "Indirzzo email";
            // 
            // txbEmailAddress
            // 
            this.txbEmailAddress.Location = new System.Drawing.Point(29, 29);
            this.txbEmailAddress.Name = "txbEmailAddress";
            this.txbEmailAddress.Size = new System.Drawing.Size(662, 22);
            this.txbEmailAddress.TabIndex = 1;
            // 
            // FrmMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 581);
            this.Controls.Add(this.txbEmailAddress);
            this.Controls.Add(this.txtObject);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnAttachSelect);
            this.Controls.Add(this.tbAttachFile);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ckPec);
            this.Controls.Add(this.btnEmailSend);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestione Messaggi";
            this.Load += new System.EventHandler(this.FrmMessage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
