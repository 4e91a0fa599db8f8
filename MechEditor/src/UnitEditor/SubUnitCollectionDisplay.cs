/*
 * Lays out one SubUnitDisplay per force in a force tree as a vertical, scrollable stack, visiting
 * each force before its sub-forces and indenting each level by a further 10 pixels. A per-force
 * minimized flag, kept in a dictionary, decides each display's height. SetControls rebuilds the
 * whole stack whenever the tree changes, while MoveControls only resizes and restacks the existing
 * displays after a minimize toggle or a resize. Drop and edit callbacks from the child displays
 * are passed straight on to the host's delegates.
 */
using libmech.net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UnitEditor {
	public partial class SubUnitCollectionDisplay : UserControl {

		/// <summary>
		/// Forces with no entry count as expanded, as UnitIsMinimized shows.
		/// </summary>
		private Dictionary<Force, bool> UnitMinimizedDictionary;

		public delegate void SuccessfulDropDelegate(UnitDragInfo di, MechPilot to);
		public SuccessfulDropDelegate SuccessfulDropCB;

		public delegate void EditMechDelegate(MechPilot mp);
		public EditMechDelegate EditMechCB;

		Force theUnit;

		List<SubUnitDisplay> displays;
		public SubUnitCollectionDisplay() {
			InitializeComponent();
			displays = new List<SubUnitDisplay>();
			UnitMinimizedDictionary = new Dictionary<Force, bool>();
		}

		public void MinimizeUnit(Force theUnit, bool value) {
			// Also wired as each child's minimize callback; relayout is needed because every
			// display below the toggled one shifts.
			UnitMinimizedDictionary[theUnit] = value;
			MoveControls();
		}

		public bool UnitIsMinimized(Force theUnit) {
			return (UnitMinimizedDictionary.ContainsKey(theUnit) && UnitMinimizedDictionary[theUnit]);
		}

		int InterControlBuffer {
			get { return 10; }
		}

		public Force TheUnit {
			get { return theUnit; }
			set {
				theUnit = value;
				SetControls();
			}
		}

		public void InitializeUnit(Force theUnit) {
			// Clearing drops flags left from a previously shown tree.
			this.UnitMinimizedDictionary.Clear();
			this.InitMinimize(theUnit);
			TheUnit = theUnit;
		}

		private void InitMinimize(Force theUnit) {
			// A force with no units of its own starts collapsed to its header.
			UnitMinimizedDictionary[theUnit] = theUnit.Units.Count == 0;
			foreach (Force sub in theUnit.SubForces) {
				InitMinimize(sub);
			}
		}

		private void SetControls() {
			this.SuspendLayout();
			foreach (SubUnitDisplay display in this.displays) {
				display.Dispose();
				Controls.Remove(display);
			}
			displays.Clear();
			if (theUnit != null) {
				cur_y = InterControlBuffer;
				// The root is indented 10 pixels, its sub-forces 20, theirs 30.
				AddUnitControls(theUnit, InterControlBuffer);
			}
			this.ResumeLayout();
		}

		private void AddUnitControls(Force theUnit, int indent) {
			this.SuspendLayout();
			CreateUnitControl(theUnit, indent);
			foreach (Force sub in theUnit.SubForces) {
				AddUnitControls(sub, indent + InterControlBuffer);
			}
			this.ResumeLayout();
		}

		/// <summary>
		/// Running top edge for the next display, in scrolled-content coordinates; reset before
		/// each full pass.
		/// </summary>
		int cur_y;
		private void CreateUnitControl(Force theUnit, int indent) {
			SubUnitDisplay sud = new SubUnitDisplay();
			sud.Location = new Point(indent, cur_y + AutoScrollPosition.Y);
			sud.Size = GetControlSize(theUnit, indent);
			
			sud.TheUnit = theUnit;
			sud.AutoSize = true;
			sud.MinimizeCB += new SubUnitDisplay.MinimizeDelegate(MinimizeUnit);
			sud.Minimized = UnitIsMinimized(theUnit);

			sud.SuccessfulDropCB += new SubUnitDisplay.SuccessfulDropDelegate(SuccessfulDrop);
			sud.EditMechCB += new SubUnitDisplay.EditMechDelegate(EditMech);
			cur_y += sud.Height + InterControlBuffer;
			displays.Add(sud);
			this.Controls.Add(sud);
		}

		/// <summary>
		/// Width leaves room for the indent, a vertical scrollbar and 5 pixels; for example, with
		/// Width 519, indent 10 and a 17-pixel scrollbar it gives 487. Height is the header alone
		/// when minimized, one row of pilot controls when all units fit across, otherwise two rows.
		/// </summary>
		private Size GetControlSize(Force theUnit, int indent) {
			Size ret = new Size();
			ret.Width = this.Width - (indent + SystemInformation.VerticalScrollBarWidth + 5);

			if (this.UnitIsMinimized(theUnit)) {
				ret.Height = SubUnitDisplay.HeaderHeight;
				return ret;
			}

			if (ret.Width > theUnit.Units.Count * MechPilotControl.DefaultWidth) {
				ret.Height = MechPilotControl.DefaultHeight + SubUnitDisplay.HeaderHeight + 15 + MechPilotCollectionDisplay.VerticalBuffer;
			} else {
				ret.Height = SubUnitDisplay.HeaderHeight + 15;
				ret.Height += 2 * MechPilotControl.DefaultHeight + MechPilotCollectionDisplay.VerticalBuffer;
				ret.Height += MechPilotCollectionDisplay.VerticalBuffer;
			}
			return ret;
		}

		public void MoveControls() {
			// Guards against calls made before the constructor has created the list.
			if (displays == null) {
				return;
			}
			this.SuspendLayout();
			cur_y = InterControlBuffer;
			foreach (SubUnitDisplay display in displays) {
				// A display's X was set to its indent at creation, so it serves as the indent
				// here.
				display.Size = GetControlSize(display.TheUnit, display.Location.X);
				// cur_y counts from the top of the scrolled content, the location from the view.
				display.Location = new Point(display.Location.X, cur_y + AutoScrollPosition.Y);
				cur_y += display.Height + InterControlBuffer;
			}
			this.ResumeLayout();
		}

		private void SubUnitCollectionDisplay_Resize(object sender, EventArgs e) {
			MoveControls();
		}

		private void SuccessfulDrop(UnitDragInfo di, MechPilot to) {
			if (SuccessfulDropCB != null) {
				SuccessfulDropCB(di, to);
			}
		}

		internal void ShowSubUnit(Force selectedUnit) {
			// Only the first display showing the selected force is scrolled to.
			foreach (SubUnitDisplay display in displays) {
				if (display.TheUnit == selectedUnit) {
					this.ScrollControlIntoView(display);
					break;
				}
			}
		}

		private void EditMech(MechPilot mp) {
			if (EditMechCB != null) {
				EditMechCB(mp);
			}
		}
	}
}
