using System.Collections.Generic;

namespace Jalterex.GenericRepository
{
    public interface ITransaction
    {
        void Commit();
        void Rollback();
    }

    /// <summary>
    /// TEntity must be a reference type. The key type has no constraint.
    /// </summary>
    public interface IGenericRepository<TEntity, TPrimaryKey> where TEntity : class
    {
        void Insert(TEntity entity);
        void Update(TEntity entity);
        void Delete(TEntity entity);
        TEntity GetById(TPrimaryKey pk);
        IEnumerable<TEntity> GetAll();
    }
}
