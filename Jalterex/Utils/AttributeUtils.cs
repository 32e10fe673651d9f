using System;
using System.Collections.Generic;

namespace Jalterex.Utils
{
    /// <summary>
    /// Helper class to aid custom attribute retrieval
    /// </summary>
    public sealed class AttributeUtils
    {
        #region Public Methods
        /// <summary>
        /// Returns all custom attributes, including inherited ones
        /// </summary>
        /// <typeparam name="TAttributeType">Custom attribute type</typeparam>
        /// <param name="type">Type which custom attributes to retrieve</param>
        /// <param name="inherit">Tell if inherited custom attributes should be retrieved</param>
        public static Object[] GetCustomAttributes<TAttributeType>(Type type, bool inherit)
        {
            List<Object> attributes = new List<object>();
            

            foreach (KeyValuePair<Type, IEnumerable<Object>> kvp in GetCustomAttributeTypes<TAttributeType>(type, inherit))
            {
                attributes.AddRange(kvp.Value);
            }
            return attributes.ToArray();
        }

        /// <summary>
        /// Returns a collection of attribute types and their objects that map to given attribute type
        /// </summary>
        public static IDictionary<Type, IEnumerable<Object>> GetCustomAttributeTypes<TAttributeType>(Type type, bool inherit)
        {
            Type attributeType = typeof(TAttributeType);

            Dictionary<Type, IEnumerable<Object>> retVal = new Dictionary<Type, IEnumerable<Object>>();

            // Without inherit, only the type's own attributes are returned under a single key,
            // even when there are none.
            if (!inherit)
            {
                retVal[type] = type.GetCustomAttributes(attributeType, false);
                return retVal;
            }

            Type currentType = type;

            //retrieve base class type custom attributes
            List<Object> attributes;
            do
            {
                attributes = new List<object>();
                // Each level gives only its own attributes; the walk up the base types collects the
                // inherited ones, so none appears twice.
                foreach (Object attribute in currentType.GetCustomAttributes(attributeType, false))
                {
                    attributes.Add(attribute);
                }

                if (attributes.Count > 0)
                {
                    // Types without matching attributes get no entry, so the dictionary only holds
                    // types that contributed attributes.
                    retVal[currentType] = attributes;
                }

                currentType = currentType.BaseType;

            } while (currentType != null);

            //retrieve interface type custom attributes
            foreach (Type interfaceType in type.GetInterfaces())
            {
                attributes = new List<object>();
                foreach (Object attribute in interfaceType.GetCustomAttributes(attributeType, true))
                {
                    attributes.Add(attribute);
                }

                if (attributes.Count > 0)
                {
                    retVal[interfaceType] = attributes;
                }
            }
            return retVal;
        }
        #endregion

        #region Constructors
        #region Private Methods
        /// <summary>
        /// Private constructor so the class, which has only static members, is never instantiated.
        /// </summary>
        private AttributeUtils() { }
        #endregion
        #endregion
    }
}
