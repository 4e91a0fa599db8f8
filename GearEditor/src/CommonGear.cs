/*
 * Lets the user edit the shared fields of a GearData object. The constructor fills the tech combo
 * from TechBase.AllTypes and places a VariableControl in each of the weight and crits group boxes.
 * SetGear copies a gear's values into the controls and keeps a reference to that gear. CommitGear
 * writes the edited values back onto the same object, so SetGear must run first.
 */
using libmech.net;
using System;
using System.Windows.Forms;

namespace GearEditor
{
    public partial class CommonGear : UserControl
    {
        private GearData theGear;
        VariableControl<decimal> weightControl;
        VariableControl<int> spaceControl;


        public CommonGear()
        {
            InitializeComponent();

            foreach (var tb in TechBase.AllTypes)
            {
                techLevelCB.Items.Add(tb);
            }

            //Dynamic weight control.

            weightControl = new VariableControl<decimal>();
            weightGroup.Controls.Add(weightControl);

            spaceControl = new VariableControl<int>();
            critsGroup.Controls.Add(spaceControl);
        }


        public void SetGear(GearData theGear)
        {
            this.theGear = theGear;

            nameText.Text = theGear.Name;

            shortNameText.Text = theGear.ShortName;

            weightControl.TheLookup = theGear.Tonnage;
            spaceControl.TheLookup = theGear.Space;

            // The selection only takes if Tech equals one of the items added in the constructor.
            techLevelCB.SelectedItem = theGear.Tech;

            bvText.Text = theGear.BV.ToString();
            bvDefCheck.Checked = theGear.BVDefensive;

            costText.Text = theGear.Cost.ToString();
        }

        public void CommitGear()
        {
            theGear.Name = nameText.Text;
            theGear.ShortName = shortNameText.Text;

            theGear.Tonnage = weightControl.TheLookup;
            theGear.Space = spaceControl.TheLookup;

            theGear.Tech = new TechBase(techLevelCB.Text);

            // Int32.Parse throws on text that is not a whole number; any fields assigned above
            // have already been written to theGear when that happens.
            theGear.BV = Int32.Parse(bvText.Text);
            theGear.BVDefensive = bvDefCheck.Checked;

            theGear.Cost = Int32.Parse(costText.Text);
        }

        public string NameText
        {
            get { return nameText.Text; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
