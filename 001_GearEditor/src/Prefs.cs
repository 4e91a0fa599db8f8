using Microsoft.Win32;
using System;
using System.Linq;

namespace GearEditor
{
    public class Prefs
    {
        private static string dataDirectoryString = "DataDirectory";

        public static string KeyPrefix
        {
            get { return @"SOFTWARE\FENLAREN Technologies\MechEditor"; }
        }

        public static string DataDirectory
        {
            get
            {
                // OpenSubKey returns null when the key has never been created, so null means no
                // data folder is set.
                var key = Registry.CurrentUser.OpenSubKey(KeyPrefix);

                string toret = null;

                if (key == null) return null;
                
                // A missing value also yields null rather than throwing.
                if (key.GetValueNames().Contains(dataDirectoryString))
                {
                    toret = key.GetValue(dataDirectoryString).ToString();
                }

                key.Close();

                return toret;
            }
            set
            {
                // CreateSubKey opens the key if it exists, so setting can always be done before
                // any read.
                var key = Registry.CurrentUser.CreateSubKey(KeyPrefix);
                key.SetValue(dataDirectoryString, value);

                key.Close();
            }
        }

    }
}
