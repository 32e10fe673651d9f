/*
 * Wraps an IDbConnection and records whether the wrapper owns it. Open does nothing if the
 * connection is already open. Close and Dispose act on the inner connection only when Disposable
 * is true, so a connection passed in with false stays open and usable after the wrapper is
 * finished.
 */
using System;
using System.Data;

namespace Jalterex.CoreDbObject
{
    public class ProxyDbConnection<TConnection> : IProxyConnection<TConnection> where TConnection : class, IDbConnection
    {
        public ProxyDbConnection(TConnection connection, bool disposable)
        {
            if (connection == null)
                throw new ArgumentNullException("connection", "ProxyDbConnection ctor");

            _connection = connection;
            _disposable = disposable;
        }

        private TConnection _connection = default(TConnection);

        public TConnection Connection
        {
            get { return _connection; }
        }

        private bool _disposable = false;

        public bool Disposable
        {
            get { return _disposable; }
        }

        public void Open()
        {
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
        }

        /// <summary>
        /// With Disposable false, Close leaves the connection open for its other users.
        /// </summary>
        public void Close()
        {
            if (Disposable)
            {
                _connection.Close();
            }
        }

        #region IDisposable pattern

        bool _disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lock and _disposed flag turn repeated calls into no-ops. The inner connection is
        /// disposed only on the explicit Dispose path, never from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (!_disposed)
                {
                    if (disposing && _disposable)
                    {
                        _connection.Dispose();
                    }
                    _disposed = true;
                }
            }
        }

        ~ProxyDbConnection()
        {
            Dispose(false);
        }

        #endregion
    }
}
