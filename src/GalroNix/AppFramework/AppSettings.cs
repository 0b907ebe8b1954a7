/*
 * Holds application-wide values: static ones that any code can read or write, and per-instance
 * ones (UseExistingInstance, ApplicationIcon) on the AppSettings object that LifecycleHost stores
 * in AppContextCommonGeneric.
 */
using System;
using System.Drawing;

namespace GalroNix.AppFramework
{
    /// <summary>
    /// Application settings, kept as plain values.
    /// </summary>
    public class AppSettings : AppContextSettings
    {
        private static String defaultResourceManagerName;
        private static Object defaultResourceSource;
        private static Boolean defaultResourceManagerIgnoreCase;
        private static String logFileLocationStrategy;

        public static String ApplicationDirectory { get; set; }

        public static String ComparisonType { get; set; }

        public Boolean UseExistingInstance { get; set; }

        /// <summary>
        /// Can only be set through SetApplicationIcon; MainWindow reads it after casting the stored
        /// instance to AppSettings.
        /// </summary>
        public Icon ApplicationIcon { get; private set; }

        /// <summary>
        /// Stores the three values together, so each call replaces all three at once.
        /// </summary>
        public static void SetDefaultResourceManager(String name, Object source, Boolean ignoreCase)
        {
            defaultResourceManagerName = name;
            defaultResourceSource = source;
            defaultResourceManagerIgnoreCase = ignoreCase;
        }

        public static void SetLogFileLocationStrategy(String strategy)
        {
            logFileLocationStrategy = strategy;
        }

        public void SetApplicationIcon(Icon icon)
        {
            this.ApplicationIcon = icon;
        }
    }
}
