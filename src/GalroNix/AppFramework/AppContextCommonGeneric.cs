namespace GalroNix.AppFramework
{
    /// <summary>
    /// Holds the instance of T that LifecycleHost creates.
    /// </summary>
    public static class AppContextCommonGeneric<T>
    {
        public static T Default { get; internal set; }
    }
}
