/*
 * Creates gear objects from gear data and writes or reads a single gear item as a "Gear" XML
 * element. MakeGear picks the concrete class from the type of the data. WriteXml puts a type tag
 * as text at the start of the element and then lets the gear write itself. ReadXml reads that tag
 * back to choose which class to construct before handing the reader to it. The tag strings serve
 * both directions, so they must stay in step with saved files.
 */
using System;
using System.Xml;

namespace libmech.net
{
    public static class GearFactory
    {
        public static IGear MakeGear( Mech theMech, GearData gd, Location loc )
        {
            // Only WeaponData yields a WeaponGear; every other GearData becomes EquipmentGear. The
            // two constructors take location and data in different orders.
            if ( gd is WeaponData )
            {
                WeaponGear newGear = new WeaponGear( theMech, loc, gd);
                return newGear;
            }

            EquipmentGear newEquipmentGear = new EquipmentGear(theMech, gd, loc);
            return newEquipmentGear;

        }

        #region serialization

        private static string weaponString { get { return "Weapon"; } }
        private static string equipmentString { get { return "Equipment"; } }

        private static string GearID( IGear theGear )
        {
            if ( theGear is WeaponGear )
                return weaponString;

            if ( theGear is EquipmentGear )
                return equipmentString;

            throw new ArgumentException( "Unknown Gear Type" );
        }

        public static void WriteXml( IGear theGear, XmlWriter writer )
        {
            writer.WriteStartElement( "Gear" );

            WeaponGear wg = theGear as WeaponGear;
            if ( wg != null )
            {
                writer.WriteString( weaponString );
                wg.WriteXml( writer );
            }

            EquipmentGear eg = theGear as EquipmentGear;
            if ( eg != null )
            {
                writer.WriteString( equipmentString );
                eg.WriteXml( writer );
            }

            writer.WriteEndElement();
        }

        public static IGear ReadXml( XmlReader reader )
        {
            IGear theGearToReturn;

            // Expects the reader on the Gear start tag; the type text must come before the gear's
            // own content, matching the order in which WriteXml writes them.
            reader.ReadStartElement( "Gear" );

            string gearType = reader.ReadString();

            if ( gearType == weaponString )
            {
                WeaponGear wg = new WeaponGear();
                wg.ReadXml(reader);
                theGearToReturn = wg;
            }
            else if ( gearType == equipmentString )
            {
                EquipmentGear eg = new EquipmentGear();
                eg.ReadXml( reader );
                theGearToReturn = eg;
            }
            else
            {
                throw new ArgumentException( "Unknown Gear Type: " + gearType );
            }

            reader.ReadEndElement();
            return theGearToReturn;
        }

        #endregion
    }
}
