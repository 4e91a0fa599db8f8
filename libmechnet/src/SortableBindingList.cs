/*
 * Adds sorting to BindingList so bound controls such as grids can sort by a column. ApplySortCore
 * sorts the underlying list in place with a PropertyComparer that reads the named property by
 * reflection, records what was sorted, and raises a Reset so bound views redraw. Sort(IComparer)
 * does the same with a caller's comparer but does not mark the list as sorted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace libmech.net
{
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool isSorted;
        private PropertyDescriptor sortedProperty;
        private ListSortDirection sortedDirection;

        protected override bool SupportsSortingCore
        {
            get
            {
                return true;
            }
        }

        public void Sort(IComparer<T> comparer)
        {
            // Items is a List<T> only when the BindingList made its own storage; over any other
            // list this cast gives null and no sort happens.
            List<T> items = this.Items as List<T>;
            if (items == null)
            {
                return;
            }

            items.Sort(comparer);

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            List<T> items = this.Items as List<T>;
            if (items != null)
            {
                PropertyComparer<T> pc = new PropertyComparer<T>(property, direction);
                items.Sort(pc);
                isSorted = true;
                sortedProperty = property;
                sortedDirection = direction;
            }
            else
            {
                // When the storage is not a List<T>, the list is marked unsorted, but the Reset
                // below is still raised.
                isSorted = false;
            }

            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override bool IsSortedCore
        {
            get
            {
                return isSorted; 
            }
        }

        /// <summary>
        /// Only clears the flag; the items keep their current order.
        /// </summary>
        protected override void RemoveSortCore()
        {
            isSorted = false;
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get
            {
                if (!isSorted)
                {
                    return null;
                }
                else
                {
                    return sortedProperty;
                }
            }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get
            {
                if (!isSorted)
                {
                    return ListSortDirection.Ascending;
                }
                else
                {
                    return sortedDirection;
                }
            }
        }
    }

    public class PropertyComparer<T> : IComparer<T>
    {
        PropertyInfo property;
        ListSortDirection sortDirection;

        public PropertyComparer(PropertyDescriptor sortProperty, ListSortDirection sortDirection)
        {
            // Looks up a public property of T with the descriptor's name, so a descriptor with no
            // matching property throws here.
            property = typeof(T).GetProperty(sortProperty.Name);
            if (property == null)
            {
                throw new ArgumentException("Unknown Property " + sortProperty.Name);
            }
            this.sortDirection = sortDirection;
        }

        /// <summary>
        /// Comparer.Default needs values that implement IComparable and places null before any
        /// value; descending order just swaps the arguments.
        /// </summary>
        public int Compare(T x, T y)
        {
            object xValue = property.GetValue(x, null);
            object yValue = property.GetValue(y, null);

            if (sortDirection == ListSortDirection.Ascending)
            {
                return Comparer.Default.Compare(xValue, yValue);
            }
            else
            {
                return Comparer.Default.Compare(yValue, xValue);
            }
        }
    }
}
