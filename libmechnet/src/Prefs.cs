/*
 * Reads and writes per-user preferences as named values under one registry key in
 * HKEY_CURRENT_USER. Getters open the key read-only and return null or false when the key or the
 * value is absent. Setters create the key if it is missing before writing.
 */
using Microsoft.Win32;
using System;
using System.Linq;

namespace libmech.net
{
    public class Prefs
    {
        private static string dataDirectoryString = "DataDirectory";
        private static string administratorString = "Administrator";

        public static string KeyPrefix
        {
            get { return @"SOFTWARE\FENLAREN Technologies\MechEditor"; }
        }

        public static string DataDirectory
        {
            get
            {
                var key = Registry.CurrentUser.OpenSubKey(KeyPrefix);

                string toret = null;

                if (key == null) return null;
                
                // Checking the value names first keeps GetValue from returning null, which the
                // ToString call would then fail on.
                if (key.GetValueNames().Contains(dataDirectoryString))
                {
                    toret = key.GetValue(dataDirectoryString).ToString();
                }

                key.Close();

                return toret;
            }
            set
            {
                var key = Registry.CurrentUser.CreateSubKey(KeyPrefix);
                key.SetValue(dataDirectoryString, value);

                key.Close();
            }
        }

        /// <summary>
        /// Kept beside the data folder under the same key; unset reads as false.
        /// </summary>
        public static bool Administrator
        {
            get
            {
                var key = Registry.CurrentUser.OpenSubKey(KeyPrefix);
                if (key == null) return false;
                // The && skips bool.Parse when the value is missing. A stored value is the text
                // from bool.ToString, such as "True", which bool.Parse reads back.
                bool toret = key.GetValueNames().Contains(administratorString) &&
                             bool.Parse(key.GetValue(administratorString).ToString());
                key.Close();
                return toret;
            }
            set
            {
                var key = Registry.CurrentUser.CreateSubKey(KeyPrefix);
                key.SetValue(administratorString, value.ToString());
                key.Close();
            }
        }
    }
}
