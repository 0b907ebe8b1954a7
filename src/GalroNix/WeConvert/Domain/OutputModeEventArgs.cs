/*
 * Carries the output folder, which output-mode handlers may replace.
 */
using System;

namespace GalroNix.WeConvert.Domain
{
    public class OutputModeEventArgs : EventArgs
    {
        public String OutputFolder { get; set; }
    }
}
