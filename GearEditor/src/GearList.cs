/*
 * Lists gear from Gear.FilteredGear as rows of a details view, narrowed by type, weapon category,
 * tech base and name text. Any filter change rebuilds the rows through SetList, which does nothing
 * until Init has filled the filter boxes. Each row's Tag holds its GearData: SelectedGear reads it
 * and dragging wraps it in a DragInfo. The weight and crit columns are filled afterwards by
 * UpdateTonnage.
 */
using libmech.net;
using System;
using System.Windows.Forms;

namespace GearEditor
{
    /// <summary>
    /// The gear catalogue as a filtered list; rows are dragged onto a mech as DragInfo.
    /// </summary>
    public class GearList : UserControl
    {
        internal ComboBox typeCB = new ComboBox();
        internal ComboBox categoryCB = new ComboBox();
        internal ComboBox techCB = new ComboBox();
        internal TextBox nameText = new TextBox();
        internal ListView list = new ListView();
        /// <summary>
        /// Guards SetList. While Init sets each box's index, SelectedIndexChanged fires before the
        /// other boxes have a selection, and SetList casts all three selections.
        /// </summary>
        private bool initialized;

        /// <summary>
        /// The mech whose tonnage sets the weight and crit columns; may be null.
        /// </summary>
        public Mech TheMech { get; set; }

        /// <summary>
        /// The gear source to list; null lists all of them.
        /// </summary>
        public CustomGearEntry Source { get; set; }

        public GearData SelectedGear
        {
            // MultiSelect is off, so at most one row is selected; null when there is none.
            get { return list.SelectedItems.Count > 0 ? (GearData)list.SelectedItems[0].Tag : null; }
        }

        public event EventHandler SelectedGearChanged;

        public GearList()
        {
            FlowLayoutPanel filters = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            foreach (ComboBox cb in new[] { typeCB, categoryCB, techCB })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Width = 90;
                cb.SelectedIndexChanged += filter_Changed;
                filters.Controls.Add(cb);
            }
            nameText.Width = 90;
            nameText.TextChanged += filter_Changed;
            filters.Controls.Add(nameText);

            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.HideSelection = false;
            list.MultiSelect = false;
            foreach (string column in new[] { "Name", "Type", "Tech", "Weight", "Crits" })
            {
                list.Columns.Add(column, column == "Name" ? 140 : 60);
            }
            list.ItemDrag += list_ItemDrag;
            // Raised on deselection too, so handlers must allow a null SelectedGear.
            list.SelectedIndexChanged += (sender, e) => SelectedGearChanged?.Invoke(this, EventArgs.Empty);

            Controls.Add(list);
            Controls.Add(filters);
        }

        /// <summary>
        /// Fills the filter choices once; the tech filter starts on "All".
        /// </summary>
        public void Init()
        {
            foreach (GearType type in GearType.AllTypes)
                typeCB.Items.Add(type);
            foreach (WeaponCategory category in WeaponCategory.AllTypes)
                categoryCB.Items.Add(category);
            // "All" is a string, not a TechBase. The `as TechBase` in SetList turns it into null,
            // which is passed on as "no tech filter".
            techCB.Items.Add("All");
            foreach (TechBase tech in TechBase.AllTypes)
                techCB.Items.Add(tech);
            typeCB.SelectedIndex = 0;
            categoryCB.SelectedIndex = 0;
            techCB.SelectedIndex = 0;
            initialized = true;
            SetList();
        }

        public void SetList()
        {
            if (!initialized)
                return;
            // Empty text is passed as null, which means no name filter.
            string name = nameText.Text == "" ? null : nameText.Text;
            list.BeginUpdate();
            list.Items.Clear();
            foreach (GearData gear in Gear.FilteredGear((GearType)typeCB.SelectedItem, (WeaponCategory)categoryCB.SelectedItem,
                                                        techCB.SelectedItem as TechBase, name, Source))
            {
                // The two empty cells are placeholders, so SubItems[3] and [4] exist when
                // UpdateTonnage writes them.
                ListViewItem item = new ListViewItem(new[] { gear.Name, gear.Type.ToString(), gear.Tech.ToString(), "", "" });
                item.Tag = gear;
                list.Items.Add(item);
            }
            // Runs inside BeginUpdate/EndUpdate, so the list redraws once rather than once per
            // changed cell.
            UpdateTonnage();
            list.EndUpdate();
        }

        /// <summary>
        /// Shows weight and crits for the mech's tonnage, or the lookups' own text with no mech.
        /// </summary>
        public void UpdateTonnage()
        {
            foreach (ListViewItem item in list.Items)
            {
                GearData gear = (GearData)item.Tag;
                // With no mech, a cell shows the lookup's own ToString text. With a mech, the
                // value is worked out for that mech.
                item.SubItems[3].Text = TheMech == null ? gear.Tonnage.ToString() : gear.Weight(TheMech).ToString();
                item.SubItems[4].Text = TheMech == null ? gear.Space.ToString() : gear.CritSpaces(TheMech).ToString();
            }
        }

        public void SelectTechBase(TechBase tech)
        {
            techCB.SelectedItem = tech;
            // Setting SelectedItem raises filter_Changed only when the selection actually changes;
            // the explicit SetList covers the case where it does not.
            SetList();
        }

        private void filter_Changed(object sender, EventArgs e)
        {
            SetList();
        }

        private void list_ItemDrag(object sender, ItemDragEventArgs e)
        {
            DataObject data = new DataObject();
            // Stored under the DragInfo type key, so a drop target reads it back by that type.
            data.SetData(typeof(DragInfo), new DragInfo((GearData)((ListViewItem)e.Item).Tag));
            DoDragDrop(data, DragDropEffects.Move);
        }
    }
}
