/*
 * A WinForms control that edits one Mech. SetMech points five binding sources at the mech and its
 * armor, heat sink, engine and jump jet parts, and routes their change events and the mech's
 * ModifiedCB to UpdateMech. UpdateMech redraws every derived view: the critical slot lists,
 * internal structure and armor boxes, remaining weight and armor, errors, heat, BV and cost. It
 * then calls HiliteControls, which narrows the type dropdowns to what the chosen tech base allows.
 * Dropdown, text box, drag and drop, and context menu handlers change the mech and then call
 * UpdateMech, and the updating flag stops the refresh from re-entering through its own writes to
 * controls. Every handler dereferences theMech, so SetMech must run before the user can interact
 * with the control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using libmech.net;
using GearEditor;

namespace MechEditor {
    public partial class MechEditorControl : UserControl {
        /// <summary>
        /// Maps each gear location to its critical slot ListView. The constructor also stores the
        /// Location in each ListView's Tag, which the drag and click handlers read back from the
        /// sender.
        /// </summary>
        Dictionary<Location, ListView> critLists;
        /// <summary>
        /// Read-only internal structure boxes, one per gear location, which UpdateMech rewrites on
        /// every refresh.
        /// </summary>
        Dictionary<Location, TextBox> isBoxes;
        /// <summary>
        /// Armor entry boxes, which also cover the three rear torso locations. Each box's Tag holds
        /// its Location so that armorTextChanged can tell which location was typed in.
        /// </summary>
        Dictionary<Location, TextBox> armorBoxes;

        /// <summary>
        /// Created in code rather than by the designer, and hosted inside gearListPanel.
        /// </summary>
        GearList gearList1;
        /// <summary>
        /// Null until SetMech is called.
        /// </summary>
        Mech theMech;

        /// <summary>
        /// InitializeComponent must run first because every later step uses the designer's
        /// controls. Each dictionary has to hold a key for every location that UpdateMech loops
        /// over, or the lookup throws KeyNotFoundException.
        /// </summary>
        public MechEditorControl() {
            InitializeComponent();
            
            InitializeGearList();
            
            SetGraphicList();

            critLists = new Dictionary<Location, ListView>();
            critLists[libmech.net.Location.Head] = HeadCriticals;
            critLists[libmech.net.Location.CenterTorso] = CenterTorsoCriticals;
            critLists[libmech.net.Location.LeftTorso] = LeftTorsoCriticals;
            critLists[libmech.net.Location.RightTorso] = RightTorsoCriticals;
            critLists[libmech.net.Location.LeftArm] = LeftArmCriticals;
            critLists[libmech.net.Location.RightArm] = RightArmCriticals;
            critLists[libmech.net.Location.LeftLeg] = LeftLegCriticals;
            critLists[libmech.net.Location.RightLeg] = RightLegCriticals;

            // Each ListView gets its Location as its Tag, so one set of shared handlers can serve
            // all eight lists.
            foreach (Location loc in libmech.net.Location.GearLocations) {
                ListView lv = critLists[loc];
                lv.Tag = loc;
            }

            isBoxes = new Dictionary<Location, TextBox>();
            isBoxes[libmech.net.Location.Head] = headIS;
            isBoxes[libmech.net.Location.CenterTorso] = ctIS;
            isBoxes[libmech.net.Location.LeftTorso] = ltIS;
            isBoxes[libmech.net.Location.RightTorso] = rtIS;
            isBoxes[libmech.net.Location.LeftArm] = laIS;
            isBoxes[libmech.net.Location.RightArm] = raIS;
            isBoxes[libmech.net.Location.LeftLeg] = llIS;
            isBoxes[libmech.net.Location.RightLeg] = rlIS;

            armorBoxes = new Dictionary<Location, TextBox>();
            // The Tag is cast back to Location in armorTextChanged, so every armor box needs one.
            armorBoxes[libmech.net.Location.Head] = headAF; headAF.Tag = libmech.net.Location.Head;
            armorBoxes[libmech.net.Location.CenterTorso] = ctAF; ctAF.Tag = libmech.net.Location.CenterTorso;
            armorBoxes[libmech.net.Location.CenterTorsoRear] = ctrAF; ctrAF.Tag = libmech.net.Location.CenterTorsoRear;
            armorBoxes[libmech.net.Location.LeftTorso] = ltAF; ltAF.Tag = libmech.net.Location.LeftTorso;
            armorBoxes[libmech.net.Location.LeftTorsoRear] = ltrAF; ltrAF.Tag = libmech.net.Location.LeftTorsoRear;
            armorBoxes[libmech.net.Location.RightTorso] = rtAF; rtAF.Tag = libmech.net.Location.RightTorso;
            armorBoxes[libmech.net.Location.RightTorsoRear] = rtrAF; rtrAF.Tag = libmech.net.Location.RightTorsoRear;
            armorBoxes[libmech.net.Location.LeftArm] = laAF; laAF.Tag = libmech.net.Location.LeftArm;
            armorBoxes[libmech.net.Location.RightArm] = raAF; raAF.Tag = libmech.net.Location.RightArm;
            armorBoxes[libmech.net.Location.LeftLeg] = llAF; llAF.Tag = libmech.net.Location.LeftLeg;
            armorBoxes[libmech.net.Location.RightLeg] = rlAF; rlAF.Tag = libmech.net.Location.RightLeg;

            // The designer filled mechArmorType with plain strings, and other combos may hold
            // stale items. Replacing them with the library's type objects is what lets the
            // handlers cast SelectedItem to TechBase, EngineType and so on. HiliteControls later
            // narrows the engine, gyro, heat sink and armor lists by tech base.
            mechTechLevelCB.Items.Clear();
            foreach (TechBase tech in TechBase.AllTypes) {
                mechTechLevelCB.Items.Add(tech);
            }

            engineTypeCB.Items.Clear();
            foreach (EngineType engine in EngineType.AllTypes) {
                engineTypeCB.Items.Add(engine);
            }

            gyroTypePD.Items.Clear();
            foreach (GyroType gyro in GyroType.AllTypes) {
                gyroTypePD.Items.Add(gyro);
            }

            heatSinkTypeCB.Items.Clear();
            foreach (HeatSinkType heatsink in HeatSinkType.AllTypes) {
                heatSinkTypeCB.Items.Add(heatsink);
            }

            mechArmorType.Items.Clear();
            foreach (ArmorType armor in ArmorType.AllTypes) {
                mechArmorType.Items.Add(armor);
            }
        }

        /// <summary>
        /// The list is docked to fill the panel, so the Location and Size set here are overridden
        /// by the panel's size. Init runs only after the list has been added to the panel.
        /// </summary>
        void InitializeGearList() {
            gearList1 = new GearList();
            this.gearList1.Location = new System.Drawing.Point(0, 0);
            this.gearList1.Dock = DockStyle.Fill;
            this.gearList1.Name = "GearList";
            this.gearList1.Size = new System.Drawing.Size(10, 10);
            this.gearList1.TabIndex = 0;
            gearListPanel.Controls.Add(gearList1);

            gearList1.Init();
        }

        public void UpdateGearList() {
            gearList1.SetList();
        }

        /// <summary>
        /// Rebuilds the dropdown from the graphic library's mech category. It is called again after
        /// browsing, so a newly added graphic can be selected.
        /// </summary>
        public void SetGraphicList() {
            graphicPD.Items.Clear();
            foreach (string graph in GraphicLibrary.Graphics(GraphicLibrary.MechCategory)) {
                graphicPD.Items.Add(graph);
            }
        }

        /// <summary>
        /// Binds the controls to the mech and its part objects. Each part's CurrentItemChanged and
        /// the mech's ModifiedCB all lead to UpdateMech. sourceText and graphicPD are set
        /// explicitly as well, and the final UpdateMech and HiliteControls calls fill every derived
        /// view for the new mech.
        /// </summary>
        public void SetMech(Mech theMech) {
            this.theMech = theMech;
            mechBindingSource.DataSource = theMech;
            mechBindingSource.CurrentItemChanged += new EventHandler(mechBindingSource_CurrentItemChanged);
            armorBindingSource.DataSource = theMech.Armor;
            armorBindingSource.CurrentItemChanged += new EventHandler(armorBindingSource_CurrentItemChanged);
            heatSinkBindingSource.DataSource = theMech.HeatSinks;
            heatSinkBindingSource.CurrentItemChanged += new EventHandler(heatSinkBindingSource_CurrentItemChanged);
            engineBindingSource.DataSource = theMech.Engine;
            engineBindingSource.CurrentItemChanged += new EventHandler(engineBindingSource_CurrentItemChanged);
            jumpJetBindingSource.DataSource = theMech.JumpJets;
            jumpJetBindingSource.CurrentItemChanged += new EventHandler(jumpJetBindingSource_CurrentItemChanged);
            // Mono's BindingSource raises no CurrentItemChanged when a bound control writes the
            // mech, so every change the mech reports runs the same refresh.
            theMech.ModifiedCB += UpdateMech;
            // The gear list needs its mech before SetList builds its rows.
            gearList1.TheMech = theMech;
            gearList1.SetList();
            sourceText.Text = theMech.SourceBook;
            graphicPD.Text = theMech.Graphic;

            UpdateMech();
            HiliteControls();
        }

        /// <summary>
        /// The five CurrentItemChanged handlers below all just run the full refresh. The updating
        /// flag in UpdateMech turns any nested call into a no-op.
        /// </summary>
        void jumpJetBindingSource_CurrentItemChanged(object sender, EventArgs e) {
            UpdateMech();
        }

        void engineBindingSource_CurrentItemChanged(object sender, EventArgs e) {
            UpdateMech();
        }

        void heatSinkBindingSource_CurrentItemChanged(object sender, EventArgs e) {
            UpdateMech();
        }

        void mechBindingSource_CurrentItemChanged(object sender, EventArgs e) {
            UpdateMech();
        }

        void armorBindingSource_CurrentItemChanged(object sender, EventArgs e) {
            UpdateMech();
        }

        /// <summary>
        /// Rebuilds the engine, gyro and armor dropdowns from MechTypes of the selected tech base.
        /// If the mech's current type is not allowed, it is reset to Fusion or Standard.
        /// Items.Clear drops the combo's selection, so the following check reselects the mech's
        /// type. That raises SelectedIndexChanged, whose handler returns early because the mech
        /// already holds the same type.
        /// </summary>
        void HiliteControls() {
            TechBase tech = (TechBase)mechTechLevelCB.SelectedItem;

            endoSteelCheck.Enabled = true;

            // enable/disable engine
            IList<EngineType> engTypes = EngineType.MechTypes(tech);

            engineTypeCB.Items.Clear();
            foreach (EngineType type in engTypes) {
                engineTypeCB.Items.Add(type);
            }

            // For example, after switching tech base, an engine type missing from the new list is
            // replaced with Fusion in the mech itself, not only in the combo.
            if (!engTypes.Contains(theMech.Engine.Type)) {
                theMech.Engine.Type = EngineType.Fusion;
            }

            if (engineTypeCB.SelectedItem == null || ((EngineType)engineTypeCB.SelectedItem) != (theMech.Engine.Type)) {
                engineTypeCB.SelectedItem = (theMech.Engine.Type);
            }

            // enable/disable gyro
            IList<GyroType> gyroTypes = GyroType.MechTypes(tech);

            gyroTypePD.Items.Clear();
            foreach (GyroType type in gyroTypes) {
                gyroTypePD.Items.Add(type);
            }

            if (!gyroTypes.Contains(theMech.Gyro)) {
                theMech.Gyro = GyroType.Standard;
            }

            if (gyroTypePD.SelectedItem == null || ((GyroType)gyroTypePD.SelectedItem) != (theMech.Gyro)) {
                gyroTypePD.SelectedItem = (theMech.Gyro);
            }

            // enable/disable specials per tech
            if (tech == TechBase.Clan) {
                if (theMech.SmallCockpit) {
                    theMech.SmallCockpit = false;
                }
                smallCockpitCheck.Checked = false;
                smallCockpitCheck.Enabled = false;
            } else {
                smallCockpitCheck.Enabled = true;
            }

            // enable/disable tech
            if (tech == TechBase.IS) {
                tsmCheck.Enabled = true;
            } else {
                if (theMech.TSM) {
                    theMech.TSM = false;
                }
                tsmCheck.Checked = false;
                tsmCheck.Enabled = false;
            }

            // enable/disable armor
            IList<ArmorType> armorTypes = ArmorType.MechTypes(tech);

            mechArmorType.Items.Clear();
            foreach (ArmorType type in armorTypes) {
                mechArmorType.Items.Add(type);
            }

            if (!armorTypes.Contains(theMech.Armor.Type)) {
                theMech.Armor.Type = ArmorType.Standard;
            }

            if (mechArmorType.SelectedItem == null || ((ArmorType)mechArmorType.SelectedItem) != (theMech.Armor.Type)) {
                mechArmorType.SelectedItem = (theMech.Armor.Type);
            }

            // The errors box is shown only when the mech's status reports at least one error.
            if (theMech.Status.Errors.Count > 0) {
                errorsLabel.Show();
                errorsList.Show();
            } else {
                errorsLabel.Hide();
                errorsList.Hide();
            }
        }

        /// <summary>
        /// True while UpdateMech runs. It blocks re-entry and makes armorTextChanged ignore the box
        /// writes the refresh itself makes.
        /// </summary>
        bool updating = false;
        /// <summary>
        /// Refreshes every derived display from theMech in one pass. Many of its control writes
        /// fire change events that call back into UpdateMech, and the flag turns those calls into
        /// immediate returns.
        /// </summary>
        private void UpdateMech() {
            if (updating)
                return;

            updating = true;

            // Bound controls that show values derived from others (speed, the jump maximum) read
            // them again.
            engineBindingSource.ResetBindings(false);

            // update critical lists
            foreach (Location loc in libmech.net.Location.GearLocations) {
                // Rebuilds the slot list from the mech's location data. Each item's Tag holds its
                // MechCrit for dragging and for the context menu, and reroll slots are drawn in
                // gray.
                ListView lv = critLists[loc];
                lv.Items.Clear();

                MechLocation ml = theMech.LocationData[loc];
                for (int i = 0; i < ml.NumCrits; ++i) {
                    MechCrit theCrit = ml[i];
                    ListViewItem lvi = new ListViewItem(theCrit.ToString());
                    lvi.Tag = theCrit;

                    if (theCrit.IsReroll) {
                        lvi.ForeColor = System.Drawing.Color.Gray;
                    }

                    lv.Items.Add(lvi);
                }

                // The list views are not scrollable, so each one is resized to end 4 pixels below
                // its last item. GetItemRect uses index NumCrits - 1, so every gear location must
                // have at least one slot, or the index is -1 and the call throws.
                System.Drawing.Rectangle rect = lv.GetItemRect(ml.NumCrits - 1, ItemBoundsPortion.Entire);

                lv.Height = rect.Bottom + 4;
            }

            // Quad mechs reuse the arm and leg locations as front and rear legs, so only the
            // captions change.
            if (theMech.Quad) {
                LeftArmLabel.Text = "Left Front Leg";
                RightArmLabel.Text = "Right Front Leg";
                LeftLegLabel.Text = "Left Rear Leg";
                RightLegLabel.Text = "Right Rear Leg";
            } else {
                LeftArmLabel.Text = "Left Arm";
                RightArmLabel.Text = "Right Arm";
                LeftLegLabel.Text = "Left Leg";
                RightLegLabel.Text = "Right Leg";
            }

            // show remaining weight.
            decimal remaining = theMech.Tonnage - theMech.Audit.TotalTonnage;
            remainingWeightLabel.Text = remaining.ToString();

            if (remaining > 0) {
                remainingWeightLabel.BackColor = System.Drawing.Color.Yellow;
            } else if (remaining < 0) {
                remainingWeightLabel.BackColor = System.Drawing.Color.Red;
            } else {
                remainingWeightLabel.BackColor = System.Drawing.SystemColors.Control;
            }

            // show internal point values
            foreach (Location mechLoc in libmech.net.Location.GearLocations) {
                this.isBoxes[mechLoc].Text = theMech.InternalStructurePoints(mechLoc).ToString();
            }

            // Shown as walk speed, a slash, then run speed.
            engineSpeedText.Text = theMech.Engine.WalkSpeed + "/" + theMech.Engine.RunSpeed;

            // Setting the selection fires mechArmorType_SelectedIndexChanged, which returns early
            // because the types already match.
            mechArmorType.SelectedItem = theMech.Armor.Type;

            mechArmorPoints.Text = theMech.Armor.TotalPoints.ToString();
            foreach (Location mechLoc in libmech.net.Location.ArmorLocations) {
                // Each write fires armorTextChanged, which returns early while updating is true.
                // Without that guard, every box would write itself back into the mech mid-refresh.
                this.armorBoxes[mechLoc].Text = theMech.Armor[mechLoc].ToString();
            }

            // Same color scheme as remaining weight: red when more points are spent than the
            // tonnage gives, yellow when points are unspent.
            int remainingArmor = theMech.Armor.TotalPoints - theMech.Armor.PointsSpent;
            mechArmorRemaining.Text = remainingArmor.ToString();

            if (remainingArmor < 0) {
                mechArmorRemaining.BackColor = System.Drawing.Color.Red;
            } else if (remainingArmor > 0) {
                mechArmorRemaining.BackColor = System.Drawing.Color.Yellow;
            } else {
                mechArmorRemaining.BackColor = System.Drawing.SystemColors.Control;
            }

            // NumericUpDown throws ArgumentOutOfRangeException for values outside its range, and
            // the designer set 0 to 25, so Armor.Tons must stay in that range. This write also
            // fires mechArmorTons_ValueChanged, whose nested UpdateMech returns at once.
            mechArmorTons.Value = theMech.Armor.Tons;

            errorsList.Items.Clear();
            foreach (string error in theMech.Status.Errors) {
                errorsList.Items.Add(error);
            }

            heatDissipationLabel.Text = theMech.TotalHeatDissipation.ToString();
            weaponHeatLabel.Text = theMech.TotalHeatGeneration.ToString();

            SetBVText();

            costLabel.Text = theMech.Cost.TotalCost.ToString();

            // Runs while updating is still true, so the selection changes it causes cannot start
            // another refresh.
            HiliteControls();

            gearList1.UpdateTonnage();

            updating = false;
        }

        private void SetBVText() {
            bvLabel.Text = theMech.BattleValue().ToString();
        }

        /// <summary>
        /// Stores the new tech base, filters the gear list to match it, and then refreshes. That
        /// refresh also runs HiliteControls to narrow the other dropdowns.
        /// </summary>
        private void mechTechLevelCB_SelectedIndexChanged(object sender, EventArgs e) {
            theMech.Tech = (TechBase)mechTechLevelCB.SelectedItem;
            gearList1.SelectTechBase(theMech.Tech);
            UpdateMech();
            HiliteControls();
        }

        /// <summary>
        /// Opens the weight audit as a modal dialog. The label is styled as a link in the designer.
        /// </summary>
        private void label4_Click(object sender, EventArgs e) {
            AuditDisplay audit = new AuditDisplay(theMech.Audit);
            audit.ShowDialog();
        }

        /// <summary>
        /// The early return ignores the echo raised when HiliteControls or UpdateMech reselects the
        /// type the mech already has.
        /// </summary>
        private void engineTypeCB_SelectedIndexChanged(object sender, EventArgs e) {
            if (theMech.Engine.Type == (EngineType)engineTypeCB.SelectedItem)
                return;

            theMech.Engine.Type = (EngineType)engineTypeCB.SelectedItem;
            UpdateMech();
            HiliteControls();
        }

        private void gyroTypePD_SelectedIndexChanged(object sender, EventArgs e) {
            if (theMech.Gyro == (GyroType)gyroTypePD.SelectedItem)
                return;

            theMech.Gyro = (GyroType)gyroTypePD.SelectedItem;
            UpdateMech();
            HiliteControls();
        }

        /// <summary>
        /// Only slots holding a movable crit can be dragged. DragInfo carries the source location
        /// and the crit, and DoDragDrop does not return until the drop completes or is cancelled.
        /// </summary>
        private void LocationDragStart(object sender, ItemDragEventArgs e) {
            ListView lv = (ListView)sender;
            ListViewItem lvi = (ListViewItem)e.Item;

            MechCrit crit = lvi.Tag as MechCrit;
            if (crit == null || !crit.IsMovable)
                return;

            DragInfo info = new DragInfo(lv.Tag as Location, lvi.Tag as MechCrit);

            DataObject data = new DataObject();
            data.SetData(typeof(DragInfo), info);

            DoDragDrop(data, DragDropEffects.Move);
        }

        /// <summary>
        /// The effect starts at None, so any other payload is refused. A crit dragged from the mech
        /// is accepted only where its gear's LegalLocation allows. An item from the gear list is
        /// accepted on any location here, and whether it fits is left to AddGear.
        /// </summary>
        private void locationDragEnter(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.None;

            DragInfo info = e.Data.GetData(typeof(DragInfo)) as DragInfo;
            if (info == null)
                return;

            ListView lv = (ListView)sender;
            Location loc = lv.Tag as Location;
            if (loc == null)
                return;

            if (info.source == DragSource.Mech) {
                if (!(info.theCrit.TheGear).LegalLocation(loc))
                    return;

                e.Effect = DragDropEffects.Move;
            } else if (info.source == DragSource.GearList) {
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// A crit from the mech is moved from its start location to the target. An item from the
        /// gear list is added as new gear at the target. Either way the whole view is refreshed.
        /// </summary>
        private void locationDragDrop(object sender, DragEventArgs e) {
            DragInfo info = e.Data.GetData(typeof(DragInfo)) as DragInfo;
            if (info == null)
                return;

            ListView lv = (ListView)sender;
            Location loc = lv.Tag as Location;
            if (loc == null)
                return;

            if (info.source == DragSource.Mech) {
                (info.theCrit.TheGear).Move(info.startLoc, loc);
            } else if (info.source == DragSource.GearList) {
                theMech.TheGear.AddGear(info.gearData, loc);
            }

            UpdateMech();
            HiliteControls();
        }

        /// <summary>
        /// Same echo guard as the engine and gyro handlers.
        /// </summary>
        private void heatSinkTypeCB_SelectedIndexChanged(object sender, EventArgs e) {
            if (theMech.HeatSinks.Type == (HeatSinkType)heatSinkTypeCB.SelectedItem)
                return;

            theMech.HeatSinks.Type = (HeatSinkType)heatSinkTypeCB.SelectedItem;
            UpdateMech();
            HiliteControls();
        }

        private void mechArmorType_SelectedIndexChanged(object sender, EventArgs e) {
            if (theMech.Armor.Type == (ArmorType)mechArmorType.SelectedItem)
                return;

            theMech.Armor.Type = (ArmorType)mechArmorType.SelectedItem;
            UpdateMech();
            HiliteControls();
        }

        /// <summary>
        /// Text that does not parse leaves the stored armor unchanged. The refresh then rewrites
        /// the box from the mech, so clearing a box that held 12 puts 12 back at once. Writes from
        /// UpdateMech itself are skipped through the updating flag.
        /// </summary>
        private void armorTextChanged(object sender, EventArgs e) {
            if (updating)
                return;

            TextBox tb = (TextBox)sender;

            int armor;
            if (Int32.TryParse(tb.Text, out armor)) {
                theMech.Armor[(Location)tb.Tag] = armor;
            }

            theMech.NeedsUpdate();
            UpdateMech();
        }

        /// <summary>
        /// The three armor buttons each call one armor operation, then NeedsUpdate, then refresh
        /// the view.
        /// </summary>
        private void AllocateArmorButton_Click(object sender, EventArgs e) {
            theMech.Armor.AutoAllocate();
            theMech.NeedsUpdate();
            UpdateMech();
        }

        private void ClearArmorButton_Click(object sender, EventArgs e) {
            theMech.Armor.ClearArmor();
            theMech.NeedsUpdate();
            UpdateMech();
        }

        private void maxArmorButton_Click(object sender, EventArgs e) {
            theMech.Armor.SetMaxArmor();
            theMech.NeedsUpdate();
            UpdateMech();
        }

        /// <summary>
        /// The crit under the last right-click, reset on every click so an earlier selection is
        /// never reused.
        /// </summary>
        MechCrit contextCrit;
        /// <summary>
        /// Only a right-click builds a menu. Location items come first, then items for the gear in
        /// the clicked slot, if any.
        /// </summary>
        private void Location_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            contextCrit = null;
            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                ListView lv = (ListView)sender;

                ListViewItem lvi = lv.GetItemAt(e.X, e.Y);
                if (lvi != null)
                    contextCrit = lvi.Tag as MechCrit;

                System.Windows.Forms.ContextMenu menu = new System.Windows.Forms.ContextMenu();
                // May be useful if we get named crit actions in the first location, before
                // we have a crit selected.
                menu.Tag = lv.Tag;

                // ContextAddGearItems overwrites menu.Tag with the gear, so the location Tag set
                // just above survives only when no crit was clicked.
                ContextAddLocationItems(menu, lv.Tag as Location);
                if (contextCrit != null)
                    ContextAddGearItems(menu, contextCrit.TheGear);

                // An empty menu is disposed instead of shown, for example a right-click on a
                // quad's torso with no crit under the pointer.
                if (menu.MenuItems.Count > 0) {
                    menu.Show(lv, e.Location);
                } else {
                    menu.Dispose();
                }
            }
        }

        /// <summary>
        /// Actuator toggles exist only for the two arms of a non-quad mech. Each item's Tag holds
        /// the arm's location, and Checked shows the current state.
        /// </summary>
        void ContextAddLocationItems(ContextMenu menu, Location location) {
            if (theMech.Quad)
                return;

            if (location == libmech.net.Location.LeftArm) {
                MenuItem mi = new MenuItem("Lower Arm Actuator");
                mi.Checked = theMech.LeftLowerArm;
                mi.Click += new EventHandler(ArmActuator_Click);
                mi.Tag = libmech.net.Location.LeftArm;
                menu.MenuItems.Add(mi);

                mi = new MenuItem("Hand Actuator");
                mi.Checked = theMech.LeftHand;
                mi.Click += new EventHandler(ArmActuator_Click);
                mi.Tag = libmech.net.Location.LeftArm;
                menu.MenuItems.Add(mi);
            }

            if (location == libmech.net.Location.RightArm) {
                MenuItem mi = new MenuItem("Lower Arm Actuator");
                mi.Checked = theMech.RightLowerArm;
                mi.Click += new EventHandler(ArmActuator_Click);
                mi.Tag = libmech.net.Location.RightArm;
                menu.MenuItems.Add(mi);

                mi = new MenuItem("Hand Actuator");
                mi.Checked = theMech.RightHand;
                mi.Click += new EventHandler(ArmActuator_Click);
                mi.Tag = libmech.net.Location.RightArm;
                menu.MenuItems.Add(mi);
            }
        }

        /// <summary>
        /// The hand and lower arm items are told apart by whether the item text contains "Hand", so
        /// renaming those items changes which flag gets toggled.
        /// </summary>
        private void ArmActuator_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                return;

            Location loc = mi.Tag as Location;

            if (loc == libmech.net.Location.LeftArm) {
                if (mi.Text.Contains("Hand")) {
                    theMech.LeftHand = !theMech.LeftHand;
                } else {
                    theMech.LeftLowerArm = !theMech.LeftLowerArm;
                }
            } else if (loc == libmech.net.Location.RightArm) {
                if (mi.Text.Contains("Hand")) {
                    theMech.RightHand = !theMech.RightHand;
                } else {
                    theMech.RightLowerArm = !theMech.RightLowerArm;
                }
            }

            theMech.NeedsUpdate();
            UpdateMech();
        }

        /// <summary>
        /// Weapons get items for rear firing, one ammo item per ammo type unless the weapon is
        /// one-shot, optional split, Artemis and one-shot toggles, add, and remove. The remove item
        /// reads "Remove All" when Count is above 1. Equipment and ammo each get a single Remove
        /// item with its own handler.
        /// </summary>
        void ContextAddGearItems(ContextMenu menu, IGear theGear) {
            menu.Tag = theGear;

            WeaponGear weapon = theGear as WeaponGear;
            if (weapon != null) {
                MenuItem mi = new MenuItem("Rear Firing");
                mi.Checked = weapon.RearFiring;
                mi.Click += new EventHandler(rearFiring_Click);
                mi.Tag = theGear;
                menu.MenuItems.Add(mi);

                if (!weapon.OneShot) {
                    foreach (AmmoGear ammo in weapon.AmmoTypes) {
                        mi = new MenuItem("Add Ammo: " + ammo.Name);
                        mi.Tag = ammo;
                        mi.Click += new EventHandler(thisGearItem_Click);
                        menu.MenuItems.Add(mi);
                    }
                }

                if (weapon.Splittable) {
                    mi = new MenuItem("Split");
                    mi.Tag = theGear;
                    mi.Click += new EventHandler(split_Click);
                    menu.MenuItems.Add(mi);
                }

                if (weapon.TheData.ArtemisEnabled) {
                    mi = new MenuItem("Artemis IV");
                    mi.Tag = theGear;
                    mi.Click += new EventHandler(artemis_Click);
                    mi.Checked = weapon.Artemis;
                    menu.MenuItems.Add(mi);
                }

                if (weapon.TheData.OneShot) {
                    mi = new MenuItem("One Shot");
                    mi.Tag = theGear;
                    mi.Click += new EventHandler(oneShot_Click);
                    mi.Checked = weapon.OneShot;
                    menu.MenuItems.Add(mi);
                }

                mi = new MenuItem("Add Additional");
                mi.Click += new EventHandler(add_Click);
                mi.Tag = theGear;
                menu.MenuItems.Add(mi);

                if (weapon.Count > 1) {
                    mi = new MenuItem("Remove One");
                    mi.Click += new EventHandler(removeOne_Click);
                    mi.Tag = theGear;
                    menu.MenuItems.Add(mi);
                }

                String caption = "Remove";
                if (weapon.Count > 1)
                    caption += " All";

                mi = new MenuItem(caption);
                mi.Click += new EventHandler(remove_Click);
                mi.Tag = theGear;
                menu.MenuItems.Add(mi);
            }

            EquipmentGear eq = theGear as EquipmentGear;
            if (eq != null) {
                MenuItem mi = new MenuItem("Remove");
                mi.Click += new EventHandler(removeEquipment_Click);
                mi.Tag = theGear;
                menu.MenuItems.Add(mi);
            }

            AmmoGear ammoGear = theGear as AmmoGear;
            if (ammoGear != null) {
                MenuItem mi = new MenuItem("Remove");
                mi.Click += new EventHandler(removeAmmo_Click);
                mi.Tag = theGear;
                menu.MenuItems.Add(mi);
            }
        }

        /// <summary>
        /// The Tag must be an AmmoGear, and it is removed from the mech directly.
        /// </summary>
        private void removeAmmo_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                return;

            AmmoGear theGear = mi.Tag as AmmoGear;
            theGear.Remove();
            UpdateMech();
        }

        private void artemis_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                return;

            WeaponGear weapon = mi.Tag as WeaponGear;
            if (weapon == null)
                return;

            weapon.Artemis = !weapon.Artemis;
            UpdateMech();
        }

        private void oneShot_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                return;

            WeaponGear weapon = mi.Tag as WeaponGear;
            if (weapon == null)
                return;

            weapon.OneShot = !weapon.OneShot;
            UpdateMech();
        }

        /// <summary>
        /// The new ammo goes to its weapon's location when that location has at least one free
        /// slot. Otherwise a dialog, preselected on that location, asks where to put it, and Cancel
        /// adds nothing.
        /// </summary>
        private void thisGearItem_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                return;

            AmmoGear ammo = mi.Tag as AmmoGear;

            Location ammoLoc = (ammo.Weapon).GetLocation;
            MechLocation targetLoc = theMech.LocationData[ammoLoc];

            if (targetLoc.AvailableSpace < 1) {
                // Either remove ammo, or choose a new location.
                SelectLocationDialog dlg = new SelectLocationDialog();
                dlg.SelectedLocation = ammoLoc;
                DialogResult res = dlg.ShowDialog();
                if (res == DialogResult.Cancel)
                    return;

                ammoLoc = dlg.SelectedLocation;
            }

            (ammo.Weapon).AddAmmo(ammo, ammoLoc);
            UpdateMech();
        }

        /// <summary>
        /// Unlike the handlers that return quietly, this one throws when the sender or its Tag is
        /// not what the menu builder set.
        /// </summary>
        void rearFiring_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                throw new ArgumentException("Unknown sender");

            WeaponGear weapon = mi.Tag as WeaponGear;
            if (weapon == null)
                throw new ArgumentException("Untagged or bogus gear");

            weapon.RearFiring = !weapon.RearFiring;
            UpdateMech();
        }

        /// <summary>
        /// Increases the weapon's Count by one in place rather than adding a second gear entry.
        /// </summary>
        void add_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                throw new ArgumentException("Unknown sender");

            WeaponGear weapon = mi.Tag as WeaponGear;
            if (weapon == null)
                throw new ArgumentException("Untagged or bogus gear");

            (weapon).Count += 1;

            theMech.NeedsUpdate();
            UpdateMech();
        }

        /// <summary>
        /// For example, a Count of 3 becomes 2, while a Count of 1 removes the weapon entirely. The
        /// menu only offers this item when Count is above 1.
        /// </summary>
        private void removeOne_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                return;

            WeaponGear weapon = mi.Tag as WeaponGear;
            if (weapon == null)
                throw new ArgumentException("Untagged or bogus gear");

            if (weapon.Count > 1) {
                weapon.Count -= 1;
            } else {
                theMech.TheGear.RemoveGear(weapon);
            }

            theMech.NeedsUpdate();
            UpdateMech();
        }

        private void remove_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                return;

            WeaponGear weapon = mi.Tag as WeaponGear;
            if (weapon == null)
                throw new ArgumentException("Untagged or bogus gear");
            

            (theMech.TheGear).RemoveGear(weapon);
            theMech.NeedsUpdate();
            UpdateMech();
        }

        /// <summary>
        /// The split dialog edits the weapon. The mech is marked and refreshed whether the dialog
        /// returns OK or not.
        /// </summary>
        private void split_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                return;

            WeaponGear weapon = mi.Tag as WeaponGear;
            if (weapon == null)
                return;

            WeaponSplitDialog splitDlg = new WeaponSplitDialog(weapon);
            DialogResult res = splitDlg.ShowDialog();

            if (res == DialogResult.OK) {
                UpdateMech();
            }

            theMech.NeedsUpdate();
            UpdateMech();
        }

        private void heatSinkUD_ValueChanged(object sender, EventArgs e) {
            UpdateMech();
        }

        private void removeEquipment_Click(object sender, EventArgs e) {
            MenuItem mi = sender as MenuItem;
            if (mi == null)
                return;

            EquipmentGear equipment = mi.Tag as EquipmentGear;
            if (equipment == null)
                throw new ArgumentException("Untagged or bogus gear");

            theMech.TheGear.RemoveGear(equipment);
            theMech.NeedsUpdate();
            UpdateMech();
        }

        /// <summary>
        /// Only the gear list's tonnage view is refreshed here. The binding change on Tonnage
        /// reaches UpdateMech through the mech's change events.
        /// </summary>
        private void mechTonnage_ValueChanged(object sender, EventArgs e) {
            gearList1.UpdateTonnage();
        }

        private void costLabel_Click(object sender, EventArgs e) {
            CostAuditDisplay cost = new CostAuditDisplay(theMech);
            cost.ShowDialog();
        }

        /// <summary>
        /// The list is refilled before Text is set because a DropDownList combo only accepts text
        /// matching one of its items. The chosen name is then stored on the mech.
        /// </summary>
        private void graphicBrowseButton_Click(object sender, EventArgs e) {
            GraphicLibraryBrowse b = new GraphicLibraryBrowse(GraphicLibrary.MechCategory);
            DialogResult res = b.ShowDialog();
            if (res == System.Windows.Forms.DialogResult.Cancel)
                return;

            SetGraphicList();
            graphicPD.Text = b.GraphicName;
            theMech.Graphic = b.GraphicName;
        }

        private void pilotUD_ValueChanged(object sender, EventArgs e) {
            SetBVText();
        }

        /// <summary>
        /// Opens the battle value breakdown as a modal dialog.
        /// </summary>
        private void bvLabel_Click(object sender, EventArgs e) {
            BVSummaryDisplay display = new BVSummaryDisplay(theMech.BV);
            display.ShowDialog();
        }

        /// <summary>
        /// Copies the spinner value into the armor, then marks and refreshes. When UpdateMech
        /// itself sets the spinner, this still writes Tons back, but the nested UpdateMech returns
        /// at once.
        /// </summary>
        private void mechArmorTons_ValueChanged(object sender, EventArgs e) {
            theMech.Armor.Tons = mechArmorTons.Value;
            theMech.NeedsUpdate();
            UpdateMech();
        }
    }
}
