/*
 * Splits a weapon's critical slots between its own location and one neighbouring location. On
 * load, the secondary list gets None plus the locations next to the weapon's, and the controls
 * take the weapon's current split. FixCrits then recomputes the primary count and shows or hides
 * the secondary controls, and it runs again whenever the location or count changes. The weapon is
 * changed only in the OK handler, so Cancel leaves it as it was.
 */
using System;
using System.Windows.Forms;
using libmech.net;

namespace MechEditor
{
    public partial class WeaponSplitDialog : Form
    {
        /// <summary>
        /// The OK handler writes the split straight into this instance, so the caller sees the
        /// change on the object it passed in.
        /// </summary>
        private WeaponGear theWeapon;

        public WeaponSplitDialog(WeaponGear theWeapon)
        {
            this.theWeapon = theWeapon;
            InitializeComponent();
        }

        private void WeaponSplitDialog_Load(object sender, EventArgs e)
        {
            weaponNameLabel.Text = theWeapon.ToString();

            primaryLocationLabel.Text = theWeapon.GetLocation.ToString();
            secondaryLocationCB.Items.Clear();
            // Each primary location offers None plus only its adjacent locations; a weapon in any
            // other location gets an empty list.
            if (theWeapon.GetLocation == libmech.net.Location.LeftArm)
            {
                secondaryLocationCB.Items.Add(libmech.net.Location.None);
                secondaryLocationCB.Items.Add(libmech.net.Location.LeftTorso);
            }
            else if (theWeapon.GetLocation == libmech.net.Location.LeftTorso)
            {
                secondaryLocationCB.Items.Add(libmech.net.Location.None);
                secondaryLocationCB.Items.Add(libmech.net.Location.LeftArm);
                secondaryLocationCB.Items.Add(libmech.net.Location.CenterTorso);
            }
            else if (theWeapon.GetLocation == libmech.net.Location.CenterTorso)
            {
                secondaryLocationCB.Items.Add(libmech.net.Location.None);
                secondaryLocationCB.Items.Add(libmech.net.Location.LeftTorso);
                secondaryLocationCB.Items.Add(libmech.net.Location.RightTorso);
                secondaryLocationCB.Items.Add(libmech.net.Location.LeftLeg);
                secondaryLocationCB.Items.Add(libmech.net.Location.RightLeg);
                secondaryLocationCB.Items.Add(libmech.net.Location.Head);
            }
            else if (theWeapon.GetLocation == libmech.net.Location.RightTorso)
            {
                secondaryLocationCB.Items.Add(libmech.net.Location.None);
                secondaryLocationCB.Items.Add(libmech.net.Location.RightArm);
                secondaryLocationCB.Items.Add(libmech.net.Location.CenterTorso);
            }
            else if (theWeapon.GetLocation == libmech.net.Location.RightArm)
            {
                secondaryLocationCB.Items.Add(libmech.net.Location.None);
                secondaryLocationCB.Items.Add(libmech.net.Location.RightTorso);
            }
            // Setting this raises SelectedIndexChanged, so FixCrits may already run here, before
            // the count below is loaded.
            secondaryLocationCB.SelectedItem = theWeapon.SecondaryLocation;

            // The range is set before Value because NumericUpDown rejects a value outside it. The
            // maximum is one less than the total so the primary keeps at least one crit: a 4-crit
            // weapon allows 0 to 3.
            secondaryCritsUD.Minimum = 0;
            secondaryCritsUD.Maximum = theWeapon.GetCrits() - 1;
            secondaryCritsUD.Value = theWeapon.SecondaryCrits;

            primaryLocationLabel.Text = theWeapon.GetLocation.ToString();

            // This call is needed because the events above don't fire when the loaded values equal
            // the controls' current ones.
            FixCrits();
        }

        private void secondaryCritsUD_ValueChanged(object sender, EventArgs e)
        {
            FixCrits();
        }

        private void FixCrits()
        {
            if ((Location)secondaryLocationCB.SelectedItem == libmech.net.Location.None)
            {
                primaryCritsLabel.Text = theWeapon.GetCrits().ToString();
                secondaryCritsLabel.Hide();
                secondaryCritsUD.Hide();
            }
            else
            {
                // The primary gets whatever the secondary doesn't: 4 crits with 3 secondary shows
                // 1.
                primaryCritsLabel.Text = (theWeapon.GetCrits() - secondaryCritsUD.Value).ToString();
                secondaryCritsLabel.Show();
                secondaryCritsUD.Show();
            }
        }

        private void secondaryLocationCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            FixCrits();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The OK button's DialogResult closes the form after this runs. With None the count is
            // forced to 0, so a leftover spinner value isn't stored.
            theWeapon.SecondaryLocation = (Location)secondaryLocationCB.SelectedItem;
            if (theWeapon.SecondaryLocation == libmech.net.Location.None)
                theWeapon.SecondaryCrits = 0;
            else
                theWeapon.SecondaryCrits = (int)secondaryCritsUD.Value;
        }
    }
}
