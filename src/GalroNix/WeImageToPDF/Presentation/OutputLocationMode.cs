/*
 * Picks where the folder comes from; ProgramCurrentDirectory, the default, means the current
 * directory.
 */
namespace GalroNix.WeImageToPDF.Presentation
{
    public enum OutputLocationMode
    {
        ProgramCurrentDirectory,
        UserSpecifiedLocation
    }
}
