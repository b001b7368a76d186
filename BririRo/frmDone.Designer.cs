namespace BririRo
{
    partial class frmDone
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDone));
            this.chkView = new System.Windows.Forms.CheckBox();
            this.chkSave = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblSuccessDescription = new System.Windows.Forms.Label();
            this.lblSuccessMessage = new System.Windows.Forms.Label();
            this.lblBannerBG = new System.Windows.Forms.Label();
            this.cmdHelp = new System.Windows.Forms.Button();
            this.cmdFinish = new System.Windows.Forms.Button();
            this.pctLogoMini = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).BeginInit();
            this.SuspendLayout();
            // 
            // chkView
            // 
            this.chkView.AutoSize = true;
            this.chkView.Location = new System.Drawing.Point(81, 228);
            this.chkView.Name = "chkView";
            this.chkView.Size = new System.Drawing.Size(156, 17);
            this.chkView.TabIndex = 50;
            this.chkView.Text = "View Operation Log File";
            this.toolTip.SetToolTip(this.chkView, "Check to save and view the operation log.");
            this.chkView.UseVisualStyleBackColor = true;
            this.chkView.CheckedChanged += new System.EventHandler(this.chkView_CheckedChanged);
            // 
            // chkSave
            // 
            this.chkSave.AutoSize = true;
            this.chkSave.Checked = true;
            this.chkSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSave.Location = new System.Drawing.Point(81, 188);
            this.chkSave.Name = "chkSave";
            this.chkSave.Size = new System.Drawing.Size(158, 17);
            this.chkSave.TabIndex = 49;
            this.chkSave.Text = "Save Operation Log File";
            this.toolTip.SetToolTip(this.chkSave, "Check to save the log file for this operation.");
            this.chkSave.UseVisualStyleBackColor = true;
            this.chkSave.CheckedChanged += new System.EventHandler(this.chkSave_CheckedChanged);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(-4, 383);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(644, 13);
            this.label10.TabIndex = 46;
            this.label10.Text = "___________________________________________________________________________________" +
                "________";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(9, 123);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(525, 16);
            this.label16.TabIndex = 45;
            this.label16.Text = "Thank your for choosing Caldador for your security needs. Click Finish to close thi" +
                "s application.";
            // 
            // lblSuccessDescription
            // 
            this.lblSuccessDescription.AutoSize = true;
            this.lblSuccessDescription.BackColor = System.Drawing.Color.White;
            this.lblSuccessDescription.Location = new System.Drawing.Point(31, 43);
            this.lblSuccessDescription.Name = "lblSuccessDescription";
            this.lblSuccessDescription.Size = new System.Drawing.Size(208, 13);
            this.lblSuccessDescription.TabIndex = 44;
            this.lblSuccessDescription.Text = "Description of the Success Message";
            // 
            // lblSuccessMessage
            // 
            this.lblSuccessMessage.AutoSize = true;
            this.lblSuccessMessage.BackColor = System.Drawing.Color.White;
            this.lblSuccessMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuccessMessage.Location = new System.Drawing.Point(1, 14);
            this.lblSuccessMessage.Name = "lblSuccessMessage";
            this.lblSuccessMessage.Size = new System.Drawing.Size(146, 19);
            this.lblSuccessMessage.TabIndex = 43;
            this.lblSuccessMessage.Text = "Success Message";
            // 
            // lblBannerBG
            // 
            this.lblBannerBG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBannerBG.BackColor = System.Drawing.Color.White;
            this.lblBannerBG.Location = new System.Drawing.Point(-4, -1);
            this.lblBannerBG.Name = "lblBannerBG";
            this.lblBannerBG.Size = new System.Drawing.Size(636, 80);
            this.lblBannerBG.TabIndex = 41;
            // 
            // cmdHelp
            // 
            this.cmdHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdHelp.FlatAppearance.BorderSize = 0;
            this.cmdHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdHelp.Image = global::BririRo.Properties.Resources.Help;
            this.cmdHelp.Location = new System.Drawing.Point(-1, 400);
            this.cmdHelp.Name = "cmdHelp";
            this.cmdHelp.Size = new System.Drawing.Size(54, 51);
            this.cmdHelp.TabIndex = 48;
            this.toolTip.SetToolTip(this.cmdHelp, "Need additional help?");
            this.cmdHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdHelp.UseVisualStyleBackColor = true;
            // 
            // cmdFinish
            // 
            this.cmdFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdFinish.Image = global::BririRo.Properties.Resources.Finish;
            this.cmdFinish.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdFinish.Location = new System.Drawing.Point(521, 401);
            this.cmdFinish.Name = "cmdFinish";
            this.cmdFinish.Size = new System.Drawing.Size(108, 50);
            this.cmdFinish.TabIndex = 47;
            this.cmdFinish.Text = "&Finish";
            this.toolTip.SetToolTip(this.cmdFinish, "Close BririRo.");
            this.cmdFinish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdFinish.UseVisualStyleBackColor = true;
            this.cmdFinish.Click += new System.EventHandler(this.cmdFinish_Click);
            // 
            // pctLogoMini
            // 
            this.pctLogoMini.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pctLogoMini.Image = global::BririRo.Properties.Resources.CaldadorKey_Logo_Mini;
            this.pctLogoMini.Location = new System.Drawing.Point(429, -1);
            this.pctLogoMini.Name = "pctLogoMini";
            this.pctLogoMini.Size = new System.Drawing.Size(200, 80);
            this.pctLogoMini.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctLogoMini.TabIndex = 42;
            this.pctLogoMini.TabStop = false;
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Caldador Helper says:";
            // 
            // frmDone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 451);
            this.Controls.Add(this.chkView);
            this.Controls.Add(this.chkSave);
            this.Controls.Add(this.cmdHelp);
            this.Controls.Add(this.cmdFinish);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lblSuccessDescription);
            this.Controls.Add(this.lblSuccessMessage);
            this.Controls.Add(this.pctLogoMini);
            this.Controls.Add(this.lblBannerBG);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Caldador Technology : BririRo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDone_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkView;
        private System.Windows.Forms.CheckBox chkSave;
        private System.Windows.Forms.Button cmdHelp;
        private System.Windows.Forms.Button cmdFinish;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblSuccessDescription;
        private System.Windows.Forms.Label lblSuccessMessage;
        private System.Windows.Forms.PictureBox pctLogoMini;
        private System.Windows.Forms.Label lblBannerBG;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
