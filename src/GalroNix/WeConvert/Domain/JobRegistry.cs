using System;
using System.Collections.Generic;

namespace GalroNix.WeConvert.Domain
{
    /// <summary>
    /// The jobs, and the output-mode request whose answer reaches each of them.
    /// </summary>
    public class JobRegistry
    {
        private event EventHandler<OutputModeEventArgs> OutputModeRequested;

        public List<JobHandler> Handlers { get; } = new List<JobHandler>();

        public void AddOutputModeHandler(EventHandler<OutputModeEventArgs> handler)
        {
            this.OutputModeRequested += handler;
        }

        /// <summary>
        /// Handlers may change e.OutputFolder; each job gets the folder they leave there.
        /// </summary>
        public void RequestOutputMode(Object sender, OutputModeEventArgs e)
        {
            this.OutputModeRequested?.Invoke(sender, e);
            foreach (JobHandler handler in this.Handlers)
            {
                handler.OutputFolder = e.OutputFolder;
            }
        }
    }
}
