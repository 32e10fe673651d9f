/*
 * Builds the SMS profile request, passing the prefix "P:SSms:" and the name "Sms" to
 * SetProfileRequestBase.
 */
namespace FM42XXConfigurator.Protocol.Requesting
{
    internal class ProfileSetSms : SetProfileRequestBase, IRequestPacket
    {
        #region Constructors

        public ProfileSetSms(Common.Profile profile)
            : base(profile, "P:SSms:", new string[] { "Sms" })
        {
        }

        #endregion
    }
}
