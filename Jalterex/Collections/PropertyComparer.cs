using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;

namespace Jalterex.Collections
{
    /// <summary>
    /// This class is the general comparer, which can be used to compare two object 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PropertyComparer<T> : IComparer<T>
    {
        /// <summary>
        /// The descriptor supplies only the property name; values are read again through reflection
        /// on each item's runtime type.
        /// </summary>
        private PropertyDescriptor _property;
        private ListSortDirection _direction;

        /// <summary>
        /// PropertyComparer constructor
        /// </summary>
        /// <param name="property">Property to compare</param>
        /// <param name="direction">Direction of comparison</param>
        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            _property = property;
            _direction = direction;
        }

        #region IComparer<T> Members

        /// <summary>
        /// Execute comparison
        /// </summary>
        /// <param name="xWord">x object</param>
        /// <param name="yWord">y object</param>
        /// <returns>object</returns>
        public int Compare(T xWord, T yWord)
        {
            // Both items must be non-null and expose a public property with this name, or the
            // lookup throws.
            Object xValue = GetPropertyValue(xWord, this._property.Name);
            Object yValue = GetPropertyValue(yWord, this._property.Name);

            // Any direction other than Ascending sorts descending.
            if (this._direction == ListSortDirection.Ascending)
            {
                return CompareAscending(xValue, yValue);
            }
            else
            {
                return CompareDescending(xValue, yValue);
            }
        }

        /// <summary>
        /// These two members are not part of IComparer&lt;T&gt;; a null first argument throws.
        /// </summary>
        public bool Equals(T xWord, T yWord)
        {
            return xWord.Equals(yWord);
        }

        public int GetHashCode(T obj)
        {
            return obj.GetHashCode();
        }

        #endregion

        /// <summary>
        /// Compare two objects (Ascending)
        /// </summary>
        /// <param name="xValue">object x</param>
        /// <param name="yValue">object y</param>
        /// <returns></returns>
        private int CompareAscending(object xValue, object yValue)
        {
            int result;

            if (xValue == null) // A null value sorts before any other
            {
                return yValue == null ? 0 : -1;
            }
            // Only the x value's comparability is checked; the y value is passed as it is, so
            // mixed types may throw inside CompareTo.
            if (xValue is IComparable) // If values can be compared, compare them
            {
                result = ((IComparable)xValue).CompareTo(yValue);
            }
            else if (xValue.Equals(yValue)) // If the objects are equal
            {
                result = 0;
            }
            else // Last object resource
            {
                // Fallback ordering is the culture-sensitive comparison of the ToString texts.
                result = xValue.ToString().CompareTo(Convert.ToString(yValue));
            }

            return result;
        }

        /// <summary>
        /// Compare tho objects (Desc.)
        /// </summary>
        /// <param name="xValue">object x</param>
        /// <param name="yValue">bject y</param>
        /// <returns></returns>
        private int CompareDescending(object xValue, object yValue)
        {
            // Negating the result flips the order; CompareTo results are usually small, so
            // int.MinValue is not a concern in practice.
            return CompareAscending(xValue, yValue) * -1;
        }

        /// <summary>
        /// Get property value
        /// </summary>
        /// <param name="value"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        private object GetPropertyValue(T value, string property)
        {
            // GetProperty returns null when the name is not found, and then GetValue throws a
            // NullReferenceException.
            PropertyInfo propertyInfo = value.GetType().GetProperty(property);
            return propertyInfo.GetValue(value, null);
        }
    }
}
