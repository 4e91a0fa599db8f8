namespace libmech.net;

/// <summary>
/// Fixed strings for display.
/// </summary>
public class Version
{
    private static string versionString = "Version 1.0 (b1)";

    public static string CopyrightString = "Copyright (C) 2009";

    public static string VersionString
    {
        get
        {
            return versionString;
        }
    }
}
