namespace LordaTro
{
    partial class frmWall
    {
        private System.ComponentModel.IContainer components = null;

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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.SpitSessionSlide = new System.Windows.Forms.SplitContainer();
            this.webFileViewer = new System.Windows.Forms.WebBrowser();
            this.PnlSlide = new System.Windows.Forms.Panel();
            this.pnlWebBrowser = new System.Windows.Forms.Panel();
            this.LBLSessionTitle = new System.Windows.Forms.TextBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.PnlVideo = new System.Windows.Forms.Panel();
            this.webLive = new System.Windows.Forms.WebBrowser();
            this.wcpCam = new System.Windows.Forms.PictureBox();
            this.webSlido = new System.Windows.Forms.WebBrowser();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.Btn2Disp = new System.Windows.Forms.Button();
            this.BtnBrowse = new System.Windows.Forms.Button();
            this.btnSondaggi = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.LBLSessionTime = new System.Windows.Forms.Label();
            this.BtnStartTime = new System.Windows.Forms.Button();
            this.BtnSession = new System.Windows.Forms.Button();
            this.btnSlideLoad = new System.Windows.Forms.Button();
            this.chkMostraVideo = new System.Windows.Forms.CheckBox();
            this.BtnResetVideo = new System.Windows.Forms.Button();
            this.BtnLiveShare = new System.Windows.Forms.Button();
            this.tblink = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpitSessionSlide)).BeginInit();
            this.SpitSessionSlide.Panel1.SuspendLayout();
            this.SpitSessionSlide.Panel2.SuspendLayout();
            this.SpitSessionSlide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.PnlVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcpCam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer1.Size = new System.Drawing.Size(1105, 514);
            this.splitContainer1.SplitterDistance = 471;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.SpitSessionSlide);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1105, 471);
            this.splitContainer2.SplitterDistance = 709;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            this.splitContainer2.Resize += new System.EventHandler(this.splitContainer2_Resize);
            // 
            // SpitSessionSlide
            // 
            this.SpitSessionSlide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpitSessionSlide.Location = new System.Drawing.Point(0, 0);
            this.SpitSessionSlide.Name = "SpitSessionSlide";
            this.SpitSessionSlide.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SpitSessionSlide.Panel1.Controls.Add(this.webFileViewer);
            this.SpitSessionSlide.Panel1.Controls.Add(this.PnlSlide);
            this.SpitSessionSlide.Panel1.Controls.Add(this.pnlWebBrowser);
            this.SpitSessionSlide.Panel2.Controls.Add(this.LBLSessionTitle);
            this.SpitSessionSlide.Size = new System.Drawing.Size(709, 471);
            this.SpitSessionSlide.SplitterDistance = 421;
            this.SpitSessionSlide.TabIndex = 0;
            // 
            // webFileViewer
            // 
            this.webFileViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webFileViewer.Location = new System.Drawing.Point(0, 0);
            this.webFileViewer.MinimumSize = new System.Drawing.Size(20, 20);
            this.webFileViewer.Name = "webFileViewer";
            this.webFileViewer.Size = new System.Drawing.Size(709, 421);
            this.webFileViewer.TabIndex = 2;
            // 
            // PnlSlide
            // 
            this.PnlSlide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlSlide.Location = new System.Drawing.Point(0, 0);
            this.PnlSlide.Name = "PnlSlide";
            this.PnlSlide.Size = new System.Drawing.Size(709, 421);
            this.PnlSlide.TabIndex = 4;
            // 
            // pnlWebBrowser
            // 
            this.pnlWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.pnlWebBrowser.Name = "pnlWebBrowser";
            this.pnlWebBrowser.Size = new System.Drawing.Size(709, 421);
            this.pnlWebBrowser.TabIndex = 3;
            // 
            // LBLSessionTitle
            // 
            this.LBLSessionTitle.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.LBLSessionTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LBLSessionTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBLSessionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLSessionTitle.Location = new System.Drawing.Point(0, 0);
            this.LBLSessionTitle.Multiline = true;
            this.LBLSessionTitle.Name = "LBLSessionTitle";
            this.LBLSessionTitle.Size = new System.Drawing.Size(709, 46);
            this.LBLSessionTitle.TabIndex = 2;
            this.LBLSessionTitle.Text = "Session";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.PnlVideo);
            this.splitContainer3.Panel2.Controls.Add(this.webSlido);
            this.splitContainer3.Size = new System.Drawing.Size(392, 471);
            this.splitContainer3.SplitterDistance = 172;
            this.splitContainer3.TabIndex = 0;
            // 
            // PnlVideo
            // 
            this.PnlVideo.Controls.Add(this.webLive);
            this.PnlVideo.Controls.Add(this.wcpCam);
            this.PnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlVideo.Location = new System.Drawing.Point(0, 0);
            this.PnlVideo.Name = "PnlVideo";
            this.PnlVideo.Size = new System.Drawing.Size(392, 172);
            this.PnlVideo.TabIndex = 1;
            // 
            // webLive
            // 
            this.webLive.AllowWebBrowserDrop = false;
            this.webLive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webLive.Location = new System.Drawing.Point(0, 0);
            this.webLive.MinimumSize = new System.Drawing.Size(20, 20);
            this.webLive.Name = "webLive";
            this.webLive.Size = new System.Drawing.Size(392, 172);
            this.webLive.TabIndex = 11;
            this.webLive.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // wcpCam
            // 
            this.wcpCam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wcpCam.Location = new System.Drawing.Point(0, 0);
            this.wcpCam.MinimumSize = new System.Drawing.Size(180, 180);
            this.wcpCam.Name = "wcpCam";
            this.wcpCam.Size = new System.Drawing.Size(392, 180);
            this.wcpCam.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.wcpCam.TabIndex = 10;
            this.wcpCam.TabStop = false;
            // 
            // webSlido
            // 
            this.webSlido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webSlido.Location = new System.Drawing.Point(0, 0);
            this.webSlido.MinimumSize = new System.Drawing.Size(20, 20);
            this.webSlido.Name = "webSlido";
            this.webSlido.Size = new System.Drawing.Size(392, 295);
            this.webSlido.TabIndex = 0;
            this.webSlido.Url = new System.Uri("", System.UriKind.Relative);
            this.webSlido.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webSlido_DocumentCompleted);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.Btn2Disp);
            this.splitContainer4.Panel1.Controls.Add(this.BtnBrowse);
            this.splitContainer4.Panel1.Controls.Add(this.btnSondaggi);
            this.splitContainer4.Panel1.Controls.Add(this.btnReset);
            this.splitContainer4.Panel1.Controls.Add(this.LBLSessionTime);
            this.splitContainer4.Panel1.Controls.Add(this.BtnStartTime);
            this.splitContainer4.Panel1.Controls.Add(this.BtnSession);
            this.splitContainer4.Panel1.Controls.Add(this.btnSlideLoad);
            this.splitContainer4.Panel1.Controls.Add(this.chkMostraVideo);
            this.splitContainer4.Panel2.Controls.Add(this.BtnResetVideo);
            this.splitContainer4.Panel2.Controls.Add(this.BtnLiveShare);
            this.splitContainer4.Panel2.Controls.Add(this.tblink);
            this.splitContainer4.Size = new System.Drawing.Size(1105, 39);
            this.splitContainer4.SplitterDistance = 729;
            this.splitContainer4.TabIndex = 5;
            // 
            // Btn2Disp
            // 
            this.Btn2Disp.Location = new System.Drawing.Point(694, 4);
            this.Btn2Disp.Name = "Btn2Disp";
            this.Btn2Disp.Size = new System.Drawing.Size(90, 23);
            this.Btn2Disp.TabIndex = 15;
            this.Btn2Disp.Text = "Modalita Dual";
            this.Btn2Disp.UseVisualStyleBackColor = true;
            this.Btn2Disp.Click += new System.EventHandler(this.Btn2Disp_Click);
            // 
            // BtnBrowse
            // 
            this.BtnBrowse.Location = new System.Drawing.Point(540, 4);
            this.BtnBrowse.Name = "BtnBrowse";
            this.BtnBrowse.Size = new System.Drawing.Size(75, 23);
            this.BtnBrowse.TabIndex = 14;
            this.BtnBrowse.Text = "Navigazione";
            this.BtnBrowse.UseVisualStyleBackColor = true;
            this.BtnBrowse.Click += new System.EventHandler(this.BtnBrowse_Click);
            // 
            // btnSondaggi
            // 
            this.btnSondaggi.Location = new System.Drawing.Point(462, 4);
            this.btnSondaggi.Name = "btnSondaggi";
            this.btnSondaggi.Size = new System.Drawing.Size(75, 23);
            this.btnSondaggi.TabIndex = 13;
            this.btnSondaggi.Text = "Sondaggi";
            this.btnSondaggi.UseVisualStyleBackColor = true;
            this.btnSondaggi.Click += new System.EventHandler(this.btnSondaggi_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(615, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // LBLSessionTime
            // 
            this.LBLSessionTime.AutoSize = true;
            this.LBLSessionTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLSessionTime.Location = new System.Drawing.Point(171, 1);
            this.LBLSessionTime.Name = "LBLSessionTime";
            this.LBLSessionTime.Size = new System.Drawing.Size(111, 29);
            this.LBLSessionTime.TabIndex = 11;
            this.LBLSessionTime.Text = "00:00:00";
            // 
            // BtnStartTime
            // 
            this.BtnStartTime.Location = new System.Drawing.Point(93, 4);
            this.BtnStartTime.Name = "BtnStartTime";
            this.BtnStartTime.Size = new System.Drawing.Size(75, 23);
            this.BtnStartTime.TabIndex = 10;
            this.BtnStartTime.Text = "Avvio Timer";
            this.BtnStartTime.UseVisualStyleBackColor = true;
            this.BtnStartTime.Click += new System.EventHandler(this.BtnStartTime_Click);
            // 
            // BtnSession
            // 
            this.BtnSession.Location = new System.Drawing.Point(283, 4);
            this.BtnSession.Name = "BtnSession";
            this.BtnSession.Size = new System.Drawing.Size(75, 23);
            this.BtnSession.TabIndex = 8;
            this.BtnSession.Text = "Sessioni";
            this.BtnSession.UseVisualStyleBackColor = true;
            this.BtnSession.Click += new System.EventHandler(this.BtnSession_Click);
            // 
            // btnSlideLoad
            // 
            this.btnSlideLoad.Location = new System.Drawing.Point(361, 4);
            this.btnSlideLoad.Name = "btnSlideLoad";
            this.btnSlideLoad.Size = new System.Drawing.Size(99, 23);
            this.btnSlideLoad.TabIndex = 6;
            this.btnSlideLoad.Text = "Carica Contenuti";
            this.btnSlideLoad.UseVisualStyleBackColor = true;
            this.btnSlideLoad.Click += new System.EventHandler(this.btnSlideLoad_Click);
            // 
            // chkMostraVideo
            // 
            this.chkMostraVideo.AutoSize = true;
            this.chkMostraVideo.Checked = true;
            this.chkMostraVideo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMostraVideo.Location = new System.Drawing.Point(10, 7);
            this.chkMostraVideo.Name = "chkMostraVideo";
            this.chkMostraVideo.Size = new System.Drawing.Size(88, 17);
            this.chkMostraVideo.TabIndex = 4;
            this.chkMostraVideo.Text = "Mostra Video";
            this.chkMostraVideo.UseVisualStyleBackColor = true;
            this.chkMostraVideo.CheckedChanged += new System.EventHandler(this.chkMostraVideo_CheckedChanged);
            // 
            // BtnResetVideo
            // 
            this.BtnResetVideo.Location = new System.Drawing.Point(334, 8);
            this.BtnResetVideo.Name = "BtnResetVideo";
            this.BtnResetVideo.Size = new System.Drawing.Size(75, 23);
            this.BtnResetVideo.TabIndex = 12;
            this.BtnResetVideo.Text = "Reset Video";
            this.BtnResetVideo.UseVisualStyleBackColor = true;
            this.BtnResetVideo.Click += new System.EventHandler(this.BtnResetVideo_Click);
            // 
            // BtnLiveShare
            // 
            this.BtnLiveShare.Location = new System.Drawing.Point(334, 7);
            this.BtnLiveShare.Name = "BtnLiveShare";
            this.BtnLiveShare.Size = new System.Drawing.Size(75, 23);
            this.BtnLiveShare.TabIndex = 11;
            this.BtnLiveShare.Text = "Carica Video";
            this.BtnLiveShare.UseVisualStyleBackColor = true;
            this.BtnLiveShare.Click += new System.EventHandler(this.BtnLiveShare_Click);
            // 
            // tblink
            // 
            this.tblink.Location = new System.Drawing.Point(15, 10);
            this.tblink.Name = "tblink";
            this.tblink.Size = new System.Drawing.Size(313, 20);
            this.tblink.TabIndex = 1;
            this.tblink.Text = "https://www.youtube.com/embed/No1-Ath3EZA?autoplay=1";
            // 
            // frmWall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1105, 514);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmWall";
            this.Text = "LordaTro";
            this.Load += new System.EventHandler(this.frmWall_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.SpitSessionSlide.Panel1.ResumeLayout(false);
            this.SpitSessionSlide.Panel2.ResumeLayout(false);
            this.SpitSessionSlide.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpitSessionSlide)).EndInit();
            this.SpitSessionSlide.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.PnlVideo.ResumeLayout(false);
            this.PnlVideo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcpCam)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Panel PnlVideo;
        private System.Windows.Forms.PictureBox wcpCam;
        private System.Windows.Forms.WebBrowser webSlido;
        private System.Windows.Forms.WebBrowser webLive;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Button btnSlideLoad;
        private System.Windows.Forms.CheckBox chkMostraVideo;
        private System.Windows.Forms.TextBox tblink;
        private System.Windows.Forms.Button BtnSession;
        private System.Windows.Forms.SplitContainer SpitSessionSlide;
        private System.Windows.Forms.Button BtnStartTime;
        private System.Windows.Forms.Panel pnlWebBrowser;
        private System.Windows.Forms.WebBrowser webFileViewer;
        private System.Windows.Forms.TextBox LBLSessionTitle;
        private System.Windows.Forms.Label LBLSessionTime;
        private System.Windows.Forms.Panel PnlSlide;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button BtnResetVideo;
        private System.Windows.Forms.Button BtnLiveShare;
        private System.Windows.Forms.Button BtnBrowse;
        private System.Windows.Forms.Button btnSondaggi;
        private System.Windows.Forms.Button Btn2Disp;
    }
}
