/*
 * Shows one force's units in a details list and lets the user add units by drag-and-drop, file
 * import or a generic-unit dialog, and edit or remove them from right-click menus. Setting
 * TheForce rebuilds the list through SetList, and most edits change the Force first, then rebuild
 * the list, then notify the owner through ModifiedCB and UpdateCB. A right click stores the
 * clicked unit in contextUnit, which the menu handlers read afterwards. DrawOverview paints the
 * same data as a printed-style table, using static column names, widths and fonts prepared once by
 * the static constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using libmech.net;
using UnitEditor;
using ScenarioEditor.Properties;

namespace ScenarioEditor
{
	public class ScenarioListForceControl : UserControl
	{
		/// <summary>
		/// The force shown and edited; SetList treats null as an empty list, but the handlers,
		/// TotalBV and MechCount read it directly, so it must be set before they run.
		/// </summary>
		private Force theForce;

		/// <summary>
		/// Called through UpdateControl only when assigned, but RefreshList calls it directly.
		/// </summary>
		public UpdateControlDelegate UpdateCB;

		/// <summary>
		/// Unit under the last right click, set in listView1_MouseClick and read by every
		/// context-menu handler; it keeps its value after the menu closes.
		/// </summary>
		private Unit contextUnit;
		// The total row's bold font, made once and kept for every rebuild.
		private Font totalRowFont;

		/// <summary>
		/// Receives the MechPilot chosen with Edit Mech; EditUnit runs after it returns.
		/// </summary>
		public EditMechDelegate EditMechCB;

		/// <summary>
		/// Raised through SetModified after the force's contents change.
		/// </summary>
		public ModifiedDelegate ModifiedCB;

		/// <summary>
		/// The column strings serve both as header text and as keys into colStarts and colWidths,
		/// so each must stay distinct.
		/// </summary>
		private static string unitString;

		private static string tonnageString;

		private static string baseBVString;

		private static string pilotSpacerString;

		private static string pilotString;

		private static string pilotSkillString;

		private static string adjustedBVString;

		private static string c3String;

		private static string c3BVString;

		private static string totalString;

		/// <summary>
		/// Left-to-right column order for DrawOverview and for the running sum in initColumnData.
		/// </summary>
		private static string[] columns;

		/// <summary>
		/// Left offset of each column from the table's left edge, the sum of the widths before it.
		/// </summary>
		private static Dictionary<string, int> colStarts;

		private static Dictionary<string, int> colWidths;

		private static Font tableValueFont;

		private static Font tableHeaderFont;

		private static Font unitNameFont;

		private static Font tableTotalFont;

		/// <summary>
		/// Owns the two context menus and is disposed in Dispose.
		/// </summary>
		private IContainer components;

		private ListView listView1;

		private ColumnHeader columnHeader6;

		private ColumnHeader columnHeader7;

		private ColumnHeader columnHeader8;

		private ColumnHeader columnHeader9;

		private ColumnHeader columnHeader10;

		private ColumnHeader columnHeader11;

		private ColumnHeader columnHeader12;

		private ColumnHeader columnHeader13;

		private ColumnHeader columnHeader14;

		private ContextMenuStrip mpContextMenuStrip1;

		private ToolStripMenuItem removeMechToolStripMenuItem;

		private ToolStripMenuItem editMechToolStripMenuItem;

		private ToolStripMenuItem editPilotToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem1;

		private TableLayoutPanel tableLayoutPanel1;

		private Label label1;

		private TextBox unitNameEdit;

		private ToolStrip toolStrip1;

		private ToolStripButton importMechButton;

		private ToolStripButton addGenericUnitButton;

		private ContextMenuStrip unitContextMenuStrip1;

		private ToolStripMenuItem editToolStripMenuItem;

		private ToolStripMenuItem removeToolStripMenuItem;

		public Force TheForce
		{
			get
			{
				return this.theForce;
			}
			set
			{
				// The list is rebuilt before the name is copied; writing the TextBox text raises
				// unitNameEdit_TextChanged, which stores the same name back into the force.
				this.theForce = value;
				this.SetList();
				if (this.theForce != null)
				{
					this.unitNameEdit.Text = this.theForce.Name;
				}
			}
		}

		/// <summary>
		/// Unlike UpdateControl, this calls UpdateCB without a null check.
		/// </summary>
		public void RefreshList()
		{
			this.SetList();
			this.UpdateCB();
		}

		public int TotalBV
		{
			get
			{
				return this.theForce.TotalBV;
			}
		}

		public int MechCount
		{
			get
			{
				return this.theForce.Units.Count;
			}
		}

		public ScenarioListForceControl()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Rebuilds every row from the force: one row per unit carrying the unit in Tag, an
		/// optional tag-missile row, then a bold total row; only unit rows have a Tag, so right
		/// clicks on the other rows do nothing.
		/// </summary>
		private void SetList()
		{
			this.listView1.Items.Clear();
			if (this.theForce == null)
			{
				return;
			}

			foreach (Unit unit in this.theForce.Units)
			{
				string[] cells = new[]
				{
					unit.Name,
					unit.Tonnage.ToString(),
					unit.BaseBV.ToString(),
					unit.CrewName,
					unit.SkillString,
					unit.AdjustedBV.ToString(),
					"",
					"",
					""
				};
				// A unit with C3 adds the force-wide C3 value to its total, e.g. Adjusted BV 1200
				// with C3Value 150 gives a Total cell of 1350.
				int total = unit.AdjustedBV;
				if (unit.HasC3 != C3Types.NoC3)
				{
					cells[6] = "Y";
					cells[7] = this.theForce.C3Value.ToString();
					total += this.theForce.C3Value;
				}
				cells[8] = total.ToString();
				var row = new ListViewItem(cells) {Tag = unit};
				this.listView1.Items.Add(row);
			}
			// The tag row appears only for a positive TagValue and fills only the name and last
			// column.
			if (this.theForce.TagValue > 0)
			{
				string[] tagCells = new[]
				{
					"Tag Missiles",
					"",
					"",
					"",
					"",
					"",
					"",
					"",
					this.theForce.TagValue.ToString()
				};
				var tagRow = new ListViewItem(tagCells);
				this.listView1.Items.Add(tagRow);
			}
			var totalCells = new[]
			{
				"Total",
				this.theForce.TonnageTotal.ToString(),
				this.theForce.BaseBV.ToString(),
				"",
				"",
				this.theForce.AdjustedBV.ToString(),
				"",
				this.theForce.C3.ToString(),
				this.theForce.TotalBV.ToString()
			};
			var totalRow = new ListViewItem(totalCells);
			// The bold font is derived from the row's default font on the first rebuild and reused
			// afterwards.
			totalRow.Font = this.totalRowFont ??= new Font(totalRow.Font, FontStyle.Bold);
			this.listView1.Items.Add(totalRow);
		}

		private void listView1_DragEnter(object sender, DragEventArgs e)
		{
			// Any of the four accepted payload types allows a Move; anything else is refused.
			e.Effect = DragDropEffects.None;
			var mechLibraryEntry = e.Data.GetData(typeof(MechLibraryEntry)) as MechLibraryEntry;
			if (mechLibraryEntry != null)
			{
				e.Effect = DragDropEffects.Move;
			}
			var mechPilot = e.Data.GetData(typeof(MechPilot)) as MechPilot;
			if (mechPilot != null)
			{
				e.Effect = DragDropEffects.Move;
			}
			var force = e.Data.GetData(typeof(Force)) as Force;
			if (force != null)
			{
				e.Effect = DragDropEffects.Move;
			}
			var topForce = e.Data.GetData(typeof(TopForce)) as TopForce;
			if (topForce != null)
			{
				e.Effect = DragDropEffects.Move;
			}
		}

		/// <summary>
		/// Each payload type is checked on its own. A library entry becomes a new MechPilot
		/// wrapping its mech, while a dropped MechPilot is added as given.
		/// </summary>
		private void listView1_DragDrop(object sender, DragEventArgs e)
		{
			var mechLibraryEntry = e.Data.GetData(typeof(MechLibraryEntry)) as MechLibraryEntry;
			if (mechLibraryEntry != null)
			{
				Mech mech = mechLibraryEntry.GetMech();
				var newUnit = new MechPilot();
				newUnit.TheMech = mech;
				this.theForce.AddUnit(newUnit);
				this.SetList();
				this.SetModified();
			}
			var mechPilot = e.Data.GetData(typeof(MechPilot)) as MechPilot;
			if (mechPilot != null)
			{
				this.theForce.AddUnit(mechPilot);
				this.SetList();
				this.SetModified();
			}
			// A TopForce payload is used only when it can be cast to Force.
			var droppedForce = e.Data.GetData(typeof(Force)) as Force ?? e.Data.GetData(typeof(TopForce)) as Force;
			if (droppedForce != null)
			{
				this.AddUnitMechs(droppedForce);
				this.SetList();
				this.SetModified();
			}
			// Runs even when no branch matched.
			this.UpdateControl();
		}

		/// <summary>
		/// Flattens a force tree depth-first, each force's own units before those of its
		/// sub-forces; e.g. a force with two units and one sub-force holding one unit adds the two,
		/// then the one.
		/// </summary>
		private void AddUnitMechs(Force theUnit)
		{
			foreach (Unit unit in theUnit.Units)
			{
				this.theForce.AddUnit(unit);
			}
			foreach (Force subForce in theUnit.SubForces)
			{
				this.AddUnitMechs(subForce);
			}
		}

		private void UpdateControl()
		{
			if (this.UpdateCB != null)
			{
				this.UpdateCB();
			}
		}

		private void listView1_MouseClick(object sender, MouseEventArgs e)
		{

            // Only right clicks open a menu, and only over a row whose Tag is a unit.
            if (e.Button != MouseButtons.Right) return;

			var listView = (ListView)sender;
			ListViewItem itemAt = listView.GetItemAt(e.X, e.Y);
			if (itemAt == null)
			{
				return;
			}
			this.contextUnit = (itemAt.Tag as Unit);
			if (this.contextUnit == null)
			{
				return;
			}
			// A MechPilot gets the mech menu, a GenericUnit the simpler menu, and any other unit
			// type no menu.
			if (this.contextUnit is MechPilot)
			{
				this.mpContextMenuStrip1.Show(listView, e.Location);
				return;
			}
			if (this.contextUnit is GenericUnit)
			{
				this.unitContextMenuStrip1.Show(listView, e.Location);
				return;
			}
		}

		/// <summary>
		/// Wired to the Remove item of both context menus.
		/// </summary>
		private void removeMechToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.contextUnit == null)
			{
				return;
			}
			this.theForce.RemoveUnit(this.contextUnit);
			this.SetList();
			this.UpdateControl();
			this.SetModified();
		}

		private void editPilotToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.contextUnit == null)
			{
				return;
			}
			if (!(this.contextUnit is MechPilot))
			{
				return;
			}
			// The dialog edits a copy, or a fresh Pilot when none is set, so Cancel leaves the
			// unit's pilot unchanged; on OK the copy replaces it.
			var mechPilot = this.contextUnit as MechPilot;
			Pilot pilot;
			if (mechPilot.ThePilot == null)
			{
				pilot = new Pilot();
			}
			else
			{
				pilot = Pilot.Copy(mechPilot.ThePilot);
			}
			var editPilotDialog = new EditPilotDialog(pilot);
			if (editPilotDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			mechPilot.ThePilot = pilot;
			this.theForce.EditUnit(mechPilot);
			this.SetList();
			this.UpdateControl();
			this.SetModified();
		}

		private void editMechToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Requires a MechPilot that already has a mech.
			if (this.contextUnit == null || !(this.contextUnit is MechPilot) || ((MechPilot)this.contextUnit).TheMech == null)
			{
				return;
			}
			if (this.EditMechCB != null)
			{
				this.EditMechCB((MechPilot)this.contextUnit);
			}
			// This handler neither rebuilds the list nor raises ModifiedCB.
			this.theForce.EditUnit(this.contextUnit);
		}

		private void SetModified()
		{
			if (this.ModifiedCB != null)
			{
				this.ModifiedCB();
			}
		}

		private void unitNameEdit_TextChanged(object sender, EventArgs e)
		{
			// Also runs when the TheForce setter writes the name into the box.
			this.theForce.Name = this.unitNameEdit.Text;
		}

		private void importMechButton_Click(object sender, EventArgs e)
		{
			var openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "Mech Files (*.mech)|*.mech|All Files (*.*)|*.*";
			openFileDialog.FilterIndex = 0;
			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			// The loaded mech is wrapped in a new MechPilot, just as for a dropped library entry.
			Mech mech = Mech.LoadFile(openFileDialog.FileName);
			var newUnit = new MechPilot();
			newUnit.TheMech = mech;
			this.theForce.AddUnit(newUnit);
			this.SetList();
			this.SetModified();
			this.UpdateControl();
		}

		static ScenarioListForceControl()
		{
			unitString = "Unit";
			tonnageString = "Tonnage";
			baseBVString = "Base BV";
			pilotSpacerString = "";
			pilotString = "Crew";
			pilotSkillString = "Crew Skill";
			adjustedBVString = "Adjusted BV";
			c3String = "C3";
			c3BVString = "C3 BV";
			totalString = "Total";
			// columns must exist before initColumnData runs, because that method walks it to
			// compute offsets.
			columns = new[]
			{
				unitString,
				tonnageString,
				baseBVString,
				pilotSpacerString,
				pilotString,
				pilotSkillString,
				adjustedBVString,
				c3String,
				c3BVString,
				totalString
			};
			initColumnData();
		}

		private static void initColumnData()
		{
			tableHeaderFont = new Font("Arial Narrow", 12f, FontStyle.Underline);
			tableValueFont = new Font("Arial Narrow", 12f);
			tableTotalFont = new Font("Arial Narrow", 12f, FontStyle.Bold);
			unitNameFont = new Font("Battletech Oldstyle", 16f);
			colWidths = new Dictionary<string, int>();
			colWidths[unitString] = 200;
			colWidths[tonnageString] = 75;
			colWidths[baseBVString] = 75;
			colWidths[pilotSpacerString] = 20;
			colWidths[pilotString] = 150;
			colWidths[pilotSkillString] = 100;
			colWidths[adjustedBVString] = 100;
			colWidths[c3String] = 50;
			colWidths[c3BVString] = 100;
			colWidths[totalString] = 100;
			colStarts = new Dictionary<string, int>();
			int start = 0;
			// Running sum of widths gives offsets Unit 0, Tonnage 200, Base BV 275, spacer 350,
			// Crew 370, Crew Skill 520, Adjusted BV 620, C3 720, C3 BV 770, Total 870, so the
			// table is 970 wide.
			foreach (string key in columns)
			{
				colStarts[key] = start;
				start += colWidths[key];
			}
		}

		/// <summary>
		/// Draws the force name, a summary line, a black header band with white titles, one row per
		/// unit and a bold total row; tag missiles are not drawn here. Line heights come from
		/// measuring "Tg" in each font.
		/// </summary>
		public int DrawOverview(Graphics g, int x, int y, float multiplier, int overallTotal)
		{
			SizeF nameSize = g.MeasureString("Tg", unitNameFont);
			g.DrawString(this.theForce.Name, unitNameFont, Brushes.Black, new PointF(x, y));
			y += (int)nameSize.Height;
			string text = "(";
			// A count of zero or one reads "Unit.", e.g. "0 Unit.".
			text = text + this.theForce.Units.Count + ((this.theForce.Units.Count <= 1) ? " Unit." : " Units.");
			text = text + " Force Size Multiplier: " + multiplier.ToString() + " Total Value: " + overallTotal.ToString() + ")";
			g.DrawString(text, unitNameFont, Brushes.Black, new PointF(x, y));
			y += (int)nameSize.Height;
			SizeF headerSize = g.MeasureString("Tg", tableHeaderFont);
			// The band spans from the first column's start to the end of the Total column, 970
			// wide.
			var headerBand = new RectangleF(x, y, colStarts[totalString] + colWidths[totalString], headerSize.Height);
			g.FillRectangle(Brushes.Black, headerBand);
			foreach (string column in columns)
			{
				this.DrawHeader(g, column, x, y);
			}
			y += (int)headerSize.Height;
			SizeF valueSize = g.MeasureString("Tg", tableValueFont);
			foreach (Unit unit in this.theForce.Units)
			{
				foreach (string column in columns)
				{
					this.DrawText(g, column, this.GetText(unit, column), x, y);
				}
				y += (int)valueSize.Height;
			}
			foreach (string column in columns)
			{
				this.DrawTotal(g, column, this.GetTotalText(column), x, y);
			}
			// The returned y is the top of the total row, not below it, so a caller placing
			// content underneath needs to add that row's height.
			return y;
		}

		/// <summary>
		/// Returns one unit's cell text for a column; the spacer column and unknown names give an
		/// empty string. The Total column repeats SetList's sum of Adjusted BV plus C3Value for
		/// units with C3.
		/// </summary>
		private string GetText(Unit thisUnit, string colName)
		{
			if (colName == unitString)
			{
				return thisUnit.Name;
			}
			if (colName == tonnageString)
			{
				return thisUnit.Tonnage.ToString();
			}
			if (colName == baseBVString)
			{
				return thisUnit.BaseBV.ToString();
			}
			if (colName == pilotString)
			{
				return thisUnit.CrewName;
			}
			if (colName == pilotSkillString)
			{
				return thisUnit.SkillString;
			}
			if (colName == adjustedBVString)
			{
				return thisUnit.AdjustedBV.ToString();
			}
			if (colName == c3String)
			{
				if (thisUnit.HasC3 == C3Types.NoC3)
				{
					return "";
				}
				return "Y";
			}
			else
			{
				if (colName == c3BVString)
				{
					// Only a unit with C3 shows the force's C3 value, which its Total adds; the cell
					// of a unit without C3 stays empty, as in the C3 column.
					if (thisUnit.HasC3 == C3Types.NoC3)
					{
						return "";
					}
					return this.theForce.C3Value.ToString();
				}
				if (colName != totalString)
				{
					return "";
				}
				int total = thisUnit.AdjustedBV;
				if (thisUnit.HasC3 != C3Types.NoC3)
				{
					total += this.theForce.C3Value;
				}
				return total.ToString();
			}
		}

		/// <summary>
		/// Columns with no total, such as Crew, Crew Skill and C3, stay empty; the C3 BV cell shows
		/// the force's C3 rather than its per-unit C3Value.
		/// </summary>
		private string GetTotalText(string colName)
		{
			if (colName == unitString)
			{
				return "Total";
			}
			if (colName == tonnageString)
			{
				return this.theForce.TonnageTotal.ToString();
			}
			if (colName == baseBVString)
			{
				return this.theForce.BaseBV.ToString();
			}
			if (colName == adjustedBVString)
			{
				return this.theForce.AdjustedBV.ToString();
			}
			if (colName == c3BVString)
			{
				return this.theForce.C3.ToString();
			}
			if (colName == totalString)
			{
				return this.theForce.TotalBV.ToString();
			}
			return "";
		}

		/// <summary>
		/// Numeric columns are right-aligned, skill and C3 centered and text columns left-aligned;
		/// a new StringFormat is made on each call.
		/// </summary>
		private StringFormat GetFormat(string column)
		{
			var result = new StringFormat();
			if (column == tonnageString || column == baseBVString || column == adjustedBVString || column == c3BVString || column == totalString)
			{
				result.Alignment = StringAlignment.Far;
			}
			else
			{
				if (column == pilotSkillString || column == c3String)
				{
					result.Alignment = StringAlignment.Center;
				}
				else
				{
					result.Alignment = StringAlignment.Near;
				}
			}
			return result;
		}

		/// <summary>
		/// Header, value and total cells share this layout: a rectangle at the column's offset and
		/// width, one line of the given font high.
		/// </summary>
		private void DrawHeader(Graphics g, string column, int x, int y)
		{
			SizeF rowSize = g.MeasureString("Tg", tableHeaderFont);
			var layoutRectangle = new RectangleF(x + colStarts[column], y, colWidths[column], rowSize.Height);
			g.DrawString(column, tableHeaderFont, Brushes.White, layoutRectangle, this.GetFormat(column));
		}

		private void DrawText(Graphics g, string column, string s, int x, int y)
		{
			SizeF rowSize = g.MeasureString("Tg", tableValueFont);
			var layoutRectangle = new RectangleF(x + colStarts[column], y, colWidths[column], rowSize.Height);
			g.DrawString(s, tableValueFont, Brushes.Black, layoutRectangle, this.GetFormat(column));
		}

		private void DrawTotal(Graphics g, string column, string s, int x, int y)
		{
			SizeF rowSize = g.MeasureString("Tg", tableTotalFont);
			var layoutRectangle = new RectangleF(x + colStarts[column], y, colWidths[column], rowSize.Height);
			g.DrawString(s, tableTotalFont, Brushes.Black, layoutRectangle, this.GetFormat(column));
		}

		/// <summary>
		/// The dialog edits the new unit in place; it is added unless the dialog returns Cancel.
		/// </summary>
		private void addGenericUnitButton_Click(object sender, EventArgs e)
		{
			var genericUnit = new GenericUnit();
			var editGenericUnitForm = new EditGenericUnitForm();
			editGenericUnitForm.TheUnit = genericUnit;
			if (editGenericUnitForm.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			this.theForce.AddUnit(genericUnit);
			this.SetList();
			this.SetModified();
			this.UpdateControl();
		}

		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var genericUnit = this.contextUnit as GenericUnit;
			if (genericUnit == null)
			{
				return;
			}
			var editGenericUnitForm = new EditGenericUnitForm();
			editGenericUnitForm.TheUnit = genericUnit;
			// Only OK updates the force and notifies the owner.
			if (editGenericUnitForm.ShowDialog() == DialogResult.OK)
			{
				this.theForce.EditUnit(genericUnit);
				this.SetList();
				this.UpdateControl();
				this.SetModified();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The list has nine columns matching SetList's nine cells, while the drawn table has ten
		/// because of the spacer; AllowDrop on the list enables the drag handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenarioListForceControl));
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.mpContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.editMechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editPilotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.removeMechToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.unitNameEdit = new System.Windows.Forms.TextBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.importMechButton = new System.Windows.Forms.ToolStripButton();
			this.addGenericUnitButton = new System.Windows.Forms.ToolStripButton();
			this.unitContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mpContextMenuStrip1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.unitContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.tableLayoutPanel1.SetColumnSpan(this.listView1, 4);
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(3, 29);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(669, 248);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseClick);
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Mech";
            this.columnHeader6.Width = 116;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Tonnage";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Base BV";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader8.Width = 100;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Pilot";
            this.columnHeader9.Width = 105;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Pilot Skill";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Adjusted BV";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader11.Width = 77;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "C3";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader12.Width = 28;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "C3 BV";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Total BV";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mpContextMenuStrip1
            // 
            this.mpContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMechToolStripMenuItem,
            this.editPilotToolStripMenuItem,
            this.toolStripMenuItem1,
            this.removeMechToolStripMenuItem});
            this.mpContextMenuStrip1.Name = "contextMenuStrip1";
            this.mpContextMenuStrip1.Size = new System.Drawing.Size(137, 76);
            // 
            // editMechToolStripMenuItem
            // 
            this.editMechToolStripMenuItem.Name = "editMechToolStripMenuItem";
            this.editMechToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.editMechToolStripMenuItem.Text = "Edit Mech...";
            this.editMechToolStripMenuItem.Click += new System.EventHandler(this.editMechToolStripMenuItem_Click);
            // 
            // editPilotToolStripMenuItem
            // 
            this.editPilotToolStripMenuItem.Name = "editPilotToolStripMenuItem";
            this.editPilotToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.editPilotToolStripMenuItem.Text = "Edit Pilot...";
            this.editPilotToolStripMenuItem.Click += new System.EventHandler(this.editPilotToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // removeMechToolStripMenuItem
            // 
            this.removeMechToolStripMenuItem.Name = "removeMechToolStripMenuItem";
            this.removeMechToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.removeMechToolStripMenuItem.Text = "Remove";
            this.removeMechToolStripMenuItem.Click += new System.EventHandler(this.removeMechToolStripMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 214F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.listView1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.unitNameEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(675, 280);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Unit Name:";
            // 
            // unitNameEdit
            // 
            this.unitNameEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitNameEdit.Location = new System.Drawing.Point(69, 3);
            this.unitNameEdit.Name = "unitNameEdit";
            this.unitNameEdit.Size = new System.Drawing.Size(208, 20);
            this.unitNameEdit.TabIndex = 2;
            this.unitNameEdit.TextChanged += new System.EventHandler(this.unitNameEdit_TextChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importMechButton,
            this.addGenericUnitButton});
            this.toolStrip1.Location = new System.Drawing.Point(300, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(375, 26);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // importMechButton
            // 
            this.importMechButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.importMechButton.Image = ((System.Drawing.Image)(resources.GetObject("importMechButton.Image")));
            this.importMechButton.ImageTransparentColor = System.Drawing.Color.White;
            this.importMechButton.Name = "importMechButton";
            this.importMechButton.Size = new System.Drawing.Size(23, 23);
            this.importMechButton.Text = "Import Mech from File...";
            this.importMechButton.Click += new System.EventHandler(this.importMechButton_Click);
            // 
            // addGenericUnitButton
            // 
            this.addGenericUnitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addGenericUnitButton.Image = global::ScenarioEditor.Properties.Resources.AddGenericUnit;
            this.addGenericUnitButton.ImageTransparentColor = System.Drawing.Color.White;
            this.addGenericUnitButton.Name = "addGenericUnitButton";
            this.addGenericUnitButton.Size = new System.Drawing.Size(23, 23);
            this.addGenericUnitButton.Text = "Add Generic Unit...";
            this.addGenericUnitButton.Click += new System.EventHandler(this.addGenericUnitButton_Click);
            // 
            // unitContextMenuStrip1
            // 
            this.unitContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.unitContextMenuStrip1.Name = "unitContextMenuStrip1";
            this.unitContextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.editToolStripMenuItem.Text = "Edit...";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeMechToolStripMenuItem_Click);
            // 
            // ScenarioListForceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ScenarioListForceControl";
            this.Size = new System.Drawing.Size(675, 280);
            this.mpContextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.unitContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Signature of EditMechCB.
		/// </summary>
		public delegate void EditMechDelegate(MechPilot mp);

		public delegate void ModifiedDelegate();

		public delegate void UpdateControlDelegate();
	}
}
