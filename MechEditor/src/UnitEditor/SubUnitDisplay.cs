/*
 * Shows one force as a header bar with its name and a minimize button, above a
 * MechPilotCollectionDisplay listing the force's units. Toggling the button only swaps the button
 * image and reports the new state upward; the parent collection resizes this control. Drop and
 * edit callbacks from the inner list are forwarded unchanged. The control also accepts catalogue
 * entries dragged onto the list, turning each into a new unit of the force.
 */
using libmech.net;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace UnitEditor {
	public partial class SubUnitDisplay : UserControl {
		Force theUnit;

		public delegate void MinimizeDelegate(Force unit, bool value);
		public MinimizeDelegate MinimizeCB;

		public delegate void SuccessfulDropDelegate(UnitDragInfo di, MechPilot to);
		public SuccessfulDropDelegate SuccessfulDropCB;

		public delegate void EditMechDelegate(MechPilot mp);
		public EditMechDelegate EditMechCB;

		public SubUnitDisplay() {
			InitializeComponent();
			this.mechPilotCollectionDisplay1.SuccessfulDropCB += new MechPilotCollectionDisplay.SuccessfulDropDelegate(SuccessfulDrop);
			mechPilotCollectionDisplay1.EditMechCB += new MechPilotCollectionDisplay.EditMechDelegate(EditMech);
		}

		public Force TheUnit {
			get { return theUnit; }
			set {
				this.SuspendLayout();
				theUnit = value;
				// The name is read straight from the value, so a null force throws here.
				nameLabel.Text = theUnit.Name;
				this.mechPilotCollectionDisplay1.TheUnit = theUnit;
				this.ResumeLayout();
			}
		}

		public static int HeaderHeight {
			get { return 24; }
		}

		bool minimized;
		public bool Minimized {
			get { return minimized; }
			set {
				minimized = value;
				SetButtonGraphic();
			}
		}

		private void minimizeButton_Click(object sender, EventArgs e) {
			// State is flipped before the callback, so the parent receives the new value.
			Minimized = !Minimized;
			if (MinimizeCB != null) {
				MinimizeCB(theUnit, Minimized);
			}
			SetButtonGraphic();
		}

		private void SetButtonGraphic() {
			if (Minimized) {
				this.minimizeButton.Image = MechEditor.Properties.Resources.ExpandPanel;
			} else {
				this.minimizeButton.Image = MechEditor.Properties.Resources.ClosePanel;
			}
		}

		private void SuccessfulDrop(UnitDragInfo di, MechPilot to) {
			if (SuccessfulDropCB != null) {
				SuccessfulDropCB(di, to);
			}
		}

		private void EditMech(MechPilot mp) {
			if (EditMechCB != null) {
				EditMechCB(mp);
			}
		}

		private void mechPilotCollectionDisplay1_DragEnter(object sender, DragEventArgs e) {
			// Starting at None rejects any drag that is neither a UnitDragInfo carrying an object
			// nor a catalogue entry.
			e.Effect = DragDropEffects.None;
			UnitDragInfo info = e.Data.GetData(typeof(UnitDragInfo)) as UnitDragInfo;
			if (info != null) {
				if (info.draggedObj != null) {
					e.Effect = DragDropEffects.Move;
				}
			}
			MechLibraryEntry mle = e.Data.GetData(typeof(MechLibraryEntry)) as MechLibraryEntry;
			if (mle != null) {
				e.Effect = DragDropEffects.Move;
			}
		}

		/// <summary>
		/// A dropped UnitDragInfo is handled by the collection display itself, which adds the
		/// pairing that the host moves the object into; only catalogue entries are handled here.
		/// </summary>
		private void mechPilotCollectionDisplay1_DragDrop(object sender, DragEventArgs e) {
			MechLibraryEntry mle = e.Data.GetData(typeof(MechLibraryEntry)) as MechLibraryEntry;
			if (mle != null) {
				MechPilot mp = new MechPilot();
				mp.TheMech = mle.GetMech();
				UnitDragInfo di = new UnitDragInfo(mp.TheMech);
				// The unit is added to the force before the callback fires, so the host already
				// sees it in the force.
				this.theUnit.AddUnit(mp);
				SuccessfulDrop(di, mp);
			}
		}

	}
}
