/*
 * Looks for an optional Brand.dll beside the executable and, if it loads, exposes a
 * ResourceManager over its "Brand" resources. MainTitle reads the main form title from that
 * manager in the current UI culture. Every member is static and the constructor is private, so no
 * code outside the class can create an instance. When the assembly is absent or fails to load, the
 * manager stays null.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using Jalterex.Logging;

namespace FM42XXConfigurator
{
    internal class BrandResources
    {
        static ResourceManager resourceMan;
        static bool _resourceLoaded = false;

        BrandResources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The lookup runs at most once. _resourceLoaded is set whether or not the load
                // succeeded, so a missing or failing Brand.dll is not retried and later calls just
                // return null.
                if (!_resourceLoaded && object.ReferenceEquals(resourceMan, null))
                {
                    string filepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                                          "Brand.dll");
                    if (File.Exists(filepath))
                    {
                        Assembly brand = null;
                        try
                        {
                            brand = Assembly.LoadFile(filepath);
                        }
                        catch (Exception ex)
                        {
                            // A load failure is logged and swallowed, leaving resourceMan null.
                            ILog log = LogManager.GetLogger(typeof(BrandResources));
                            log.Error("BrandResources.ResourceManager", ex);
                        }
                        if (brand != null)
                        {
                            resourceMan = new ResourceManager("Brand", brand);
                        }
                    }
                    _resourceLoaded = true;
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get
            {
                return CultureInfo.CurrentUICulture;
            }
        }

        internal static string MainTitle
        {
            get
            {
                string res = string.Empty;
                // Returns an empty string both when there is no brand manager and when GetString
                // returns null because the MainForm_Title entry is missing.
                if (ResourceManager == null || ((res = ResourceManager.GetString("MainForm_Title", Culture)) == null))
                {
                    res = string.Empty;
                }
                return res;
            }
        }
    }
}
