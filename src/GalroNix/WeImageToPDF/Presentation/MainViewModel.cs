/*
 * Drives a conversion through its events: with a non-empty image list, SettingsRequested runs
 * first and can cancel; otherwise ConvertRequested runs. In CustomLocation mode Convert then
 * builds the folder, lets the registry's output-mode handlers change it and pass it to every job,
 * and runs each job in turn. In the other mode only the ConvertRequested handlers run.
 */
using System;
using System.ComponentModel;
using GalroNix.Framework;
using GalroNix.WeConvert.Domain;

namespace GalroNix.WeImageToPDF.Presentation
{
    /// <summary>
    /// Convert asks for settings first; a cancelled request ends it before anything is written.
    /// </summary>
    public class MainViewModel
    {
        private event CancelEventHandler SettingsRequested;
        private event EventHandler ConvertRequested;

        public OutputLocationMode OutputLocationMode { get; set; }

        public String OutputFolder { get; set; }

        public void AddSettingsRequestedHandler(CancelEventHandler handler)
        {
            this.SettingsRequested += handler;
        }

        public void AddConvertRequestedHandler(EventHandler handler)
        {
            this.ConvertRequested += handler;
        }

        /// <summary>
        /// In CustomLocation mode the view model's own folder goes to the registry's jobs, which
        /// it then executes.
        /// </summary>
        public void Convert()
        {
            // With no images it returns before any handler runs, so no dialog shows.
            if (SessionState.Images.Count == 0)
            {
                return;
            }
            CancelEventArgs settingsArgs = new CancelEventArgs();
            this.SettingsRequested?.Invoke(this, settingsArgs);
            // A cancelled request ends Convert before ConvertRequested and before any job runs.
            if (settingsArgs.Cancel)
            {
                return;
            }
            this.ConvertRequested?.Invoke(this, EventArgs.Empty);
            // SessionState.Settings must be non-null by now, or reading OutputMode throws.
            if (SessionState.Settings.OutputMode == PDFOutputMode.CustomLocation)
            {
                OutputModeEventArgs outputArgs = new OutputModeEventArgs();
                // ProgramCurrentDirectory, the enum's default, takes the process's current
                // directory; otherwise the view model's own OutputFolder is used, which may be
                // null.
                outputArgs.OutputFolder = this.OutputLocationMode == OutputLocationMode.ProgramCurrentDirectory ? Environment.CurrentDirectory : this.OutputFolder;
                JobRegistry registry = DefaultObject<JobRegistry>.Default;
                registry.RequestOutputMode(this, outputArgs);
                foreach (JobHandler handler in registry.Handlers)
                {
                    handler.Execute();
                }
            }
        }
    }
}
