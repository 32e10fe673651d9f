/*
 * Keeps entities in a private in-memory list. Insert appends, Delete removes the first equal
 * entry, Update does both, and GetAll returns that same list rather than a copy. GetById throws
 * NotSupportedException because nothing reads a key from an entity.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.GenericRepository {
    public class GenericRepositoryMock<TEntity, TPrimaryKey> : IGenericRepository<TEntity, TPrimaryKey>
        where TEntity : class {
        private List<TEntity> list = new List<TEntity>();

        public virtual void Clear() {
            list.Clear();
        }

        public virtual void Insert(TEntity entity) {
            list.Add(entity);
        }

        public virtual void Update(TEntity entity) {
            if (entity == null) {
                throw new ArgumentNullException("entity");
            }
            // Removing and then re-adding moves the entity to the end of the list; an entity that
            // was absent is simply added.
            Delete(entity);
            Insert(entity);
        }

        public virtual void Delete(TEntity entity) {
            list.Remove(entity);
        }

        public virtual TEntity GetById(TPrimaryKey pk) {
            throw new NotSupportedException();
        }

        public virtual IEnumerable<TEntity> GetAll() {
            return list;
        }
    }
}
