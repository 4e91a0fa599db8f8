using System.Collections;
using System.Windows.Forms;

namespace MechEditor
{
    /// <summary>This class is an implementation of the 'IComparer' interface, and should be attached
    /// to a listview control.  It determines the sort order based on columns.
    /// </summary>
    public class ListViewItemSorter : IComparer
    {
        public static void Attach(ListView lv)
        {
            ListViewItemSorter s = new ListViewItemSorter(lv);
            lv.ListViewItemSorter = s;                              // attach the sorter
            lv.ColumnClick += new ColumnClickEventHandler(s.ColumnClickHandler);
        }

        /// <summary>
        /// Attach's a sorter to the ListView.
        /// </summary>
        /// <param name="autoParse">If true, the sorter will at compare time, attempt to convert the text
        /// of the sub items into a decimal value, if possible.  This is helpful for things like list views
        /// that sort distances.</param>
        public static void Attach(ListView lv, bool autoParse)
        {
            ListViewItemSorter s = new ListViewItemSorter(lv);
            s.autoParse = autoParse;
            lv.ListViewItemSorter = s;                              // attach the sorter
            lv.ColumnClick += new ColumnClickEventHandler(s.ColumnClickHandler);
        }

        private ListViewItemSorter(ListView lv)
        {
            this.lv = lv;
        }

        /// <summary>
        /// Anything but Ascending, including None, becomes Ascending.
        /// </summary>
        public void FlipOrder()
        {
            switch (order)
            {
                case SortOrder.Ascending: order = SortOrder.Descending;
                    break;
                default: order = SortOrder.Ascending;
                    break;
            }
        }

        public SortOrder SortOrder
        {
            get { return order; }
            set { order = value; }
        }

        public int SortColumn
        {
            get { return sortcolumn; }
            set { sortcolumn = value; }
        }

        public int Compare(object x, object y)
        {
            ListViewItem lvX = (ListViewItem)x;             // cast the items to compare to listview items
            ListViewItem lvY = (ListViewItem)y;


            // A column missing from either item makes the pair compare equal, so short rows keep
            // no defined order rather than throwing.
            if (sortcolumn < 0 || sortcolumn >= lvX.SubItems.Count || sortcolumn >= lvY.SubItems.Count)
            {
                return 0;                                   // sanity check
            }

            object objX = lvX.SubItems[sortcolumn].Tag;     // get the items
            object objY = lvY.SubItems[sortcolumn].Tag;

       
            int iResult;

            // Tags win over text, so columns filled by AddSubItem compare by their stored values
            // when both are of one type; text tags, like tags of two types, take the text sort
            // below, so autoParse still reads numbers from them.
            if (objX != null && objY != null && objX is System.IComparable && !(objX is string) && objX.GetType() == objY.GetType())
            {
                iResult = ((System.IComparable)objX).CompareTo(objY);
            }
            else  // ok, the classic normal string sort
            {
                decimal x1, y1;
                // Numbers are compared only when both texts parse, so "10" sorts after "9" but a
                // blank cell falls back to text order.
                if (autoParse == true && decimal.TryParse(lvX.SubItems[sortcolumn].Text, out x1) &&
                    decimal.TryParse(lvY.SubItems[sortcolumn].Text, out y1))
                {
                    iResult = x1.CompareTo(y1);
                }
                else
                {
                    // String.CompareTo is culture-sensitive, so text order follows the current
                    // culture.
                    iResult = lvX.SubItems[sortcolumn].Text.CompareTo(lvY.SubItems[sortcolumn].Text);
                }
            }

            // Any order other than Ascending, including None, sorts descending.
            if (order != SortOrder.Ascending)
            {
                return -iResult;
            }

            return iResult;
        }

        /// <summary>Responds to the column click event on the attached listview.  Initiates a sort.</summary>
        public void ColumnClickHandler(object sender, ColumnClickEventArgs e)
        {

            // A repeat click reverses the order; the default column 0 counts as already selected,
            // so the first click on it sorts descending.
            if (e.Column == this.SortColumn)    // same as before, just reverse the sort order.
            {
                this.FlipOrder();
            }
            else if (e.Column < lv.Columns.Count)
            {
                this.SortColumn = e.Column;         // new sorting column, reset sort order
                this.SortOrder = SortOrder.Ascending;
            }

            lv.Sort();                          // auto-triggers the attached sorter.
        }

        #region private

        private int sortcolumn;
        private SortOrder order = SortOrder.Ascending;
        private ListView lv;
        private bool autoParse = false;
        #endregion
    }
}
