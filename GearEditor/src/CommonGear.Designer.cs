namespace GearEditor
{
    partial class CommonGear
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox critsGroup;
        private System.Windows.Forms.TextBox nameText;
        private System.Windows.Forms.GroupBox weightGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox techLevelCB;
        private System.Windows.Forms.CheckBox bvDefCheck;
        private System.Windows.Forms.TextBox bvText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox shortNameText;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox costText;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.critsGroup = new System.Windows.Forms.GroupBox();
            this.nameText = new System.Windows.Forms.TextBox();
            this.weightGroup = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.techLevelCB = new System.Windows.Forms.ComboBox();
            this.bvDefCheck = new System.Windows.Forms.CheckBox();
            this.bvText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.shortNameText = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.costText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Name:";
            // 
            // critsGroup
            // 
            this.critsGroup.Location = new System.Drawing.Point(152, 100);
            this.critsGroup.Name = "critsGroup";
            this.critsGroup.Size = new System.Drawing.Size(124, 86);
            this.critsGroup.TabIndex = 5;
            this.critsGroup.TabStop = false;
            this.critsGroup.Text = "Crits";
            // 
            // nameText
            // 
            this.nameText.Location = new System.Drawing.Point(57, 13);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(219, 20);
            this.nameText.TabIndex = 1;
            // 
            // weightGroup
            // 
            this.weightGroup.Location = new System.Drawing.Point(16, 100);
            this.weightGroup.Name = "weightGroup";
            this.weightGroup.Size = new System.Drawing.Size(124, 86);
            this.weightGroup.TabIndex = 4;
            this.weightGroup.TabStop = false;
            this.weightGroup.Text = "Weight";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Tech Level:";
            // 
            // techLevelCB
            // 
            this.techLevelCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.techLevelCB.FormattingEnabled = true;
            this.techLevelCB.Location = new System.Drawing.Point(83, 71);
            this.techLevelCB.Name = "techLevelCB";
            this.techLevelCB.Size = new System.Drawing.Size(142, 21);
            this.techLevelCB.TabIndex = 3;
            // 
            // bvDefCheck
            // 
            this.bvDefCheck.AutoSize = true;
            this.bvDefCheck.Location = new System.Drawing.Point(145, 200);
            this.bvDefCheck.Name = "bvDefCheck";
            this.bvDefCheck.Size = new System.Drawing.Size(80, 17);
            this.bvDefCheck.TabIndex = 7;
            this.bvDefCheck.Text = "Defensive?";
            this.bvDefCheck.UseVisualStyleBackColor = true;
            // 
            // bvText
            // 
            this.bvText.Location = new System.Drawing.Point(86, 198);
            this.bvText.Name = "bvText";
            this.bvText.Size = new System.Drawing.Size(53, 20);
            this.bvText.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Battle Value:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Short Name:";
            // 
            // shortNameText
            // 
            this.shortNameText.Location = new System.Drawing.Point(94, 39);
            this.shortNameText.Name = "shortNameText";
            this.shortNameText.Size = new System.Drawing.Size(100, 20);
            this.shortNameText.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 226);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Cost:";
            // 
            // costText
            // 
            this.costText.Location = new System.Drawing.Point(86, 223);
            this.costText.Name = "costText";
            this.costText.Size = new System.Drawing.Size(100, 20);
            this.costText.TabIndex = 8;
            // 
            // CommonGear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.costText);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.shortNameText);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bvDefCheck);
            this.Controls.Add(this.bvText);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.techLevelCB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.critsGroup);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.weightGroup);
            this.Name = "CommonGear";
            this.Size = new System.Drawing.Size(291, 257);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
