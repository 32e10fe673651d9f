/*
 * Wraps a raw byte array of activity change information; the constructor and setter store the
 * caller's array reference, so later edits to that array show through.
 */
namespace Jalterex.TachoData.VuBlocks
{
    public class ActivityChange
    {
        private byte[] activityChangeInfo;

        public byte[] ActivityChangeInfo
        {
            get { return activityChangeInfo; }
            set { activityChangeInfo = value; }
        }

        /**
         * Konstruktorius iš baitų gauti activity change informacijai
         */
        public ActivityChange(byte[] activityChangeInfo)
        {
            this.activityChangeInfo = activityChangeInfo;
        }
    }
}
