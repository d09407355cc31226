/*
 * Builds settings forms that grow one labelled row at a time above fixed OK and Cancel buttons,
 * and two such forms for the keyboard view: one for the key range and pedal threshold, one for the
 * velocity meters. Each subclass adds its rows in its constructor and exposes their values as
 * properties the caller sets and reads around ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InternetMIDI
{
	/// <summary>
	/// OK and Cancel, and a row of a label and a control for each setting.
	/// </summary>
	public class KeyboardSettingsDialog : Form
	{
		int rows;

		public KeyboardSettingsDialog(string title)
		{
			// AddRow finds these buttons by the names OKButton and CancelDialogButton, so the
			// names must stay as they are.
			Button ok = new Button { Name = "OKButton", Text = "OK", DialogResult = DialogResult.OK, Size = new Size(80, 28) };
			Button cancel = new Button { Name = "CancelDialogButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Size = new Size(80, 28) };
			this.Controls.Add(ok);
			this.Controls.Add(cancel);
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = title;
			this.ClientSize = new Size(360, 60);
		}

		protected T AddRow<T>(string label, T control) where T : Control
		{
			// Each row sits 35 px below the last, and every call moves the buttons and the bottom
			// edge below the newest row: the third row (rows 2) has top 85, buttons at 127 and a
			// client height of 165.
			int top = 15 + 35 * rows++;
			this.Controls.Add(new Label { Text = label, Location = new Point(12, top + 3), Size = new Size(200, 20) });
			control.Location = new Point(220, top);
			this.Controls.Add(control);
			this.ClientSize = new Size(360, top + 80);
			this.Controls["OKButton"].Location = new Point(170, top + 42);
			this.Controls["CancelDialogButton"].Location = new Point(260, top + 42);
			return control;
		}

		protected NumericUpDown AddNumber(string label, string name, int minimum)
		{
			// The upper bound 127 is the top of a MIDI data byte; the Value setters throw for
			// numbers outside minimum to 127, so callers must pass values in range.
			return AddRow(label, new NumericUpDown { Name = name, Minimum = minimum, Maximum = 127, Width = 70 });
		}
	}

	/// <summary>
	/// The range of keys the keyboard shows, as MIDI note numbers, and the controller value
	/// from which the pedals on screen react.
	/// </summary>
	public class CalibrateDialog : KeyboardSettingsDialog
	{
		readonly NumericUpDown lowestKeyUpDown;
		readonly NumericUpDown highestKeyUpDown;
		readonly NumericUpDown pedalReactUpDown;

		public CalibrateDialog() : base("Calibrate Keyboard/Pedal Display")
		{
			lowestKeyUpDown = AddNumber("Lowest key shown:", "lowestKeyUpDown", 0);
			highestKeyUpDown = AddNumber("Highest key shown:", "highestKeyUpDown", 0);
			pedalReactUpDown = AddNumber("Pedals react from value:", "pedalReactUpDown", 1);
		}

		public int LowestKey
		{
			get { return (int)lowestKeyUpDown.Value; }
			set { lowestKeyUpDown.Value = value; }
		}

		public int HighestKey
		{
			get { return (int)highestKeyUpDown.Value; }
			set { highestKeyUpDown.Value = value; }
		}

		public int PedalReactValue
		{
			get { return (int)pedalReactUpDown.Value; }
			set { pedalReactUpDown.Value = value; }
		}
	}

	/// <summary>
	/// Whether the velocity meters are shown beside the keys.
	/// </summary>
	public class KeyboardDisplayOptionsDialog : KeyboardSettingsDialog
	{
		readonly CheckBox metersCheck;

		public KeyboardDisplayOptionsDialog() : base("Keyboard Display Options")
		{
			metersCheck = AddRow("Velocity meters:", new CheckBox { Name = "metersCheck", Text = "Show", Width = 100 });
		}

		public bool ShowMeters
		{
			get { return metersCheck.Checked; }
			set { metersCheck.Checked = value; }
		}
	}
}
