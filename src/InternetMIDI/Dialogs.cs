/*
 * Builds the program's small modal forms in code: an About box that also serves as a splash, a
 * grid of event-filter check boxes, the camera and microphone options, a cancellable auto-connect
 * notice and the buddy account form. Each form places its controls at fixed coordinates and sets
 * its OK and Cancel buttons as the form's Accept and Cancel buttons where it has them. Each hands
 * the chosen values back through properties that read the controls directly, so callers read them
 * once ShowDialog returns. The filter dialog turns its check boxes into a bit mask and back
 * through a table that pairs each label with one bit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace InternetMIDI
{
	/// <summary>
	/// The splash and About box.
	/// </summary>
	public class AboutBox : Form
	{
		/// <summary>
		/// Set once a splash has been shown and drawn.
		/// </summary>
		public static readonly System.Threading.ManualResetEvent SplashShown = new System.Threading.ManualResetEvent(false);
		private Label titleLabel;
		private Button OKButton;

		public AboutBox()
		{
			this.titleLabel = new Label();
			this.OKButton = new Button();
			this.SuspendLayout();
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
			this.titleLabel.Location = new System.Drawing.Point(12, 20);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(336, 30);
			this.titleLabel.Text = "Internet MIDI Demo";
			this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(142, 80);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.Text = "OK";
			this.AcceptButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(360, 120);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "AboutBox";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "About";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Refresh paints the box at once, before SplashShown is set, so a thread waiting on the
		/// event resumes only after the box is visible and drawn; nothing here resets the event, so
		/// it stays set for every later About box.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Refresh();
			SplashShown.Set();
		}
	}

	/// <summary>
	/// A check box for each MIDI event type (typeFromStatusByte) and for each pedal; the checked
	/// ones are ignored. The two dialogs built on it add their heading.
	/// </summary>
	public class FilterEventsBaseDialog : Form
	{
		/// <summary>
		/// The labels in dialog order; entry i pairs with bits[i], so the two arrays must keep the
		/// same length and order.
		/// </summary>
		static readonly string[] names =
		{
			"Note On", "Note Off", "Key Pressure (Aftertouch)", "Control Change", "Program Change",
			"Channel Pressure", "Pitch Bend", "System Exclusive", "MIDI Time Code", "Song Position",
			"Song Select", "Tune Request", "Timing Clock", "Start", "Continue", "Stop",
			"Active Sensing", "System Reset", "Sustain Pedal (Controller 64)",
			"Sostenuto Pedal (Controller 66)", "Una Corda Pedal (Controller 67)"
		};
		/// <summary>
		/// The filter bit of each label. The bits do not follow the label order: System Exclusive
		/// is bit 17 and MIDI Time Code bit 18, while Song Position is bit 8, and bit 0 has no
		/// check box.
		/// </summary>
		static readonly int[] bits =
		{
			1 << 1, 1 << 2, 1 << 3, 1 << 4, 1 << 5, 1 << 6, 1 << 7, 1 << 17, 1 << 18, 1 << 8,
			1 << 9, 1 << 14, 1 << 10, 1 << 11, 1 << 12, 1 << 13, 1 << 15, 1 << 16,
			Module1.SustainPedalFilterBit, Module1.SostenutoPedalFilterBit, Module1.UnaCordaPedalFilterBit
		};
		private CheckBox[] eventChecks;
		private Button OKButton;
		private Button CancelDialogButton;

		public FilterEventsBaseDialog()
		{
			this.SuspendLayout();
			this.eventChecks = new CheckBox[names.Length];
			// Seven boxes a column, 300 px apart: i / 7 picks the column and i % 7 the row, so the
			// 21 entries fill three columns; e.g. i = 10 lands at (360, 180).
			for (int i = 0; i < names.Length; i++)
			{
				CheckBox check = new CheckBox();
				check.Location = new System.Drawing.Point(60 + 300 * (i / 7), 60 + 40 * (i % 7));
				check.Name = "eventCheck" + i;
				check.Size = new System.Drawing.Size(280, 30);
				check.TabIndex = i;
				check.Text = names[i];
				this.eventChecks[i] = check;
				this.Controls.Add(check);
			}
			this.OKButton = new Button();
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(740, 520);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(80, 28);
			// The buttons take the tab stops after the last check box.
			this.OKButton.TabIndex = names.Length;
			this.OKButton.Text = "OK";
			this.CancelDialogButton = new Button();
			this.CancelDialogButton.DialogResult = DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(835, 520);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(80, 28);
			this.CancelDialogButton.TabIndex = names.Length + 1;
			this.CancelDialogButton.Text = "Cancel";
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelDialogButton);
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelDialogButton;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Filter MIDI Events";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The checked event types, as the bits Module1.FilterMatches reads.
		/// </summary>
		public int FilterMask
		{
			get
			{
				// ORs in the bit of each checked box; e.g. Note On and Pitch Bend checked give 1
				// << 1 | 1 << 7 = 130.
				int mask = 0;
				for (int i = 0; i < bits.Length; i++)
					if (eventChecks[i].Checked)
						mask |= bits[i];
				return mask;
			}
			set
			{
				// Every box is set from its own bit, so boxes whose bit is absent are cleared;
				// bits of value that no entry owns are dropped and do not come back from the
				// getter.
				for (int i = 0; i < bits.Length; i++)
					eventChecks[i].Checked = (value & bits[i]) != 0;
			}
		}
	}

	/// <summary>
	/// Chooses the camera and the microphone behaviour.
	/// </summary>
	public class AVControlsDialog : Form
	{
		private Label cameraLabel;
		private ComboBox cameraComboBox;
		private Label micLabel;
		private RadioButton manualMuteRadio;
		private RadioButton autoMuteRadio;
		private Label autoMuteDelayLabel;
		private NumericUpDown autoMuteDelayUpDown;
		private Button OKButton;
		private Button CancelDialogButton;

		public AVControlsDialog(string[] cameras, int cameraIndex, bool autoMute, int autoMuteDelay)
		{
			this.cameraLabel = new Label();
			this.cameraComboBox = new ComboBox();
			this.micLabel = new Label();
			this.manualMuteRadio = new RadioButton();
			this.autoMuteRadio = new RadioButton();
			this.autoMuteDelayLabel = new Label();
			this.autoMuteDelayUpDown = new NumericUpDown();
			this.OKButton = new Button();
			this.CancelDialogButton = new Button();
			this.SuspendLayout();
			this.cameraLabel.Location = new System.Drawing.Point(12, 15);
			this.cameraLabel.Size = new System.Drawing.Size(80, 20);
			this.cameraLabel.Text = "Camera:";
			this.cameraComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cameraComboBox.Location = new System.Drawing.Point(100, 12);
			this.cameraComboBox.Name = "cameraComboBox";
			this.cameraComboBox.Size = new System.Drawing.Size(230, 21);
			this.cameraComboBox.Items.AddRange(cameras);
			// cameraIndex must be -1 or an index into cameras, since SelectedIndex rejects any
			// other value.
			this.cameraComboBox.SelectedIndex = cameraIndex;
			this.micLabel.Location = new System.Drawing.Point(12, 50);
			this.micLabel.Size = new System.Drawing.Size(80, 20);
			this.micLabel.Text = "Microphone:";
			this.manualMuteRadio.Location = new System.Drawing.Point(100, 48);
			this.manualMuteRadio.Name = "manualMuteRadio";
			this.manualMuteRadio.Size = new System.Drawing.Size(260, 20);
			this.manualMuteRadio.Text = "Mute only when I click the microphone";
			// Both radio buttons sit directly on the form and so form one group; setting each from
			// autoMute leaves exactly one checked.
			this.manualMuteRadio.Checked = !autoMute;
			this.autoMuteRadio.Location = new System.Drawing.Point(100, 72);
			this.autoMuteRadio.Name = "autoMuteRadio";
			this.autoMuteRadio.Size = new System.Drawing.Size(260, 20);
			this.autoMuteRadio.Text = "Mute automatically while I play";
			this.autoMuteRadio.Checked = autoMute;
			this.autoMuteDelayLabel.Location = new System.Drawing.Point(118, 100);
			this.autoMuteDelayLabel.Size = new System.Drawing.Size(150, 20);
			this.autoMuteDelayLabel.Text = "after (seconds):";
			this.autoMuteDelayUpDown.Location = new System.Drawing.Point(270, 98);
			this.autoMuteDelayUpDown.Name = "autoMuteDelayUpDown";
			this.autoMuteDelayUpDown.Size = new System.Drawing.Size(60, 20);
			this.autoMuteDelayUpDown.Minimum = 1;
			this.autoMuteDelayUpDown.Maximum = 60;
			// Value must lie within Minimum and Maximum or the control throws, so the saved delay
			// is clamped first: 0 becomes 1 and 90 becomes 60.
			this.autoMuteDelayUpDown.Value = Math.Max(1, Math.Min(60, autoMuteDelay));
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(174, 135);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.Text = "OK";
			this.CancelDialogButton.DialogResult = DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(255, 135);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(75, 23);
			this.CancelDialogButton.Text = "Cancel";
			this.Controls.AddRange(new Control[] { cameraLabel, cameraComboBox, micLabel, manualMuteRadio, autoMuteRadio,
				autoMuteDelayLabel, autoMuteDelayUpDown, OKButton, CancelDialogButton });
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelDialogButton;
			this.ClientSize = new System.Drawing.Size(345, 170);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "A/V Controls";
			this.ResumeLayout(false);
		}

		public int CameraIndex
		{
			// -1 when the list is empty or nothing is chosen.
			get { return cameraComboBox.SelectedIndex; }
		}

		public bool AutoMute
		{
			get { return autoMuteRadio.Checked; }
		}

		public int AutoMuteDelay
		{
			get { return (int)autoMuteDelayUpDown.Value; }
		}
	}

	/// <summary>
	/// Shows that the program reconnects to the last peer at start; Cancel stops it.
	/// </summary>
	public class AutoConnectDialog : Form
	{
		public AutoConnectDialog(string peer, EventHandler cancel)
		{
			Label peerLabel = new Label { Location = new Point(12, 20), Size = new Size(336, 30), Text = "Connecting to " + peer + "..." };
			Button cancelConnectButton = new Button { Location = new Point(142, 60), Size = new Size(75, 23), Text = "Cancel" };
			// The button has no DialogResult of its own; what Cancel does is left to the caller's
			// handler.
			cancelConnectButton.Click += cancel;
			Controls.Add(peerLabel);
			Controls.Add(cancelConnectButton);
			// The one button is both Accept and Cancel button, so Enter and Esc each click it and
			// run cancel.
			AcceptButton = CancelButton = cancelConnectButton;
			ClientSize = new Size(360, 100);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Auto-Connect";
		}
	}

	/// <summary>
	/// A buddy account's fields, those the main window keeps; or, with one text only, a buddy's
	/// name or an e-mail address.
	/// </summary>
	public class AccountDialog : Form
	{
		/// <summary>
		/// These fields are created before either constructor body runs, so the one-text form still
		/// has the other controls; their properties return the initial values, though the controls
		/// are never added to the form.
		/// </summary>
		private TextBox nameBox = new TextBox();
		private TextBox passwordBox = new TextBox { UseSystemPasswordChar = true };
		private CheckBox showPasswordCheck = new CheckBox { Text = "Show password" };
		private TextBox firstNameBox = new TextBox();
		private TextBox lastNameBox = new TextBox();
		private TextBox emailBox = new TextBox();
		private ComboBox displayPopup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Items = { "John Smith", "John_Smith" }, SelectedIndex = 1 };
		private ComboBox privacyPopup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Items = { "Available", "Unavailable", "Invisible" }, SelectedIndex = 0 };
		private CheckBox ipAvailableCheck = new CheckBox { Text = "My IP address is available to all" };
		/// <summary>
		/// The number of rows added so far; AddRow places each row from it and AddButtons sizes the
		/// form from it.
		/// </summary>
		private int rows;

		public AccountDialog(string title)
		{
			AddRow("Buddy name:", nameBox);
			AddRow("Password:", passwordBox);
			AddRow("", showPasswordCheck);
			AddRow("First name:", firstNameBox);
			AddRow("Last name:", lastNameBox);
			AddRow("E-mail:", emailBox);
			AddRow("Display as:", displayPopup);
			AddRow("Status:", privacyPopup);
			AddRow("", ipAvailableCheck);
			// Unchecking the box masks the password again.
			showPasswordCheck.CheckedChanged += (s, e) => passwordBox.UseSystemPasswordChar = !showPasswordCheck.Checked;
			AddButtons(title);
		}

		/// <summary>
		/// Only nameBox is shown, captioned with label and starting with text; the result is read
		/// through Value.
		/// </summary>
		public AccountDialog(string title, string label, string text)
		{
			AddRow(label, nameBox);
			nameBox.Text = text;
			AddButtons(title);
		}

		/// <summary>
		/// Rows are 30 px apart from y 15, with the label right-aligned in a 100 px column and the
		/// control 240 px wide at x 120; the post-increment moves the next row down.
		/// </summary>
		private void AddRow(string label, Control control)
		{
			Controls.Add(new Label { Location = new Point(12, 15 + 30 * rows), Size = new Size(100, 20), Text = label, TextAlign = ContentAlignment.MiddleRight });
			control.Location = new Point(120, 15 + 30 * rows++);
			control.Size = new Size(240, 20);
			Controls.Add(control);
		}

		/// <summary>
		/// Must run after the last AddRow, as it places the buttons and sets the form's height from
		/// rows: the nine-row account form puts them at y 290 in a 325 px high client area, the
		/// one-row form at y 50 in 85 px.
		/// </summary>
		private void AddButtons(string title)
		{
			Button okButton = new Button { DialogResult = DialogResult.OK, Location = new Point(200, 20 + 30 * rows), Size = new Size(75, 23), Text = "OK" };
			Button cancelButton = new Button { DialogResult = DialogResult.Cancel, Location = new Point(285, 20 + 30 * rows), Size = new Size(75, 23), Text = "Cancel" };
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(380, 55 + 30 * rows);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = title;
		}

		/// <summary>
		/// Value and BuddyName both read nameBox; Value is the name the one-text form is read by.
		/// </summary>
		public string Value { get { return nameBox.Text; } }
		public string BuddyName { get { return nameBox.Text; } set { nameBox.Text = value; } }
		public string Password { get { return passwordBox.Text; } set { passwordBox.Text = value; } }
		public bool ShowPassword { get { return showPasswordCheck.Checked; } set { showPasswordCheck.Checked = value; } }
		public string FirstName { get { return firstNameBox.Text; } set { firstNameBox.Text = value; } }
		public string LastName { get { return lastNameBox.Text; } set { lastNameBox.Text = value; } }
		public string Email { get { return emailBox.Text; } set { emailBox.Text = value; } }
		// "John Smith" rather than "John_Smith".
		public bool DisplayFirstNameLastName { get { return displayPopup.SelectedIndex == 0; } set { displayPopup.SelectedIndex = value ? 0 : 1; } }
		/// <summary>
		/// The casts rely on the enum's values matching the item order, 0 Available, 1 Unavailable,
		/// 2 Invisible; setting a value above 2 or below -1 throws from SelectedIndex.
		/// </summary>
		public StatusPrivacyValues StatusPrivacy { get { return (StatusPrivacyValues)privacyPopup.SelectedIndex; } set { privacyPopup.SelectedIndex = (int)value; } }
		public bool IPAvailableToAll { get { return ipAvailableCheck.Checked; } set { ipAvailableCheck.Checked = value; } }
	}
}
