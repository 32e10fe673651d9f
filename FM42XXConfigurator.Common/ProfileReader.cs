namespace FM42XXConfigurator.Common
{
    using System;
    using System.Data;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// Reads a profile file, as Profile.WriteXml writes it, into a new <see cref="Profile"/>.
    /// </summary>
    public class ProfileReader : IDisposable
    {
        private Profile profile;

        /// <summary>
        /// Gets the profile of the last ReadFile; disposing the reader disposes it.
        /// </summary>
        public Profile Profile
        {
            get { return this.profile; }
        }

        public ProfileReaderResult ReadFile(string filename)
        {
            this.Dispose();
            this.profile = new Profile();

            if (!File.Exists(filename))
            {
                return ProfileReaderResult.Failed;
            }

            try
            {
                using (XmlReader xmlReader = XmlReader.Create(filename))
                {
                    // Any other XML file would read as a profile without data, so the root element
                    // must be the profile's own.
                    xmlReader.MoveToContent();
                    if (xmlReader.LocalName != this.profile.DataSetName || xmlReader.NamespaceURI != this.profile.Namespace)
                    {
                        return ProfileReaderResult.Failed;
                    }

                    // The profile's own schema is kept; values that do not fit it, or broken keys,
                    // throw.
                    this.profile.ReadXml(xmlReader, XmlReadMode.IgnoreSchema);
                }
            }
            catch (Exception)
            {
                return ProfileReaderResult.Failed;
            }

            return this.profile.HasData ? ProfileReaderResult.OK : ProfileReaderResult.NoData;
        }

        public void Dispose()
        {
            if (this.profile != null)
            {
                this.profile.Dispose();
            }
        }
    }
}
