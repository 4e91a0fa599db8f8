namespace MechEditor
{
    partial class ShowErrorDialog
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

        private void InitializeComponent()
        {
            this.errorsList = new System.Windows.Forms.ListBox();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // errorsList
            // 
            this.errorsList.FormattingEnabled = true;
            this.errorsList.Location = new System.Drawing.Point(13, 13);
            this.errorsList.Name = "errorsList";
            this.errorsList.Size = new System.Drawing.Size(431, 199);
            this.errorsList.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(369, 218);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // ShowErrorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 244);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.errorsList);
            this.Name = "ShowErrorDialog";
            this.Text = "Mech Construction Errors";
            this.Load += new System.EventHandler(this.ShowErrorDialog_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox errorsList;
        private System.Windows.Forms.Button closeButton;
    }
}
