/*
 * Loads a pilot's name, gunnery, piloting and picture name into the controls, then copies them
 * back onto that same pilot object in the OK click handler, so Cancel leaves the pilot untouched.
 * The picture box lists GraphicLibrary's pilot category. It is refilled after the Browse dialog
 * returns, so a picture chosen there appears among the items.
 */
using libmech.net;
using System;
using System.Windows.Forms;

namespace UnitEditor
{
    /// <summary>
    /// Edits a pilot's name, skills and picture; the pilot is written only on OK.
    /// </summary>
    public class EditPilotDialog : Form
    {
        private readonly Pilot thePilot;
        internal TextBox nameText = new TextBox { Width = 160 };
        /// <summary>
        /// Both skills range from 0 to 8. Setting Value outside that range, as the constructor does
        /// from the pilot, throws ArgumentOutOfRangeException.
        /// </summary>
        internal NumericUpDown gunneryUD = new NumericUpDown { Maximum = 8, Width = 50 };
        internal NumericUpDown pilotingUD = new NumericUpDown { Maximum = 8, Width = 50 };
        internal ComboBox graphicCB = new ComboBox { Width = 160 };
        internal Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };

        public EditPilotDialog(Pilot thePilot)
        {
            this.thePilot = thePilot;
            Text = "Edit Pilot";
            ClientSize = new System.Drawing.Size(260, 170);
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            Button browseButton = new Button { Text = "Browse..." };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            table.Controls.AddRange(new Control[]
            {
                new Label { Text = "Name" }, nameText, new Label { Text = "Gunnery" }, gunneryUD,
                new Label { Text = "Piloting" }, pilotingUD, new Label { Text = "Picture" }, graphicCB,
                new Label(), browseButton, okButton, cancelButton
            });
            Controls.Add(table);
            AcceptButton = okButton;
            CancelButton = cancelButton;

            nameText.Text = thePilot.Name;
            gunneryUD.Value = thePilot.Gunnery;
            pilotingUD.Value = thePilot.Piloting;
            // The list is filled before Text is set, so a name that matches an item selects it;
            // because the combo is editable, any other name still shows as typed text.
            SetGraphicList();
            graphicCB.Text = thePilot.Graphic;
            browseButton.Click += browseButton_Click;
            okButton.Click += okButton_Click;
        }

        private void SetGraphicList()
        {
            graphicCB.Items.Clear();
            foreach (string graphic in GraphicLibrary.Graphics(GraphicLibrary.PilotCategory))
                graphicCB.Items.Add(graphic);
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            GraphicLibraryBrowse browse = new GraphicLibraryBrowse(GraphicLibrary.PilotCategory);
            // Cancel keeps the current picture; any other result refills the list and puts the
            // browsed name in the box.
            if (browse.ShowDialog() == DialogResult.Cancel)
                return;
            SetGraphicList();
            graphicCB.Text = browse.GraphicName;
        }

        /// <summary>
        /// The button's DialogResult closes the dialog after this handler has written the values.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            thePilot.Name = nameText.Text;
            thePilot.Gunnery = (int)gunneryUD.Value;
            thePilot.Piloting = (int)pilotingUD.Value;
            // An empty picture box stores null rather than "".
            thePilot.Graphic = graphicCB.Text == "" ? null : graphicCB.Text;
        }
    }
}
