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
            using (frmMainPanel Wizard = new frmMainPanel())
            {
                Wizard.Show();
                FormDriver.Type(Wizard, "cboDrive", Drive);
                FormDriver.Type(Wizard, "txtOwnersName", "Juan dela Cruz");
                FormDriver.Type(Wizard, "txtPassword", "s3cret");
                FormDriver.Type(Wizard, "txtConfirmPassword", "s3cret");
                FormDriver.Click(Wizard, "cmdNext");
                FormDriver.Click(Wizard, "cmdNext");
                FormDriver.WaitFor(() => FormDriver.Find(Wizard, "pnlDone").Visible);
                Assert.True(FormDriver.Find(Wizard, "cmdNext").Enabled);
            }

            CaldadorKey Key = new CaldadorKey(Drive);
            Assert.True(Key.isValidCrt());
            Assert.Equal("Juan dela Cruz", Key.OwnersName);
            Assert.True(Key.ValidateKey("s3cret"));
            Assert.True(Directory.Exists(Path.Combine(Drive, "Caldador")));
        }
    }
}
