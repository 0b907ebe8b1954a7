using System;
using System.Resources;

namespace GalroNix.WeImageToPDF.Startup.Properties
{
    /// <summary>
    /// Strings of StartupResources.resx, which the build embeds under this class's full name.
    /// </summary>
    internal static class StartupResources
    {
        private static readonly ResourceManager Manager = new ResourceManager(typeof(StartupResources).FullName, typeof(StartupResources).Assembly);

        internal static String CriticalError
        {
            get { return Manager.GetString("CriticalError"); }
        }

        /// <summary>
        /// Takes the exception's message in its one placeholder, {0}.
        /// </summary>
        internal static String CriticalErrorMessage
        {
            get { return Manager.GetString("CriticalErrorMessage"); }
        }
    }
}
