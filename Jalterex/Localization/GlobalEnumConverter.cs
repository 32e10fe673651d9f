/*
 * Converts enum values to display text stored in resources, and converts that text back again.
 * ConvertTo builds a key from the enum type name and member name, picks a resource set based on
 * the assembly that declares the enum, and caches each result per value. GetLookupTable inverts
 * those texts for each culture so that ConvertFrom can map text back to a value. Both caches only
 * grow while the converter lives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Reflection;

namespace Jalterex.Localization
{
    public class GlobalEnumConverter : EnumConverter
    {
        /// <summary>
        /// One text-to-value table per culture, each built on first use by GetLookupTable.
        /// </summary>
        private Dictionary<CultureInfo, Dictionary<String, Object>> _lookupTables;
        private Dictionary<Object, String> resultCache;

        /// <summary>
        /// ConvertTo adds a prefix to this name to form the full resource base name.
        /// </summary>
        private String resourceBaseName = "Properties.Resources";

        public GlobalEnumConverter(Type type)
            : base(type)
        {
            _lookupTables = new Dictionary<CultureInfo, Dictionary<String, Object>>();
            resultCache = new Dictionary<Object, String>();
        }

        /// <summary>
        /// On first use for a culture, this builds the table by converting every standard enum
        /// value to text, then reuses it afterward. A null culture means the current culture. If
        /// two values produce the same text, Add throws.
        /// </summary>
        private Dictionary<String, Object> GetLookupTable(CultureInfo culture)
        {
            Dictionary<String, Object> table = null;
            if (culture == null) culture = CultureInfo.CurrentCulture;
            if (!_lookupTables.TryGetValue(culture, out table))
            {
                table = new Dictionary<String, Object>();
                foreach (Object obj in GetStandardValues())
                {
                    // ConvertToString goes through this class's ConvertTo, so the table holds the
                    // same resource texts, or member names where no text exists.
                    String convertedObj = ConvertToString(null, culture, obj);
                    if (convertedObj != null)
                    {
                        table.Add(convertedObj, obj);
                    }
                }
                _lookupTables.Add(culture, table);
            }
            return table;
        }

        public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            if (value is String)
            {
                Dictionary<String, Object> lookupTable = GetLookupTable(culture);
                Object data = null;
                // Text that is not in the table falls back to EnumConverter's own parsing.
                if (!lookupTable.TryGetValue(value as String, out data))
                {
                    return base.ConvertFrom(context, culture, value);
                }
                return data;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override Object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, Object value, System.Type destinationType) 
        {
            if (value != null && destinationType == typeof(String))
            {
                // The cache is keyed only by value, not by culture, so the first text produced for
                // a value is returned for every culture after that.
                if (resultCache.ContainsKey(value)) return resultCache[value];

                Type enumType = value.GetType();
                // Example: member Red of an enum named Color gives the key Color_Red.
                String key = String.Format("{0}_{1}", enumType.Name, value.ToString());

                ResourceManager resourceMan = null;

                Assembly assembly = Assembly.GetAssembly(enumType);
                String assemblyName = assembly.GetName().Name;

                switch (assemblyName)
                {
                    // Windows Forms enums take their text from the TCoreLib resources, under the
                    // Jalterex prefix.
                    case "System.Windows.Forms":
                        assembly = Assembly.Load("TCoreLib");
                        resourceMan = new ResourceManager("Jalterex." + resourceBaseName, assembly);
                        break;
                    // TCoreLib's own enums use the same Jalterex-prefixed base name inside
                    // TCoreLib.
                    case "TCoreLib":
                        resourceMan = new ResourceManager("Jalterex." + resourceBaseName, assembly);
                        break;
                    default:
                        // Any other assembly is looked up under its own assembly name followed by
                        // Properties.Resources.
                        resourceMan = new ResourceManager(assemblyName + "." + resourceBaseName, assembly);
                        break;
                }

                String val = resourceMan.GetString(key);
                // A missing resource falls back to the member name, and that fallback is cached as
                // well.
                if (val == null) val = value.ToString();

                resultCache.Add(value, val);
                return val;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
