/*
 * A scenario editor window with two sides, each a force list with a force size multiplier, filled
 * by dragging from a mech library list or from the tree of a loaded units file. Every edit
 * reported by a side's force control or multiplier marks the scenario modified and adds " *" to
 * the title. New, Open and closing the window ask before dropping such changes. A scenario is
 * saved as XML of the Scenario class, which pairs each side's force with its multiplier by index.
 * Printing gives one overview page for both sides, then one record sheet for each pairing that has
 * a mech.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using libmech.net;
using MechEditor;

namespace ScenarioEditor
{
    /// <summary>
    /// A saved scenario: each side's force and its force size multiplier.
    /// </summary>
    public class Scenario
    {
        /// <summary>
        /// Forces[i] and Multipliers[i] belong to side i, and a list shorter than the sides is
        /// padded with defaults when loaded.
        /// </summary>
        public List<Force> Forces { get; set; } = new List<Force>();
        public List<float> Multipliers { get; set; } = new List<float>();
    }

    /// <summary>
    /// One side of the scenario: its force list, force size multiplier and total value.
    /// </summary>
    public class ScenarioSide : Panel
    {
        internal ScenarioListForceControl forceControl = new ScenarioListForceControl { Dock = DockStyle.Fill };
        /// <summary>
        /// The multiplier runs from 0 to 10 in steps of 0.1 with two decimals and starts at 1.
        /// </summary>
        internal NumericUpDown multiplierUD = new NumericUpDown { DecimalPlaces = 2, Increment = 0.1m, Minimum = 0, Maximum = 10, Value = 1 };
        internal Label totalLabel = new Label { AutoSize = true };

        public ScenarioSide()
        {
            Dock = DockStyle.Fill;
            FlowLayoutPanel summary = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 30 };
            summary.Controls.AddRange(new Control[] { new Label { Text = "Force Size Multiplier", AutoSize = true }, multiplierUD, totalLabel });
            Controls.Add(forceControl);
            Controls.Add(summary);
            // The total is refreshed both when the force list reports a change and when the
            // multiplier moves.
            forceControl.UpdateCB += UpdateSummary;
            multiplierUD.ValueChanged += (s, e) => UpdateSummary();
        }

        public float Multiplier
        {
            get { return (float)multiplierUD.Value; }
            // A value outside 0 to 10, such as one read from a file, throws
            // ArgumentOutOfRangeException.
            set { multiplierUD.Value = (decimal)value; }
        }

        /// <summary>
        /// The side's value: its total BV times the force size multiplier.
        /// </summary>
        public int TotalValue
        {
            // The product is truncated toward zero, so TotalBV 1235 times 1.5 is 1852.5 and gives
            // 1852.
            get { return (int)(forceControl.TotalBV * Multiplier); }
        }

        internal void UpdateSummary()
        {
            totalLabel.Text = "Total Value: " + TotalValue;
        }
    }

    /// <summary>
    /// The scenario editor's main window: two sides, the mech library and a units file to drag
    /// from, scenario files and the print-out.
    /// </summary>
    public class ScenarioForm : Form
    {
        /// <summary>
        /// There are exactly two sides, and SetScenario, Save and printing all loop over this
        /// array.
        /// </summary>
        internal ScenarioSide[] sides = { new ScenarioSide(), new ScenarioSide() };
        internal TreeView unitsTree = new TreeView { Dock = DockStyle.Fill };
        internal MechLibraryList libraryList = new MechLibraryList { Dock = DockStyle.Top, Height = 300 };
        internal bool modified;
        private string fileName;
        /// <summary>
        /// The print events share sheets and page: BeginPrint resets them and each PrintPage
        /// advances page.
        /// </summary>
        private List<MechPilot> sheets;
        private int page;

        public ScenarioForm()
        {
            Width = 1200;
            Height = 800;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.AddRange(new ToolStripItem[]
            {
                MechEditorForm.Item("&New", (s, e) => { if (ConfirmDiscard()) SetScenario(new Scenario(), null); }),
                MechEditorForm.Item("&Open...", openItem_Click),
                MechEditorForm.Item("&Save", (s, e) => Save(fileName)),
                MechEditorForm.Item("Save &As...", (s, e) => Save(null)),
                MechEditorForm.Item("Open &Units File...", openUnitsItem_Click),
                MechEditorForm.Item("&Print...", printItem_Click),
                MechEditorForm.Item("Print Pre&view...", (s, e) => new PrintPreviewDialog { Document = CreatePrintDocument() }.ShowDialog()),
                MechEditorForm.Item("E&xit", (s, e) => Close())
            });
            menu.Items.Add(file);

            Panel left = new Panel { Dock = DockStyle.Left, Width = 420 };
            left.Controls.Add(unitsTree);
            left.Controls.Add(libraryList);
            TableLayoutPanel center = new TableLayoutPanel { Dock = DockStyle.Fill, RowCount = 2, ColumnCount = 1 };
            center.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            center.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            foreach (ScenarioSide side in sides)
            {
                center.Controls.Add(side);
                side.forceControl.ModifiedCB += SetModified;
                // The lambda captures the foreach variable, which is fresh on each pass in C# 5
                // and later, so each side edits its own mech.
                side.forceControl.EditMechCB += mp => EditMech(side, mp);
                side.multiplierUD.ValueChanged += (s, e) => SetModified();
            }
            Controls.Add(center);
            Controls.Add(left);
            Controls.Add(menu);
            MainMenuStrip = menu;

            unitsTree.ItemDrag += (s, e) =>
            {
                object tag = ((TreeNode)e.Item).Tag;
                DataObject data = new DataObject();
                // The data is keyed by the tag's runtime type, a Force or a MechPilot, so a drop
                // target must ask for it by that type.
                data.SetData(tag.GetType(), tag);
                DoDragDrop(data, DragDropEffects.Move);
            };
            // Declining the discard prompt keeps the window open.
            FormClosing += (s, e) => e.Cancel = !ConfirmDiscard();
            SetScenario(new Scenario(), null);
        }

        internal void SetScenario(Scenario scenario, string path)
        {
            for (int i = 0; i < sides.Length; i++)
            {
                // A missing entry gives a new force named "Side 1" or "Side 2" and a multiplier of
                // 1.
                sides[i].forceControl.TheForce = i < scenario.Forces.Count ? scenario.Forces[i] : new Force { Name = "Side " + (i + 1) };
                sides[i].Multiplier = i < scenario.Multipliers.Count ? scenario.Multipliers[i] : 1;
                // Called directly because ValueChanged does not fire when the multiplier keeps its
                // value.
                sides[i].UpdateSummary();
            }
            fileName = path;
            // Setting Multiplier above may have fired ValueChanged and marked the scenario
            // modified, so the flag is cleared after loading.
            modified = false;
            UpdateTitle();
        }

        private void SetModified()
        {
            modified = true;
            UpdateTitle();
        }

        private void UpdateTitle()
        {
            // For example, the title reads "ScenarioEditor - battle.scenario *" after an edit to a
            // saved file.
            Text = "ScenarioEditor" + (fileName == null ? "" : " - " + Path.GetFileName(fileName)) + (modified ? " *" : "");
        }

        private bool ConfirmDiscard()
        {
            // An unmodified scenario returns true without asking.
            return !modified || MessageBox.Show("Discard the changes to this scenario?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        /// <summary>
        /// Edits a copy of the pairing's mech; on OK the pairing takes it.
        /// </summary>
        private void EditMech(ScenarioSide side, MechPilot mp)
        {
            // The dialog is given the current mech, and the pairing takes the dialog's result only
            // on OK.
            MechEditDialog dialog = new MechEditDialog(mp.TheMech);
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            mp.TheMech = dialog.TheMech;
            side.forceControl.TheForce.EditUnit(mp);
            side.forceControl.RefreshList();
            SetModified();
        }

        internal void OpenUnitsFile(string path)
        {
            TopForce force = TopForce.FromFile(path);
            unitsTree.Nodes.Clear();
            unitsTree.Nodes.Add(ForceNode(force));
            unitsTree.ExpandAll();
        }

        private static TreeNode ForceNode(Force force)
        {
            TreeNode node = new TreeNode(force.Name) { Tag = force };
            foreach (Force sub in force.SubForces)
                node.Nodes.Add(ForceNode(sub));
            // Only MechPilot units become leaf nodes; other units are left out of the tree.
            foreach (Unit unit in force.Units)
                if (unit is MechPilot)
                    node.Nodes.Add(new TreeNode(unit.ToString()) { Tag = unit });
            return node;
        }

        private void openUnitsItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "Units files (*.units)|*.units|All files|*.*" };
            if (dlg.ShowDialog() == DialogResult.OK)
                OpenUnitsFile(dlg.FileName);
        }

        internal void OpenFile(string path)
        {
            // An error while reading or deserializing reaches the caller before SetScenario, so
            // the scenario on screen stays unchanged.
            using (TextReader reader = new StreamReader(path))
                SetScenario((Scenario)new XmlSerializer(typeof(Scenario)).Deserialize(reader), path);
        }

        private void openItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "Scenario files (*.scenario)|*.scenario|All files|*.*" };
            // The discard prompt comes first, and if it is declined the file dialog never opens.
            if (ConfirmDiscard() && dlg.ShowDialog() == DialogResult.OK)
                OpenFile(dlg.FileName);
        }

        internal void Save(string path)
        {
            path = MechEditorForm.SavePath(path, "Scenario files (*.scenario)|*.scenario");
            if (path == null)
                return;
            Scenario scenario = new Scenario();
            foreach (ScenarioSide side in sides)
            {
                scenario.Forces.Add(side.forceControl.TheForce);
                scenario.Multipliers.Add(side.Multiplier);
            }
            using (TextWriter writer = new StreamWriter(path))
                new XmlSerializer(typeof(Scenario)).Serialize(writer, scenario);
            fileName = path;
            // The scenario counts as unmodified only after the write has finished.
            modified = false;
            UpdateTitle();
        }

        /// <summary>
        /// A landscape overview of both sides, then one record sheet per pairing with a mech.
        /// </summary>
        internal PrintDocument CreatePrintDocument()
        {
            PrintDocument document = new PrintDocument { DocumentName = "Scenario" };
            document.BeginPrint += (s, e) =>
            {
                // Rebuilt at each BeginPrint, so a preview and a later print each start at page 0
                // with the current forces.
                page = 0;
                sheets = new List<MechPilot>();
                foreach (ScenarioSide side in sides)
                    foreach (Unit unit in side.forceControl.TheForce.Units)
                        if (unit is MechPilot mp && mp.TheMech != null)
                            sheets.Add(mp);
            };
            // Page 0, the overview, is landscape, and every record sheet is portrait.
            document.QueryPageSettings += (s, e) => e.PageSettings.Landscape = page == 0;
            document.PrintPage += (s, e) =>
            {
                if (page == 0)
                {
                    int y = e.MarginBounds.Top;
                    foreach (ScenarioSide side in sides)
                        y = side.forceControl.DrawOverview(e.Graphics, e.MarginBounds.Left, y, side.Multiplier, side.TotalValue) + 60;
                }
                else
                {
                    // Page n, for n of 1 or more, prints sheets[n-1].
                    new MechSheet(sheets[page - 1]).DrawSheet(e.Graphics);
                }
                page++;
                // With 3 sheets, page becomes 1 after the overview and printing continues; after
                // the third sheet page is 4, so 4 pages print in all, and with no sheets only the
                // overview prints.
                e.HasMorePages = page <= sheets.Count;
            };
            return document;
        }

        private void printItem_Click(object sender, EventArgs e)
        {
            // The document prints only on OK.
            PrintDialog dlg = new PrintDialog { Document = CreatePrintDocument(), UseEXDialog = true };
            if (dlg.ShowDialog() == DialogResult.OK)
                dlg.Document.Print();
        }
    }
}
