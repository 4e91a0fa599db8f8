/*
 * Shows a mech's construction errors: the Load handler copies each string in theMech.Status.Errors
 * into the list box, so the dialog must be built with the Mech constructor.
 */
using System;
using System.Windows.Forms;
using libmech.net;

namespace MechEditor
{
    public partial class ShowErrorDialog : Form
    {
        private Mech theMech;

        public ShowErrorDialog()
        {
            InitializeComponent();
        }

        public ShowErrorDialog(Mech theMech)
            : this()
        {
            this.theMech = theMech;
        }

        private void ShowErrorDialog_Load(object sender, EventArgs e)
        {
            // Cleared first so that a repeated load does not duplicate entries.
            errorsList.Items.Clear();
            foreach (string s in theMech.Status.Errors)
            {
                errorsList.Items.Add(s);
            }
        }
    }
}
