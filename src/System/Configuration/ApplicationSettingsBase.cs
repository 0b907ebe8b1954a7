/*
 * Declares an empty System.Configuration class whose behavior all comes from
 * ApplicationSettingsBaseCommon.
 */
using GalroNix.Windows.Configuration;

namespace System.Configuration
{
    internal class ApplicationSettingsBase : ApplicationSettingsBaseCommon
    {
    }
}
