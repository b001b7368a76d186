namespace WelvaNex
{
    partial class frmFlaxorize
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
            this.lblBannerBG = new System.Windows.Forms.Label();
            this.pctLogoMini = new System.Windows.Forms.PictureBox();
            this.lblNotice = new System.Windows.Forms.Label();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.lstCommands = new System.Windows.Forms.ListBox();
            this.lblLastCommand = new System.Windows.Forms.Label();
            this.Worker = new System.ComponentModel.BackgroundWorker();
            this.lblPercentage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).BeginInit();
            this.SuspendLayout();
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
            this.label1.Size = new System.Drawing.Size(172, 19);
            this.label1.TabIndex = 11;
            this.label1.Text = "Flaxorization Ready";
            // 
            // lblBannerBG
            // 
            this.lblBannerBG.BackColor = System.Drawing.Color.White;
            this.lblBannerBG.Location = new System.Drawing.Point(0, 0);
            this.lblBannerBG.Name = "lblBannerBG";
            this.lblBannerBG.Size = new System.Drawing.Size(577, 80);
            this.lblBannerBG.TabIndex = 9;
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
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Location = new System.Drawing.Point(5, 101);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(547, 39);
            this.lblNotice.TabIndex = 13;
            this.lblNotice.Text = "The WelvaNex is now ready to convert your USB Mass Storage Device to a Caldador Key.\r\n\r\nPress NEXT to Proceed with the Flaxorization Process, or Cancel to exit this wizard.";
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(8, 126);
            this.pBar.Maximum = 19;
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(556, 23);
            this.pBar.TabIndex = 14;
            this.pBar.Visible = false;
            // 
            // lstCommands
            // 
            this.lstCommands.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstCommands.FormattingEnabled = true;
            this.lstCommands.HorizontalScrollbar = true;
            this.lstCommands.Location = new System.Drawing.Point(8, 178);
            this.lstCommands.Name = "lstCommands";
            this.lstCommands.ScrollAlwaysVisible = true;
            this.lstCommands.Size = new System.Drawing.Size(556, 158);
            this.lstCommands.TabIndex = 15;
            this.lstCommands.Visible = false;
            // 
            // lblLastCommand
            // 
            this.lblLastCommand.AutoSize = true;
            this.lblLastCommand.Location = new System.Drawing.Point(5, 153);
            this.lblLastCommand.Name = "lblLastCommand";
            this.lblLastCommand.Size = new System.Drawing.Size(195, 13);
            this.lblLastCommand.TabIndex = 16;
            this.lblLastCommand.Text = "Initializing Wizard... Please Wait...";
            this.lblLastCommand.Visible = false;
            // 
            // Worker
            // 
            this.Worker.WorkerReportsProgress = true;
            this.Worker.WorkerSupportsCancellation = true;
            this.Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
            this.Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            this.Worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Worker_ProgressChanged);
            // 
            // lblPercentage
            // 
            this.lblPercentage.ForeColor = System.Drawing.Color.Green;
            this.lblPercentage.Location = new System.Drawing.Point(506, 152);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(58, 13);
            this.lblPercentage.TabIndex = 17;
            this.lblPercentage.Text = "0.00%";
            this.lblPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPercentage.Visible = false;
            // 
            // frmFlaxorize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 350);
            this.Controls.Add(this.lblPercentage);
            this.Controls.Add(this.lblLastCommand);
            this.Controls.Add(this.lstCommands);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.lblNotice);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pctLogoMini);
            this.Controls.Add(this.lblBannerBG);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFlaxorize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmFlaxorize";
            ((System.ComponentModel.ISupportInitialize)(this.pctLogoMini)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pctLogoMini;
        private System.Windows.Forms.Label lblBannerBG;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.ProgressBar pBar;
        private System.Windows.Forms.ListBox lstCommands;
        private System.Windows.Forms.Label lblLastCommand;
        private System.ComponentModel.BackgroundWorker Worker;
        private System.Windows.Forms.Label lblPercentage;
    }
}
