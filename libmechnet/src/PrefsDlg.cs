/*
 * Offers a modal dialog for the data directory and the administrator flag held in Prefs, plus a
 * static helper that asks for a directory when none is set. Load copies the current Prefs into the
 * controls and OK copies them back, while Cancel writes nothing.
 */
using System;
using System.Windows.Forms;

namespace libmech.net
{
    public class PrefsDlg : Form
    {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox dataDirectoryText;
        private System.Windows.Forms.Button dataDirectoryBrowseButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox administratorCheck;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dataDirectoryText = new System.Windows.Forms.TextBox();
            this.dataDirectoryBrowseButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.administratorCheck = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data Directory:";
            // 
            // dataDirectoryText
            // 
            this.dataDirectoryText.Location = new System.Drawing.Point(97, 10);
            this.dataDirectoryText.Name = "dataDirectoryText";
            this.dataDirectoryText.Size = new System.Drawing.Size(219, 20);
            this.dataDirectoryText.TabIndex = 1;
            // 
            // dataDirectoryBrowseButton
            // 
            this.dataDirectoryBrowseButton.Location = new System.Drawing.Point(322, 8);
            this.dataDirectoryBrowseButton.Name = "dataDirectoryBrowseButton";
            this.dataDirectoryBrowseButton.Size = new System.Drawing.Size(75, 23);
            this.dataDirectoryBrowseButton.TabIndex = 2;
            this.dataDirectoryBrowseButton.Text = "Browse...";
            this.dataDirectoryBrowseButton.UseVisualStyleBackColor = true;
            this.dataDirectoryBrowseButton.Click += new System.EventHandler(this.dataDirectoryBrowseButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(322, 77);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(241, 77);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // administratorCheck
            // 
            this.administratorCheck.AutoSize = true;
            this.administratorCheck.Location = new System.Drawing.Point(16, 45);
            this.administratorCheck.Name = "administratorCheck";
            this.administratorCheck.Size = new System.Drawing.Size(115, 17);
            this.administratorCheck.TabIndex = 5;
            this.administratorCheck.Text = "Administrator mode";
            this.administratorCheck.UseVisualStyleBackColor = true;
            // 
            // PrefsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 118);
            this.Controls.Add(this.administratorCheck);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.dataDirectoryBrowseButton);
            this.Controls.Add(this.dataDirectoryText);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PrefsDlg";
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.PrefsDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public PrefsDlg()
        {
            InitializeComponent();
        }

        private void PrefsDlg_Load(object sender, EventArgs e)
        {
            dataDirectoryText.Text = Prefs.DataDirectory;
            administratorCheck.Checked = Prefs.Administrator;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Runs before the form closes, because okButton's DialogResult of OK closes the modal
            // dialog after its Click handlers.
            Prefs.DataDirectory = dataDirectoryText.Text;
            Prefs.Administrator = administratorCheck.Checked;
        }

        /// <summary>
        /// Starts the folder picker at the current text; a cancelled pick leaves the text box
        /// unchanged.
        /// </summary>
        private void dataDirectoryBrowseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = dataDirectoryText.Text;
            DialogResult r = dlg.ShowDialog();
            if (r == DialogResult.Cancel)
            {
                return;
            }
            dataDirectoryText.Text = dlg.SelectedPath;
        }

        /// <summary>
        /// Any non-null DataDirectory, even an empty string, counts as set and returns OK at once.
        /// Otherwise a folder picker opens at a fixed default path. Choosing a folder stores it and
        /// also turns administrator mode on, while cancelling returns Cancel and leaves Prefs as
        /// they were.
        /// </summary>
        public static DialogResult InitPrefsDirectory()
        {
            if (Prefs.DataDirectory != null)
            {
                return DialogResult.OK;
            }

            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = "c:\\Mechdata";
            dlg.Description = "Select Data Directory for MechEditor";
            DialogResult r = dlg.ShowDialog();
            if (r == DialogResult.Cancel)
            {
                return r;
            }
            Prefs.DataDirectory = dlg.SelectedPath;
            Prefs.Administrator = true;
            return DialogResult.OK;
        }
    }
}
