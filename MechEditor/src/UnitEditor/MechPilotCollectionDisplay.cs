/*
 * Shows each unit of a Force as a MechPilotControl card, placed left to right in rows. Setting
 * TheUnit or resizing the control throws away all cards and builds them again. Each card's edit,
 * modify and drop callbacks are passed on through this control's public delegate fields, which may
 * stay null. Dropping a UnitDragInfo onto the background adds a new blank MechPilot to the force
 * and reports it as the drop target.
 */
using libmech.net;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UnitEditor
{
    public partial class MechPilotCollectionDisplay : UserControl
    {
        Force theUnit;
        public Force TheUnit
        {
            get { return theUnit; }
            // Every assignment rebuilds the cards, even if the same Force is assigned again.
            set { theUnit = value; UpdateDisplay(); }
        }
        public delegate void EditMechDelegate(MechPilot mp);
        public EditMechDelegate EditMechCB;
        public delegate void SuccessfulDropDelegate(UnitDragInfo di, MechPilot to);
        public SuccessfulDropDelegate SuccessfulDropCB;
        public delegate void ModifiedDelegate();
        public ModifiedDelegate ModifiedCB;


        public MechPilotCollectionDisplay()
        {
            InitializeComponent();
        }

        private void UpdateDisplay()
        {
            this.SuspendLayout();
            // The old cards are disposed, not just removed, so each rebuild releases the previous
            // set.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }
            this.Controls.Clear();

            // A null force leaves an empty panel, and ResumeLayout must still run to match
            // SuspendLayout.
            if (theUnit == null){ this.ResumeLayout(); return;}


            int curVert = MechPilotCollectionDisplay.VerticalBuffer;
            int curHoriz = MechPilotCollectionDisplay.HorizontalBuffer;
            foreach(var unit in theUnit.Units)
            {
                MechPilotControl card = new MechPilotControl();
                card.Location = new Point(curHoriz, curVert);
                card.AutoSize = true;
                card.TheMechPilot = unit;
                card.SuccessfulDropCB += SuccessfulDrop;
                card.ModifiedCB += Modified;
                card.EditMechCB += EditMech;
                Controls.Add(card);
                // The wrap test assumes the next card is as wide as this one. Example with Width
                // 354 and cards 100 wide: cards go at 5, 110 and 215; then 320 + 100 > 354, so the
                // next row starts at 5.
                curHoriz += card.Width + MechPilotCollectionDisplay.HorizontalBuffer;
                if ((curHoriz + card.Width) > this.Width)
                {
                    curHoriz = HorizontalBuffer;
                    // The row height is taken from the last card placed in the row.
                    curVert += card.Height + MechPilotCollectionDisplay.VerticalBuffer;
                }
            }
            
            this.ResumeLayout();
        }

        private void EditMech(MechPilot mp)
        {
            if (EditMechCB != null)
                EditMechCB(mp);            
        }

        private void MechPilotCollectionDisplay_DragEnter(object sender, DragEventArgs e)
        {
            // Drops are refused unless the payload is a UnitDragInfo, which is accepted as a Move.
            e.Effect = DragDropEffects.None;
            UnitDragInfo downInfo;
            if ((downInfo = (e.Data.GetData(typeof(UnitDragInfo)) as UnitDragInfo)) == null) return;
            e.Effect = DragDropEffects.Move;
        }

        private void MechPilotCollectionDisplay_DragDrop(object sender, DragEventArgs e)
        {

            UnitDragInfo downInfo;
            if ((downInfo = (e.Data.GetData(typeof(UnitDragInfo)) as UnitDragInfo)) == null) return;
            // A drop on the background, outside any card, gets a fresh MechPilot as its target. It
            // is added to the force before the drop callback runs.
            MechPilot m = new MechPilot();
            
            theUnit.AddUnit(m);
            SuccessfulDrop(downInfo, m);
        }


        void MechPilotCollectionDisplay_SizeChanged(object sender, EventArgs e)
        {
            // Resizing re-flows the rows to the new width.
            UpdateDisplay();
        }

        private void SuccessfulDrop(UnitDragInfo di,MechPilot to)
        {
            if (SuccessfulDropCB != null)
                SuccessfulDropCB(di,to);
        }

        public void Modified()
        {
            if (ModifiedCB != null)
                ModifiedCB();
        }

        /// <summary>
        /// This is a fixed 5-pixel gap between cards and around the edges.
        /// </summary>
        public static int HorizontalBuffer { get { return 5; } }
        public static int VerticalBuffer { get { return 5; } }
    }
}
