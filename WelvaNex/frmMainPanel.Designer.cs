namespace WelvaNex
{
    partial class frmMainPanel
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
            this.pnlDriveInfo = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pctLogoMini = new System.Windows.Forms.PictureBox();
            this.lblBannerBG = new System.Windows.Forms.Label();
            this.lblNotice = new System.Windows.Forms.Label();
            this.lblDrive = new System.Windows.Forms.Label();
            this.cboDrive = new System.Windows.Forms.ComboBox();
            this.lblOwnersName = new System.Windows.Forms.Label();
            this.txtOwnersName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.pnlFlaxorize = new System.Windows.Forms.Panel();
            this.pnlDone = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pctLogoMiniDone = new System.Windows.Forms.PictureBox();
            this.lblBannerBGDone = new System.Windows.Forms.Label();
            this.lblDoneNotice = new System.Windows.Forms.Label();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.pnlDriveInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).BeginInit();
            this.pnlDone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMiniDone)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDriveInfo
            // 
            this.pnlDriveInfo.Controls.Add(this.txtConfirmPassword);
            this.pnlDriveInfo.Controls.Add(this.lblConfirmPassword);
            this.pnlDriveInfo.Controls.Add(this.txtPassword);
            this.pnlDriveInfo.Controls.Add(this.lblPassword);
            this.pnlDriveInfo.Controls.Add(this.txtOwnersName);
            this.pnlDriveInfo.Controls.Add(this.lblOwnersName);
            this.pnlDriveInfo.Controls.Add(this.cboDrive);
            this.pnlDriveInfo.Controls.Add(this.lblDrive);
            this.pnlDriveInfo.Controls.Add(this.lblNotice);
            this.pnlDriveInfo.Controls.Add(this.label2);
            this.pnlDriveInfo.Controls.Add(this.label1);
            this.pnlDriveInfo.Controls.Add(this.pctLogoMini);
            this.pnlDriveInfo.Controls.Add(this.lblBannerBG);
            this.pnlDriveInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlDriveInfo.Name = "pnlDriveInfo";
            this.pnlDriveInfo.Size = new System.Drawing.Size(576, 350);
            this.pnlDriveInfo.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(34, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(314, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Convert your USB Mass Storage Device to a Caldador Key";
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
            this.label1.Text = "Welcome to WelvaNex";
            // 
            // pctLogoMini
            // 
            this.pctLogoMini.Image = global::WelvaNex.Properties.Resources.CaldadorKey_Logo_Mini;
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
            // lblNotice
            // 
            this.lblNotice.Location = new System.Drawing.Point(5, 95);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(560, 45);
            this.lblNotice.TabIndex = 13;
            this.lblNotice.Text = "Choose the USB Mass Storage Device to convert, type the name of its owner and the password of the new Caldador Key.\r\n\r\nPress NEXT to proceed, or Cancel to exit this wizard.";
            // 
            // lblDrive
            // 
            this.lblDrive.AutoSize = true;
            this.lblDrive.Location = new System.Drawing.Point(5, 163);
            this.lblDrive.Name = "lblDrive";
            this.lblDrive.Size = new System.Drawing.Size(38, 13);
            this.lblDrive.TabIndex = 1;
            this.lblDrive.Text = "&Drive:";
            // 
            // cboDrive
            // 
            this.cboDrive.FormattingEnabled = true;
            this.cboDrive.Location = new System.Drawing.Point(160, 160);
            this.cboDrive.Name = "cboDrive";
            this.cboDrive.Size = new System.Drawing.Size(300, 21);
            this.cboDrive.TabIndex = 2;
            // 
            // lblOwnersName
            // 
            this.lblOwnersName.AutoSize = true;
            this.lblOwnersName.Location = new System.Drawing.Point(5, 200);
            this.lblOwnersName.Name = "lblOwnersName";
            this.lblOwnersName.Size = new System.Drawing.Size(85, 13);
            this.lblOwnersName.TabIndex = 3;
            this.lblOwnersName.Text = "&Owner\'s Name:";
            // 
            // txtOwnersName
            // 
            this.txtOwnersName.Location = new System.Drawing.Point(160, 197);
            this.txtOwnersName.Name = "txtOwnersName";
            this.txtOwnersName.Size = new System.Drawing.Size(300, 21);
            this.txtOwnersName.TabIndex = 4;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(5, 237);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(63, 13);
            this.lblPassword.TabIndex = 5;
            this.lblPassword.Text = "&Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(160, 234);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(300, 21);
            this.txtPassword.TabIndex = 6;
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = true;
            this.lblConfirmPassword.Location = new System.Drawing.Point(5, 274);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(110, 13);
            this.lblConfirmPassword.TabIndex = 7;
            this.lblConfirmPassword.Text = "Con&firm Password:";
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new System.Drawing.Point(160, 271);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.PasswordChar = '*';
            this.txtConfirmPassword.Size = new System.Drawing.Size(300, 21);
            this.txtConfirmPassword.TabIndex = 8;
            // 
            // pnlFlaxorize
            // 
            this.pnlFlaxorize.Location = new System.Drawing.Point(0, 0);
            this.pnlFlaxorize.Name = "pnlFlaxorize";
            this.pnlFlaxorize.Size = new System.Drawing.Size(576, 350);
            this.pnlFlaxorize.TabIndex = 1;
            this.pnlFlaxorize.Visible = false;
            // 
            // pnlDone
            // 
            this.pnlDone.Controls.Add(this.lblDoneNotice);
            this.pnlDone.Controls.Add(this.label3);
            this.pnlDone.Controls.Add(this.pctLogoMiniDone);
            this.pnlDone.Controls.Add(this.lblBannerBGDone);
            this.pnlDone.Location = new System.Drawing.Point(0, 0);
            this.pnlDone.Name = "pnlDone";
            this.pnlDone.Size = new System.Drawing.Size(576, 350);
            this.pnlDone.TabIndex = 2;
            this.pnlDone.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(250, 19);
            this.label3.TabIndex = 11;
            this.label3.Text = "Your Caldador Key is ready";
            // 
            // pctLogoMiniDone
            // 
            this.pctLogoMiniDone.Image = global::WelvaNex.Properties.Resources.CaldadorKey_Logo_Mini;
            this.pctLogoMiniDone.Location = new System.Drawing.Point(367, 0);
            this.pctLogoMiniDone.Name = "pctLogoMiniDone";
            this.pctLogoMiniDone.Size = new System.Drawing.Size(200, 80);
            this.pctLogoMiniDone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pctLogoMiniDone.TabIndex = 10;
            this.pctLogoMiniDone.TabStop = false;
            // 
            // lblBannerBGDone
            // 
            this.lblBannerBGDone.BackColor = System.Drawing.Color.White;
            this.lblBannerBGDone.Location = new System.Drawing.Point(0, 0);
            this.lblBannerBGDone.Name = "lblBannerBGDone";
            this.lblBannerBGDone.Size = new System.Drawing.Size(577, 80);
            this.lblBannerBGDone.TabIndex = 9;
            // 
            // lblDoneNotice
            // 
            this.lblDoneNotice.Location = new System.Drawing.Point(5, 101);
            this.lblDoneNotice.Name = "lblDoneNotice";
            this.lblDoneNotice.Size = new System.Drawing.Size(560, 120);
            this.lblDoneNotice.TabIndex = 13;
            // 
            // lblSeparator
            // 
            this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeparator.Location = new System.Drawing.Point(0, 352);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(577, 2);
            this.lblSeparator.TabIndex = 3;
            // 
            // cmdNext
            // 
            this.cmdNext.Location = new System.Drawing.Point(380, 362);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(90, 28);
            this.cmdNext.TabIndex = 5;
            this.cmdNext.Text = "&Next >";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(476, 362);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(90, 28);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmMainPanel
            // 
            this.AcceptButton = this.cmdNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 400);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.lblSeparator);
            this.Controls.Add(this.pnlDone);
            this.Controls.Add(this.pnlFlaxorize);
            this.Controls.Add(this.pnlDriveInfo);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMainPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Caldador Technology : WelvaNex";
            this.pnlDriveInfo.ResumeLayout(false);
            this.pnlDriveInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).EndInit();
            this.pnlDone.ResumeLayout(false);
            this.pnlDone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMiniDone)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlDriveInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pctLogoMini;
        private System.Windows.Forms.Label lblBannerBG;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.Label lblDrive;
        private System.Windows.Forms.ComboBox cboDrive;
        private System.Windows.Forms.Label lblOwnersName;
        private System.Windows.Forms.TextBox txtOwnersName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private System.Windows.Forms.Panel pnlFlaxorize;
        private System.Windows.Forms.Panel pnlDone;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pctLogoMiniDone;
        private System.Windows.Forms.Label lblBannerBGDone;
        private System.Windows.Forms.Label lblDoneNotice;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Button cmdCancel;
    }
}
