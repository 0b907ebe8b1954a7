namespace GalroNix.AppFramework
{
    public class LifecycleHost
    {
        public static LifecycleHost Current { get; } = new LifecycleHost();

        /// <summary>
        /// Creates the AppSettings instance that AppContextCommonGeneric returns from then on.
        /// </summary>
        public void Initialize()
        {
            AppContextCommonGeneric<AppContextSettings>.Default = new AppSettings();
        }
    }
}
