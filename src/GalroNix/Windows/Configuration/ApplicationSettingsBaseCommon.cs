/*
 * An empty abstract base that declares no members.
 */
namespace GalroNix.Windows.Configuration
{
    public abstract class ApplicationSettingsBaseCommon
    {
    }
}
