/*
 * Starts the program. It loads the module assemblies from the startup folder. Only the first
 * running instance opens the file browser; a later start forwards its arguments to that instance
 * and exits. Any exception that reaches Main ends in an error box and a log file under the startup
 * folder.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace ZenraTro
{
    static class ZenraTro_Loader
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Everything sits inside this try, so a missing module, a failed start or an exception
            // escaping the message loop all end in the error handling below.
            try
            {
                #region Dynamic Module Assembler
                //------------------------------------------------
                // Modules are loaded dynamically at runtime.
                //
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.Exceptions.dll");
                // Each LoadFrom throws if its file is missing. The program then stops at the
                // fatal-error box before any window opens.
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.ZenlaZo.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.KeyGenerationModule.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.FilePackagingModule.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.EncryptionModule.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.BlockExtractionModule.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.Serializer.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\ICSharpCode.SharpZipLib.dll");
                //------------------------------------------------
                #endregion

                // Only allow single instance of the program to run at any given time: a later start hands its arguments to the first.
                if (!SingletonController.IamFirst())
                {
                    // Send connects to the first instance's loopback port and writes the arguments
                    // joined by newlines. This start then returns without showing a window.
                    SingletonController.Send(args);
                    return;
                }
                // Proceed normally.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The browser must exist before Serve, which takes its window handle so that
                // arguments from later starts can be invoked onto it.
                frmFileBrowser Browser = new frmFileBrowser(args);
                SingletonController.Serve(Browser);
                Application.Run(Browser);
            }
            catch (Exception ex)
            {
                #region Error Logging
                // The log name is the short date with slashes turned into underscores, so a
                // month/day/year date becomes month_day_year_ZenraTro_ERROR.log; the writer below
                // rebuilds the same name.
                MessageBox.Show("Fatal Error Detected. A summary of the error message is printed below: " + Environment.NewLine +
                    Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine +
                    "A more detailed copy of the error message is saved in " + Application.StartupPath + @"\ErrorLogs\" + DateTime.Now.ToShortDateString().Replace("/", "_") + "_ZenraTro_ERROR.log" + Environment.NewLine +
                    "ZenraTro will now terminate.", "Caldador Technology",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // CreateDirectory does nothing when the folder already exists, so repeated
                // failures reuse it.
                Directory.CreateDirectory(Application.StartupPath + @"\ErrorLogs\");
                // A StreamWriter opened with only a path overwrites an existing file, so a second
                // fatal error on the same day replaces the earlier log.
                StreamWriter sw = new StreamWriter(Application.StartupPath + @"\ErrorLogs\" + DateTime.Now.ToShortDateString().Replace("/", "_") + "_ZenraTro_ERROR.log");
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
                // Closing flushes the buffered text to the file.
                sw.Close();
                #endregion
            }
        }
    }
}
