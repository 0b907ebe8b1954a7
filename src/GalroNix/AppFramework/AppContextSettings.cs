/*
 * Holds the product name, shared process-wide, which MainWindow shows as its caption.
 */
using System;

namespace GalroNix.AppFramework
{
    public class AppContextSettings
    {
        public static String ProductName { get; set; }
    }
}
