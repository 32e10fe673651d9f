using System.Globalization;
using System.Threading;
using System.Web;

namespace Jalterex.ScopedStorage
{
    /// <summary>
    /// Http Request scoped storage<br />
    /// This is the default scoped storage<br />
    /// Works in scope of HTTP Request, (HtppRequest, Session and Application scopes avaliable)
    /// </summary>
    public sealed class HttpRequestScopedStorage : IScopedStorage
    {
        #region IScopedStorage Members

        /// <summary>
        /// Get or set value by given key
        /// </summary>
        /// <param name="key">Storage key</param>
        /// <returns>Storage object</returns>
        public object this[string key]
        {
            get
            {
                HttpContext context = HttpContext.Current;
                // Outside an HTTP request, reads return null and writes are silently dropped.
                if (context != null)
                {
                    return context.Items[GetUniqueKey(key)];
                }
                return null;
            }
            set
            {
                HttpContext context = HttpContext.Current;
                if (context != null)
                {
                    context.Items[GetUniqueKey(key)] = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets key stored in http context
        /// </summary>
        /// <param name="key">key</param>
        /// <returns></returns>
        private string GetUniqueKey(string key)
        {
            // The key includes the context hash and the remoting context id, so entries under the
            // same name stay apart between those contexts.
            string uniqueKey = string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}",
                key,
                HttpContext.Current.GetHashCode().ToString("x"),
                Thread.CurrentContext.ContextID);
            return uniqueKey;
        }
    }
}
