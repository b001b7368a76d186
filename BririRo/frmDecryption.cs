/*
 * Unlocks a lock and key file pair in four stages on a BackgroundWorker while this form shows the
 * progress. The Shown handler starts the timer, the banner and the worker. DoWork fuses lock and
 * key into OutputPath\name.fct, derives a key from the password and the salt recovered by fusion,
 * decrypts .fct into .fpk and checks a hash, then unpacks .fpk into a folder. Module callbacks
 * either append to the shared log builder or relay objects through ReportProgress, and the UI
 * handler picks its action by each object's runtime type. DoWork leaves a LevelNotifier in Result
 * when it stops for cancellation, or a ProcessException when it fails; the completion handler
 * reads that, deletes intermediates, passes the log to frmDone and disposes this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Caldador.Exceptions;
using Caldador.BlockFusionModule;
using Caldador.EncryptionModule;
using Caldador.FilePackagingModule;
using Caldador.KeyGenerationModule;

namespace BririRo
{
    public partial class frmDecryption : Form
    {
        /// <summary>
        /// Form that opened this one. Its WindowState is copied on construction, it is handed on to
        /// frmDone, and closing this form also closes it.
        /// </summary>
        private Form _ParentForm = null;
        /// <summary>
        /// Whole log text, written from the worker thread (DoWork and module callbacks) and from
        /// the UI thread (completion and cleanup); frmDone receives it together with the path
        /// OutputPath\name.log.
        /// </summary>
        private StringBuilder _LogBuilder = null;
        /// <summary>
        /// Passed to both the block fusioner and the key generator.
        /// </summary>
        private String _Drive = null;
        /// <summary>
        /// Its file name without extension names every intermediate; e.g. LockPath C:\x\Photos.flk
        /// with OutputPath D:\out gives D:\out\Photos.fct, D:\out\Photos.fpk, folder D:\out\Photos\
        /// and log D:\out\Photos.log.
        /// </summary>
        private String _LockPath = null;
        /// <summary>
        /// Only used to build the key generator.
        /// </summary>
        private String _FilePassword = null;
        /// <summary>
        /// Joined to file names with a literal backslash, so it is expected without a trailing
        /// separator.
        /// </summary>
        private String _OutputPath = null;
        /// <summary>
        /// Read by block fusion, and deleted by PerformCleanup(5) after a successful unlock.
        /// </summary>
        private String _KeyPath = null;

        /// <summary>
        /// Count of timer ticks; the tick handler displays it before incrementing.
        /// </summary>
        private int _SecondsElapsed = 0;

        /// <summary>
        /// Only stores the inputs and starts the log; no work begins until the form is shown.
        /// </summary>
        public frmDecryption(Form ParentForm, String Drive, String LockPath, String KeyPath, String OutputPath, String FilePassword)
        {
            InitializeComponent();
            // Makes the logo a child of the white banner label so it draws over that strip; its
            // Location is now measured inside the label.
            this.pctLogoMini.Parent = this.lblBannerBG;

            this._ParentForm = ParentForm;
            this._Drive = Drive;
            this._LockPath = LockPath;
            this._KeyPath = KeyPath;
            this._FilePassword = FilePassword;
            this._OutputPath = OutputPath;
            // Opens in the same normal, maximized or minimized state as the parent.
            this.WindowState = ParentForm.WindowState;

            this._LogBuilder = new StringBuilder();
            // The log header; the completion handler ends the same text with an END line.
            this._LogBuilder.AppendLine("Caldador Technology - Decryption Log File - " + DateTime.Now.ToLongDateString());
            this._LogBuilder.AppendLine("Log file for " + this._LockPath);
        }

        /// <summary>
        /// Starting the worker only once the form is visible keeps progress reports from arriving
        /// before there is a window to show them. The first movie matches stage 1, which
        /// ProgressChanged loads again when level 1 is reported.
        /// </summary>
        private void frmDecryption_Shown(object sender, EventArgs e)
        {
            this.timerElapsed.Start();
            this.axFlashBanner.LoadMovie(0, Application.StartupPath + "\\SWF\\BFM.swf");
            this.axFlashBanner.Play();
            // Shown fires once per form, so the worker is started once; RunWorkerAsync would throw
            // if it were already busy.
            this.bgUnlockFiles.RunWorkerAsync();
        }

        /// <summary>
        /// Interval is 1000 ms, so each tick is about one second. The label shows the count before
        /// it is incremented: the first tick reads 00:00:00 and the second 00:00:01; 3725 seconds
        /// reads 01:02:05.
        /// </summary>
        private void timerElapsed_Tick(object sender, EventArgs e)
        {
            TimeSpan t = TimeSpan.FromSeconds(this._SecondsElapsed);
            this.lblTimeElapsed.Text = "Total time elapsed: " + t.ToString();

            this._SecondsElapsed++;
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls and sends everything through
        /// ReportProgress. Each stage first reports a status string, then a LevelNotifier whose
        /// Previous/Current pair drives the stage labels. Cancellation is checked only between
        /// stages, so a stage already running finishes first.
        /// </summary>
        private void bgUnlockFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            this._LogBuilder.AppendLine("Started decryption process on " + DateTime.Now.ToLongDateString() + " at " + DateTime.Now.ToLongTimeString());
            // One instance is reused across stages; its CurrentLevel tells the catch block and the
            // cancellation returns where work stopped.
            LevelNotifier CurrentLevel = new LevelNotifier();
            DateTime t1 = DateTime.Now;
            // t2 is updated only after unpacking, so the time logged at the end spans fusion start
            // to unpacking end.
            DateTime t2 = DateTime.Now;

            try
            {
                BlockFusioner BFusioner = null;

                try
                {
                    t1 = DateTime.Now;
                    bgUnlockFiles.ReportProgress(0, "Applying Caldador Technology to Unlock your private files...");
                    // -1 matches no case in the UI's PreviousLevel switch, so no label turns blue
                    // at the start.
                    CurrentLevel.PreviousLevel = -1;
                    CurrentLevel.CurrentLevel = 1;
                    bgUnlockFiles.ReportProgress(0, CurrentLevel);

                    // Fusion writes OutputPath\name.fct, the file the decryption stage reads.
                    BFusioner = new BlockFusioner(this._LockPath, this._KeyPath, this._OutputPath + "\\" +
                        Path.GetFileNameWithoutExtension(this._LockPath) + ".fct", this._Drive);
                    BFusioner.BFMProgress += new BlockFusioner.BFMProgressHandler(Fusioner_BFMProgress);
                    BFusioner.WorkProgress += new BlockFusioner.WorkProgressHandler(Fusioner_WorkProgress);
                    BFusioner.PerformFusion(false);

                    // The file name recovered through the key must equal the one recovered through
                    // the lock; otherwise the run aborts before key generation.
                    if (BFusioner.KeyFilename != BFusioner.LockFilename)
                    {
                        Exception ex = new Exception("Caldador Lock or Caldador Key may be corrupted or compromised.");
                        throw new CaldadorException("Lock File name does not match the Key File name.", ex);
                    }
                }
                catch (CaldadorException EBFM)
                {
                    throw new CaldadorException("Lock File name does not match the Key File name.", EBFM);
                }

                // Returning with the LevelNotifier in Result, not setting e.Cancel, makes the
                // completion handler see Cancelled as false and take its LevelNotifier branch. The
                // early return also skips the finish lines appended at the end of this method.
                if (bgUnlockFiles.CancellationPending == true)
                {
                    e.Result = CurrentLevel;
                    return;
                }

                bgUnlockFiles.ReportProgress(0, "Generating Cryptographic Key using salt located in the Key File...");
                CurrentLevel.PreviousLevel = 1;
                CurrentLevel.CurrentLevel = 2;
                bgUnlockFiles.ReportProgress(0, CurrentLevel);

                // BFusioner is non-null here, because any fusion failure has already thrown out of
                // this block.
                CaldadorKeyGen KeyGenerator = new CaldadorKeyGen(this._Drive, this._FilePassword);
                KeyGenerator.KeyGenerationProgress += new CaldadorKeyGen.KeyGenerationProgressHandler(KeyGen_KeyGenerationProgress);
                // The salt comes from the fusion result, so stage 2 cannot run before stage 1.
                byte[] EKey = KeyGenerator.GenerateKey(BFusioner.RandomSalt);
                if (bgUnlockFiles.CancellationPending == true)
                {
                    e.Result = CurrentLevel;
                    return;
                }

                try
                {
                    bgUnlockFiles.ReportProgress(0, "Decrypting Caldador Ciphertext File (FCT File) using AES-256 Military-grade encryption...");
                    CurrentLevel.PreviousLevel = 2;
                    CurrentLevel.CurrentLevel = 3;
                    bgUnlockFiles.ReportProgress(0, CurrentLevel);

                    // Reads name.fct and writes name.fpk in the output folder; the derived key
                    // bytes are passed as a Base64 string.
                    AES256 AESDecryptor = new AES256(this._OutputPath + "\\" + Path.GetFileNameWithoutExtension(this._LockPath) + ".fct", this._OutputPath + "\\" +
                        Path.GetFileNameWithoutExtension(this._LockPath) + ".fpk", Convert.ToBase64String(EKey));
                    AESDecryptor.LogProgress += new AES256.LogProgressHandler(Decryptor_LogProgress);
                    AESDecryptor.WorkProgress += new AES256.WorkProgressHandler(Decryptor_WorkProgress);
                    AESDecryptor.DecryptData(true);
                    // Comparing Base64 strings compares the two hash byte arrays by content. The
                    // decrypted output's hash must equal the plaintext hash recovered by fusion; a
                    // wrong password gives different output and fails here.
                    if (Convert.ToBase64String(AESDecryptor.OutputHash) != Convert.ToBase64String(BFusioner.PlaintextHash))
                    {
                        Exception ex = new Exception("SHA-1 Hash of the Plaintext File did not match the Hash stored in the Key File.");
                        throw new CaldadorException("Caldador was unable to decrypt the file. The most common reason for this is an invalid password." +
                            Environment.NewLine + "However, it is also possible that the Caldador Key was compromised or the Key File is invalid." +
                            Environment.NewLine, ex);
                    }
                }
                catch (CaldadorException ECryptoError)
                {
                    if (ECryptoError.InnerException.GetType() == typeof(IndexOutOfRangeException))
                    {
                        throw new CaldadorException("Caldador was unable to decrypt the file. Your system is out of memory." + Environment.NewLine + Environment.NewLine, ECryptoError);
                    } else {
                        throw new CaldadorException("Caldador was unable to decrypt the file. The most common reason for this is an invalid password." +
                            Environment.NewLine + "However, it is also possible that the Caldador Key was compromised or the Key File is invalid." +
                            Environment.NewLine + Environment.NewLine, ECryptoError);
                    }
                }

                if (bgUnlockFiles.CancellationPending == true)
                {
                    e.Result = CurrentLevel;
                    return;
                }

                // The folder named here, OutputPath\name\, is what PerformCleanup(6) deletes.
                bgUnlockFiles.ReportProgress(0, "Unpacking your files to " + this._OutputPath + "\\" +
                    Path.GetFileNameWithoutExtension(this._LockPath) + "\\...");
                CurrentLevel.PreviousLevel = 3;
                CurrentLevel.CurrentLevel = 4;
                bgUnlockFiles.ReportProgress(0, CurrentLevel);

                // Unpacks the .fpk written by the decryption stage.
                Packager FilePack = new Packager(this._OutputPath + "\\" + Path.GetFileNameWithoutExtension(this._LockPath) + ".fpk");
                FilePack.PackagerLogProgress += new Packager.PackagerLogProgressHandler(Unpacker_PackagerLogProgress);
                FilePack.WorkProgress += new Packager.WorkProgressHandler(Unpacker_WorkProgress);
                FilePack.UnpackFiles();

                t2 = DateTime.Now;

                if (bgUnlockFiles.CancellationPending == true)
                {
                    e.Result = CurrentLevel;
                    return;
                }

                // Previous 4 turns lblL4 blue and Current 0 matches no case, so all four labels
                // end blue and no new movie loads.
                CurrentLevel.PreviousLevel = 4;
                CurrentLevel.CurrentLevel = 0;
                bgUnlockFiles.ReportProgress(0, CurrentLevel);
            }
            catch (Exception e1)
            {
                ProcessException EProcess = new ProcessException();
                EProcess.Level = CurrentLevel.CurrentLevel;
                EProcess.FException = e1 as CaldadorException ?? new CaldadorException(e1.Message, e1);
                e.Result = EProcess;
            }
            // Appended after success or failure, but not after the cancellation returns.
            this._LogBuilder.AppendLine("Decryption finished on " + DateTime.Now.ToLongDateString() + " at " + DateTime.Now.ToLongTimeString());
            TimeSpan ElapsedTime = t2 - t1;
            this._LogBuilder.AppendLine("Total processing time is " + ElapsedTime.TotalMilliseconds.ToString() + " milliseconds or " + ElapsedTime.TotalSeconds.ToString() + " seconds.");
        }

        /// <summary>
        /// Forwards the packaging args unchanged; ProgressChanged tells them from the fusion args
        /// by their full type, since both types share a name.
        /// </summary>
        void Unpacker_WorkProgress(object sender, Caldador.FilePackagingModule.WorkProgressEventArgs e)
        {
            bgUnlockFiles.ReportProgress(0, e);
        }

        /// <summary>
        /// Besides logging, the message is sent as a ProgressMessage tagged PACKAGING so the
        /// description label can show it.
        /// </summary>
        void Unpacker_PackagerLogProgress(object sender, string UpdateMessage)
        {
            this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - " + UpdateMessage);
            ProgressMessage Event = new ProgressMessage();
            Event.LevelSender = (int)ProcessLevel.PACKAGING;
            Event.Message = UpdateMessage;
            bgUnlockFiles.ReportProgress(0, Event);
        }

        /// <summary>
        /// The boxed double selects the decryption branch of ProgressChanged.
        /// </summary>
        void Decryptor_WorkProgress(object sender, double TotalProgress)
        {
            bgUnlockFiles.ReportProgress(0, TotalProgress);
        }

        /// <summary>
        /// Decryption messages reach only the log, not the status list.
        /// </summary>
        void Decryptor_LogProgress(object sender, string UpdateMessage)
        {
            this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - " + UpdateMessage);
        }

        /// <summary>
        /// Key generation messages reach only the log.
        /// </summary>
        void KeyGen_KeyGenerationProgress(object sender, string UpdateMessage)
        {
            this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - " + UpdateMessage);
        }

        /// <summary>
        /// Forwards the fusion args unchanged to the UI thread.
        /// </summary>
        void Fusioner_WorkProgress(object sender, Caldador.BlockFusionModule.WorkProgressEventArgs e)
        {
            bgUnlockFiles.ReportProgress(0, e);
        }

        /// <summary>
        /// Fusion messages reach only the log.
        /// </summary>
        void Fusioner_BFMProgress(object sender, string UpdateMessage)
        {
            this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - " + UpdateMessage);
        }

        /// <summary>
        /// Runs on the UI thread. The percentage argument is always 0 and ignored; each branch
        /// matches the exact runtime type of UserState, so subclasses would match none.
        /// </summary>
        private void bgUnlockFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Bars are set only for 0 to 100, and the int cast truncates: 37.9 sets 37. The label
            // uses two decimals, so 37.9 shows 37.90%.
            if (e.UserState.GetType() == typeof(double))
            {
                this.pBarStageProgress.Style = ProgressBarStyle.Marquee;
                Double TotalProgress = (Double)e.UserState;
                if (TotalProgress >= 0 && TotalProgress <= 100)
                    this.pBarTotalProgress.Value = (int)TotalProgress;
                this.lblTotalProgress.Text = String.Format("{0:f}", TotalProgress) + "%";
                this.lblProcessDescription.Text = "Decrypting your files...";
                this.lblStageProgress.Text = "";
            }
            else
            {
                this.pBarStageProgress.Style = ProgressBarStyle.Blocks;
            }

            if (e.UserState.GetType() == typeof(String))
            {
                String Message = (String)e.UserState;
                this.PostEvent(lstStatus, Message);
            }

            // Only packaging messages are handled; the tag markers are stripped, so
            // <Packager-UnpackFiles>Extracting a.txt shows as Extracting a.txt.
            if (e.UserState.GetType() == typeof(ProgressMessage))
            {
                ProgressMessage m = (ProgressMessage)e.UserState;
                if (m.LevelSender == (int)ProcessLevel.PACKAGING)
                {
                    if (m.Message.Contains("<Packager-UnpackFiles>"))
                        this.lblProcessDescription.Text = m.Message.Replace("<Packager-UnpackFiles>", "");
                    else
                        this.lblProcessDescription.Text = m.Message.Replace("<Packager-MoveElements>", "");
                }
            }

            // The previous stage label turns blue, the current one green and the matching movie
            // loads; e.g. Previous 2, Current 3 gives lblL2 blue, lblL3 green and the decryption
            // movie.
            if (e.UserState.GetType() == typeof(LevelNotifier))
            {
                LevelNotifier CurrentLevel = (LevelNotifier)e.UserState;
                
                switch (CurrentLevel.PreviousLevel)
                {
                    case 1:
                        this.lblL1.BackColor = Color.DodgerBlue;
                        break;

                    case 2:
                        this.lblL2.BackColor = Color.DodgerBlue;
                        break;

                    case 3:
                        this.lblL3.BackColor = Color.DodgerBlue;
                        break;

                    case 4:
                        this.lblL4.BackColor = Color.DodgerBlue;
                        break;
                }

                switch (CurrentLevel.CurrentLevel)
                {
                    case 1:
                        this.lblL1.BackColor = Color.Green;
                        this.axFlashBanner.LoadMovie(0, Application.StartupPath + "\\SWF\\BFM.swf");
                        this.axFlashBanner.Play();
                        break;

                    case 2:
                        this.lblL2.BackColor = Color.Green;
                        this.axFlashBanner.LoadMovie(0, Application.StartupPath + "\\SWF\\KeyGen.swf");
                        this.axFlashBanner.Play();
                        break;

                    case 3:
                        this.lblL3.BackColor = Color.Green;
                        this.axFlashBanner.LoadMovie(0, Application.StartupPath + "\\SWF\\AESDecrypt.swf");
                        this.axFlashBanner.Play();
                        break;

                    case 4:
                        this.lblL4.BackColor = Color.Green;
                        this.axFlashBanner.LoadMovie(0, Application.StartupPath + "\\SWF\\Unpacking.swf");
                        this.axFlashBanner.Play();
                        break;
                }
            }

            // A -1 in one field marks which bar the report is for: TotalProgress -1 updates only
            // the stage bar, StageProgress -1 only the total bar, and with neither -1 nothing
            // changes.
            if (e.UserState.GetType() == typeof(Caldador.FilePackagingModule.WorkProgressEventArgs))
            {
                Caldador.FilePackagingModule.WorkProgressEventArgs args = (Caldador.FilePackagingModule.WorkProgressEventArgs)e.UserState;
                if (args.TotalProgress == -1)
                {
                    if (args.StageProgress >= 0 && args.StageProgress <= 100)
                    {
                        pBarStageProgress.Value = (int)args.StageProgress;
                        this.lblStageProgress.Text = String.Format("{0:f}", args.StageProgress) + "%";
                    }
                }

                if (args.StageProgress == -1)
                {
                    if (args.TotalProgress >= 0 && args.TotalProgress <= 100)
                    {
                        pBarTotalProgress.Value = (int)args.TotalProgress;
                        this.lblTotalProgress.Text = String.Format("{0:f}", args.TotalProgress) + "%";
                    }
                }
            }

            // Fusion args update both bars, each only when in range, and the stage sets the
            // description; a stage not listed leaves the old text.
            if (e.UserState.GetType() == typeof(Caldador.BlockFusionModule.WorkProgressEventArgs))
            {
                Caldador.BlockFusionModule.WorkProgressEventArgs args = (Caldador.BlockFusionModule.WorkProgressEventArgs)e.UserState;

                if (args.StageProgress >= 0 && args.StageProgress <= 100)
                {
                    pBarStageProgress.Value = (int)args.StageProgress;
                    this.lblStageProgress.Text = String.Format("{0:f}", args.StageProgress) + "%";
                }

                if (args.TotalProgress >= 0 && args.TotalProgress <= 100)
                {
                    pBarTotalProgress.Value = (int)args.TotalProgress;
                    this.lblTotalProgress.Text = String.Format("{0:f}", args.TotalProgress) + "%";
                }

                switch ((int)args.Stage)
                {
                    case (int)Caldador.BlockFusionModule.Stage.MERGE_LOCK_AND_KEY_ARRAYS:
                        this.lblProcessDescription.Text = "Processing Lock and Key Merging Stage...";
                        break;

                    case (int)Caldador.BlockFusionModule.Stage.MERGE_IMAPS:
                        this.lblProcessDescription.Text = "Processing Incremental Mapping Array Merging Stage...";
                        break;

                    case (int)Caldador.BlockFusionModule.Stage.FORM_BINARY_SEARCH_TREE:
                        this.lblProcessDescription.Text = "Processing Binary Search Tree Formation Stage...";
                        break;

                    case (int)Caldador.BlockFusionModule.Stage.PERFORM_TDCP:
                        this.lblProcessDescription.Text = "Processing Top-Down Chaining Process Stage...";
                        break;

                    case (int)Caldador.BlockFusionModule.Stage.PERFORM_CIPHERTEXT_CONVERSION:
                        this.lblProcessDescription.Text = "Processing Ciphertext Generation Stage...";
                        break;
                }
            }
        }

        /// <summary>
        /// Appends a time-stamped line and selects it, so the list scrolls to the newest entry. It
        /// touches a control, so it is only called from UI-thread handlers.
        /// </summary>
        private void PostEvent(ListBox Display, String theMessage)
        {
            Display.Items.Add("[" + DateTime.Now.ToLongTimeString() + "] - " + theMessage);
            Display.SelectedIndex = Display.Items.Count - 1;
            Display.Select();
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // The help menu opens at the mouse position.
            HelpMenu.Show(Cursor.Position);
        }

        /// <summary>
        /// Picks one of four outcomes, sets caption and text for frmDone, and runs cleanup. DoWork
        /// in this form never sets e.Cancel, so its cancellations arrive as a LevelNotifier result;
        /// a null or other Result falls to the success branch.
        /// </summary>
        private void bgUnlockFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            String FormCaption = null;
            String ContentText = null;

            if (e.Cancelled == true)
            {
                this.PostEvent(lstStatus, "Decryption process cancelled.");
                MessageBox.Show("Decryption process cancelled. Press OK to proceed.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._LogBuilder.AppendLine("User cancelled operation!");
                this.lblL1.BackColor = Color.Red;

                FormCaption = "Decryption Cancelled";
                ContentText = "You have successfully cancelled the operation";
            }
            else if (e.Result != null && (e.Result.GetType() == typeof(LevelNotifier)))
            {
                this.PostEvent(lstStatus, "Decryption process cancelled.");
                LevelNotifier l = (LevelNotifier)e.Result;
                switch (l.CurrentLevel)
                {
                    case 1:
                        this.lblL1.BackColor = Color.Red;
                        break;

                    case 2:
                        this.lblL2.BackColor = Color.Red;
                        break;

                    case 3:
                        this.lblL3.BackColor = Color.Red;
                        break;

                    case 4:
                        this.lblL4.BackColor = Color.Red;
                        break;
                }
                this.pBarStageProgress.Value = 0;
                this.pBarTotalProgress.Style = ProgressBarStyle.Marquee;
                this.lblStageProgress.Text = "";
                this.lblTotalProgress.Text = "";
                this.lblProcessDescription.Text = "Performing Clean-up Operation...";

                // PerformCleanup(6) deletes only the unpacked folder and returns, so the unpacking
                // stage also calls 3 to remove the .fct and .fpk; other stages pass their own
                // number as the threshold.
                if (l.CurrentLevel == (int)ProcessLevel.UNPACKING_STAGE)
                {
                    PerformCleanup(3);
                    PerformCleanup(6);
                }
                else
                    PerformCleanup(l.CurrentLevel);
                
                MessageBox.Show("Decryption process cancelled. Press OK to proceed.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this._LogBuilder.AppendLine("User cancelled operation!");

                FormCaption = "Decryption Cancelled";
                ContentText = "You have successfully cancelled the operation";
            }
            else if (e.Result != null && (e.Result.GetType() == typeof(ProcessException)))
            {
                ProcessException EProcess = (ProcessException)e.Result;
                CaldadorException e1 = EProcess.FException;
                switch (EProcess.Level)
                {
                    case 1:
                        this.lblL1.BackColor = Color.Red;
                        break;

                    case 2:
                        this.lblL2.BackColor = Color.Red;
                        break;

                    case 3:
                        this.lblL3.BackColor = Color.Red;
                        break;

                    case 4:
                        this.lblL4.BackColor = Color.Red;
                        break;
                }
                this.PostEvent(lstStatus, "Caldador encounted an error during the operation.");

                if (EProcess.Level == (int)ProcessLevel.DECRYPTION_STAGE)
                    MessageBox.Show(e1.Message + Environment.NewLine + "Caldador will now perform a clean-up routine. Press OK to Proceed.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (EProcess.Level == (int)ProcessLevel.BLOCK_FUSION_STAGE)
                    MessageBox.Show(e1.Message +Environment.NewLine + "Caldador will now perform a clean-up routine. Press OK to Proceed.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Caldador encountered an error during the operation." + Environment.NewLine + 
                        "Caldador will now perform a clean-up routine.. Press OK to proceed.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this._LogBuilder.AppendLine("ERROR! " + e1.Message);
                if (e1.InnerException != null)
                    this._LogBuilder.AppendLine("Inner Exception: " + e1.InnerException.Message);
                this.lblStageProgress.Text = "";
                this.lblTotalProgress.Text = "";
                this.pBarStageProgress.Value = 0;
                this.pBarTotalProgress.Style = ProgressBarStyle.Marquee;
                this.lblProcessDescription.Text = "Performing Clean-up Operation...";
                // Same cleanup choice as in the cancellation branch.
                if (EProcess.Level == (int)ProcessLevel.UNPACKING_STAGE)
                {
                    PerformCleanup(3);
                    PerformCleanup(6);
                }
                else
                    PerformCleanup(EProcess.Level);
                
                FormCaption = "Sorry...";
                ContentText = "Caldador was not able to unlock your files because of an error.";
            }
            else
            {
                PerformCleanup(5);
                this.PostEvent(lstStatus, "Caldador have successfully unlocked your files.");

                FormCaption = "Congratulations!";
                ContentText = "Caldador have successfuly unlocked your files";
            }

            this._LogBuilder.AppendLine("Caldador Technology - Decryption Log File [END]");
            // Stops the elapsed clock so the final time stays on screen until the form is
            // disposed.
            this.timerElapsed.Stop();
            
            // The log is saved beside the outputs as name.log by way of frmDone, which also takes
            // the parent form.
            frmDone f = new frmDone(FormCaption, ContentText, this._LogBuilder.ToString(), 
                this._OutputPath + "\\" + Path.GetFileNameWithoutExtension(this._LockPath) + ".log", this._ParentForm);
            // This form is disposed inside its own handler before the result form appears; nothing
            // after this line touches its controls.
            base.Dispose();
            f.Show();
        }

        /// <summary>
        /// Levels is a threshold code, not a count. 6 deletes only the unpacked folder; otherwise 1
        /// or more deletes .fct, 3 or more also .fpk, and 5 or more also the .flk and the key file
        /// when present. E.g. 1 deletes .fct, 3 deletes .fct and .fpk, and 0 deletes nothing but
        /// still posts its messages. The first failure stops the remaining deletions and is
        /// reported, not rethrown, so completion goes on.
        /// </summary>
        private void PerformCleanup(int Levels)
        {
            try
            {
                this.PostEvent(lstStatus, "Please wait while we perform clean-up...");
                this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - Performing Clean-Up procedure...");
                if (Levels == 6)
                {
                    this.PostEvent(lstStatus, "Deleting unpacked files located at " + this._OutputPath + "\\" +
                        Path.GetFileNameWithoutExtension(this._LockPath) + "\\");
                    this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - Deleting unpacked files located at " + this._OutputPath + "\\" +
                        Path.GetFileNameWithoutExtension(this._LockPath) + "\\");
                    // Recursive delete of the folder and all unpacked contents; it throws if the
                    // folder is missing, which the catch reports.
                    Directory.Delete(this._OutputPath + "\\" + Path.GetFileNameWithoutExtension(this._LockPath) + "\\", true);
                    return;
                }
                if (Levels >= 1)
                {
                    this.PostEvent(lstStatus, "Deleting Caldador Ciphertext File located at " + this._OutputPath + "\\" +
                        Path.GetFileNameWithoutExtension(this._LockPath) + ".fct");
                    this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - Deleting Caldador Ciphertext File located at " + this._OutputPath + "\\" +
                        Path.GetFileNameWithoutExtension(this._LockPath) + ".fct");
                    File.Delete(this._OutputPath + "\\" + Path.GetFileNameWithoutExtension(this._LockPath) + ".fct");
                }
                if (Levels >= 3)
                {
                    this.PostEvent(lstStatus, "Deleting packed files located at " + this._OutputPath + "\\" +
                        Path.GetFileNameWithoutExtension(this._LockPath) + ".fpk");
                    this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - Deleting packed files located at " + this._OutputPath + "\\" +
                        Path.GetFileNameWithoutExtension(this._LockPath) + ".fpk");
                    File.Delete(this._OutputPath + "\\" + Path.GetFileNameWithoutExtension(this._LockPath) + ".fpk");
                }
                if (Levels >= 5)
                {
                    // This .flk path is built from the lock file's base name inside the output
                    // folder, not from LockPath itself.
                    if (File.Exists(this._OutputPath + "\\" + Path.GetFileNameWithoutExtension(this._LockPath) + ".flk"))
                    {
                        this.PostEvent(lstStatus, "Deleting Caldador Lock File located at " + this._OutputPath + "\\" +
                            Path.GetFileNameWithoutExtension(this._LockPath) + ".flk");
                        this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - Deleting Caldador Lock File located at " + this._OutputPath + "\\" +
                            Path.GetFileNameWithoutExtension(this._LockPath) + ".flk");
                        File.Delete(this._OutputPath + "\\" + Path.GetFileNameWithoutExtension(this._LockPath) + ".flk");
                    }
                }
                if (Levels >= 5)
                {
                    if (File.Exists(this._KeyPath))
                    {
                        this.PostEvent(lstStatus, "Deleting Caldador Key File located at " + this._KeyPath);
                        this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - Deleting Caldador Key File located at " + this._KeyPath);
                        File.Delete(this._KeyPath);
                    }
                }
                this.PostEvent(lstStatus, "Clean-up done!");
                this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] - Clean-up procedure done!");
            }
            catch (Exception ex)
            {
                this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] -Caldador failed to perform clean-up. It is advised that you manually delete residue files from the operation.");
                this._LogBuilder.AppendLine("[" + DateTime.Now.ToShortDateString() + " @ " + DateTime.Now.ToLongTimeString() + "] -Reason: " + ex.Message);
                MessageBox.Show("Caldador failed to perform clean-up. It is advised that you manually delete residue files from the operation." +
                        Environment.NewLine + "Reason: " + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closing is refused while the worker runs. Otherwise the parent is closed too, and this
        /// close is cancelled if the parent is still not disposed, so both close together or
        /// neither does.
        /// </summary>
        private void frmDecryption_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bgUnlockFiles.IsBusy == true)
            {
                e.Cancel = true;
                MessageBox.Show("Please wait while the process is done before closing the application. You can also cancel the current job instead of waiting.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                _ParentForm.Close();
                e.Cancel = !_ParentForm.IsDisposed;
            }
        }

        /// <summary>
        /// Disabling the button stops repeated requests; the worker sees the request only at its
        /// next check between stages.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.PostEvent(lstStatus, "Cancel request accepted. Waiting for current job to finish before cancelling.");
            this.cmdCancel.Enabled = false;
            bgUnlockFiles.CancelAsync();
        }

        private void aboutBririRoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally over this form.
            AboutBox a = new AboutBox();
            a.ShowDialog(this);
        }

        /// <summary>
        /// Opens the help file in the startup folder at the unlocking topic, or reports that it is
        /// missing.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "\\Caldador Technologies.chm"))
                Help.ShowHelp(this, Application.StartupPath + "\\Caldador Technologies.chm", HelpNavigator.Topic, "Unlocking your sensitive data.htm");
            else
            {
                MessageBox.Show("The help documentation associated with BririRo was not found.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches the form even when a child control has focus; it reuses
        /// the menu handler, passing the key args as plain EventArgs.
        /// </summary>
        private void frmDecryption_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                helpToolStripMenuItem_Click(this, e);
            }
        }
    }
}
