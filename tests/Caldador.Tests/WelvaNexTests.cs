/*
 * Runs the WelvaNex wizard that turns a listed drive into a Caldador key, clicking through its
 * panels as a user would and checking the key afterwards with CaldadorKey. The second test removes
 * the drive from the device table between two steps. The wizard must then give up with a fatal
 * error and leave no key behind. The environment variable is restored in a finally block so later
 * tests still find their drives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using Caldador.ZenlaZo;
using WelvaNex;

namespace Caldador.Tests
{
    public class WelvaNexTests
    {
        [Fact]
        public void Wizard_TurnsAUsbDriveIntoACaldadorKey()
        {
            string Drive = TestDrive.Create();
            List<string> Messages = FormDriver.AnswerMessageBoxes();
            using (frmMainPanel Wizard = new frmMainPanel())
            {
                Wizard.Show();
                FormDriver.Type(Wizard, "cboDrive", Drive);
                FormDriver.Type(Wizard, "txtOwnersName", "Juan dela Cruz");
                // Next with a blank password stops on the drive-info panel and asks for one, and
                // that request is the first message collected.
                FormDriver.Click(Wizard, "cmdNext");
                Assert.Equal("Please type the password of the new Caldador Key.", Messages[0]);
                Assert.True(FormDriver.Find(Wizard, "pnlDriveInfo").Visible);

                FormDriver.Type(Wizard, "txtPassword", "s3cret");
                FormDriver.Type(Wizard, "txtConfirmPassword", "s3cret");
                // One Next accepts the password and the next one starts the conversion, which
                // completes later, so the test waits for the done panel.
                FormDriver.Click(Wizard, "cmdNext");
                FormDriver.Click(Wizard, "cmdNext");
                FormDriver.WaitFor(() => FormDriver.Find(Wizard, "pnlDone").Visible);
                // Next is enabled again once the done panel shows.
                Assert.True(FormDriver.Find(Wizard, "cmdNext").Enabled);
            }

            CaldadorKey Key = new CaldadorKey(Drive);
            Assert.True(Key.isValidCrt());
            Assert.Equal("Juan dela Cruz", Key.OwnersName);
            Assert.True(Key.ValidateKey("s3cret"));
            Assert.True(Directory.Exists(Path.Combine(Drive, "Caldador")));
        }

        [Fact]
        public void Wizard_StopsWhenTheDeviceIsGoneBeforeTheConversion()
        {
            // Table is saved so the finally block can restore the device table that lists every
            // earlier drive.
            string Drive = TestDrive.Create(), Table = Environment.GetEnvironmentVariable("CALDADOR_USB_DEVICES");
            List<string> Messages = FormDriver.AnswerMessageBoxes();
            frmMainPanel Wizard = new frmMainPanel();
            Wizard.Show();
            FormDriver.Type(Wizard, "cboDrive", Drive);
            FormDriver.Type(Wizard, "txtOwnersName", "Juan dela Cruz");
            FormDriver.Type(Wizard, "txtPassword", "s3cret");
            FormDriver.Type(Wizard, "txtConfirmPassword", "s3cret");
            // With all four fields filled, one Next gets past the step that asked for the password
            // in the first test.
            FormDriver.Click(Wizard, "cmdNext");
            try
            {
                // The device is unplugged: the device table no longer lists it.
                Environment.SetEnvironmentVariable("CALDADOR_USB_DEVICES", Path.Combine(TestDrive.NewFolder(), "none.txt"));
                FormDriver.Click(Wizard, "cmdNext");
                // The fatal error disposes the wizard, so the test waits for that instead of for a
                // panel.
                FormDriver.WaitFor(() => Wizard.IsDisposed);
            }
            finally
            {
                Environment.SetEnvironmentVariable("CALDADOR_USB_DEVICES", Table);
            }
            Assert.StartsWith("Fatal Error while converting your USB Mass Storage Device to a Caldador Key.", Messages[0]);
            // The failed conversion leaves the folder without a Caldador key.
            Assert.False(new CaldadorKey(Drive).isCaldadorKey());
        }
    }
}
