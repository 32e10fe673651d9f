#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Jalterex.Logging;

#endregion

namespace Jalterex.VersionMapping
{
    /// <summary>
    /// Represents version mapper object
    /// </summary>
    public static class VersionMapper
    {
        /// <summary>
        /// File system watcher for changes to mapping file
        /// </summary>
        private static FileSystemWatcher fileSystemWatcher = new FileSystemWatcher();

        /// <summary>
        /// Cache file path
        /// </summary>
        private static string mappingFile;

        /// <summary>
        /// Version mapping object
        /// </summary>
        private static VersionMapping versionMapping;

        /// <summary>
        /// Thread safety lock
        /// </summary>
        private static Object _lock = new Object();

        /// <summary>
        /// Gets or sets mapping file name
        /// </summary>
        public static string MappingFile
        {
            get { return mappingFile; }
            set
            {
                // Changing the path drops the cached mapping, so the next lookup loads the new
                // file.
                if (mappingFile != value)
                {
                    mappingFile = value;
                    versionMapping = null;
                }
            }
        }

        /// <summary>
        /// Maps package version to hardware version
        /// </summary>
        /// <param name="version">Version to map</param>
        /// <returns>Hardware version</returns>
        public static string Map(string version)
        {
            return Map(version, string.Empty);
        }

        /// <summary>
        /// Maps package version to hardware version
        /// </summary>
        /// <param name="version">Version to map</param>
        /// <param name="group">Group of products</param>
        /// <returns>Hardware version</returns>
        public static string Map(string version, string group)
        {
            string hwVersion = null;
            // With no file configured this stays null, and Map then returns null.
            if (VersionMapping != null)
            {
                // The group table is tried first; if it has no match, the ungrouped table is used
                // as a fallback.
                hwVersion = map(version, group);
                if (string.IsNullOrEmpty(hwVersion))
                {
                    hwVersion = map(version, string.Empty);
                }
            }
            return hwVersion;
        }

        #region Private members

        /// <summary>
        /// Gets version mapping object
        /// </summary>
        private static VersionMapping VersionMapping
        {
            get
            {
                // This check is made without the lock and the lock is taken only to load, so
                // normal lookups never wait.
                if (versionMapping == null)
                {
                    // thread safety
                    lock (_lock)
                    {
                        // A second check inside the lock stops two threads from both loading and
                        // both attaching the handler.
                        if (versionMapping == null && !string.IsNullOrEmpty(mappingFile)) // double checking
                        {
                            versionMapping = loadMapping();

                            // Configure file system watcher
                            fileSystemWatcher.Path = Path.GetDirectoryName(mappingFile);
                            fileSystemWatcher.Filter = Path.GetFileName(mappingFile);
                            fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;
                            // The handler is detached first, so after MappingFile changes the
                            // watcher still has one subscriber.
                            fileSystemWatcher.Changed -= new FileSystemEventHandler(fileSystemWatcher_Changed);
                            fileSystemWatcher.Changed += new FileSystemEventHandler(fileSystemWatcher_Changed);
                            // Only writes to the named file raise events; saving a file often
                            // raises several Changed events, and each one reloads.
                            fileSystemWatcher.EnableRaisingEvents = true;
                        }
                    }
                }
                return versionMapping;
            }
        }

        /// <summary>
        /// Event fired when file has changed
        /// </summary>
        /// <param name="sender">File system watcher</param>
        /// <param name="e">File system event args</param>
        private static void fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // The lock only serializes reloads; a reload that fails, e.g. while the file is still
            // being written, is logged and the old mapping remains.
            if (e.ChangeType == WatcherChangeTypes.Changed)
            {
                if (LogManager.GetLogger().IsDebugEnabled)
                    LogManager.GetLogger().Debug(string.Format("File {0} has changed.", e.FullPath));

                // Refresh mapping
                lock (_lock)
                {
                    try
                    {
                        versionMapping = loadMapping();
                    }
                    catch (Exception ex)
                    {
                        LogManager.GetLogger().Error(string.Format("Reloading mapping from {0} failed.", e.FullPath), ex);
                    }
                }
            }
        }

