/*
 * Starts the program by creating a MainController and running it with the command-line arguments,
 * and shows an error message box for any exception that escapes. The message normally comes from
 * StartupResources; if building that message throws, a fallback message from StringTable is shown
 * instead.
 */
using System;
using System.Windows.Forms;
using App.Resources;
using App.Shell;
using GalroNix.WeImageToPDF.Startup.Properties;

namespace App.Launch
{
    static class Launcher
    {
#region Entry Point

        /// <summary>
        /// Windows Forms expects the UI thread to run in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Run(args);
            }
            catch (Exception error)
            {
                String message;
                String caption;

                // If formatting the resource message fails, the fallback joins both exception
                // messages with a separator so that neither is lost.
                try
                {
                    BuildErrorMessage(error, out message, out caption);
                }
                catch (Exception formatError)
                {
                    message = StringTable.GetFallbackErrorFormat();
                    message = String.Format(message, error.Message + StringTable.GetErrorSeparator() + formatError.Message);
                    caption = StringTable.GetFallbackErrorCaption();
                }

                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static void Run(string[] args)
        {
            MainController controller = new MainController();
            controller.Run(args);
        }

        private static void BuildErrorMessage(Exception error, out String message, out String caption)
        {
            message = String.Format(StartupResources.CriticalErrorMessage, error.Message);
            caption = StartupResources.CriticalError;
        }
#endregion
    }
}
