namespace Jalterex.ScopedStorage
{
    /// <summary>
    /// Implements singleton for the scoped storage interface
    /// </summary>
    public sealed class ScopedStorageProvider
    {
        /// <summary>
        /// Current active scope
        /// </summary>
        public static IScopedStorage Current { get; set; }
    }
}
