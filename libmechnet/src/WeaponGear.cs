/*
 * Represents one weapon mounted on a Mech, tying together the mech, its location, its GearData,
 * per-weapon options and attached ammo. The options are rear firing, Artemis, one-shot, and a
 * split into a secondary location. AddCrits writes the weapon's critical slots into the mech's
 * location data for each of Count copies, then has each ammo add its own slots. Weight, slot count
 * and BV are derived from the gear data and adjusted for the options. Most setters call
 * theMech.NeedsUpdate, so theMech must be set first. ReadXml and WriteXml use the same fixed
 * element order.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace libmech.net
{
	public class WeaponGear: IGear, IXmlSerializable, IBVGear
	{
	    /// <summary>
	    /// Count starts at 1 and the ammo list empty. The mech, location and gear stay null until
	    /// the other constructor or ReadXml sets them.
	    /// </summary>
	    public WeaponGear()
	    {
	        ammo = new List<AmmoGear>();
	        Count = 1;
	    }
	
	    /// <summary>
	    /// Chains to the parameterless constructor so ammo and Count are set up too.
	    /// </summary>
	    public WeaponGear(Mech theMech, Location theLocation, GearData theGear):this()
	    {
			this.theMech = theMech;
			this.theLocation = theLocation;
			this.theGear = theGear;
	    }
	    
	    public Mech GetMech
		{
		    get {return theMech;}
		    set {theMech = value;}
		}

	    public Location GetLocation
	    {
		    get {return theLocation;}
		    set {theLocation = value;}
	    }

	    /// <summary>
	    /// For each copy, it fills PrimaryCrits Movable slots in the primary location, then one
	    /// Artemis slot if enabled, then secondaryCrits Fixed slots in the secondary location. If a
	    /// location is short of space, an error records the shortfall and only the free slots are
	    /// filled. The first slot of each block carries the block's LinkCount. With 6 slots from
	    /// GetCrits, Artemis and 2 secondary slots, that gives 3 primary, 1 Artemis and 2
	    /// secondary.
	    /// </summary>
	    public void AddCrits()
	    {
			for(int i = 0; i < Count; i++)
			{
				// Fetched inside the loop because loc is switched to the secondary location later
				// in each pass.
				MechLocation loc = theMech.LocationData[theLocation];
				int primaryCritCount = PrimaryCrits;
				if (!loc.HasSpace(primaryCritCount))
				{
					theMech.Status.AddError("Unable to add " + (primaryCritCount - loc.AvailableSpace) + " Crits for Gear: " + ToString() + " in location " + theLocation.ToString());
					// Fills only what fits, which may be zero slots.
					primaryCritCount = loc.AvailableSpace;
				}
				MechCrit[] critArray = new MechCrit[primaryCritCount];
				for (int j = 0; j < primaryCritCount; j++)
				{
					critArray[j] = new MechCrit(ToString(), MechCrit.Type.Movable, this);
				}
				// Skips the link count when the block is empty.
				if(primaryCritCount > 0)
				{
					critArray[0].LinkCount = primaryCritCount;
				}
				loc.AddCrits(critArray);
				if (artemis)
				{
					// The Artemis slot goes in the primary location, after the weapon's own slots.
					if ( !loc.HasSpace(1))
					{
						theMech.Status.AddError("Unable to Add Artemis IV for " + ToString() + " in location " + theLocation.ToString());
					}
					else
					{
						MechCrit artCrit = new MechCrit("Artemis IV", MechCrit.Type.Movable, this);
						loc.AddCrit(artCrit);
					}
				}
				// Secondary slots are Fixed, whereas primary slots are Movable.
				if (secondaryLocation != Location.None && secondaryCrits > 0)
				{
					loc = theMech.LocationData[secondaryLocation];
					int secondaryCritCount = secondaryCrits;
					if (!loc.HasSpace(secondaryCritCount))
					{
						theMech.Status.AddError("Unable to add " + (secondaryCritCount - loc.AvailableSpace) + " Crits for Gear: " + ToString() + " in location " + secondaryLocation.ToString());
						secondaryCritCount = loc.AvailableSpace;	
					}
					MechCrit[] critArray2 = new MechCrit[secondaryCritCount];
					for(int j = 0; j < secondaryCritCount; j++)
					{
						critArray2[j] = new MechCrit(ToString(), MechCrit.Type.Fixed, this);
					}
					if(secondaryCritCount > 0)
					{
						critArray2[0].LinkCount = secondaryCritCount;
					}
					loc.AddCrits(critArray2);
				}					
	    	}
			// Ammo slots are added once, after all copies, not once per copy.
			foreach(AmmoGear theAmmo in ammo)
			{
				theAmmo.AddCrits();
			}
		}

	    /// <summary>
	    /// new decimal(10,0,0,false,1) is 1.0 and new decimal(5,0,0,false,1) is 0.5. Artemis adds
	    /// one ton and one-shot half a ton to the gear's weight for this mech.
	    /// </summary>
	    public decimal GetWeight()
	    {
	    	decimal theWeight = theGear.Weight(theMech);
	    	if (artemis)
			{
				theWeight += new decimal(10, 0, 0, false, 1);
			}
	    	if (oneShot)
	    	{
	    		theWeight += new decimal(5, 0, 0, false, 1);
			}
			return theWeight;
	    }

	    /// <summary>
	    /// Includes the Artemis slot but is not multiplied by Count.
	    /// </summary>
	    public int GetCrits()
	    {
	    	int theCrits = theGear.CritSpaces(theMech);
	    	if (artemis)
	    	{
	    		theCrits += 1;
	    	}
	    	return theCrits;
	    }

	    /// <summary>
	    /// Moving drops any split, so the secondary location becomes None and secondaryCrits 0.
	    /// </summary>
	    public void Move(Location oldLocation, Location newLocation)
	    {
	        theLocation = newLocation;
	        theMech.NeedsUpdate();
	        // kill secondary locations
	        secondaryLocation = Location.None;
	        secondaryCrits = 0;
	    }

	    /// <summary>
	    /// Every location is accepted.
	    /// </summary>
	    public bool LegalLocation(Location testLocation)
	    {
	        return true;
	    }

	    public XmlSchema GetSchema()
	    {
	        return null;
	    }

	    /// <summary>
	    /// Expects, in order: Weapon, TechBase, Name, Location, RearFiring, SecondaryLocation,
	    /// SecondaryCrits, Count, then optional Artemis and OneShot, then Ammo. A name not found
	    /// for its tech base becomes an UnknownWeapon placeholder instead of failing.
	    /// </summary>
	    public void ReadXml(XmlReader reader)
	    {
			reader.ReadStartElement("Weapon");

			XmlSerializer techReader = new XmlSerializer(typeof(TechBase));
		    TechBase tech = (TechBase)techReader.Deserialize(reader);

			reader.ReadStartElement("Name");
	        string theName = reader.ReadString();
			reader.ReadEndElement(); 

		    theGear = Gear.FindGear(theName, tech);
		    if (theGear == null)
		    {
		    	theGear = GearData.UnknownWeapon(tech, theName);
			}

			XmlSerializer locationReader = new XmlSerializer(typeof(Location));
			theLocation = (Location)locationReader.Deserialize(reader);

			reader.ReadStartElement("RearFiring");
			rearFiring = reader.ReadContentAsBoolean();
			reader.ReadEndElement();

			reader.ReadStartElement("SecondaryLocation");
			secondaryLocation = (Location)locationReader.Deserialize(reader);
			reader.ReadEndElement();

			reader.ReadStartElement("SecondaryCrits");
			secondaryCrits = reader.ReadContentAsInt();
			reader.ReadEndElement();

			reader.ReadStartElement("Count");
			Count = reader.ReadContentAsInt();
			reader.ReadEndElement();
			
			// If the element can't be read, the exception is swallowed and the flag keeps its
			// current value.
			try
			{
				reader.ReadStartElement("Artemis");
				artemis = reader.ReadContentAsBoolean();
				reader.ReadEndElement();
			}
			catch
			{
				
			}
			
			try
			{
				reader.ReadStartElement("OneShot");
				oneShot = reader.ReadContentAsBoolean();
				reader.ReadEndElement();
			}
			catch
			{
				
			}

			reader.ReadStartElement("Ammo");
		    XmlSerializer theAmmoReader = new XmlSerializer(typeof(List<AmmoGear>));
		    ammo = (List<AmmoGear>)theAmmoReader.Deserialize(reader);
		    reader.ReadEndElement();
		    // Deserialized ammo has no link to its weapon, so the back-reference is restored here.
		    foreach (AmmoGear theAmmo in ammo)
		    {
		    	theAmmo.Weapon = this;
		    }
			reader.ReadEndElement();
	    }

	    public void WriteXml(XmlWriter writer)
	    {
		    writer.WriteStartElement("Weapon");

		    XmlSerializer theTechWriter = new XmlSerializer(typeof(TechBase));
			theTechWriter.Serialize(writer, theGear.Tech);
			
			writer.WriteElementString("Name", theGear.Name);

		    XmlSerializer theLocationWriter = new XmlSerializer(typeof(Location));
		    theLocationWriter.Serialize(writer, theLocation);

		    writer.WriteStartElement("RearFiring");
		    writer.WriteValue(rearFiring);
		    writer.WriteEndElement();
		    
		    writer.WriteStartElement("SecondaryLocation");
		    theLocationWriter.Serialize(writer, secondaryLocation);
		    writer.WriteEndElement();

			writer.WriteStartElement("SecondaryCrits");
			writer.WriteValue(secondaryCrits);
		    writer.WriteEndElement();

		    writer.WriteStartElement("Count");
			writer.WriteValue(Count);
		    writer.WriteEndElement();

		    writer.WriteStartElement("Artemis");
		    writer.WriteValue(artemis);
		    writer.WriteEndElement();

		    writer.WriteStartElement("OneShot");
		    writer.WriteValue(oneShot);
		    writer.WriteEndElement();
		    
		    XmlSerializer theAmmoWriter = new XmlSerializer(typeof(List<AmmoGear>));
		    writer.WriteStartElement("Ammo");
		    theAmmoWriter.Serialize(writer, ammo);
		    writer.WriteEndElement();

		    writer.WriteEndElement();		    
	    }
	    
	    /// <summary>
	    /// The gear name, followed by " (OS)" for one-shot and then " (R)" for rear firing.
	    /// </summary>
	    public override string ToString()
	    {
	    	string theString = theGear.Name;
	    	if (oneShot)
	    	{
	    		theString += " (OS)";
	    	}
    		if (rearFiring)
	    	{
	    		theString += " (R)";
			}
	        return theString;
	    }
	    
	    public bool RearFiring
	    {
	    	get
	    	{
	    		return rearFiring;
	    	}
	    	set
	    	{
	    		rearFiring = value;
	    		theMech.NeedsUpdate();
	    	}
	    }
	    
	    /// <summary>
	    /// Builds a fresh AmmoGear for each ammo type the weapon data lists, without attaching any
	    /// of them. Returns null when the gear is not WeaponData.
	    /// </summary>
	    public List<AmmoGear> AmmoTypes
	    {
	    	get
	    	{
	    		WeaponData wep = theGear as WeaponData;
	    		if (wep == null)
	    		{
	    			return null;
				}
	    		List<AmmoGear> ammos = new List<AmmoGear>();
	    		foreach (AmmoData ammo in wep.AmmoTypes)
	    		{
	    			AmmoGear theAmmo = new AmmoGear(this, ammo);
	    			ammos.Add(theAmmo);
	    		}
	    		return ammos;
	    	}
	    }
	    
	    public List<AmmoGear> Ammo
	    {
	    	get
	    	{
	    		return ammo;
	    	}
	    	set
	    	{
	    		ammo = value;
	    	}
	    }
	    
	    /// <summary>
	    /// Sets the ammo's location before adding it, then marks the mech for update.
	    /// </summary>
	    public void AddAmmo(AmmoGear theAmmo, Location theLoc)
	    {
	    	theAmmo.TheLocation = theLoc;
	    	ammo.Add(theAmmo);
	    	theMech.NeedsUpdate();
	    }
	    
	    public TechBase Tech
	    {
	    	get
	    	{
	    		return theGear.Tech;
	    	}
	    }
	    
	    public WeaponData TheData
	    {
	    	get
	    	{
	    		return theGear as WeaponData;
	    	}
	    }

		/// <summary>
		/// True only when the data allows splitting and the weapon sits in an arm or the left,
		/// center or right torso. theGear must be WeaponData here.
		/// </summary>
		public bool Splittable
		{
			get
			{
				if (!(theGear as WeaponData).Splittable)
				{
					return false;
				}
				if (theLocation == Location.LeftArm || theLocation == Location.LeftTorso ||
				    theLocation == Location.CenterTorso || theLocation == Location.RightTorso ||
				    theLocation == Location.RightArm)
				{
					return true;
				}
				return false;
			}
		}
		
		public bool Artemis
		{
			get
			{
				return artemis;
			}
			set
			{
				artemis = value;
				theMech.NeedsUpdate();
			}
		}
		
		/// <summary>
		/// Any change clears all attached ammo.
		/// </summary>
		public bool OneShot
		{
			get
			{
				return oneShot;
			}
			set
			{
				oneShot = value;
				if (ammo.Count > 0)
				{
					ammo.Clear();
				}
				theMech.NeedsUpdate();
			}
		}

		public Location SecondaryLocation
		{
			get
			{
				return secondaryLocation;
			}
			set
			{
				secondaryLocation = value;
				theMech.NeedsUpdate();
			}
		}

		public int SecondaryCrits
		{
			get
			{
				return secondaryCrits;
			}
			set
			{
				secondaryCrits = value;
				theMech.NeedsUpdate();
			}
		}
		
		/// <summary>
		/// Total slots minus the secondary and Artemis slots; for example, 6 - (2 + 1) = 3.
		/// </summary>
		public int PrimaryCrits
		{
			get
			{
				return GetCrits() - (secondaryCrits + ArtemisCrits);
			}
		}

		public int ArtemisCrits
		{
			get
			{
				if (artemis)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}
		}
		
		public int Count
		{
			get;
			set;
		}
		
		/// <summary>
		/// Short labels joined by a slash when split, for example "RT/CT", otherwise just the
		/// primary label.
		/// </summary>
		public string LocationString()
		{
			string locString = theLocation.ToShortString();
			if (secondaryLocation != Location.None){
				locString += "/";
				locString += secondaryLocation.ToShortString();
			}
			return locString;
		}
		
	    public string Name
	    {
			get
			{
				return TheData.Name;
			}
		}

		/// <summary>
		/// False when the gear is not WeaponData.
		/// </summary>
		public bool BVDefensive
		{
			get
			{
				if (TheData == null)
				{
					return false;
				}
				return TheData.BVDefensive;
			}
		}

		/// <summary>
		/// True only when the mech has a TC and TargetingComputerData accepts this weapon.
		/// </summary>
		public bool UsesTC
		{
			get
			{
				return (theMech.HasTC && TargetingComputerData.IsTargetingComputerGear(this));
			}
		}

		/// <summary>
		/// Starts from the data's BV; a damage-based melee weapon replaces it with damage times
		/// multiplier. OneShotBV then replaces either value. Artemis multiplies by 6/5, rear firing
		/// halves it and TC multiplies by 5/4, each step with integer division. Base 100 with
		/// Artemis, rear firing and TC gives 120, then 60, then 75.
		/// </summary>
		public int BV
		{
			get
			{
				int theBV = TheData.BV;
				MeleeDamage md = TheData.Damage as MeleeDamage;
				if (md != null && md.BVDamageBased)
				{
					int dmg = md.Damage(theMech);
					// Rounds halves away from zero: 10 damage times 1.25 is 12.5, which becomes
					// 13.
					theBV = (int)decimal.Round(dmg*md.BVDamageMultiplier, MidpointRounding.AwayFromZero);
				}
				if (oneShot)
				{
					theBV = TheData.OneShotBV;
				}
				if (artemis)
				{
					theBV = (theBV*6)/5;
				}
				if (rearFiring)
				{
					theBV /= 2;
				}
				if (UsesTC)
				{
					theBV = (theBV*5)/4;
				}
				return theBV;
			}
		}
		
		private Mech theMech;
		private Location theLocation;
        private GearData theGear;
        private bool rearFiring;
        List<AmmoGear> ammo;
        private bool artemis;
        private bool oneShot;
        /// <summary>
        /// None means the weapon is not split.
        /// </summary>
        private Location secondaryLocation = Location.None;
        private int secondaryCrits = 0;
	}
}
