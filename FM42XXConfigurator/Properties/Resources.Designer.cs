namespace FM42XXConfigurator.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FM42XXConfigurator.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up the default profile file (default.xml).
        /// </summary>
        internal static byte[] default_config {
            get {
                object obj = ResourceManager.GetObject("default_config", resourceCulture);
                return ((byte[])(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No device answers on port {0}..
        /// </summary>
        internal static string DeviceNotFoundMsg {
            get {
                return ResourceManager.GetString("DeviceNotFoundMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Device not found.
        /// </summary>
        internal static string DeviceNotFoundTitle {
            get {
                return ResourceManager.GetString("DeviceNotFoundTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Disable.
        /// </summary>
        internal static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enable.
        /// </summary>
        internal static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The program will now close..
        /// </summary>
        internal static string ErrorFatalExit {
            get {
                return ResourceManager.GetString("ErrorFatalExit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to An unexpected error occurred.
        /// </summary>
        internal static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Choose Abort to close the program, Retry or Ignore to continue..
        /// </summary>
        internal static string ErrorUserInstructions {
            get {
                return ResourceManager.GetString("ErrorUserInstructions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file {0} was not found..
        /// </summary>
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file {0} is not a profile file..
        /// </summary>
        internal static string FileNotRecognized {
            get {
                return ResourceManager.GetString("FileNotRecognized", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file {0} is a profile file but holds no data..
        /// </summary>
        internal static string FileValidButNoData {
            get {
                return ResourceManager.GetString("FileValidButNoData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware files (*{0})|*{0}|All files (*.*)|*.*.
        /// </summary>
        internal static string FlashFilesFilterFormat {
            get {
                return ResourceManager.GetString("FlashFilesFilterFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Getting actual profile....
        /// </summary>
        internal static string GettingActualProfile {
            get {
                return ResourceManager.GetString("GettingActualProfile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Getting code version....
        /// </summary>
        internal static string GettingCodeVersion {
            get {
                return ResourceManager.GetString("GettingCodeVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Load profile from file.
        /// </summary>
        internal static string LoadProfileFromFileTitle {
            get {
                return ResourceManager.GetString("LoadProfileFromFileTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Microphone level: {0} ({1} - {2}).
        /// </summary>
        internal static string MicrophoneLvlStatus {
            get {
                return ResourceManager.GetString("MicrophoneLvlStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Setting up modem....
        /// </summary>
        internal static string ModemSettingUp {
            get {
                return ResourceManager.GetString("ModemSettingUp", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Modem set up..
        /// </summary>
        internal static string ModemSetUp {
            get {
                return ResourceManager.GetString("ModemSetUp", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No data.
        /// </summary>
        internal static string NoData {
            get {
                return ResourceManager.GetString("NoData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        internal static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Parameters loaded from file..
        /// </summary>
        internal static string ParametersLoaded {
            get {
                return ResourceManager.GetString("ParametersLoaded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Default parameters loaded..
        /// </summary>
        internal static string ParametersLoadedDefault {
            get {
                return ResourceManager.GetString("ParametersLoadedDefault", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file does not hold valid parameters..
        /// </summary>
        internal static string ParametersNotLoaded {
            get {
                return ResourceManager.GetString("ParametersNotLoaded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Parameters saved to file..
        /// </summary>
        internal static string ParametersSaved {
            get {
                return ResourceManager.GetString("ParametersSaved", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Writing parameters to flash....
        /// </summary>
        internal static string ParametersWriting {
            get {
                return ResourceManager.GetString("ParametersWriting", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Parameters written to flash..
        /// </summary>
        internal static string ParametersWritten {
            get {
                return ResourceManager.GetString("ParametersWritten", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Port {0} could not be opened..
        /// </summary>
        internal static string PortNotOpened {
            get {
                return ResourceManager.GetString("PortNotOpened", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile files (*.xml)|*.xml|All files (*.*)|*.*.
        /// </summary>
        internal static string ProfileFileFilter {
            get {
                return ResourceManager.GetString("ProfileFileFilter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile loaded..
        /// </summary>
        internal static string ProfileLoaded {
            get {
                return ResourceManager.GetString("ProfileLoaded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No profile is loaded..
        /// </summary>
        internal static string ProfileNotLoaded {
            get {
                return ResourceManager.GetString("ProfileNotLoaded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile not received: the device did not reply..
        /// </summary>
        internal static string ProfileNotReceived {
            get {
                return ResourceManager.GetString("ProfileNotReceived", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile not saved to flash..
        /// </summary>
        internal static string ProfileNotSavedToFlash {
            get {
                return ResourceManager.GetString("ProfileNotSavedToFlash", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The profile received from the device could not be read. The previous profile is kept..
        /// </summary>
        internal static string ProfileReadErrorDetails {
            get {
                return ResourceManager.GetString("ProfileReadErrorDetails", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile read error.
        /// </summary>
        internal static string ProfileReadErrorTitle {
            get {
                return ResourceManager.GetString("ProfileReadErrorTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile received..
        /// </summary>
        internal static string ProfileReceived {
            get {
                return ResourceManager.GetString("ProfileReceived", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile could not be read..
        /// </summary>
        internal static string ProfileReceivedFailed {
            get {
                return ResourceManager.GetString("ProfileReceivedFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile saved..
        /// </summary>
        internal static string ProfileSaved {
            get {
                return ResourceManager.GetString("ProfileSaved", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Profile saved to flash no. {0}..
        /// </summary>
        internal static string ProfileSavedToFlashStatusMsg {
            get {
                return ResourceManager.GetString("ProfileSavedToFlashStatusMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading parameters....
        /// </summary>
        internal static string ReadingParameters {
            get {
                return ResourceManager.GetString("ReadingParameters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading profile from flash no. {0}....
        /// </summary>
        internal static string ReadingProfileStatusMsg {
            get {
                return ResourceManager.GetString("ReadingProfileStatusMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Resetting device....
        /// </summary>
        internal static string ResetingDevice {
            get {
                return ResourceManager.GetString("ResetingDevice", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start from newest.
        /// </summary>
        internal static string RS_StartFromNewest {
            get {
                return ResourceManager.GetString("RS_StartFromNewest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start from oldest.
        /// </summary>
        internal static string RS_StartFromOldest {
            get {
                return ResourceManager.GetString("RS_StartFromOldest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Save profile to file.
        /// </summary>
        internal static string SaveProfileToFileTitle {
            get {
                return ResourceManager.GetString("SaveProfileToFileTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Saving profile to flash no. {0}....
        /// </summary>
        internal static string SavingProfileToFlashStatusMsg {
            get {
                return ResourceManager.GetString("SavingProfileToFlashStatusMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No temperature sensors are loaded..
        /// </summary>
        internal static string SensorsNotLoaded {
            get {
                return ResourceManager.GetString("SensorsNotLoaded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Speaker level: {0} ({1} - {2}).
        /// </summary>
        internal static string SpeakerLvlStatus {
            get {
                return ResourceManager.GetString("SpeakerLvlStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Writing temperature sensors to flash....
        /// </summary>
        internal static string TemperatureSensorsWriting {
            get {
                return ResourceManager.GetString("TemperatureSensorsWriting", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Temperature sensors written to flash..
        /// </summary>
        internal static string TemperatureSensorsWritten {
            get {
                return ResourceManager.GetString("TemperatureSensorsWritten", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The device did not answer in time..
        /// </summary>
        internal static string Timeout {
            get {
                return ResourceManager.GetString("Timeout", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The device's code version does not match this configurator.{0}Device code version: {1}.
        /// </summary>
        internal static string VersionMismatch {
            get {
                return ResourceManager.GetString("VersionMismatch", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
