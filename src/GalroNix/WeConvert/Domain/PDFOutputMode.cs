/*
 * Where the PDF goes; the settings dialog lists both values in this order.
 */
namespace GalroNix.WeConvert.Domain
{
    public enum PDFOutputMode
    {
        LocalFolderDefault,
        CustomLocation
    }
}