        /// <summary>
        /// Loads version mapping
        /// </summary>
        private static VersionMapping loadMapping()
        {
            if (LogManager.GetLogger().IsDebugEnabled)
                LogManager.GetLogger().Debug(string.Format("Loading mapping from {0}.", mappingFile));

            // The file must deserialize as the VersionMapping XML schema, or Deserialize throws.
            XmlSerializer serializer = new XmlSerializer(typeof(VersionMapping));
            VersionMapping mapping = null;
            using (TextReader reader = new StreamReader(mappingFile))
            {
                mapping = (VersionMapping)serializer.Deserialize(reader);
            }
            return mapping;
        }

        /// <summary>
        /// Gets mappings for group
        /// </summary>
        /// <param name="group">Group name</param>
        /// <returns>Mapping list</returns>
        private static List<VersionMappingMappingsMapping> getMappings(string group)
        {
            foreach (VersionMappingMappings mapping in VersionMapping.Mappings ?? new VersionMappingMappings[0])
            {
                // A null or empty group matches only an entry with no group; named groups are
                // matched without regard to case.
                if ((!string.IsNullOrEmpty(mapping.Group) && mapping.Group.Equals(group, StringComparison.OrdinalIgnoreCase)) || (string.IsNullOrEmpty(mapping.Group) && string.IsNullOrEmpty(group)))
                {
                    // The first matching group wins; any later entries with the same group are
                    // ignored.
                    return new List<VersionMappingMappingsMapping>(mapping.Mapping ?? new VersionMappingMappingsMapping[0]);
                }
            }
            return new List<VersionMappingMappingsMapping>();
        }

        /// <summary>
        /// Gets value by group and version
        /// </summary>
        /// <param name="group">Group name</param>
        /// <param name="version">Version</param>
        /// <returns></returns>
        private static string getValue(string group, string version)
        {
            List<VersionMappingMappingsMapping> mappings = getMappings(group);
            foreach (VersionMappingMappingsMapping mapping in mappings)
            {
                // A mapping whose Version is null is skipped.
                if (string.Equals(mapping.Version, version, StringComparison.OrdinalIgnoreCase))
                {
                    return mapping.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets next version mask
        /// </summary>
        /// <param name="version">Version mask</param>
        /// <returns>Decreased version mask</returns>
        private static string getNextVersionMask(string version)
        {
            // Removes one version component at a time. Example: "1.2.3" becomes "1.2.*", then
            // "1.*", then "*", and then null.
            string ret = version.TrimEnd('*', '.');
            if (string.IsNullOrEmpty(ret))
            {
                return null;
            }
            // When there is no dot, LastIndexOf returns -1 and the result is "" plus "*", which
            // gives the catch-all "*".
            ret = ret.Substring(0, ret.LastIndexOf('.') + 1);
            ret = ret + '*';
            return ret;
        }

        /// <summary>
        /// Maps package version to hardware version
        /// </summary>
        /// <param name="version">Version to map</param>
        /// <param name="group">Group of products</param>
        /// <returns>Hardware version</returns>
        private static string map(string version, string group)
        {            
            string hwVersion;
            string pkgVersion = version;
            do
            {
                // The exact version is tried first, and then each wider mask in turn, until a
                // value is found.
                hwVersion = getValue(group, pkgVersion);

                // A null or empty version gets exactly one lookup and no wider masks.
                if (!string.IsNullOrEmpty(pkgVersion))
                {
                    pkgVersion = getNextVersionMask(pkgVersion);
                }
            } while (string.IsNullOrEmpty(hwVersion) && !string.IsNullOrEmpty(pkgVersion));
            return hwVersion;
        }

        #endregion        
    }
}
