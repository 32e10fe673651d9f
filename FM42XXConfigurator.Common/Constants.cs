namespace FM42XXConfigurator.Common
{
    using System;
    using System.IO;

    public static class Constants
    {
        /// <summary>
        /// Gets the absolute path of the default profile file, default.xml in the program's directory.
        /// </summary>
        public static string DefaultProfilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "default.xml"); }
        }
    }
}
