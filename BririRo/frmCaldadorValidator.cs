/*
 * This is the first window of an unlock. The user picks a lock file (or it comes from the first
 * command-line argument), a drive and a password. On Next, the drive and password are checked,
 * then a frmDecryption window is opened and this one is hidden.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BririRo
{
    public partial class frmCaldadorValidator : Form
    {
        #region GUI
        public frmCaldadorValidator(string[] args)
        {
            InitializeComponent();
            pctLogoMini.Parent = lblBannerBG;
            if (args != null && args.Length > 0)
                txtLockPath.Text = args[0];
            foreach (DriveInfo Drive in DriveInfo.GetDrives())
                cboDrive.Items.Add(Drive.Name);
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            if (openFD.ShowDialog(this) == DialogResult.OK)
                txtLockPath.Text = openFD.FileName;
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtLockPath.Text.Trim()))
            {
                MessageBox.Show("Please choose the lock file to unlock.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A false result stops here, and the form stays open for another try.
            if (!CaldadorKeyCheck.Validate(this, cboDrive.Text.Trim(), txtPassword.Text, lstValidation, lblOwnersName))
                return;

            string Drive = cboDrive.Text.Trim();
            string LockPath = Path.GetFullPath(txtLockPath.Text.Trim());
            // The key file is expected in the drive's Caldador folder, under the lock file's name
            // with .fky. The lock file's folder is passed on as the output folder.
            string KeyPath = Drive + "\\Caldador\\" + Path.GetFileNameWithoutExtension(LockPath) + ".fky";
            frmDecryption Decryption = new frmDecryption(this, Drive, LockPath, KeyPath, Path.GetDirectoryName(LockPath), txtPassword.Text);
            this.Hide();
            Decryption.Show();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
