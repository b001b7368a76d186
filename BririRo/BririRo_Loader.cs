/*
 * Starts the application: it loads the Caldador and helper assemblies from the startup folder,
 * requires an SWF subfolder, refuses to start a second instance, then runs frmCaldadorValidator
 * with the command-line arguments. Any exception during these steps, including a missing assembly,
 * is shown in a message box and written to a dated log under ErrorLogs. Two small holder classes
 * pair a message or a CaldadorException with an integer level.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Reflection;

using Caldador.Exceptions;
using Caldador.ZenlaZo;

namespace BririRo
{
    static class BririRo_Loader
    {
        /// <summary>
        /// Kept in a static field so the named mutex stays referenced, and so owned, for the whole
        /// life of the process; a local could be collected and release it early.
        /// </summary>
        private static Mutex _InstanceMutex = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Each load resolves against the folder the executable started from; a missing or
                // unloadable file throws, lands in the catch below and ends the program before any
                // window opens.
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.BlockFusionModule.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.EncryptionModule.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.Exceptions.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.FilePackagingModule.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.ZenlaZo.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.KeyGenerationModule.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Caldador.Serializer.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\ICSharpCode.SharpZipLib.dll");
                Assembly.LoadFrom(Application.StartupPath + "\\Interop.ShockwaveFlashObjects.dll");                
                Assembly.LoadFrom(Application.StartupPath + "\\AxInterop.ShockwaveFlashObjects.dll");

                // Checked before the instance test, so a missing SWF folder is reported even when
                // another instance is already running.
                if (!Directory.Exists(Application.StartupPath + "\\SWF"))
                {
                    MessageBox.Show("A Required folder named SWF could not be found. Caldador Lock will now terminate.", "Caldador Technology", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A second instance exits silently, with no message.
                if (IsAppAlreadyRunning()) return;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Blocks until the validator form closes.
                Application.Run(new frmCaldadorValidator(args));
                       
            }
            catch (Exception ex)
            {
                // The log path named here must stay identical to the one built below, or the
                // message points to the wrong file.
                MessageBox.Show("Fatal Error Detected. A summary of the error message is printed below: " + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + "A more detailed copy of the error message is saved in " + Application.StartupPath + "\\ErrorLogs\\" + DateTime.Now.ToShortDateString().Replace("/", "_") + "_BririRo_ERROR.log" + Environment.NewLine + "BririRo will now terminate.", "Caldador Technology", MessageBoxButtons.OK, MessageBoxIcon.Error);

                Directory.CreateDirectory(Application.StartupPath + "\\ErrorLogs");
                // Slashes in the short date are replaced because they act as path separators; the
                // file is opened for overwrite, so a later error on the same day replaces the
                // earlier log.
                StreamWriter mylog = new StreamWriter(Application.StartupPath + "\\ErrorLogs\\" + DateTime.Now.ToShortDateString().Replace("/","_") + "_BririRo_ERROR.log");
                if (mylog.BaseStream.CanWrite)
                {
#region Error Format
                    // The first command-line argument is the path of the running program.
                    mylog.Write("ERROR LOG RECORDED ON " + DateTime.Now.ToLongDateString() + " @ " + DateTime.Now.ToLongTimeString() + Environment.NewLine + "Assembly: " + Environment.GetCommandLineArgs()[0] + Environment.NewLine + ex.ToString() + Environment.NewLine + "Stack Trace: " + ex.StackTrace + Environment.NewLine + "Source: " + ex.Source + Environment.NewLine + "Target Site: " + ex.TargetSite);
#endregion
                }
                mylog.Close();
            }
        }

        #region Single Instance Check
        /// This function returns true if another instance of this application is already running.
        public static bool IsAppAlreadyRunning() 
        {
            _InstanceMutex = new Mutex(false, "BririRoShouldOnlyRunOnce");
            // A zero timeout tests ownership without blocking: true means this process now owns
            // the mutex, so the negation reports whether another instance took it first.
            return !_InstanceMutex.WaitOne(0, false);
        }

        #endregion
    }

    /// <summary>
    /// Pairs a progress text with the integer level of its sender.
    /// </summary>
    class ProgressMessage
    {
        private string _Message;
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        private int _LevelSender;
        public int LevelSender
        {
            get { return _LevelSender; }
            set { _LevelSender = value; }
        }
    }

    /// <summary>
    /// Pairs a CaldadorException with the integer level it belongs to.
    /// </summary>
    class ProcessException
    {
        private int _Level;
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        private CaldadorException _FException;
        public CaldadorException FException
        {
            get { return _FException; }
            set { _FException = value; }
        }
    }
}
