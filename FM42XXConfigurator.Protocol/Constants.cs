/*
 * Shared protocol constants: packet end tokens (requests end with LF, responses with CR), a CRLF
 * string, regexes spotting profile start and end lines, and the invariant culture for formatting.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol
{
    class Constants
    {
        public static readonly string RequestPacketEndToken = '\n'.ToString();
        public static readonly string ResponsePacketEndToken = '\r'.ToString();

        public static readonly string CRLF = Encoding.ASCII.GetString(new byte[] {0x0D, 0x0A});
    }

    internal class ProfileConstants
    {
        /// <summary>
        /// Matches "P:Start_Profile:" followed by exactly one digit, optional whitespace and the CR
        /// response terminator.
        /// </summary>
        public static readonly Regex ProfileStartPacketRegex = new Regex(@"P:Start_Profile:\d\s*" + Constants.ResponsePacketEndToken, RegexOptions.CultureInvariant | RegexOptions.Compiled);
        public static readonly Regex ProfileEndPacketRegex = new Regex(@"P:Version:.*\s*" + Constants.ResponsePacketEndToken, RegexOptions.CultureInvariant | RegexOptions.Compiled);
    }

    internal class Globalization
    {
        public static readonly IFormatProvider FormatProvider = System.Globalization.CultureInfo.InvariantCulture;
    }
}
