/*
 * Collects a mech's error and warning messages in two growing string lists. Callers such as
 * JumpJetData.AddCrits append to them, and the getters return the live lists themselves.
 */
using System.Collections.Generic;

namespace libmech.net
{
    public class MechStatus
    {
        List<string> errors;
        List<string> warnings;

        public MechStatus()
        {
            errors = new List<string>();
            warnings = new List<string>();
        }

        public IList<string> Errors
        {
            get
            {
                return errors;
            }
        }

        public void AddError(string error)
        {
            errors.Add(error);
        }

        public IList<string> Warnings
        {
            get
            {
                return warnings;
            }
        }

        public void AddWarning(string warning)
        {
            warnings.Add(warning);
        }
    }
}
