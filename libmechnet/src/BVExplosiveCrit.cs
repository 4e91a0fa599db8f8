/*
 * Records one critical slot that holds explosive gear, along with the location it sits in, for the
 * battle value audit.
 */
namespace libmech.net;

public class BVExplosiveCrit
{
    public Location theLocation { get; set; }

    public MechCrit theCrit { get; set; }

    public BVExplosiveCrit(Location theLocation, MechCrit theCrit)
    {
        this.theLocation = theLocation;
        this.theCrit = theCrit;
    }
}
