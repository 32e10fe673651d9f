/*
 * Declares a storage whose untyped values are read and written through a string-keyed indexer.
 */
namespace Jalterex.ScopedStorage {
    
    
    public interface IScopedStorage {

        object this[string key] {
            get;
            set;
        }
    }
}
