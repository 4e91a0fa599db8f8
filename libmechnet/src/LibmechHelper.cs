/*
 * Startup check that the data directory preference is set, then initialises Gear followed by
 * GraphicLibrary.
 */
using System;

namespace libmech.net
{
    public static class LibmechHelper
    {
        public static void Init()
        {
            if (Prefs.DataDirectory == null)
            {
                throw new ApplicationException("Data Directory Not Initialized");
            }
            Gear.Init();
            GraphicLibrary.Init();
        }
    }
}
