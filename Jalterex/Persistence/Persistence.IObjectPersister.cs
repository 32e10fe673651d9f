/*
 * Extends IPersister with read, list, update, add and delete operations, each taking untyped
 * entities and an untyped context object.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.Persistence {
    
    
    public interface IObjectPersister : IPersister {

        bool Read(object entity, object context);

        System.Collections.Generic.List<object> ReadList(Type entityType, object context);

        void Update(object entity, object context);

        object Add(object entity, object context);

        void Delete(object entity, object context);
    }
}
