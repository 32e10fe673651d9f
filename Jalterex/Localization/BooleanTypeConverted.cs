/*
 * Converts booleans to and from localized display text read from the Jalterex.Properties.Resources
 * resources in this class's own assembly, and offers true and false as the fixed set of standard
 * values. ConvertTo looks up Boolean_True or Boolean_False and falls back to the invariant True or
 * False text when the resource is missing. ConvertFrom accepts only text that exactly matches one
 * of those two resource strings.
 */
using System;
using System.Text;
using System.Resources;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Jalterex.Localization
{
    public class BooleanTypeConverted : TypeConverter
    {
        /// <summary>
        /// Created once per converter instance in the constructor and shared by both conversion
        /// directions.
        /// </summary>
        private ResourceManager resourceManager;
        private String resourceBaseName = "Jalterex.Properties.Resources";

        public BooleanTypeConverted()
        {
            Assembly assembly = Assembly.GetAssembly(typeof(BooleanTypeConverted));

            resourceManager = new ResourceManager(resourceBaseName, assembly);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// The incoming string must equal one of the two resource texts exactly, using an ordinal
        /// comparison with no case folding or trimming. Any other string throws. The resources are
        /// read with the current UI culture, not the culture argument.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value.GetType() == typeof(string))
            {
                String trueText = resourceManager.GetString("Boolean_True");
                String falseText = resourceManager.GetString("Boolean_False");

                if (((String)value).Equals(trueText))
                {
                    return true;
                }

                if (((String)value).Equals(falseText))
                {
                    return false;
                }

                throw new System.Exception("True/False values converting error.");
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // Boolean formats as True or False under the invariant culture, so the key is
                // always Boolean_True or Boolean_False. A value that is not a Boolean fails at the
                // cast.
                String key = String.Format(CultureInfo.InvariantCulture, "Boolean_{0}", (Boolean)value);
                String ret = resourceManager.GetString(key);

                // When no resource text exists for the key, the plain invariant True or False is
                // returned instead.
                if (ret == null)
                    return String.Format(CultureInfo.InvariantCulture, "{0}", (Boolean)value);

                return ret;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Returning true tells callers they can fetch the fixed choices from GetStandardValues.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The standard values are the booleans themselves; their display text is produced by
            // ConvertTo.
            bool[] objects = new bool[2] { true, false };

            StandardValuesCollection collection = new StandardValuesCollection(objects);

            return collection;
        }
    }
}
