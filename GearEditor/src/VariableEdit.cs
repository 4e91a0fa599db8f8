/*
 * Shows one label and text box for each tonnage from 20 to 100 in steps of 5, each box prefilled
 * from the lookup's indexer. OK converts every box to T into a temporary dictionary. At the first
 * failure it shows the tonnage and text and returns, leaving the lookup untouched and the dialog
 * open. Only when every box converts are the values written with SetVariableValue, after which the
 * dialog closes with OK. Cancel closes without writing anything.
 */
using libmech.net;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GearEditor
{
    /// <summary>
    /// Edits a lookup's value for each tonnage from 20 to 100. Values are written only on OK, and
    /// only when every box converts.
    /// </summary>
    public class VariableEdit<T> : Form where T : IComparable, IConvertible
    {
        private readonly GearLookup<T> theLookup;
        /// <summary>
        /// One box per tonnage, 17 in all: (100 - 20) / 5 + 1.
        /// </summary>
        private readonly Dictionary<int, TextBox> boxes = new Dictionary<int, TextBox>();
        internal Button okButton = new Button { Text = "OK" };
        internal Label errorLabel = new Label { AutoSize = true, ForeColor = System.Drawing.Color.Red };

        public VariableEdit(GearLookup<T> theLookup)
        {
            this.theLookup = theLookup;
            Text = "Values by Tonnage";
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = true };
            for (int tonnage = 20; tonnage <= 100; tonnage += 5)
            {
                panel.Controls.Add(new Label { Text = tonnage + " tons", Width = 60 });
                TextBox box = new TextBox { Name = "T" + tonnage, Text = theLookup[tonnage].ToString(), Width = 60 };
                boxes[tonnage] = box;
                panel.Controls.Add(box);
            }
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            okButton.Click += okButton_Click;
            panel.Controls.Add(okButton);
            panel.Controls.Add(cancelButton);
            panel.Controls.Add(errorLabel);
            Controls.Add(panel);
            CancelButton = cancelButton;
            Width = 300;
            Height = 480;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Dictionary<int, T> values = new Dictionary<int, T>();
            foreach (KeyValuePair<int, TextBox> pair in boxes)
            {
                try
                {
                    // Convert.ChangeType parses the text into T. For example, with T as int, "2.5"
                    // throws a FormatException, which is reported here.
                    values[pair.Key] = (T)Convert.ChangeType(pair.Value.Text, typeof(T));
                }
                catch (Exception)
                {
                    errorLabel.Text = "Not a valid value at " + pair.Key + " tons: " + pair.Value.Text;
                    return;
                }
            }
            // Reached only when all 17 values converted, so the lookup is never left partly
            // updated.
            foreach (KeyValuePair<int, T> pair in values)
                theLookup.SetVariableValue(pair.Key, pair.Value);
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
