/*
 * Creates one instance of every control type listed in Settings.ConfigControls and keeps them
 * behind a single static instance for the life of the process. Construction resolves each
 * qualified type name by reflection, calls the type's parameterless constructor and stores the
 * object in a table keyed by that name. SetProfile hands a profile to every control, CommitData
 * pushes pending edits into it, and DropProfile detaches it. GetControl fetches a control for
 * display by the same qualified name.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

using Jalterex.Logging;

using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Configuration
{
    public class ConfigControlManager
    {
        private Jalterex.Logging.ILog _log = null;
        /// <summary>
        /// Maps each description's QualifiedTypeName to the object built for it; a duplicate name
        /// makes Add throw, which aborts construction.
        /// </summary>
        private Hashtable _configControlsTable = null;
        //добавляем поддержку синглтона
        private static ConfigControlManager _instance = new ConfigControlManager();
        public static ConfigControlDescription[] SupportedControls { get { return Settings.ConfigControls; } }

        private ConfigControlManager()
        {
            _log = LogManager.GetLogger();
            _configControlsTable = new Hashtable();
            Type type = null;
            ConstructorInfo constructor = null;
            object obj = null;
            // Any failure is logged and rethrown, including a name that does not resolve or a type
            // with no public parameterless constructor (GetConstructor then yields null and Invoke
            // throws), so construction stops at the first bad entry.
            foreach (ConfigControlDescription description in Settings.ConfigControls)
            {
                try
                {
                    type = Type.GetType(description.QualifiedTypeName, throwOnError: true, ignoreCase: false);
                    constructor = type.GetConstructor(new Type[] { });
                    obj = constructor.Invoke(new object[] { });
                    _configControlsTable.Add(description.QualifiedTypeName, obj);
                }
                catch (Exception ex)
                {
                    _log.ErrorFormat("InitializeConfigurationControls(). {0}", new object[] { ex });
                    throw;
                }
            }
        }

        public static ConfigControlManager Instance { get { return _instance; } }

        public void SetProfile(Profile profile)
        {
            if (profile == null)
            {
                throw new ArgumentException("Profile");
            }

            // A profile without data is ignored, and each control stays bound to whatever profile
            // it had before.
            if (profile.HasData)
            {
                IConfigurationControl confControl = null;

                // Only entries implementing IConfigurationControl are given the profile; other
                // objects in the table are skipped.
                foreach (object obj in _configControlsTable.Values)
                {
                    confControl = obj as IConfigurationControl;

                    if (confControl != null)
                    {
                        confControl.Profile = profile;
                    }
                }
            }
        }

        public void CommitData()
        {
            IConfigurationControl confControl = null;

            foreach (Object obj in _configControlsTable.Values)
            {
                confControl = obj as IConfigurationControl;

                if (confControl != null)
                {
                    confControl.EndEdit();
                }
            }
        }

        public void DropProfile()
        {
            IConfigurationControl confControl = null;

            foreach (Object obj in _configControlsTable.Values)
            {
                confControl = obj as IConfigurationControl;

                if (confControl != null)
                    confControl.Profile = null;
            }
        }

        public Control GetControl(string qName)
        {
            // Returns null both for a name that is not in the table and for an entry that is not a
            // Control.
            return _configControlsTable[qName] as Control;
        }
    }
}
