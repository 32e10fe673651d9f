/*
 * Declares five operations: read, read list, update, add and delete. Each comes in two overloads,
 * one that takes a persistType argument and one that does not, and both take an untyped context.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.Persistence {
    
    
    public interface IPersistenceFacade {

        /// <summary>
        /// Read returns a bool and Add returns an object, which matches the return types of the
        /// same operations in IObjectPersister.
        /// </summary>
        bool Read(Type persistType, object entity, object context);

        bool Read(object entity, object context);

        System.Collections.Generic.List<object> ReadList(Type entityType, Type persistType, object context);

        System.Collections.Generic.List<object> ReadList(Type entityType, object context);

        void Update(Type persistType, object entity, object context);

        void Update(object entity, object context);

        object Add(Type persistType, object entity, object context);

        object Add(object entity, object context);

        void Delete(Type persistType, object entity, object context);

        void Delete(object entity, object context);
    }
}
