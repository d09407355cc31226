/*
 * A dialog that collects an IP address and a port as text, either prefilled by the caller or
 * starting with an empty address and port 1445. The constructors seed two private fields, and
 * OKButton_Click overwrites them from the text boxes. As a result, the IPAddress and Port
 * properties show what was typed only after a confirmed OK, and after Cancel they still hold the
 * starting values.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;

using System.Windows.Forms;

namespace InternetMIDI
{
    public class IPAddressDialog : Form
    {
        private Button CancelButton;
        private Button OKButton;
        private TextBox IPTextBox;
        private Label label2;
        private Label label1;
        private TextBox PortTextBox;
        private Label label3;
        private System.ComponentModel.Container components = null;
        private string _ipAddress;
        private string _port;

        public IPAddressDialog(string ipAddress, string port)
        {
            // If anything in the try block throws, the flag stays false and the finally disposes
            // the half-built form before the exception leaves the constructor.
            bool flag = false;
            try {
                this.InitializeComponent();
                this._ipAddress = ipAddress;
                this.IPTextBox.Text = ipAddress;
                this._port = port;
                this.PortTextBox.Text = port;
                flag = true;
            }
            finally {
                if (!flag) {
                    base.Dispose(true);
                }
            }
        }

        public IPAddressDialog()
        {
            bool flag = false;
            try {
                this.InitializeComponent();
                // The address box is left blank, so pressing OK without typing an address hits the
                // empty-input error.
                this._ipAddress = "";
                this._port = "1445";
                this.PortTextBox.Text = "1445";
                flag = true;
            }
            finally {
                if (!flag) {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseComponents()
        {
            System.ComponentModel.Container container1 = this.components;
            if (container1 != null) {
                ((IDisposable) container1).Dispose();
            }
        }

        private void InitializeComponent()
        {
            this.CancelButton = new Button();
            this.OKButton = new Button();
            this.IPTextBox = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.PortTextBox = new TextBox();
            this.label3 = new Label();
            base.SuspendLayout();
            this.CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CancelButton.DialogResult = DialogResult.Cancel;
            Point location = new Point(0x93, 170);
            this.CancelButton.Location = location;
            this.CancelButton.Name = "CancelButton";
            Size size = new Size(0x4b, 0x17);
            this.CancelButton.Size = size;
            this.CancelButton.TabIndex = 6;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OKButton.DialogResult = DialogResult.OK;
            location = new Point(0xf7, 170);
            this.OKButton.Location = location;
            this.OKButton.Name = "OKButton";
            size = new Size(0x4b, 0x17);
            this.OKButton.Size = size;
            this.OKButton.TabIndex = 5;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            location = new Point(12, 70);
            this.IPTextBox.Location = location;
            this.IPTextBox.Name = "IPTextBox";
            size = new Size(0xca, 20);
            this.IPTextBox.Size = size;
            this.IPTextBox.TabIndex = 9;
            this.label2.AutoSize = true;
            location = new Point(12, 0x2d);
            this.label2.Location = location;
            this.label2.Name = "label2";
            size = new Size(0xb5, 13);
            this.label2.Size = size;
            this.label2.TabIndex = 8;
            this.label2.Text = "IPAddress (for example: 77.77.777.7)";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            location = new Point(12, 9);
            this.label1.Location = location;
            this.label1.Name = "label1";
            size = new Size(0x12e, 0x10);
            this.label1.Size = size;
            this.label1.TabIndex = 7;
            this.label1.Text = "IP Address and Communications Port Entry";
            location = new Point(12, 0x85);
            this.PortTextBox.Location = location;
            this.PortTextBox.Name = "PortTextBox";
            size = new Size(0xca, 20);
            this.PortTextBox.Size = size;
            this.PortTextBox.TabIndex = 11;
            this.label3.AutoSize = true;
            location = new Point(12, 0x6c);
            this.label3.Location = location;
            this.label3.Name = "label3";
            size = new Size(0xd9, 13);
            this.label3.Size = size;
            this.label3.TabIndex = 10;
            this.label3.Text = "Communiations Port (port 1445 is the default)";
            this.AcceptButton = this.OKButton;
            SizeF ef = new SizeF(6f, 13f);
            this.AutoScaleDimensions = ef;
            this.AutoScaleMode = AutoScaleMode.Font;
            size = new Size(0x14e, 0xcd);
            this.ClientSize = size;
            this.Controls.Add(this.PortTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.IPTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPAddressDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public string IPAddress
        {
            get
            {
                return this._ipAddress;
            }
            // Setting the property changes only the stored value, not the text box the user sees.
            set
            {
                this._ipAddress = value;
            }
        }

        public string Port
        {
            get
            {
                return this._port;
            }
            set
            {
                this._port = value;
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            if ((this.IPTextBox.Text != "") && (this.PortTextBox.Text != "")) {
                this._ipAddress = this.IPTextBox.Text;
                this._port = this.PortTextBox.Text;
            }
            else {
                MainWindow.ShowErrorMessage("An IP address and port must be specified");
                // OKButton carries DialogResult.OK, so clicking it would close the dialog;
                // resetting the result to None keeps it open so the user can fill in the missing
                // field. Only empty strings are rejected, and any other text is accepted
                // unchanged.
                this.DialogResult = DialogResult.None;
            }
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
