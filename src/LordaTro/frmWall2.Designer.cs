namespace LordaTro
{
    partial class frmWall2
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
            this.PnlSlide = new System.Windows.Forms.Panel();
            this.picClone = new System.Windows.Forms.PictureBox();
            this.LBLSessionTitle = new System.Windows.Forms.TextBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.PnlVideo = new System.Windows.Forms.Panel();
            this.webLive = new System.Windows.Forms.WebBrowser();
            this.wcpCam = new System.Windows.Forms.PictureBox();
            this.webSlido = new System.Windows.Forms.WebBrowser();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SpitSessionSlide.Panel1.SuspendLayout();
            this.SpitSessionSlide.Panel2.SuspendLayout();
            this.SpitSessionSlide.SuspendLayout();
            this.PnlSlide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClone)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.PnlVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcpCam)).BeginInit();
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
            this.splitContainer1.SplitterDistance = 485;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.SpitSessionSlide);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(1105, 485);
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
            this.SpitSessionSlide.Panel1.Controls.Add(this.PnlSlide);
            this.SpitSessionSlide.Panel2.Controls.Add(this.LBLSessionTitle);
            this.SpitSessionSlide.Size = new System.Drawing.Size(709, 485);
            this.SpitSessionSlide.SplitterDistance = 432;
            this.SpitSessionSlide.TabIndex = 0;
            // 
            // PnlSlide
            // 
            this.PnlSlide.Controls.Add(this.picClone);
            this.PnlSlide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlSlide.Location = new System.Drawing.Point(0, 0);
            this.PnlSlide.Name = "PnlSlide";
            this.PnlSlide.Size = new System.Drawing.Size(709, 432);
            this.PnlSlide.TabIndex = 4;
            // 
            // picClone
            // 
            this.picClone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picClone.Location = new System.Drawing.Point(0, 0);
            this.picClone.Name = "picClone";
            this.picClone.Size = new System.Drawing.Size(709, 432);
            this.picClone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picClone.TabIndex = 7;
            this.picClone.TabStop = false;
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
            this.LBLSessionTitle.Size = new System.Drawing.Size(709, 49);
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
            this.splitContainer3.Size = new System.Drawing.Size(392, 485);
            this.splitContainer3.SplitterDistance = 177;
            this.splitContainer3.TabIndex = 0;
            // 
            // PnlVideo
            // 
            this.PnlVideo.Controls.Add(this.webLive);
            this.PnlVideo.Controls.Add(this.wcpCam);
            this.PnlVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlVideo.Location = new System.Drawing.Point(0, 0);
            this.PnlVideo.Name = "PnlVideo";
            this.PnlVideo.Size = new System.Drawing.Size(392, 177);
            this.PnlVideo.TabIndex = 1;
            // 
            // webLive
            // 
            this.webLive.AllowWebBrowserDrop = false;
            this.webLive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webLive.Location = new System.Drawing.Point(0, 0);
            this.webLive.MinimumSize = new System.Drawing.Size(20, 20);
            this.webLive.Name = "webLive";
            this.webLive.Size = new System.Drawing.Size(392, 177);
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
            this.webSlido.Size = new System.Drawing.Size(392, 304);
            this.webSlido.TabIndex = 0;
            this.webSlido.Url = new System.Uri("", System.UriKind.Relative);
            this.webSlido.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webSlido_DocumentCompleted);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Size = new System.Drawing.Size(1105, 25);
            this.splitContainer4.SplitterDistance = 691;
            this.splitContainer4.TabIndex = 5;
            // 
            // frmWall2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1105, 514);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmWall2";
            this.Text = "LordaTro";
            this.Load += new System.EventHandler(this.frmWall_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.SpitSessionSlide.Panel1.ResumeLayout(false);
            this.SpitSessionSlide.Panel2.ResumeLayout(false);
            this.SpitSessionSlide.Panel2.PerformLayout();
            this.SpitSessionSlide.ResumeLayout(false);
            this.PnlSlide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClone)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.PnlVideo.ResumeLayout(false);
            this.PnlVideo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wcpCam)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Panel PnlVideo;
        private System.Windows.Forms.PictureBox wcpCam;
        private System.Windows.Forms.WebBrowser webSlido;
        private System.Windows.Forms.WebBrowser webLive;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer SpitSessionSlide;
        private System.Windows.Forms.TextBox LBLSessionTitle;
        private System.Windows.Forms.Panel PnlSlide;
        private System.Windows.Forms.PictureBox picClone;
    }
}
