/*
 * Edits a GenericUnit that the caller assigns to TheUnit before showing the dialog. The Load
 * handler copies the unit's name, tonnage, base BV, skills, crew name, C3 type, TAG flag and speed
 * text into the controls, and the OK click handler copies them all back. Cancel closes without
 * writing anything, and assigning TheUnit after the form has loaded does not refresh the controls.
 */
using System;
using System.Windows.Forms;
using libmech.net;

namespace ScenarioEditor
{
    /// <summary>
    /// Edits a generic unit (any unit that is not a mech from the library); the unit is written
    /// only on OK.
    /// </summary>
    public class EditGenericUnitForm : Form
    {
        internal TextBox nameText = new TextBox { Width = 160 };
        /// <summary>
        /// Tonnage runs from 0 to 1000, base BV from 0 to 100000 and the skills from 0 to 8;
        /// setting a Value outside these in ShowUnit throws ArgumentOutOfRangeException.
        /// </summary>
        internal NumericUpDown tonnageUD = new NumericUpDown { Maximum = 1000 };
        internal NumericUpDown baseBVUD = new NumericUpDown { Maximum = 100000 };
        internal NumericUpDown gunneryUD = new NumericUpDown { Maximum = 8 };
        internal NumericUpDown pilotingUD = new NumericUpDown { Maximum = 8 };
        internal TextBox crewText = new TextBox { Width = 160 };
        internal ComboBox c3CB = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        internal CheckBox tagCheck = new CheckBox { Text = "Has TAG" };
        internal TextBox speedText = new TextBox();
        internal Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };

        public EditGenericUnitForm()
        {
            Text = "Generic Unit";
            ClientSize = new System.Drawing.Size(300, 320);
            // One item is added per C3Types value, so the unit's value can be selected and later
            // cast back.
            foreach (C3Types c3 in Enum.GetValues(typeof(C3Types)))
                c3CB.Items.Add(c3);
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.AddRange(new Control[]
            {
                new Label { Text = "Name" }, nameText, new Label { Text = "Tonnage" }, tonnageUD,
                new Label { Text = "Base BV" }, baseBVUD, new Label { Text = "Gunnery" }, gunneryUD,
                new Label { Text = "Piloting" }, pilotingUD, new Label { Text = "Crew" }, crewText,
                new Label { Text = "C3" }, c3CB, new Label(), tagCheck,
                new Label { Text = "Speed" }, speedText, okButton, cancelButton
            });
            Controls.Add(table);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            // The controls are filled on Load rather than in the constructor because TheUnit is
            // assigned after construction, and it must be non-null by then.
            Load += (s, e) => ShowUnit();
            okButton.Click += okButton_Click;
        }

        public GenericUnit TheUnit { get; set; }

        private void ShowUnit()
        {
            nameText.Text = TheUnit.Name;
            tonnageUD.Value = TheUnit.Tonnage;
            baseBVUD.Value = TheUnit.BaseBV;
            gunneryUD.Value = TheUnit.GunnerySkill;
            pilotingUD.Value = TheUnit.PilotSkill;
            crewText.Text = TheUnit.CrewName;
            c3CB.SelectedItem = TheUnit.HasC3;
            tagCheck.Checked = TheUnit.HasTag;
            speedText.Text = TheUnit.SpeedText;
        }

        /// <summary>
        /// The button's DialogResult closes the form after this handler has run.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            TheUnit.Name = nameText.Text;
            TheUnit.Tonnage = (int)tonnageUD.Value;
            TheUnit.BaseBV = (int)baseBVUD.Value;
            TheUnit.GunnerySkill = (int)gunneryUD.Value;
            TheUnit.PilotSkill = (int)pilotingUD.Value;
            TheUnit.CrewName = crewText.Text;
            // The items are C3Types values, so the cast unboxes the chosen one.
            TheUnit.HasC3 = (C3Types)c3CB.SelectedItem;
            TheUnit.HasTag = tagCheck.Checked;
            TheUnit.SpeedText = speedText.Text;
        }
    }
}
