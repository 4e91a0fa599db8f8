/*
 * Shows the mech library as a list narrowed by a row of filter boxes and a tech base drop-down,
 * and lets rows be dragged out with their library entry as the payload. Every filter edit, whether
 * a keystroke in a text box or a new tech choice, calls SetList, which clears the list and refills
 * it from MechLibrary.MasterList.FilterMechs using the current filter values. Each row keeps its
 * entry in Tag, and both the drag handler and SelectedEntries read it back from there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using libmech.net;

namespace MechEditor
{
    /// <summary>
    /// The mech library as a filtered list. Rows are dragged as MechLibraryEntry, so the unit and
    /// scenario editors take them as dropped mechs.
    /// </summary>
    public class MechLibraryList : UserControl
    {
        /// <summary>
        /// The text boxes hold the only filter state and are read fresh on each SetList; the low
        /// and high pairs bound tonnage and BV.
        /// </summary>
        internal TextBox nameText = new TextBox();
        internal TextBox variantText = new TextBox();
        internal TextBox sourceText = new TextBox();
        internal TextBox tonsLowText = new TextBox();
        internal TextBox tonsHighText = new TextBox();
        internal TextBox bvLowText = new TextBox();
        internal TextBox bvHighText = new TextBox();
        /// <summary>
        /// DropDownList keeps the choice to the listed items, so SelectedItem is either the "Any"
        /// string or a TechBase.
        /// </summary>
        internal ComboBox techCB = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        internal ListView list = new ListView();

        public MechLibraryList()
        {
            FlowLayoutPanel filters = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 56 };
            AddFilter(filters, "Name", nameText, 90);
            AddFilter(filters, "Variant", variantText, 60);
            AddFilter(filters, "Source", sourceText, 60);
            AddFilter(filters, "Tons", tonsLowText, 30);
            AddFilter(filters, "-", tonsHighText, 30);
            AddFilter(filters, "BV", bvLowText, 40);
            AddFilter(filters, "-", bvHighText, 40);
            techCB.Items.Add("Any");
            foreach (TechBase tech in TechBase.AllTypes)
                techCB.Items.Add(tech);
            // Index 0 is selected before the handler is attached, so the constructor does not
            // refill the list here; the single SetList at the end loads it.
            techCB.SelectedIndex = 0;
            techCB.SelectedIndexChanged += (s, e) => SetList();
            filters.Controls.Add(techCB);

            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.HideSelection = false;
            foreach (string column in new[] { "Name", "Variant", "Tonnage", "Tech", "BV", "Cost", "Source", "Weapons" })
                list.Columns.Add(column, column == "Name" || column == "Weapons" ? 120 : 70);
            ListViewItemSorter.Attach(list);
            // The Tag, a MechLibraryEntry, is the drag data itself, offered for copy or move so a
            // target may accept either.
            list.ItemDrag += (s, e) => DoDragDrop(((ListViewItem)e.Item).Tag, DragDropEffects.Copy | DragDropEffects.Move);

            // The Fill-docked list is added before the Top-docked filters, so the filter strip is
            // laid out first and the list fills what remains.
            Controls.Add(list);
            Controls.Add(filters);
            SetList();
        }

        private void AddFilter(FlowLayoutPanel filters, string label, TextBox box, int width)
        {
            filters.Controls.Add(new Label { Text = label, AutoSize = true });
            box.Width = width;
            box.TextChanged += (s, e) => SetList();
            filters.Controls.Add(box);
        }

        /// <summary>
        /// A blank box yields null rather than "", so FilterMechs gets null for an unused text
        /// filter.
        /// </summary>
        private static string Text(TextBox box)
        {
            return box.Text == "" ? null : box.Text;
        }

        /// <summary>
        /// Blank or non-numeric text, such as "" or "5t", yields -1, while "50" yields 50; -1 is
        /// what FilterMechs receives for an unset bound.
        /// </summary>
        private static int Number(TextBox box)
        {
            int value;
            return int.TryParse(box.Text, out value) ? value : -1;
        }

        public void SetList()
        {
            // BeginUpdate and EndUpdate hold off redrawing while the list is cleared and refilled.
            list.BeginUpdate();
            list.Items.Clear();
            // The "as TechBase" cast turns the "Any" string into null, so only a real tech base is
            // passed on.
            foreach (MechLibraryEntry entry in MechLibrary.MasterList.FilterMechs(Text(nameText), Text(variantText), Text(sourceText),
                         Number(tonsLowText), Number(tonsHighText), techCB.SelectedItem as TechBase, Number(bvLowText), Number(bvHighText)))
            {
                ListViewItem item = new ListViewItem(entry.Name);
                item.Tag = entry;
                item.AddSubItem(entry.Variant);
                item.AddSubItem(entry.Tonnage);
                // An entry with no tech base shows an empty cell.
                item.AddSubItem(entry.Tech == null ? "" : entry.Tech.ToString());
                item.AddSubItem(entry.BV);
                item.AddSubItem(entry.Cost);
                item.AddSubItem(entry.SourceBook);
                item.AddSubItem(entry.Weapons);
                list.Items.Add(item);
            }
            list.EndUpdate();
        }

        /// <summary>
        /// Each get builds a new list in the order of list.SelectedItems, which is empty when
        /// nothing is selected; changing the returned list does not change the selection.
        /// </summary>
        public IList<MechLibraryEntry> SelectedEntries
        {
            get
            {
                List<MechLibraryEntry> entries = new List<MechLibraryEntry>();
                foreach (ListViewItem item in list.SelectedItems)
                    entries.Add((MechLibraryEntry)item.Tag);
                return entries;
            }
        }
    }
}
