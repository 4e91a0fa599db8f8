namespace GearEditor
{
    partial class VariableControl<T>
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RadioButton fixedRadio;
        private System.Windows.Forms.TextBox fixedText;
        private System.Windows.Forms.RadioButton variableRadio;
        private System.Windows.Forms.Button editButton;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.fixedRadio = new System.Windows.Forms.RadioButton();
            this.fixedText = new System.Windows.Forms.TextBox();
            this.variableRadio = new System.Windows.Forms.RadioButton();
            this.editButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fixedRadio
            // 
            this.fixedRadio.AutoSize = true;
            this.fixedRadio.Location = new System.Drawing.Point(4, 4);
            this.fixedRadio.Name = "fixedRadio";
            this.fixedRadio.Size = new System.Drawing.Size(53, 17);
            this.fixedRadio.TabIndex = 0;
            this.fixedRadio.TabStop = true;
            this.fixedRadio.Text = "Fixed:";
            this.fixedRadio.UseVisualStyleBackColor = true;
            this.fixedRadio.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // fixedText
            // 
            this.fixedText.Location = new System.Drawing.Point(53, 3);
            this.fixedText.Name = "fixedText";
            this.fixedText.Size = new System.Drawing.Size(43, 20);
            this.fixedText.TabIndex = 1;
            this.fixedText.TextChanged += new System.EventHandler(this.fixedText_TextChanged);
            // 
            // variableRadio
            // 
            this.variableRadio.AutoSize = true;
            this.variableRadio.Location = new System.Drawing.Point(4, 28);
            this.variableRadio.Name = "variableRadio";
            this.variableRadio.Size = new System.Drawing.Size(66, 17);
            this.variableRadio.TabIndex = 2;
            this.variableRadio.TabStop = true;
            this.variableRadio.Text = "Variable:";
            this.variableRadio.UseVisualStyleBackColor = true;
            this.variableRadio.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(65, 25);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(49, 23);
            this.editButton.TabIndex = 3;
            this.editButton.Text = "Edit...";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // VariableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.variableRadio);
            this.Controls.Add(this.fixedText);
            this.Controls.Add(this.fixedRadio);
            this.Name = "VariableControl";
            this.Size = new System.Drawing.Size(123, 57);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
