using System.Drawing;

namespace ScenarioEditor.Properties
{
    /// <summary>
    /// Toolbar images. No art ships with the code: each is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap AddGenericUnit => new Bitmap(16, 16);
    }
}
