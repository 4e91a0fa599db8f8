using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace libmech.net
{
    partial class GraphicLibraryBrowse
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.okButton = new System.Windows.Forms.Button();
            this.importButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 75F ) );
            this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 75F ) );
            this.tableLayoutPanel1.Controls.Add( this.cancelButton, 2, 1 );
            this.tableLayoutPanel1.Controls.Add( this.listView1, 0, 0 );
            this.tableLayoutPanel1.Controls.Add( this.okButton, 1, 1 );
            this.tableLayoutPanel1.Controls.Add( this.importButton, 0, 1 );
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point( 0, 0 );
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
            this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 29F ) );
            this.tableLayoutPanel1.Size = new System.Drawing.Size( 495, 319 );
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point( 423, 293 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size( 69, 23 );
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler( this.cancelButton_Click );
            // 
            // listView1
            // 
            this.tableLayoutPanel1.SetColumnSpan( this.listView1, 3 );
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.LabelEdit = true;
            this.listView1.Location = new System.Drawing.Point( 3, 3 );
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.Size = new System.Drawing.Size( 489, 284 );
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = 1;
            this.listView1.TileSize = new System.Drawing.Size( 150, 150 );
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler( this.listView1_DrawItem );
            this.listView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler( this.listView1_AfterLabelEdit );
            this.listView1.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler( this.listView1_BeforeLabelEdit );
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler( this.listView1_KeyDown );
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point( 348, 293 );
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size( 69, 23 );
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler( this.okButton_Click );
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point( 3, 293 );
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size( 75, 23 );
            this.importButton.TabIndex = 3;
            this.importButton.Text = "Import...";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler( this.importButton_Click );
            // 
            // GraphicLibraryBrowse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 495, 319 );
            this.Controls.Add( this.tableLayoutPanel1 );
            this.Name = "GraphicLibraryBrowse";
            this.Text = "Browse Graphics";
            this.Load += new System.EventHandler( this.GraphicLibraryBrowse_Load );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.GraphicLibraryBrowse_FormClosing );
            this.tableLayoutPanel1.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        #endregion

        TableLayoutPanel tableLayoutPanel1;
        Button cancelButton;
        ListView listView1;
        Button okButton;
        Button importButton;
        bool skipVerify;
        private Dictionary<string, Image> graphicLookup;
    }
}
