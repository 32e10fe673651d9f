/*
 * Builds the SMovement profile request, passing the prefix "P:SMovement:" and the name "SMovement"
 * to SetProfileRequestBase.
 */
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Requesting
{
    internal class ProfileSetSMovement : SetProfileRequestBase, IRequestPacket
    {
        #region Constructors

        public ProfileSetSMovement(Common.Profile profile)
            : base(profile, "P:SMovement:", new string[] { "SMovement" })
        {
        }

        #endregion
    }
}
