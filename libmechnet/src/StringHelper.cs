using System;

namespace libmech.net;

public static class StringHelper
{
    /// <summary>
    /// Case-insensitive substring test; a null text contains nothing.
    /// </summary>
    public static bool ContainsInsensitive(string text, string part)
    {
        return text != null && text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
    }
}
