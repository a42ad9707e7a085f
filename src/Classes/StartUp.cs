/*
 * Entry point that sets up application-wide error reporting and then runs the main form's message
 * loop. Both exception handlers skip ThreadAbortException and send every other exception to
 * HandleException, which shows its message in an error box. Main also stores a MainForm in the
 * static theFrm field.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace DDMenu.Classes
{
    public class StartUp
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for clipboard and OLE dialog features.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The handlers are attached before any form is built, so exceptions thrown while
            // constructing forms are also reported.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            theFrm = new Forms.MainForm();
            Application.EnableVisualStyles();
            Application.DoEvents();
            Application.Run(new Forms.MainForm());
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (!(e.Exception is ThreadAbortException))
            {
                HandleException(e.Exception);
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (!(e.ExceptionObject is ThreadAbortException))
            {
                HandleException((Exception)e.ExceptionObject);
            }
        }

        static void HandleException(Exception e)
        {
            ShowErrorMessageBox("Oops.  Drop Down Menu Maker has experienced an unhandled exception.  Please let me know at support@menumaker.example.  Thanks!\n\n{0}", e.Message);
        }
        static void ShowErrorMessageBox(string message, params string[] args)
        {
            ShowMessageBox(MessageBoxIcon.Error, MessageBoxButtons.OK, "Error", message, args);
        }
        /// <summary>
        /// The message is a composite format string filled from args, so any literal brace in it
        /// must be doubled.
        /// </summary>
        public static DialogResult ShowMessageBox(MessageBoxIcon icon, MessageBoxButtons buttons, string title, string message, params string[] args)
        {
            return MessageBox.Show(String.Format(message, args), title, buttons, icon);
        }

        public static Forms.MainForm theFrm;
    }
}
