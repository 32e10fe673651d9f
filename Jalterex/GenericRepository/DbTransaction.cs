/*
 * Wraps an ADO.NET IDbTransaction behind ITransaction, passing Commit, Rollback and Dispose
 * straight to it; the wrapped transaction must be supplied at construction and is never replaced.
 */
using System;
using System.Data;

namespace Jalterex.GenericRepository
{
    public class DbTransaction : ITransaction, IDisposable
    {
        private IDbTransaction tran;

        /// <summary>
        /// A null transaction is rejected here, so the three forwarding methods never need their
        /// own null check.
        /// </summary>
        public DbTransaction(IDbTransaction tran)
        {
            if (tran == null)
            {
                throw new ArgumentNullException("tran");
            }

            this.tran = tran;
        }

        public void Commit()
        {
            tran.Commit();
        }

        public void Rollback()
        {
            tran.Rollback();
        }

        public void Dispose()
        {
            tran.Dispose();
        }
    }
}
