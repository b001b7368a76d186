/*
 * Collects a key drive, password and lock-file path and checks them through
 * CaldadorKeyCheck.Validate. It then stores them in the browser's Entropy and runs the lock on a
 * background worker in four stages: pack the chosen items, derive a key from the drive, password
 * and a random salt, encrypt the package, and pass the ciphertext to the block extractor. Each
 * stage's progress fills its own quarter of the bar. If a module throws a CaldadorException, the
 * items are rolled back and partial files removed. Closing the form while the worker is idle shows
 * the browser again.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using Caldador.Exceptions;
using Caldador.FilePackagingModule;
using Caldador.EncryptionModule;
using Caldador.BlockExtractionModule;
using Caldador.KeyGenerationModule;

namespace ZenraTro
{
    public partial class frmCaldadorValidator : Form
    {
        #region Members
        private frmFileBrowser _Browser = null;
        /// <summary>
        /// The worker thread writes this field, and the progress handlers read it to place each
        /// module's 0-100 progress inside the right quarter of the bar.
        /// </summary>
        private int _Stage = 0; // 0 packing, 1 key generation, 2 encryption, 3 block extraction
        #endregion
        #region GUI
        public frmCaldadorValidator(frmFileBrowser Browser)
        {
            InitializeComponent();
            pctLogoMini.Parent = lblBannerBG;
            _Browser = Browser;
            // Every drive the system reports is listed. The drive box's text is read rather than
            // its selection, so a typed drive is also accepted.
            foreach (DriveInfo Drive in DriveInfo.GetDrives())
                cboDrive.Items.Add(Drive.Name);
        }

        private void cmdBrowse_Click(object sender, EventArgs e)
        {
            if (saveFD.ShowDialog(this) == DialogResult.OK)
                txtLockPath.Text = saveFD.FileName;
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // On a failed check the form stays on the validation panel. Validate is given the list
            // box and label to show its results.
            if (!CaldadorKeyCheck.Validate(this, cboDrive.Text.Trim(), txtPassword.Text, lstValidation, lblOwnersName))
                return;
            // With no path typed, the save dialog is offered once. Cancelling it leaves the text
            // empty, so the warning below fires.
            if (txtLockPath.Text.Trim() == "" && saveFD.ShowDialog(this) == DialogResult.OK)
                txtLockPath.Text = saveFD.FileName;
            if (txtLockPath.Text.Trim() == "")
            {
                MessageBox.Show("Please choose where to save the lock file.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _Browser.Entropy.Drive = cboDrive.Text.Trim();
            _Browser.Entropy.Password = txtPassword.Text;
            // The path is made absolute and forced to .flk; for example, docs\a.txt becomes
            // <current folder>\docs\a.flk. The worker derives every other file name from this
            // path.
            _Browser.Entropy.LockPath = Path.ChangeExtension(Path.GetFullPath(txtLockPath.Text.Trim()), ".flk");
            pnlValidation.Visible = false;
            pnlProgress.Visible = true;
            // Both buttons stay disabled while the worker runs, and FormClosing refuses to close
            // while it is busy.
            cmdNext.Enabled = false;
            cmdCancel.Enabled = false;
            Worker.RunWorkerAsync(_Browser.Entropy);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmCaldadorValidator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the worker runs, closing is refused. Otherwise the browser is shown again,
            // whether the lock succeeded, failed or was cancelled.
            if (Worker.IsBusy)
                e.Cancel = true;
            else
                _Browser.Show();
        }

        #endregion
        #region Lock
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            EncryptionEntropy Entropy = (EncryptionEntropy)e.Argument;
            // The side files share the lock's folder and base name. For C:\out\x.flk, the package
            // is C:\out\x.fpk, the ciphertext C:\out\x.fct and the key x.fky under the drive's
            // Caldador folder.
            string Folder = Path.GetDirectoryName(Entropy.LockPath) + "\\";
            string Name = Path.GetFileNameWithoutExtension(Entropy.LockPath);
            string PackagePath = Folder + Name + ".fpk";
            string CiphertextPath = Folder + Name + ".fct";
            string KeyPath = Entropy.Drive + "\\Caldador\\" + Name + ".fky";

            // The packager is created outside the try so the catch can use it to roll the items
            // back.
            Packager Packer = new Packager(PackagePath);
            Packer.PackagerLogProgress += new Packager.PackagerLogProgressHandler(Module_LogProgress);
            Packer.WorkProgress += new Packager.WorkProgressHandler(Packer_WorkProgress);
            try
            {
                _Stage = 0;
                Packer.MoveElements(Entropy.ElementsPath);
                Packer.PackFiles();

                _Stage = 1;
                // A fresh 16-byte salt is drawn for each lock. It feeds the key derivation and is
                // also handed to the extractor.
                byte[] RandomSalt = new byte[16];
                new RNGCryptoServiceProvider().GetBytes(RandomSalt);
                CaldadorKeyGen KeyGenerator = new CaldadorKeyGen(Entropy.Drive, Entropy.Password);
                KeyGenerator.KeyGenerationProgress += new CaldadorKeyGen.KeyGenerationProgressHandler(Module_LogProgress);
                byte[] EKey = KeyGenerator.GenerateKey(RandomSalt);

                _Stage = 2;
                AES256 Encryptor = new AES256(PackagePath, CiphertextPath, Convert.ToBase64String(EKey));
                Encryptor.LogProgress += new AES256.LogProgressHandler(Module_LogProgress);
                Encryptor.WorkProgress += new AES256.WorkProgressHandler(Module_WorkProgress);
                Encryptor.EncryptData(true);

                _Stage = 3;
                BlockExtractor Extractor = new BlockExtractor(CiphertextPath, Entropy.LockPath, KeyPath, RandomSalt, Encryptor.InputHash);
                Extractor.BEMProgress += new BlockExtractor.BEMProgressHandler(Module_LogProgress);
                Extractor.WorkProgress += new BlockExtractor.WorkProgressHandler(Module_WorkProgress);
                Extractor.PerformExtraction();

                // A report of 100 with a message fills the bar and logs the text in one step; the
                // deletes then remove the intermediates and the packing folder recursively.
                Worker.ReportProgress(100, "Removing the package, the ciphertext and the packing folder...");
                File.Delete(PackagePath);
                File.Delete(CiphertextPath);
                Directory.Delete(Folder + Name, true);
            }
            catch (CaldadorException ex)
            {
                Worker.ReportProgress(-1, "ERROR! " + ex.Message + " Putting your files back...");
                // File.Delete does not throw when a file is absent, so the loop below may name
                // files a stage never wrote.
                Packer.RollBackElements(Entropy.ElementsPath);
                // The lock and key files are written at the block extraction only: an earlier lock of that name stays.
                foreach (string Partial in _Stage < 3 ? new string[] { PackagePath, CiphertextPath } : new string[] { PackagePath, CiphertextPath, Entropy.LockPath, KeyPath })
                    File.Delete(Partial);
                // The packing folder is deleted only when empty, so anything the rollback left in
                // it stays.
                if (Directory.Exists(Folder + Name) && Directory.GetFileSystemEntries(Folder + Name).Length == 0)
                    Directory.Delete(Folder + Name);
                // Only CaldadorException is caught here, and it is handed on as the Result. Any
                // other exception reaches the completion handler as e.Error instead.
                e.Result = ex;
            }
        }

        void Module_LogProgress(object sender, string UpdateMessage)
        {
            // Reporting -1 logs the message without moving the bar.
            Worker.ReportProgress(-1, UpdateMessage);
        }

        void Packer_WorkProgress(object sender, Caldador.FilePackagingModule.WorkProgressEventArgs e)
        {
            // Adapts the packager's event arguments to the shared numeric handler.
            Module_WorkProgress(sender, e.TotalProgress);
        }

        void Module_WorkProgress(object sender, double TotalProgress)
        {
            // Values outside 0-100 are dropped. Stage s at progress p shows s*25 + p/4; for
            // example, encryption at 60 gives 2*25 + 15 = 65.
            if (TotalProgress >= 0 && TotalProgress <= 100)
                Worker.ReportProgress((int)(_Stage * 25 + TotalProgress / 4));
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 0)
            {
                // Only non-negative reports move the bar, so the -1 log messages leave it where it
                // is.
                pBar.Value = e.ProgressPercentage;
                lblPercentage.Text = e.ProgressPercentage + "%";
            }
            if (e.UserState != null)
            {
                lblLastCommand.Text = e.UserState.ToString();
                lstCommands.Items.Add(e.UserState.ToString());
                // Selecting the last item scrolls the list to the newest message.
                lstCommands.SelectedIndex = lstCommands.Items.Count - 1;
            }
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result throws when Error is set. Either
            // source gives the same failure message.
            Exception Failure = e.Error != null ? e.Error : (Exception)e.Result;
            if (Failure != null)
            {
                MessageBox.Show("ZenraTro was not able to lock your files." + Environment.NewLine + Environment.NewLine + Failure.Message +
                    (Failure.InnerException != null ? Environment.NewLine + Failure.InnerException.Message : ""),
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Your files are locked in " + _Browser.Entropy.LockPath + "." + Environment.NewLine +
                    "Keep your Caldador Key and its password: BririRo needs both to unlock them.",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The browser is cleared only after success. On failure it is left as it was, so
                // the user can try again.
                _Browser.ClearBrowser();
            }
            // By now the worker is no longer busy, so FormClosing lets the form close and shows
            // the browser.
            this.Close();
        }
        #endregion
    }
}
