using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace GalroNix.AppFramework
{
    /// <summary>
    /// Base of the shell: Windows Forms set-up before any window exists, then the message loop on
    /// the main form.
    /// </summary>
    public abstract class ShellBase
    {
        /// <summary>
        /// Exceptions thrown out of the message loop are not caught here, so the caller of Run
        /// sees them.
        /// </summary>
        protected void Configure(Boolean useCompatibleTextRendering)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(useCompatibleTextRendering);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
            // Mono ignores the mode and reports the exception itself, so it is thrown on from here.
            Application.ThreadException += (sender, e) => ExceptionDispatchInfo.Capture(e.Exception).Throw();
        }

        protected abstract Form CreateMainForm();

        public void Run(String[] args)
        {
            Application.Run(this.CreateMainForm());
        }
    }
}
