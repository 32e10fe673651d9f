/*
 * Outcome of receiving a profile: success, failure, or no reply.
 */
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol
{
    public enum ProfileReceivedResult
    {
        Ok = 0,
        Failed = 1,
        NoReply = 2
    }
}
