/*
 * The unit editor window holds one TopForce and rebuilds every view from it. The tree lists the
 * force and its sub-forces, and choosing a node shows that force in the card display. The two
 * pools list the unassigned mechs and pilots, and the library list supplies mechs to drag in. Each
 * change goes to the TopForce first, through MoveMechOrPilot, the Replace methods or a list add,
 * and is followed by RefreshView, which clears and refills the tree and the pools. Drops arrive as
 * SuccessfulDrop from the cards and as pool_DragDrop on the pools, and files are the TopForce
 * serialized as XML.
 */
using libmech.net;
using MechEditor;
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace UnitEditor
{
    /// <summary>
    /// The force organiser: the force tree, its sections of mech/pilot cards, the pools of
    /// unassigned mechs and pilots, and the mech library to drag mechs from.
    /// </summary>
    public class UnitEditorForm : Form
    {
        /// <summary>
        /// Docked Fill and added first, so it takes the space left after the menu and the left and
        /// right panels.
        /// </summary>
        internal SubUnitCollectionDisplay collection = new SubUnitCollectionDisplay { Dock = DockStyle.Fill, AutoScroll = true };
        internal TreeView forceTree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        internal TextBox subForceName = new TextBox { Dock = DockStyle.Bottom };
        internal ListBox mechPool = new ListBox { Dock = DockStyle.Fill, AllowDrop = true };
        internal ListBox pilotPool = new ListBox { Dock = DockStyle.Fill, AllowDrop = true };
        internal MechLibraryList libraryList = new MechLibraryList { Dock = DockStyle.Fill };
        /// <summary>
        /// Every view is built from this force, and only SetForce replaces it.
        /// </summary>
        private TopForce topForce;
        /// <summary>
        /// This is null for a new force and is passed to SavePath by Save; an open or a successful
        /// save sets it.
        /// </summary>
        private string fileName;

        public UnitEditorForm()
        {
            Text = "Unit Editor";
            Width = 1200;
            Height = 760;

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.AddRange(new ToolStripItem[]
            {
                MechEditorForm.Item("&New", (s, e) => SetForce(new TopForce { Name = "New Force" }, null)),
                MechEditorForm.Item("&Open...", openItem_Click),
                MechEditorForm.Item("&Save", (s, e) => Save(fileName)),
                MechEditorForm.Item("Save &As...", (s, e) => Save(null))
            });
            menu.Items.Add(file);

            Panel left = new Panel { Dock = DockStyle.Left, Width = 200 };
            left.Controls.Add(forceTree);
            left.Controls.Add(subForceName);
            Button addSubForce = MechEditorForm.Button("Add Sub-Force", (s, e) => AddSubForce(subForceName.Text));
            addSubForce.Dock = DockStyle.Bottom;
            left.Controls.Add(addSubForce);

            // Six rows, one for each control added below in order, in a single column.
            TableLayoutPanel right = new TableLayoutPanel { Dock = DockStyle.Right, Width = 420, RowCount = 6, ColumnCount = 1 };
            right.Controls.Add(new Label { Text = "Unassigned Mechs (double-click to edit)", AutoSize = true });
            right.Controls.Add(mechPool);
            right.Controls.Add(new Label { Text = "Unassigned Pilots (double-click to edit)", AutoSize = true });
            right.Controls.Add(pilotPool);
            right.Controls.Add(MechEditorForm.Button("New Pilot...", (s, e) => NewPilot()));
            right.Controls.Add(libraryList);
            foreach (Control c in new Control[] { mechPool, pilotPool, libraryList })
                c.Height = 180;

            Controls.Add(collection);
            Controls.Add(left);
            Controls.Add(right);
            Controls.Add(menu);
            MainMenuStrip = menu;

            collection.SuccessfulDropCB += SuccessfulDrop;
            collection.EditMechCB += EditMech;
            // Each node's Tag is its Force, set by ForceNode, so selecting a node shows that
            // force's cards.
            forceTree.AfterSelect += (s, e) => collection.ShowSubUnit((Force)e.Node.Tag);
            foreach (ListBox pool in new[] { mechPool, pilotPool })
            {
                pool.MouseMove += pool_MouseMove;
                // Any UnitDragInfo is let in here, and pool_DragDrop decides at drop time whether
                // it moves anything.
                pool.DragEnter += (s, e) => e.Effect = e.Data.GetDataPresent(typeof(UnitDragInfo)) ? DragDropEffects.Move : DragDropEffects.None;
                pool.DragDrop += pool_DragDrop;
            }
            mechPool.DoubleClick += (s, e) => EditPoolMech();
            pilotPool.DoubleClick += (s, e) => EditPoolPilot();

            // Starts with an empty force named "New Force" so every view has something to show.
            SetForce(new TopForce { Name = "New Force" }, null);
        }

        internal TopForce TheForce
        {
            get { return topForce; }
        }

        /// <summary>
        /// Records the path so Save writes back to the opened file, then rebuilds the views.
        /// </summary>
        internal void SetForce(TopForce force, string path)
        {
            topForce = force;
            fileName = path;
            collection.InitializeUnit(force);
            RefreshView();
        }

        /// <summary>
        /// Rebuilds the tree, the sections and the pools from the force.
        /// </summary>
        internal void RefreshView()
        {
            collection.TheUnit = topForce;
            // Clearing the nodes drops the tree selection, so AddSubForce adds under the top force
            // until a node is picked again.
            forceTree.Nodes.Clear();
            forceTree.Nodes.Add(ForceNode(topForce));
            forceTree.ExpandAll();
            mechPool.Items.Clear();
            foreach (Mech mech in topForce.UnassignedMechs)
                mechPool.Items.Add(mech);
            pilotPool.Items.Clear();
            foreach (Pilot pilot in topForce.UnassignedPilots)
                pilotPool.Items.Add(pilot);
        }

        private static TreeNode ForceNode(Force force)
        {
            // Recurses down SubForces; the tree holds only forces, not their units.
            TreeNode node = new TreeNode(force.Name) { Tag = force };
            foreach (Force sub in force.SubForces)
                node.Nodes.Add(ForceNode(sub));
            return node;
        }

        /// <summary>
        /// Adds a named sub-force under the selected force, or under the top force.
        /// </summary>
        internal void AddSubForce(string name)
        {
            // With no node selected, the new sub-force goes under the top force.
            Force parent = forceTree.SelectedNode == null ? topForce : (Force)forceTree.SelectedNode.Tag;
            // A blank name becomes "New Sub-Force"; repeated names are not checked.
            parent.SubForces.Add(new Force { Name = name == "" ? "New Sub-Force" : name });
            RefreshView();
        }

        /// <summary>
        /// Moves the dropped mech or pilot into the pairing; the view is rebuilt once the drop
        /// has finished, since the controls that raised it are replaced.
        /// </summary>
        private void SuccessfulDrop(UnitDragInfo di, MechPilot to)
        {
            topForce.MoveMechOrPilot(di.draggedObj, di.sourceUnit, to);
            BeginInvoke((MethodInvoker)RefreshView);
        }

        private void EditMech(MechPilot mp)
        {
            // The dialog is given the pairing's mech, and its result, dialog.TheMech, is assigned
            // back only on OK.
            MechEditDialog dialog = new MechEditDialog(mp.TheMech);
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            mp.TheMech = dialog.TheMech;
            RefreshView();
        }

        /// <summary>
        /// The item pressed is dragged once the mouse moves with the button held, so a click or
        /// double-click starts no drag (on Mono, one started by a click drops the previous drag's
        /// data).
        /// </summary>
        private void pool_MouseMove(object sender, MouseEventArgs e)
        {
            ListBox pool = (ListBox)sender;
            // The selection, which the list box sets when the button is pressed, stands for the
            // item being dragged.
            int index = pool.SelectedIndex;
            // Without the left button held or without a selection, no drag starts.
            if (e.Button != MouseButtons.Left || index < 0)
                return;
            DataObject data = new DataObject();
            // The drag info is built from the item alone, with no pairing.
            data.SetData(typeof(UnitDragInfo), new UnitDragInfo(pool.Items[index]));
            pool.DoDragDrop(data, DragDropEffects.Move);
        }

        /// <summary>
        /// A card's mech or pilot dropped on a pool goes back to it.
        /// </summary>
        private void pool_DragDrop(object sender, DragEventArgs e)
        {
            UnitDragInfo di = e.Data.GetData(typeof(UnitDragInfo)) as UnitDragInfo;
            // Data without a source unit is left alone, so only a half dragged off a card, which
            // carries its pairing, is moved.
            if (di == null || di.sourceUnit == null)
                return;
            topForce.MoveMechOrPilot(di.draggedObj, di.sourceUnit, null);
            BeginInvoke((MethodInvoker)RefreshView);
        }

        internal void NewPilot()
        {
            Pilot pilot = new Pilot();
            // The new pilot joins the pool only on OK.
            if (new EditPilotDialog(pilot).ShowDialog() != DialogResult.OK)
                return;
            topForce.UnassignedPilots.Add(pilot);
            RefreshView();
        }

        private void EditPoolMech()
        {
            Mech mech = mechPool.SelectedItem as Mech;
            if (mech == null)
                return;
            MechEditDialog dialog = new MechEditDialog(mech);
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            topForce.ReplaceUnassignedMech(mech, dialog.TheMech);
            RefreshView();
        }

        private void EditPoolPilot()
        {
            Pilot pilot = pilotPool.SelectedItem as Pilot;
            if (pilot == null)
                return;
            // A copy is edited so that Cancel leaves the pooled pilot as it was; on OK the copy
            // takes the original's place.
            Pilot copy = Pilot.Copy(pilot);
            if (new EditPilotDialog(copy).ShowDialog() != DialogResult.OK)
                return;
            topForce.ReplaceUnassignedPilot(pilot, copy);
            RefreshView();
        }

        private void openItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "Units files (*.units)|*.units|All files|*.*" };
            if (dlg.ShowDialog() == DialogResult.OK)
                SetForce(TopForce.FromFile(dlg.FileName), dlg.FileName);
        }

        internal void Save(string path)
        {
            // A null path from SavePath means nothing is written and fileName keeps its value.
            path = MechEditorForm.SavePath(path, "Units files (*.units)|*.units");
            if (path == null)
                return;
            // If serializing throws, fileName keeps its old value and the file may be left
            // truncated.
            using (TextWriter writer = new StreamWriter(path))
                new XmlSerializer(typeof(TopForce)).Serialize(writer, topForce);
            fileName = path;
        }
    }
}
