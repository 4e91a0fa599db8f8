/*
 * Keeps a persisted index of image files under the data directory's graphics folder, mapping
 * category to graphic name to a file path relative to that folder. Init must run first: it
 * replaces the in-memory map with an empty one and loads MasterList.xml if present; until then the
 * map is null and most lookups throw. ImportGraphic copies a file into a per-category subfolder
 * and records it, the rename and delete methods edit the map, and each of these writes the whole
 * map back through Save. Lookups build full paths by joining the graphics folder with the stored
 * relative path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using System.Linq;

namespace libmech.net
{
    public static class GraphicLibrary
    {
        #region static fields

        // list of all graphics.  key corresponds to category; sub keys correspond to graphic names; sub values correspond to filenames
        private static SerializableDictionary<string, SerializableDictionary<string, string>> graphics;
        private static string GraphicsDir { get { return "graphics"; } }
        /// <summary>
        /// Recomputed on each access from Prefs.DataDirectory, so a changed data directory takes
        /// effect on the next call.
        /// </summary>
        private static string GraphicsPath { get { return Prefs.DataDirectory + Path.DirectorySeparatorChar + GraphicsDir; } }
        private static string LibraryFileName { get { return GraphicsPath + Path.DirectorySeparatorChar + "MasterList.xml"; } }

        #endregion

        #region properties

        #region categories

        public static string MechCategory    { get { return "Mechs";      } }
        public static string PilotCategory    { get { return "Pilots";    } }
        public static string VehicleCategory    { get { return "Vehicles";    } }

        #endregion

        #endregion

        #region serialization

        public static void Init()
        {

            graphics = new SerializableDictionary<string, SerializableDictionary<string, string>>();

            FileInfo fi = new FileInfo( LibraryFileName );
            if ( !fi.Exists )
            {
                // With no index file the library starts empty; the file is first written by the
                // next Save.
                return;
            }

            XmlSerializer mySerializer = new XmlSerializer( typeof( SerializableDictionary<string, SerializableDictionary<string, string>> ) );
            using FileStream fileReader = new FileStream( LibraryFileName, FileMode.Open, FileAccess.Read );
            graphics = (SerializableDictionary<string, SerializableDictionary<string, string>>)mySerializer.Deserialize( fileReader );
        }

        /// <summary>
        /// Rewrites MasterList.xml with the whole map each time; there is no partial update.
        /// </summary>
        private static void Save()
        {
            using TextWriter tw = new StreamWriter( LibraryFileName );
            XmlSerializer mySerializer = new XmlSerializer( typeof( SerializableDictionary<string, SerializableDictionary<string, string>> ) );
            mySerializer.Serialize( tw, graphics );
        }

        #endregion

        // is there a graphic with that category and name?
        public static bool ContainsGraphic( string category, string name )
        {
            if ( !graphics.ContainsKey( category ) )
                return false;

            return graphics[category].ContainsKey( name );
        }

        public static string GraphicPath( string category )
        {
            return GraphicsPath + Path.DirectorySeparatorChar + category;
        }

        /// <summary>
        /// For an unknown graphic GraphicFilename gives null, which string concatenation treats as
        /// empty, so the result is the graphics folder followed by a separator.
        /// </summary>
        public static string GraphicPath( string category, string name )
        {
            return GraphicsPath + Path.DirectorySeparatorChar + GraphicFilename( category, name );
        }

        /// <summary>
        /// Returns null for a null argument or an unknown category or name rather than throwing.
        /// </summary>
        public static string GraphicFilename( string category, string name )
        {
            if ( name == null || category == null )
                return null;

            if ( !graphics.ContainsKey( category ) )
                return null;

            var Dict = graphics[category];
            if ( !Dict.ContainsKey( name ) )
                return null;

            return Dict[name];
        }

        #region retrieval

        // get a bitmap from the gl.
        public static Bitmap GetGraphic( string category, string name )
        {
            // Any failure, whether a null name, an unknown entry, a missing or unreadable file or
            // an exception during lookup, falls back to the NoMech resource image instead of an
            // exception.
            try
            {
                if ( name == null )
                    return Resource1.NoMech;

                if ( !graphics.ContainsKey( category ) )
                    return Resource1.NoMech;

                var Dict = graphics[category];
                if ( !Dict.ContainsKey( name ) )
                    return Resource1.NoMech;

                string fileName = GraphicsPath + Path.DirectorySeparatorChar + Dict[name];
                // A new Bitmap is loaded from disk on each call and handed to the caller.
                Bitmap theBitmap = new Bitmap( fileName );

                return theBitmap;

            }
            catch
            {
                return Resource1.NoMech;
            }
        }

        #endregion

        #region setters

        // put a bitmap into the gl, overwriting any previous bitmaps in the same category with the same name
        // copies the associated file into the libmech directory
        public static void ImportGraphic( string category, string name, string filePath )
        {
            FileInfo fi = new FileInfo( filePath );
            string fileName = fi.Name;
            string destinationDir = GraphicsPath + Path.DirectorySeparatorChar + category;
            Directory.CreateDirectory( destinationDir );
            string destinationFile = destinationDir + Path.DirectorySeparatorChar + fileName;

            // Skips the copy when the source path equals the destination as a string, e.g. when
            // re-importing a file already in the library folder; otherwise an existing file of the
            // same name is overwritten.
            if ( destinationFile != filePath )
            {
                File.Copy( filePath, destinationFile, true );
            }

            // Stored relative to the graphics folder, e.g. category Mechs and file atlas.png give
            // Mechs, a separator, then atlas.png, which GraphicPath and GetGraphic later join to
            // GraphicsPath.
            string relativePathAndName = category + Path.DirectorySeparatorChar + fileName;

            SerializableDictionary<string, string> Dict;
            if ( !graphics.ContainsKey( category ) )
            {
                Dict = new SerializableDictionary<string, string>();
                graphics[category] = Dict;
            }
            else
            {
                Dict = graphics[category];
            }

            // Replaces any existing entry of this name; the file it pointed to stays on disk.
            Dict[name] = relativePathAndName;
            Save();
        }

        #endregion

        #region listing

        // get a list of all categories in the GraphicLibrary
        public static IEnumerable<string> Categories
        {
            // Exposes the live key collection, so it reflects later imports.
            get { return graphics.Keys; }
        }

        // Graphic by category
        public static IEnumerable<string> Graphics( string category )
        {
            // The null check lets this run before Init, returning an empty list.
            if ( ( graphics == null ) || ( !graphics.ContainsKey( category ) ) )
            {
                return new List<string>();
            }

            List<string> results = new List<string>();
            results.AddRange( graphics[category].Keys );
            // Names are returned sorted with the default string comparison.
            results.Sort();
            return results;
        }

        #endregion

        #region Edit

        // rename a graphic
        public static void RenameGraphic( string Category, string oldText, string newText )
        {
            SerializableDictionary<string, string> Dict = graphics[Category];
            // If newText already names a graphic, that entry is replaced by the renamed one. Save
            // runs even when nothing changed.
            if ( ( Dict.ContainsKey( oldText ) ) && oldText != newText )
            {
                Dict[newText] = Dict[oldText];
                Dict.Remove( oldText );
            }

            Save();
        }

        // remove graphics from the library
        public static void DeleteItems( string Category, List<string> deletedGraphics )
        {
            // Only index entries are removed; the image files stay in the graphics folder. Names
            // not in the category are ignored.
            SerializableDictionary<string, string> Dict = graphics[Category];
            foreach ( string name in deletedGraphics )
            {
                if ( Dict.ContainsKey( name ) )
                {
                    Dict.Remove( name );
                }
            }

            Save();
        }

        #endregion

    }
}
