/*
 * Builds the accelerometer profile request, passing the prefix "P:SAxl:" and the name
 * "Accelerometer" to SetProfileRequestBase.
 */
namespace FM42XXConfigurator.Protocol.Requesting
{
    internal class ProfileSetAxl : SetProfileRequestBase, IRequestPacket
    {
        #region Constructors

        public ProfileSetAxl(Common.Profile profile)
            : base(profile, "P:SAxl:", new string[] { "Accelerometer" })
        {
        }

        #endregion
    }
}
