/*
 * Stores values per thread in named thread data slots. Each slot name combines the caller's key
 * with the current context ID, so the same key used in different contexts addresses separate
 * slots.
 */
using System;
using System.Threading;
using System.Globalization;

namespace Jalterex.ScopedStorage
{
    public sealed class ThreadScopedStorage : IScopedStorage
    {
        public ThreadScopedStorage()
        {
        }

        public object this[string key]
        {
            get
            {
                // GetNamedDataSlot allocates the slot if no slot of that name exists yet, so
                // reading an unset key returns null from that fresh slot.
                LocalDataStoreSlot dataSlot = Thread.GetNamedDataSlot(GetUniqueKey(key));

                if (dataSlot == null)
                {
                    return null;
                }

                return Thread.GetData(dataSlot);
            }
            set
            {
                LocalDataStoreSlot dataSlot = Thread.GetNamedDataSlot(GetUniqueKey(key));
                Thread.SetData(dataSlot, value);
            }
        }

        private String GetUniqueKey(String key)
        {
            // Example: the key user in context 0 gives the slot name user_0.
            String uniqueKey = String.Format(CultureInfo.InvariantCulture, "{0}_{1}", key, Thread.CurrentContext.ContextID);
            return uniqueKey;
        }
    }
}
