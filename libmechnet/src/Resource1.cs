using System.Drawing;
using System.IO;

namespace libmech.net;

/// <summary>
/// The library's resources: the built-in gear catalogue and structure table, embedded from the
/// Resources folder, and a blank placeholder picture for mechs without one.
/// </summary>
internal static class Resource1
{
    internal static string geardata => ReadText("geardata.xml");

    internal static string internalstructure => ReadText("internalstructure.txt");

    internal static Bitmap NoMech => new Bitmap(100, 100);

    private static string ReadText(string name)
    {
        using var reader = new StreamReader(typeof(Resource1).Assembly.GetManifestResourceStream("libmech.net." + name));
        return reader.ReadToEnd();
    }
}
