/*
 * Sets up the WinForms application with visual styles, an en-US culture on the startup thread and
 * a handler for UI-thread exceptions. It records the executable's folder in ExeDir and calls
 * PubFuncs.LoadPubVars before the main form is created. The form is kept in fMain and run through
 * SingleApplication.Run. StartWait and StopWait forward to WaitForm, so each StartWait call needs
 * a matching StopWait.
 */
using System;
using System.Windows.Forms;
using MelteVan;
using PmtSoft.Windows.Forms;

namespace MelteVan
{
    static class Program
    {
        public static string ExeDir = "";
        public static MainForm fMain;

        public static bool HasCustomAnswer = true;
        public static string Debug = "";
        public static bool Debugging = false;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //catch the unhandled exceptions of the application
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            // Fixed so number and date formatting on this thread does not depend on the machine's
            // regional settings.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            ExeDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

            PubFuncs.LoadPubVars();
            
            fMain = new MainForm();
            SingleApplication.Run(fMain);
        }

        /// <summary>
        /// Shows the exception message followed by its stack trace in a modal window with a
        /// fill-docked text box, and disposes the window when it is closed.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Form f = new Form();
            f.Text = "Exception";
            System.Windows.Forms.RichTextBox txt = new System.Windows.Forms.RichTextBox();
            txt.Dock = System.Windows.Forms.DockStyle.Fill;
            f.Controls.Add(txt);

            txt.Text = e.Exception.Message + "\n" + e.Exception.StackTrace;
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// starts a new wait form on specified parent form
        /// </summary>
        public static void StartWait(Form owner)
        {
            WaitForm.StartWait(owner);
        }

        /// <summary>
        /// closes previously started wait form
        /// </summary>
        public static void StopWait()
        {
            WaitForm.StopWait();
        }
    }
}
