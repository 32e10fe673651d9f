#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

#endregion

namespace Jalterex
{
    /// <summary>
    /// Generic converter allows to convert type to another
    /// </summary>
    public static class GenericConverter
    {
        /// <summary>
        /// Converts a type to other type
        /// </summary>
        /// <typeparam name="TInput">Input type</typeparam>
        /// <typeparam name="TOutput">Output type</typeparam>
        /// <param name="input">Input object</param>
        /// <returns>Converted value</returns>
        public static TOutput Convert<TInput, TOutput>(TInput input) where TInput :class where TOutput: class
        {
            TOutput result = null;
            // A null input returns null and does not throw.
            if (input != null)
            {
                // Uses the as operator, so only reference and boxing conversions work;
                // user-defined conversions are not applied.
                result = input as TOutput;
                if (result == null)
                {
                    throw new InvalidCastException(
                        string.Format(CultureInfo.CurrentCulture, "From type {0} to {1}", input.GetType().BaseType, typeof(TOutput)));
                }
            }
            
            return result;
        }

        public static List<TOutput> ConvertCollection<TInput, TOutput>(ICollection<TInput> inCol) where TInput :class where TOutput:class
        {
            if (inCol == null)
                throw new ArgumentNullException("inCol");

            // Any element that cannot be converted throws and stops the whole conversion; null
            // elements are added as null.
            List<TOutput> outputList = new List<TOutput>(inCol.Count);
            TOutput outObject = null;
            foreach (TInput inObject in inCol)
            {
                outObject = Convert<TInput, TOutput>(inObject);
                outputList.Add(outObject);
            }

            return outputList;
        }

        /// <summary>
        /// Converts number to enumeration
        /// </summary>
        /// <typeparam name="TEnum">Enumeration type</typeparam>
        /// <param name="value">Number value</param>
        /// <returns>Enumeration</returns>
        public static TEnum ToEnum<TEnum>(object value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            // Enum.ToObject takes integral values that are not defined in the enum without
            // throwing.
            object enumValue = Enum.ToObject(typeof(TEnum), value);
            return (TEnum)enumValue;
        }

        /// <summary>
        /// Converts input enumeration value to output value
        /// </summary>
        /// <typeparam name="TEnumOutput">Output enumeration</typeparam>
        /// <typeparam name="TEnumInput">Input enumeration</typeparam>
        /// <param name="value">Input enumeration</param>
        /// <returns>Output enumeration</returns>
        public static TEnumOutput EnumToEnum<TEnumOutput, TEnumInput>(TEnumInput value)
        {
            Type inputType = typeof(TEnumInput);
            Type outputType = typeof(TEnumOutput);

            if (!inputType.IsEnum)
            {
                throw new ArgumentException("value is not enumeration type");
            }
            if (!outputType.IsEnum)
            {
                throw new ArgumentException("Result is not enumeration type");
            }

            // The mapping is by numeric value, not by name, so the output member is whichever one
            // has the same number.
            return (TEnumOutput)Enum.ToObject(outputType, value);
        }
    }
}
