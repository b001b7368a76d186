/*
 * Final page of the run: it shows a banner message and description, and on Finish optionally
 * writes the log text to the given path, opens it, and disposes the parent form. Closing this form
 * also asks the parent to close.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace BririRo
{
    public partial class frmDone : Form
    {
        private string _LogFile = null;
        private string _LogFilePath = null;
        private System.Windows.Forms.Form _ParentForm = null;

        public frmDone(string BannerMessage, string BannerDescription, string LogFile, string LogFilePath, System.Windows.Forms.Form ParentForm)
        {
            InitializeComponent();
      
            // Making the logo a child of the white banner label lets it draw on top of the banner.
            pctLogoMini.Parent = lblBannerBG;
     
            lblSuccessMessage.Text = BannerMessage;
            lblSuccessDescription.Text = BannerDescription;
            _LogFile = LogFile;
            _LogFilePath = LogFilePath;
            _ParentForm = ParentForm;

        }

        private void chkView_CheckedChanged(object sender, EventArgs e)
        {
            if (chkView.Checked) chkSave.Checked = true;
        }

        private void cmdFinish_Click(object sender, EventArgs e)
        {
            if (chkSave.Checked)
            {
                StreamWriter writer = new StreamWriter(_LogFilePath);
                writer.Write(_LogFile);
                writer.Close();
            }

            if (chkView.Checked)
            {
                // Opens the saved file with the program the shell associates with it.
                Process.Start(_LogFilePath);
            }

            _ParentForm.Dispose();
        }

        private void frmDone_FormClosing(object sender, FormClosingEventArgs e)
        {
            _ParentForm.Close();
            // The close is cancelled while the parent form is still alive.
            e.Cancel = !_ParentForm.IsDisposed;
        }

        private void chkSave_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps Save checked while View is checked, since viewing opens the saved file.
            if (chkView.Checked) chkSave.Checked = true;
        }
    }
}
