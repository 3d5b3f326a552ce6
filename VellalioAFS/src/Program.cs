/*
 * Starts the Windows Forms application: it sets up visual styles and log4net, hooks handlers that
 * log fatal unhandled exceptions and then exit, publishes a data folder under common application
 * data as the domain's "DataDirectory", and runs the main form. The form gets true when the
 * registration check fails. Logging is configured before the exception handlers that use it are
 * attached.
 */
using System;
using System.Windows.Forms;

using Vellalio.AFS.App_Code;
using log4net.Config;
using log4net;

namespace Vellalio.AFS
{
    static class Program
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            SpecialFolderPatternConverter dummy = new SpecialFolderPatternConverter();

            Application.EnableVisualStyles();
            // This must run before any window is created, or Windows Forms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            ConfigureLog4Net();

            Application.ThreadException +=
                new System.Threading.ThreadExceptionEventHandler(
                Application_ThreadException);
            // CatchException sends UI-thread exceptions to the ThreadException handler above
            // instead of the default error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(
                    CurrentDomain_UnhandledException);
            Application.ApplicationExit += new EventHandler(Application_ApplicationExit);

            CBLApplication.DataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Vellalio";
            // Connection strings that use the |DataDirectory| token resolve to this folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", CBLApplication.DataDirectory);
            if(CBLApplication.IsRegistered())
            {
                Application.Run(new FrmMain());                
            }
            else
            {
                Application.Run(new FrmMain(true));
            }
        }

        static void Application_ApplicationExit(object sender, EventArgs e)
        {
            logger.Info("Shutting down application");
        }

        /// <summary>
        /// ExceptionObject need not be an Exception; a failed cast falls to the catch, which logs
        /// without it, and Exit runs either way.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                Exception ex = (Exception)e.ExceptionObject;
                logger.Fatal("Unhandled exception in domain.", ex);
            }
            catch
            {
                logger.Fatal("Unhandled exception in domain.");
            }
            finally
            {
                Application.Exit();
            }                                    
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            //log exceptions..
            logger.Fatal("Unhandled exception in main thread: " + e.Exception.Message + e.Exception.StackTrace, e.Exception);
            Application.Exit();
        }

        /// <summary>
        /// Configure() with no arguments reads the application config file. A failure is rethrown
        /// with the original as its inner exception, and it escapes Main because no handlers are
        /// attached yet.
        /// </summary>
        private static void ConfigureLog4Net()
        {
            try
            {
                XmlConfigurator.Configure();
            }
            catch (Exception ex)
            {
                throw new Exception("log4net configuration could not be completed. \nDo you have your log4net.config set up properly?", ex);
            }
        }
    }    
}
