using System.Drawing;

namespace GalroNix.WeImageToPDF.Startup.Properties
{
    internal static class Resources
    {
        /// <summary>
        /// The application's icon, embedded in the assembly as app.ico.
        /// </summary>
        internal static readonly Icon app = new Icon(typeof(Resources).Assembly.GetManifestResourceStream("app.ico"));
    }
}
