/*
 * Starts the application. It registers global exception handlers, finds and deletes the previous
 * log file, configures logging, upgrades saved settings on a first run of a build, and then runs
 * MainForm. Exceptions from the UI thread and the app domain both end in LogAndShowExeption. That
 * method logs the exception and lets the user abort or continue, or shows a fatal notice and
 * exits.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;

using FM42XXConfigurator.Properties;

using Jalterex.Localization;
using Jalterex.Logging;
using Jalterex.Windows.Forms;

namespace FM42XXConfigurator
{
    static class Program
    {       
        static ILog log;

        [STAThread]
        static void Main()
        {
            // Handlers are attached before any other startup work, so a failure later in Main is
            // still reported.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            string defaultFileName = "log-file.log";
            // Any failure while reading the config, such as a missing or malformed file, is
            // swallowed and leaves the default name.
            try
            {
                // find log file name
                XPathDocument xmlDocument = new XPathDocument("log4net.config.xml");
                XPathNavigator navigator = xmlDocument.CreateNavigator();
                XPathExpression pathExpression = navigator.Compile("/log4net/appender/file");
                XPathNodeIterator iterator = navigator.Select(pathExpression);

                iterator.MoveNext();
                int firstChar = iterator.Current.OuterXml.IndexOf(@"""") + 1;
                int lastChar = iterator.Current.OuterXml.LastIndexOf(@"""");
                defaultFileName = iterator.Current.OuterXml.Substring(firstChar, lastChar - firstChar);
            }
            catch
            {
            }

            // delete old log file
            if (File.Exists(defaultFileName))
            {
                // The configured name is tried first. The fixed default file is deleted only when
                // no file by the configured name exists.
                File.Delete(defaultFileName);
            }
            else if (File.Exists("log-file.log"))
            {
                File.Delete("log-file.log");
            }

            LogManager.Configure();
            log = LogManager.GetLogger("Main");

            log.InfoFormat("Starting: {0}, Version: {1}", Application.ProductName, Application.ProductVersion);

            // A null or empty Version marks settings not yet carried over for this build. Upgrade
            // copies user values from the previous version into both settings classes, and the
            // current product version is then recorded as the marker.
            if ((AppConfig.Instance.Version == null) || (AppConfig.Instance.Version == String.Empty))
            {
                AppConfig.Instance.Upgrade();
                Settings.Default.Upgrade();
                AppConfig.Instance.Version = Application.ProductVersion;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Exceptions on the Windows Forms UI thread arrive here and are treated as recoverable,
        /// offering Abort, Retry or Ignore.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogAndShowExeption(e.Exception, false);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {        
            // Only Exception instances are reported; any other thrown object is ignored.
            // IsTerminating selects the fatal path with a single OK button.
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                LogAndShowExeption(ex, e.IsTerminating);                
            }
        }

        /// <summary>
        /// Shows the exception chain and then exits or carries on, depending on isTerminating and
        /// the user's choice. Retry and Ignore both return without exiting; Ignore also logs that
        /// choice.
        /// </summary>
        public static void LogAndShowExeption(Exception exception, bool isTerminating)
        {
            // Starts as Abort because the terminating path never sets it. If Exit throws there,
            // execution falls through and a second Exit is attempted below.
            DialogResult result = DialogResult.Abort;
            string exceptionMessages = string.Format(
                CultureInfo.InvariantCulture ,
                "{0}:\n\n\t{1}",
                Resources.ErrorMessage,
                exception.Message
                );
            string instructions = Resources.ErrorUserInstructions;
            string exitString = Resources.ErrorFatalExit;
            string logMassage = exception.Message;

            // Appends each inner exception's message on its own tab-indented line, so a chain A,
            // B, C shows three messages. The log text keeps only the outer message, and the
            // exception object goes to the logger.
            Exception innerException = exception.InnerException;
            while (innerException != null)
            {
                exceptionMessages = string.Format(CultureInfo.InvariantCulture, "{0}\n\t{1}", exceptionMessages, innerException.Message);
                innerException = innerException.InnerException;
            }

            // Logging failures are swallowed so the dialog is still shown.
            try
            {
                if (isTerminating)
                {
                    log.Fatal(logMassage, exception);
                }
                else
                {
                    log.Error(logMassage, exception);
                }
            }
            catch
            {

            }

            // The main form becomes the dialog owner only when it exists, is visible and this code
            // runs on its UI thread; otherwise the box has no owner.
            IWin32Window owner = null;
            if (MainForm.Instance != null && MainForm.Instance.Visible && !MainForm.Instance.InvokeRequired)
                owner = MainForm.Instance;
            if (!isTerminating)
            {
                // Ignore, the third button, is the default choice.
                result =
                    RtlAwareMessageBox.Show(owner,
                    string.Format(CultureInfo.InvariantCulture, "{0}\n\n{1}", exceptionMessages, instructions),
                    Resources.Error,
                    MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error, MessageBoxDefaultButton.Button3);
            }
            else
            {
                RtlAwareMessageBox.Show(owner,
                    string.Format(CultureInfo.InvariantCulture, "{0}\n\n{1}", exceptionMessages, exitString),
                    Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    Application.Exit();
                    return;
                }
                catch { /* do not handle */ }
            }

            if (result == DialogResult.Abort)
            {
                if (log.IsFatalEnabled)
                {
                    log.Fatal("User has chosen to abort application.");
                }
                try
                {
                    Application.Exit();
                    return;
                }
                catch { /* do not handle */ }
            }

            if (result == DialogResult.Ignore)
            {
                if (log.IsInfoEnabled)
                {
                    log.Info("User has chosen to ignore error.");
                }
            }
        }
    }
}
