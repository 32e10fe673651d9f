using FM42XXConfigurator.Common;

namespace FM42XXConfigurator.Protocol.Parsing
{
    /// <summary>
    /// Abstraction for parsing the several facets of a profile out of a complex response packet.
    /// </summary>
    internal interface IProfileParser
    {
        /// <summary>
        /// Extracts specific Profile data from an input and fills the profile with this data.
        /// </summary>
        /// <param name="input">Where should the specific data go parsed out of.</param>
        /// <param name="profile">Where should the parsed data be stored to.</param>
        /// <param name="suppliedInputParsed">Has the supplied input been parsed for this data?</param>
        /// <returns>Sucess paramater.</returns>
        bool Fill(string input, Profile profile, out bool suppliedInputParsed);

        /// <summary>
        /// The default (initial) value the parser has to provide as it's own experties
        /// </summary>
        string DefaultValue { get; }

        /// <summary>
        /// The ID this parser has to fetch out of the supplied stream / buffer.
        /// </summary>
        short ID { get; }
    }
}
