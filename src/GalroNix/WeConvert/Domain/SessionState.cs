using System;
using System.Collections.Generic;

namespace GalroNix.WeConvert.Domain
{
    /// <summary>
    /// The session's settings and the images chosen in the main window, in the order chosen.
    /// </summary>
    public static class SessionState
    {
        public static ConversionSettings Settings { get; set; }

        public static List<String> Images { get; } = new List<String>();
    }
}
