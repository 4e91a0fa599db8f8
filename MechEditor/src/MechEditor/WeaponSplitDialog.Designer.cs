namespace MechEditor
{
    partial class WeaponSplitDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.weaponNameLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.primaryLocationLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.secondaryLocationCB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.secondaryCritsLabel = new System.Windows.Forms.Label();
            this.primaryCritsLabel = new System.Windows.Forms.Label();
            this.secondaryCritsUD = new System.Windows.Forms.NumericUpDown();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryCritsUD)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Weapon:";
            // 
            // weaponNameLabel
            // 
            this.weaponNameLabel.AutoSize = true;
            this.weaponNameLabel.Location = new System.Drawing.Point(75, 25);
            this.weaponNameLabel.Name = "weaponNameLabel";
            this.weaponNameLabel.Size = new System.Drawing.Size(60, 13);
            this.weaponNameLabel.TabIndex = 1;
            this.weaponNameLabel.Text = "<Weapon>";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Primary";
            // 
            // primaryLocationLabel
            // 
            this.primaryLocationLabel.AutoSize = true;
            this.primaryLocationLabel.Location = new System.Drawing.Point(79, 65);
            this.primaryLocationLabel.Name = "primaryLocationLabel";
            this.primaryLocationLabel.Size = new System.Drawing.Size(60, 13);
            this.primaryLocationLabel.TabIndex = 3;
            this.primaryLocationLabel.Text = "<Location>";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Secondary";
            // 
            // secondaryLocationCB
            // 
            this.secondaryLocationCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondaryLocationCB.FormattingEnabled = true;
            this.secondaryLocationCB.Location = new System.Drawing.Point(82, 90);
            this.secondaryLocationCB.Name = "secondaryLocationCB";
            this.secondaryLocationCB.Size = new System.Drawing.Size(92, 21);
            this.secondaryLocationCB.TabIndex = 5;
            this.secondaryLocationCB.SelectedIndexChanged += new System.EventHandler(this.secondaryLocationCB_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(181, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Crits:";
            // 
            // secondaryCritsLabel
            // 
            this.secondaryCritsLabel.AutoSize = true;
            this.secondaryCritsLabel.Location = new System.Drawing.Point(181, 93);
            this.secondaryCritsLabel.Name = "secondaryCritsLabel";
            this.secondaryCritsLabel.Size = new System.Drawing.Size(30, 13);
            this.secondaryCritsLabel.TabIndex = 7;
            this.secondaryCritsLabel.Text = "Crits:";
            // 
            // primaryCritsLabel
            // 
            this.primaryCritsLabel.AutoSize = true;
            this.primaryCritsLabel.Location = new System.Drawing.Point(217, 65);
            this.primaryCritsLabel.Name = "primaryCritsLabel";
            this.primaryCritsLabel.Size = new System.Drawing.Size(39, 13);
            this.primaryCritsLabel.TabIndex = 8;
            this.primaryCritsLabel.Text = "<Crits>";
            // 
            // secondaryCritsUD
            // 
            this.secondaryCritsUD.Location = new System.Drawing.Point(217, 91);
            this.secondaryCritsUD.Name = "secondaryCritsUD";
            this.secondaryCritsUD.Size = new System.Drawing.Size(39, 20);
            this.secondaryCritsUD.TabIndex = 9;
            this.secondaryCritsUD.ValueChanged += new System.EventHandler(this.secondaryCritsUD_ValueChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(188, 127);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(99, 127);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 11;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // WeaponSplitDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(279, 170);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.secondaryCritsUD);
            this.Controls.Add(this.primaryCritsLabel);
            this.Controls.Add(this.secondaryCritsLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.secondaryLocationCB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.primaryLocationLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.weaponNameLabel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WeaponSplitDialog";
            this.Text = "Split Large Weapon Criticals";
            this.Load += new System.EventHandler(this.WeaponSplitDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.secondaryCritsUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label weaponNameLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label primaryLocationLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox secondaryLocationCB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label secondaryCritsLabel;
        private System.Windows.Forms.Label primaryCritsLabel;
        private System.Windows.Forms.NumericUpDown secondaryCritsUD;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
    }
}
