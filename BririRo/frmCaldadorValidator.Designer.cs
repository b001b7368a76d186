namespace BririRo
{
    partial class frmCaldadorValidator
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
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pctLogoMini = new System.Windows.Forms.PictureBox();
            this.lblBannerBG = new System.Windows.Forms.Label();
            this.pnlValidation = new System.Windows.Forms.Panel();
            this.lblNotice = new System.Windows.Forms.Label();
            this.lblDrive = new System.Windows.Forms.Label();
            this.cboDrive = new System.Windows.Forms.ComboBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblLockPath = new System.Windows.Forms.Label();
            this.txtLockPath = new System.Windows.Forms.TextBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.lblOwnersName = new System.Windows.Forms.Label();
            this.lstValidation = new System.Windows.Forms.ListBox();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).BeginInit();
            this.pnlValidation.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(34, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(300, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Validate your Caldador Key to unlock your files";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 19);
            this.label1.TabIndex = 11;
            this.label1.Text = "Caldador Key Validation";
            // 
            // pctLogoMini
            // 
            this.pctLogoMini.Image = global::BririRo.Properties.Resources.CaldadorKey_Logo_Mini;
            this.pctLogoMini.Location = new System.Drawing.Point(367, 0);
            this.pctLogoMini.Name = "pctLogoMini";
            this.pctLogoMini.Size = new System.Drawing.Size(200, 80);
            this.pctLogoMini.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctLogoMini.TabIndex = 10;
            this.pctLogoMini.TabStop = false;
            // 
            // lblBannerBG
            // 
            this.lblBannerBG.BackColor = System.Drawing.Color.White;
            this.lblBannerBG.Location = new System.Drawing.Point(0, 0);
            this.lblBannerBG.Name = "lblBannerBG";
            this.lblBannerBG.Size = new System.Drawing.Size(577, 80);
            this.lblBannerBG.TabIndex = 9;
            // 
            // pnlValidation
            // 
            this.pnlValidation.Controls.Add(this.lstValidation);
            this.pnlValidation.Controls.Add(this.lblOwnersName);
            this.pnlValidation.Controls.Add(this.cmdBrowse);
            this.pnlValidation.Controls.Add(this.txtLockPath);
            this.pnlValidation.Controls.Add(this.lblLockPath);
            this.pnlValidation.Controls.Add(this.txtPassword);
            this.pnlValidation.Controls.Add(this.lblPassword);
            this.pnlValidation.Controls.Add(this.cboDrive);
            this.pnlValidation.Controls.Add(this.lblDrive);
            this.pnlValidation.Controls.Add(this.lblNotice);
            this.pnlValidation.Location = new System.Drawing.Point(0, 80);
            this.pnlValidation.Name = "pnlValidation";
            this.pnlValidation.Size = new System.Drawing.Size(576, 290);
            this.pnlValidation.TabIndex = 0;
            // 
            // lblNotice
            // 
            this.lblNotice.Location = new System.Drawing.Point(5, 12);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(560, 42);
            this.lblNotice.TabIndex = 13;
            this.lblNotice.Text = "Choose the lock file to unlock, the drive of your Caldador Key and type its password.\r\nPress NEXT to unlock your files, or Cancel to exit.";
            // 
            // lblDrive
            // 
            this.lblDrive.AutoSize = true;
            this.lblDrive.Location = new System.Drawing.Point(5, 101);
            this.lblDrive.Name = "lblDrive";
            this.lblDrive.Size = new System.Drawing.Size(120, 13);
            this.lblDrive.TabIndex = 14;
            this.lblDrive.Text = "Caldador Key &Drive:";
            // 
            // cboDrive
            // 
            this.cboDrive.FormattingEnabled = true;
            this.cboDrive.Location = new System.Drawing.Point(160, 98);
            this.cboDrive.Name = "cboDrive";
            this.cboDrive.Size = new System.Drawing.Size(300, 21);
            this.cboDrive.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(5, 135);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(63, 13);
            this.lblPassword.TabIndex = 15;
            this.lblPassword.Text = "&Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(160, 132);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(300, 21);
            this.txtPassword.TabIndex = 4;
            // 
            // lblLockPath
            // 
            this.lblLockPath.AutoSize = true;
            this.lblLockPath.Location = new System.Drawing.Point(5, 67);
            this.lblLockPath.Name = "lblLockPath";
            this.lblLockPath.Size = new System.Drawing.Size(90, 13);
            this.lblLockPath.TabIndex = 16;
            this.lblLockPath.Text = "&Lock File:";
            // 
            // txtLockPath
            // 
            this.txtLockPath.Location = new System.Drawing.Point(160, 64);
            this.txtLockPath.Name = "txtLockPath";
            this.txtLockPath.Size = new System.Drawing.Size(300, 21);
            this.txtLockPath.TabIndex = 1;
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Location = new System.Drawing.Point(466, 62);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(90, 25);
            this.cmdBrowse.TabIndex = 2;
            this.cmdBrowse.Text = "&Browse...";
            this.cmdBrowse.UseVisualStyleBackColor = true;
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // lblOwnersName
            // 
            this.lblOwnersName.ForeColor = System.Drawing.Color.Green;
            this.lblOwnersName.Location = new System.Drawing.Point(5, 166);
            this.lblOwnersName.Name = "lblOwnersName";
            this.lblOwnersName.Size = new System.Drawing.Size(560, 13);
            this.lblOwnersName.TabIndex = 17;
            // 
            // lstValidation
            // 
            this.lstValidation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstValidation.FormattingEnabled = true;
            this.lstValidation.HorizontalScrollbar = true;
            this.lstValidation.Location = new System.Drawing.Point(8, 186);
            this.lstValidation.Name = "lstValidation";
            this.lstValidation.Size = new System.Drawing.Size(556, 93);
            this.lstValidation.TabIndex = 18;
            // 
            // lblSeparator
            // 
            this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeparator.Location = new System.Drawing.Point(0, 372);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(577, 2);
            this.lblSeparator.TabIndex = 3;
            // 
            // cmdNext
            // 
            this.cmdNext.Location = new System.Drawing.Point(380, 382);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(90, 28);
            this.cmdNext.TabIndex = 5;
            this.cmdNext.Text = "&Next >";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(476, 382);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(90, 28);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // openFD
            // 
            this.openFD.DefaultExt = "flk";
            this.openFD.Filter = "Caldador Lock File (*.flk)|*.flk";
            this.openFD.Title = "Open the Caldador Lock File";
            // 
            // frmCaldadorValidator
            // 
            this.AcceptButton = this.cmdNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 420);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.lblSeparator);
            this.Controls.Add(this.pnlValidation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pctLogoMini);
            this.Controls.Add(this.lblBannerBG);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmCaldadorValidator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Caldador Technology : BririRo";
                        ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).EndInit();
            this.pnlValidation.ResumeLayout(false);
            this.pnlValidation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pctLogoMini;
        private System.Windows.Forms.Label lblBannerBG;
        private System.Windows.Forms.Panel pnlValidation;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.Label lblDrive;
        private System.Windows.Forms.ComboBox cboDrive;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblLockPath;
        private System.Windows.Forms.TextBox txtLockPath;
        private System.Windows.Forms.Button cmdBrowse;
        private System.Windows.Forms.Label lblOwnersName;
        private System.Windows.Forms.ListBox lstValidation;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.OpenFileDialog openFD;
    }
}
