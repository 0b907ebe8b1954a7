/*
 * Holds one process-wide thread-safety flag, which any code can read or set.
 */
using System;

namespace GalroNix.AppFramework
{
    public static class StartupSettings
    {
        public static Boolean IsThreadSafe { get; set; }
    }
}
