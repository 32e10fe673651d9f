using System;
using System.Data;

namespace Jalterex.CoreDbObject
{
    /// <summary>
    /// Dispose is inherited from IDisposable, so a using block can end the wrapper's lifetime.
    /// </summary>
    public interface IProxyConnection<TConnection> : IDisposable where TConnection : class, IDbConnection
    {
        TConnection Connection { get; }
        void Open();
        void Close();
    }
}
