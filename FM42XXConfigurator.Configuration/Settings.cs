/*
 * Lists the configuration pages as fixed pairs of a display name and an assembly-qualified type
 * name. Each type string has the form "full type name,assembly name", which Type.GetType can
 * resolve to a page type. Settings holds this list as static data only, and its private
 * constructor means no instance of it can be created.
 */
namespace FM42XXConfigurator.Configuration
{
	/// <summary>
	/// An immutable pair of values set in the constructor; the default value of this struct has
	/// both strings null.
	/// </summary>
	public struct ConfigControlDescription
	{
		private string _friendlyName;
		private string _qualifiedTypeName;
		public ConfigControlDescription(string friendlyName, string qualifiedName)
		{
			_friendlyName = friendlyName;
			_qualifiedTypeName = qualifiedName;
		}
		public string FriendlyName
		{
			get { return _friendlyName; }
		}
		public string QualifiedTypeName
		{
			get { return _qualifiedTypeName; }
		}
	}

	internal sealed class Settings
	{
		private Settings()
		{
		}

		/// <summary>
		/// The array keeps the pages in the order listed. The last entry has an empty display name
		/// but still names a page type.
		/// </summary>
		public static readonly ConfigControlDescription[] ConfigControls = new ConfigControlDescription[] 
		{ 
			new ConfigControlDescription("System", "FM42XXConfigurator.Configuration.SystemUserControl,FM42XXConfigurator.Configuration"),
			new ConfigControlDescription("GPS", "FM42XXConfigurator.Configuration.GpsUserControl,FM42XXConfigurator.Configuration"),	
			new ConfigControlDescription("Geofence", "FM42XXConfigurator.Configuration.GeofenceUserControl,FM42XXConfigurator.Configuration"),
			new ConfigControlDescription("GSM", "FM42XXConfigurator.Configuration.GsmUserControl,FM42XXConfigurator.Configuration"),
			new ConfigControlDescription("GPRS", "FM42XXConfigurator.Configuration.GprsUserControl,FM42XXConfigurator.Configuration"),
			new ConfigControlDescription("SMS", "FM42XXConfigurator.Configuration.SmsUserControl,FM42XXConfigurator.Configuration"),
			new ConfigControlDescription("Send parameters", "FM42XXConfigurator.Configuration.OperatorUserControl,FM42XXConfigurator.Configuration"),
			new ConfigControlDescription("Accelerometer", "FM42XXConfigurator.Configuration.AxlUserControl,FM42XXConfigurator.Configuration"),
			new ConfigControlDescription("I/O", "FM42XXConfigurator.Configuration.IOUserControl,FM42XXConfigurator.Configuration"),
			new ConfigControlDescription("", "FM42XXConfigurator.Configuration.CANBaudrateUserControl,FM42XXConfigurator.Configuration")
		};
	}
}
