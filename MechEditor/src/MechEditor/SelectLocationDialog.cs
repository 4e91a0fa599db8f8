/*
 * A modal picker for one of the mech's gear locations. The drop-down is filled from
 * Location.GearLocations, and the caller reads SelectedLocation after OK or Enter, or gets Cancel
 * from the button or Escape.
 */
using System;
using System.Windows.Forms;

namespace MechEditor
{
    /// <summary>
    /// Asks where to put something, among the mech's gear locations.
    /// </summary>
    public class SelectLocationDialog : Form
    {
        internal ComboBox locationCB = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };

        public SelectLocationDialog()
        {
            Text = "Select Location";
            ClientSize = new System.Drawing.Size(240, 70);
            // The items are the Location objects themselves, so SelectedLocation can cast the
            // selection straight back.
            foreach (libmech.net.Location location in libmech.net.Location.GearLocations)
                locationCB.Items.Add(location);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { okButton, cancelButton });
            Controls.Add(locationCB);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        public libmech.net.Location SelectedLocation
        {
            // The cast relies on the list holding only Location items, and the constructor is the
            // only code that fills it.
            get { return (libmech.net.Location)locationCB.SelectedItem; }
            set { locationCB.SelectedItem = value; }
        }
    }
}
