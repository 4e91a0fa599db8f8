/*
 * Lets the user pick a gear source, list its gear in a GearList and edit the selected item in
 * CommonGear. Choosing a source runs ShowSource, which enables the edit buttons only for file
 * sources, points the list at the source and then refreshes the editor panel through ShowGear.
 * Apply, the two New buttons and Remove change the source through Gear and record it in the
 * modified set. Save writes the source and takes it out of that set, and closing asks before
 * discarding while the set is not empty. New and imported files both go through AddSource, which
 * registers the file, loads its gear and selects it.
 */
using libmech.net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GearEditor
{
    /// <summary>
    /// The gear editor's main window: pick a gear source, list its gear, edit the selected item
    /// with CommonGear and save the source. The built-in catalogue is shown read-only, since only
    /// file sources can be saved.
    /// </summary>
    public class GearEditorDialog : Form
    {
        internal ComboBox sourceCB = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, FormattingEnabled = true };
        internal GearList gearList = new GearList { Dock = DockStyle.Fill };
        internal CommonGear commonGear = new CommonGear { Dock = DockStyle.Top };
        internal Button applyButton = new Button { Text = "Apply" };
        internal Button newWeaponButton = new Button { Text = "New Weapon", Width = 90 };
        internal Button newEquipmentButton = new Button { Text = "New Equipment", Width = 100 };
        internal Button removeButton = new Button { Text = "Remove" };
        internal Button saveButton = new Button { Text = "Save" };
        internal Label messageLabel = new Label { Dock = DockStyle.Bottom, ForeColor = System.Drawing.Color.Red };
        /// <summary>
        /// Sources changed since their last save. Because it is a set, editing one source several
        /// times still counts once, and closing asks only while it has any entry.
        /// </summary>
        internal HashSet<CustomGearEntry> modified = new HashSet<CustomGearEntry>();

        public GearEditorDialog()
        {
            Text = "Gear Editor";
            Width = 900;
            Height = 560;

            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            Button newFileButton = new Button { Text = "New Gear File", Width = 100 };
            Button importButton = new Button { Text = "Import Gear File", Width = 110 };
            top.Controls.AddRange(new Control[] { new Label { Text = "Source:", AutoSize = true }, sourceCB, newFileButton, importButton });

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 64 };
            buttons.Controls.AddRange(new Control[] { applyButton, newWeaponButton, newEquipmentButton, removeButton, saveButton });
            Panel right = new Panel { Dock = DockStyle.Right, Width = 340 };
            right.Controls.Add(buttons);
            right.Controls.Add(commonGear);

            // gearList fills and is added before the docked panels, so it takes only the space
            // that the right panel, the top bar and the message line leave.
            Controls.Add(gearList);
            Controls.Add(right);
            Controls.Add(top);
            Controls.Add(messageLabel);

            // Supplies each entry's display text: the built-in source shows as "Built-in
            // catalogue" and every other source shows its FileName. The cast holds because
            // FillSources adds only CustomGearEntry items.
            sourceCB.Format += (sender, e) =>
            {
                CustomGearEntry entry = (CustomGearEntry)e.ListItem;
                e.Value = entry.EntryType == CustomGearType.Builtin ? "Built-in catalogue" : entry.FileName;
            };
            sourceCB.SelectedIndexChanged += (sender, e) => ShowSource();
            gearList.SelectedGearChanged += (sender, e) => ShowGear();
            applyButton.Click += (sender, e) => Apply();
            newWeaponButton.Click += (sender, e) => AddGear(new WeaponData());
            newEquipmentButton.Click += (sender, e) => AddGear(new EquipmentData());
            removeButton.Click += removeButton_Click;
            saveButton.Click += saveButton_Click;
            newFileButton.Click += newFileButton_Click;
            importButton.Click += importButton_Click;
            FormClosing += GearEditorDialog_FormClosing;

            // Init must come first. FillSources sets a selection, which raises ShowSource and then
            // gearList.SetList, and SetList does nothing until Init has run.
            gearList.Init();
            FillSources(null);
        }

        /// <summary>
        /// Null while nothing is selected; callers use it without checking.
        /// </summary>
        CustomGearEntry Source
        {
            get { return (CustomGearEntry)sourceCB.SelectedItem; }
        }

        private void FillSources(CustomGearEntry select)
        {
            sourceCB.Items.Clear();
            foreach (CustomGearEntry entry in CustomGearList.CustomGearSources)
                sourceCB.Items.Add(entry);
            // Selects the given entry, or the first source when null. Setting the selection raises
            // SelectedIndexChanged, which runs ShowSource.
            sourceCB.SelectedItem = select ?? CustomGearList.CustomGearSources[0];
        }

        private void ShowSource()
        {
            // Only File entries can be changed. Any other entry type disables all five edit
            // buttons.
            bool editable = Source.EntryType == CustomGearType.File;
            foreach (Control control in new Control[] { applyButton, newWeaponButton, newEquipmentButton, removeButton, saveButton })
                control.Enabled = editable;
            gearList.Source = Source;
            gearList.SetList();
            ShowGear();
        }

        private void ShowGear()
        {
            messageLabel.Text = "";
            // Reads applyButton.Enabled as the "source is editable" flag, so gear from a read-only
            // source is shown but cannot be edited. With no row selected, the panel is disabled
            // but keeps the last gear it showed.
            commonGear.Enabled = applyButton.Enabled && gearList.SelectedGear != null;
            if (gearList.SelectedGear != null)
                commonGear.SetGear(gearList.SelectedGear);
        }

        /// <summary>
        /// Writes the edits into the selected item; a BV or cost that is not a number is reported
        /// and the dialog stays as it is.
        /// </summary>
        internal bool Apply()
        {
            GearData gear = gearList.SelectedGear;
            if (gear == null)
                return false;
            // On a FormatException the source is not added to modified, and the message stays
            // until the next ShowGear or a successful Apply.
            try
            {
                commonGear.CommitGear();
            }
            catch (FormatException ex)
            {
                messageLabel.Text = ex.Message;
                return false;
            }
            modified.Add(Source);
            messageLabel.Text = "";
            // Rebuilds the list because an edited name, type or tech may change where the item
            // sorts or whether it passes the filters, and then reselects the same object.
            Select(gear);
            return true;
        }

        private void AddGear(GearData gear)
        {
            // The new item is selected only if it passes the current filters; otherwise it is
            // added to the source but no row is selected.
            Gear.AddGear(Source, gear);
            modified.Add(Source);
            Select(gear);
        }

        private void Select(GearData gear)
        {
            gearList.SetList();
            // Compares by reference, so only this exact object is selected and every other row is
            // deselected. Changing the selection raises SelectedGearChanged, which runs ShowGear.
            foreach (ListViewItem item in gearList.list.Items)
                item.Selected = item.Tag == gear;
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (gearList.SelectedGear == null)
                return;
            Gear.RemoveGear(Source, gearList.SelectedGear);
            modified.Add(Source);
            gearList.SetList();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Only Save takes a source out of modified, so a source stays marked even if its edits
            // are undone by hand.
            Gear.Save(Source);
            modified.Remove(Source);
        }

        /// <summary>
        /// Starts an empty gear file in the custom gear folder and adds it to the sources.
        /// </summary>
        internal void NewGearFile(string fileName)
        {
            // CreateDirectory does nothing if the folder already exists. An empty List<GearData>
            // is written so the new file can be read back like any other gear file, and
            // StreamWriter replaces a file of the same name.
            Directory.CreateDirectory(CustomGearList.CustomGearDir);
            CustomGearEntry entry = new CustomGearEntry(fileName);
            using (TextWriter writer = new StreamWriter(entry.FullEntryPath))
                new XmlSerializer(typeof(List<GearData>)).Serialize(writer, new List<GearData>());
            AddSource(entry);
        }

        /// <summary>
        /// A file that is missing, or whose name is already in the gear folder, is reported in the
        /// message line.
        /// </summary>
        internal void ImportGearFile(string path)
        {
            try
            {
                // The entry is built from the name that ImportFile returns. Only IO and argument
                // errors are caught and shown; any other exception propagates.
                AddSource(new CustomGearEntry(CustomGearList.ImportFile(path)));
            }
            catch (Exception ex) when (ex is IOException || ex is ArgumentException)
            {
                messageLabel.Text = ex.Message;
            }
        }

        /// <summary>
        /// The order matters: register the entry, persist the source list, load its gear, and only
        /// then refill the box. The selection set in FillSources triggers ShowSource, which lists
        /// the gear that is already loaded.
        /// </summary>
        private void AddSource(CustomGearEntry entry)
        {
            CustomGearList.CustomGearSources.Add(entry);
            CustomGearList.Save();
            Gear.ImportList(entry);
            FillSources(entry);
        }

        private void newFileButton_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(CustomGearList.CustomGearDir);
            SaveFileDialog dlg = new SaveFileDialog { InitialDirectory = CustomGearList.CustomGearDir, Filter = "Gear files (*.xml)|*.xml" };
            if (dlg.ShowDialog() == DialogResult.OK)
                NewGearFile(Path.GetFileName(dlg.FileName));
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "Gear files (*.xml)|*.xml" };
            if (dlg.ShowDialog() == DialogResult.OK)
                ImportGearFile(dlg.FileName);
        }

        private void GearEditorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only on No; Yes closes and drops every unsaved source.
            if (modified.Count > 0 && MessageBox.Show("Discard unsaved changes?", Text, MessageBoxButtons.YesNo) == DialogResult.No)
                e.Cancel = true;
        }
    }
}
