namespace GalroNix.Framework
{
    /// <summary>
    /// One shared instance for each T.
    /// </summary>
    public static class DefaultObject<T> where T : new()
    {
        public static T Default { get; } = new T();
    }
}
