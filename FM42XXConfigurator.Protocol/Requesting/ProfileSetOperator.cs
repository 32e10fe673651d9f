/*
 * Builds the operator profile request with an empty prefix and seven names. It then rebuilds
 * _request so that the base output, without its last character, sits between the current profile's
 * SendPeriod and TimeStep, followed by the request end token.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Jalterex.Logging;

namespace FM42XXConfigurator.Protocol.Requesting
{
    internal class ProfileSetOperator : SetProfileRequestBase, IRequestPacket
    {
        #region Constructors

        public ProfileSetOperator(Common.Profile profile)
            : base(profile, string.Empty, new string[] { "OperatorCode", "SendWeekDay", "SendDayTime", "SendDayTimeUnused", "SmsWeekDay", "SmsDayTime", "SmsDayTimeUnused"})
        {
            // Both Select calls need an Operator row for the current profile; if there is none,
            // indexing [0] throws.
            _request = string.Format("P:SOperator:{0},{1},{2}{3}", profile.Operator.Select("ProfileId=" + profile.CurrentProfileId)[0]["SendPeriod"],
                _request.Remove(_request.Length - 1, 1),
                profile.Operator.Select("ProfileId=" + profile.CurrentProfileId)[0]["TimeStep"],
                Constants.RequestPacketEndToken);

            Jalterex.Logging.LogManager.GetLogger().Debug(string.Format("ProfileSetOperator.Request={0}, Request.Length={1}", this._request, this._request.Length));
        }

        #endregion
    }
}
