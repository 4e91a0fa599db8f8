using System.Drawing;

namespace ScenarioEditor.Properties
{
    /// <summary>
    /// Toolbar images. No art ships with the code: each is a plain grey 16x16 placeholder, so the
    /// image-only buttons can still be seen.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap AddGenericUnit
        {
            get
            {
                Bitmap placeholder = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(placeholder))
                    g.Clear(Color.Silver);
                return placeholder;
            }
        }
    }
}
