using System;
using System.IO;
using System.Xml.Serialization;
namespace libmech.net
{
    /// <summary>
    /// Pilot name, skills and picture. Plain public properties, so XmlSerializer can copy it.
    /// </summary>
    public class Pilot
    {

        /// <summary>
        /// name of the pilot
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Pilot's Piloting Skill -- used in PSRs
        /// </summary>
        public int Piloting
        {
            get;
            set;
        }

        /// <summary>
        /// Pilot's Gunnery Skill -- used in Attacks
        /// </summary>
        public int Gunnery
        {
            get;
            set;
        }

        public Pilot()
        {
            // Defaults: gunnery 4, piloting 5.
            Piloting = 5;
            Gunnery = 4;
        }

        /// <summary>
        /// Overloaded ToString() -- returns:
        /// Name (Gunnery / Piloting)
        /// </summary>
        /// <returns>Name (Gunnery / Piloting)</returns>
        public override string ToString()
        {
            // A null Name prints as empty, e.g. "(4/5)".
            return this.Name + "(" + this.Gunnery + "/" + this.Piloting + ")";
        }

        /// <summary>
        /// Returns the skill values in the format "gunnery/piloting"
        /// used for record sheets
        /// </summary>
        public string SkillString
        {
            get
            {
                // Gunnery comes first, e.g. "4/5".
                string retval = "" + this.Gunnery;
                retval += "/" + Piloting;
                return retval;
            }
        }

        /// <summary>
        /// String Describing the Pilot's Picture Graphic Filename
        /// normally please include the path to the file
        /// </summary>
        public string Graphic
        {
            get;
            set;
        }

        /// <summary>
        /// Created a deep copy of the specified pilot. The intent is to allow
        /// a user to "take a pilot from one place to another" with out having
        /// to do the mechanics of picking out and plugging in values.
        /// </summary>
        /// <param name="oldPilot"> The pilot to copy</param>
        /// <returns> A copy of the specified pilot</returns>
        public static Pilot Copy(Pilot oldPilot)
        {
            // Copies by an XML round trip. Only public read/write properties carry over (Name,
            // Piloting, Gunnery, Graphic). SkillString has no setter and is skipped.
            MemoryStream stream = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(Pilot));
            serializer.Serialize(stream, oldPilot);
            // Rewind before reading back. Otherwise Deserialize starts at the end of the stream.
            stream.Seek(0, SeekOrigin.Begin);
            return (Pilot)serializer.Deserialize(stream);
        }

    }
}
