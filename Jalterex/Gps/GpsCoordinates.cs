/*
 * Lazily builds one shared list of coordinate system names; the lock keeps concurrent first calls
 * from creating two lists.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace Jalterex.Gps
{        
    public static class GpsCoordinates
    {
        #region Fields

        private static List<string> _coordSystemNames = null;
        private static readonly object Locker = new object();

        #endregion
        #region Methods

        public static List<string> GetList()
        {
            lock (Locker)
            {
                // Every call returns this same List instance, so a change one caller makes to it
                // is seen by all later callers.
                return _coordSystemNames ?? (_coordSystemNames = new List<string>
                {
                                                                                 "LKS-94",
                                                                                 "WGS-1984",
                                                                                 "WGS-1984(°,\",')"
                                                                                 });
            }
        }

        #endregion
    }
}
