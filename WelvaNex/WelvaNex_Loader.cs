/*
 * Starts the application: loads three helper assemblies from the startup folder, quits quietly if
 * another process already holds the named mutex, and otherwise runs the main panel form on this
 * STA thread. Any exception from that sequence is shown in a message box and then written to a
 * dated log file under ErrorLogs beside the executable, after which Main returns and the process
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Reflection;
using Caldador.ZenlaZo;

namespace WelvaNex
{
    static class WelvaNex_Loader
    {
        /// <summary>
        /// Held in a static field so the mutex, and this process's ownership of it, lasts for the
        /// life of the process; a copy started meanwhile cannot acquire it.
        /// </summary>
        private static Mutex _InstanceMutex = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                #region Dynamic Module Assembler
                //------------------------------------------------
                // Modules are loaded dynamically at runtime.
                //
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.Exceptions.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.ZenlaZo.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.KeyGenerationModule.dll");
                //------------------------------------------------
                #endregion


                // Only allow single instance of the program to run at any given time.
                if (IsAppAlreadyRunning())
                {
                    // A second instance exits without showing any message.
                    return;
                }
                // Proceed normally.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMainPanel());
            }
            catch (Exception ex)
            {
                #region Error Logging
                MessageBox.Show("Fatal Error Detected. A summary of the error message is printed below: " + Environment.NewLine +
                    Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine +
                    "A more detailed copy of the error message is saved in " + Application.StartupPath + @"\ErrorLogs\" + DateTime.Now.ToShortDateString().Replace("/","_") + "_WelvaNex_ERROR.log" + Environment.NewLine +
                    "WelvaNex will now terminate.", "Caldador Technology",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The folder is created before the writer opens the file, since CreateDirectory
                // does nothing when it already exists.
                Directory.CreateDirectory(Application.StartupPath + @"\ErrorLogs\");
                // The name matches the one shown in the message box: today's short date with
                // slashes turned into underscores; this constructor overwrites a log already
                // written under that name.
                StreamWriter sw = new StreamWriter(Application.StartupPath + @"\ErrorLogs\" + DateTime.Now.ToShortDateString().Replace("/","_") + "_WelvaNex_ERROR.log");
                if (sw.BaseStream.CanWrite)
                {
                    sw.Write("ERROR LOG RECORDED ON " + DateTime.Now.ToLongDateString() + " @ " +
                    DateTime.Now.ToLongTimeString() + Environment.NewLine +
                    "Assembly: " + Environment.GetCommandLineArgs()[0] +
                        Environment.NewLine + ex.ToString() +
                        Environment.NewLine + "Stack Trace: " +
                        ex.StackTrace + Environment.NewLine +
                        "Source: " + ex.Source + Environment.NewLine +
                        "Target Site: " + ex.TargetSite);
                }
                sw.Close();
                #endregion

            }
        }

        //method to check for another instance of this program in memory
        public static bool IsAppAlreadyRunning()
        {
            _InstanceMutex = new Mutex(false, "BririRoShouldOnlyRunOnce");
            // A zero timeout tries to take the mutex without blocking; WaitOne returns true when
            // this process now owns it, so the negation is true when another process already holds
            // it.
            return !_InstanceMutex.WaitOne(0, false);
        }
    }
}
