using System.Collections.Generic;

namespace Jalterex.ScopedStorage
{
    /// <summary>
    /// This class is for application wide scoped storage with basic behavior - save and retrieve
    /// </summary>
    public sealed class AppDomainScopedStorage : IScopedStorage
    {
        /// <summary>
        /// Reading a missing key gives null rather than throwing, so a stored null and an absent
        /// key look the same.
        /// </summary>
        public object this[string key]
        {
            get { lock (Storage) { return Storage.ContainsKey(key) ? Storage[key] : null; } }
            // Assigning to an existing key replaces its value; a null key throws from the
            // dictionary.
            set { lock (Storage) { Storage[key] = value; } }
        }

        /// <summary>
        /// Static, so every instance shares one store for the whole application domain; locked on
        /// each access, since several threads may use it at once.
        /// </summary>
        private static readonly IDictionary<string, object> Storage = new Dictionary<string, object>();
    }
}
