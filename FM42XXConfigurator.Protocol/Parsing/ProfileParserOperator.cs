using System.Globalization;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing {
    /// <summary>
    /// Reads the send parameters in the order ProfileSetOperator writes them: send period, 50
    /// operator codes, send week days, 18 send day-time bytes, one unused send byte, SMS week
    /// days, 18 SMS day-time bytes, one unused SMS byte, time step.
    /// </summary>
    class ProfileParserOperator:IProfileParser {
        #region IProfileParser Members
        private const int Codes = 50;
        private const int DayTimes = 18;

        private static readonly Regex operatorRegex = new Regex(
                                                               @"P:SOperator:(?<data>(\d*,){91}\d*)\s*" + Constants.ResponsePacketEndToken
                                                                  , RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input,FM42XXConfigurator.Common.Profile profile,out bool suppliedInputParsed) {
            Match m = operatorRegex.Match(input);
            suppliedInputParsed = m.Success;

            if (!suppliedInputParsed) {
                input = this.DefaultValue;
                m = operatorRegex.Match(input);
            }

            if (m.Success) {
                string[] d = m.Groups["data"].Value.Split(',');
                int next = 0;

                Profile.OperatorRow o = profile.Operator.NewOperatorRow();
                o.OperatorId = profile.Operator.Count + 1;
                o.ProfileId = profile.CurrentProfileId;
                o.SendPeriod = ParseUInt(d[next++]);
                o.TimeStep = ParseUInt(d[d.Length - 1]);
                profile.Operator.AddOperatorRow(o);

                for (int i = 0; i < Codes; i++) {
                    Profile.OperatorCodeRow r = profile.OperatorCode.NewOperatorCodeRow();
                    r.OperatorCodeId = i + 1;
                    r.OperatorId = o.OperatorId;
                    r.Code = ParseUInt(d[next++]);
                    profile.OperatorCode.AddOperatorCodeRow(r);
                }

                Profile.SendWeekDayRow sw = profile.SendWeekDay.NewSendWeekDayRow();
                sw.OperatorId = o.OperatorId;
                sw.SendWDay = (byte)ParseUInt(d[next++]);
                profile.SendWeekDay.AddSendWeekDayRow(sw);

                for (int i = 0; i < DayTimes; i++) {
                    Profile.SendDayTimeRow r = profile.SendDayTime.NewSendDayTimeRow();
                    r.SendDayTimeId = i;
                    r.OperatorId = o.OperatorId;
                    r.SendDTime = (byte)ParseUInt(d[next++]);
                    profile.SendDayTime.AddSendDayTimeRow(r);
                }

                Profile.SendDayTimeUnusedRow su = profile.SendDayTimeUnused.NewSendDayTimeUnusedRow();
                su.SendDayTimeUnusedId = 0;
                su.OperatorId = o.OperatorId;
                su.SendDTimeUnused = (byte)ParseUInt(d[next++]);
                profile.SendDayTimeUnused.AddSendDayTimeUnusedRow(su);

                Profile.SmsWeekDayRow mw = profile.SmsWeekDay.NewSmsWeekDayRow();
                mw.OperatorId = o.OperatorId;
                mw.SmsWDay = (byte)ParseUInt(d[next++]);
                profile.SmsWeekDay.AddSmsWeekDayRow(mw);

                for (int i = 0; i < DayTimes; i++) {
                    Profile.SmsDayTimeRow r = profile.SmsDayTime.NewSmsDayTimeRow();
                    r.SmsDayTimeId = i;
                    r.OperatorId = o.OperatorId;
                    r.SmsDTime = (byte)ParseUInt(d[next++]);
                    profile.SmsDayTime.AddSmsDayTimeRow(r);
                }

                Profile.SmsDayTimeUnusedRow mu = profile.SmsDayTimeUnused.NewSmsDayTimeUnusedRow();
                mu.SmsDayTimeUnusedId = 0;
                mu.OperatorId = o.OperatorId;
                mu.SmsDTimeUnused = (byte)ParseUInt(d[next++]);
                profile.SmsDayTimeUnused.AddSmsDayTimeUnusedRow(mu);

                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// An empty or out of range field reads as 0.
        /// </summary>
        private static uint ParseUInt(string value) {
            uint result;
            uint.TryParse(value, NumberStyles.Integer, Globalization.FormatProvider, out result);
            return result;
        }

        public string DefaultValue {
            get {
                // Zero everywhere: no period, no codes, no week days or times, no time step.
                string zeros = string.Empty;
                for (int i = 0; i < 1 + Codes + 2 * (2 + DayTimes); i++) {
                    zeros += "0,";
                }
                return string.Format("P:SOperator:{0}0{1}", zeros, Constants.ResponsePacketEndToken);
            }
        }

        public short ID {
            get { return 11; }
        }
        #endregion
    }
}
