/*
 * Builds the IO profile request, passing the prefix "P:IO:" and the name "IO" to
 * SetProfileRequestBase.
 */
namespace FM42XXConfigurator.Protocol.Requesting
{
    internal class ProfileSetIO : SetProfileRequestBase, IRequestPacket
    {
        #region Constructors

        public ProfileSetIO(Common.Profile profile)
            : base(profile, "P:IO:", new string[] { "IO" })
        {
        }

        #endregion
    }
}
