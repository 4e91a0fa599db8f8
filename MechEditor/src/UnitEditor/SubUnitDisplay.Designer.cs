namespace UnitEditor {
	partial class SubUnitDisplay {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.nameLabel = new System.Windows.Forms.Label();
			this.minimizeButton = new System.Windows.Forms.Button();
			this.mechPilotCollectionDisplay1 = new MechPilotCollectionDisplay();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Controls.Add(this.mechPilotCollectionDisplay1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.nameLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.minimizeButton, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(538, 279);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// nameLabel
			// 
			this.nameLabel.BackColor = System.Drawing.Color.Blue;
			this.nameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nameLabel.ForeColor = System.Drawing.Color.White;
			this.nameLabel.Location = new System.Drawing.Point(0, 0);
			this.nameLabel.Margin = new System.Windows.Forms.Padding(0);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(518, 20);
			this.nameLabel.TabIndex = 1;
			this.nameLabel.Text = "Unit Name";
			this.nameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// minimizeButton
			// 
			this.minimizeButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.minimizeButton.Image = global::MechEditor.Properties.Resources.ClosePanel;
			this.minimizeButton.Location = new System.Drawing.Point(520, 2);
			this.minimizeButton.Margin = new System.Windows.Forms.Padding(2);
			this.minimizeButton.Name = "minimizeButton";
			this.minimizeButton.Size = new System.Drawing.Size(16, 16);
			this.minimizeButton.TabIndex = 2;
			this.minimizeButton.UseVisualStyleBackColor = true;
			this.minimizeButton.Click += new System.EventHandler(this.minimizeButton_Click);
			// 
			// mechPilotCollectionDisplay1
			// 
			this.mechPilotCollectionDisplay1.AllowDrop = true;
			this.mechPilotCollectionDisplay1.AutoScroll = true;
			this.mechPilotCollectionDisplay1.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel1.SetColumnSpan(this.mechPilotCollectionDisplay1, 2);
			this.mechPilotCollectionDisplay1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mechPilotCollectionDisplay1.Location = new System.Drawing.Point(3, 23);
			this.mechPilotCollectionDisplay1.Name = "mechPilotCollectionDisplay1";
			this.mechPilotCollectionDisplay1.Size = new System.Drawing.Size(532, 253);
			this.mechPilotCollectionDisplay1.TabIndex = 0;
			this.mechPilotCollectionDisplay1.TheUnit = null;
			this.mechPilotCollectionDisplay1.DragDrop += new System.Windows.Forms.DragEventHandler(this.mechPilotCollectionDisplay1_DragDrop);
			this.mechPilotCollectionDisplay1.DragEnter += new System.Windows.Forms.DragEventHandler(this.mechPilotCollectionDisplay1_DragEnter);
			// 
			// SubUnitDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Blue;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "SubUnitDisplay";
			this.Size = new System.Drawing.Size(538, 279);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private MechPilotCollectionDisplay mechPilotCollectionDisplay1;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.Button minimizeButton;
	}
}
