/*
 * Shared invariant-culture format provider, so request text never depends on locale.
 */
using System;
using System.Globalization;
namespace FirmwareUpdated.Protocol.Parsing
{
    internal class Globalization
    {
        public static readonly IFormatProvider FormatProvider = CultureInfo.InvariantCulture;
    }
}
