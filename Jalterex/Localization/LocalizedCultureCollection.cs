using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;

namespace Jalterex.Localization
{
    /// <summary>
    /// The cultures an assembly is localized into: the culture of its embedded (neutral) resources
    /// and each culture that has a satellite resource assembly beside it.
    /// </summary>
    public class LocalizedCultureCollection : Collection<CultureInfo>
    {
        private readonly CultureInfo embeddedResourceCulture;

        public LocalizedCultureCollection(Assembly assembly)
        {
            NeutralResourcesLanguageAttribute neutral = (NeutralResourcesLanguageAttribute)Attribute.GetCustomAttribute(
                assembly, typeof(NeutralResourcesLanguageAttribute));

            // Without the attribute the embedded resources count as invariant; a culture name the
            // runtime does not know throws here.
            embeddedResourceCulture = neutral == null ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(neutral.CultureName);
            // Added before the scan, so the embedded culture is always at index 0.
            Add(embeddedResourceCulture);

            String directory = Path.GetDirectoryName(assembly.Location);
            String satelliteName = assembly.GetName().Name + ".resources.dll";

            foreach (String cultureDirectory in Directory.GetDirectories(directory))
            {
                CultureInfo culture;

                // Subfolders whose names are not culture names throw ArgumentException and are
                // skipped.
                try
                {
                    culture = CultureInfo.GetCultureInfo(Path.GetFileName(cultureDirectory));
                }
                catch (ArgumentException)
                {
                    continue;
                }

                // A folder counts only if it holds this assembly's satellite; Contains stops the
                // embedded culture being listed twice.
                if (File.Exists(Path.Combine(cultureDirectory, satelliteName)) && !Contains(culture))
                {
                    Add(culture);
                }
            }
        }

        public CultureInfo EmbeddedResourceCulture
        {
            get { return embeddedResourceCulture; }
        }
    }
}
