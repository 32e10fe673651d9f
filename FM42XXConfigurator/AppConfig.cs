/*
 * Holds two user-scoped settings through the ApplicationSettingsBase indexer, reached through one
 * shared instance created when the type is first used. Program treats an empty Version as the
 * signal to upgrade settings. UICulture picks a supported culture and stores it the first time it
 * is read while empty.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Threading;

using Jalterex.Localization;
using Jalterex.Logging;

namespace FM42XXConfigurator
{
    public class AppConfig : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once at type initialization; Instance always returns this same object.
        /// </summary>
        private static AppConfig _instance = new AppConfig();

        [UserScopedSetting]
        public string Version
        {
            get
            {
                return ((string)(this["Version"]));
            }
            set
            {
                this["Version"] = value;
            }
        }

        [UserScopedSetting]
        public string UICulture
        {
            get
            {
                // While the stored value is null or empty, this picks the thread's current UI
                // culture if the executing assembly's localized set contains it, otherwise that
                // culture's parent, otherwise the embedded resource culture. It stores the name so
                // later reads skip this. For example, with de-AT unsupported but de supported, it
                // stores de.
                if (string.IsNullOrEmpty((string)(this["UICulture"])))
                {
                    #region Localization
                    LocalizedCultureCollection cultureCollection = new LocalizedCultureCollection(System.Reflection.Assembly.GetExecutingAssembly());
                    if (cultureCollection.Contains(Thread.CurrentThread.CurrentUICulture))
                    {
                        this["UICulture"] = Thread.CurrentThread.CurrentUICulture.Name;
                    }
                    else if (Thread.CurrentThread.CurrentUICulture.Parent != null && cultureCollection.Contains(Thread.CurrentThread.CurrentUICulture.Parent))
                    {
                        this["UICulture"] = Thread.CurrentThread.CurrentUICulture.Parent.Name;
                    }
                    else
                    {
                        this["UICulture"] = cultureCollection.EmbeddedResourceCulture.Name;
                    }
                    #endregion
                }
                return ((string)(this["UICulture"]));
            }
            set
            {
                this["UICulture"] = value;
            }
        }

        public static AppConfig Instance
        {
            get
            {
                return _instance;
            }
        }


    }
}
