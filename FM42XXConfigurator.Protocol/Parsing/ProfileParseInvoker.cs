/*
 * Routes each received profile packet to the parser registered for its ID and combines the
 * outcomes. The constructor registers the parsers once, by reflection. Fill needs a parser for
 * every key in responses and returns true only if every parser succeeded. Its out values report
 * whether all raw inputs parsed and which raw texts were replaced by defaults.
 */
using FM42XXConfigurator.Protocol.Parsing;
using System;
using System.Collections.Generic;
using System.Reflection;
using Jalterex.Logging;

namespace FM42XXConfigurator.Protocol.Parsing
{
	internal class ProfileParseInvoker
	{
		Dictionary<short, IProfileParser> parsers = new Dictionary<short,IProfileParser>();
        ILog _log = LogManager.GetLogger("GpsSerialPort");

		public ProfileParseInvoker()
		{
			try
			{
				Assembly currentAssembly = Assembly.GetExecutingAssembly();
				foreach (Type currentType in currentAssembly.GetTypes())
				{
					if (currentType.FullName.StartsWith("FM42XXConfigurator.Protocol.Parsing.ProfileParser"))
					{
						ConstructorInfo ci = currentType.GetConstructor(new Type[] { });
						IProfileParser parser = (IProfileParser)ci.Invoke(new object[] { });
						// IDs must be unique: Add throws on a repeat, the catch logs it, and any
						// parsers not yet reached stay unregistered.
						parsers.Add(parser.ID, parser);
					}
				}
			}
			catch (Exception ex)
			{
				if (_log.IsErrorEnabled)
				{
					_log.Error("ProfileParseInvoker().", ex);
				}
			}
		}

		public bool Fill(Dictionary<short, IResponsePacket> responses, Common.Profile profile, out bool suppliedInputParsed, out Dictionary<string, string> validatedResponses)
		{
			suppliedInputParsed = true;
			bool result = true;
			validatedResponses = new Dictionary<string,string>();
			bool suppliedResponseParsed;
			bool res;
			foreach (short id in responses.Keys)
			{
				// An ID with no registered parser throws KeyNotFoundException out of Fill.
				res = parsers[id].Fill(responses[id].Response, profile, out suppliedResponseParsed);
				suppliedInputParsed &= suppliedResponseParsed;
				result &= res;
				if (!suppliedResponseParsed)
				{
                    // Maps the raw device text to the default that replaced it. Two identical
                    // failed responses share one entry.
                    validatedResponses[responses[id].Response] = parsers[id].DefaultValue;
				}

				_log.DebugFormat("{1} - PARSING PACKET: {0}", responses[id].Response, res ? "OK" : "FAILED");
				_log.DebugFormat("suppliedResponseParsed {0}, parsers[id].DefaultValue={1}", suppliedResponseParsed ? "OK" : "FAILED", parsers[id].DefaultValue);
			}

			return result;
		}
	}
}
