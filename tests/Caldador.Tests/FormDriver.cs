using System;
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace Caldador.Tests
{
    // Drives a form through its own controls, as a user would.
    static class FormDriver
    {
        public static Control Find(Control Parent, string Name)
        {
            Control[] Found = Parent.Controls.Find(Name, true);
            Assert.True(Found.Length == 1, Name + " not found");
            return Found[0];
        }

        public static void Type(Control Parent, string Name, string Text)
        {
            Find(Parent, Name).Text = Text;
        }

        public static void Click(Control Parent, string Name)
        {
            Application.DoEvents();
            ((Button)Find(Parent, Name)).PerformClick();
            Application.DoEvents();
        }

        public static void WaitFor(Func<bool> Condition)
        {
            Stopwatch Clock = Stopwatch.StartNew();
            while (!Condition())
            {
                Assert.True(Clock.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
