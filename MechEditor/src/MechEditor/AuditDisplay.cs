/*
 * AuditListDialog lays out a details list, a total line and a Close button. The three subclasses
 * fill it from a weight audit, a cost audit and a battle value audit, calling AddRow once per row
 * and then setting the total text. The weight and cost dialogs can be sorted by column. The battle
 * value dialog keeps its rows in the order they are added.
 */
using System;
using System.Windows.Forms;
using libmech.net;

namespace MechEditor
{
    /// <summary>
    /// A dialog listing an audit's rows in a details view, its total below and a Close button. A
    /// sortable list sorts by the column clicked; each column holds one value type, since the
    /// sorter compares the tags.
    /// </summary>
    public class AuditListDialog : Form
    {
        internal ListView list = new ListView();
        internal Label totalLabel = new Label { Dock = DockStyle.Bottom };

        public AuditListDialog(string title, bool sortable, params string[] columns)
        {
            Text = title;
            Width = 560;
            Height = 520;
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            foreach (string column in columns)
                list.Columns.Add(column, column == columns[0] ? 240 : 90);
            if (sortable)
                ListViewItemSorter.Attach(list);
            Button closeButton = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(totalLabel);
            Controls.Add(closeButton);
            // Escape closes the dialog through the Close button.
            CancelButton = closeButton;
        }

        protected void AddRow(string text, params object[] values)
        {
            // The first value becomes the row's text; each further value fills the next column in
            // order.
            ListViewItem item = new ListViewItem(text);
            foreach (object value in values)
                item.AddSubItem(value);
            list.Items.Add(item);
        }
    }

    /// <summary>
    /// Weight and crit audit.
    /// </summary>
    public class AuditDisplay : AuditListDialog
    {
        public AuditDisplay(MechAudit audit)
            : base("Weight Audit", true, "Item", "Location", "Tons", "Crits")
        {
            foreach (AuditRow row in audit.Rows)
                AddRow(row.Text, row.Loc.ToString(), row.Tons, row.Criticals);
            totalLabel.Text = "Total: " + audit.TotalTonnage + " tons, " + audit.TotalCrits + " crits";
        }
    }

    /// <summary>
    /// Cost audit.
    /// </summary>
    public class CostAuditDisplay : AuditListDialog
    {
        public CostAuditDisplay(Mech theMech)
            : base("Cost Audit", true, "Description", "Category", "C-Bills")
        {
            foreach (CostAuditRow row in theMech.Cost.Rows)
                AddRow(row.Description, row.Category, row.CBills);
            totalLabel.Text = "Total: " + theMech.Cost.TotalCost + " C-Bills";
        }
    }

    /// <summary>
    /// Battle value summary, in the order of the calculation: the defensive figures, then the
    /// weapons (halved ones marked), the other equipment and the offensive figures.
    /// </summary>
    public class BVSummaryDisplay : AuditListDialog
    {
        public BVSummaryDisplay(BattleValueAudit bv)
            : base("Battle Value", false, "Item", "Value")
        {
            AddRow("Armor (" + bv.TotalArmorFactor + " points)", bv.ArmorValue);
            AddRow("Internal Structure (" + bv.InternalStructureType + ", " + bv.TotalInternalStructure + " points)", bv.InternalStructureValue);
            AddRow("Gyro (" + bv.GetGyroType + ")", bv.GyroValue);
            AddRow("Defensive Equipment", bv.DefensiveGearBVTotal);
            // The explosion points are negated so the row reads as a deduction.
            AddRow("Explosive Crits (" + bv.AmmoCrits.Count + " ammo, " + bv.GaussCrits.Count + " Gauss)", (float)-bv.ExplosionPoints);
            AddRow("Defensive Subtotal", bv.DefensiveSubTotal);
            foreach (BVDefensiveModifiers modifier in bv.OtherDefensiveModifiers)
                AddRow("Modifier: " + modifier.ModifierText, (float)modifier.Modifier);
            AddRow("Defensive Multiplier (modifier " + bv.TotalDefensiveModifier + ")", bv.DefensiveMultiplier);
            AddRow("Defensive Total", bv.DefensiveTotal);
            foreach (BVWeaponData weapon in bv.Weapons)
                AddRow("Weapon: " + weapon.Name + (weapon.Halved ? " (halved)" : ""), weapon.ResultingBV);
            foreach (BVOtherData other in bv.OtherEquipment)
                AddRow("Other: " + other.Name, other.BV);
            AddRow("Tonnage", bv.OffensiveTonnagePoints);
            AddRow("Offensive Subtotal", bv.OffensiveSubtotal);
            AddRow("Speed Factor Multiplier (speed factor " + bv.SpeedFactor + ")", bv.SpeedFactorMultiplier);
            AddRow("Offensive Total", bv.OffensiveBV);
            totalLabel.Text = "Battle Value: " + bv.BV;
        }
    }
}
