/*
 * Holds the choices read from the settings dialog; MainViewModel checks OutputMode to decide
 * whether it runs jobs itself.
 */
using System;

namespace GalroNix.WeConvert.Domain
{
    public class ConversionSettings
    {
        public PDFOutputMode OutputMode { get; set; }

        public String LocalFolder { get; set; }

        public Boolean UseDefaultLocation { get; set; }

        public String OutputFolder { get; set; }
    }
}
