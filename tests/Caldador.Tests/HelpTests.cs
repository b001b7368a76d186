using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace Caldador.Tests
{
    public class HelpTests
    {
        [Fact]
        public void AboutBoxAndHelp_OfZenraTroAndBririRo()
        {
            List<string> Messages = FormDriver.AnswerMessageBoxes();
            using (ZenraTro.frmFileBrowser Browser = new ZenraTro.frmFileBrowser(new string[0]))
            using (BririRo.frmDecryption Decryption = new BririRo.frmDecryption(new Form(), "", "", "", "", ""))
            {
                Browser.Show();
                FormDriver.Raise(Browser, "helpToolStripMenuItem_Click", EventArgs.Empty);
                FormDriver.Raise(Decryption, "helpToolStripMenuItem_Click", EventArgs.Empty);
            }
            Assert.Equal(new[] { "The help documentation associated with ZenraTro was not found.",
                "The help documentation associated with BririRo was not found." }, Messages);

            foreach (Type Program in new[] { typeof(ZenraTro.frmFileBrowser), typeof(BririRo.frmDecryption) })
            {
                // AboutBox is looked up as a type without a namespace in each program's own
                // assembly, so both assemblies must define one.
                using (Form About = (Form)Activator.CreateInstance(Program.Assembly.GetType("AboutBox")))
                {
                    // The product label must equal the assembly's simple name, so the two About
                    // boxes show different names.
                    Assert.Equal(Program.Assembly.GetName().Name, FormDriver.Find(About, "labelProductName").Text);
                    Assert.Equal("Version 1.0.0.0", FormDriver.Find(About, "labelVersion").Text);
                    Assert.Contains("Caldador Technology", FormDriver.Find(About, "labelCopyright").Text);
                }
            }
        }
    }
}
