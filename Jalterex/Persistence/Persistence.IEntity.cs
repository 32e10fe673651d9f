/*
 * Defines an entity contract with a settable OID, a read-only persisted flag, two equality checks
 * and two forms of copy.
 */
namespace Jalterex.Persistence {
    public interface IEntity {

        long OID {
            get;
            set;
        }

        bool IsPersisted {
            get;
        }

        bool Equals(IEntity e);

        bool EqualsData(IEntity e);

        IEntity Copy(bool newEntity);

        void Copy(IEntity e, bool ignoreIdentity);
    }
}
