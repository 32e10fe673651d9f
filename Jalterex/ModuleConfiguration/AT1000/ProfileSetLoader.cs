using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using Jalterex.Utils;
using Jalterex.Exceptions;
using Jalterex.Logging;

namespace Jalterex.ModuleConfiguration.AT1000
{
	/// <summary>
	/// Profile loader
	/// </summary>
	public sealed class ProfileSetLoader
	{
		private ProfileSetLoader()
		{
		}

		/// <summary>
		/// Loads Xml rofile set from file.
		/// </summary>
		/// <param name="fileName">File name</param>
		/// <param name="expectingVersion">Expected version of xml</param>
		/// <returns>Loaded Xml as DataSet</returns>
		public static IProfileSet LoadFromFile(string fileName, Version expectingVersion)
		{
		    // The type that implements IProfileSet and whose VersionAttribute matches the expected
		    // version is chosen.
		    DataSet profileSet = GetProfileSet(expectingVersion) as DataSet;
		    if(profileSet == null)
			{
				throw new InvalidOperationException("ProfileSet for version " + expectingVersion + " not found");
			}
			// ReadXml adds the file's data into the schema of the chosen set.
			profileSet.ReadXml(fileName);
			return Load(profileSet, expectingVersion);
		}

        /// <summary>
        /// Loads Xml rofile set from stream.
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <param name="expectingVersion">Expected version of xml</param>
        /// <returns>Loaded Xml as DataSet</returns>
        public static IProfileSet LoadFromStream(Stream fileName, Version expectingVersion)
        {
			DataSet profileSet = GetProfileSet(expectingVersion) as DataSet;
			if (profileSet== null)
            {
                throw new InvalidOperationException("ProfileSet for version " + expectingVersion + " not found");
            }
			profileSet.ReadXml(fileName);
			return Load(profileSet, expectingVersion);
        }

        /// <summary>
        /// Loads profile set
        /// </summary>
        /// <param name="profileSet">Profile set to process</param>
        /// <param name="expectingVersion"></param>
        /// <returns>Processed profile set</returns>
        public static IProfileSet Load(DataSet profileSet, Version expectingVersion)
        {
            // The Parameters table must exist, have at least one row and have a Version column.
            if (!profileSet.Tables.Contains("Parameters")
                || profileSet.Tables["Parameters"].Rows.Count == 0
                || !profileSet.Tables["Parameters"].Columns.Contains("Version"))
            {
                throw new InvalidOperationException("Parameters table not found, is empty or version fied not found");
            }

            // Parsing throws when the value is not a string or is not a valid version; a version
            // other than expectingVersion is refused.
            Version version = new Version((string)profileSet.Tables["Parameters"].Rows[0]["Version"]);
            if (version != expectingVersion)
            {
                throw new InvalidOperationException("Profile set version " + version + " does not match expected version " + expectingVersion);
            }
            // Returns null when the DataSet does not implement IProfileSet.
            return profileSet as IProfileSet;
        }

		/// <summary>
		/// Gets loader function for given version
		/// </summary>
		/// <param name="version">Version</param>
		/// <returns>Loader</returns>
		private static IProfileSet GetProfileSet(Version version)
        {
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                // Interfaces are matched by simple name, so any interface named IProfileSet in the
                // assembly counts.
                Type[] inters = type.FindInterfaces(Module.FilterTypeName, typeof(IProfileSet).Name);
                if (inters.Length > 0)
                {
					Object[] attributes = AttributeUtils.GetCustomAttributes<VersionAttribute>(type, true);
					if (attributes.Length > 0)
                    {
						VersionAttribute attribute = (VersionAttribute)attributes[0];
						
						// The type needs a public parameterless constructor; the first type of
						// the asked version wins.
						if (attribute.Version == version)
						{
							return Activator.CreateInstance(type) as IProfileSet;
						}
                    }
                }
            }
			return null;
		}
	}
}
