namespace UnitEditor {
	partial class SubUnitCollectionDisplay {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// SubUnitCollectionDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "SubUnitCollectionDisplay";
			this.Size = new System.Drawing.Size(519, 326);
			this.Resize += new System.EventHandler(this.SubUnitCollectionDisplay_Resize);
			this.ResumeLayout(false);
		}
	}
}
