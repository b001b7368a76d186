/*
 * Runs a three-page wizard for turning a drive into a Caldador Key. The first page collects the
 * drive, the owner's name and the password. The second page hosts an embedded frmFlaxorize, which
 * is given this form. The last page confirms the result. cmdNext_Click picks its action from which
 * panel is visible, so panel visibility is the wizard's step state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Caldador.ZenlaZo;
using Caldador.Exceptions;

namespace WelvaNex
{
    public partial class frmMainPanel : Form
    {
        #region Members
        /// <summary>
        /// Stays null until PrepareFlaxorization succeeds; only then does the second page become
        /// visible, which is the only case where cmdNext_Click dereferences it.
        /// </summary>
        private frmFlaxorize _Flaxorize = null;
        #endregion
        #region GUI
        public frmMainPanel()
        {
            InitializeComponent();
            // Both logos and banners sit at (0,0), so reparenting keeps each logo in place while
            // drawing it inside its white banner.
            pctLogoMini.Parent = lblBannerBG;
            pctLogoMiniDone.Parent = lblBannerBGDone;
            // Adds every drive name, such as "E:\", not only removable ones; CaldadorKey rejects
            // unsuitable drives later.
            foreach (DriveInfo Drive in DriveInfo.GetDrives())
                cboDrive.Items.Add(Drive.Name);
        }
        #endregion
        #region methods

        // Enables or disables the wizard's buttons while the flaxorization runs.
        public void PanelController(bool Enabled)
        {
            cmdNext.Enabled = Enabled;
            cmdCancel.Enabled = Enabled;
        }

        // Shows the last page: the Caldador Key is ready.
        public void ShowNextPanel()
        {
            pnlFlaxorize.Visible = false;
            pnlDone.Visible = true;
            lblDoneNotice.Text = "Your USB Mass Storage Device at " + cboDrive.Text.Trim() + " is now a Caldador Key." + Environment.NewLine + Environment.NewLine +
                "Keep it and its password safe: ZenraTro locks your files with it, and BririRo unlocks them again." + Environment.NewLine + Environment.NewLine +
                "Press FINISH to close this wizard.";
            cmdNext.Text = "&Finish";
            cmdNext.Enabled = true;
        }

        private bool PrepareFlaxorization()
        {
            string Drive = cboDrive.Text.Trim();

            if (txtOwnersName.Text.Trim() == "")
                return Refuse("Please type the name of the Caldador Key's owner.");
            if (txtPassword.Text == "")
                return Refuse("Please type the password of the new Caldador Key.");
            // The password is compared untrimmed, unlike the owner's name, so trailing spaces
            // count.
            if (txtPassword.Text != txtConfirmPassword.Text)
                return Refuse("The password and its confirmation do not match. Please type them again.");
            try
            {
                CaldadorKey Key = new CaldadorKey(Drive);
                // An existing key is refused before InitializeDrive touches the drive.
                if (Key.isCaldadorKey())
                    return Refuse(Drive + " is already a Caldador Key.");
                Key.InitializeDrive();
                if (!Key.isSerializable())
                    return Refuse("The USB Mass Storage Device at " + Drive + " has no usable serial number and cannot be converted to a Caldador Key.");

                // The descriptors are joined with no separator.
                string DeviceDescriptors = Key.DeviceDescriptor_VendorID + Key.DeviceDescriptor_ProductID + Key.DeviceDescriptor_Manufacturer +
                    Key.DeviceDescriptor_ProductName + Key.DeviceDescriptor_SerialNumber;
                _Flaxorize = new frmFlaxorize(this, txtOwnersName.Text.Trim(), DeviceDescriptors, txtPassword.Text, Drive);
            }
            catch (CaldadorException ex)
            {
                return Refuse(ex.Message);
            }
            // A Form must have TopLevel false before it can be added to a panel's Controls.
            _Flaxorize.TopLevel = false;
            _Flaxorize.Dock = DockStyle.Fill;
            pnlFlaxorize.Controls.Add(_Flaxorize);
            _Flaxorize.Show();
            return true;
        }

        private bool Refuse(string Message)
        {
            MessageBox.Show(Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            if (pnlDriveInfo.Visible)
            {
                if (PrepareFlaxorization())
                {
                    pnlDriveInfo.Visible = false;
                    pnlFlaxorize.Visible = true;
                }
            }
            else if (pnlFlaxorize.Visible)
            {
                // The isStarted check means repeated Next clicks start the process only once.
                if (!_Flaxorize.isStarted)
                    _Flaxorize.StartProcess();
            }
            else
                this.Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
