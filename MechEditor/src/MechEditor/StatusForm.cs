/*
 * Shows a small fixed window with a progress bar and a status line that background work can drive
 * through the IStatusDisplay members. Each property setter calls a private Set method. When that
 * method is called off the UI thread, it calls itself again through Invoke, so the control update
 * always runs on the form's own thread. Getters read the controls directly, and Finished closes
 * the window the same way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using libmech.net;

namespace MechEditor
{
    public class StatusForm : Form, IStatusDisplay
    {
        private IContainer components;
        private ProgressBar progressBar1;
        private Label statusMessageText;

        public StatusForm()
        {
            InitializeComponent();
            // With the floor at zero, Range is the number of steps, and a CurrentValue equal to
            // Range fills the bar.
            progressBar1.Minimum = 0;
        }

        private delegate void SetTitleCallback(string s);

        private void SetTitle(string s)
        {
            // Invoke is synchronous, so the caller waits until the UI thread has applied the
            // title. The delegate points back at this method, which then sees InvokeRequired as
            // false.
            if (InvokeRequired)
            {
                SetTitleCallback d = SetTitle;
                Invoke(d, new object[] { s });
                return;
            }

            Text = s;
        }

        public string Header
        {
            get { return Text; }
            set { SetTitle(value); }
        }

        private delegate void SetRangeCallback(int i);

        private void SetRange(int i)
        {
            if (InvokeRequired)
            {
                SetRangeCallback d = SetRange;
                Invoke(d, new object[] { i });
                return;
            }

            // Set this before CurrentValue, because ProgressBar rejects a Value outside
            // Minimum..Maximum: with Range 10, a CurrentValue of 11 throws
            // ArgumentOutOfRangeException.
            progressBar1.Maximum = i;
        }

        public int Range
        {
            get { return progressBar1.Maximum; }
            set { SetRange(value); }
        }

        private delegate void SetValueCallback(int i);

        private void SetValue(int i)
        {
            if (InvokeRequired)
            {
                SetValueCallback d = SetValue;
                Invoke(d, new object[] { i });
                return;
            }

            progressBar1.Value = i;
        }

        public int CurrentValue
        {
            get
            {
                return progressBar1.Value;
            }
            set
            {
                SetValue(value);
            }
        }

        private delegate void SetStatusCallback(string s);

        private void SetStatus(string s)
        {
            if (InvokeRequired)
            {
                SetStatusCallback d = SetStatus;
                Invoke(d, new object[] { s });
                return;
            }

            statusMessageText.Text = s;
        }

        public string CurrentStatus
        {
            get { return statusMessageText.Text; }
            set { SetStatus(value); }
        }

        private delegate void CloseCallback();

        public void Finished()
        {
            if (InvokeRequired)
            {
                CloseCallback d = Finished;
                Invoke(d);
                return;
            }

            Close();
        }

        /// <summary>
        /// Releases the designer container, if one exists, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            progressBar1 = new System.Windows.Forms.ProgressBar();
            statusMessageText = new System.Windows.Forms.Label();
            SuspendLayout();

            progressBar1.Location = new System.Drawing.Point(12, 26);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(286, 23);
            progressBar1.TabIndex = 0;

            statusMessageText.AutoSize = true;
            statusMessageText.Location = new System.Drawing.Point(12, 63);
            statusMessageText.Name = "statusMessageText";
            statusMessageText.Size = new System.Drawing.Size(83, 13);
            statusMessageText.TabIndex = 1;
            statusMessageText.Text = "Status Message";

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(310, 126);
            Controls.Add(statusMessageText);
            Controls.Add(progressBar1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "StatusForm";
            Text = "Status Display";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
