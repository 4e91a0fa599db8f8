namespace MechEditor
{
    public static class ListViewItemHelper
    {
        /// <summary>Adds an item to a ListViewItem.  If the item is not a string, its ToString() is used to display.
        /// In either case, the item is base in the subitem's tag.</summary>
        public static void AddSubItem(this System.Windows.Forms.ListViewItem lvi, object o)
        {
            // A null value is stored as an empty string, so the tag is never null and the column
            // compares by tag like the others.
            if (o == null)
                o = "";
            System.Windows.Forms.ListViewItem.ListViewSubItem lvsi;

            lvsi = new System.Windows.Forms.ListViewItem.ListViewSubItem(lvi, o.ToString());
            lvsi.Tag = o;
            lvi.SubItems.Add(lvsi);
        }
    }

}
