namespace FM42XXConfigurator.Configuration {
    /// <summary>
    /// Represent data provider for configuration
    /// </summary>
    public enum ProfileSourceType {
        /// <summary>
        /// NotLoaded is first, so the default value 0 means no profile source.
        /// </summary>
        NotLoaded,
        Device,
        File
    }

    /// <summary>
    /// Implemented by controls that edit a Profile. EndEdit commits their pending changes.
    /// </summary>
    public interface IConfigurationControl {
        /// <summary>
        /// Gets or sets a profile of configuration
        /// </summary>
        FM42XXConfigurator.Common.Profile Profile { get; set; }
        /// <summary>
        /// Apply all changes to actual profile state
        /// </summary>
        void EndEdit();
    }
}
