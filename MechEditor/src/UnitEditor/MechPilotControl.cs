/*
 * A fixed-size card for one unit: a mech/pilot pairing shows a picture and a text line for each
 * half, and any other unit shows only its name. Pressing the left button on either half starts a
 * move drag carrying a UnitDragInfo with the pairing and that half's object. A mech or pilot
 * dropped on a pairing card is not applied here; it is passed to SuccessfulDropCB together with
 * the target pairing. Edit Mech goes out through EditMechCB, while Edit Pilot runs the pilot
 * dialog here and reports through ModifiedCB. The callbacks are public fields set by the owner and
 * are skipped when null.
 */
using libmech.net;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UnitEditor
{
    /// <summary>
    /// A card for one pairing: the mech on the left, the pilot on the right; either may be empty.
    /// Each half can be dragged to another card or a pool, and a mech or pilot dropped on the card
    /// is handed to the owner.
    /// </summary>
    public class MechPilotControl : UserControl
    {
        public static int DefaultWidth { get { return 300; } }
        public static int DefaultHeight { get { return 110; } }

        public MechPilotCollectionDisplay.SuccessfulDropDelegate SuccessfulDropCB;
        public MechPilotCollectionDisplay.ModifiedDelegate ModifiedCB;
        public MechPilotCollectionDisplay.EditMechDelegate EditMechCB;

        internal Label mechLabel = new Label { Location = new Point(2, 70), Size = new Size(146, 38) };
        internal Label pilotLabel = new Label { Location = new Point(152, 70), Size = new Size(146, 38) };
        internal PictureBox mechPicture = new PictureBox { Location = new Point(2, 2), Size = new Size(146, 66), SizeMode = PictureBoxSizeMode.Zoom };
        internal PictureBox pilotPicture = new PictureBox { Location = new Point(152, 2), Size = new Size(146, 66), SizeMode = PictureBoxSizeMode.Zoom };
        private Unit theUnit;

        public MechPilotControl()
        {
            Size = new Size(DefaultWidth, DefaultHeight);
            BorderStyle = BorderStyle.FixedSingle;
            AllowDrop = true;
            Controls.AddRange(new Control[] { mechPicture, mechLabel, pilotPicture, pilotLabel });
            // The picture and the label of a half both start the drag, so the whole half acts as a
            // handle; Pairing is read when the button is pressed, so the current unit is used.
            foreach (Control half in new Control[] { mechPicture, mechLabel })
                half.MouseDown += (s, e) => StartDrag(e, Pairing?.TheMech);
            foreach (Control half in new Control[] { pilotPicture, pilotLabel })
                half.MouseDown += (s, e) => StartDrag(e, Pairing?.ThePilot);
            DragEnter += MechPilotControl_DragEnter;
            DragDrop += MechPilotControl_DragDrop;
            ContextMenu = new ContextMenu(new[]
            {
                new MenuItem("Edit Mech", (s, e) => { if (Pairing?.TheMech != null) EditMechCB?.Invoke(Pairing); }),
                new MenuItem("Edit Pilot", (s, e) => EditPilot())
            });
        }

        /// <summary>
        /// This is null whenever the unit is not a MechPilot, which turns off dragging, dropping
        /// and both menu entries.
        /// </summary>
        private MechPilot Pairing
        {
            get { return theUnit as MechPilot; }
        }

        /// <summary>
        /// The unit shown; a unit that is not a pairing shows its name only.
        /// </summary>
        public Unit TheMechPilot
        {
            get { return theUnit; }
            set { theUnit = value; ShowUnit(); }
        }

        private void ShowUnit()
        {
            MechPilot mp = Pairing;
            if (mp == null)
            {
                // A unit that is not a pairing shows its name in the mech label only.
                mechLabel.Text = theUnit.Name;
                return;
            }
            Mech mech = mp.TheMech;
            // The label has two lines: name and variant, then the tonnage, for example "55 tons".
            mechLabel.Text = mech == null ? "(no mech)" : mech.Name + " " + mech.Variant + "\n" + mech.Tonnage + " tons";
            mechPicture.Image = mech == null ? null : GraphicLibrary.GetGraphic(GraphicLibrary.MechCategory, mech.Graphic);
            Pilot pilot = mp.ThePilot;
            pilotLabel.Text = pilot == null ? "(no pilot)" : pilot.Name + "\n" + pilot.SkillString;
            pilotPicture.Image = pilot == null ? null : GraphicLibrary.GetGraphic(GraphicLibrary.PilotCategory, pilot.Graphic);
        }

        private void StartDrag(MouseEventArgs e, object obj)
        {
            // Only the left button drags, and only when that half holds something, so an empty
            // half or a right click for the menu starts nothing.
            if (e.Button == MouseButtons.Left && obj != null)
            {
                DataObject data = new DataObject();
                // The data is keyed by the UnitDragInfo type, which is how the cards and the pools
                // look it up.
                data.SetData(typeof(UnitDragInfo), new UnitDragInfo(Pairing, obj));
                DoDragDrop(data, DragDropEffects.Move);
            }
        }

        private void MechPilotControl_DragEnter(object sender, DragEventArgs e)
        {
            UnitDragInfo info = e.Data.GetData(typeof(UnitDragInfo)) as UnitDragInfo;
            // A move is accepted only onto a pairing card and only for a mech or a pilot; a
            // dragged MechLibraryEntry carries no UnitDragInfo, so it gets None.
            e.Effect = Pairing != null && info != null && (info.draggedObj is Mech || info.draggedObj is Pilot) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void MechPilotControl_DragDrop(object sender, DragEventArgs e)
        {
            UnitDragInfo info = e.Data.GetData(typeof(UnitDragInfo)) as UnitDragInfo;
            // The drop repeats the enter test on its own data and leaves the actual move to the
            // callback.
            if (Pairing != null && info != null && (info.draggedObj is Mech || info.draggedObj is Pilot))
                SuccessfulDropCB?.Invoke(info, Pairing);
        }

        /// <summary>
        /// Edits a copy of the pilot, or a new one, and takes it on OK.
        /// </summary>
        internal void EditPilot()
        {
            if (Pairing == null)
                return;
            // The dialog writes onto the object it is given, so it edits a copy and Cancel leaves
            // the current pilot as it was; a pairing with no pilot gets a new one.
            Pilot pilot = Pairing.ThePilot == null ? new Pilot() : Pilot.Copy(Pairing.ThePilot);
            if (new EditPilotDialog(pilot).ShowDialog() != DialogResult.OK)
                return;
            // The copy replaces the pilot only on OK; the card is then redrawn and the owner is
            // told.
            Pairing.ThePilot = pilot;
            ShowUnit();
            ModifiedCB?.Invoke();
        }
    }
}
