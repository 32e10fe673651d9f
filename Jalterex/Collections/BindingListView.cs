/*
 * Keeps a bindable list whose visible Items can be narrowed by a text filter and sorted by one
 * property, while m_Original holds the unfiltered sequence. The insert, remove and replace
 * overrides keep both lists in step. Setting Filter rebuilds Items through FindFilter, and
 * clearing it rebuilds Items from m_Original. Each rebuild or sort raises one Reset notification
 * rather than per-item events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Jalterex.Collections
{
    /// <summary>
    /// m_Original keeps every item added and not removed, so removing a filter restores the full
    /// list.
    /// </summary>
    public class BindingListView<T> : BindingList<T>, IBindingListView
    {
        private List<T> m_Original = new List<T>();

        /// <summary>
        /// The item goes in at the same index in m_Original as in Items, except while FillList has
        /// the filtering flag set.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (!filtering)
            {
                m_Original.Insert(index, item);
            }
        }
        /// <summary>
        /// m_Original.Remove drops the first element equal to the outgoing item, which with
        /// duplicates may sit at another position. It runs before base.RemoveItem because
        /// Items[index] no longer holds that item afterwards.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            m_Original.Remove(Items[index]);
            base.RemoveItem(index);
        }
        /// <summary>
        /// The old item is read before base.SetItem overwrites it, and then its first equal entry
        /// in m_Original is replaced. When it is absent (i is -1), m_Original stays unchanged.
        /// </summary>
        protected override void SetItem(int index, T item)
        {
            T old = Items[index];
            base.SetItem(index, item);
            int i = m_Original.IndexOf(old);
            if (i >= 0)
                m_Original[i] = item;
        }

        #region IBindingList methods

        bool m_IsSorted;
        ListSortDirection m_SortDirection;
        PropertyDescriptor m_SortProperty;

        protected override bool SupportsSortingCore
        {
            get
            {
                return true;
            }
        }

        protected override bool IsSortedCore
        {
            get
            {
                return m_IsSorted;
            }
        }

        protected override void RemoveSortCore()
        {                  
            m_IsSorted = false;           
        }

        /// <summary>
        /// Sorting needs the wrapped list to be a List&lt;T&gt;; otherwise nothing is reordered and
        /// IsSortedCore reports false. m_Original keeps insertion order, so RemoveFilter does not
        /// restore the sorted order. Reset is raised in both branches.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> items = Items as List<T>;
            if (items != null)
            {
                m_SortDirection = direction;
                m_SortProperty = prop;
                PropertyComparer<T> pc = new PropertyComparer<T>(prop, direction);
                items.Sort(pc);
                m_IsSorted = true;
            }
            else
            {
                m_IsSorted = false;
            }

            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        #endregion

        #region Property Descriptor Sorting Support

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return m_SortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return m_SortDirection; }
        }

        #endregion

        #region Property Descriptor Searching Support

        protected override bool SupportsSearchingCore
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Returns the position of the first item whose property value matches key, or -1 for a
        /// null property or no match. The match invokes the Equals method of the property's type on
        /// key, through reflection, with the item's value as argument.
        /// </summary>
        protected override int FindCore(PropertyDescriptor property, object key)
        {
            if (property == null)
                return -1;

            List<T> items = Items as List<T>;

            foreach (T item in items)
            {
                object val = property.GetValue(item);

                if ((bool)property.PropertyType.InvokeMember("Equals", BindingFlags.InvokeMethod, null, key, new object[] { val }, CultureInfo.InvariantCulture))
                {
                    return base.IndexOf(item);
                }
            }

            return -1;
        }

        #endregion

        #region IBindingListView Members
        void IBindingListView.ApplySort(ListSortDescriptionCollection sorts)
        {           
        }

        private string m_Filter;

        /// <summary>
        /// The text must be in the "Property operator value" form that FindFilter reads, because it
        /// is applied immediately; null or empty removes the filter.
        /// </summary>
        string IBindingListView.Filter
        {
            get
            {
                return m_Filter;
            }
            set
            {
                m_Filter = value;
                if (string.IsNullOrEmpty(value))
                {
                    ((IBindingListView)this).RemoveFilter();
                }                
                else
                {
                    DoFilter();
                }
            }
        }

        void IBindingListView.RemoveFilter()
        {
            FillList(m_Original);
        }

        ListSortDescriptionCollection IBindingListView.SortDescriptions
        {
            get { return null; }
        }

        bool IBindingListView.SupportsAdvancedSorting
        {
            get { return false; }
        }

        bool IBindingListView.SupportsFiltering
        {
            get { return true; }
        }
        #endregion


        bool filtering = false;

        /// <summary>
        /// Items is cleared and refilled directly on the inner list, so no overrides or per-item
        /// events run; one Reset follows.
        /// </summary>
        private void FillList(List<T> lst)
        {
            filtering = true;
            for (int i = Items.Count - 1; i >= 0; i += -1)
            {
                Items.RemoveAt(i);
            }
            foreach (T item in lst)
            {
                Items.Add(item);
            }
            filtering = false;

            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// FindAll runs over the items currently shown, so a filter set while another is active
        /// narrows the already filtered list, not m_Original.
        /// </summary>
        private void DoFilter()
        {
            FillList(((List<T>)Items).FindAll(FindFilter));
        }

        /// <summary>
        /// The filter text is split on single spaces: "Age &gt;= 30" gives {"Age", "&gt;=", "30"}.
        /// Only three tokens are read, so a value containing a space is cut at it. The split
        /// repeats for every item.
        /// </summary>
        private bool FindFilter(T value)
        {
            string[] args = ((IBindingListView)this).Filter.Split(' ');

            PropertyInfo prop = value.GetType().GetProperty(args[0]);
            string val = Convert.ToString(prop.GetValue(value, null));

            // Values of these eleven numeric types are compared as doubles; every other type,
            // nullable numbers included, is compared through its string form.
            if (prop.PropertyType == typeof(Int32) || prop.PropertyType == typeof(Int16) || prop.PropertyType == typeof(Double) || prop.PropertyType == typeof(Single) || prop.PropertyType == typeof(Byte)
                || prop.PropertyType == typeof(Int64) || prop.PropertyType == typeof(Decimal) || prop.PropertyType == typeof(UInt16) || prop.PropertyType == typeof(UInt32) || prop.PropertyType == typeof(UInt64) || prop.PropertyType == typeof(SByte))
            {
                return NumCompare(args[1], Convert.ToDouble(val, CultureInfo.InvariantCulture), Convert.ToDouble(args[2], CultureInfo.InvariantCulture));
            }
            else
            {
                return StringCompare(args[1], val, args[2]);
            }
        }

        /// <summary>
        /// Any operator not listed falls through to equality, including "=", so "Age = 30" keeps
        /// only items whose Age is 30.
        /// </summary>
        private bool NumCompare(string strType, double propval, double compareval)
        {
            switch (strType)
            {
                case ">":
                    return propval > compareval;
                case "<":
                    return propval < compareval;
                case ">=":
                    return propval >= compareval;
                case "<=":
                    return propval <= compareval;
                case "<>":
                    return propval != compareval;                
                default:
                    return propval == compareval;
            }
        }

        /// <summary>
        /// string.Compare uses the current culture. "like" is a plain equality test under the
        /// current culture's rules, with no wildcards, and an unknown operator rejects every item.
        /// </summary>
        private bool StringCompare(string strtype, string propval, string compareval)
        {
            switch (strtype)
            {
                case "=":
                    return string.Compare(propval, compareval) == 0;
                case "like":
                    CompareInfo ci = CompareInfo.GetCompareInfo(CultureInfo.CurrentCulture.Name);
                    return ci.Compare(propval, compareval, CompareOptions.None) == 0;
                case ">":
                    return string.Compare(propval, compareval) > 0 ;
                case "<":
                    return string.Compare(propval, compareval) < 0;
                case ">=":
                    return string.Compare(propval, compareval) >= 0;
                case "<=":
                    return string.Compare(propval, compareval) <= 0 ;
                case "<>":
                    return string.Compare(propval, compareval) != 0;
                
                default:
                    return false;
            }
        }

    }
}
