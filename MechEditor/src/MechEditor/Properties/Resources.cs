using System.Drawing;

namespace MechEditor.Properties
{
    /// <summary>
    /// The record sheet diagrams and panel buttons. No art ships with the code: each is a blank
    /// placeholder of the size it is drawn at.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap ArmorDiagram => new Bitmap(300, 413);
        internal static Bitmap quadarmor => new Bitmap(300, 413);
        internal static Bitmap BackArmorDiagram => new Bitmap(250, 138);
        internal static Bitmap ISDiagram => new Bitmap(250, 275);
        internal static Bitmap QuadIS => new Bitmap(250, 275);
        internal static Bitmap ClosePanel => new Bitmap(16, 16);
        internal static Bitmap ExpandPanel => new Bitmap(16, 16);
    }
}
