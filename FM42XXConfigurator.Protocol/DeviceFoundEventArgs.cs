using System;
using FM42XXConfigurator.Protocol.Parsing;

namespace FM42XXConfigurator.Protocol
{
	/// <summary>
	/// Contains event data associated with event <see cref="GpsSerialPort.DeviceFound"/>.
    /// </summary>
	public class DeviceFoundEventArgs: EventArgs
	{
		private bool _found;
		private string _portName;

		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceFoundEventArgs"/> class.
		/// </summary>
		/// <param name="found">True if device with expected hardware version was found.</param>
		/// <param name="portName">Name of the serial port where device was found.</param>
		public DeviceFoundEventArgs(bool found, string portName)
		{
			// This is false when no device with the expected hardware version answered. The port
			// name is still supplied in that case.
			_found = found;
			_portName = portName;
		}


		/// <summary>
		/// Device found flag.
		/// Gets a value indicating whether device with expected hardware version was found.
		/// </summary>
		/// <value><c>true</c> if device with expected hardware version is found; otherwise, <c>false</c>.</value>
		public bool Found
		{
			get { return _found; }
		}

		/// <summary>
		/// Gets the name of serial port where device was found.
		/// </summary>
		/// <value>The name of the port.</value>
		public string PortName
		{
			get { return _portName; }
		}
	}
}
