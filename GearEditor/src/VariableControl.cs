/*
 * Edits a GearLookup<T> either as one fixed value typed into a text box or as a variable table
 * edited in a VariableEdit dialog. Assigning TheLookup stores value.Copy() and sets the radios and
 * text to match, with the setting flag muting the radio handler. After that, the radio and text
 * handlers push the typed value into the stored lookup through SetFixedValue. The owner reads the
 * result back through the getter.
 */
using libmech.net;
using System;
using System.Windows.Forms;

namespace GearEditor
{
    public partial class VariableControl<T> : UserControl where T : IComparable, IConvertible
    {
        #region Public properties

        /// <summary>
        /// Set while TheLookup fills the radios, so radio_CheckedChanged does not write the
        /// half-loaded state back into the lookup.
        /// </summary>
        private bool setting = false;

        private GearLookup<T> theLookup;

        public GearLookup<T> TheLookup
        {
            get { return theLookup; }
            set
            {
                setting = true;

                theLookup = value.Copy();

                if (theLookup.IsFixed)
                {
                    fixedRadio.Checked = true;
                    variableRadio.Checked = false;

                    // fixedText_TextChanged is not gated by setting, so this assignment also sends
                    // the same text back through SetFixedValue.
                    fixedText.Text = theLookup[20].ToString();
                }
                else
                {
                    fixedRadio.Checked = false;
                    variableRadio.Checked = true;
                }

                HiliteButtons();

                setting = false;
            }
        }

        #endregion

        #region Infrastructure

        public VariableControl()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;
            Visible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Events

        private void HiliteButtons()
        {
            fixedText.Enabled = fixedRadio.Checked;
            editButton.Enabled = variableRadio.Checked;
        }

        /// <summary>
        /// Each switch between the two radios raises this handler twice: once as one button
        /// unchecks and once as the other checks.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            if (setting)
            {
                return;
            }

            HiliteButtons();
            SetValues();
        }

        private void SetValues()
        {
            if (theLookup == null)
            {
                return;
            }

            if (fixedRadio.Checked)
            {
                try
                {
                    // Any exception from SetFixedValue is discarded here, as it is in
                    // fixedText_TextChanged.
                    theLookup.SetFixedValue(fixedText.Text);
                }
                catch
                {
                }
            }
            else if (variableRadio.Checked)
            {
                //Nothing to set, that's already done in the dialog handler.
            }
        }

        private void fixedText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                theLookup.SetFixedValue(fixedText.Text);
            }
            catch
            {
                //Swallow
            }
        }

        #endregion

        private void editButton_Click(object sender, EventArgs e)
        {
            // The dialog receives the stored lookup object itself, which is why SetValues has
            // nothing to do in the variable case.
            using var dialog = new VariableEdit<T>(theLookup);
            dialog.ShowDialog();
        }
    }
}
