/*
 * Wizard page that converts the drive at the given letter into a Caldador Key by running
 * CaldadorKey's flaxorization on a BackgroundWorker. StartProcess reveals the progress controls
 * and starts the worker; key progress events are relayed through ReportProgress so
 * Worker_ProgressChanged updates the controls on the UI thread. On completion the parent panel is
 * either disposed after a failure or asked to show its next panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Caldador.ZenlaZo;
using Caldador.Exceptions;

namespace WelvaNex
{
    public partial class frmFlaxorize : Form
    {
        #region Members
        private string OwnersName = null;
        private string DeviceDescriptors = null;
        private string Password = null;
        private string DriveLetter = null;

        private frmMainPanel ParentPanel = null;
        #endregion
        #region GUI
        public frmFlaxorize(frmMainPanel theParentPanel,
                            string theOwnersname,
                            string theDeviceDescriptors,
                            string thePassword,
                            string theDrive)
        {
            InitializeComponent();
            // Re-parenting lets the logo draw over the white banner; its location becomes relative
            // to the label, which sits at the form's origin.
            pctLogoMini.Parent = lblBannerBG;
            OwnersName = theOwnersname;
            DeviceDescriptors = theDeviceDescriptors;
            Password = thePassword;
            DriveLetter = theDrive;
            ParentPanel = theParentPanel;
        }
        #endregion
        #region methods

        /// <summary>
        /// In the code shown, only StartProcess makes lblLastCommand visible, so its visibility
        /// serves as the started flag.
        /// </summary>
        public bool isStarted
        {
            get { return lblLastCommand.Visible; }
        }
        public void StartProcess()
        {
            lblNotice.Text = "Converting your device to a Caldador Key... Please do not unplug the device.";
            pBar.Visible = true;
            lblLastCommand.Visible = true;
            lstCommands.Visible = true;
            lblPercentage.Visible = true;
            ParentPanel.PanelController(false);
            Worker.RunWorkerAsync();
        }
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            CaldadorKey FKey = new CaldadorKey(DriveLetter);
            FKey.FlaxorizationProgress += new CaldadorKey.FlaxorizationProgressHandler(FKey_FlaxorizationProgress);
            // This call is outside the try, so its exceptions arrive as e.Error rather than as a
            // cancellation; both lead to the same error dialog.
            FKey.InitializeDrive();
            try
            {
                FKey.Flaxorize(OwnersName, Password);
            }
            catch(CaldadorException)
            {
                // Cancellation is how a CaldadorException reaches Worker_RunWorkerCompleted.
                e.Cancel = true;
            }
        }
        void FKey_FlaxorizationProgress(object sender, FlaxorizationProgressEventArgs e)
        {
            // Runs on the worker thread; ReportProgress passes the step and message to the UI
            // thread.
            Worker.ReportProgress(e.Progress, e.UpdateMessage);
        }
        /// <summary>
        /// Ensures List Box is always visible.  Automatically Scroll Bar to the bottom.
        /// </summary>
        private void EnsureVisible()
        {
            lstCommands.SelectedIndex = lstCommands.Items.Count - 1;
            lstCommands.Select();
        }
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string updateMessage = e.UserState.ToString();
            
            // Even steps replace the status line; odd steps append to the command log.
            if (e.ProgressPercentage % 2 == 0)
            {
                lblLastCommand.Text = updateMessage;
                lblLastCommand.Refresh();
            }
            else
            {
                lstCommands.Items.Add(updateMessage);
                lstCommands.Refresh();
                EnsureVisible();
            }
            // Steps must stay within 0 to 19, or setting Value throws. Example: step 10 gives 10 /
            // 19 * 100, shown as "52.63%".
            pBar.Value = e.ProgressPercentage;
            lblPercentage.Text = string.Format("{0:f}", ((double)e.ProgressPercentage / pBar.Maximum) * 100) + "%";
        }
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled || e.Error != null)
            {
                MessageBox.Show("Fatal Error while converting your USB Mass Storage Device to a Caldador Key." + Environment.NewLine +
                "Press OK to close this wizard.", "WelvaNex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ParentPanel.Dispose();
            }
            else
            {
                ParentPanel.PanelController(false);
                ParentPanel.ShowNextPanel();
            }
        }
        #endregion


    }
}
