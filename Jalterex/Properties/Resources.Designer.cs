namespace Jalterex.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to localized strings.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Gets the cached resource manager.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Jalterex.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Gets or sets the culture used for lookups.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Boolean_False
        {
            get { return ResourceManager.GetString("Boolean_False", resourceCulture); }
        }

        internal static string Boolean_True
        {
            get { return ResourceManager.GetString("Boolean_True", resourceCulture); }
        }

        internal static string DataGridViewAutoSizeColumnMode_AllCells
        {
            get { return ResourceManager.GetString("DataGridViewAutoSizeColumnMode_AllCells", resourceCulture); }
        }

        internal static string DataGridViewAutoSizeColumnMode_AllCellsExceptHeader
        {
            get { return ResourceManager.GetString("DataGridViewAutoSizeColumnMode_AllCellsExceptHeader", resourceCulture); }
        }

        internal static string DataGridViewAutoSizeColumnMode_ColumnHeader
        {
            get { return ResourceManager.GetString("DataGridViewAutoSizeColumnMode_ColumnHeader", resourceCulture); }
        }

        internal static string DataGridViewAutoSizeColumnMode_DisplayedCells
        {
            get { return ResourceManager.GetString("DataGridViewAutoSizeColumnMode_DisplayedCells", resourceCulture); }
        }

        internal static string DataGridViewAutoSizeColumnMode_DisplayedCellsExceptHeader
        {
            get { return ResourceManager.GetString("DataGridViewAutoSizeColumnMode_DisplayedCellsExceptHeader", resourceCulture); }
        }

        internal static string DataGridViewAutoSizeColumnMode_Fill
        {
            get { return ResourceManager.GetString("DataGridViewAutoSizeColumnMode_Fill", resourceCulture); }
        }

        internal static string DataGridViewAutoSizeColumnMode_None
        {
            get { return ResourceManager.GetString("DataGridViewAutoSizeColumnMode_None", resourceCulture); }
        }

        internal static string DataGridViewAutoSizeColumnMode_NotSet
        {
            get { return ResourceManager.GetString("DataGridViewAutoSizeColumnMode_NotSet", resourceCulture); }
        }

        internal static string GallonAbbreviation
        {
            get { return ResourceManager.GetString("GallonAbbreviation", resourceCulture); }
        }

        internal static string KilometersPerGallonAbbreviation
        {
            get { return ResourceManager.GetString("KilometersPerGallonAbbreviation", resourceCulture); }
        }

        internal static string Km
        {
            get { return ResourceManager.GetString("Km", resourceCulture); }
        }

        internal static string kmph
        {
            get { return ResourceManager.GetString("kmph", resourceCulture); }
        }

        internal static string LiterAbbreviation
        {
            get { return ResourceManager.GetString("LiterAbbreviation", resourceCulture); }
        }

        internal static string LitersPer100KmAbbreviation
        {
            get { return ResourceManager.GetString("LitersPer100KmAbbreviation", resourceCulture); }
        }

        internal static string MeasurementSystem_Imperial
        {
            get { return ResourceManager.GetString("MeasurementSystem_Imperial", resourceCulture); }
        }

        internal static string MeasurementSystem_ImperialUS
        {
            get { return ResourceManager.GetString("MeasurementSystem_ImperialUS", resourceCulture); }
        }

        internal static string MeasurementSystem_Metric
        {
            get { return ResourceManager.GetString("MeasurementSystem_Metric", resourceCulture); }
        }

        internal static string mi
        {
            get { return ResourceManager.GetString("mi", resourceCulture); }
        }

        internal static string MilesPerGallonAbbreviation
        {
            get { return ResourceManager.GetString("MilesPerGallonAbbreviation", resourceCulture); }
        }

        internal static string miph
        {
            get { return ResourceManager.GetString("miph", resourceCulture); }
        }
    }
}
