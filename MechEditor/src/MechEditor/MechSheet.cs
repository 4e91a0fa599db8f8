/*
 * Renders a printable record sheet for one mech onto a System.Drawing Graphics surface. The
 * constructors store the mech and an optional pilot, copy the mech's quad flag, and then build
 * per-location tables of armor and internal-structure pip coordinates, choosing biped or quad
 * layouts from that flag. DrawSheet calls one private painter per panel, each at a fixed pixel
 * rectangle. Each painter reads values from the mech (armor, structure points, gear, critical
 * slots, heat sinks) and places them using the prebuilt coordinate tables, fonts and pens held in
 * fields. The layout is fixed when the sheet is constructed, while the drawn values are read from
 * the mech on every DrawSheet call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using MechEditor.Properties;
using libmech.net;
namespace MechEditor
{
    /// <summary>
    /// Draw methods only write to locals and the Graphics they are given, so one instance can paint
    /// the same sheet repeatedly, for example to a screen and then to a printer.
    /// </summary>
    public class MechSheet
    {
        /// <summary>
        /// Public and read on every draw. Assigning a different mech later changes the values drawn
        /// but not the biped or quad coordinate layout, which was built from the first mech's Quad
        /// flag.
        /// </summary>
        public Mech theMech;
        public Rectangle boundsRect;
        /// <summary>
        /// One-pixel black outline shared by every armor and structure pip circle through
        /// DrawArmorCircle.
        /// </summary>
        private Pen ArmorPen;
        private Font ArmorFont;
        private Font HeaderFont;
        private Font SmallHeaderFont;
        private Font LabelFont;
        private Font TextFont;
        private Font TableHeaderFont;
        private Font TableValueFont;
        /// <summary>
        /// Two-pixel pen used only for the brackets that DrawCrits draws beside items spanning
        /// several slots.
        /// </summary>
        private Pen LinePen;
        // coordinates of the sections of the armor section
        private Dictionary<Location, int[]> ArmorPipXLocations;
        /// <summary>
        /// Parallel to the X table: entry i of both arrays is the top-left corner of pip i,
        /// relative to the panel origin that DrawLocationArmor adds at draw time.
        /// </summary>
        private Dictionary<Location, int[]> ArmorPipYLocations;
        /// <summary>
        /// Panel-relative position where each location's armor total is printed as a number.
        /// </summary>
        private Dictionary<Location, PointF> ArmorTextLocations;
        // coordinates of the sections of the internal structure section
        private Dictionary<Location, int[]> ISPipXLocations;
        /// <summary>
        /// Same parallel X/Y layout as the armor tables, but for structure pips, offset by the
        /// structure panel's origin.
        /// </summary>
        private Dictionary<Location, int[]> ISPipYLocations;
        /// <summary>
        /// Never receives a Head key, so the head's structure count is not printed (see
        /// DrawLocationStructure).
        /// </summary>
        private Dictionary<Location, PointF> ISTextLocations;
        /// <summary>
        /// Used for crit slot rows, the heat scale numbers and effects, and, in bold, the engine,
        /// gyro and sensor labels.
        /// </summary>
        private Font CritLocationFont;
        private Font DoubleHeatSinkFont;
        /// <summary>
        /// Copied once from the mech. Both coordinate builders and several painters branch on it.
        /// </summary>
        private bool Quad;
        /// <summary>
        /// Null when the single-argument constructor is used; DrawPilotInfo then prints an empty
        /// name and default skills.
        /// </summary>
        private Pilot thePilot;
        /// <summary>
        /// Quad must be assigned before GetArmorPipLocations and GetISPipLocations run, because
        /// both pick biped or quad arrays from it; calling them earlier would always build the
        /// biped tables.
        /// </summary>
        public MechSheet(Mech theMech) {
            this.theMech = theMech;
            ArmorPen = new Pen(Color.Black);
            Quad = theMech.Quad;
            GetArmorPipLocations();
            GetISPipLocations();
            ArmorFont = new Font("Battletech Oldstyle", 8);
            HeaderFont = new Font("Battletech Oldstyle", 12);
            SmallHeaderFont = new Font("Battletech Oldstyle", 9);
            LabelFont = new Font("Battletech Oldstyle", 10);
            TextFont = new Font("Arial", 10);
            TableHeaderFont = new Font("Arial Narrow", 7, FontStyle.Underline);
            TableValueFont = new Font("Arial Narrow", 7);
            CritLocationFont = new Font("Arial", 8);
            DoubleHeatSinkFont = new Font("Arial", 5, FontStyle.Bold);
            LinePen = new Pen(Color.Black, 2);
        }

        /// <summary>
        /// The chained constructor runs first, so the coordinate tables and fonts exist before the
        /// pilot is attached.
        /// </summary>
        public MechSheet(Mech theMech, Pilot thePilot)
            : this(theMech) {
            this.thePilot = thePilot;
        }

        /// <summary>
        /// TheMech is passed to the base constructor, which reads its Quad property right away, so
        /// the combined object must carry a non-null mech.
        /// </summary>
        public MechSheet(MechPilot theMechPilot)
            : this(theMechPilot.TheMech) {
            thePilot = theMechPilot.ThePilot;
        }
        /// <summary>
        /// Panels sit at fixed pixel rectangles whatever the surface size, spanning about 810 by
        /// 1175 pixels. They are painted in this order, so where rectangles overlap the later panel
        /// is on top. For example, the front armor panel runs from x 260 to 560 and the back armor
        /// panel starts at x 550.
        /// </summary>
        public void DrawSheet(Graphics hdc) {
            DrawMechInfo(hdc, 0, 0, 260, 550);
            DrawArmor(hdc, 260, 0, 300, 413);
            DrawBackArmor(hdc, 550, 0, 250, 138);
            DrawIS(hdc, 550, 138, 250, 275);
            DrawCrits(hdc, 0, 550, 575, 625);
            DrawHeatScale(hdc, 560, 550, 250, 625);
            DrawPilotInfo(hdc, 260, 413, 300, 125);
            DrawHeatSinkInfo(hdc, 560, 413, 250, 125);
        }





        /// <summary>
        /// Fills the three armor tables for every front and rear location. Each location gets a
        /// pair of literal X and Y arrays, chosen by Quad where the two layouts differ. Rear
        /// locations use one layout for both body types.
        /// </summary>
        private void GetArmorPipLocations() {
            ArmorPipXLocations = new Dictionary<Location, int[]>();
            ArmorPipYLocations = new Dictionary<Location, int[]>();
            ArmorTextLocations = new Dictionary<Location, PointF>();

            // Head has three rows of three. Within a row the index order is center, left, right
            // (142, 134, 150), so a partly filled row stays centered. For example, 4 armor points
            // fill the y=85 row and put the fourth pip at (142, 93).
            int[] ArmorPipXHead = { 142, 134, 150, 142, 134, 150, 142, 134, 150 };
            int[] ArmorPipYHead = { 85, 85, 85, 93, 93, 93, 101, 101, 101 };
            // The quad head has a row of five at y=101 and a row of four at y=109, giving nine
            // positions like the biped head.
            int[] ArmorPipXHeadQuad = { 142, 134, 150, 126, 158, 138, 146, 130, 154 };
            int[] ArmorPipYHeadQuad = { 101, 101, 101, 101, 101, 109, 109, 109, 109 };
            if (!Quad) {
                // Clone gives each dictionary entry its own array instead of the local literal.
                ArmorPipXLocations[Location.Head] = (int[])ArmorPipXHead.Clone();
                ArmorPipYLocations[Location.Head] = (int[])ArmorPipYHead.Clone();
                // Both layouts print the head total at the same point.
                ArmorTextLocations[Location.Head] = new PointF(156, 39);
            }
            else {
                ArmorPipXLocations[Location.Head] = (int[])ArmorPipXHeadQuad.Clone();
                ArmorPipYLocations[Location.Head] = (int[])ArmorPipYHeadQuad.Clone();
                ArmorTextLocations[Location.Head] = new PointF(156, 39);
            }

            /* tested with Clint */
            int[] ArmorPipXClint = {142, 134, 150, 126, 158, 142, 134, 150, 126, 158, 142, 134, 150, 126, 158, 142, 134, 150, 126, 158,
									   142, 134, 150, 126, 158, 142, 134, 150, 126, 158, 142, 134, 150, 126, 158, 142, 134, 150, 126, 158,
									   142, 134, 150, 126, 158, 142, 134, 150, 126, 158, 142, 134, 150, 126, 158, 142, 134, 150, 142, 134,
									   150, 142 };
            // Biped center torso: rows of five, 8 px apart from y 130 to 218, ending with a row of
            // three and then one pip at y 234. That gives 62 positions, so any armor above 62 is
            // printed as a number while only 62 pips are drawn.
            int[] ArmorPipYClint = {130, 130, 130, 130, 130, 138, 138, 138, 138, 138, 146, 146, 146, 146, 146, 154, 154, 154, 154, 154,
									   162, 162, 162, 162, 162, 170, 170, 170, 170, 170, 178, 178, 178, 178, 178, 186, 186, 186, 186, 186,
									   194, 194, 194, 194, 194, 202, 202, 202, 202, 202, 210, 210, 210, 210, 210, 218, 218, 218, 226, 226,
									   226, 234 };

            /* tested with Summoner */
            int[] ArmorPipXSummoner = {142, 134, 150, 126, 158, 118, 166, 142, 134, 150, 126, 158, 118, 166, 142, 134, 150, 126, 158,
									   118, 166, 142, 134, 150, 126, 158, 118, 166, 142, 134, 150, 126, 158, 118, 166, 142, 134, 150,
									   126, 158, 118, 166, 142, 134, 150, 126, 158, 118, 166, 142, 134, 150, 126, 158, 118, 166, 142,
									   134, 150, 126, 158, 118 };
            // Quad center torso: seven per row (x 118 to 166), eight full rows plus a last row of
            // six at y 196, for 62 positions. The center-first index order keeps partial rows
            // centered.
            int[] ArmorPipYSummoner = {132, 132, 132, 132, 132, 132, 132, 140, 140, 140, 140, 140, 140, 140, 148, 148, 148, 148, 148, 148,
									   148, 156, 156, 156, 156, 156, 156, 156, 164, 164, 164, 164, 164, 164, 164, 172, 172, 172, 172, 172,
									   172, 172, 180, 180, 180, 180, 180, 180, 180, 188, 188, 188, 188, 188, 188, 188, 196, 196, 196, 196,
									   196, 196 };

            // The two layouts print the center torso total at slightly different points.
            if (!Quad) {
                ArmorPipXLocations[Location.CenterTorso] = (int[])ArmorPipXClint.Clone();
                ArmorPipYLocations[Location.CenterTorso] = (int[])ArmorPipYClint.Clone();
                ArmorTextLocations[Location.CenterTorso] = new PointF(140, 284);
            }
            else {
                ArmorPipXLocations[Location.CenterTorso] = (int[])ArmorPipXSummoner.Clone();
                ArmorPipYLocations[Location.CenterTorso] = (int[])ArmorPipYSummoner.Clone();
                ArmorTextLocations[Location.CenterTorso] = new PointF(139, 271);
            }

            /* location of armor pips in the center torso rear
             * there will be a list for the x values, and a list for the y values.
             * can mix'n'match them as needed, and move the layout on the sheet
             */
            int[] ArmorPipXCTRear = {135, 127, 143, 119, 151, 135, 127, 143, 119, 151, 135, 127, 143, 119, 151, 135, 127, 143, 119, 151,
									         135, 127, 143, 119, 151, 135, 127, 143, 119, 151, 135, 127, 143, 119, 151, 135, 127, 143, 119, 151,
									         135, 127, 143, 119, 151, 135, 127, 143, 119, 151, 135, 127, 143, 119, 151};
            // Rear center torso, shared by both body types: 11 rows of five between x 119 and 151,
            // for 55 positions. The order starts at 135, then 127 and 143, so a partial row grows
            // out from the middle.
            int[] ArmorPipYCTRear = {41, 41, 41, 41, 41, 49, 49, 49, 49, 49, 57, 57, 57, 57, 57, 65, 65, 65, 65, 65,
							             73, 73, 73, 73, 73, 81, 81, 81, 81, 81, 89, 89, 89, 89, 89, 97, 97, 97, 97, 97,
							             105, 105, 105, 105, 105, 113, 113, 113, 113, 113, 121, 121, 121, 121, 121};
            ArmorPipXLocations[Location.CenterTorsoRear] = (int[])ArmorPipXCTRear.Clone();
            ArmorPipYLocations[Location.CenterTorsoRear] = (int[])ArmorPipYCTRear.Clone();
            ArmorTextLocations[Location.CenterTorsoRear] = new PointF(70, 113);

            /* location of armor pips in the "Right Torso" . . . first row, second row, etc., from top to bottom.
             * There will be a list for x values, and a list for the Y values, and they're parallel lists
             * */
            /* Tested with Carrier Prime */
            int[] ArmorPipXRT = {176, 185, 194, 203, 212, 176, 185, 194, 203, 212, 176, 185, 194, 203, 212, 176, 185, 194, 203, 212, 176, 185, 194, 203, 212,
									   176, 185, 176, 185, 176, 185, 174, 183, 172, 181, 172, 181, 190, 172, 181, 190, 199};
            // Biped right torso: five rows of five (x 176 to 212 in steps of 9, y 106 to 142),
            // then narrower rows that shift and widen toward the bottom, for 42 positions. For
            // example, 12 points fill rows y=106 and 115 and put two pips on y=124; with the front
            // panel offset of 260 the first pip lands at (436, 106).
            int[] ArmorPipYRT = {106, 106, 106, 106, 106, 115, 115, 115, 115, 115, 124, 124, 124, 124, 124, 133, 133, 133, 133, 133, 142, 142, 142, 142, 142,
									   151, 151, 160, 160, 169, 169, 179, 179, 188, 188, 198, 198, 198, 207, 207, 207, 207};

            int[] ArmorPipXQuadRT = { 200, 208, 216, 224, 232, 200, 208, 216, 224, 232, 200, 208, 216, 224, 232, 200, 208, 216, 224, 232, 200, 208, 216, 224, 232, 200, 208, 216, 224, 232, 200, 208, 216, 224, 232, 200,
                    208, 216, 224, 232, 200, 208};
            // Quad right torso: rows of five at x 200 to 232 in steps of 8, from y 75 to 139,
            // ending with a row of two, for 42 positions.
            int[] ArmorPipYQuadRT = { 75, 75, 75, 75, 75, 83, 83, 83, 83, 83, 91, 91, 91, 91, 91, 99, 99, 99, 99, 99, 107, 107, 107, 107, 107, 115, 115, 115, 115, 115, 123, 123, 123, 123, 123, 131,
                   131, 131, 131, 131, 139, 139};

            /* tested with Prime */
            int[] ArmorPipXMedEx ={ 172, 180, 188, 196, 204, 212, 172, 180, 188, 196, 204, 212, 172, 180, 188, 196, 204, 212, 172, 180, 188, 196, 204, 212,
									   180, 188, 196, 204, 212, 188, 196, 204, 212 };
            // Right torso rear: four rows of six, then five, then four. The X array has 33
            // entries, and that length caps the pips drawn.
            int[] ArmorPipYMedEx ={ 55, 55, 55, 55, 55, 55, 63, 63, 63, 63, 63, 63, 71, 71, 71, 71, 71, 71, 79, 79, 79, 79, 79, 79,
									   87, 87, 87, 87, 87, 95, 95, 95, 95, 95 };

            if (!Quad) {
                ArmorPipXLocations[Location.RightTorso] = (int[])ArmorPipXRT.Clone();
                ArmorPipYLocations[Location.RightTorso] = (int[])ArmorPipYRT.Clone();
                ArmorTextLocations[Location.RightTorso] = new PointF(193, 58);
            }
            else {
                ArmorPipXLocations[Location.RightTorso] = (int[])ArmorPipXQuadRT.Clone();
                ArmorPipYLocations[Location.RightTorso] = (int[])ArmorPipYQuadRT.Clone();
                ArmorTextLocations[Location.RightTorso] = new PointF(264, 168);
            }

            // Rear torso tables are assigned outside any Quad branch, so biped and quad sheets
            // share them.
            ArmorPipXLocations[Location.RightTorsoRear] = (int[])ArmorPipXMedEx.Clone();
            ArmorPipYLocations[Location.RightTorsoRear] = (int[])ArmorPipYMedEx.Clone();
            ArmorTextLocations[Location.RightTorsoRear] = new PointF(210, 18);


            /* location of armor pips in the "Left Torso" . . . 
             * there will be a list for x values, and a list for the Y values, and they're parallel lists
             * */
            /* Tested with Carrier Prime */
            int[] ArmorPipXLT = {106, 97, 88, 79, 70, 106, 97, 88, 79, 70, 106, 97, 88, 79, 70, 106, 97, 88, 79, 70, 106, 97, 88, 79, 70, 106, 97,
									   106, 97, 106, 97, 108, 99, 110, 101, 110, 101, 92, 110, 101, 92, 83 };
            // Left torso mirrors the right: X steps leftward from 106 by 9, and the Y values match
            // the right torso table row for row.
            int[] ArmorPipYLT ={ 106, 106, 106, 106, 106, 115, 115, 115, 115, 115, 124, 124, 124, 124, 124, 133, 133, 133, 133, 133, 142, 142, 142, 142, 142,
									   151, 151, 160, 160, 169, 169, 179, 179, 188, 188, 198, 198, 198, 207, 207, 207, 207 };
            // Quad left torso mirrors the quad right torso, stepping left from x 84 to 52.
            int[] ArmorPipXQuadLT = { 84, 76, 68, 60, 52, 84, 76, 68, 60, 52, 84, 76, 68, 60, 52, 84, 76, 68, 60, 52, 84, 76, 68, 60, 52, 84, 76, 68, 60, 52, 84, 76, 68, 60, 52, 84,
                76, 68, 60, 52, 84, 76 };
            int[] ArmorPipYQuadLT = { 75, 75, 75, 75, 75, 83, 83, 83, 83, 83, 91, 91, 91, 91, 91, 99, 99, 99, 99, 99, 107, 107, 107, 107, 107, 115, 115, 115, 115, 115, 123, 123, 123, 123, 123, 131, 131,
                131, 131, 131, 139, 139 };

            /* tested with Legend */
            int[] ArmorPipXLLT ={ 101, 93, 85, 77, 69, 61, 101, 93, 85, 77, 69, 61, 101, 93, 85, 77, 69, 61, 101, 93, 85, 77, 69, 61,
									   93, 85, 77, 69, 61, 85, 77, 69, 61 };
            // Left torso rear mirrors the right torso rear, stepping left from x 101 by 8. Its 33
            // X entries cap the pips drawn.
            int[] ArmorPipYLLT ={ 55, 55, 55, 55, 55, 55, 63, 63, 63, 63, 63, 63, 71, 71, 71, 71, 71, 71, 79, 79, 79, 79, 79, 79,
									   87, 87, 87, 87, 87, 95, 95, 95, 95, 95 };

            if (!Quad) {
                ArmorPipXLocations[Location.LeftTorso] = (int[])ArmorPipXLT.Clone();
                ArmorPipYLocations[Location.LeftTorso] = (int[])ArmorPipYLT.Clone();
                ArmorTextLocations[Location.LeftTorso] = new PointF(76, 58);
            }
            else {
                ArmorPipXLocations[Location.LeftTorso] = (int[])ArmorPipXQuadLT.Clone();
                ArmorPipYLocations[Location.LeftTorso] = (int[])ArmorPipYQuadLT.Clone();
                ArmorTextLocations[Location.LeftTorso] = new PointF(10, 168);
            }

            // Like the right side, the left rear layout is shared by both body types.
            ArmorPipXLocations[Location.LeftTorsoRear] = (int[])ArmorPipXLLT.Clone();
            ArmorPipYLocations[Location.LeftTorsoRear] = (int[])ArmorPipYLLT.Clone();
            ArmorTextLocations[Location.LeftTorsoRear] = new PointF(79, 17);

            /* location of armor pips in the "Right Arm" . . . 
             * there will be a list for x values, and a list for the Y values, and they're parallel lists
             * */
            /* tested with Behemoth */
            int[] ArmorPipXRA = {235, 244, 253, 236, 245, 254, 237, 246, 255, 238, 247, 256, 239, 248, 257, 240, 249, 258, 241, 250, 259, 251, 243, 252, 261,
									   244, 253, 262, 245, 254, 263, 246, 255, 264 };
            // Biped right arm: rows of three 9 px apart, each row shifted 1 px right so the block
            // slants, with a single pip at y=169. That gives 34 positions.
            int[] ArmorPipYRA = {106, 106, 106, 115, 115, 115, 124, 124, 124, 133, 133, 133, 142, 142, 142, 151, 151, 151, 160, 160, 160, 169, 178, 178, 178,
									   187, 187, 187, 196, 196, 196, 205, 205, 205 };

            int[] ArmorPipXQuadRA = { 216, 224, 217, 225, 218,
                    226, 219, 227, 220, 228, 221, 229, 222, 230, 223,
                    231, 224, 232, 225, 233, 226, 234, 227, 235, 228,
                    236, 229, 237, 230, 238, 231, 239, 232, 240, 233,
                    241, 234, 242, 235, 243, 236, 244};
            // Quad right arm: two columns 8 px apart, each row 1 px further right, from y 180 to
            // 340 in steps of 8, for 42 positions.
            int[] ArmorPipYQuadRA = { 180, 180, 188, 188, 196,
                    196, 204, 204, 212, 212, 220, 220, 228, 228,
                    236, 236, 244, 244, 252, 252, 260, 260, 268,
                    268, 276, 276, 284, 284, 292, 292, 300, 300,
                    308, 308, 316, 316, 324, 324, 332, 332, 340,
                    340 };

            /* tested with Plague */
            int[] ArmorPipXLA = {47, 38, 29, 46, 37, 28, 45, 36, 27, 44, 35, 26, 43, 34, 25, 42, 33, 24, 41, 32, 23, 31, 39, 30, 21,
									   38, 29, 20, 37, 28, 19, 36, 27, 18 };
            // Biped left arm mirrors the right arm, with X shrinking by 1 px per row so the block
            // slants the other way.
            int[] ArmorPipYLA = {106, 106, 106, 115, 115, 115, 124, 124, 124, 133, 133, 133, 142, 142, 142, 151, 151, 151, 160, 160, 160, 169, 178, 178, 178,
									   187, 187, 187, 196, 196, 196, 205, 205, 205 };

            // Quad left arm mirrors the quad right arm, slanting left. It pairs with the same Y
            // rows.
            int[] ArmorPipLQPipXTop = { 68, 60, 67, 59, 66, 58, 65, 57, 64, 56, 63, 55, 62,
                    54, 61, 53, 60, 52, 59, 51, 58, 50, 57, 49, 56,
                    48, 55, 47, 54, 46, 53, 45, 52, 44, 51, 43, 50,
                    42, 49, 41, 48, 40};
            int[] ArmorPipLQPipYTop = { 180, 180, 188, 188, 196,
                    196, 204, 204, 212, 212, 220, 220, 228, 228,
                    236, 236, 244, 244, 252, 252, 260, 260, 268,
                    268, 276, 276, 284, 284, 292, 292, 300, 300,
                    308, 308, 316, 316, 324, 324, 332, 332, 340,
                    340};

            // Both arms are assigned inside one branch per layout, so a sheet never mixes a biped
            // arm with a quad arm.
            if (!Quad) {
                ArmorPipXLocations[Location.RightArm] = (int[])ArmorPipXRA.Clone();
                ArmorPipYLocations[Location.RightArm] = (int[])ArmorPipYRA.Clone();
                ArmorTextLocations[Location.RightArm] = new PointF(251, 275);

                ArmorPipXLocations[Location.LeftArm] = (int[])ArmorPipXLA.Clone();
                ArmorPipYLocations[Location.LeftArm] = (int[])ArmorPipYLA.Clone();
                ArmorTextLocations[Location.LeftArm] = new PointF(21, 276);
            }
            else {
                ArmorPipXLocations[Location.RightArm] = (int[])ArmorPipXQuadRA.Clone();
                ArmorPipYLocations[Location.RightArm] = (int[])ArmorPipYQuadRA.Clone();
                ArmorTextLocations[Location.RightArm] = new PointF(270, 398);

                ArmorPipXLocations[Location.LeftArm] = (int[])ArmorPipLQPipXTop.Clone();
                ArmorPipYLocations[Location.LeftArm] = (int[])ArmorPipLQPipYTop.Clone();
                ArmorTextLocations[Location.LeftArm] = new PointF(60, 398);
            }


            /* location of armor pips in the "Right Leg" . . . and "Left Leg"
             * */

            /* Tested with Enforcer */
            int[] ArmorPipXRL = {179, 188, 182, 191, 185, 194, 188, 197, 191, 200, 194, 203, 197, 206, 200, 209, 203, 212, 206, 215,
									   200, 209, 218, 227, 203, 212, 221, 230, 206, 215, 224, 233, 213, 222, 216, 225, 219, 228, 222, 231,
									   225, 234, 228, 237 };
            // Biped right leg: pairs stepping 3 px right per row from y 234, four per row at y 324
            // to 342, then pairs down to y 396, for 44 positions.
            int[] ArmorPipYRL = {234, 234, 243, 243, 252, 252, 261, 261, 270, 270, 279, 279, 288, 288, 297, 297, 306, 306, 315, 315,
									   324, 324, 324, 324, 333, 333, 333, 333, 342, 342, 342, 342, 351, 351, 360, 360, 369, 369, 378, 378,
									   387, 387, 396, 396 };

            int[] ArmorPipXQuadRL = {184, 192, 184, 192, 184, 192, 184, 192, 184, 192,
                    184, 192, 184, 192, 184, 192, 184, 192, 184, 192,
                    184, 192, 184, 192, 184, 192, 184, 192, 184, 192,
                    184, 192, 184, 192, 184, 192, 184, 192, 184, 192,
                    184, 192};
            // Quad right leg: two columns at x 184 and 192, from y 196 to 356 in steps of 8, for
            // 42 positions.
            int[] ArmorPipYQuadRL = { 196, 196, 204, 204, 212, 212, 220, 220, 228, 228,
                    236, 236, 244, 244, 252, 252, 260, 260, 268, 268,
                    276, 276, 284, 284, 292, 292, 300, 300, 308, 308,
                    316, 316, 324, 324, 332, 332, 340, 340, 348, 348,
                    356, 356 };

            // Biped left leg mirrors the right leg, with X decreasing as the rows go down.
            int[] ArmorPipXLL = {105, 96, 102, 93, 99, 90, 96, 87, 93, 84, 90, 81, 87, 78, 84, 75, 81, 72, 78, 69, 84, 75, 66, 57,
									   81, 72, 63, 54, 78, 69, 60, 51, 71, 62, 68, 59, 65, 56, 62, 53, 59, 50, 56, 47 };
            int[] ArmorPipYLL = {234, 234, 243, 243, 252, 252, 261, 261, 270, 270, 279, 279, 288, 288, 297, 297, 306, 306, 315, 315,
									   324, 324, 324, 324, 333, 333, 333, 333, 342, 342, 342, 342, 351, 351, 360, 360, 369, 369, 378, 378,
									   387, 387, 396, 396 };

            // Quad left leg uses the same two-column pattern at x 93 and 101.
            int[] ArmorPipXQuadLL ={ 93, 101, 93, 101, 93, 101, 93, 101, 93, 101,
                    93, 101, 93, 101, 93, 101, 93, 101, 93, 101,
                    93, 101, 93, 101, 93, 101, 93, 101, 93, 101,
                    93, 101, 93, 101, 93, 101, 93, 101, 93, 101,
                    93, 101 };
            int[] ArmorPipYQuadLL ={ 196, 196, 204, 204, 212, 212, 220, 220, 228, 228,
                    236, 236, 244, 244, 252, 252, 260, 260, 268, 268,
                    276, 276, 284, 284, 292, 292, 300, 300, 308, 308,
                    316, 316, 324, 324, 332, 332, 340, 340, 348, 348,
                    356, 356 };

            // Legs follow the same single-branch rule as the arms.
            if (!Quad) {
                ArmorPipXLocations[Location.RightLeg] = (int[])ArmorPipXRL.Clone();
                ArmorPipYLocations[Location.RightLeg] = (int[])ArmorPipYRL.Clone();
                ArmorTextLocations[Location.RightLeg] = new PointF(264, 354);

                ArmorPipXLocations[Location.LeftLeg] = (int[])ArmorPipXLL.Clone();
                ArmorPipYLocations[Location.LeftLeg] = (int[])ArmorPipYLL.Clone();
                ArmorTextLocations[Location.LeftLeg] = new PointF(9, 355);
            }
            else {
                ArmorPipXLocations[Location.RightLeg] = (int[])ArmorPipXQuadRL.Clone();
                ArmorPipYLocations[Location.RightLeg] = (int[])ArmorPipYQuadRL.Clone();
                ArmorTextLocations[Location.RightLeg] = new PointF(187, 375);

                ArmorPipXLocations[Location.LeftLeg] = (int[])ArmorPipXQuadLL.Clone();
                ArmorPipYLocations[Location.LeftLeg] = (int[])ArmorPipYQuadLL.Clone();
                ArmorTextLocations[Location.LeftLeg] = new PointF(120, 375);
            }
        }

        /// <summary>
        /// Builds the structure tables the same way as the armor tables: parallel literal arrays
        /// per location, chosen by Quad and cloned into the dictionaries. The coordinates are
        /// relative to the structure panel's origin.
        /// </summary>
        private void GetISPipLocations() {
            ISPipXLocations = new Dictionary<Location, int[]>();
            ISPipYLocations = new Dictionary<Location, int[]>();
            ISTextLocations = new Dictionary<Location, PointF>();

            // Three head pips in a triangle: one at (122, 42) and two below it at y 51.
            int[] ISPipXHead = { 122, 115, 129 };
            int[] ISPipYHead = { 42, 51, 51 };
            int[] ISPipXHeadQuad = { 119, 112, 126 };
            int[] ISPipYHeadQuad = { 57, 65, 65 };
            // Only the pip arrays are stored for the head in both branches. No ISTextLocations
            // entry is added, so the head's number is skipped when drawing.
            if (!Quad) {
                ISPipXLocations[Location.Head] = (int[])ISPipXHead.Clone();
                ISPipYLocations[Location.Head] = (int[])ISPipYHead.Clone();
            }
            else {
                ISPipXLocations[Location.Head] = (int[])ISPipXHeadQuad.Clone();
                ISPipYLocations[Location.Head] = (int[])ISPipYHeadQuad.Clone();
            }

            /* tested with Prime */
            int[] ISPipXPrime = { 122, 115, 129, 122, 115, 129, 122, 115, 129, 122, 115, 129, 122, 115, 129, 122, 115, 129, 122, 115, 129, 
                                   122, 115, 129, 122, 115, 129, 119, 126, 119, 126 };
            // Biped center torso: nine rows of three between x 115 and 129, then two rows of two,
            // for 31 positions.
            int[] ISPipYPrime = { 70, 70, 70, 78, 78, 78, 86, 86, 86, 94, 94, 94, 102, 102, 102, 110, 110, 110, 118, 118, 118, 126, 126, 126, 
                                   134, 134, 134, 141, 141, 148, 148 };

            int[] ISPipXQuad = { 109, 116, 123, 130, 109, 116, 123, 130, 109, 116, 123, 130, 109, 116, 123, 130, 109, 116, 123, 130, 109, 116, 123,
                                   130, 109, 116, 123, 130, 119, 112, 126 };
            // Quad center torso: seven rows of four at x 109 to 130 in steps of 7, then three pips
            // at y 136, for 31 positions.
            int[] ISPipYQuad = { 87, 87, 87, 87, 94, 94, 94, 94, 101, 101, 101, 101, 108, 108, 108, 108, 115, 115, 115, 115,
                                   122, 122, 122, 122, 129, 129, 129, 129, 136, 136, 136 };
            if (!Quad) {
                ISPipXLocations[Location.CenterTorso] = (int[])ISPipXPrime.Clone();
                ISPipYLocations[Location.CenterTorso] = (int[])ISPipYPrime.Clone();
                ISTextLocations[Location.CenterTorso] = new PointF(120, 188);
            }
            else {
                ISPipXLocations[Location.CenterTorso] = (int[])ISPipXQuad.Clone();
                ISPipYLocations[Location.CenterTorso] = (int[])ISPipYQuad.Clone();
                ISTextLocations[Location.CenterTorso] = new PointF(113, 197);
            }

            /* tested with Prime */
            int[] ISPipXPrimeRT = { 148, 156, 163, 148, 156, 163, 148, 156, 163, 148, 156, 163, 148, 148, 146, 146, 144, 144, 144, 151, 158 };
            // Biped right torso: four rows of three, then a single-file column drifting left from
            // x 148 to 144, closed by a row of three at y 130, for 21 positions.
            int[] ISPipYPrimeRT = { 60, 60, 60, 67, 67, 67, 74, 74, 74, 81, 81, 81, 88, 95, 102, 109, 116, 123, 130, 130, 130 };

            int[] ISPipXQuadRT = { 152, 159, 166, 173, 152, 159, 166, 173, 152, 159, 166, 173, 152, 159, 166, 173, 152, 159, 166, 173, 152 };
            // Quad right torso: five rows of four, then one more pip, for 21 positions.
            int[] ISPipYQuadRT = { 61, 61, 61, 61, 68, 68, 68, 68, 75, 75, 75, 75, 82, 82, 82, 82, 89, 89, 89, 89, 96 };

            if (!Quad) {
                ISPipXLocations[Location.RightTorso] = (int[])ISPipXPrimeRT.Clone();
                ISPipYLocations[Location.RightTorso] = (int[])ISPipYPrimeRT.Clone();
                ISTextLocations[Location.RightTorso] = new PointF(219, 37);
            }
            else {
                ISPipXLocations[Location.RightTorso] = (int[])ISPipXQuadRT.Clone();
                ISPipYLocations[Location.RightTorso] = (int[])ISPipYQuadRT.Clone();
                ISTextLocations[Location.RightTorso] = new PointF(206, 59);
            }

            /* tested with Prime */
            int[] ISPipXPrimeLT = { 94, 86, 78, 94, 86, 78, 94, 86, 78, 94, 86, 78, 94, 94, 96, 98, 100, 100, 100, 93, 86 };
            // Biped left torso mirrors the right torso, with the column drifting right from 94 to
            // 100.
            int[] ISPipYPrimeLT = { 60, 60, 60, 67, 67, 67, 74, 74, 74, 81, 81, 81, 88, 95, 102, 109, 116, 123, 130, 130, 130 };

            // Quad left torso mirrors the quad right torso, stepping left from x 86.
            int[] ISPipXQuadLT = { 86, 79, 72, 65, 86, 79, 72, 65, 86, 79, 72, 65, 86, 79, 72, 65, 86, 79, 72, 65, 86 };
            int[] ISPipYQuadLT = { 61, 61, 61, 61, 68, 68, 68, 68, 75, 75, 75, 75, 82, 82, 82, 82, 89, 89, 89, 89, 96 };

            if (!Quad) {
                ISPipXLocations[Location.LeftTorso] = (int[])ISPipXPrimeLT.Clone();
                ISPipYLocations[Location.LeftTorso] = (int[])ISPipYPrimeLT.Clone();
                ISTextLocations[Location.LeftTorso] = new PointF(76, 37);
            }
            else {
                ISPipXLocations[Location.LeftTorso] = (int[])ISPipXQuadLT.Clone();
                ISPipYLocations[Location.LeftTorso] = (int[])ISPipYQuadLT.Clone();
                ISTextLocations[Location.LeftTorso] = new PointF(24, 59);
            }

            /* tested with Prime */
            int[] ISPipXPrimeRA ={ 189, 197, 190, 198, 191, 199, 196, 196, 197, 198, 199, 200, 201, 201, 202, 203, 203 };
            // Biped right arm: three rows of two, then a single column drifting right from x 196
            // to 203, for 17 positions.
            int[] ISPipYPrimeRA ={ 58, 58, 65, 65, 72, 72, 79, 86, 93, 100, 107, 114, 121, 128, 135, 142, 149 };

            int[] ISPipXQuadRA ={ 172, 173, 174, 175, 176, 176, 176, 177, 178, 179, 180, 181, 181, 182, 183, 184, 185, 186, 187, 180, 165 };
            // Quad right arm has 21 positions, mostly a single column 7 px apart.
            int[] ISPipYQuadRA ={ 129, 136, 143, 150, 157, 164, 171, 178, 185, 192, 199, 206, 213, 220, 227, 234, 241, 248, 255, 259, 127 };

            /* tested with Prime */
            int[] ISPipXPrimeLA ={ 54, 47, 53, 46, 52, 45, 48, 48, 47, 46, 45, 44, 44, 44, 43, 42, 42 };
            // Biped left arm mirrors the right arm, drifting left from x 48 to 42.
            int[] ISPipYPrimeLA ={ 58, 58, 65, 65, 72, 72, 79, 86, 93, 100, 107, 114, 121, 128, 135, 142, 149 };

            // Quad left arm mirrors the quad right arm, also with 21 positions.
            int[] ISPipXQuadLA ={ 66, 65, 64, 63, 62, 62, 62, 61, 60, 59, 58, 57,
                    57, 56, 55, 54, 53, 52, 51, 58, 73 };
            int[] ISPipYQuadLA ={ 129, 136, 143, 150, 157, 164, 171, 178, 185, 192,
                    199, 206, 213, 220, 227, 234, 241, 248, 255,
                    259, 127 };

            /* tested with Prime */
            int[] ISPipXPrimeRL ={ 148, 155, 150, 157, 152, 159, 152, 159, 158, 159, 161, 163, 165, 167, 169, 169, 171, 173, 173, 175, 177 };
            // Biped right leg: pairs for the top four rows, then a single column drifting right,
            // for 21 positions.
            int[] ISPipYPrimeRL ={ 145, 145, 152, 152, 159, 159, 166, 166, 173, 180, 187, 194, 201, 208, 215, 222, 229, 236, 243, 250, 257 };

            int[] ISPipXQuadRL ={ 149, 149, 149, 149, 149, 149, 149, 149, 149, 149, 149, 149, 149, 149, 149, 153, 146, 153, 146, 153, 146 };
            // Quad right leg: a single column of 15 at x 149, then three pairs at x 146 and 153,
            // for 21 positions.
            int[] ISPipYQuadRL ={ 127, 134, 141, 148, 155, 162, 169, 176, 183, 190, 197, 204, 211, 218, 225, 232, 232, 239, 239, 246, 246 };

            /* tested with Prime */
            int[] ISPipXPrimeLL ={ 96, 89, 94, 87, 92, 85, 92, 85, 86, 85, 83, 81, 79, 77, 75, 75, 73, 73, 73, 71, 69 };
            int[] ISPipYPrimeLL ={ 145, 145, 152, 152, 159, 159, 166, 166, 173, 180, 187, 194, 201, 208, 215, 222, 229, 236, 243, 250, 257 };

            int[] ISPipXQuadLL ={ 89, 89, 89, 89, 89, 89, 89, 89, 89, 89, 89, 89, 89, 89, 89, 85, 92, 85, 92, 85, 92 };
            int[] ISPipYQuadLL ={ 127, 134, 141, 148, 155, 162, 169, 176, 183, 190, 197, 204, 211, 218, 225, 232, 232, 239, 239, 246, 246 };

            // Arms and legs are set in separate Quad branches, but both branches test the same
            // flag, so they always agree.
            if (!Quad) {
                ISPipXLocations[Location.RightArm] = (int[])ISPipXPrimeRA.Clone();
                ISPipYLocations[Location.RightArm] = (int[])ISPipYPrimeRA.Clone();
                ISTextLocations[Location.RightArm] = new PointF(228, 146);

                ISPipXLocations[Location.LeftArm] = (int[])ISPipXPrimeLA.Clone();
                ISPipYLocations[Location.LeftArm] = (int[])ISPipYPrimeLA.Clone();
                ISTextLocations[Location.LeftArm] = new PointF(12, 146);
            }
            else {
                ISPipXLocations[Location.RightArm] = (int[])ISPipXQuadRA.Clone();
                ISPipYLocations[Location.RightArm] = (int[])ISPipYQuadRA.Clone();
                ISTextLocations[Location.RightArm] = new PointF(209, 156);

                ISPipXLocations[Location.LeftArm] = (int[])ISPipXQuadLA.Clone();
                ISPipYLocations[Location.LeftArm] = (int[])ISPipYQuadLA.Clone();
                ISTextLocations[Location.LeftArm] = new PointF(19, 155);
            }

            // The legs' text positions differ between layouts even though they sit near the same
            // spot.
            if (!Quad) {
                ISPipXLocations[Location.RightLeg] = (int[])ISPipXPrimeRL.Clone();
                ISPipYLocations[Location.RightLeg] = (int[])ISPipYPrimeRL.Clone();
                ISTextLocations[Location.RightLeg] = new PointF(209, 231);

                ISPipXLocations[Location.LeftLeg] = (int[])ISPipXPrimeLL.Clone();
                ISPipYLocations[Location.LeftLeg] = (int[])ISPipYPrimeLL.Clone();
                ISTextLocations[Location.LeftLeg] = new PointF(31, 231);
            }
            else {
                ISPipXLocations[Location.RightLeg] = (int[])ISPipXQuadRL.Clone();
                ISPipYLocations[Location.RightLeg] = (int[])ISPipYQuadRL.Clone();
                ISTextLocations[Location.RightLeg] = new PointF(215, 227);

                ISPipXLocations[Location.LeftLeg] = (int[])ISPipXQuadLL.Clone();
                ISPipYLocations[Location.LeftLeg] = (int[])ISPipYQuadLL.Clone();
                ISTextLocations[Location.LeftLeg] = new PointF(16, 226);
            }
        }
        /// <summary>
        /// Fills a black band 18 px tall and lays the white title out inside that rectangle. It
        /// returns nothing, so callers must move their own y past the band.
        /// </summary>
        private void DrawHeader(Graphics hdc, string HeaderText, int X, int Y, int Width) {
            RectangleF myRect = new RectangleF(X, Y, Width, 18);
            hdc.FillRectangle(Brushes.Black, myRect);
            hdc.DrawString(HeaderText, HeaderFont, Brushes.White, myRect);
        }

        /// <summary>
        /// Same as DrawHeader but with a 14 px band and the smaller header font.
        /// </summary>
        private void DrawSmallHeader(Graphics hdc, string HeaderText, int X, int Y, int Width) {
            RectangleF myRect = new RectangleF(X, Y, Width, 14);
            hdc.FillRectangle(Brushes.Black, myRect);
            hdc.DrawString(HeaderText, SmallHeaderFont, Brushes.White, myRect);
        }
        /// <summary>
        /// Draws the label in LabelFont and the value in TextFont 5 px after the measured label
        /// width, both on the same top y. It returns the label's height, truncated to int, so
        /// callers can stack lines. For example, if "Type:" measures 40.6 by 16.3, the value starts
        /// at x + 45.6 and the caller moves down by 16.
        /// </summary>
        private int DrawLabeledInfo(Graphics hdc, string Label, string Info, int X, int Y) {
            SizeF labelsize = hdc.MeasureString(Label, LabelFont);
            hdc.DrawString(Label, LabelFont, Brushes.Black, X, Y);
            hdc.DrawString(Info, TextFont, Brushes.Black, X + labelsize.Width + 5, Y);
            return (int)labelsize.Height;   // return the height for collating purposes
        }

        /// <summary>
        /// Builds the panel top to bottom by adding each drawn height to currentHeight: three
        /// labeled lines, a weapons table, then an ammo table. Positions are absolute (x 10, y from
        /// 15), which fits the (0, 0) origin that DrawSheet passes.
        /// </summary>
        private void DrawMechInfo(Graphics hdc, int xOffset, int yOffset, int width, int height) {
            DrawHeader(hdc, "Mech Info", 10, 15, width - 20);
            int currentHeight = 40;

            // Name and variant are joined with no space before the opening parenthesis.
            currentHeight += DrawLabeledInfo(hdc, "Type:", theMech.Name + "(" + theMech.Variant + ")", 10, currentHeight);
            currentHeight += DrawLabeledInfo(hdc, "Tonnage:", theMech.Tonnage.ToString(), 10, currentHeight);
            currentHeight += DrawLabeledInfo(hdc, "Movement:", theMech.SpeedText(), 10, currentHeight);
            currentHeight += 5;  // give a little space before the weapons list
            currentHeight += DrawLabeledInfo(hdc, "Weapons:", "", 10, currentHeight);

            // Maps each column title to its x. The same map places the titles and every value in
            // that column, so moving a column means changing one entry.
            Dictionary<string, int> headerXVals = new Dictionary<string, int>();

            headerXVals["#"] = 10;
            headerXVals["Type"] = 30;
            headerXVals["Loc"] = 115;
            headerXVals["Ht"] = 140;
            headerXVals["Dam"] = 155;
            headerXVals["Min"] = 175;
            headerXVals["Sht"] = 195;
            headerXVals["Med"] = 215;
            headerXVals["Lng"] = 235;

            // Every title is drawn at its own fixed x, so the dictionary's enumeration order does
            // not change the result.
            foreach (string headerText in headerXVals.Keys) {
                hdc.DrawString(headerText, TableHeaderFont, Brushes.Black, headerXVals[headerText], currentHeight);
            }

            currentHeight += 12; // give a little space for th table headers

            // Row height for both tables. "tG" has a tall letter and one that drops below the
            // line, so its measured height spans a full line of TableValueFont.
            SizeF tabsize = hdc.MeasureString("tG", TableValueFont);
            // Only WeaponGear items with non-null TheData get a row. Other gear, and weapons
            // without data, are skipped without moving to the next row.
            foreach (IGear currentGear in theMech.TheGear) {
                WeaponGear thisWeap = currentGear as WeaponGear;
                if (thisWeap != null) {
                    WeaponData thisData = thisWeap.TheData;
                    if (thisData != null) {
                        hdc.DrawString(thisWeap.Count.ToString(), TableValueFont, Brushes.Black, headerXVals["#"], currentHeight);
                        hdc.DrawString(currentGear.ToString(), TableValueFont, Brushes.Black, headerXVals["Type"], currentHeight);
                        hdc.DrawString(thisWeap.LocationString(), TableValueFont, Brushes.Black, headerXVals["Loc"], currentHeight);
                        hdc.DrawString(thisData.Heat.ToString(), TableValueFont, Brushes.Black, headerXVals["Ht"], currentHeight);
                        hdc.DrawString(thisData.Damage.DamageString, TableValueFont, Brushes.Black, headerXVals["Dam"], currentHeight);
                        hdc.DrawString(thisData.MinRange.ToString(), TableValueFont, Brushes.Black, headerXVals["Min"], currentHeight);
                        hdc.DrawString(thisData.ShortRange.ToString(), TableValueFont, Brushes.Black, headerXVals["Sht"], currentHeight);
                        hdc.DrawString(thisData.MedRange.ToString(), TableValueFont, Brushes.Black, headerXVals["Med"], currentHeight);
                        hdc.DrawString(thisData.LongRange.ToString(), TableValueFont, Brushes.Black, headerXVals["Lng"], currentHeight);

                        currentHeight += (int)tabsize.Height;
                    }
                }
            }

            // A fixed 30 px gap follows the last weapon row, however many rows were drawn.
            currentHeight += 30;
            currentHeight += DrawLabeledInfo(hdc, "Ammo:", "", 10, currentHeight);

            // This column is used only by the ammo table. The header loop above has already run,
            // so "Shots" does not appear among the weapon titles.
            headerXVals["Shots"] = 150;

            hdc.DrawString("Type", TableHeaderFont, Brushes.Black, headerXVals["Type"], currentHeight);
            hdc.DrawString("Loc", TableHeaderFont, Brushes.Black, headerXVals["Loc"], currentHeight);
            hdc.DrawString("Shots", TableHeaderFont, Brushes.Black, headerXVals["Shots"], currentHeight);
            currentHeight += 12;

            // Ammo is reached through the weapons that hold it, so the gear list is walked a
            // second time. This loop does not check TheData, so a weapon skipped in the weapons
            // table can still list ammo. A weapon with an empty Ammo collection adds no rows.
            foreach (IGear currentGear in theMech.TheGear) {
                WeaponGear thisWeap = currentGear as WeaponGear;
                if (thisWeap != null) {
                    foreach (AmmoGear thisAmmo in thisWeap.Ammo) {
                        hdc.DrawString(thisAmmo.ToString(), TableValueFont, Brushes.Black, headerXVals["Type"], currentHeight);
                        hdc.DrawString(thisAmmo.GetLocation.ToShortString(), TableValueFont, Brushes.Black, headerXVals["Loc"], currentHeight);
                        hdc.DrawString(thisAmmo.Shots.ToString(), TableValueFont, Brushes.Black, headerXVals["Shots"], currentHeight);
                        currentHeight += (int)tabsize.Height;
                    }
                }
            }
        }

        /// <summary>
        /// Stretches the chosen diagram into the panel rectangle, then draws pips and totals for
        /// each front location. The header band is drawn last so it sits on top of the image.
        /// </summary>
        private void DrawArmor(Graphics hdc, int xOffset, int yOffset, int width, int height) {
            Bitmap diag;
            // draw the armor diagram
            if (!Quad) {
                diag = Resources.ArmorDiagram;
            }
            else {
                diag = Resources.quadarmor;
            }
            RectangleF destRect = new RectangleF(xOffset, yOffset, width, height);
            // GetBounds takes the unit by reference and writes back the unit of the rectangle it
            // returns. Passing that same unit to DrawImage makes the source rectangle cover the
            // whole image, which is then scaled to destRect.
            GraphicsUnit gu = GraphicsUnit.Inch;
            RectangleF srcRect = diag.GetBounds(ref gu);
            hdc.DrawImage(diag, destRect, srcRect, gu);

            // draw the circles for the armor
            foreach (Location loc in Location.FrontArmorLocations) {
                // Pip coordinates are relative to the panel, so the panel origin is passed along
                // and added to each pip.
                DrawLocationArmor(hdc, loc, xOffset, yOffset);
            }

            DrawHeader(hdc, "Armor Diagram", xOffset, yOffset + 15, width);
        }

        /// <summary>
        /// size is the side of the bounding square, so (xLoc, yLoc) is the circle's top-left
        /// corner, not its center. Armor pips use 7 and structure pips use 6.
        /// </summary>
        private void DrawArmorCircle(Graphics hdc, int xLoc, int yLoc, int size) {
            hdc.DrawEllipse(ArmorPen, xLoc, yLoc, size, size);
        }

        /// <summary>
        /// Draws one outline circle per armor point, up to the number of stored coordinates, then
        /// prints the full armor value. Only the X array's length bounds the loop, so the matching
        /// Y array needs at least as many entries. Zero armor draws no pips but still prints "0". A
        /// location missing from a table is skipped through the KeyNotFoundException catch.
        /// </summary>
        private void DrawLocationArmor(Graphics hdc, Location thisLoc, int xOffset, int yOffset) {
            try {
                int[] PipXLocs = ArmorPipXLocations[thisLoc];
                int[] PipYLocs = ArmorPipYLocations[thisLoc];

                for (int i = 0; i < theMech.Armor[thisLoc]; i++) {
                    // Caps the pips at the table size. For example, 70 armor on the biped center
                    // torso draws its 62 pips and prints 70.
                    if (i >= PipXLocs.Length) {
                        break;
                    }
                    int xLoc = PipXLocs[i] + xOffset;
                    int yLoc = PipYLocs[i] + yOffset;

                    DrawArmorCircle(hdc, xLoc, yLoc, 7);
                }

                // The text position is looked up only after all pips are drawn, so a missing text
                // entry still leaves the pips on the sheet.
                hdc.DrawString(theMech.Armor[thisLoc].ToString(), ArmorFont, Brushes.Black,
                               ArmorTextLocations[thisLoc].X + xOffset, ArmorTextLocations[thisLoc].Y + yOffset);
            }
            catch (KeyNotFoundException) {
                // well, that doesn't exist, then.
                return;
            }
        }

        /// <summary>
        /// Same steps as DrawArmor but for the rear locations, with one diagram for both body types
        /// and no header. Rear keys live in the same dictionaries as the front keys.
        /// </summary>
        private void DrawBackArmor(Graphics hdc, int xOffset, int yOffset, int width, int height) {
            Bitmap backdiag = Resources.BackArmorDiagram;
            RectangleF destRect = new RectangleF(xOffset, yOffset, width, height);
            GraphicsUnit gu = GraphicsUnit.Inch;
            RectangleF srcRect = backdiag.GetBounds(ref gu);
            hdc.DrawImage(backdiag, destRect, srcRect, gu);

            // draw the circles for the armor
            foreach (Location loc in Location.RearArmorLocations) {
                // Offsets are this panel's origin (550, 0), so the rear tables hold coordinates
                // relative to the back diagram.
                DrawLocationArmor(hdc, loc, xOffset, yOffset);
            }
        }

        /// <summary>
        /// Picks the biped or quad structure image, scales it into the panel, draws pips for each
        /// location, then puts a small header 5 px below the panel top, over the image.
        /// </summary>
        private void DrawIS(Graphics hdc, int xLoc, int yLoc, int width, int height) {
            Bitmap InternalStructure;
            // draw the internal structure diagram
            if (!Quad) {
                InternalStructure = Resources.ISDiagram;
            }
            else {
                InternalStructure = Resources.QuadIS;
            }
            RectangleF destRect = new RectangleF(xLoc, yLoc, width, height);
            GraphicsUnit gu = GraphicsUnit.Inch;
            RectangleF srcRect = InternalStructure.GetBounds(ref gu);
            hdc.DrawImage(InternalStructure, destRect, srcRect, gu);

            // draw the pips for the internal structure
            foreach (Location loc in Location.GearLocations) {
                // Every location in GearLocations is tried; any without structure tables is
                // skipped inside the callee.
                DrawLocationStructure(hdc, loc, xLoc, yLoc);
            }
            DrawSmallHeader(hdc, "Internal Structure", xLoc, yLoc + 5, width);
        }

        /// <summary>
        /// Works like DrawLocationArmor, but the count comes from InternalStructurePoints and the
        /// pips are 6 px. For example, with 3 structure points on a biped head, circles are drawn
        /// at (122, 42), (115, 51) and (129, 51), each shifted by the panel origin (550, 138). The
        /// number is then skipped, because the head has no text position and the catch ends the
        /// method.
        /// </summary>
        private void DrawLocationStructure(Graphics hdc, Location thisLoc, int xOffset, int yOffset) {
            try {
                int[] PipXLocs = ISPipXLocations[thisLoc];
                int[] PipYLocs = ISPipYLocations[thisLoc];

                // Read once before the loop and reused for the printed number, so the pips and the
                // text always come from the same value.
                int structurePoints = theMech.InternalStructurePoints(thisLoc);

                for (int i = 0; i < structurePoints; i++) {
                    if (i >= PipXLocs.Length) {
                        break;
                    }
                    int xLoc = PipXLocs[i] + xOffset;
                    int yLoc = PipYLocs[i] + yOffset;

                    DrawArmorCircle(hdc, xLoc, yLoc, 6);
                }

                hdc.DrawString(structurePoints.ToString(), ArmorFont, Brushes.Black,
                               ISTextLocations[thisLoc].X + xOffset, ISTextLocations[thisLoc].Y + yOffset);
            }
            catch (KeyNotFoundException) {
                // well, that doesn't exist, then.
                return;
            }
        }

        /// <summary>
        /// Lays out three columns at panel x 10, Width/3 and 2*Width/3. Each location prints its
        /// name, then one numbered row per crit slot, and items spanning several slots get a
        /// bracket on the left. A box of engine, gyro and sensor hit circles sits in the middle
        /// column below the slot lists.
        /// </summary>
        private void DrawCrits(Graphics hdc, int xLoc, int yLoc, int Width, int Height) {
            DrawHeader(hdc, "Critical Hit Table", 10 + xLoc, yLoc, Width - 20);

            // Panel-relative start of each location's list. With Width 575, integer division puts
            // the middle column at 191 and the right column at 382. Every location in
            // GearLocations needs an entry here, because the lookup below is not guarded.
            Dictionary<Location, Point> LocationLoc = new Dictionary<Location, Point>();

            LocationLoc[Location.LeftArm] = new Point(10, 30);
            if (!Quad) {
                LocationLoc[Location.LeftTorso] = new Point(10, 215);
            }
            else {
                LocationLoc[Location.LeftTorso] = new Point(10, 175);
            }
            LocationLoc[Location.LeftLeg] = new Point(10, 400);

            LocationLoc[Location.Head] = new Point(Width / 3, 30);
            LocationLoc[Location.CenterTorso] = new Point(Width / 3, 140);

            LocationLoc[Location.RightArm] = new Point(Width / 3 * 2, 30);
            if (!Quad) {
                LocationLoc[Location.RightTorso] = new Point(Width / 3 * 2, 215);
            }
            else {
                LocationLoc[Location.RightTorso] = new Point(Width / 3 * 2, 175);
            }
            LocationLoc[Location.RightLeg] = new Point(Width / 3 * 2, 400);

            foreach (Location thisLoc in Location.GearLocations) {
                Point thisPoint = LocationLoc[thisLoc];
                int currentY = thisPoint.Y + yLoc;
                var currentX = LocationLoc[thisLoc].X + xLoc;
                string locString = thisLoc.ToReadableString(Quad);
                hdc.DrawString(locString, SmallHeaderFont, Brushes.Black, currentX, currentY);
                SizeF locSize = hdc.MeasureString(locString, SmallHeaderFont);
                // Slot rows start just below the measured height of the location name.
                currentY += (int)locSize.Height;

                // This lookup is not caught either, so the mech must hold data for each location
                // listed.
                MechLocation thisMechLoc = theMech.LocationData[thisLoc];
                int numCrits = thisMechLoc.Crits.Count;

                Brush rerollBrush = Brushes.Gray;
                Brush normalBrush = Brushes.Black;

                for (int i = 0; i < numCrits; i++) {
                    MechCrit thisCrit = thisMechLoc.Crits[i];
                    // Numbers cycle from 1 to 6: i = 0..5 gives 1..6 and i = 6 starts again at 1,
                    // so a 12-slot location reads as two runs of six. A location with no crits
                    // prints only its name.
                    int critNum = i % 6 + 1;
                    hdc.DrawString(critNum.ToString() + ")", CritLocationFont, Brushes.Black, currentX, currentY);
                    Brush currentBrush;
                    // Slots flagged as reroll are drawn in grey, all others in black.
                    if (thisCrit.IsReroll) {
                        currentBrush = rerollBrush;
                    }
                    else {
                        currentBrush = normalBrush;
                    }
                    hdc.DrawString(thisCrit.ToString(), CritLocationFont, currentBrush, currentX + 20, currentY);
                    // locSize is reused for this slot's text height, which sizes both the bracket
                    // and the step to the next row.
                    locSize = hdc.MeasureString(thisCrit.ToString(), CritLocationFont);

                    // For a slot whose LinkCount exceeds 1, a bracket runs from the middle of this
                    // row to the middle of the last linked row, assuming each of those rows is
                    // this tall. For example, with height 13 and LinkCount 3: top = y + 6, bottom
                    // = y + (int)(39 - 6.5) = y + 32, with 5 px ticks starting at x - 6.
                    if (thisCrit.LinkCount > 1) {
                        int comboTop = currentY + (int)(locSize.Height / 2);
                        int comboBottom = currentY + (int)(locSize.Height * thisCrit.LinkCount - locSize.Height / 2);
                        int comboLeft = currentX - 6;
                        hdc.DrawLine(LinePen, new Point(comboLeft, comboTop), new Point(comboLeft + 5, comboTop));
                        hdc.DrawLine(LinePen, new Point(comboLeft, comboTop), new Point(comboLeft, comboBottom));
                        hdc.DrawLine(LinePen, new Point(comboLeft, comboBottom), new Point(comboLeft + 5, comboBottom));
                    }
                    // Rows advance by each slot's own measured height, not a fixed pitch.
                    currentY += (int)locSize.Height;
                }
            }

            // With Width 575 and xLoc 0, the labels start at 196 and the circles at 276, 293 and
            // 310 (80 px in, 17 px apart).
            int hitx = Width / 3 + 5 + xLoc;

            // Panel-relative box at y 350, Width/3 - 50 (141 px) wide and 75 tall, then shifted by
            // the panel origin.
            Rectangle hitsrect = new Rectangle(Width / 3, 350, Width / 3 - 50, 75);
            hitsrect.Offset(xLoc, yLoc);

            using Pen blackPen = new Pen(Brushes.Black, 3);

            // blackPen and engineFont below are using declarations, so both are disposed when the
            // method returns.
            hdc.DrawRectangle(blackPen, hitsrect);

            using Font engineFont = new Font(CritLocationFont, FontStyle.Bold);
            // Label rows sit at 360, 380 and 400 inside the box, with three engine circles and two
            // each for gyro and sensor, each 12 px.
            hdc.DrawString("Engine Hits", engineFont, Brushes.Black, hitx, 360 + yLoc);
            for (int i = 0; i < 3; i++) {
                hdc.DrawEllipse(blackPen, hitx + 80 + 17 * i, 360 + yLoc, 12, 12);
            }


            hdc.DrawString("Gyro Hits", engineFont, Brushes.Black, hitx, 380 + yLoc);
            for (int i = 0; i < 2; i++) {
                hdc.DrawEllipse(blackPen, hitx + 80 + 17 * i, 380 + yLoc, 12, 12);
            }

            hdc.DrawString("Sensor Hits", engineFont, Brushes.Black, hitx, 400 + yLoc);
            for (int i = 0; i < 2; i++) {
                hdc.DrawEllipse(blackPen, hitx + 80 + 17 * i, 400 + yLoc, 12, 12);
            }
        }

        /// <summary>
        /// Draws a header, then 30 rows from 30 down to 1. Each row has the number, a box sized to
        /// "30" and any effect text 30 px to the right. Rows advance by the measured box height.
        /// </summary>
        private void DrawHeatScale(Graphics hdc, int xLoc, int yLoc, int Width, int Height) {
            int currentY = yLoc;

            DrawHeader(hdc, "Heat Scale", xLoc, currentY, Width);
            currentY += 30;

            Brush textBrush = Brushes.Black;
            Pen boxPen = Pens.Black;
            SizeF rectSize = hdc.MeasureString("30", CritLocationFont);

            // Keys are heat levels. A level with no entry prints only its number and box, through
            // the KeyNotFoundException catch.
            Dictionary<int, string> HeatEffects = HeatSinkData.HeatEffects();
            // Only Y changes per row, so every box keeps the width of "30" and stays at the
            // panel's left edge.
            Rectangle HeatRect = new Rectangle(xLoc, yLoc, (int)rectSize.Width, (int)rectSize.Height);
            for (int i = 30; i > 0; i--) {
                // "{0,2}" right-aligns the number to two characters, so 5 becomes " 5" and single
                // digits line up under the tens.
                string heatNum = String.Format("{0,2}", i);
                hdc.DrawString(heatNum, CritLocationFont, textBrush, xLoc, currentY);
                HeatRect.Y = currentY;
                hdc.DrawRectangle(boxPen, HeatRect);

                try {
                    string thisEffect = HeatEffects[i];
                    hdc.DrawString(thisEffect, CritLocationFont, textBrush, xLoc + 30, currentY);
                }
                catch (KeyNotFoundException) {
                    // do nothing.  just don't add anything
                }

                // The pitch comes from CritLocationFont, so 30 rows fill 30 times the measured
                // height.
                currentY += (int)rectSize.Height;
            }
        }

        /// <summary>
        /// Without a pilot it prints an empty name, gunnery 4 and piloting 5. Rows from the top:
        /// name; gunnery and piloting on one line; six numbered hit boxes; six consciousness boxes;
        /// and an auto-eject checkbox.
        /// </summary>
        private void DrawPilotInfo(Graphics hdc, int xLoc, int yLoc, int Width, int Height) {
            DrawHeader(hdc, "MechWarrior", xLoc + 10, yLoc, Width - 20);

            int currentY = yLoc + 25;
            SizeF defSize = hdc.MeasureString("Name", TextFont);

            string pilName;
            if (thePilot != null) {
                pilName = thePilot.Name;
            }
            else {
                pilName = "";
            }
            hdc.DrawString("Name:" + pilName, TextFont, Brushes.Black, xLoc + 10, currentY);
            currentY += (int)defSize.Height;

            int pilGunner;
            if (thePilot != null) {
                pilGunner = thePilot.Gunnery;
            }
            else {
                pilGunner = 4;
            }
            // currentY is not advanced after this, so piloting shares the line, 140 px further
            // right.
            hdc.DrawString("Gunnery:  " + pilGunner.ToString(), TextFont, Brushes.Black, xLoc + 10, currentY);

            int pilPiloting;
            if (thePilot != null) {
                pilPiloting = thePilot.Piloting;
            }
            else {
                pilPiloting = 5;
            }
            hdc.DrawString("Piloting:  " + pilPiloting.ToString(), TextFont, Brushes.Black, xLoc + 150, currentY);
            currentY += (int)defSize.Height;
            currentY += 10;

            hdc.DrawString("Hits Taken", TextFont, Brushes.Black, xLoc + 10, currentY);
            // Reused for both rows of boxes; the starting X is overwritten inside the loop. With
            // xLoc 260 the boxes start at 380, 405, and so on up to 505, each 25 px wide and as
            // tall as one line of text.
            Rectangle textSquare = new Rectangle(xLoc + 100, currentY, 25, (int)(defSize.Height));
            for (int i = 0; i < 6; i++) {
                textSquare.X = xLoc + 100 + 20 + (25 * i);
                hdc.DrawRectangle(Pens.Black, textSquare);

                hdc.DrawString((i + 1).ToString(), TextFont, Brushes.Black, textSquare.X + 6, currentY);
            }

            currentY += (int)defSize.Height;

            hdc.DrawString("Consciousness", TextFont, Brushes.Black, xLoc + 10, currentY);
            textSquare.Y = currentY;


            // xCodeOffset shifts each label inside its 25 px box: 6 px for one-character labels
            // and 1 px for the two-character ones.
            string[] codeSquares = { "3", "5", "7", "10", "11", "XX" };
            int[] xCodeOffset = { 6, 6, 6, 1, 1, 1 };

            for (int i = 0; i < 6; i++) {
                textSquare.X = xLoc + 100 + 20 + (25 * i);
                hdc.DrawRectangle(Pens.Black, textSquare);
                hdc.DrawString(codeSquares[i], TextFont, Brushes.Black, textSquare.X + xCodeOffset[i], currentY);
            }
            // The extra 10 px separates the box rows from the checkbox line.
            currentY += (int)defSize.Height + 10;

            hdc.DrawString("Auto Eject Disabled:", TextFont, Brushes.Black, xLoc + 10, currentY);
            // The same rectangle is moved and resized to a square whose side is the text height.
            textSquare.X = xLoc + 150;
            textSquare.Y = currentY;
            textSquare.Width = (int)defSize.Height;
            textSquare.Height = (int)defSize.Height;
            hdc.DrawRectangle(Pens.Black, textSquare);
        }

        /// <summary>
        /// Draws the engine's sinks first, then one symbol for each heat-sink item in the gear
        /// list, all in a single grid of ten per row, 15 px apart, starting 60 px below the panel
        /// top.
        /// </summary>
        private void DrawHeatSinkInfo(Graphics hdc, int xLoc, int yLoc, int Width, int Height) {
            DrawHeader(hdc, "Heat Sinks", xLoc + 10, yLoc, Width - 20);

            hdc.DrawString("Total Heat: " + theMech.TotalHeatDissipation.ToString(), TextFont, Brushes.Black, xLoc + 10, yLoc + 25);

            // x is declared outside the for loop so its final value (NumSinks) carries into the
            // gear loop and continues the grid. For example, NumSinks 10 leaves x = 10, so the
            // first gear sink lands in column 0 of row 1, at (xLoc + 10, yLoc + 75).
            int x;
            // All engine sinks are drawn as doubles when the mech's sink type is Double, and as
            // singles otherwise.
            for (x = 0; x < theMech.HeatSinks.NumSinks; x++) {
                // set up the on-engine heat sinks
                DrawHeatSink(hdc, xLoc + 10 + (x % 10) * 15, yLoc + 60 + (x / 10) * 15, theMech.HeatSinks.Type == HeatSinkType.Double);
            }
            foreach (IGear currentGear in theMech.TheGear) {
                // Gear sinks are matched by their exact ToString text. "Heat Sink" draws a single
                // and either double name draws a double; any other gear leaves x unchanged.
                if (currentGear.ToString() == "Heat Sink") {
                    DrawHeatSink(hdc, xLoc + 10 + (x % 10) * 15, yLoc + 60 + (x / 10) * 15, false);
                    x++;
                }
                else if ((currentGear.ToString() == "Double Heat Sink") ||
                        (currentGear.ToString() == "X Double Heat Sink")) {
                    DrawHeatSink(hdc, xLoc + 10 + (x % 10) * 15, yLoc + 60 + (x / 10) * 15, true);
                    x++;
                }
            }
        }

        /// <summary>
        /// A 12 px outline circle marks each sink position.
        /// </summary>
        private void DrawHeatSink(Graphics hdc, int xLoc, int yLoc, bool DoubleHS) {
            Pen blackPen = Pens.Black;

            hdc.DrawEllipse(blackPen, xLoc, yLoc, 12, 12);

            // A double adds a 6 px circle inset by 3 px, which sits at the center of the outer
            // one.
            if (DoubleHS) {
                hdc.DrawEllipse(blackPen, xLoc + 3, yLoc + 3, 6, 6);
            }
        }
    }
}
