/*
 * Bit flags selecting periodic info parts; All combines both, value 3.
 */
using System;

namespace FM42XXConfigurator.Protocol
{
    [Flags]
    public enum PeriodicInfoData
    {
        ActualProfile = 0x1,
        CodeVersion = 0x2,

        All = ActualProfile | CodeVersion
    }
}
