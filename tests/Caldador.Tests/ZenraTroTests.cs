/*
 * Runs the ZenraTro browser and lock flow end to end through real forms. Each test builds elements
 * in a temporary folder with TestDrive, opens frmFileBrowser on them, and drives controls, private
 * handlers and message boxes by name through FormDriver. Messages collects message-box texts in
 * the order they appear, so a test indexes it by how many boxes came before. The lock tests go
 * from the browser's cmdNext to frmCaldadorValidator. They then check what is left on disk: the
 * lock file, the key file under the drive's Caldador folder, and whether the original elements
 * were removed or restored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenraTro;

namespace Caldador.Tests
{
    public class ZenraTroTests
    {
        /// <summary>
        /// Looks up the browser's ListView by control name; the cast throws if that control is
        /// renamed or changes type.
        /// </summary>
        private static ListView Browser(frmFileBrowser Form)
        {
            return (ListView)FormDriver.Find(Form, "lvBrowser");
        }

        [Fact]
        public void Browser_ListsItsArgumentsWithTotalsAndSortsBySize()
        {
            string[] Elements = TestDrive.CreateElements(TestDrive.NewFolder());
            using (frmFileBrowser Form = new frmFileBrowser(Elements))
            {
                Form.Show();
                ListView List = Browser(Form);
                Assert.Equal(3, List.Items.Count);
                // Compares the first row's sub-items as one array: name, full path, size, type and
                // date. The date is today's because the elements were created moments earlier.
                Assert.Equal(new[] { "notes.txt", Elements[0], "0.03 KB", "TXT File", DateTime.Now.ToShortDateString() },
                    new[] { List.Items[0].SubItems[0].Text, List.Items[0].SubItems[1].Text, List.Items[0].SubItems[2].Text, List.Items[0].SubItems[3].Text, List.Items[0].SubItems[4].Text });
                Assert.Equal("File Folder", List.Items[2].SubItems[3].Text);
                Assert.Equal("3", FormDriver.Find(Form, "lblTFiles").Text);
                Assert.Equal("1", FormDriver.Find(Form, "lblTFolders").Text);

                // Raises the private column-click handler for column 2, the size column. The first
                // click puts data.bin on top, so the largest comes first; a second click reverses
                // the order and data.bin drops to the last of the three rows.
                FormDriver.Raise(Form, "lvBrowser_ColumnClick", new ColumnClickEventArgs(2));
                Assert.Equal("data.bin", List.Items[0].Text);
                Assert.Equal("19.53 KB", List.Items[0].SubItems[2].Text);
                FormDriver.Raise(Form, "lvBrowser_ColumnClick", new ColumnClickEventArgs(2));
                Assert.Equal("data.bin", List.Items[2].Text);
            }

            // Under a culture with a decimal comma the sizes keep their value.
            CultureInfo Culture = Thread.CurrentThread.CurrentCulture;
            // Switches the thread's culture and restores it in the finally block so later tests
            // run under the previous culture. Under de-DE the size column reads 19,53 KB, and the
            // total label is shown in MB.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (frmFileBrowser Form = new frmFileBrowser(Elements))
                {
                    Form.Show();
                    Assert.Equal("0,02 MB", FormDriver.Find(Form, "lblTSize").Text);
                    FormDriver.Raise(Form, "lvBrowser_ColumnClick", new ColumnClickEventArgs(2));
                    Assert.Equal("19,53 KB", Browser(Form).Items[0].SubItems[2].Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = Culture;
            }
        }

        [Fact]
        public void SecondStart_HandsItsArgumentsToTheRunningBrowser()
        {
            string File = Path.Combine(TestDrive.NewFolder(), "later.txt");
            System.IO.File.WriteAllText(File, "added by a second start");
            // IamFirst must succeed so this process owns the single-instance channel. Cleanup in
            // finally releases it even when an assert throws.
            Assert.True(SingletonController.IamFirst());
            try
            {
                using (frmFileBrowser Form = new frmFileBrowser(new string[0]))
                {
                    Form.Show();
                    // Serve attaches the running form to the channel before the second process
                    // starts, so the forwarded path has a form to land in.
                    SingletonController.Serve(Form);
                    // Starts the same assembly with the file's quoted path as its only argument.
                    // It is expected to hand that path over and exit within 60 seconds.
                    Process SecondStart = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(frmFileBrowser).Assembly.Location + "\" \"" + File + "\"") { UseShellExecute = false });
                    Assert.True(SecondStart.WaitForExit(60000));
                    // The handover arrives asynchronously, so the test polls until the single
                    // forwarded item appears and then checks its path column.
                    FormDriver.WaitFor(() => Browser(Form).Items.Count == 1);
                    Assert.Equal(File, Browser(Form).Items[0].SubItems[1].Text);
                }
            }
            finally
            {
                SingletonController.Cleanup();
            }
        }

        [Fact]
        public void Lock_ThroughTheValidator_LeavesOnlyTheLockAndTheKeyFile()
        {
            // The lock path points into a separate empty folder, so the final directory listing
            // shows only what the lock produced.
            string Drive = TestDrive.CreateKey("Juan", "s3cret"), Output = TestDrive.NewFolder();
            string[] Elements = TestDrive.CreateElements(TestDrive.NewFolder());
            List<string> Messages = FormDriver.AnswerMessageBoxes();
            using (frmFileBrowser Form = new frmFileBrowser(Elements))
            {
                Form.Show();
                FormDriver.Click(Form, "cmdNext");
                frmCaldadorValidator Validator = FormDriver.OpenForm<frmCaldadorValidator>();
                FormDriver.Type(Validator, "cboDrive", Drive);
                FormDriver.Type(Validator, "txtLockPath", Output + "/secret.flk");

                // A wrong password raises the first message box and keeps the validation panel
                // visible, so the same validator can be retried.
                FormDriver.Type(Validator, "txtPassword", "wrong");
                FormDriver.Click(Validator, "cmdNext");
                Assert.Equal("The password does not open the Caldador Key of Juan.", Messages[0]);
                Assert.True(FormDriver.Find(Validator, "pnlValidation").Visible);

                FormDriver.Type(Validator, "txtPassword", "s3cret");
                FormDriver.Click(Validator, "cmdNext");
                // On success the validator disposes itself and the browser stays open but empty.
                // The output folder then holds only secret.flk, secret.fky sits under the drive's
                // Caldador folder, and the original file and folder are gone.
                FormDriver.WaitFor(() => Validator.IsDisposed);
                Assert.StartsWith("Your files are locked in " + Output + "/secret.flk.", Messages[1]);
                Assert.True(Form.Visible);
                Assert.Empty(Browser(Form).Items);
            }

            Assert.Equal(new[] { Path.Combine(Output, "secret.flk") }, Directory.GetFileSystemEntries(Output));
            Assert.True(File.Exists(Path.Combine(Drive, "Caldador", "secret.fky")));
            Assert.False(File.Exists(Elements[0]) || Directory.Exists(Elements[2]));
        }

        [Fact]
        public void Lock_RefusesAnEmptyListAndReadOnlyFiles_AndPutsTheFilesBackOnFailure()
        {
            string Drive = TestDrive.CreateKey("Juan", "s3cret"), Output = TestDrive.NewFolder();
            string[] Elements = TestDrive.CreateElements(TestDrive.NewFolder());
            List<string> Messages = FormDriver.AnswerMessageBoxes();

            using (frmFileBrowser Form = new frmFileBrowser(new string[0]))
            {
                Form.Show();
                FormDriver.Click(Form, "cmdNext");
                // The browser refuses an empty list before any validator opens.
                Assert.Equal("You must add at least a single file to the file browser to proceed.", Messages[0]);
            }

            // A read-only element also stops the lock at the browser, with no validator opened.
            // The attribute is reset afterwards so later steps can move the file.
            File.SetAttributes(Elements[0], FileAttributes.ReadOnly);
            using (frmFileBrowser Form = new frmFileBrowser(Elements))
            {
                Form.Show();
                FormDriver.Click(Form, "cmdNext");
                Assert.StartsWith("The file " + Elements[0] + " is set as Read-Only.", Messages[1]);
                Assert.Null(FormDriver.OpenForm<frmCaldadorValidator>());
            }
            File.SetAttributes(Elements[0], FileAttributes.Normal);

            // The key file repository is gone: the block extraction fails after packing and encrypting.
            Directory.Delete(Path.Combine(Drive, "Caldador"));
            // After this failure the output folder is empty. The elements are compared with a
            // freshly built set to show they were put back unchanged.
            LockFails(Elements, Drive, Output + "/secret.flk");
            Assert.StartsWith("ZenraTro was not able to lock your files.", Messages[2]);
            Assert.Empty(Directory.GetFileSystemEntries(Output));
            string Original = TestDrive.NewFolder();
            TestDrive.CreateElements(Original);
            TestDrive.AssertElementsEqual(Original, Path.GetDirectoryName(Elements[0]));

            // The packing fails, as a file holds the packing folder's name: an earlier lock of that name stays.
            Directory.CreateDirectory(Path.Combine(Drive, "Caldador"));
            File.WriteAllText(Path.Combine(Drive, "Caldador", "secret.fky"), "the earlier key file");
            File.WriteAllText(Path.Combine(Output, "secret.flk"), "the earlier lock");
            File.WriteAllText(Path.Combine(Output, "secret"), "a note");
            LockFails(Elements, Drive, Output + "/secret.flk");
            Assert.StartsWith("ZenraTro was not able to lock your files.", Messages[3]);
            // The failed lock must neither overwrite the earlier secret.flk nor delete the earlier
            // key file.
            Assert.Equal("the earlier lock", File.ReadAllText(Path.Combine(Output, "secret.flk")));
            Assert.True(File.Exists(Path.Combine(Drive, "Caldador", "secret.fky")));
            TestDrive.AssertElementsEqual(Original, Path.GetDirectoryName(Elements[0]));
        }

        /// <summary>
        /// Runs one lock attempt with the right password that is expected to fail. The validator
        /// still closes, and the browser keeps all three elements listed.
        /// </summary>
        private static void LockFails(string[] Elements, string Drive, string LockPath)
        {
            using (frmFileBrowser Form = new frmFileBrowser(Elements))
            {
                Form.Show();
                FormDriver.Click(Form, "cmdNext");
                frmCaldadorValidator Validator = FormDriver.OpenForm<frmCaldadorValidator>();
                FormDriver.Type(Validator, "cboDrive", Drive);
                FormDriver.Type(Validator, "txtPassword", "s3cret");
                FormDriver.Type(Validator, "txtLockPath", LockPath);
                FormDriver.Click(Validator, "cmdNext");
                FormDriver.WaitFor(() => Validator.IsDisposed);
                Assert.Equal(3, Browser(Form).Items.Count);
            }
        }
    }
}
