/*
 * Lets tests operate WinForms windows without a user. Controls are found by name anywhere in a
 * form's tree, their text is set directly, buttons are pressed with PerformClick, and private
 * handlers are invoked through reflection. One shared timer closes message boxes as they appear
 * and records their texts in the list from the latest AnswerMessageBoxes call. Everything runs on
 * the test thread, so Click and WaitFor pump the message loop with Application.DoEvents to let
 * timers and queued work run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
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
            // Exactly one match is required across the whole tree, so a duplicate name fails the
            // test just as a missing one does.
            Assert.True(Found.Length == 1, Name + " not found");
            return Found[0];
        }

        public static void Type(Control Parent, string Name, string Text)
        {
            Find(Parent, Name).Text = Text;
        }

        public static void Click(Control Parent, string Name)
        {
            // Pumping before and after the click lets pending messages and work queued by the
            // click run before the caller asserts.
            Application.DoEvents();
            ((Button)Find(Parent, Name)).PerformClick();
            Application.DoEvents();
        }

        public static T OpenForm<T>() where T : Form
        {
            foreach (Form Open in Application.OpenForms)
                if (Open is T && !Open.IsDisposed)
                    return (T)Open;
            return null;
        }

        // Calls one of a form's own event handlers, for events that no public member raises.
        public static void Raise(Form Target, string Handler, EventArgs e)
        {
            // Looks the handler up as a private instance method and passes the form itself as
            // sender. A misspelled name makes GetMethod return null, and the Invoke then throws.
            Target.GetType().GetMethod(Handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Target, new object[] { Target, e });
        }

        /// <summary>
        /// Shared by every test. Each AnswerMessageBoxes call replaces the list, while the single
        /// timer made on the first call keeps running and writes into whichever list is current.
        /// </summary>
        private static List<string> _Messages = null;
        private static Timer _Answerer = null;

        // Answers every message box with OK from now on (Mono's message box is a form); returns their texts.
        public static List<string> AnswerMessageBoxes()
        {
            _Messages = new List<string>();
            if (_Answerer == null)
            {
                _Answerer = new Timer();
                _Answerer.Interval = 50;
                _Answerer.Tick += delegate
                {
                    // The open forms are copied first, because closing one inside the loop changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form Open in new List<Form>(EnumerateOpenForms()))
                    {
                        // A form is treated as a message box only if its type has a private
                        // msgbox_text field, and that field's value is recorded as the message.
                        FieldInfo Text = Open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (Text != null && Open.Visible)
                        {
                            _Messages.Add((string)Text.GetValue(Open));
                            Open.DialogResult = DialogResult.OK;
                            Open.Close();
                        }
                    }
                };
                _Answerer.Start();
            }
            return _Messages;
        }

        private static IEnumerable<Form> EnumerateOpenForms()
        {
            foreach (Form Open in Application.OpenForms)
                yield return Open;
        }

        public static void WaitFor(Func<bool> Condition)
        {
            Stopwatch Clock = Stopwatch.StartNew();
            while (!Condition())
            {
                // Fails the test after 60 seconds instead of hanging when the condition never
                // comes true. Each pass pumps events and sleeps 20 ms.
                Assert.True(Clock.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
