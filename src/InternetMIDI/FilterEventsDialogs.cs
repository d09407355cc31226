/*
 * Defines two dialogs on top of FilterEventsBaseDialog that differ only in the heading label they
 * add and where it sits: one for incoming events from the remote keyboard, one for local events
 * not to be sent to it. Each constructor builds its label through InitializeComponent, and each
 * Dispose releases the component container before handing off to the base class.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;

using System.Windows.Forms;

namespace InternetMIDI
{
    public class FilterRemoteEventsDialog : FilterEventsBaseDialog
    {
        private Label label9;
        private System.ComponentModel.Container components = null;

        public FilterRemoteEventsDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the component container only when one exists; with a null container it does
        /// nothing.
        /// </summary>
        private void ReleaseComponents()
        {
            System.ComponentModel.Container container1 = this.components;
            if (container1 != null) {
                ((IDisposable) container1).Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.label9 = new Label();
            base.SuspendLayout();
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Point loc = new Point(0xfd, 13);
            this.label9.Location = loc;
            this.label9.Name = "label9";
            Size size = new Size(0x1b5, 20);
            this.label9.Size = size;
            this.label9.TabIndex = 7;
            this.label9.Text = "Ignore These Incoming MIDI Events From Remote Keyboard";
            SizeF ef = new SizeF(6f, 13f);
            this.AutoScaleDimensions = ef;
            this.AutoScaleMode = AutoScaleMode.Font;
            size = new Size(0x3ad, 0x23b);
            this.ClientSize = size;
            this.Controls.Add(this.label9);
            this.Name = "FilterRemoteEventsDialog";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes the base class dispose even if releasing the container
            // throws.
            if (disposing) {
                try {
                    this.ReleaseComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }

 public class FilterLocalEventsDialog : FilterEventsBaseDialog
    {
        private Label label9;
        private System.ComponentModel.Container components = null;

        public FilterLocalEventsDialog()
        {
            this.InitializeComponent();
        }

        private void ReleaseComponents()
        {
            System.ComponentModel.Container container1 = this.components;
            if (container1 != null) {
                ((IDisposable) container1).Dispose();
            }
        }

        /// <summary>
        /// Matches the remote dialog's layout except for the label's position, size and text.
        /// </summary>
        private void InitializeComponent()
        {
            this.label9 = new Label();
            base.SuspendLayout();
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Point loc = new Point(190, 13);
            this.label9.Location = loc;
            this.label9.Name = "label9";
            Size size = new Size(560, 20);
            this.label9.Size = size;
            this.label9.TabIndex = 7;
            this.label9.Text = "Don't Send These MIDI Events From Local Keyboard to the Remote Keyboard";
            SizeF ef = new SizeF(6f, 13f);
            this.AutoScaleDimensions = ef;
            this.AutoScaleMode = AutoScaleMode.Font;
            size = new Size(0x3ad, 0x23b);
            this.ClientSize = size;
            this.Controls.Add(this.label9);
            this.Name = "FilterLocalEventsDialog";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                try {
                    this.ReleaseComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
