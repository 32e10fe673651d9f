using System;
using System.Collections.Generic;
using System.Text;

namespace FM42XXConfigurator.Protocol
{
    /// <summary>
    /// Contains event data associated with event <see cref="GpsSerialPort.DataValidated"/>: each
    /// received profile line that could not be parsed, with the default line that replaced it.
    /// </summary>
    public class DataValidatedEventArgs : EventArgs
    {
        private Dictionary<string, string> _data;

        public DataValidatedEventArgs(Dictionary<string, string> data)
        {
            _data = data;
        }

        /// <summary>
        /// One line per replaced packet: the received text, then the default that replaced it.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in _data)
            {
                sb.AppendFormat("{0} -> {1}{2}", pair.Key.Trim(), pair.Value.Trim(), Environment.NewLine);
            }
            return sb.ToString();
        }
    }
}
