namespace InternetMIDI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	partial class MainWindow
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			if (disposing && singleInstanceMutex != null)
			{
				singleInstanceMutex.ReleaseMutex();
				singleInstanceMutex.Close();
				singleInstanceMutex = null;
			}
			ReleaseRecordPlaybackController();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			InitializeComponentPart1();
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
		}

		/// <summary>
		/// Lays out the three views inside MainPanelBackground (MIDI Setup, Internet Connection,
		/// Diagnostic), the window and main-panel frame pieces, the keyboard picture and the
		/// Purchase menu item. Runs after Part1 has created the controls and before Part3.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			// 
			// MIDISetupButtonImageList
			// 
			this.MIDISetupButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MIDISetupButtonImageList.ImageStream")));
			this.MIDISetupButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.MIDISetupButtonImageList.Images.SetKeyName(0, "midisetup-active.png");
			this.MIDISetupButtonImageList.Images.SetKeyName(1, "midisetup-default.png");
			this.MIDISetupButtonImageList.Images.SetKeyName(2, "midisetup-inactive.png");
			this.MIDISetupButtonImageList.Images.SetKeyName(3, "midisetup-press.png");
			// 
			// InternetSetupButtonImageList
			// 
			this.InternetSetupButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("InternetSetupButtonImageList.ImageStream")));
			this.InternetSetupButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.InternetSetupButtonImageList.Images.SetKeyName(0, "internetsetup-active.png");
			this.InternetSetupButtonImageList.Images.SetKeyName(1, "internetsetup-default.png");
			this.InternetSetupButtonImageList.Images.SetKeyName(2, "internetsetup-inactive.png");
			this.InternetSetupButtonImageList.Images.SetKeyName(3, "internetsetup-press.png");
			// 
			// DiagnosticButtonImageList
			// 
			this.DiagnosticButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DiagnosticButtonImageList.ImageStream")));
			this.DiagnosticButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.DiagnosticButtonImageList.Images.SetKeyName(0, "diagnostic-active.png");
			this.DiagnosticButtonImageList.Images.SetKeyName(1, "diagnostic-default.png");
			this.DiagnosticButtonImageList.Images.SetKeyName(2, "diagnostic-inactive.png");
			this.DiagnosticButtonImageList.Images.SetKeyName(3, "diagnostic-press.png");
			// 
			// PerformButtonImageList
			// 
			this.PerformButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("PerformButtonImageList.ImageStream")));
			this.PerformButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.PerformButtonImageList.Images.SetKeyName(0, "perform-active.png");
			this.PerformButtonImageList.Images.SetKeyName(1, "perform-default.png");
			this.PerformButtonImageList.Images.SetKeyName(2, "perform-inactive.png");
			this.PerformButtonImageList.Images.SetKeyName(3, "perform-press.png");
			// 
			// RegisterIMMenuItem
			// 
			this.internetMIDIToolStripMenuItem.DropDownItems.Add(this.RegisterIMMenuItem);
			this.RegisterIMMenuItem.Name = "RegisterIMMenuItem";
			this.RegisterIMMenuItem.Size = new System.Drawing.Size(296, 22);
			this.RegisterIMMenuItem.Click += new System.EventHandler(this.RegisterIMMenuItem_Click);
			// 
			// Diagnostic handlers
			// 
			this.OutgoingMIDIDataCheck.CheckedChanged += new System.EventHandler(this.OutgoingMIDIDataCheck_CheckedChanged);
			this.ClearIncomingButton.Click += new System.EventHandler(this.ClearLogButton_Click);
			this.ClearOutgoingButton.Click += new System.EventHandler(this.ClearLogButton_Click);
			this.ClearLateEventsButton.Click += new System.EventHandler(this.ClearLogButton_Click);
			this.SaveIncomingButton.Click += new System.EventHandler(this.SaveLogButton_Click);
			this.SaveOutgoingButton.Click += new System.EventHandler(this.SaveLogButton_Click);
			this.SaveLateEventsButton.Click += new System.EventHandler(this.SaveLogButton_Click);
			this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			this.GMResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			this.GM2ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			this.GSResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			this.XGResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			this.AllNotesOffButton.Click += new System.EventHandler(this.ResetButton_Click);
			// 
			// Internet Setup handlers
			// 
			this.StartStopConnectionButton.Click += new System.EventHandler(this.StartStopConnectionButton_Click);
			this.UseDefaultPortButton.Click += new System.EventHandler(this.UseDefaultPortButton_Click);
			this.PortNumberTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PortNumberTextBox_KeyPress);
			this.clearInternetDelayFieldsButton.Click += new System.EventHandler(this.clearInternetDelayFieldsButton_Click);
			this.sendTestScaleButton.Click += new System.EventHandler(this.sendTestScaleButton_Click);
			this.addBuddyButton.Click += new System.EventHandler(this.AddressButton_Click);
			this.editBuddyButton.Click += new System.EventHandler(this.AddressButton_Click);
			this.deleteBuddyButton.Click += new System.EventHandler(this.AddressButton_Click);
			this.allowIPConnectionsCheckBox.CheckedChanged += new System.EventHandler(this.allowIPConnectionsCheckBox_CheckedChanged);
			this.SetBufferAutoRadio.CheckedChanged += new System.EventHandler(this.BufferRadio_CheckedChanged);
			this.SetBufferManualRadio.CheckedChanged += new System.EventHandler(this.BufferRadio_CheckedChanged);
			this.DontAdjustRadio.CheckedChanged += new System.EventHandler(this.BufferRadio_CheckedChanged);
			this.AdjustForSlightlyRadio.CheckedChanged += new System.EventHandler(this.BufferRadio_CheckedChanged);
			this.AdjustForAllRadio.CheckedChanged += new System.EventHandler(this.BufferRadio_CheckedChanged);
			this.LocalAcousticPianoAdjustCheck.CheckedChanged += new System.EventHandler(this.AcousticPiano_Changed);
			this.AcousticPiano500msRadio.CheckedChanged += new System.EventHandler(this.AcousticPiano_Changed);
			this.AcousticPianoRealTimeRadio.CheckedChanged += new System.EventHandler(this.AcousticPiano_Changed);
			this.AcousticPianoChanPopup.SelectedIndexChanged += new System.EventHandler(this.AcousticPiano_Changed);
			// 
			// MIDIThruCheck
			// 
			this.MIDIThruCheck.CheckedChanged += new System.EventHandler(this.MIDIThruCheck_CheckedChanged);
			// 
			// WindowFrameUpperLeft
			// 
			this.WindowFrameUpperLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.WindowFrameUpperLeft.BackColor = System.Drawing.Color.Silver;
			this.WindowFrameUpperLeft.Location = new System.Drawing.Point(0, 36);
			this.WindowFrameUpperLeft.Margin = new System.Windows.Forms.Padding(0);
			this.WindowFrameUpperLeft.Name = "WindowFrameUpperLeft";
			this.WindowFrameUpperLeft.Size = new System.Drawing.Size(10, 10);
			this.WindowFrameUpperLeft.TabIndex = 37;
			this.WindowFrameUpperLeft.TabStop = false;
			// 
			// WindowFrameUpperRight
			// 
			this.WindowFrameUpperRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.WindowFrameUpperRight.BackColor = System.Drawing.Color.Silver;
			this.WindowFrameUpperRight.Location = new System.Drawing.Point(981, 36);
			this.WindowFrameUpperRight.Margin = new System.Windows.Forms.Padding(0);
			this.WindowFrameUpperRight.Name = "WindowFrameUpperRight";
			this.WindowFrameUpperRight.Size = new System.Drawing.Size(10, 10);
			this.WindowFrameUpperRight.TabIndex = 38;
			this.WindowFrameUpperRight.TabStop = false;
			// 
			// WindowFrameLeft
			// 
			this.WindowFrameLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.WindowFrameLeft.BackColor = System.Drawing.Color.Silver;
			this.WindowFrameLeft.Location = new System.Drawing.Point(0, 71);
			this.WindowFrameLeft.Margin = new System.Windows.Forms.Padding(0);
			this.WindowFrameLeft.Name = "WindowFrameLeft";
			this.WindowFrameLeft.Size = new System.Drawing.Size(6, 640);
			this.WindowFrameLeft.TabIndex = 22;
			this.WindowFrameLeft.TabStop = false;
			// 
			// WindowFrameRight
			// 
			this.WindowFrameRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.WindowFrameRight.BackColor = System.Drawing.Color.Silver;
			this.WindowFrameRight.Location = new System.Drawing.Point(985, 71);
			this.WindowFrameRight.Margin = new System.Windows.Forms.Padding(0);
			this.WindowFrameRight.Name = "WindowFrameRight";
			this.WindowFrameRight.Size = new System.Drawing.Size(6, 640);
			this.WindowFrameRight.TabIndex = 23;
			this.WindowFrameRight.TabStop = false;
			// 
			// WindowFrameBottom
			// 
			this.WindowFrameBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.WindowFrameBottom.BackColor = System.Drawing.Color.Silver;
			this.WindowFrameBottom.Location = new System.Drawing.Point(10, 715);
			this.WindowFrameBottom.Margin = new System.Windows.Forms.Padding(0);
			this.WindowFrameBottom.Name = "WindowFrameBottom";
			this.WindowFrameBottom.Size = new System.Drawing.Size(971, 6);
			this.WindowFrameBottom.TabIndex = 24;
			this.WindowFrameBottom.TabStop = false;
			// 
			// WindowFrameLowerLeft
			// 
			this.WindowFrameLowerLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.WindowFrameLowerLeft.BackColor = System.Drawing.Color.Silver;
			this.WindowFrameLowerLeft.Location = new System.Drawing.Point(0, 711);
			this.WindowFrameLowerLeft.Margin = new System.Windows.Forms.Padding(0);
			this.WindowFrameLowerLeft.Name = "WindowFrameLowerLeft";
			this.WindowFrameLowerLeft.Size = new System.Drawing.Size(10, 10);
			this.WindowFrameLowerLeft.TabIndex = 25;
			this.WindowFrameLowerLeft.TabStop = false;
			// 
			// WindowFrameLowerRight
			// 
			this.WindowFrameLowerRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.WindowFrameLowerRight.BackColor = System.Drawing.Color.Silver;
			this.WindowFrameLowerRight.Location = new System.Drawing.Point(981, 711);
			this.WindowFrameLowerRight.Margin = new System.Windows.Forms.Padding(0);
			this.WindowFrameLowerRight.Name = "WindowFrameLowerRight";
			this.WindowFrameLowerRight.Size = new System.Drawing.Size(10, 10);
			this.WindowFrameLowerRight.TabIndex = 26;
			this.WindowFrameLowerRight.TabStop = false;
			// 
			// KeyboardPictureBox
			// 
			this.KeyboardPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.KeyboardPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.KeyboardPictureBox.Location = new System.Drawing.Point(22, 440);
			this.KeyboardPictureBox.Margin = new System.Windows.Forms.Padding(0);
			this.KeyboardPictureBox.Name = "KeyboardPictureBox";
			this.KeyboardPictureBox.Size = new System.Drawing.Size(947, 190);
			this.KeyboardPictureBox.TabIndex = 21;
			this.KeyboardPictureBox.TabStop = false;
			this.KeyboardPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.KeyboardPictureBox_Paint);
			this.KeyboardPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyboardPictureBox_MouseDown);
			this.KeyboardPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyboardPictureBox_MouseUp);
			this.pedalsPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pedalsPictureBox_Paint);
			this.LocalAnimationComboBox.SelectedIndexChanged += new System.EventHandler(this.LocalAnimationComboBox_SelectedIndexChanged);
			this.RemoteAnimationComboBox.SelectedIndexChanged += new System.EventHandler(this.RemoteAnimationComboBox_SelectedIndexChanged);
			// 
			// MainPanelUpperLeft
			// 
			this.MainPanelUpperLeft.BackColor = System.Drawing.Color.Gainsboro;
			this.MainPanelUpperLeft.Location = new System.Drawing.Point(0, 0);
			this.MainPanelUpperLeft.Margin = new System.Windows.Forms.Padding(0);
			this.MainPanelUpperLeft.Name = "MainPanelUpperLeft";
			this.MainPanelUpperLeft.Size = new System.Drawing.Size(14, 14);
			this.MainPanelUpperLeft.TabIndex = 33;
			this.MainPanelUpperLeft.TabStop = false;
			// 
			// MainPanelTop
			// 
			this.MainPanelTop.BackColor = System.Drawing.Color.Gainsboro;
			this.MainPanelTop.Location = new System.Drawing.Point(14, 0);
			this.MainPanelTop.Margin = new System.Windows.Forms.Padding(0);
			this.MainPanelTop.Name = "MainPanelTop";
			this.MainPanelTop.Size = new System.Drawing.Size(928, 14);
			this.MainPanelTop.TabIndex = 34;
			this.MainPanelTop.TabStop = false;
			// 
			// MainPanelUpperRight
			// 
			this.MainPanelUpperRight.BackColor = System.Drawing.Color.Gainsboro;
			this.MainPanelUpperRight.Location = new System.Drawing.Point(942, 0);
			this.MainPanelUpperRight.Margin = new System.Windows.Forms.Padding(0);
			this.MainPanelUpperRight.Name = "MainPanelUpperRight";
			this.MainPanelUpperRight.Size = new System.Drawing.Size(15, 14);
			this.MainPanelUpperRight.TabIndex = 35;
			this.MainPanelUpperRight.TabStop = false;
			// 
			// MainPanelLeft
			// 
			this.MainPanelLeft.BackColor = System.Drawing.Color.Gainsboro;
			this.MainPanelLeft.Location = new System.Drawing.Point(0, 14);
			this.MainPanelLeft.Margin = new System.Windows.Forms.Padding(0);
			this.MainPanelLeft.Name = "MainPanelLeft";
			this.MainPanelLeft.Size = new System.Drawing.Size(14, 323);
			this.MainPanelLeft.TabIndex = 36;
			this.MainPanelLeft.TabStop = false;
			// 
			// MainPanelRight
			// 
			this.MainPanelRight.BackColor = System.Drawing.Color.Gainsboro;
			this.MainPanelRight.Location = new System.Drawing.Point(942, 14);
			this.MainPanelRight.Margin = new System.Windows.Forms.Padding(0);
			this.MainPanelRight.Name = "MainPanelRight";
			this.MainPanelRight.Size = new System.Drawing.Size(15, 323);
			this.MainPanelRight.TabIndex = 37;
			this.MainPanelRight.TabStop = false;
			// 
			// MainPanelLowerLeft
			// 
			this.MainPanelLowerLeft.BackColor = System.Drawing.Color.Gainsboro;
			this.MainPanelLowerLeft.Location = new System.Drawing.Point(0, 337);
			this.MainPanelLowerLeft.Margin = new System.Windows.Forms.Padding(0);
			this.MainPanelLowerLeft.Name = "MainPanelLowerLeft";
			this.MainPanelLowerLeft.Size = new System.Drawing.Size(14, 14);
			this.MainPanelLowerLeft.TabIndex = 38;
			this.MainPanelLowerLeft.TabStop = false;
			// 
			// MainContainerBottom
			// 
			this.MainContainerBottom.BackColor = System.Drawing.Color.Gainsboro;
			this.MainContainerBottom.Location = new System.Drawing.Point(14, 337);
			this.MainContainerBottom.Margin = new System.Windows.Forms.Padding(0);
			this.MainContainerBottom.Name = "MainContainerBottom";
			this.MainContainerBottom.Size = new System.Drawing.Size(928, 14);
			this.MainContainerBottom.TabIndex = 39;
			this.MainContainerBottom.TabStop = false;
			// 
			// MainPanelLowerRight
			// 
			this.MainPanelLowerRight.BackColor = System.Drawing.Color.Gainsboro;
			this.MainPanelLowerRight.Location = new System.Drawing.Point(942, 337);
			this.MainPanelLowerRight.Margin = new System.Windows.Forms.Padding(0);
			this.MainPanelLowerRight.Name = "MainPanelLowerRight";
			this.MainPanelLowerRight.Size = new System.Drawing.Size(15, 14);
			this.MainPanelLowerRight.TabIndex = 40;
			this.MainPanelLowerRight.TabStop = false;
			// 
			// InternetSetupPanel
			// 
			this.InternetSetupPanel.Controls.Add(this.BuddyListTabControl);
			this.InternetSetupPanel.Controls.Add(this.addBuddyButton);
			this.InternetSetupPanel.Controls.Add(this.editBuddyButton);
			this.InternetSetupPanel.Controls.Add(this.deleteBuddyButton);
			this.InternetSetupPanel.Controls.Add(this.pictureBox1);
			this.InternetSetupPanel.Controls.Add(this.StartStopConnectionButton);
			this.InternetSetupPanel.Controls.Add(this.sessionTimeText);
			this.InternetSetupPanel.Controls.Add(this.dataHasBeenReceivedFromLabel);
			this.InternetSetupPanel.Controls.Add(this.dataReceivedFromLabel);
			this.InternetSetupPanel.Controls.Add(this.groupBox2);
			this.InternetSetupPanel.Controls.Add(this.label8);
			this.InternetSetupPanel.Controls.Add(this.LocalIP);
			this.InternetSetupPanel.Controls.Add(this.LocalPort);
			this.InternetSetupPanel.Controls.Add(this.label9);
			this.InternetSetupPanel.Controls.Add(this.PublicIP);
			this.InternetSetupPanel.Controls.Add(this.PublicPort);
			this.InternetSetupPanel.Controls.Add(this.label10);
			this.InternetSetupPanel.Controls.Add(this.PortNumberTextBox);
			this.InternetSetupPanel.Controls.Add(this.UseDefaultPortButton);
			this.InternetSetupPanel.Controls.Add(this.enablePortMappingCheckbox);
			this.InternetSetupPanel.Controls.Add(this.UPnPMappedPublicIP);
			this.InternetSetupPanel.Controls.Add(this.UPnPMappedPortNumber);
			this.InternetSetupPanel.Controls.Add(this.panel2);
			this.InternetSetupPanel.Controls.Add(this.sendTestScaleButton);
			this.InternetSetupPanel.Controls.Add(this.alsoPlayLocallyCheckBox);
			this.InternetSetupPanel.Controls.Add(this.panel7);
			this.InternetSetupPanel.Controls.Add(this.panel3);
			this.InternetSetupPanel.Controls.Add(this.tableLayoutPanel7);
			this.InternetSetupPanel.Controls.Add(this.clearInternetDelayFieldsButton);
			this.InternetSetupPanel.Controls.Add(this.panel8);
			this.InternetSetupPanel.Controls.Add(this.panel4);
			this.InternetSetupPanel.Controls.Add(this.tableLayoutPanel17);
			this.InternetSetupPanel.Controls.Add(this.tableLayoutPanel19);
			this.InternetSetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InternetSetupPanel.Location = new System.Drawing.Point(0, 0);
			this.InternetSetupPanel.Name = "InternetSetupPanel";
			this.InternetSetupPanel.Size = new System.Drawing.Size(928, 323);
			this.InternetSetupPanel.TabIndex = 1;
			this.InternetSetupPanel.Visible = false;
			// 
			// BuddyListTabControl
			// 
			this.BuddyListTabControl.Controls.Add(this.tabPage1);
			this.BuddyListTabControl.Controls.Add(this.tabPage2);
			this.BuddyListTabControl.Location = new System.Drawing.Point(6, 6);
			this.BuddyListTabControl.Name = "BuddyListTabControl";
			this.BuddyListTabControl.SelectedIndex = 0;
			this.BuddyListTabControl.Size = new System.Drawing.Size(256, 281);
			this.BuddyListTabControl.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label20);
			this.tabPage1.Controls.Add(this.BuddyNameTextBox);
			this.tabPage1.Controls.Add(this.label18);
			this.tabPage1.Controls.Add(this.PasswordTextBox);
			this.tabPage1.Controls.Add(this.rememberPasswordCheckbox);
			this.tabPage1.Controls.Add(this.label19);
			this.tabPage1.Controls.Add(this.availabilityComboBox);
			this.tabPage1.Controls.Add(this.BuddiesListBox);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(248, 285);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Text = "Buddies";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(3, 7);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(80, 17);
			this.label20.TabIndex = 0;
			this.label20.Text = "Buddy Name:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BuddyNameTextBox
			// 
			this.BuddyNameTextBox.Location = new System.Drawing.Point(86, 6);
			this.BuddyNameTextBox.Name = "BuddyNameTextBox";
			this.BuddyNameTextBox.Size = new System.Drawing.Size(156, 20);
			this.BuddyNameTextBox.TabIndex = 1;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(3, 33);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(80, 17);
			this.label18.TabIndex = 2;
			this.label18.Text = "Password:";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PasswordTextBox
			// 
			this.PasswordTextBox.Location = new System.Drawing.Point(86, 32);
			this.PasswordTextBox.Name = "PasswordTextBox";
			this.PasswordTextBox.Size = new System.Drawing.Size(156, 20);
			this.PasswordTextBox.TabIndex = 3;
			this.PasswordTextBox.UseSystemPasswordChar = true;
			// 
			// rememberPasswordCheckbox
			// 
			this.rememberPasswordCheckbox.Location = new System.Drawing.Point(86, 56);
			this.rememberPasswordCheckbox.Name = "rememberPasswordCheckbox";
			this.rememberPasswordCheckbox.Size = new System.Drawing.Size(156, 18);
			this.rememberPasswordCheckbox.TabIndex = 4;
			this.rememberPasswordCheckbox.Text = "Remember Password";
			this.rememberPasswordCheckbox.UseVisualStyleBackColor = true;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(3, 80);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(80, 17);
			this.label19.TabIndex = 5;
			this.label19.Text = "Status:";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// availabilityComboBox
			// 
			this.availabilityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.availabilityComboBox.FormattingEnabled = true;
			this.availabilityComboBox.Items.AddRange(new object[] {
            "Available",
            "Unavailable",
            "Invisible"});
			this.availabilityComboBox.Location = new System.Drawing.Point(86, 78);
			this.availabilityComboBox.Name = "availabilityComboBox";
			this.availabilityComboBox.Size = new System.Drawing.Size(156, 21);
			this.availabilityComboBox.TabIndex = 6;
			// 
			// BuddiesListBox
			// 
			this.BuddiesListBox.FormattingEnabled = true;
			this.BuddiesListBox.IntegralHeight = false;
			this.BuddiesListBox.Location = new System.Drawing.Point(6, 105);
			this.BuddiesListBox.Name = "BuddiesListBox";
			this.BuddiesListBox.Size = new System.Drawing.Size(236, 146);
			this.BuddiesListBox.TabIndex = 7;
			// 
			// addBuddyButton
			// 
			this.addBuddyButton.Location = new System.Drawing.Point(6, 292);
			this.addBuddyButton.Name = "addBuddyButton";
			this.addBuddyButton.Size = new System.Drawing.Size(75, 23);
			this.addBuddyButton.TabIndex = 8;
			this.addBuddyButton.Text = "Add";
			this.addBuddyButton.UseVisualStyleBackColor = true;
			// 
			// editBuddyButton
			// 
			this.editBuddyButton.Location = new System.Drawing.Point(96, 292);
			this.editBuddyButton.Name = "editBuddyButton";
			this.editBuddyButton.Size = new System.Drawing.Size(75, 23);
			this.editBuddyButton.TabIndex = 9;
			this.editBuddyButton.Text = "Edit";
			this.editBuddyButton.UseVisualStyleBackColor = true;
			// 
			// deleteBuddyButton
			// 
			this.deleteBuddyButton.Location = new System.Drawing.Point(186, 292);
			this.deleteBuddyButton.Name = "deleteBuddyButton";
			this.deleteBuddyButton.Size = new System.Drawing.Size(75, 23);
			this.deleteBuddyButton.TabIndex = 10;
			this.deleteBuddyButton.Text = "Delete";
			this.deleteBuddyButton.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.IPAddressesListBox);
			this.tabPage2.Controls.Add(this.allowIPConnectionsCheckBox);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(248, 285);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Text = "IP Addresses";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// IPAddressesListBox
			// 
			this.IPAddressesListBox.FormattingEnabled = true;
			this.IPAddressesListBox.IntegralHeight = false;
			this.IPAddressesListBox.Location = new System.Drawing.Point(6, 6);
			this.IPAddressesListBox.Name = "IPAddressesListBox";
			this.IPAddressesListBox.Size = new System.Drawing.Size(236, 212);
			this.IPAddressesListBox.TabIndex = 0;
			// 
			// allowIPConnectionsCheckBox
			// 
			this.allowIPConnectionsCheckBox.Location = new System.Drawing.Point(6, 224);
			this.allowIPConnectionsCheckBox.Name = "allowIPConnectionsCheckBox";
			this.allowIPConnectionsCheckBox.Size = new System.Drawing.Size(236, 18);
			this.allowIPConnectionsCheckBox.TabIndex = 1;
			this.allowIPConnectionsCheckBox.Text = "Allow Direct IP Connections";
			this.allowIPConnectionsCheckBox.UseVisualStyleBackColor = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Silver;
			this.pictureBox1.Location = new System.Drawing.Point(268, 6);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(1, 311);
			this.pictureBox1.TabIndex = 29;
			this.pictureBox1.TabStop = false;
			// 
			// StartStopConnectionButton
			// 
			this.StartStopConnectionButton.Location = new System.Drawing.Point(276, 6);
			this.StartStopConnectionButton.Name = "StartStopConnectionButton";
			this.StartStopConnectionButton.Size = new System.Drawing.Size(100, 27);
			this.StartStopConnectionButton.TabIndex = 1;
			this.StartStopConnectionButton.Text = "Connect";
			this.StartStopConnectionButton.UseVisualStyleBackColor = true;
			// 
			// sessionTimeText
			// 
			this.sessionTimeText.Location = new System.Drawing.Point(384, 11);
			this.sessionTimeText.Name = "sessionTimeText";
			this.sessionTimeText.Size = new System.Drawing.Size(152, 17);
			this.sessionTimeText.TabIndex = 2;
			this.sessionTimeText.Text = "Session Time: 00:00:00";
			this.sessionTimeText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dataHasBeenReceivedFromLabel
			// 
			this.dataHasBeenReceivedFromLabel.Location = new System.Drawing.Point(276, 40);
			this.dataHasBeenReceivedFromLabel.Name = "dataHasBeenReceivedFromLabel";
			this.dataHasBeenReceivedFromLabel.Size = new System.Drawing.Size(260, 17);
			this.dataHasBeenReceivedFromLabel.TabIndex = 3;
			this.dataHasBeenReceivedFromLabel.Text = "Data has been received from:";
			// 
			// dataReceivedFromLabel
			// 
			this.dataReceivedFromLabel.Location = new System.Drawing.Point(276, 58);
			this.dataReceivedFromLabel.Name = "dataReceivedFromLabel";
			this.dataReceivedFromLabel.Size = new System.Drawing.Size(260, 17);
			this.dataReceivedFromLabel.TabIndex = 4;
			this.dataReceivedFromLabel.Text = "(none)";
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(276, 76);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(260, 8);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(276, 92);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 17);
			this.label8.TabIndex = 6;
			this.label8.Text = "Local IP Address:";
			// 
			// LocalIP
			// 
			this.LocalIP.Location = new System.Drawing.Point(380, 92);
			this.LocalIP.Name = "LocalIP";
			this.LocalIP.Size = new System.Drawing.Size(100, 17);
			this.LocalIP.TabIndex = 7;
			this.LocalIP.Text = "0.0.0.0";
			// 
			// LocalPort
			// 
			this.LocalPort.Location = new System.Drawing.Point(484, 92);
			this.LocalPort.Name = "LocalPort";
			this.LocalPort.Size = new System.Drawing.Size(52, 17);
			this.LocalPort.TabIndex = 8;
			this.LocalPort.Text = "0";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(276, 112);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 17);
			this.label9.TabIndex = 9;
			this.label9.Text = "Public IP Address:";
			// 
			// PublicIP
			// 
			this.PublicIP.Location = new System.Drawing.Point(380, 112);
			this.PublicIP.Name = "PublicIP";
			this.PublicIP.Size = new System.Drawing.Size(100, 17);
			this.PublicIP.TabIndex = 10;
			this.PublicIP.Text = "0.0.0.0";
			// 
			// PublicPort
			// 
			this.PublicPort.Location = new System.Drawing.Point(484, 112);
			this.PublicPort.Name = "PublicPort";
			this.PublicPort.Size = new System.Drawing.Size(52, 17);
			this.PublicPort.TabIndex = 11;
			this.PublicPort.Text = "0";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(276, 137);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 17);
			this.label10.TabIndex = 12;
			this.label10.Text = "Port Number:";
			// 
			// PortNumberTextBox
			// 
			this.PortNumberTextBox.Location = new System.Drawing.Point(380, 136);
			this.PortNumberTextBox.Name = "PortNumberTextBox";
			this.PortNumberTextBox.Size = new System.Drawing.Size(60, 20);
			this.PortNumberTextBox.TabIndex = 13;
			// 
			// UseDefaultPortButton
			// 
			this.UseDefaultPortButton.Location = new System.Drawing.Point(446, 134);
			this.UseDefaultPortButton.Name = "UseDefaultPortButton";
			this.UseDefaultPortButton.Size = new System.Drawing.Size(90, 23);
			this.UseDefaultPortButton.TabIndex = 14;
			this.UseDefaultPortButton.Text = "Use Default";
			this.UseDefaultPortButton.UseVisualStyleBackColor = true;
			// 
			// enablePortMappingCheckbox
			// 
			this.enablePortMappingCheckbox.Location = new System.Drawing.Point(276, 164);
			this.enablePortMappingCheckbox.Name = "enablePortMappingCheckbox";
			this.enablePortMappingCheckbox.Size = new System.Drawing.Size(260, 18);
			this.enablePortMappingCheckbox.TabIndex = 15;
			this.enablePortMappingCheckbox.Text = "Enable UPnP Port Mapping";
			this.enablePortMappingCheckbox.UseVisualStyleBackColor = true;
			// 
			// UPnPMappedPublicIP
			// 
			this.UPnPMappedPublicIP.Location = new System.Drawing.Point(294, 184);
			this.UPnPMappedPublicIP.Name = "UPnPMappedPublicIP";
			this.UPnPMappedPublicIP.Size = new System.Drawing.Size(242, 17);
			this.UPnPMappedPublicIP.TabIndex = 16;
			this.UPnPMappedPublicIP.Text = "Mapped Public IP Address: none";
			// 
			// UPnPMappedPortNumber
			// 
			this.UPnPMappedPortNumber.Location = new System.Drawing.Point(294, 202);
			this.UPnPMappedPortNumber.Name = "UPnPMappedPortNumber";
			this.UPnPMappedPortNumber.Size = new System.Drawing.Size(242, 17);
			this.UPnPMappedPortNumber.TabIndex = 17;
			this.UPnPMappedPortNumber.Text = "Mapped Port Number: none";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Silver;
			this.panel2.Location = new System.Drawing.Point(276, 224);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(260, 1);
			this.panel2.TabIndex = 18;
			// 
			// sendTestScaleButton
			// 
			this.sendTestScaleButton.Location = new System.Drawing.Point(276, 234);
			this.sendTestScaleButton.Name = "sendTestScaleButton";
			this.sendTestScaleButton.Size = new System.Drawing.Size(110, 23);
			this.sendTestScaleButton.TabIndex = 19;
			this.sendTestScaleButton.Text = "Send Test Scale";
			this.sendTestScaleButton.UseVisualStyleBackColor = true;
			// 
			// alsoPlayLocallyCheckBox
			// 
			this.alsoPlayLocallyCheckBox.Location = new System.Drawing.Point(394, 237);
			this.alsoPlayLocallyCheckBox.Name = "alsoPlayLocallyCheckBox";
			this.alsoPlayLocallyCheckBox.Size = new System.Drawing.Size(142, 18);
			this.alsoPlayLocallyCheckBox.TabIndex = 20;
			this.alsoPlayLocallyCheckBox.Text = "Also Play Locally";
			this.alsoPlayLocallyCheckBox.UseVisualStyleBackColor = true;
			// 
			// panel7
			// 
			this.panel7.BackColor = System.Drawing.Color.Silver;
			this.panel7.Location = new System.Drawing.Point(544, 6);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(1, 311);
			this.panel7.TabIndex = 21;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.SetBufferAutoRadio);
			this.panel3.Controls.Add(this.SetBufferManualRadio);
			this.panel3.Location = new System.Drawing.Point(552, 6);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(240, 46);
			this.panel3.TabIndex = 22;
			// 
			// SetBufferAutoRadio
			// 
			this.SetBufferAutoRadio.Location = new System.Drawing.Point(3, 3);
			this.SetBufferAutoRadio.Name = "SetBufferAutoRadio";
			this.SetBufferAutoRadio.Size = new System.Drawing.Size(234, 18);
			this.SetBufferAutoRadio.TabIndex = 0;
			this.SetBufferAutoRadio.TabStop = true;
			this.SetBufferAutoRadio.Text = "Set Internet Buffer Automatically";
			this.SetBufferAutoRadio.UseVisualStyleBackColor = true;
			// 
			// SetBufferManualRadio
			// 
			this.SetBufferManualRadio.Location = new System.Drawing.Point(3, 25);
			this.SetBufferManualRadio.Name = "SetBufferManualRadio";
			this.SetBufferManualRadio.Size = new System.Drawing.Size(234, 18);
			this.SetBufferManualRadio.TabIndex = 1;
			this.SetBufferManualRadio.Text = "Set Internet Buffer Manually";
			this.SetBufferManualRadio.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.ColumnCount = 2;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
			this.tableLayoutPanel7.Controls.Add(this.label15, 0, 0);
			this.tableLayoutPanel7.Controls.Add(this.label12, 0, 1);
			this.tableLayoutPanel7.Controls.Add(this.MinDelayText, 1, 1);
			this.tableLayoutPanel7.Controls.Add(this.label13, 0, 2);
			this.tableLayoutPanel7.Controls.Add(this.MaxDelayText, 1, 2);
			this.tableLayoutPanel7.Controls.Add(this.label14, 0, 3);
			this.tableLayoutPanel7.Controls.Add(this.CurrentDelayText, 1, 3);
			this.tableLayoutPanel7.SetColumnSpan(this.label15, 2);
			this.tableLayoutPanel7.Location = new System.Drawing.Point(552, 56);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 4;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(240, 88);
			this.tableLayoutPanel7.TabIndex = 23;
			// 
			// label15
			// 
			this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label15.Location = new System.Drawing.Point(3, 2);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(234, 17);
			this.label15.TabIndex = 0;
			this.label15.Text = "Measured Internet Delay (Round Trip):";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label12
			// 
			this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label12.Location = new System.Drawing.Point(3, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(126, 17);
			this.label12.TabIndex = 1;
			this.label12.Text = "Minimum:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// MinDelayText
			// 
			this.MinDelayText.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.MinDelayText.Location = new System.Drawing.Point(135, 24);
			this.MinDelayText.Name = "MinDelayText";
			this.MinDelayText.Size = new System.Drawing.Size(102, 17);
			this.MinDelayText.TabIndex = 2;
			this.MinDelayText.Text = "--- ms";
			this.MinDelayText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label13
			// 
			this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label13.Location = new System.Drawing.Point(3, 46);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(126, 17);
			this.label13.TabIndex = 3;
			this.label13.Text = "Maximum:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// MaxDelayText
			// 
			this.MaxDelayText.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.MaxDelayText.Location = new System.Drawing.Point(135, 46);
			this.MaxDelayText.Name = "MaxDelayText";
			this.MaxDelayText.Size = new System.Drawing.Size(102, 17);
			this.MaxDelayText.TabIndex = 4;
			this.MaxDelayText.Text = "--- ms";
			this.MaxDelayText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label14.Location = new System.Drawing.Point(3, 68);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(126, 17);
			this.label14.TabIndex = 5;
			this.label14.Text = "Current:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CurrentDelayText
			// 
			this.CurrentDelayText.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.CurrentDelayText.Location = new System.Drawing.Point(135, 68);
			this.CurrentDelayText.Name = "CurrentDelayText";
			this.CurrentDelayText.Size = new System.Drawing.Size(102, 17);
			this.CurrentDelayText.TabIndex = 6;
			this.CurrentDelayText.Text = "--- ms";
			this.CurrentDelayText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// clearInternetDelayFieldsButton
			// 
			this.clearInternetDelayFieldsButton.Location = new System.Drawing.Point(552, 148);
			this.clearInternetDelayFieldsButton.Name = "clearInternetDelayFieldsButton";
			this.clearInternetDelayFieldsButton.Size = new System.Drawing.Size(120, 23);
			this.clearInternetDelayFieldsButton.TabIndex = 24;
			this.clearInternetDelayFieldsButton.Text = "Clear Delay Fields";
			this.clearInternetDelayFieldsButton.UseVisualStyleBackColor = true;
			// 
			// panel8
			// 
			this.panel8.BackColor = System.Drawing.Color.Silver;
			this.panel8.Location = new System.Drawing.Point(552, 178);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(240, 1);
			this.panel8.TabIndex = 25;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.tableLayoutPanel8);
			this.panel4.Location = new System.Drawing.Point(552, 184);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(240, 104);
			this.panel4.TabIndex = 26;
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.ColumnCount = 1;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel8.Controls.Add(this.label16, 0, 0);
			this.tableLayoutPanel8.Controls.Add(this.DontAdjustRadio, 0, 1);
			this.tableLayoutPanel8.Controls.Add(this.AdjustForSlightlyRadio, 0, 2);
			this.tableLayoutPanel8.Controls.Add(this.AdjustForAllRadio, 0, 3);
			this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 4;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel8.Size = new System.Drawing.Size(240, 104);
			this.tableLayoutPanel8.TabIndex = 0;
			// 
			// label16
			// 
			this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label16.Location = new System.Drawing.Point(3, 4);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(234, 17);
			this.label16.TabIndex = 0;
			this.label16.Text = "When Remote Notes Arrive Late:";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DontAdjustRadio
			// 
			this.DontAdjustRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.DontAdjustRadio.Location = new System.Drawing.Point(3, 30);
			this.DontAdjustRadio.Name = "DontAdjustRadio";
			this.DontAdjustRadio.Size = new System.Drawing.Size(234, 18);
			this.DontAdjustRadio.TabIndex = 1;
			this.DontAdjustRadio.Text = "Don't Adjust";
			this.DontAdjustRadio.UseVisualStyleBackColor = true;
			// 
			// AdjustForSlightlyRadio
			// 
			this.AdjustForSlightlyRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.AdjustForSlightlyRadio.Location = new System.Drawing.Point(3, 56);
			this.AdjustForSlightlyRadio.Name = "AdjustForSlightlyRadio";
			this.AdjustForSlightlyRadio.Size = new System.Drawing.Size(234, 18);
			this.AdjustForSlightlyRadio.TabIndex = 2;
			this.AdjustForSlightlyRadio.Text = "Adjust for Slightly Late Notes";
			this.AdjustForSlightlyRadio.UseVisualStyleBackColor = true;
			// 
			// AdjustForAllRadio
			// 
			this.AdjustForAllRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.AdjustForAllRadio.Location = new System.Drawing.Point(3, 82);
			this.AdjustForAllRadio.Name = "AdjustForAllRadio";
			this.AdjustForAllRadio.Size = new System.Drawing.Size(234, 18);
			this.AdjustForAllRadio.TabIndex = 3;
			this.AdjustForAllRadio.Text = "Adjust for All Late Notes";
			this.AdjustForAllRadio.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel17
			// 
			this.tableLayoutPanel17.ColumnCount = 1;
			this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel17.Controls.Add(this.checkBox2, 0, 0);
			this.tableLayoutPanel17.Controls.Add(this.tableLayoutPanel18, 0, 1);
			this.tableLayoutPanel17.Controls.Add(this.listBox2, 0, 2);
			this.tableLayoutPanel17.Location = new System.Drawing.Point(800, 6);
			this.tableLayoutPanel17.Name = "tableLayoutPanel17";
			this.tableLayoutPanel17.RowCount = 3;
			this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
			this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel17.Size = new System.Drawing.Size(122, 152);
			this.tableLayoutPanel17.TabIndex = 27;
			// 
			// checkBox2
			// 
			this.checkBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.checkBox2.Location = new System.Drawing.Point(3, 3);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(116, 18);
			this.checkBox2.TabIndex = 0;
			this.checkBox2.Text = "Connection Log";
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel18
			// 
			this.tableLayoutPanel18.ColumnCount = 2;
			this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel18.Controls.Add(this.button3, 0, 0);
			this.tableLayoutPanel18.Controls.Add(this.button4, 1, 0);
			this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel18.Location = new System.Drawing.Point(0, 24);
			this.tableLayoutPanel18.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel18.Name = "tableLayoutPanel18";
			this.tableLayoutPanel18.RowCount = 1;
			this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel18.Size = new System.Drawing.Size(122, 31);
			this.tableLayoutPanel18.TabIndex = 1;
			// 
			// button3
			// 
			this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button3.Location = new System.Drawing.Point(3, 3);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(55, 25);
			this.button3.TabIndex = 0;
			this.button3.Text = "Save";
			this.button3.UseVisualStyleBackColor = true;
			// 
			// button4
			// 
			this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button4.Location = new System.Drawing.Point(64, 3);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(55, 25);
			this.button4.TabIndex = 1;
			this.button4.Text = "Clear";
			this.button4.UseVisualStyleBackColor = true;
			// 
			// listBox2
			// 
			this.listBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox2.FormattingEnabled = true;
			this.listBox2.HorizontalScrollbar = true;
			this.listBox2.IntegralHeight = false;
			this.listBox2.Location = new System.Drawing.Point(3, 58);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(116, 91);
			this.listBox2.TabIndex = 2;
			// 
			// tableLayoutPanel19
			// 
			this.tableLayoutPanel19.ColumnCount = 1;
			this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel19.Controls.Add(this.checkBox3, 0, 0);
			this.tableLayoutPanel19.Controls.Add(this.tableLayoutPanel20, 0, 1);
			this.tableLayoutPanel19.Controls.Add(this.listBox3, 0, 2);
			this.tableLayoutPanel19.Location = new System.Drawing.Point(800, 165);
			this.tableLayoutPanel19.Name = "tableLayoutPanel19";
			this.tableLayoutPanel19.RowCount = 3;
			this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
			this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel19.Size = new System.Drawing.Size(122, 152);
			this.tableLayoutPanel19.TabIndex = 28;
			// 
			// checkBox3
			// 
			this.checkBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.checkBox3.Location = new System.Drawing.Point(3, 3);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(116, 18);
			this.checkBox3.TabIndex = 0;
			this.checkBox3.Text = "Status Log";
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel20
			// 
			this.tableLayoutPanel20.ColumnCount = 2;
			this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel20.Controls.Add(this.button5, 0, 0);
			this.tableLayoutPanel20.Controls.Add(this.button6, 1, 0);
			this.tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel20.Location = new System.Drawing.Point(0, 24);
			this.tableLayoutPanel20.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel20.Name = "tableLayoutPanel20";
			this.tableLayoutPanel20.RowCount = 1;
			this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel20.Size = new System.Drawing.Size(122, 31);
			this.tableLayoutPanel20.TabIndex = 1;
			// 
			// button5
			// 
			this.button5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button5.Location = new System.Drawing.Point(3, 3);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(55, 25);
			this.button5.TabIndex = 0;
			this.button5.Text = "Save";
			this.button5.UseVisualStyleBackColor = true;
			// 
			// button6
			// 
			this.button6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.button6.Location = new System.Drawing.Point(64, 3);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(55, 25);
			this.button6.TabIndex = 1;
			this.button6.Text = "Clear";
			this.button6.UseVisualStyleBackColor = true;
			// 
			// listBox3
			// 
			this.listBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox3.FormattingEnabled = true;
			this.listBox3.HorizontalScrollbar = true;
			this.listBox3.IntegralHeight = false;
			this.listBox3.Location = new System.Drawing.Point(3, 58);
			this.listBox3.Name = "listBox3";
			this.listBox3.Size = new System.Drawing.Size(116, 91);
			this.listBox3.TabIndex = 2;
			// 
			// DiagnosticPanel
			// 
			this.DiagnosticPanel.Controls.Add(this.tableLayoutPanel9);
			this.DiagnosticPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DiagnosticPanel.Location = new System.Drawing.Point(0, 0);
			this.DiagnosticPanel.Name = "DiagnosticPanel";
			this.DiagnosticPanel.Size = new System.Drawing.Size(928, 323);
			this.DiagnosticPanel.TabIndex = 2;
			this.DiagnosticPanel.Visible = false;
			// 
			// tableLayoutPanel9
			// 
			this.tableLayoutPanel9.ColumnCount = 4;
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
			this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel10, 0, 0);
			this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel12, 1, 0);
			this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel21, 2, 0);
			this.tableLayoutPanel9.Controls.Add(this.groupBox1, 3, 0);
			this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			this.tableLayoutPanel9.RowCount = 1;
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel9.Size = new System.Drawing.Size(928, 323);
			this.tableLayoutPanel9.TabIndex = 0;
			// 
			// tableLayoutPanel10
			// 
			this.tableLayoutPanel10.ColumnCount = 2;
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
			this.tableLayoutPanel10.Controls.Add(this.IncomingMIDIDataCheck, 0, 0);
			this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel11, 1, 0);
			this.tableLayoutPanel10.Controls.Add(this.IncomingLog, 0, 1);
			this.tableLayoutPanel10.SetColumnSpan(this.IncomingLog, 2);
			this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			this.tableLayoutPanel10.RowCount = 2;
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel10.Size = new System.Drawing.Size(250, 317);
			this.tableLayoutPanel10.TabIndex = 0;
			// 
			// IncomingMIDIDataCheck
			// 
			this.IncomingMIDIDataCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.IncomingMIDIDataCheck.AutoSize = true;
			this.IncomingMIDIDataCheck.Location = new System.Drawing.Point(3, 7);
			this.IncomingMIDIDataCheck.Name = "IncomingMIDIDataCheck";
			this.IncomingMIDIDataCheck.Size = new System.Drawing.Size(118, 17);
			this.IncomingMIDIDataCheck.TabIndex = 0;
			this.IncomingMIDIDataCheck.Text = "Incoming MIDI Data";
			this.IncomingMIDIDataCheck.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel11
			// 
			this.tableLayoutPanel11.ColumnCount = 2;
			this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel11.Controls.Add(this.SaveIncomingButton, 0, 0);
			this.tableLayoutPanel11.Controls.Add(this.ClearIncomingButton, 1, 0);
			this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel11.Location = new System.Drawing.Point(138, 0);
			this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel11.Name = "tableLayoutPanel11";
			this.tableLayoutPanel11.RowCount = 1;
			this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel11.Size = new System.Drawing.Size(112, 32);
			this.tableLayoutPanel11.TabIndex = 1;
			// 
			// SaveIncomingButton
			// 
			this.SaveIncomingButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SaveIncomingButton.Location = new System.Drawing.Point(3, 3);
			this.SaveIncomingButton.Name = "SaveIncomingButton";
			this.SaveIncomingButton.Size = new System.Drawing.Size(50, 26);
			this.SaveIncomingButton.TabIndex = 0;
			this.SaveIncomingButton.Text = "Save";
			this.SaveIncomingButton.UseVisualStyleBackColor = true;
			// 
			// ClearIncomingButton
			// 
			this.ClearIncomingButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ClearIncomingButton.Location = new System.Drawing.Point(59, 3);
			this.ClearIncomingButton.Name = "ClearIncomingButton";
			this.ClearIncomingButton.Size = new System.Drawing.Size(50, 26);
			this.ClearIncomingButton.TabIndex = 1;
			this.ClearIncomingButton.Text = "Clear";
			this.ClearIncomingButton.UseVisualStyleBackColor = true;
			// 
			// IncomingLog
			// 
			this.IncomingLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IncomingLog.FormattingEnabled = true;
			this.IncomingLog.HorizontalScrollbar = true;
			this.IncomingLog.IntegralHeight = false;
			this.IncomingLog.Location = new System.Drawing.Point(3, 35);
			this.IncomingLog.Name = "IncomingLog";
			this.IncomingLog.Size = new System.Drawing.Size(244, 279);
			this.IncomingLog.TabIndex = 2;
			// 
			// tableLayoutPanel12
			// 
			this.tableLayoutPanel12.ColumnCount = 2;
			this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
			this.tableLayoutPanel12.Controls.Add(this.OutgoingMIDIDataCheck, 0, 0);
			this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel13, 1, 0);
			this.tableLayoutPanel12.Controls.Add(this.OutgoingLog, 0, 1);
			this.tableLayoutPanel12.SetColumnSpan(this.OutgoingLog, 2);
			this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel12.Location = new System.Drawing.Point(259, 3);
			this.tableLayoutPanel12.Name = "tableLayoutPanel12";
			this.tableLayoutPanel12.RowCount = 2;
			this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel12.Size = new System.Drawing.Size(250, 317);
			this.tableLayoutPanel12.TabIndex = 1;
			// 
			// OutgoingMIDIDataCheck
			// 
			this.OutgoingMIDIDataCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.OutgoingMIDIDataCheck.AutoSize = true;
			this.OutgoingMIDIDataCheck.Location = new System.Drawing.Point(3, 7);
			this.OutgoingMIDIDataCheck.Name = "OutgoingMIDIDataCheck";
			this.OutgoingMIDIDataCheck.Size = new System.Drawing.Size(118, 17);
			this.OutgoingMIDIDataCheck.TabIndex = 0;
			this.OutgoingMIDIDataCheck.Text = "Outgoing MIDI Data";
			this.OutgoingMIDIDataCheck.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel13
			// 
			this.tableLayoutPanel13.ColumnCount = 2;
			this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel13.Controls.Add(this.SaveOutgoingButton, 0, 0);
			this.tableLayoutPanel13.Controls.Add(this.ClearOutgoingButton, 1, 0);
			this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel13.Location = new System.Drawing.Point(138, 0);
			this.tableLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel13.Name = "tableLayoutPanel13";
			this.tableLayoutPanel13.RowCount = 1;
			this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel13.Size = new System.Drawing.Size(112, 32);
			this.tableLayoutPanel13.TabIndex = 1;
			// 
			// SaveOutgoingButton
			// 
			this.SaveOutgoingButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SaveOutgoingButton.Location = new System.Drawing.Point(3, 3);
			this.SaveOutgoingButton.Name = "SaveOutgoingButton";
			this.SaveOutgoingButton.Size = new System.Drawing.Size(50, 26);
			this.SaveOutgoingButton.TabIndex = 0;
			this.SaveOutgoingButton.Text = "Save";
			this.SaveOutgoingButton.UseVisualStyleBackColor = true;
			// 
			// ClearOutgoingButton
			// 
			this.ClearOutgoingButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ClearOutgoingButton.Location = new System.Drawing.Point(59, 3);
			this.ClearOutgoingButton.Name = "ClearOutgoingButton";
			this.ClearOutgoingButton.Size = new System.Drawing.Size(50, 26);
			this.ClearOutgoingButton.TabIndex = 1;
			this.ClearOutgoingButton.Text = "Clear";
			this.ClearOutgoingButton.UseVisualStyleBackColor = true;
			// 
			// OutgoingLog
			// 
			this.OutgoingLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OutgoingLog.FormattingEnabled = true;
			this.OutgoingLog.HorizontalScrollbar = true;
			this.OutgoingLog.IntegralHeight = false;
			this.OutgoingLog.Location = new System.Drawing.Point(3, 35);
			this.OutgoingLog.Name = "OutgoingLog";
			this.OutgoingLog.Size = new System.Drawing.Size(244, 279);
			this.OutgoingLog.TabIndex = 2;
			// 
			// tableLayoutPanel21
			// 
			this.tableLayoutPanel21.ColumnCount = 2;
			this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
			this.tableLayoutPanel21.Controls.Add(this.LateEventsCheck, 0, 0);
			this.tableLayoutPanel21.Controls.Add(this.tableLayoutPanel22, 1, 0);
			this.tableLayoutPanel21.Controls.Add(this.LateEventsLog, 0, 1);
			this.tableLayoutPanel21.SetColumnSpan(this.LateEventsLog, 2);
			this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel21.Location = new System.Drawing.Point(515, 3);
			this.tableLayoutPanel21.Name = "tableLayoutPanel21";
			this.tableLayoutPanel21.RowCount = 2;
			this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel21.Size = new System.Drawing.Size(250, 317);
			this.tableLayoutPanel21.TabIndex = 2;
			// 
			// LateEventsCheck
			// 
			this.LateEventsCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.LateEventsCheck.AutoSize = true;
			this.LateEventsCheck.Location = new System.Drawing.Point(3, 7);
			this.LateEventsCheck.Name = "LateEventsCheck";
			this.LateEventsCheck.Size = new System.Drawing.Size(118, 17);
			this.LateEventsCheck.TabIndex = 0;
			this.LateEventsCheck.Text = "Late Events";
			this.LateEventsCheck.UseVisualStyleBackColor = true;
			// 
			// tableLayoutPanel22
			// 
			this.tableLayoutPanel22.ColumnCount = 2;
			this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel22.Controls.Add(this.SaveLateEventsButton, 0, 0);
			this.tableLayoutPanel22.Controls.Add(this.ClearLateEventsButton, 1, 0);
			this.tableLayoutPanel22.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel22.Location = new System.Drawing.Point(138, 0);
			this.tableLayoutPanel22.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel22.Name = "tableLayoutPanel22";
			this.tableLayoutPanel22.RowCount = 1;
			this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel22.Size = new System.Drawing.Size(112, 32);
			this.tableLayoutPanel22.TabIndex = 1;
			// 
			// SaveLateEventsButton
			// 
			this.SaveLateEventsButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SaveLateEventsButton.Location = new System.Drawing.Point(3, 3);
			this.SaveLateEventsButton.Name = "SaveLateEventsButton";
			this.SaveLateEventsButton.Size = new System.Drawing.Size(50, 26);
			this.SaveLateEventsButton.TabIndex = 0;
			this.SaveLateEventsButton.Text = "Save";
			this.SaveLateEventsButton.UseVisualStyleBackColor = true;
			// 
			// ClearLateEventsButton
			// 
			this.ClearLateEventsButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ClearLateEventsButton.Location = new System.Drawing.Point(59, 3);
			this.ClearLateEventsButton.Name = "ClearLateEventsButton";
			this.ClearLateEventsButton.Size = new System.Drawing.Size(50, 26);
			this.ClearLateEventsButton.TabIndex = 1;
			this.ClearLateEventsButton.Text = "Clear";
			this.ClearLateEventsButton.UseVisualStyleBackColor = true;
			// 
			// LateEventsLog
			// 
			this.LateEventsLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LateEventsLog.FormattingEnabled = true;
			this.LateEventsLog.HorizontalScrollbar = true;
			this.LateEventsLog.IntegralHeight = false;
			this.LateEventsLog.Location = new System.Drawing.Point(3, 35);
			this.LateEventsLog.Name = "LateEventsLog";
			this.LateEventsLog.Size = new System.Drawing.Size(244, 279);
			this.LateEventsLog.TabIndex = 2;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tableLayoutPanel16);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(771, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(154, 317);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Reset";
			// 
			// tableLayoutPanel16
			// 
			this.tableLayoutPanel16.ColumnCount = 1;
			this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel16.Controls.Add(this.ResetButton, 0, 0);
			this.tableLayoutPanel16.Controls.Add(this.GMResetButton, 0, 1);
			this.tableLayoutPanel16.Controls.Add(this.GM2ResetButton, 0, 2);
			this.tableLayoutPanel16.Controls.Add(this.GSResetButton, 0, 3);
			this.tableLayoutPanel16.Controls.Add(this.XGResetButton, 0, 4);
			this.tableLayoutPanel16.Controls.Add(this.AllNotesOffButton, 0, 5);
			this.tableLayoutPanel16.Controls.Add(this.SendLocallyRadio, 0, 6);
			this.tableLayoutPanel16.Controls.Add(this.SendRemotelyRadio, 0, 7);
			this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel16.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel16.Name = "tableLayoutPanel16";
			this.tableLayoutPanel16.RowCount = 8;
			this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanel16.Size = new System.Drawing.Size(148, 298);
			this.tableLayoutPanel16.TabIndex = 0;
			// 
			// ResetButton
			// 
			this.ResetButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ResetButton.Location = new System.Drawing.Point(3, 3);
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.Size = new System.Drawing.Size(142, 31);
			this.ResetButton.TabIndex = 0;
			this.ResetButton.Text = "Reset";
			this.ResetButton.UseVisualStyleBackColor = true;
			// 
			// GMResetButton
			// 
			this.GMResetButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GMResetButton.Location = new System.Drawing.Point(3, 40);
			this.GMResetButton.Name = "GMResetButton";
			this.GMResetButton.Size = new System.Drawing.Size(142, 31);
			this.GMResetButton.TabIndex = 1;
			this.GMResetButton.Text = "GM Reset";
			this.GMResetButton.UseVisualStyleBackColor = true;
			// 
			// GM2ResetButton
			// 
			this.GM2ResetButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GM2ResetButton.Location = new System.Drawing.Point(3, 77);
			this.GM2ResetButton.Name = "GM2ResetButton";
			this.GM2ResetButton.Size = new System.Drawing.Size(142, 31);
			this.GM2ResetButton.TabIndex = 2;
			this.GM2ResetButton.Text = "GM2 Reset";
			this.GM2ResetButton.UseVisualStyleBackColor = true;
			// 
			// GSResetButton
			// 
			this.GSResetButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GSResetButton.Location = new System.Drawing.Point(3, 115);
			this.GSResetButton.Name = "GSResetButton";
			this.GSResetButton.Size = new System.Drawing.Size(142, 31);
			this.GSResetButton.TabIndex = 3;
			this.GSResetButton.Text = "GS Reset";
			this.GSResetButton.UseVisualStyleBackColor = true;
			// 
			// XGResetButton
			// 
			this.XGResetButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.XGResetButton.Location = new System.Drawing.Point(3, 152);
			this.XGResetButton.Name = "XGResetButton";
			this.XGResetButton.Size = new System.Drawing.Size(142, 31);
			this.XGResetButton.TabIndex = 4;
			this.XGResetButton.Text = "XG Reset";
			this.XGResetButton.UseVisualStyleBackColor = true;
			// 
			// AllNotesOffButton
			// 
			this.AllNotesOffButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AllNotesOffButton.Location = new System.Drawing.Point(3, 189);
			this.AllNotesOffButton.Name = "AllNotesOffButton";
			this.AllNotesOffButton.Size = new System.Drawing.Size(142, 31);
			this.AllNotesOffButton.TabIndex = 5;
			this.AllNotesOffButton.Text = "All Notes Off";
			this.AllNotesOffButton.UseVisualStyleBackColor = true;
			// 
			// SendLocallyRadio
			// 
			this.SendLocallyRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.SendLocallyRadio.Checked = true;
			this.SendLocallyRadio.Location = new System.Drawing.Point(3, 233);
			this.SendLocallyRadio.Name = "SendLocallyRadio";
			this.SendLocallyRadio.Size = new System.Drawing.Size(142, 18);
			this.SendLocallyRadio.TabIndex = 6;
			this.SendLocallyRadio.TabStop = true;
			this.SendLocallyRadio.Text = "Send Locally";
			this.SendLocallyRadio.UseVisualStyleBackColor = true;
			// 
			// SendRemotelyRadio
			// 
			this.SendRemotelyRadio.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.SendRemotelyRadio.Location = new System.Drawing.Point(3, 271);
			this.SendRemotelyRadio.Name = "SendRemotelyRadio";
			this.SendRemotelyRadio.Size = new System.Drawing.Size(142, 18);
			this.SendRemotelyRadio.TabIndex = 7;
			this.SendRemotelyRadio.Text = "Send Remotely";
			this.SendRemotelyRadio.UseVisualStyleBackColor = true;
			// 
			// MIDISetupPanel
			// 
			this.MIDISetupPanel.Controls.Add(this.label7);
			this.MIDISetupPanel.Controls.Add(this.tableLayoutPanel1);
			this.MIDISetupPanel.Controls.Add(this.tableLayoutPanel5);
			this.MIDISetupPanel.Controls.Add(this.panel6);
			this.MIDISetupPanel.Controls.Add(this.tableLayoutPanel6);
			this.MIDISetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MIDISetupPanel.Location = new System.Drawing.Point(0, 0);
			this.MIDISetupPanel.Name = "MIDISetupPanel";
			this.MIDISetupPanel.Size = new System.Drawing.Size(928, 323);
			this.MIDISetupPanel.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.label17);
			this.panel6.Controls.Add(this.AcousticPiano500msRadio);
			this.panel6.Controls.Add(this.AcousticPianoRealTimeRadio);
			this.panel6.Controls.Add(this.LocalAcousticPianoAdjustCheck);
			this.panel6.Controls.Add(this.AcousticPianoChanLabel);
			this.panel6.Controls.Add(this.AcousticPianoChanPopup);
			this.panel6.Location = new System.Drawing.Point(440, 146);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(470, 98);
			this.panel6.TabIndex = 5;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(3, 2);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(460, 17);
			this.label17.TabIndex = 0;
			this.label17.Text = "Remote Acoustic Player Piano (e.g. Disklavier):";
			// 
			// AcousticPiano500msRadio
			// 
			this.AcousticPiano500msRadio.Location = new System.Drawing.Point(20, 22);
			this.AcousticPiano500msRadio.Name = "AcousticPiano500msRadio";
			this.AcousticPiano500msRadio.Size = new System.Drawing.Size(200, 18);
			this.AcousticPiano500msRadio.TabIndex = 1;
			this.AcousticPiano500msRadio.Text = "500 ms Delay Mode";
			this.AcousticPiano500msRadio.UseVisualStyleBackColor = true;
			// 
			// AcousticPianoRealTimeRadio
			// 
			this.AcousticPianoRealTimeRadio.Location = new System.Drawing.Point(230, 22);
			this.AcousticPianoRealTimeRadio.Name = "AcousticPianoRealTimeRadio";
			this.AcousticPianoRealTimeRadio.Size = new System.Drawing.Size(200, 18);
			this.AcousticPianoRealTimeRadio.TabIndex = 2;
			this.AcousticPianoRealTimeRadio.Text = "Real-Time Mode";
			this.AcousticPianoRealTimeRadio.UseVisualStyleBackColor = true;
			// 
			// LocalAcousticPianoAdjustCheck
			// 
			this.LocalAcousticPianoAdjustCheck.Location = new System.Drawing.Point(3, 48);
			this.LocalAcousticPianoAdjustCheck.Name = "LocalAcousticPianoAdjustCheck";
			this.LocalAcousticPianoAdjustCheck.Size = new System.Drawing.Size(460, 18);
			this.LocalAcousticPianoAdjustCheck.TabIndex = 3;
			this.LocalAcousticPianoAdjustCheck.Text = "Adjust Timing for a Local Acoustic Player Piano";
			this.LocalAcousticPianoAdjustCheck.UseVisualStyleBackColor = true;
			// 
			// AcousticPianoChanLabel
			// 
			this.AcousticPianoChanLabel.Location = new System.Drawing.Point(3, 75);
			this.AcousticPianoChanLabel.Name = "AcousticPianoChanLabel";
			this.AcousticPianoChanLabel.Size = new System.Drawing.Size(140, 17);
			this.AcousticPianoChanLabel.TabIndex = 4;
			this.AcousticPianoChanLabel.Text = "Acoustic Piano Channel:";
			this.AcousticPianoChanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AcousticPianoChanPopup
			// 
			this.AcousticPianoChanPopup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AcousticPianoChanPopup.FormattingEnabled = true;
			this.AcousticPianoChanPopup.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
			this.AcousticPianoChanPopup.Location = new System.Drawing.Point(148, 73);
			this.AcousticPianoChanPopup.MaxDropDownItems = 16;
			this.AcousticPianoChanPopup.Name = "AcousticPianoChanPopup";
			this.AcousticPianoChanPopup.Size = new System.Drawing.Size(50, 21);
			this.AcousticPianoChanPopup.TabIndex = 5;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(9, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(83, 16);
			this.label7.TabIndex = 0;
			this.label7.Text = "MIDI Setup";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.ColumnCount = 2;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.LocalAnimationComboBox, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.label6, 0, 1);
			this.tableLayoutPanel6.Controls.Add(this.RemoteAnimationComboBox, 1, 1);
		}
	}
}
