using System.ComponentModel;
using FM42XXConfigurator.Protocol;
using Jalterex.Logging;

namespace FM42XXConfigurator.Protocol
{
	/// <summary>
	/// Contains event data associated with events:
	///  <see cref="FM42XXConfigurator.Protocol.GpsSerialPort.FirmwareDownload"/>
	///  <see cref="FM42XXConfigurator.Protocol.GpsSerialPort.FirmwareUpload"/>
	///  <see cref="FM42XXConfigurator.Protocol.GpsSerialPort.EphemeridesDownload"/>
	/// </summary>
	public class FileTransmissionEventArgs: ProgressChangedEventArgs
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FileTransmissionEventArgs"/> class.
		/// </summary>
		/// <param name="progressPercentage">The progress percentage.</param>
		/// <param name="state">The state.</param>
		public FileTransmissionEventArgs(int progressPercentage, TransmissionState state)
			: base(progressPercentage, state)
		{
		}

		/// <summary>
		/// Gets the current file transmission state.
		/// </summary>
		/// <value>User state.</value>
		public new TransmissionState UserState
		{
			// The base UserState comes from the constructor's state argument, so this cast always
			// succeeds when the object is built through this constructor.
			get { return (TransmissionState) base.UserState; }
		}
	}
}
