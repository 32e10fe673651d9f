/*
 * Declares mapping in both directions between domain and storage objects, and a delegate type that
 * creates persisters.
 */
namespace Jalterex.Persistence {
    
    
    public interface IMapper {

        void ToStorage(object domain, object storage);

        void FromStorage(object storage, object domain);
    }
    
    public delegate Persistence.IPersister CreatePersister();
}
