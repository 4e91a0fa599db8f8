namespace MechEditor {
    partial class MechEditorControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("item1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("item2");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("item3");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("item4");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("item5");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("item6");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("item 1");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("item 2");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("item 3");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("item 4");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("item 5");
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("item 6");
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("item 7");
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("item 8");
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("item 9");
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem("item 10");
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem("item 11");
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem("item 12");
            this.label1 = new System.Windows.Forms.Label();
            this.nameText = new System.Windows.Forms.TextBox();
            this.mechBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.variantText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bvLabel = new System.Windows.Forms.Label();
            this.quadCheck = new System.Windows.Forms.CheckBox();
            this.mechTechLevelCB = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.mechTonnage = new System.Windows.Forms.NumericUpDown();
            this.LeftLegCriticals = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.RightLegCriticals = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.HeadCriticals = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.CenterTorsoCriticals = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.LeftTorsoCriticals = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.RightArmCriticals = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.RightTorsoCriticals = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.LeftArmCriticals = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.RightLegLabel = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.RightArmLabel = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.LeftLegLabel = new System.Windows.Forms.Label();
            this.LeftArmLabel = new System.Windows.Forms.Label();
            this.ClearArmorButton = new System.Windows.Forms.Button();
            this.AllocateArmorButton = new System.Windows.Forms.Button();
            this.mechArmorRemaining = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.mechArmorPoints = new System.Windows.Forms.TextBox();
            this.rlAF = new System.Windows.Forms.TextBox();
            this.rlIS = new System.Windows.Forms.TextBox();
            this.ISRightLegLabel = new System.Windows.Forms.Label();
            this.llAF = new System.Windows.Forms.TextBox();
            this.llIS = new System.Windows.Forms.TextBox();
            this.ISLeftLegLabel = new System.Windows.Forms.Label();
            this.raAF = new System.Windows.Forms.TextBox();
            this.raIS = new System.Windows.Forms.TextBox();
            this.ISRightArmLabel = new System.Windows.Forms.Label();
            this.laAF = new System.Windows.Forms.TextBox();
            this.laIS = new System.Windows.Forms.TextBox();
            this.ISLeftArmLabel = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.rtrAF = new System.Windows.Forms.TextBox();
            this.rtAF = new System.Windows.Forms.TextBox();
            this.rtIS = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.ltrAF = new System.Windows.Forms.TextBox();
            this.ltAF = new System.Windows.Forms.TextBox();
            this.ltIS = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ctrAF = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.mechArmorTons = new System.Windows.Forms.NumericUpDown();
            this.armorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.ctAF = new System.Windows.Forms.TextBox();
            this.ctIS = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.headAF = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.headIS = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.mechArmorType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.maxArmorButton = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tsmCheck = new System.Windows.Forms.CheckBox();
            this.endoSteelCheck = new System.Windows.Forms.CheckBox();
            this.mascCheck = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.remainingWeightLabel = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.heatDissipationLabel = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.weaponHeatLabel = new System.Windows.Forms.Label();
            this.smallCockpitCheck = new System.Windows.Forms.CheckBox();
            this.jumpUpDown = new System.Windows.Forms.NumericUpDown();
            this.jumpJetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.engineBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label35 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.gyroTypePD = new System.Windows.Forms.ComboBox();
            this.heatSinkUD = new System.Windows.Forms.NumericUpDown();
            this.heatSinkBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label27 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.walkSpeedUD = new System.Windows.Forms.NumericUpDown();
            this.heatSinkTypeCB = new System.Windows.Forms.ComboBox();
            this.engineSpeedText = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.engineRatingUD = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.engineTypeCB = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.errorsLabel = new System.Windows.Forms.Label();
            this.errorsList = new System.Windows.Forms.ListBox();
            this.gearListPanel = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.costLabel = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.sourceText = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.graphicPD = new System.Windows.Forms.ComboBox();
            this.graphicBrowseButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.mechBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mechTonnage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mechArmorTons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.armorBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jumpUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jumpJetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.engineBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heatSinkUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.heatSinkBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walkSpeedUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.engineRatingUD)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // nameText
            // 
            this.nameText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mechBindingSource, "Name", true));
            this.nameText.Location = new System.Drawing.Point(48, 1);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(100, 20);
            this.nameText.TabIndex = 1;
            // 
            // mechBindingSource
            // 
            this.mechBindingSource.DataSource = typeof(libmech.net.Mech);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(154, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Variant:";
            // 
            // variantText
            // 
            this.variantText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mechBindingSource, "Variant", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.variantText.Location = new System.Drawing.Point(194, 1);
            this.variantText.Name = "variantText";
            this.variantText.Size = new System.Drawing.Size(100, 20);
            this.variantText.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(729, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "BV:";
            // 
            // bvLabel
            // 
            this.bvLabel.AutoSize = true;
            this.bvLabel.UseCompatibleTextRendering = true;
            this.bvLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bvLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bvLabel.ForeColor = System.Drawing.Color.Blue;
            this.bvLabel.Location = new System.Drawing.Point(759, 4);
            this.bvLabel.Name = "bvLabel";
            this.bvLabel.Size = new System.Drawing.Size(44, 19);
            this.bvLabel.TabIndex = 5;
            this.bvLabel.Text = "<BV>";
            this.bvLabel.Click += new System.EventHandler(this.bvLabel_Click);
            // 
            // quadCheck
            // 
            this.quadCheck.AutoSize = true;
            this.quadCheck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mechBindingSource, "Quad", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.quadCheck.Location = new System.Drawing.Point(119, 40);
            this.quadCheck.Name = "quadCheck";
            this.quadCheck.Size = new System.Drawing.Size(52, 17);
            this.quadCheck.TabIndex = 8;
            this.quadCheck.Text = "Quad";
            this.quadCheck.UseVisualStyleBackColor = true;
            // 
            // mechTechLevelCB
            // 
            this.mechTechLevelCB.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.mechBindingSource, "Tech", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mechTechLevelCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mechTechLevelCB.FormattingEnabled = true;
            this.mechTechLevelCB.Location = new System.Drawing.Point(47, 13);
            this.mechTechLevelCB.Name = "mechTechLevelCB";
            this.mechTechLevelCB.Size = new System.Drawing.Size(119, 21);
            this.mechTechLevelCB.TabIndex = 6;
            this.mechTechLevelCB.SelectedIndexChanged += new System.EventHandler(this.mechTechLevelCB_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 70;
            this.label5.Text = "Tech";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 66;
            this.label6.Text = "Tonnage:";
            // 
            // mechTonnage
            // 
            this.mechTonnage.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mechBindingSource, "Tonnage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mechTonnage.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mechTonnage.Location = new System.Drawing.Point(68, 39);
            this.mechTonnage.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.mechTonnage.Name = "mechTonnage";
            this.mechTonnage.ReadOnly = true;
            this.mechTonnage.Size = new System.Drawing.Size(43, 20);
            this.mechTonnage.TabIndex = 7;
            this.mechTonnage.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.mechTonnage.ValueChanged += new System.EventHandler(this.mechTonnage_ValueChanged);
            // 
            // LeftLegCriticals
            // 
            this.LeftLegCriticals.AllowDrop = true;
            this.LeftLegCriticals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8});
            this.LeftLegCriticals.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LeftLegCriticals.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.LeftLegCriticals.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6});
            this.LeftLegCriticals.Location = new System.Drawing.Point(408, 474);
            this.LeftLegCriticals.Name = "LeftLegCriticals";
            this.LeftLegCriticals.Scrollable = false;
            this.LeftLegCriticals.Size = new System.Drawing.Size(110, 102);
            this.LeftLegCriticals.TabIndex = 96;
            this.LeftLegCriticals.TabStop = false;
            this.LeftLegCriticals.UseCompatibleStateImageBehavior = false;
            this.LeftLegCriticals.View = System.Windows.Forms.View.Details;
            this.LeftLegCriticals.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Location_MouseClick);
            this.LeftLegCriticals.DragDrop += new System.Windows.Forms.DragEventHandler(this.locationDragDrop);
            this.LeftLegCriticals.DragEnter += new System.Windows.Forms.DragEventHandler(this.locationDragEnter);
            this.LeftLegCriticals.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LocationDragStart);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Width = 110;
            // 
            // RightLegCriticals
            // 
            this.RightLegCriticals.AllowDrop = true;
            this.RightLegCriticals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this.RightLegCriticals.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RightLegCriticals.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.RightLegCriticals.Location = new System.Drawing.Point(640, 474);
            this.RightLegCriticals.Name = "RightLegCriticals";
            this.RightLegCriticals.Scrollable = false;
            this.RightLegCriticals.Size = new System.Drawing.Size(110, 102);
            this.RightLegCriticals.TabIndex = 95;
            this.RightLegCriticals.TabStop = false;
            this.RightLegCriticals.UseCompatibleStateImageBehavior = false;
            this.RightLegCriticals.View = System.Windows.Forms.View.Details;
            this.RightLegCriticals.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Location_MouseClick);
            this.RightLegCriticals.DragDrop += new System.Windows.Forms.DragEventHandler(this.locationDragDrop);
            this.RightLegCriticals.DragEnter += new System.Windows.Forms.DragEventHandler(this.locationDragEnter);
            this.RightLegCriticals.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LocationDragStart);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Width = 110;
            // 
            // HeadCriticals
            // 
            this.HeadCriticals.AllowDrop = true;
            this.HeadCriticals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6});
            this.HeadCriticals.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeadCriticals.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.HeadCriticals.Location = new System.Drawing.Point(524, 43);
            this.HeadCriticals.Name = "HeadCriticals";
            this.HeadCriticals.Scrollable = false;
            this.HeadCriticals.Size = new System.Drawing.Size(110, 108);
            this.HeadCriticals.TabIndex = 94;
            this.HeadCriticals.TabStop = false;
            this.HeadCriticals.UseCompatibleStateImageBehavior = false;
            this.HeadCriticals.View = System.Windows.Forms.View.Details;
            this.HeadCriticals.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Location_MouseClick);
            this.HeadCriticals.DragDrop += new System.Windows.Forms.DragEventHandler(this.locationDragDrop);
            this.HeadCriticals.DragEnter += new System.Windows.Forms.DragEventHandler(this.locationDragEnter);
            this.HeadCriticals.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LocationDragStart);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Width = 110;
            // 
            // CenterTorsoCriticals
            // 
            this.CenterTorsoCriticals.AllowDrop = true;
            this.CenterTorsoCriticals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.CenterTorsoCriticals.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CenterTorsoCriticals.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.CenterTorsoCriticals.Location = new System.Drawing.Point(524, 170);
            this.CenterTorsoCriticals.Name = "CenterTorsoCriticals";
            this.CenterTorsoCriticals.Scrollable = false;
            this.CenterTorsoCriticals.Size = new System.Drawing.Size(110, 198);
            this.CenterTorsoCriticals.TabIndex = 93;
            this.CenterTorsoCriticals.TabStop = false;
            this.CenterTorsoCriticals.UseCompatibleStateImageBehavior = false;
            this.CenterTorsoCriticals.View = System.Windows.Forms.View.Details;
            this.CenterTorsoCriticals.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Location_MouseClick);
            this.CenterTorsoCriticals.DragDrop += new System.Windows.Forms.DragEventHandler(this.locationDragDrop);
            this.CenterTorsoCriticals.DragEnter += new System.Windows.Forms.DragEventHandler(this.locationDragEnter);
            this.CenterTorsoCriticals.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LocationDragStart);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 110;
            // 
            // LeftTorsoCriticals
            // 
            this.LeftTorsoCriticals.AllowDrop = true;
            this.LeftTorsoCriticals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.LeftTorsoCriticals.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LeftTorsoCriticals.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.LeftTorsoCriticals.Location = new System.Drawing.Point(408, 258);
            this.LeftTorsoCriticals.Name = "LeftTorsoCriticals";
            this.LeftTorsoCriticals.Scrollable = false;
            this.LeftTorsoCriticals.Size = new System.Drawing.Size(110, 198);
            this.LeftTorsoCriticals.TabIndex = 92;
            this.LeftTorsoCriticals.TabStop = false;
            this.LeftTorsoCriticals.UseCompatibleStateImageBehavior = false;
            this.LeftTorsoCriticals.View = System.Windows.Forms.View.Details;
            this.LeftTorsoCriticals.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Location_MouseClick);
            this.LeftTorsoCriticals.DragDrop += new System.Windows.Forms.DragEventHandler(this.locationDragDrop);
            this.LeftTorsoCriticals.DragEnter += new System.Windows.Forms.DragEventHandler(this.locationDragEnter);
            this.LeftTorsoCriticals.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LocationDragStart);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 110;
            // 
            // RightArmCriticals
            // 
            this.RightArmCriticals.AllowDrop = true;
            this.RightArmCriticals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.RightArmCriticals.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RightArmCriticals.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.RightArmCriticals.Location = new System.Drawing.Point(640, 43);
            this.RightArmCriticals.Name = "RightArmCriticals";
            this.RightArmCriticals.Scrollable = false;
            this.RightArmCriticals.Size = new System.Drawing.Size(110, 198);
            this.RightArmCriticals.TabIndex = 91;
            this.RightArmCriticals.TabStop = false;
            this.RightArmCriticals.UseCompatibleStateImageBehavior = false;
            this.RightArmCriticals.View = System.Windows.Forms.View.Details;
            this.RightArmCriticals.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Location_MouseClick);
            this.RightArmCriticals.DragDrop += new System.Windows.Forms.DragEventHandler(this.locationDragDrop);
            this.RightArmCriticals.DragEnter += new System.Windows.Forms.DragEventHandler(this.locationDragEnter);
            this.RightArmCriticals.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LocationDragStart);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 110;
            // 
            // RightTorsoCriticals
            // 
            this.RightTorsoCriticals.AllowDrop = true;
            this.RightTorsoCriticals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.RightTorsoCriticals.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.4F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RightTorsoCriticals.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.RightTorsoCriticals.Location = new System.Drawing.Point(640, 258);
            this.RightTorsoCriticals.Name = "RightTorsoCriticals";
            this.RightTorsoCriticals.Scrollable = false;
            this.RightTorsoCriticals.Size = new System.Drawing.Size(110, 198);
            this.RightTorsoCriticals.TabIndex = 90;
            this.RightTorsoCriticals.TabStop = false;
            this.RightTorsoCriticals.UseCompatibleStateImageBehavior = false;
            this.RightTorsoCriticals.View = System.Windows.Forms.View.Details;
            this.RightTorsoCriticals.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Location_MouseClick);
            this.RightTorsoCriticals.DragDrop += new System.Windows.Forms.DragEventHandler(this.locationDragDrop);
            this.RightTorsoCriticals.DragEnter += new System.Windows.Forms.DragEventHandler(this.locationDragEnter);
            this.RightTorsoCriticals.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LocationDragStart);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 110;
            // 
            // LeftArmCriticals
            // 
            this.LeftArmCriticals.AllowDrop = true;
            this.LeftArmCriticals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.LeftArmCriticals.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.4F);
            this.LeftArmCriticals.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.LeftArmCriticals.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18});
            this.LeftArmCriticals.Location = new System.Drawing.Point(408, 43);
            this.LeftArmCriticals.Name = "LeftArmCriticals";
            this.LeftArmCriticals.Scrollable = false;
            this.LeftArmCriticals.Size = new System.Drawing.Size(110, 195);
            this.LeftArmCriticals.TabIndex = 89;
            this.LeftArmCriticals.TabStop = false;
            this.LeftArmCriticals.UseCompatibleStateImageBehavior = false;
            this.LeftArmCriticals.View = System.Windows.Forms.View.Details;
            this.LeftArmCriticals.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Location_MouseClick);
            this.LeftArmCriticals.DragDrop += new System.Windows.Forms.DragEventHandler(this.locationDragDrop);
            this.LeftArmCriticals.DragEnter += new System.Windows.Forms.DragEventHandler(this.locationDragEnter);
            this.LeftArmCriticals.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LocationDragStart);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 110;
            // 
            // RightLegLabel
            // 
            this.RightLegLabel.Location = new System.Drawing.Point(640, 458);
            this.RightLegLabel.Name = "RightLegLabel";
            this.RightLegLabel.Size = new System.Drawing.Size(110, 13);
            this.RightLegLabel.TabIndex = 88;
            this.RightLegLabel.Text = "Right Leg";
            this.RightLegLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(555, 27);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(33, 13);
            this.label29.TabIndex = 81;
            this.label29.Text = "Head";
            // 
            // RightArmLabel
            // 
            this.RightArmLabel.Location = new System.Drawing.Point(640, 27);
            this.RightArmLabel.Name = "RightArmLabel";
            this.RightArmLabel.Size = new System.Drawing.Size(107, 13);
            this.RightArmLabel.TabIndex = 87;
            this.RightArmLabel.Text = "Right Arm";
            this.RightArmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(545, 154);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(68, 13);
            this.label30.TabIndex = 82;
            this.label30.Text = "Center Torso";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(664, 241);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(62, 13);
            this.label39.TabIndex = 86;
            this.label39.Text = "Right Torso";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(436, 241);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(55, 13);
            this.label32.TabIndex = 83;
            this.label32.Text = "Left Torso";
            // 
            // LeftLegLabel
            // 
            this.LeftLegLabel.Location = new System.Drawing.Point(411, 458);
            this.LeftLegLabel.Name = "LeftLegLabel";
            this.LeftLegLabel.Size = new System.Drawing.Size(107, 13);
            this.LeftLegLabel.TabIndex = 85;
            this.LeftLegLabel.Text = "Left Leg";
            this.LeftLegLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LeftArmLabel
            // 
            this.LeftArmLabel.Location = new System.Drawing.Point(405, 27);
            this.LeftArmLabel.Name = "LeftArmLabel";
            this.LeftArmLabel.Size = new System.Drawing.Size(110, 13);
            this.LeftArmLabel.TabIndex = 84;
            this.LeftArmLabel.Text = "Left Arm";
            this.LeftArmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ClearArmorButton
            // 
            this.ClearArmorButton.Location = new System.Drawing.Point(47, 158);
            this.ClearArmorButton.Name = "ClearArmorButton";
            this.ClearArmorButton.Size = new System.Drawing.Size(100, 23);
            this.ClearArmorButton.TabIndex = 34;
            this.ClearArmorButton.Text = "Clear Armor";
            this.ClearArmorButton.UseVisualStyleBackColor = true;
            this.ClearArmorButton.Click += new System.EventHandler(this.ClearArmorButton_Click);
            // 
            // AllocateArmorButton
            // 
            this.AllocateArmorButton.Location = new System.Drawing.Point(47, 129);
            this.AllocateArmorButton.Name = "AllocateArmorButton";
            this.AllocateArmorButton.Size = new System.Drawing.Size(100, 23);
            this.AllocateArmorButton.TabIndex = 33;
            this.AllocateArmorButton.Text = "Auto Allocate";
            this.AllocateArmorButton.UseVisualStyleBackColor = true;
            this.AllocateArmorButton.Click += new System.EventHandler(this.AllocateArmorButton_Click);
            // 
            // mechArmorRemaining
            // 
            this.mechArmorRemaining.Location = new System.Drawing.Point(129, 84);
            this.mechArmorRemaining.Name = "mechArmorRemaining";
            this.mechArmorRemaining.ReadOnly = true;
            this.mechArmorRemaining.Size = new System.Drawing.Size(37, 20);
            this.mechArmorRemaining.TabIndex = 34;
            this.mechArmorRemaining.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(86, 91);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(42, 9);
            this.label26.TabIndex = 72;
            this.label26.Text = "Remaining";
            // 
            // mechArmorPoints
            // 
            this.mechArmorPoints.Location = new System.Drawing.Point(35, 86);
            this.mechArmorPoints.Name = "mechArmorPoints";
            this.mechArmorPoints.ReadOnly = true;
            this.mechArmorPoints.Size = new System.Drawing.Size(37, 20);
            this.mechArmorPoints.TabIndex = 33;
            this.mechArmorPoints.TabStop = false;
            // 
            // rlAF
            // 
            this.rlAF.Location = new System.Drawing.Point(310, 220);
            this.rlAF.Name = "rlAF";
            this.rlAF.Size = new System.Drawing.Size(29, 20);
            this.rlAF.TabIndex = 32;
            this.rlAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rlAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // rlIS
            // 
            this.rlIS.Location = new System.Drawing.Point(264, 220);
            this.rlIS.Name = "rlIS";
            this.rlIS.ReadOnly = true;
            this.rlIS.Size = new System.Drawing.Size(29, 20);
            this.rlIS.TabIndex = 32;
            this.rlIS.TabStop = false;
            this.rlIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ISRightLegLabel
            // 
            this.ISRightLegLabel.AutoSize = true;
            this.ISRightLegLabel.Location = new System.Drawing.Point(185, 223);
            this.ISRightLegLabel.Name = "ISRightLegLabel";
            this.ISRightLegLabel.Size = new System.Drawing.Size(53, 13);
            this.ISRightLegLabel.TabIndex = 68;
            this.ISRightLegLabel.Text = "Right Leg";
            // 
            // llAF
            // 
            this.llAF.Location = new System.Drawing.Point(310, 194);
            this.llAF.Name = "llAF";
            this.llAF.Size = new System.Drawing.Size(29, 20);
            this.llAF.TabIndex = 31;
            this.llAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.llAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // llIS
            // 
            this.llIS.Location = new System.Drawing.Point(264, 194);
            this.llIS.Name = "llIS";
            this.llIS.ReadOnly = true;
            this.llIS.Size = new System.Drawing.Size(29, 20);
            this.llIS.TabIndex = 31;
            this.llIS.TabStop = false;
            this.llIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ISLeftLegLabel
            // 
            this.ISLeftLegLabel.AutoSize = true;
            this.ISLeftLegLabel.Location = new System.Drawing.Point(185, 197);
            this.ISLeftLegLabel.Name = "ISLeftLegLabel";
            this.ISLeftLegLabel.Size = new System.Drawing.Size(46, 13);
            this.ISLeftLegLabel.TabIndex = 60;
            this.ISLeftLegLabel.Text = "Left Leg";
            // 
            // raAF
            // 
            this.raAF.Location = new System.Drawing.Point(310, 165);
            this.raAF.Name = "raAF";
            this.raAF.Size = new System.Drawing.Size(29, 20);
            this.raAF.TabIndex = 30;
            this.raAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.raAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // raIS
            // 
            this.raIS.Location = new System.Drawing.Point(264, 165);
            this.raIS.Name = "raIS";
            this.raIS.ReadOnly = true;
            this.raIS.Size = new System.Drawing.Size(29, 20);
            this.raIS.TabIndex = 30;
            this.raIS.TabStop = false;
            this.raIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ISRightArmLabel
            // 
            this.ISRightArmLabel.AutoSize = true;
            this.ISRightArmLabel.Location = new System.Drawing.Point(185, 168);
            this.ISRightArmLabel.Name = "ISRightArmLabel";
            this.ISRightArmLabel.Size = new System.Drawing.Size(53, 13);
            this.ISRightArmLabel.TabIndex = 52;
            this.ISRightArmLabel.Text = "Right Arm";
            // 
            // laAF
            // 
            this.laAF.Location = new System.Drawing.Point(310, 139);
            this.laAF.Name = "laAF";
            this.laAF.Size = new System.Drawing.Size(29, 20);
            this.laAF.TabIndex = 29;
            this.laAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.laAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // laIS
            // 
            this.laIS.Location = new System.Drawing.Point(264, 139);
            this.laIS.Name = "laIS";
            this.laIS.ReadOnly = true;
            this.laIS.Size = new System.Drawing.Size(29, 20);
            this.laIS.TabIndex = 29;
            this.laIS.TabStop = false;
            this.laIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ISLeftArmLabel
            // 
            this.ISLeftArmLabel.AutoSize = true;
            this.ISLeftArmLabel.Location = new System.Drawing.Point(185, 142);
            this.ISLeftArmLabel.Name = "ISLeftArmLabel";
            this.ISLeftArmLabel.Size = new System.Drawing.Size(46, 13);
            this.ISLeftArmLabel.TabIndex = 44;
            this.ISLeftArmLabel.Text = "Left Arm";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(342, 116);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(12, 13);
            this.label24.TabIndex = 42;
            this.label24.Text = "/";
            // 
            // rtrAF
            // 
            this.rtrAF.Location = new System.Drawing.Point(357, 112);
            this.rtrAF.Name = "rtrAF";
            this.rtrAF.Size = new System.Drawing.Size(29, 20);
            this.rtrAF.TabIndex = 28;
            this.rtrAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rtrAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // rtAF
            // 
            this.rtAF.Location = new System.Drawing.Point(310, 112);
            this.rtAF.Name = "rtAF";
            this.rtAF.Size = new System.Drawing.Size(29, 20);
            this.rtAF.TabIndex = 27;
            this.rtAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rtAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // rtIS
            // 
            this.rtIS.Location = new System.Drawing.Point(264, 112);
            this.rtIS.Name = "rtIS";
            this.rtIS.ReadOnly = true;
            this.rtIS.Size = new System.Drawing.Size(29, 20);
            this.rtIS.TabIndex = 28;
            this.rtIS.TabStop = false;
            this.rtIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(185, 115);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(62, 13);
            this.label25.TabIndex = 36;
            this.label25.Text = "Right Torso";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(342, 90);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(12, 13);
            this.label22.TabIndex = 34;
            this.label22.Text = "/";
            // 
            // ltrAF
            // 
            this.ltrAF.Location = new System.Drawing.Point(357, 86);
            this.ltrAF.Name = "ltrAF";
            this.ltrAF.Size = new System.Drawing.Size(29, 20);
            this.ltrAF.TabIndex = 26;
            this.ltrAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ltrAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // ltAF
            // 
            this.ltAF.Location = new System.Drawing.Point(310, 86);
            this.ltAF.Name = "ltAF";
            this.ltAF.Size = new System.Drawing.Size(29, 20);
            this.ltAF.TabIndex = 25;
            this.ltAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ltAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // ltIS
            // 
            this.ltIS.Location = new System.Drawing.Point(264, 86);
            this.ltIS.Name = "ltIS";
            this.ltIS.ReadOnly = true;
            this.ltIS.Size = new System.Drawing.Size(29, 20);
            this.ltIS.TabIndex = 27;
            this.ltIS.TabStop = false;
            this.ltIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(342, 64);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(12, 13);
            this.label17.TabIndex = 27;
            this.label17.Text = "/";
            // 
            // ctrAF
            // 
            this.ctrAF.Location = new System.Drawing.Point(357, 60);
            this.ctrAF.Name = "ctrAF";
            this.ctrAF.Size = new System.Drawing.Size(29, 20);
            this.ctrAF.TabIndex = 24;
            this.ctrAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(357, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(27, 18);
            this.label19.TabIndex = 24;
            this.label19.Text = "Armor\r\nFactor";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(185, 89);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 13);
            this.label18.TabIndex = 20;
            this.label18.Text = "Left Torso";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(11, 91);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(18, 9);
            this.label16.TabIndex = 15;
            this.label16.Text = "Pts:";
            // 
            // mechArmorTons
            // 
            this.mechArmorTons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.mechArmorTons.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.armorBindingSource, "Tons", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mechArmorTons.DecimalPlaces = 1;
            this.mechArmorTons.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.mechArmorTons.Location = new System.Drawing.Point(47, 62);
            this.mechArmorTons.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.mechArmorTons.Name = "mechArmorTons";
            this.mechArmorTons.Size = new System.Drawing.Size(42, 20);
            this.mechArmorTons.TabIndex = 21;
            this.mechArmorTons.ValueChanged += new System.EventHandler(this.mechArmorTons_ValueChanged);
            // 
            // armorBindingSource
            // 
            this.armorBindingSource.DataSource = typeof(libmech.net.ArmorGear);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(7, 64);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 13);
            this.label15.TabIndex = 13;
            this.label15.Text = "Tons:";
            // 
            // ctAF
            // 
            this.ctAF.Location = new System.Drawing.Point(310, 60);
            this.ctAF.Name = "ctAF";
            this.ctAF.Size = new System.Drawing.Size(29, 20);
            this.ctAF.TabIndex = 23;
            this.ctAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // ctIS
            // 
            this.ctIS.Location = new System.Drawing.Point(264, 60);
            this.ctIS.Name = "ctIS";
            this.ctIS.ReadOnly = true;
            this.ctIS.Size = new System.Drawing.Size(29, 20);
            this.ctIS.TabIndex = 26;
            this.ctIS.TabStop = false;
            this.ctIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(185, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 13);
            this.label14.TabIndex = 9;
            this.label14.Text = "Center Torso";
            // 
            // headAF
            // 
            this.headAF.Location = new System.Drawing.Point(310, 35);
            this.headAF.Name = "headAF";
            this.headAF.Size = new System.Drawing.Size(29, 20);
            this.headAF.TabIndex = 22;
            this.headAF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.headAF.TextChanged += new System.EventHandler(this.armorTextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(312, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(27, 18);
            this.label12.TabIndex = 5;
            this.label12.Text = "Armor\r\nFactor";
            // 
            // headIS
            // 
            this.headIS.Location = new System.Drawing.Point(264, 35);
            this.headIS.Name = "headIS";
            this.headIS.ReadOnly = true;
            this.headIS.Size = new System.Drawing.Size(29, 20);
            this.headIS.TabIndex = 25;
            this.headIS.TabStop = false;
            this.headIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(263, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(36, 18);
            this.label11.TabIndex = 3;
            this.label11.Text = "Internal\r\nStructure";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(185, 38);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Head";
            // 
            // mechArmorType
            // 
            this.mechArmorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mechArmorType.FormattingEnabled = true;
            this.mechArmorType.Items.AddRange(new object[] {
            "Standard",
            "Ferro-Fibrous"});
            this.mechArmorType.Location = new System.Drawing.Point(35, 35);
            this.mechArmorType.Name = "mechArmorType";
            this.mechArmorType.Size = new System.Drawing.Size(131, 21);
            this.mechArmorType.TabIndex = 20;
            this.mechArmorType.SelectedIndexChanged += new System.EventHandler(this.mechArmorType_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.maxArmorButton);
            this.groupBox1.Controls.Add(this.ClearArmorButton);
            this.groupBox1.Controls.Add(this.AllocateArmorButton);
            this.groupBox1.Controls.Add(this.mechArmorRemaining);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.mechArmorPoints);
            this.groupBox1.Controls.Add(this.rlAF);
            this.groupBox1.Controls.Add(this.rlIS);
            this.groupBox1.Controls.Add(this.ISRightLegLabel);
            this.groupBox1.Controls.Add(this.llAF);
            this.groupBox1.Controls.Add(this.llIS);
            this.groupBox1.Controls.Add(this.ISLeftLegLabel);
            this.groupBox1.Controls.Add(this.raAF);
            this.groupBox1.Controls.Add(this.raIS);
            this.groupBox1.Controls.Add(this.ISRightArmLabel);
            this.groupBox1.Controls.Add(this.laAF);
            this.groupBox1.Controls.Add(this.laIS);
            this.groupBox1.Controls.Add(this.ISLeftArmLabel);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.rtrAF);
            this.groupBox1.Controls.Add(this.rtAF);
            this.groupBox1.Controls.Add(this.rtIS);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.ltrAF);
            this.groupBox1.Controls.Add(this.ltAF);
            this.groupBox1.Controls.Add(this.ltIS);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.ctrAF);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.mechArmorTons);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.ctAF);
            this.groupBox1.Controls.Add(this.ctIS);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.headAF);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.headIS);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.mechArmorType);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Location = new System.Drawing.Point(7, 176);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 250);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Armor";
            // 
            // maxArmorButton
            // 
            this.maxArmorButton.Location = new System.Drawing.Point(47, 187);
            this.maxArmorButton.Name = "maxArmorButton";
            this.maxArmorButton.Size = new System.Drawing.Size(100, 23);
            this.maxArmorButton.TabIndex = 35;
            this.maxArmorButton.Text = "Max Armor";
            this.maxArmorButton.UseVisualStyleBackColor = true;
            this.maxArmorButton.Click += new System.EventHandler(this.maxArmorButton_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(4, 39);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(31, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Type";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tsmCheck);
            this.groupBox2.Controls.Add(this.endoSteelCheck);
            this.groupBox2.Controls.Add(this.mascCheck);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.mechTechLevelCB);
            this.groupBox2.Controls.Add(this.remainingWeightLabel);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.mechTonnage);
            this.groupBox2.Controls.Add(this.quadCheck);
            this.groupBox2.Location = new System.Drawing.Point(7, 27);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(179, 143);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Chassis";
            // 
            // tsmCheck
            // 
            this.tsmCheck.AutoSize = true;
            this.tsmCheck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mechBindingSource, "TSM", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tsmCheck.Location = new System.Drawing.Point(73, 89);
            this.tsmCheck.Name = "tsmCheck";
            this.tsmCheck.Size = new System.Drawing.Size(49, 17);
            this.tsmCheck.TabIndex = 11;
            this.tsmCheck.Text = "TSM";
            this.tsmCheck.UseVisualStyleBackColor = true;
            // 
            // endoSteelCheck
            // 
            this.endoSteelCheck.AutoSize = true;
            this.endoSteelCheck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mechBindingSource, "EndoSteel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.endoSteelCheck.Location = new System.Drawing.Point(15, 66);
            this.endoSteelCheck.Name = "endoSteelCheck";
            this.endoSteelCheck.Size = new System.Drawing.Size(124, 17);
            this.endoSteelCheck.TabIndex = 9;
            this.endoSteelCheck.Text = "Endo Steel Structure";
            this.endoSteelCheck.UseVisualStyleBackColor = true;
            // 
            // mascCheck
            // 
            this.mascCheck.AutoSize = true;
            this.mascCheck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mechBindingSource, "MASC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mascCheck.Location = new System.Drawing.Point(15, 89);
            this.mascCheck.Name = "mascCheck";
            this.mascCheck.Size = new System.Drawing.Size(56, 17);
            this.mascCheck.TabIndex = 10;
            this.mascCheck.Text = "MASC";
            this.mascCheck.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(13, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 74;
            this.label4.Text = "Remaining Weight:";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // remainingWeightLabel
            // 
            this.remainingWeightLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remainingWeightLabel.Location = new System.Drawing.Point(116, 109);
            this.remainingWeightLabel.Name = "remainingWeightLabel";
            this.remainingWeightLabel.Size = new System.Drawing.Size(36, 23);
            this.remainingWeightLabel.TabIndex = 75;
            this.remainingWeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.heatDissipationLabel);
            this.groupBox3.Controls.Add(this.label33);
            this.groupBox3.Controls.Add(this.label34);
            this.groupBox3.Controls.Add(this.weaponHeatLabel);
            this.groupBox3.Controls.Add(this.smallCockpitCheck);
            this.groupBox3.Controls.Add(this.jumpUpDown);
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.gyroTypePD);
            this.groupBox3.Controls.Add(this.heatSinkUD);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.walkSpeedUD);
            this.groupBox3.Controls.Add(this.heatSinkTypeCB);
            this.groupBox3.Controls.Add(this.engineSpeedText);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.engineRatingUD);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.engineTypeCB);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(192, 27);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(207, 143);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Engine and Control";
            // 
            // heatDissipationLabel
            // 
            this.heatDissipationLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.heatDissipationLabel.Location = new System.Drawing.Point(172, 115);
            this.heatDissipationLabel.Name = "heatDissipationLabel";
            this.heatDissipationLabel.Size = new System.Drawing.Size(30, 15);
            this.heatDissipationLabel.TabIndex = 5;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(114, 116);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(61, 13);
            this.label33.TabIndex = 4;
            this.label33.Text = "Dissipation:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(5, 90);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(62, 13);
            this.label34.TabIndex = 13;
            this.label34.Text = "Heat Sinks:";
            // 
            // weaponHeatLabel
            // 
            this.weaponHeatLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.weaponHeatLabel.Location = new System.Drawing.Point(78, 115);
            this.weaponHeatLabel.Name = "weaponHeatLabel";
            this.weaponHeatLabel.Size = new System.Drawing.Size(30, 15);
            this.weaponHeatLabel.TabIndex = 7;
            // 
            // smallCockpitCheck
            // 
            this.smallCockpitCheck.AutoSize = true;
            this.smallCockpitCheck.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mechBindingSource, "SmallCockpit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.smallCockpitCheck.Location = new System.Drawing.Point(114, 65);
            this.smallCockpitCheck.Name = "smallCockpitCheck";
            this.smallCockpitCheck.Size = new System.Drawing.Size(90, 17);
            this.smallCockpitCheck.TabIndex = 17;
            this.smallCockpitCheck.Text = "Small Cockpit";
            this.smallCockpitCheck.UseVisualStyleBackColor = true;
            // 
            // jumpUpDown
            // 
            this.jumpUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.jumpJetBindingSource, "NumJets", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.jumpUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Maximum", this.engineBindingSource, "WalkSpeed", true));
            this.jumpUpDown.Location = new System.Drawing.Point(168, 39);
            this.jumpUpDown.Name = "jumpUpDown";
            this.jumpUpDown.Size = new System.Drawing.Size(28, 20);
            this.jumpUpDown.TabIndex = 15;
            // 
            // jumpJetBindingSource
            // 
            this.jumpJetBindingSource.DataSource = typeof(libmech.net.JumpJetData);
            // 
            // engineBindingSource
            // 
            this.engineBindingSource.AllowNew = true;
            this.engineBindingSource.DataSource = typeof(libmech.net.EngineData);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(1, 116);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(77, 13);
            this.label35.TabIndex = 6;
            this.label35.Text = "Weapon Heat:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(127, 41);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 13);
            this.label21.TabIndex = 9;
            this.label21.Text = "Jump:";
            // 
            // gyroTypePD
            // 
            this.gyroTypePD.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.mechBindingSource, "Gyro", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.gyroTypePD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gyroTypePD.FormattingEnabled = true;
            this.gyroTypePD.Location = new System.Drawing.Point(36, 63);
            this.gyroTypePD.Name = "gyroTypePD";
            this.gyroTypePD.Size = new System.Drawing.Size(72, 21);
            this.gyroTypePD.TabIndex = 16;
            this.gyroTypePD.SelectedIndexChanged += new System.EventHandler(this.gyroTypePD_SelectedIndexChanged);
            // 
            // heatSinkUD
            // 
            this.heatSinkUD.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.heatSinkBindingSource, "NumSinks", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.heatSinkUD.Location = new System.Drawing.Point(159, 88);
            this.heatSinkUD.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.heatSinkUD.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.heatSinkUD.Name = "heatSinkUD";
            this.heatSinkUD.Size = new System.Drawing.Size(37, 20);
            this.heatSinkUD.TabIndex = 19;
            this.heatSinkUD.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.heatSinkUD.ValueChanged += new System.EventHandler(this.heatSinkUD_ValueChanged);
            // 
            // heatSinkBindingSource
            // 
            this.heatSinkBindingSource.AllowNew = true;
            this.heatSinkBindingSource.DataSource = typeof(libmech.net.HeatSinkData);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(143, 90);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(14, 13);
            this.label27.TabIndex = 2;
            this.label27.Text = "#";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 66);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "Gyro:";
            // 
            // walkSpeedUD
            // 
            this.walkSpeedUD.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.engineBindingSource, "WalkSpeed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.walkSpeedUD.Location = new System.Drawing.Point(83, 39);
            this.walkSpeedUD.Name = "walkSpeedUD";
            this.walkSpeedUD.Size = new System.Drawing.Size(19, 20);
            this.walkSpeedUD.TabIndex = 14;
            // 
            // heatSinkTypeCB
            // 
            this.heatSinkTypeCB.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.heatSinkBindingSource, "Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.heatSinkTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.heatSinkTypeCB.FormattingEnabled = true;
            this.heatSinkTypeCB.Location = new System.Drawing.Point(68, 87);
            this.heatSinkTypeCB.Name = "heatSinkTypeCB";
            this.heatSinkTypeCB.Size = new System.Drawing.Size(69, 21);
            this.heatSinkTypeCB.TabIndex = 18;
            this.heatSinkTypeCB.SelectedIndexChanged += new System.EventHandler(this.heatSinkTypeCB_SelectedIndexChanged);
            // 
            // engineSpeedText
            // 
            this.engineSpeedText.Location = new System.Drawing.Point(47, 39);
            this.engineSpeedText.Name = "engineSpeedText";
            this.engineSpeedText.ReadOnly = true;
            this.engineSpeedText.Size = new System.Drawing.Size(38, 20);
            this.engineSpeedText.TabIndex = 5;
            this.engineSpeedText.TabStop = false;
            this.engineSpeedText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 41);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Speed:";
            // 
            // engineRatingUD
            // 
            this.engineRatingUD.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.engineBindingSource, "Rating", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.engineRatingUD.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.engineRatingUD.Location = new System.Drawing.Point(158, 14);
            this.engineRatingUD.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.engineRatingUD.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.engineRatingUD.Name = "engineRatingUD";
            this.engineRatingUD.Size = new System.Drawing.Size(40, 20);
            this.engineRatingUD.TabIndex = 13;
            this.engineRatingUD.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(119, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Rating:";
            // 
            // engineTypeCB
            // 
            this.engineTypeCB.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.engineBindingSource, "Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.engineTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.engineTypeCB.FormattingEnabled = true;
            this.engineTypeCB.Location = new System.Drawing.Point(45, 13);
            this.engineTypeCB.Name = "engineTypeCB";
            this.engineTypeCB.Size = new System.Drawing.Size(72, 21);
            this.engineTypeCB.TabIndex = 12;
            this.engineTypeCB.SelectedIndexChanged += new System.EventHandler(this.engineTypeCB_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Engine:";
            // 
            // errorsLabel
            // 
            this.errorsLabel.AutoSize = true;
            this.errorsLabel.Location = new System.Drawing.Point(7, 433);
            this.errorsLabel.Name = "errorsLabel";
            this.errorsLabel.Size = new System.Drawing.Size(99, 13);
            this.errorsLabel.TabIndex = 106;
            this.errorsLabel.Text = "Construction Errors:";
            // 
            // errorsList
            // 
            this.errorsList.FormattingEnabled = true;
            this.errorsList.Location = new System.Drawing.Point(7, 450);
            this.errorsList.Name = "errorsList";
            this.errorsList.Size = new System.Drawing.Size(392, 95);
            this.errorsList.TabIndex = 107;
            // 
            // gearListPanel
            // 
            this.gearListPanel.Location = new System.Drawing.Point(757, 30);
            this.gearListPanel.Name = "gearListPanel";
            this.gearListPanel.Size = new System.Drawing.Size(405, 546);
            this.gearListPanel.TabIndex = 108;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(991, 7);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(31, 13);
            this.label23.TabIndex = 109;
            this.label23.Text = "Cost:";
            // 
            // costLabel
            // 
            this.costLabel.AutoSize = true;
            this.costLabel.UseCompatibleTextRendering = true;
            this.costLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.costLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.costLabel.ForeColor = System.Drawing.Color.Blue;
            this.costLabel.Location = new System.Drawing.Point(1028, 5);
            this.costLabel.Name = "costLabel";
            this.costLabel.Size = new System.Drawing.Size(54, 19);
            this.costLabel.TabIndex = 110;
            this.costLabel.Text = "<Cost>";
            this.costLabel.Click += new System.EventHandler(this.costLabel_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(305, 4);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(44, 13);
            this.label28.TabIndex = 111;
            this.label28.Text = "Source:";
            // 
            // sourceText
            // 
            this.sourceText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mechBindingSource, "SourceBook", true));
            this.sourceText.Location = new System.Drawing.Point(350, 1);
            this.sourceText.Name = "sourceText";
            this.sourceText.Size = new System.Drawing.Size(100, 20);
            this.sourceText.TabIndex = 3;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(456, 4);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(47, 13);
            this.label31.TabIndex = 113;
            this.label31.Text = "Graphic:";
            // 
            // graphicPD
            // 
            this.graphicPD.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mechBindingSource, "Graphic", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.graphicPD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.graphicPD.FormattingEnabled = true;
            this.graphicPD.Location = new System.Drawing.Point(502, 1);
            this.graphicPD.Name = "graphicPD";
            this.graphicPD.Size = new System.Drawing.Size(132, 21);
            this.graphicPD.TabIndex = 4;
            // 
            // graphicBrowseButton
            // 
            this.graphicBrowseButton.Location = new System.Drawing.Point(640, 1);
            this.graphicBrowseButton.Name = "graphicBrowseButton";
            this.graphicBrowseButton.Size = new System.Drawing.Size(75, 23);
            this.graphicBrowseButton.TabIndex = 5;
            this.graphicBrowseButton.Text = "Browse...";
            this.graphicBrowseButton.UseVisualStyleBackColor = true;
            this.graphicBrowseButton.Click += new System.EventHandler(this.graphicBrowseButton_Click);
            // 
            // MechEditorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.graphicBrowseButton);
            this.Controls.Add(this.graphicPD);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.sourceText);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.costLabel);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.gearListPanel);
            this.Controls.Add(this.errorsList);
            this.Controls.Add(this.errorsLabel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.LeftLegCriticals);
            this.Controls.Add(this.RightLegCriticals);
            this.Controls.Add(this.HeadCriticals);
            this.Controls.Add(this.CenterTorsoCriticals);
            this.Controls.Add(this.LeftTorsoCriticals);
            this.Controls.Add(this.RightArmCriticals);
            this.Controls.Add(this.RightTorsoCriticals);
            this.Controls.Add(this.LeftArmCriticals);
            this.Controls.Add(this.RightLegLabel);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.RightArmLabel);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.LeftLegLabel);
            this.Controls.Add(this.LeftArmLabel);
            this.Controls.Add(this.bvLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.variantText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.label1);
            this.Name = "MechEditorControl";
            this.Size = new System.Drawing.Size(1177, 588);
            ((System.ComponentModel.ISupportInitialize)(this.mechBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mechTonnage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mechArmorTons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.armorBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jumpUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jumpJetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.engineBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heatSinkUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.heatSinkBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walkSpeedUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.engineRatingUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox variantText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label bvLabel;
        private System.Windows.Forms.CheckBox quadCheck;
        private System.Windows.Forms.ComboBox mechTechLevelCB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown mechTonnage;
        private System.Windows.Forms.ListView LeftLegCriticals;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ListView RightLegCriticals;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ListView HeadCriticals;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ListView CenterTorsoCriticals;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ListView LeftTorsoCriticals;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ListView RightArmCriticals;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ListView RightTorsoCriticals;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView LeftArmCriticals;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label RightLegLabel;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label RightArmLabel;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label LeftLegLabel;
        private System.Windows.Forms.Label LeftArmLabel;
        private System.Windows.Forms.Button ClearArmorButton;
        private System.Windows.Forms.Button AllocateArmorButton;
        private System.Windows.Forms.TextBox mechArmorRemaining;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox mechArmorPoints;
        private System.Windows.Forms.TextBox rlAF;
        private System.Windows.Forms.TextBox rlIS;
        private System.Windows.Forms.Label ISRightLegLabel;
        private System.Windows.Forms.TextBox llAF;
        private System.Windows.Forms.TextBox llIS;
        private System.Windows.Forms.Label ISLeftLegLabel;
        private System.Windows.Forms.TextBox raAF;
        private System.Windows.Forms.TextBox raIS;
        private System.Windows.Forms.Label ISRightArmLabel;
        private System.Windows.Forms.TextBox laAF;
        private System.Windows.Forms.TextBox laIS;
        private System.Windows.Forms.Label ISLeftArmLabel;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox rtrAF;
        private System.Windows.Forms.TextBox rtAF;
        private System.Windows.Forms.TextBox rtIS;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox ltrAF;
        private System.Windows.Forms.TextBox ltAF;
        private System.Windows.Forms.TextBox ltIS;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox ctrAF;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown mechArmorTons;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox ctAF;
        private System.Windows.Forms.TextBox ctIS;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox headAF;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox headIS;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox mechArmorType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox endoSteelCheck;
        private System.Windows.Forms.BindingSource mechBindingSource;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox engineTypeCB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown engineRatingUD;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown walkSpeedUD;
        private System.Windows.Forms.TextBox engineSpeedText;
        private System.Windows.Forms.ComboBox gyroTypePD;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown jumpUpDown;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox smallCockpitCheck;
        private System.Windows.Forms.CheckBox tsmCheck;
        private System.Windows.Forms.CheckBox mascCheck;
        private System.Windows.Forms.ComboBox heatSinkTypeCB;
        private System.Windows.Forms.NumericUpDown heatSinkUD;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.BindingSource armorBindingSource;
        private System.Windows.Forms.Button maxArmorButton;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label remainingWeightLabel;
        private System.Windows.Forms.Label heatDissipationLabel;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label weaponHeatLabel;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label errorsLabel;
        private System.Windows.Forms.ListBox errorsList;
        private System.Windows.Forms.Panel gearListPanel;
        private System.Windows.Forms.BindingSource heatSinkBindingSource;
        private System.Windows.Forms.BindingSource engineBindingSource;
        private System.Windows.Forms.BindingSource jumpJetBindingSource;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label costLabel;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox sourceText;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox graphicPD;
        private System.Windows.Forms.Button graphicBrowseButton;
    }
}
