/*
 * Builds a profile set request once, in the constructor. It writes the prefix, then the value of
 * every non-primary-key column of every row in each named table, in the order given. Each value is
 * followed by a comma, and the last comma is swapped for the request end token. Request then
 * returns the stored string.
 */
using FM42XXConfigurator.Common;
using System;
using System.Data;
using System.Text;

namespace FM42XXConfigurator.Protocol.Requesting {

    class SetProfileRequestBase:IRequestPacket {
        protected string _request;

        public SetProfileRequestBase(Profile profile,string prefix, params string[] tableNames) {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefix);

            DataTable t;

            foreach(var tableName in tableNames) {
                t = profile.Tables[tableName];
                foreach(DataRow r in t.Rows) {
                    foreach(DataColumn c in t.Columns) {
                        // Primary key columns are left out, so only data columns go to the device.
                        if(Array.IndexOf(t.PrimaryKey,c) == -1) {
                            // A bool is written as 1 or 0.
                            if(c.DataType.Equals(typeof(bool))) {
                                sb.AppendFormat(Globalization.FormatProvider,
                                "{0},",
                                Convert.ToInt16(r[c]));
                            } else if(c.DataType.Equals(typeof(double))) {
                                double d = double.NaN;
                                // The value goes through ToString and is parsed back with the
                                // current culture. It is then written with invariant formatting,
                                // so 12,5 in a comma-decimal culture is sent as 12.5. If parsing
                                // fails, TryParse sets d to 0.
                                double.TryParse(r[c].ToString(),System.Globalization.NumberStyles.Float,System.Globalization.CultureInfo.CurrentCulture,out d);
                                sb.AppendFormat(Globalization.FormatProvider,
                                "{0},",
                                d.ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                            } else {
                                sb.AppendFormat(Globalization.FormatProvider,
                                    "{0},",
                                    r[c]);
                            }
                        }
                    }
                }
            }

            // This drops the comma after the last value. If no value was written, it drops the
            // prefix's last character instead.
            sb.Remove(sb.Length - 1,1);
            sb.Append(Constants.RequestPacketEndToken);
            this._request = sb.ToString();
        }
        #region IRequestPacket Members

        public string Request {
            get { return _request; }
        }
        #endregion

    }
}
