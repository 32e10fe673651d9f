/*
 * Set-profile request whose only specifics are the "P:SGprs:" prefix and the single name "Gprs"
 * passed to the base.
 */
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting
{
    internal class ProfileSetGprs : SetProfileRequestBase
    {
        public ProfileSetGprs(Profile profile) : base(profile, "P:SGprs:", new [] {"Gprs"}) { }
    }
}
