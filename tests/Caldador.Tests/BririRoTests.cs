/*
 * Drives BririRo's unlock form end to end. Each test makes a key on a listed drive and locks
 * sample elements into a .flk file with TestDrive.Lock. It then opens frmCaldadorValidator on that
 * file and types the drive and password as a user would. FormDriver answers every message box and
 * keeps its text, so the tests can check what the user was told. The first test checks that a
 * wrong password is refused before the right one succeeds. The second deletes the key file so
 * unlocking fails, then checks what is left in the output folder.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;
using BririRo;

namespace Caldador.Tests
{
    public class BririRoTests
    {
        /// <summary>
        /// Passes the lock file's path in the array the form takes at construction, fills the drive
        /// and password fields and presses Next. The form is returned still open, so the caller can
        /// check whether it stayed visible, and the caller disposes it.
        /// </summary>
        private static frmCaldadorValidator StartUnlock(string LockPath, string Drive, string Password)
        {
            frmCaldadorValidator Validator = new frmCaldadorValidator(new string[] { LockPath });
            Validator.Show();
            FormDriver.Type(Validator, "cboDrive", Drive);
            FormDriver.Type(Validator, "txtPassword", Password);
            FormDriver.Click(Validator, "cmdNext");
            return Validator;
        }

        [Fact]
        public void Unlock_ThroughTheValidator_GivesTheFilesBackAndSavesTheLog()
        {
            string Drive = TestDrive.CreateKey("Juan", "s3cret"), Output = TestDrive.NewFolder(), Original = TestDrive.NewFolder();
            TestDrive.CreateElements(Original);
            TestDrive.Lock(Drive, "s3cret", TestDrive.CreateElements(TestDrive.NewFolder()), Path.Combine(Output, "secret.flk"));
            // Collection starts before any form is shown, so the refusal box raised inside the
            // first Click lands at index 0.
            List<string> Messages = FormDriver.AnswerMessageBoxes();

            // A wrong password gives one message box and leaves the validator visible instead of
            // moving on.
            frmCaldadorValidator Refused = StartUnlock(Path.Combine(Output, "secret.flk"), Drive, "wrong");
            Assert.Equal("The password does not open the Caldador Key of Juan.", Messages[0]);
            Assert.True(Refused.Visible);
            Refused.Dispose();

            frmCaldadorValidator Validator = StartUnlock(Path.Combine(Output, "secret.flk"), Drive, "s3cret");
            // The result form may open only after more event processing, so the test pumps events
            // until it is there.
            FormDriver.WaitFor(() => FormDriver.OpenForm<frmDone>() != null);
            using (frmDone Done = FormDriver.OpenForm<frmDone>())
            {
                Assert.Equal("Congratulations!", FormDriver.Find(Done, "lblSuccessMessage").Text);
                Assert.True(((CheckBox)FormDriver.Find(Done, "chkSave")).Checked);
                FormDriver.Click(Done, "cmdFinish");
                // Finishing on the result form also disposes the validator that led to it.
                Assert.True(Validator.IsDisposed);
            }

            TestDrive.AssertElementsEqual(Original, Path.Combine(Output, "secret"));
            // After a successful unlock, only the restored folder and the log are left in the
            // output folder. The .flk file and every intermediate file are gone.
            Assert.Equal(new[] { "secret", "secret.log" }, Directory.GetFileSystemEntries(Output).Select(Path.GetFileName).OrderBy(Name => Name));
            // The matching key file under the drive's Caldador folder is removed as well.
            Assert.False(File.Exists(Path.Combine(Drive, "Caldador", "secret.fky")));
            Assert.Contains("<BFM> Block Fusion Successful!", File.ReadAllText(Path.Combine(Output, "secret.log")));
        }

        [Fact]
        public void Unlock_WithoutItsKeyFile_FailsAndCleansUp()
        {
            string Drive = TestDrive.CreateKey("Juan", "s3cret"), Output = TestDrive.NewFolder();
            TestDrive.Lock(Drive, "s3cret", TestDrive.CreateElements(TestDrive.NewFolder()), Path.Combine(Output, "secret.flk"));
            // Without its .fky the lock has no matching key file, and BririRo reports this as a
            // name mismatch.
            File.Delete(Path.Combine(Drive, "Caldador", "secret.fky"));
            List<string> Messages = FormDriver.AnswerMessageBoxes();

            frmCaldadorValidator Validator = StartUnlock(Path.Combine(Output, "secret.flk"), Drive, "s3cret");
            FormDriver.WaitFor(() => FormDriver.OpenForm<frmDone>() != null);
            using (frmDone Done = FormDriver.OpenForm<frmDone>())
            {
                Assert.Equal("Sorry...", FormDriver.Find(Done, "lblSuccessMessage").Text);
                Assert.StartsWith("Lock File name does not match the Key File name.", Messages[0]);
                FormDriver.Click(Done, "cmdFinish");
            }

            // On failure the lock file is kept and the log is still written, and no other file is
            // left in the output folder.
            Assert.Equal(new[] { "secret.flk", "secret.log" }, Directory.GetFileSystemEntries(Output).Select(Path.GetFileName).OrderBy(Name => Name));
        }
    }
}
