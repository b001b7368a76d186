namespace BririRo
{
    partial class frmDecryption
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDecryption));
            this.lblL4 = new System.Windows.Forms.Label();
            this.lblL1 = new System.Windows.Forms.Label();
            this.lblL3 = new System.Windows.Forms.Label();
            this.lblL2 = new System.Windows.Forms.Label();
            this.lblTimeElapsed = new System.Windows.Forms.Label();
            this.bgUnlockFiles = new System.ComponentModel.BackgroundWorker();
            this.label10 = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.lblProcessDescription = new System.Windows.Forms.Label();
            this.lblTotalProgress = new System.Windows.Forms.Label();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutBririRoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pBarTotalProgress = new System.Windows.Forms.ProgressBar();
            this.lblStageProgress = new System.Windows.Forms.Label();
            this.pBarStageProgress = new System.Windows.Forms.ProgressBar();
            this.HelpMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstStatus = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBannerBG = new System.Windows.Forms.Label();
            this.timerElapsed = new System.Windows.Forms.Timer(this.components);
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pctLogoMini = new System.Windows.Forms.PictureBox();
            this.axFlashBanner = new AxShockwaveFlashObjects.AxShockwaveFlash();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.HelpMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFlashBanner)).BeginInit();
            this.SuspendLayout();
            // 
            // lblL4
            // 
            this.lblL4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblL4.BackColor = System.Drawing.Color.White;
            this.lblL4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblL4.Location = new System.Drawing.Point(608, 380);
            this.lblL4.Name = "lblL4";
            this.lblL4.Size = new System.Drawing.Size(165, 17);
            this.lblL4.TabIndex = 63;
            this.lblL4.Text = "Unpacking Files";
            this.lblL4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblL4, "BririRo is currently unpacking you files.");
            // 
            // lblL1
            // 
            this.lblL1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblL1.BackColor = System.Drawing.Color.White;
            this.lblL1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblL1.Location = new System.Drawing.Point(15, 380);
            this.lblL1.Name = "lblL1";
            this.lblL1.Size = new System.Drawing.Size(165, 17);
            this.lblL1.TabIndex = 62;
            this.lblL1.Text = "Block Fusion";
            this.lblL1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblL1, "BririRo is currently merging the Lock and Key Files.");
            // 
            // lblL3
            // 
            this.lblL3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblL3.BackColor = System.Drawing.Color.White;
            this.lblL3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblL3.Location = new System.Drawing.Point(411, 380);
            this.lblL3.Name = "lblL3";
            this.lblL3.Size = new System.Drawing.Size(165, 17);
            this.lblL3.TabIndex = 61;
            this.lblL3.Text = "AES-256 Decryption";
            this.lblL3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblL3, "BririRo is decrypting the packaged files using AES-256 decryption.");
            // 
            // lblL2
            // 
            this.lblL2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblL2.BackColor = System.Drawing.Color.White;
            this.lblL2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblL2.Location = new System.Drawing.Point(211, 380);
            this.lblL2.Name = "lblL2";
            this.lblL2.Size = new System.Drawing.Size(165, 17);
            this.lblL2.TabIndex = 60;
            this.lblL2.Text = "Key Generation";
            this.lblL2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip.SetToolTip(this.lblL2, "BririRo is currently generating a 256-bit cryptographic key.");
            // 
            // lblTimeElapsed
            // 
            this.lblTimeElapsed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeElapsed.AutoSize = true;
            this.lblTimeElapsed.Location = new System.Drawing.Point(15, 490);
            this.lblTimeElapsed.Name = "lblTimeElapsed";
            this.lblTimeElapsed.Size = new System.Drawing.Size(166, 13);
            this.lblTimeElapsed.TabIndex = 64;
            this.lblTimeElapsed.Text = "Total time elapsed: 00:00:00";
            // 
            // bgUnlockFiles
            // 
            this.bgUnlockFiles.WorkerReportsProgress = true;
            this.bgUnlockFiles.WorkerSupportsCancellation = true;
            this.bgUnlockFiles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgUnlockFiles_DoWork);
            this.bgUnlockFiles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgUnlockFiles_RunWorkerCompleted);
            this.bgUnlockFiles.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgUnlockFiles_ProgressChanged);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.BackColor = System.Drawing.Color.Black;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label10.Location = new System.Drawing.Point(-3, 514);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(799, 2);
            this.label10.TabIndex = 65;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdHelp.FlatAppearance.BorderSize = 0;
            this.cmdHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHelp.Image = global::BririRo.Properties.Resources.Help;
            this.cmdHelp.Location = new System.Drawing.Point(2, 522);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(54, 51);
            this.cmdHelp.TabIndex = 54;
            this.cmdHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.cmdHelp, "Need additional help?");
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new System.EventHandler(this.cmdHelp_Click);
            // 
            // lblProcessDescription
            // 
            this.lblProcessDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProcessDescription.AutoSize = true;
            this.lblProcessDescription.Location = new System.Drawing.Point(15, 439);
            this.lblProcessDescription.Name = "lblProcessDescription";
            this.lblProcessDescription.Size = new System.Drawing.Size(133, 13);
            this.lblProcessDescription.TabIndex = 59;
            this.lblProcessDescription.Text = "Currently processing...";
            // 
            // lblTotalProgress
            // 
            this.lblTotalProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalProgress.Location = new System.Drawing.Point(714, 490);
            this.lblTotalProgress.Name = "lblTotalProgress";
            this.lblTotalProgress.Size = new System.Drawing.Size(59, 13);
            this.lblTotalProgress.TabIndex = 58;
            this.lblTotalProgress.Text = "0.00%";
            this.lblTotalProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(188, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutBririRoToolStripMenuItem
            // 
            this.aboutBririRoToolStripMenuItem.Name = "aboutBririRoToolStripMenuItem";
            this.aboutBririRoToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.aboutBririRoToolStripMenuItem.Text = "&About BririRo";
            this.aboutBririRoToolStripMenuItem.Click += new System.EventHandler(this.aboutBririRoToolStripMenuItem_Click);
            // 
            // pBarTotalProgress
            // 
            this.pBarTotalProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pBarTotalProgress.Location = new System.Drawing.Point(17, 464);
            this.pBarTotalProgress.Name = "pBarTotalProgress";
            this.pBarTotalProgress.Size = new System.Drawing.Size(756, 23);
            this.pBarTotalProgress.TabIndex = 57;
            // 
            // lblStageProgress
            // 
            this.lblStageProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStageProgress.Location = new System.Drawing.Point(711, 439);
            this.lblStageProgress.Name = "lblStageProgress";
            this.lblStageProgress.Size = new System.Drawing.Size(62, 13);
            this.lblStageProgress.TabIndex = 56;
            this.lblStageProgress.Text = "0.00%";
            this.lblStageProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pBarStageProgress
            // 
            this.pBarStageProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pBarStageProgress.Location = new System.Drawing.Point(17, 413);
            this.pBarStageProgress.Name = "pBarStageProgress";
            this.pBarStageProgress.Size = new System.Drawing.Size(756, 23);
            this.pBarStageProgress.TabIndex = 55;
            // 
            // HelpMenu
            // 
            this.HelpMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutBririRoToolStripMenuItem});
            this.HelpMenu.Name = "HelpMenu";
            this.HelpMenu.Size = new System.Drawing.Size(192, 54);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lstStatus);
            this.groupBox1.Location = new System.Drawing.Point(11, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 184);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Decryption Status";
            // 
            // lstStatus
            // 
            this.lstStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstStatus.FormattingEnabled = true;
            this.lstStatus.Location = new System.Drawing.Point(6, 16);
            this.lstStatus.Name = "lstStatus";
            this.lstStatus.ScrollAlwaysVisible = true;
            this.lstStatus.Size = new System.Drawing.Size(756, 158);
            this.lstStatus.TabIndex = 22;
            this.toolTip.SetToolTip(this.lstStatus, "Log of the current operation.");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(33, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(280, 13);
            this.label2.TabIndex = 51;
            this.label2.Text = "Please wait while Caldador unlock your private files";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 19);
            this.label1.TabIndex = 50;
            this.label1.Text = "Unlocking your Files";
            // 
            // lblBannerBG
            // 
            this.lblBannerBG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBannerBG.BackColor = System.Drawing.Color.White;
            this.lblBannerBG.Location = new System.Drawing.Point(-2, -1);
            this.lblBannerBG.Name = "lblBannerBG";
            this.lblBannerBG.Size = new System.Drawing.Size(797, 80);
            this.lblBannerBG.TabIndex = 48;
            // 
            // timerElapsed
            // 
            this.timerElapsed.Enabled = true;
            this.timerElapsed.Interval = 1000;
            this.timerElapsed.Tick += new System.EventHandler(this.timerElapsed_Tick);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancel.Image = global::BririRo.Properties.Resources.Cancel;
            this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdCancel.Location = new System.Drawing.Point(671, 522);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(108, 50);
            this.cmdCancel.TabIndex = 53;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip.SetToolTip(this.cmdCancel, "Cancel the entire operation.");
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // pctLogoMini
            // 
            this.pctLogoMini.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pctLogoMini.Image = global::BririRo.Properties.Resources.CaldadorKey_Logo_Mini;
            this.pctLogoMini.Location = new System.Drawing.Point(592, 0);
            this.pctLogoMini.Name = "pctLogoMini";
            this.pctLogoMini.Size = new System.Drawing.Size(200, 80);
            this.pctLogoMini.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctLogoMini.TabIndex = 49;
            this.pctLogoMini.TabStop = false;
            // 
            // axFlashBanner
            // 
            this.axFlashBanner.Enabled = true;
            this.axFlashBanner.Location = new System.Drawing.Point(121, 275);
            this.axFlashBanner.Name = "axFlashBanner";
            this.axFlashBanner.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axFlashBanner.OcxState")));
            this.axFlashBanner.Size = new System.Drawing.Size(540, 100);
            this.axFlashBanner.TabIndex = 66;
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Caldador Helper says:";
            // 
            // frmDecryption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(212, 208, 200);
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.axFlashBanner);
            this.Controls.Add(this.lblL3);
            this.Controls.Add(this.lblTimeElapsed);
            this.Controls.Add(this.lblL1);
            this.Controls.Add(this.lblL4);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblL2);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lblProcessDescription);
            this.Controls.Add(this.lblTotalProgress);
            this.Controls.Add(this.pBarTotalProgress);
            this.Controls.Add(this.lblStageProgress);
            this.Controls.Add(this.pBarStageProgress);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pctLogoMini);
            this.Controls.Add(this.lblBannerBG);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmDecryption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Caldador Technology : BririRo";
            this.Shown += new System.EventHandler(this.frmDecryption_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDecryption_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDecryption_KeyDown);
            this.HelpMenu.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axFlashBanner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblL4;
        private System.Windows.Forms.Label lblL1;
        private System.Windows.Forms.Label lblL3;
        private System.Windows.Forms.Label lblL2;
        private System.Windows.Forms.Label lblTimeElapsed;
        private System.ComponentModel.BackgroundWorker bgUnlockFiles;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label lblProcessDescription;
        private System.Windows.Forms.Label lblTotalProgress;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutBririRoToolStripMenuItem;
        private System.Windows.Forms.ProgressBar pBarTotalProgress;
        private System.Windows.Forms.Label lblStageProgress;
        private System.Windows.Forms.ProgressBar pBarStageProgress;
        private System.Windows.Forms.ContextMenuStrip HelpMenu;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lstStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBannerBG;
        private System.Windows.Forms.PictureBox pctLogoMini;
        private System.Windows.Forms.Timer timerElapsed;
        private AxShockwaveFlashObjects.AxShockwaveFlash axFlashBanner;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
