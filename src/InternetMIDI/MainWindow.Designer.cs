namespace InternetMIDI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	partial class MainWindow
	{
		private void InitializeComponentPart3()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.tableLayoutPanel6.Location = new System.Drawing.Point(510, 248);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 2;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel6.Size = new System.Drawing.Size(316, 66);
			this.tableLayoutPanel6.TabIndex = 7;
			// 
			// RemoteAnimationComboBox
			// 
			this.RemoteAnimationComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.RemoteAnimationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RemoteAnimationComboBox.FormattingEnabled = true;
			this.RemoteAnimationComboBox.Items.AddRange(new object[] {
            "Blue",
            "Green",
            "Red",
            "Black & White",
            "No Animation"});
			this.RemoteAnimationComboBox.Location = new System.Drawing.Point(161, 39);
			this.RemoteAnimationComboBox.MaxDropDownItems = 5;
			this.RemoteAnimationComboBox.Name = "RemoteAnimationComboBox";
			this.RemoteAnimationComboBox.Size = new System.Drawing.Size(121, 21);
			this.RemoteAnimationComboBox.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(25, 10);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(133, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Local Keyboard Animation:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label6.Location = new System.Drawing.Point(0, 43);
			this.label6.Margin = new System.Windows.Forms.Padding(0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(158, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "Remote Keyboard Animation:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LocalAnimationComboBox
			// 
			this.LocalAnimationComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.LocalAnimationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LocalAnimationComboBox.FormattingEnabled = true;
			this.LocalAnimationComboBox.Items.AddRange(new object[] {
            "Blue",
            "Green",
            "Red",
            "Black & White",
            "No Animation"});
			this.LocalAnimationComboBox.Location = new System.Drawing.Point(161, 6);
			this.LocalAnimationComboBox.MaxDropDownItems = 5;
			this.LocalAnimationComboBox.Name = "LocalAnimationComboBox";
			this.LocalAnimationComboBox.Size = new System.Drawing.Size(121, 21);
			this.LocalAnimationComboBox.TabIndex = 7;
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.ColumnCount = 1;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel5.Controls.Add(this.keyboardDisplayOptionsButton, 0, 3);
			this.tableLayoutPanel5.Controls.Add(this.FilterRemoteButton, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.FilterLocalButton, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.CalibrateButton, 0, 2);
			this.tableLayoutPanel5.Location = new System.Drawing.Point(563, 28);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 4;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.Size = new System.Drawing.Size(200, 112);
			this.tableLayoutPanel5.TabIndex = 4;
			// 
			// keyboardDisplayOptionsButton
			// 
			this.keyboardDisplayOptionsButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.keyboardDisplayOptionsButton.AutoSize = true;
			this.keyboardDisplayOptionsButton.Location = new System.Drawing.Point(8, 90);
			this.keyboardDisplayOptionsButton.Name = "keyboardDisplayOptionsButton";
			this.keyboardDisplayOptionsButton.Size = new System.Drawing.Size(184, 23);
			this.keyboardDisplayOptionsButton.TabIndex = 5;
			this.keyboardDisplayOptionsButton.Text = "Keyboard Display Options...";
			this.keyboardDisplayOptionsButton.UseVisualStyleBackColor = true;
			this.keyboardDisplayOptionsButton.Click += new System.EventHandler(this.keyboardDisplayOptionsButton_Click);
			// 
			// FilterRemoteButton
			// 
			this.FilterRemoteButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.FilterRemoteButton.AutoSize = true;
			this.FilterRemoteButton.Location = new System.Drawing.Point(8, 3);
			this.FilterRemoteButton.Name = "FilterRemoteButton";
			this.FilterRemoteButton.Size = new System.Drawing.Size(184, 23);
			this.FilterRemoteButton.TabIndex = 2;
			this.FilterRemoteButton.Text = "Filter Remote Keyboard Data...";
			this.FilterRemoteButton.UseVisualStyleBackColor = true;
			this.FilterRemoteButton.Click += new System.EventHandler(this.FilterRemoteButton_Click);
			// 
			// FilterLocalButton
			// 
			this.FilterLocalButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.FilterLocalButton.AutoSize = true;
			this.FilterLocalButton.Location = new System.Drawing.Point(8, 32);
			this.FilterLocalButton.Name = "FilterLocalButton";
			this.FilterLocalButton.Size = new System.Drawing.Size(184, 23);
			this.FilterLocalButton.TabIndex = 3;
			this.FilterLocalButton.Text = "Filter Local Keyboard Data...";
			this.FilterLocalButton.UseVisualStyleBackColor = true;
			this.FilterLocalButton.Click += new System.EventHandler(this.FilterLocalButton_Click);
			// 
			// CalibrateButton
			// 
			this.CalibrateButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.CalibrateButton.AutoSize = true;
			this.CalibrateButton.Location = new System.Drawing.Point(8, 61);
			this.CalibrateButton.Name = "CalibrateButton";
			this.CalibrateButton.Size = new System.Drawing.Size(184, 23);
			this.CalibrateButton.TabIndex = 4;
			this.CalibrateButton.Text = "Calibrate Keyboard/Pedal Display...";
			this.CalibrateButton.UseVisualStyleBackColor = true;
			this.CalibrateButton.Click += new System.EventHandler(this.CalibrateButton_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(MIDIOutputComboBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanel1.Controls.Add(MIDIInputComboBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.chanChecksPanel, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 4);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 33);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(413, 287);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// MIDIOutputComboBox
			// 
			MIDIOutputComboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			MIDIOutputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			MIDIOutputComboBox.FormattingEnabled = true;
			MIDIOutputComboBox.Items.AddRange(new object[] {
            "<none>"});
			MIDIOutputComboBox.Location = new System.Drawing.Point(121, 30);
			MIDIOutputComboBox.Name = "MIDIOutputComboBox";
			MIDIOutputComboBox.Size = new System.Drawing.Size(285, 21);
			MIDIOutputComboBox.TabIndex = 3;
			MIDIOutputComboBox.SelectedIndexChanged += new System.EventHandler(MIDIOutputComboBox_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 34);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(105, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "MIDI Output Device:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// MIDIInputComboBox
			// 
			MIDIInputComboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
			MIDIInputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			MIDIInputComboBox.FormattingEnabled = true;
			MIDIInputComboBox.Location = new System.Drawing.Point(122, 3);
			MIDIInputComboBox.Name = "MIDIInputComboBox";
			MIDIInputComboBox.Size = new System.Drawing.Size(284, 21);
			MIDIInputComboBox.TabIndex = 2;
			MIDIInputComboBox.SelectedIndexChanged += new System.EventHandler(MIDIInputComboBox_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "MIDI Input Device:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.ClearAllChannelsButton, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.SetAllChannelsButton, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 57);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(109, 100);
			this.tableLayoutPanel2.TabIndex = 4;
			// 
			// ClearAllChannelsButton
			// 
			this.ClearAllChannelsButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ClearAllChannelsButton.Location = new System.Drawing.Point(19, 71);
			this.ClearAllChannelsButton.Name = "ClearAllChannelsButton";
			this.ClearAllChannelsButton.Size = new System.Drawing.Size(75, 23);
			this.ClearAllChannelsButton.TabIndex = 3;
			this.ClearAllChannelsButton.Text = "Clear All";
			this.ClearAllChannelsButton.UseVisualStyleBackColor = true;
			this.ClearAllChannelsButton.Click += new System.EventHandler(this.ClearAllChannelsButton_Click);
			// 
			// SetAllChannelsButton
			// 
			this.SetAllChannelsButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.SetAllChannelsButton.Location = new System.Drawing.Point(19, 38);
			this.SetAllChannelsButton.Name = "SetAllChannelsButton";
			this.SetAllChannelsButton.Size = new System.Drawing.Size(75, 23);
			this.SetAllChannelsButton.TabIndex = 2;
			this.SetAllChannelsButton.Text = "Set All";
			this.SetAllChannelsButton.UseVisualStyleBackColor = true;
			this.SetAllChannelsButton.Click += new System.EventHandler(this.SetAllChannelsButton_Click);
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 10);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(107, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "MIDI Input Channels:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chanChecksPanel
			// 
			this.chanChecksPanel.ColumnCount = 4;
			this.chanChecksPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.chanChecksPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.chanChecksPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.chanChecksPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.chanChecksPanel.Controls.Add(this.chanCheck1, 0, 0);
			this.chanChecksPanel.Controls.Add(this.chanCheck2, 0, 1);
			this.chanChecksPanel.Controls.Add(this.chanCheck3, 0, 2);
			this.chanChecksPanel.Controls.Add(this.chanCheck4, 0, 3);
			this.chanChecksPanel.Controls.Add(this.chanCheck5, 1, 0);
			this.chanChecksPanel.Controls.Add(this.chanCheck6, 1, 1);
			this.chanChecksPanel.Controls.Add(this.chanCheck7, 1, 2);
			this.chanChecksPanel.Controls.Add(this.chanCheck8, 1, 3);
			this.chanChecksPanel.Controls.Add(this.chanCheck9, 2, 0);
			this.chanChecksPanel.Controls.Add(this.chanCheck10, 2, 1);
			this.chanChecksPanel.Controls.Add(this.chanCheck11, 2, 2);
			this.chanChecksPanel.Controls.Add(this.chanCheck12, 2, 3);
			this.chanChecksPanel.Controls.Add(this.chanCheck13, 3, 0);
			this.chanChecksPanel.Controls.Add(this.chanCheck14, 3, 1);
			this.chanChecksPanel.Controls.Add(this.chanCheck15, 3, 2);
			this.chanChecksPanel.Controls.Add(this.chanCheck16, 3, 3);
			this.chanChecksPanel.Location = new System.Drawing.Point(118, 57);
			this.chanChecksPanel.Name = "chanChecksPanel";
			this.chanChecksPanel.RowCount = 4;
			this.chanChecksPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.chanChecksPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.chanChecksPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.chanChecksPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.chanChecksPanel.Size = new System.Drawing.Size(287, 100);
			this.chanChecksPanel.TabIndex = 5;
			// 
			// chanCheck1
			// 
			this.chanCheck1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck1.Checked = true;
			this.chanCheck1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck1.ImageIndex = 0;
			this.chanCheck1.ImageList = this.channelLightsImageList;
			this.chanCheck1.Location = new System.Drawing.Point(0, 0);
			this.chanCheck1.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck1.Name = "chanCheck1";
			this.chanCheck1.Size = new System.Drawing.Size(71, 25);
			this.chanCheck1.TabIndex = 0;
			this.chanCheck1.Text = "01";
			this.chanCheck1.UseVisualStyleBackColor = true;
			this.chanCheck1.CheckedChanged += new System.EventHandler(this.chanCheck1_CheckedChanged);
			// 
			// channelLightsImageList
			// 
			this.channelLightsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("channelLightsImageList.ImageStream")));
			this.channelLightsImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.channelLightsImageList.Images.SetKeyName(0, "smallLight00.png");
			this.channelLightsImageList.Images.SetKeyName(1, "smallLight01.png");
			this.channelLightsImageList.Images.SetKeyName(2, "smallLight02.png");
			this.channelLightsImageList.Images.SetKeyName(3, "smallLight03.png");
			this.channelLightsImageList.Images.SetKeyName(4, "smallLight04.png");
			this.channelLightsImageList.Images.SetKeyName(5, "smallLight05.png");
			this.channelLightsImageList.Images.SetKeyName(6, "smallLight06.png");
			this.channelLightsImageList.Images.SetKeyName(7, "smallLight07.png");
			this.channelLightsImageList.Images.SetKeyName(8, "smallLight08.png");
			this.channelLightsImageList.Images.SetKeyName(9, "smallLight09.png");
			this.channelLightsImageList.Images.SetKeyName(10, "smallLights10.png");
			// 
			// chanCheck2
			// 
			this.chanCheck2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck2.Checked = true;
			this.chanCheck2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck2.ImageIndex = 0;
			this.chanCheck2.ImageList = this.channelLightsImageList;
			this.chanCheck2.Location = new System.Drawing.Point(0, 25);
			this.chanCheck2.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck2.Name = "chanCheck2";
			this.chanCheck2.Size = new System.Drawing.Size(71, 25);
			this.chanCheck2.TabIndex = 1;
			this.chanCheck2.Text = "02";
			this.chanCheck2.UseVisualStyleBackColor = true;
			this.chanCheck2.CheckedChanged += new System.EventHandler(this.chanCheck2_CheckedChanged);
			// 
			// chanCheck3
			// 
			this.chanCheck3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck3.Checked = true;
			this.chanCheck3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck3.ImageIndex = 0;
			this.chanCheck3.ImageList = this.channelLightsImageList;
			this.chanCheck3.Location = new System.Drawing.Point(0, 50);
			this.chanCheck3.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck3.Name = "chanCheck3";
			this.chanCheck3.Size = new System.Drawing.Size(71, 25);
			this.chanCheck3.TabIndex = 2;
			this.chanCheck3.Text = "03";
			this.chanCheck3.UseVisualStyleBackColor = true;
			this.chanCheck3.CheckedChanged += new System.EventHandler(this.chanCheck3_CheckedChanged);
			// 
			// chanCheck4
			// 
			this.chanCheck4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck4.Checked = true;
			this.chanCheck4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck4.ImageIndex = 0;
			this.chanCheck4.ImageList = this.channelLightsImageList;
			this.chanCheck4.Location = new System.Drawing.Point(0, 75);
			this.chanCheck4.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck4.Name = "chanCheck4";
			this.chanCheck4.Size = new System.Drawing.Size(71, 25);
			this.chanCheck4.TabIndex = 3;
			this.chanCheck4.Text = "04";
			this.chanCheck4.UseVisualStyleBackColor = true;
			this.chanCheck4.CheckedChanged += new System.EventHandler(this.chanCheck4_CheckedChanged);
			// 
			// chanCheck5
			// 
			this.chanCheck5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck5.Checked = true;
			this.chanCheck5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck5.ImageIndex = 0;
			this.chanCheck5.ImageList = this.channelLightsImageList;
			this.chanCheck5.Location = new System.Drawing.Point(71, 0);
			this.chanCheck5.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck5.Name = "chanCheck5";
			this.chanCheck5.Size = new System.Drawing.Size(71, 25);
			this.chanCheck5.TabIndex = 4;
			this.chanCheck5.Text = "05";
			this.chanCheck5.UseVisualStyleBackColor = true;
			this.chanCheck5.CheckedChanged += new System.EventHandler(this.chanCheck5_CheckedChanged);
			// 
			// chanCheck6
			// 
			this.chanCheck6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck6.Checked = true;
			this.chanCheck6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck6.ImageIndex = 0;
			this.chanCheck6.ImageList = this.channelLightsImageList;
			this.chanCheck6.Location = new System.Drawing.Point(71, 25);
			this.chanCheck6.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck6.Name = "chanCheck6";
			this.chanCheck6.Size = new System.Drawing.Size(71, 25);
			this.chanCheck6.TabIndex = 5;
			this.chanCheck6.Text = "06";
			this.chanCheck6.UseVisualStyleBackColor = true;
			this.chanCheck6.CheckedChanged += new System.EventHandler(this.chanCheck6_CheckedChanged);
			// 
			// chanCheck7
			// 
			this.chanCheck7.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck7.Checked = true;
			this.chanCheck7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck7.ImageIndex = 0;
			this.chanCheck7.ImageList = this.channelLightsImageList;
			this.chanCheck7.Location = new System.Drawing.Point(71, 50);
			this.chanCheck7.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck7.Name = "chanCheck7";
			this.chanCheck7.Size = new System.Drawing.Size(71, 25);
			this.chanCheck7.TabIndex = 6;
			this.chanCheck7.Text = "07";
			this.chanCheck7.UseVisualStyleBackColor = true;
			this.chanCheck7.CheckedChanged += new System.EventHandler(this.chanCheck7_CheckedChanged);
			// 
			// chanCheck8
			// 
			this.chanCheck8.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck8.Checked = true;
			this.chanCheck8.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck8.ImageIndex = 0;
			this.chanCheck8.ImageList = this.channelLightsImageList;
			this.chanCheck8.Location = new System.Drawing.Point(71, 75);
			this.chanCheck8.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck8.Name = "chanCheck8";
			this.chanCheck8.Size = new System.Drawing.Size(71, 25);
			this.chanCheck8.TabIndex = 7;
			this.chanCheck8.Text = "08";
			this.chanCheck8.UseVisualStyleBackColor = true;
			this.chanCheck8.CheckedChanged += new System.EventHandler(this.chanCheck8_CheckedChanged);
			// 
			// chanCheck9
			// 
			this.chanCheck9.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck9.Checked = true;
			this.chanCheck9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck9.ImageIndex = 0;
			this.chanCheck9.ImageList = this.channelLightsImageList;
			this.chanCheck9.Location = new System.Drawing.Point(142, 0);
			this.chanCheck9.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck9.Name = "chanCheck9";
			this.chanCheck9.Size = new System.Drawing.Size(71, 25);
			this.chanCheck9.TabIndex = 8;
			this.chanCheck9.Text = "09";
			this.chanCheck9.UseVisualStyleBackColor = true;
			this.chanCheck9.CheckedChanged += new System.EventHandler(this.chanCheck9_CheckedChanged);
			// 
			// chanCheck10
			// 
			this.chanCheck10.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck10.Checked = true;
			this.chanCheck10.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck10.ImageIndex = 0;
			this.chanCheck10.ImageList = this.channelLightsImageList;
			this.chanCheck10.Location = new System.Drawing.Point(142, 25);
			this.chanCheck10.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck10.Name = "chanCheck10";
			this.chanCheck10.Size = new System.Drawing.Size(71, 25);
			this.chanCheck10.TabIndex = 9;
			this.chanCheck10.Text = "10";
			this.chanCheck10.UseVisualStyleBackColor = true;
			this.chanCheck10.CheckedChanged += new System.EventHandler(this.chanCheck10_CheckedChanged);
			// 
			// chanCheck11
			// 
			this.chanCheck11.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck11.Checked = true;
			this.chanCheck11.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck11.ImageIndex = 0;
			this.chanCheck11.ImageList = this.channelLightsImageList;
			this.chanCheck11.Location = new System.Drawing.Point(142, 50);
			this.chanCheck11.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck11.Name = "chanCheck11";
			this.chanCheck11.Size = new System.Drawing.Size(71, 25);
			this.chanCheck11.TabIndex = 10;
			this.chanCheck11.Text = "11";
			this.chanCheck11.UseVisualStyleBackColor = true;
			this.chanCheck11.CheckedChanged += new System.EventHandler(this.chanCheck11_CheckedChanged);
			// 
			// chanCheck12
			// 
			this.chanCheck12.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck12.Checked = true;
			this.chanCheck12.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck12.ImageIndex = 0;
			this.chanCheck12.ImageList = this.channelLightsImageList;
			this.chanCheck12.Location = new System.Drawing.Point(142, 75);
			this.chanCheck12.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck12.Name = "chanCheck12";
			this.chanCheck12.Size = new System.Drawing.Size(71, 25);
			this.chanCheck12.TabIndex = 11;
			this.chanCheck12.Text = "12";
			this.chanCheck12.UseVisualStyleBackColor = true;
			this.chanCheck12.CheckedChanged += new System.EventHandler(this.chanCheck12_CheckedChanged);
			// 
			// chanCheck13
			// 
			this.chanCheck13.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck13.Checked = true;
			this.chanCheck13.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck13.ImageIndex = 0;
			this.chanCheck13.ImageList = this.channelLightsImageList;
			this.chanCheck13.Location = new System.Drawing.Point(213, 0);
			this.chanCheck13.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck13.Name = "chanCheck13";
			this.chanCheck13.Size = new System.Drawing.Size(71, 25);
			this.chanCheck13.TabIndex = 12;
			this.chanCheck13.Text = "13";
			this.chanCheck13.UseVisualStyleBackColor = true;
			this.chanCheck13.CheckedChanged += new System.EventHandler(this.chanCheck13_CheckedChanged);
			// 
			// chanCheck14
			// 
			this.chanCheck14.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck14.Checked = true;
			this.chanCheck14.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck14.ImageIndex = 0;
			this.chanCheck14.ImageList = this.channelLightsImageList;
			this.chanCheck14.Location = new System.Drawing.Point(213, 25);
			this.chanCheck14.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck14.Name = "chanCheck14";
			this.chanCheck14.Size = new System.Drawing.Size(71, 25);
			this.chanCheck14.TabIndex = 13;
			this.chanCheck14.Text = "14";
			this.chanCheck14.UseVisualStyleBackColor = true;
			this.chanCheck14.CheckedChanged += new System.EventHandler(this.chanCheck14_CheckedChanged);
			// 
			// chanCheck15
			// 
			this.chanCheck15.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck15.Checked = true;
			this.chanCheck15.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck15.ImageIndex = 0;
			this.chanCheck15.ImageList = this.channelLightsImageList;
			this.chanCheck15.Location = new System.Drawing.Point(213, 50);
			this.chanCheck15.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck15.Name = "chanCheck15";
			this.chanCheck15.Size = new System.Drawing.Size(71, 25);
			this.chanCheck15.TabIndex = 14;
			this.chanCheck15.Text = "15";
			this.chanCheck15.UseVisualStyleBackColor = true;
			this.chanCheck15.CheckedChanged += new System.EventHandler(this.chanCheck15_CheckedChanged);
			// 
			// chanCheck16
			// 
			this.chanCheck16.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chanCheck16.Checked = true;
			this.chanCheck16.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chanCheck16.ImageIndex = 0;
			this.chanCheck16.ImageList = this.channelLightsImageList;
			this.chanCheck16.Location = new System.Drawing.Point(213, 75);
			this.chanCheck16.Margin = new System.Windows.Forms.Padding(0);
			this.chanCheck16.Name = "chanCheck16";
			this.chanCheck16.Size = new System.Drawing.Size(71, 25);
			this.chanCheck16.TabIndex = 15;
			this.chanCheck16.Text = "16";
			this.chanCheck16.UseVisualStyleBackColor = true;
			this.chanCheck16.CheckedChanged += new System.EventHandler(this.chanCheck16_CheckedChanged);
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel4, 2);
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.75F));
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.25F));
			this.tableLayoutPanel4.Controls.Add(this.label5, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.MIDIThruCheck, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.TransmitOnChannelComboBox, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.MIDIThruChannelComboBox, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.MIDIOutputTestChannelComboBox, 1, 2);
			this.tableLayoutPanel4.Controls.Add(this.panel5, 0, 2);
			this.tableLayoutPanel4.Location = new System.Drawing.Point(6, 160);
			this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 3;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(400, 92);
			this.tableLayoutPanel4.TabIndex = 6;
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 6);
			this.label5.Margin = new System.Windows.Forms.Padding(0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(193, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Transmit MIDI to Remote Keyboard On:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// MIDIThruCheck
			// 
			this.MIDIThruCheck.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.MIDIThruCheck.Location = new System.Drawing.Point(93, 27);
			this.MIDIThruCheck.Margin = new System.Windows.Forms.Padding(0);
			this.MIDIThruCheck.Name = "MIDIThruCheck";
			this.MIDIThruCheck.Size = new System.Drawing.Size(106, 24);
			this.MIDIThruCheck.TabIndex = 1;
			this.MIDIThruCheck.Text = "Local MIDI Thru:";
			this.MIDIThruCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.MIDIThruCheck.UseVisualStyleBackColor = true;
			// 
			// TransmitOnChannelComboBox
			// 
			this.TransmitOnChannelComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.TransmitOnChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TransmitOnChannelComboBox.FormattingEnabled = true;
			this.TransmitOnChannelComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.TransmitOnChannelComboBox.Items.AddRange(new object[] {
            "Original MIDI Channel(s)",
            "Channel 1",
            "Channel 2",
            "Channel 3",
            "Channel 4",
            "Channel 5",
            "Channel 6",
            "Channel 7",
            "Channel 8",
            "Channel 9",
            "Channel 10",
            "Channel 11",
            "Channel 12",
            "Channel 13",
            "Channel 14",
            "Channel 15",
            "Channel 16"});
			this.TransmitOnChannelComboBox.Location = new System.Drawing.Point(202, 3);
			this.TransmitOnChannelComboBox.MaxDropDownItems = 17;
			this.TransmitOnChannelComboBox.Name = "TransmitOnChannelComboBox";
			this.TransmitOnChannelComboBox.Size = new System.Drawing.Size(195, 21);
			this.TransmitOnChannelComboBox.TabIndex = 3;
			this.TransmitOnChannelComboBox.SelectedIndexChanged += new System.EventHandler(this.TransmitOnChannelComboBox_SelectedIndexChanged);
			// 
			// MIDIThruChannelComboBox
			// 
			this.MIDIThruChannelComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.MIDIThruChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MIDIThruChannelComboBox.FormattingEnabled = true;
			this.MIDIThruChannelComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.MIDIThruChannelComboBox.Items.AddRange(new object[] {
            "Original MIDI Channel(s)",
            "Channel 1",
            "Channel 2",
            "Channel 3",
            "Channel 4",
            "Channel 5",
            "Channel 6",
            "Channel 7",
            "Channel 8",
            "Channel 9",
            "Channel 10",
            "Channel 11",
            "Channel 12",
            "Channel 13",
            "Channel 14",
            "Channel 15",
            "Channel 16"});
			this.MIDIThruChannelComboBox.Location = new System.Drawing.Point(202, 29);
			this.MIDIThruChannelComboBox.MaxDropDownItems = 17;
			this.MIDIThruChannelComboBox.Name = "MIDIThruChannelComboBox";
			this.MIDIThruChannelComboBox.Size = new System.Drawing.Size(195, 21);
			this.MIDIThruChannelComboBox.TabIndex = 4;
			this.MIDIThruChannelComboBox.SelectedIndexChanged += new System.EventHandler(this.MIDIThruChannelComboBox_SelectedIndexChanged);
			// 
			// MIDIOutputTestChannelComboBox
			// 
			this.MIDIOutputTestChannelComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.MIDIOutputTestChannelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MIDIOutputTestChannelComboBox.FormattingEnabled = true;
			this.MIDIOutputTestChannelComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.MIDIOutputTestChannelComboBox.Items.AddRange(new object[] {
            "Channel 1",
            "Channel 2",
            "Channel 3",
            "Channel 4",
            "Channel 5",
            "Channel 6",
            "Channel 7",
            "Channel 8",
            "Channel 9",
            "Channel 10",
            "Channel 11",
            "Channel 12",
            "Channel 13",
            "Channel 14",
            "Channel 15",
            "Channel 16"});
			this.MIDIOutputTestChannelComboBox.Location = new System.Drawing.Point(202, 61);
			this.MIDIOutputTestChannelComboBox.MaxDropDownItems = 17;
			this.MIDIOutputTestChannelComboBox.Name = "MIDIOutputTestChannelComboBox";
			this.MIDIOutputTestChannelComboBox.Size = new System.Drawing.Size(79, 21);
			this.MIDIOutputTestChannelComboBox.TabIndex = 5;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.TestMIDIOutButton);
			this.panel5.Location = new System.Drawing.Point(3, 55);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(193, 34);
			this.panel5.TabIndex = 6;
			// 
			// TestMIDIOutButton
			// 
			this.TestMIDIOutButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.TestMIDIOutButton.AutoSize = true;
			this.TestMIDIOutButton.Location = new System.Drawing.Point(70, 5);
			this.TestMIDIOutButton.Margin = new System.Windows.Forms.Padding(0);
			this.TestMIDIOutButton.Name = "TestMIDIOutButton";
			this.TestMIDIOutButton.Size = new System.Drawing.Size(119, 23);
			this.TestMIDIOutButton.TabIndex = 2;
			this.TestMIDIOutButton.Text = "Test MIDI Output On:";
			this.TestMIDIOutButton.UseVisualStyleBackColor = true;
			this.TestMIDIOutButton.Click += new System.EventHandler(this.TestMIDIOutButton_Click);
			// 
			// MainPanel
			// 
			this.MainPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.MainPanel.BackColor = System.Drawing.Color.Transparent;
			this.MainPanel.Controls.Add(this.MainPanelBackground);
			this.MainPanel.Controls.Add(this.MainPanelLowerRight);
			this.MainPanel.Controls.Add(this.MainPanelUpperRight);
			this.MainPanel.Controls.Add(this.MainPanelLowerLeft);
			this.MainPanel.Controls.Add(this.MainPanelUpperLeft);
			this.MainPanel.Controls.Add(this.MainPanelLeft);
			this.MainPanel.Controls.Add(this.MainContainerBottom);
			this.MainPanel.Controls.Add(this.MainPanelRight);
			this.MainPanel.Controls.Add(this.MainPanelTop);
			this.MainPanel.Location = new System.Drawing.Point(17, 77);
			this.MainPanel.Margin = new System.Windows.Forms.Padding(0);
			this.MainPanel.Name = "MainPanel";
			this.MainPanel.Size = new System.Drawing.Size(957, 351);
			this.MainPanel.TabIndex = 20;
			// 
			// MainPanelBackground
			// 
			this.MainPanelBackground.BackColor = System.Drawing.Color.White;
			this.MainPanelBackground.Controls.Add(this.DiagnosticPanel);
			this.MainPanelBackground.Controls.Add(this.InternetSetupPanel);
			this.MainPanelBackground.Controls.Add(this.MIDISetupPanel);
			this.MainPanelBackground.Location = new System.Drawing.Point(14, 14);
			this.MainPanelBackground.Name = "MainPanelBackground";
			this.MainPanelBackground.Size = new System.Drawing.Size(928, 323);
			this.MainPanelBackground.TabIndex = 32;
			// 
			// StaffPanel
			// 
			this.StaffPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.StaffPanel.BackColor = System.Drawing.Color.Transparent;
			this.StaffPanel.Location = new System.Drawing.Point(22, 23);
			this.StaffPanel.Margin = new System.Windows.Forms.Padding(0);
			this.StaffPanel.Name = "StaffPanel";
			this.StaffPanel.Size = new System.Drawing.Size(937, 678);
			this.StaffPanel.TabIndex = 10;
			this.StaffPanel.Visible = false;
			this.StaffPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.StaffPanel_Paint);
			// 
			// MainMenu
			// 
			this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.internetMIDIToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.aVControlsToolStripMenuItem,
            this.classroomToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.MainMenu.Location = new System.Drawing.Point(0, 0);
			this.MainMenu.Name = "MainMenu";
			this.MainMenu.Size = new System.Drawing.Size(991, 24);
			this.MainMenu.TabIndex = 27;
			this.MainMenu.Text = "menuStrip1";
			// 
			// internetMIDIToolStripMenuItem
			// 
			this.internetMIDIToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createNewAccountMenuItem,
            this.editExistingAccountMenuItem,
            this.recoverMelreLioBuddyPasswordToolStripMenuItem,
            this.sendLogFileToMelreLioToolStripMenuItem,
            this.toolStripSeparator6,
            this.quitMenuItem});
			this.internetMIDIToolStripMenuItem.Name = "internetMIDIToolStripMenuItem";
			this.internetMIDIToolStripMenuItem.Size = new System.Drawing.Size(85, 20);
			this.internetMIDIToolStripMenuItem.Text = "&Internet MIDI";
			// 
			// aboutInternetMIDIToolStripMenuItem
			// 
			this.aboutInternetMIDIToolStripMenuItem.Name = "aboutInternetMIDIToolStripMenuItem";
			this.aboutInternetMIDIToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
			this.aboutInternetMIDIToolStripMenuItem.Text = "&About Internet MIDI Demo...";
			this.aboutInternetMIDIToolStripMenuItem.Click += new System.EventHandler(this.aboutInternetMIDIToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(293, 6);
			// 
			// createNewAccountMenuItem
			// 
			this.createNewAccountMenuItem.Name = "createNewAccountMenuItem";
			this.createNewAccountMenuItem.Size = new System.Drawing.Size(296, 22);
			this.createNewAccountMenuItem.Text = "&Create New MelreLio Buddy Account...";
			this.createNewAccountMenuItem.Click += new System.EventHandler(this.createNewAccountMenuItem_Click);
			// 
			// editExistingAccountMenuItem
			// 
			this.editExistingAccountMenuItem.Name = "editExistingAccountMenuItem";
			this.editExistingAccountMenuItem.Size = new System.Drawing.Size(296, 22);
			this.editExistingAccountMenuItem.Text = "&Edit an Existing MelreLio Buddy Account...";
			this.editExistingAccountMenuItem.Click += new System.EventHandler(this.editExistingAccountMenuItem_Click);
			// 
			// recoverMelreLioBuddyPasswordToolStripMenuItem
			// 
			this.recoverMelreLioBuddyPasswordToolStripMenuItem.Name = "recoverMelreLioBuddyPasswordToolStripMenuItem";
			this.recoverMelreLioBuddyPasswordToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
			this.recoverMelreLioBuddyPasswordToolStripMenuItem.Text = "&Recover MelreLio Buddy Password...";
			this.recoverMelreLioBuddyPasswordToolStripMenuItem.Click += new System.EventHandler(this.recoverMelreLioBuddyPasswordToolStripMenuItem_Click);
			// 
			// sendLogFileToMelreLioToolStripMenuItem
			// 
			this.sendLogFileToMelreLioToolStripMenuItem.Name = "sendLogFileToMelreLioToolStripMenuItem";
			this.sendLogFileToMelreLioToolStripMenuItem.Size = new System.Drawing.Size(296, 22);
			this.sendLogFileToMelreLioToolStripMenuItem.Text = "&Send Log File to MelreLio...";
			this.sendLogFileToMelreLioToolStripMenuItem.Click += new System.EventHandler(this.sendLogFileToMelreLioToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(293, 6);
			// 
			// quitMenuItem
			// 
			this.quitMenuItem.Name = "quitMenuItem";
			this.quitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.quitMenuItem.Size = new System.Drawing.Size(296, 22);
			this.quitMenuItem.Text = "E&xit";
			this.quitMenuItem.Click += new System.EventHandler(this.quitMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MIDISetupMenuItem,
            this.InternetSetupMenuItem,
            this.DiagnosticMenuItem,
            this.PerformMenuItem,
            this.ClassroomMaestroMenuItem,
            this.toolStripSeparator4,
            this.localKeyboardAnimationToolStripMenuItem,
            this.remoteKeyboardAnimationToolStripMenuItem,
            this.backgroundColorToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.viewToolStripMenuItem.Text = "&View";
			// 
			// MIDISetupMenuItem
			// 
			this.MIDISetupMenuItem.Checked = true;
			this.MIDISetupMenuItem.CheckOnClick = true;
			this.MIDISetupMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MIDISetupMenuItem.Name = "MIDISetupMenuItem";
			this.MIDISetupMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
			this.MIDISetupMenuItem.Size = new System.Drawing.Size(248, 22);
			this.MIDISetupMenuItem.Text = "&MIDI Setup";
			this.MIDISetupMenuItem.Click += new System.EventHandler(this.MIDISetupMenuItem_Click);
			// 
			// InternetSetupMenuItem
			// 
			this.InternetSetupMenuItem.Name = "InternetSetupMenuItem";
			this.InternetSetupMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
			this.InternetSetupMenuItem.Size = new System.Drawing.Size(248, 22);
			this.InternetSetupMenuItem.Text = "&Internet Connection";
			this.InternetSetupMenuItem.Click += new System.EventHandler(this.InternetSetupMenuItem_Click);
			// 
			// DiagnosticMenuItem
			// 
			this.DiagnosticMenuItem.Name = "DiagnosticMenuItem";
			this.DiagnosticMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
			this.DiagnosticMenuItem.Size = new System.Drawing.Size(248, 22);
			this.DiagnosticMenuItem.Text = "&Diagnostic";
			this.DiagnosticMenuItem.Click += new System.EventHandler(this.DiagnosticMenuItem_Click);
			// 
			// PerformMenuItem
			// 
			this.PerformMenuItem.CheckOnClick = true;
			this.PerformMenuItem.Name = "PerformMenuItem";
			this.PerformMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
			this.PerformMenuItem.Size = new System.Drawing.Size(248, 22);
			this.PerformMenuItem.Text = "&Perform";
			this.PerformMenuItem.Click += new System.EventHandler(this.PerformMenuItem_Click);
			// 
			// ClassroomMaestroMenuItem
			// 
			this.ClassroomMaestroMenuItem.Name = "ClassroomMaestroMenuItem";
			this.ClassroomMaestroMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
			this.ClassroomMaestroMenuItem.Size = new System.Drawing.Size(248, 22);
			this.ClassroomMaestroMenuItem.Text = "&Classroom Maestro";
			this.ClassroomMaestroMenuItem.Click += new System.EventHandler(this.ClassroomMaestroMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(245, 6);
			// 
			// localKeyboardAnimationToolStripMenuItem
			// 
			this.localKeyboardAnimationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blueLocalKBMenuItem,
            this.greenLocalKBMenuItem,
            this.redLocalKBMenuItem,
            this.blackWhiteLocalKBMenuItem,
            this.noAnimationLocalKBMenuItem});
			this.localKeyboardAnimationToolStripMenuItem.Name = "localKeyboardAnimationToolStripMenuItem";
			this.localKeyboardAnimationToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
			this.localKeyboardAnimationToolStripMenuItem.Text = "&Local Keyboard Animation";
			// 
			// blueLocalKBMenuItem
			// 
			this.blueLocalKBMenuItem.Name = "blueLocalKBMenuItem";
			this.blueLocalKBMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.blueLocalKBMenuItem.Size = new System.Drawing.Size(220, 22);
			this.blueLocalKBMenuItem.Text = "&Blue";
			this.blueLocalKBMenuItem.Click += new System.EventHandler(this.blueLocalKBMenuItem_Click);
			// 
			// greenLocalKBMenuItem
			// 
			this.greenLocalKBMenuItem.Name = "greenLocalKBMenuItem";
			this.greenLocalKBMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.greenLocalKBMenuItem.Size = new System.Drawing.Size(220, 22);
			this.greenLocalKBMenuItem.Text = "&Green";
			this.greenLocalKBMenuItem.Click += new System.EventHandler(this.greenLocalKBMenuItem_Click);
			// 
			// redLocalKBMenuItem
			// 
			this.redLocalKBMenuItem.Name = "redLocalKBMenuItem";
			this.redLocalKBMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.redLocalKBMenuItem.Size = new System.Drawing.Size(220, 22);
			this.redLocalKBMenuItem.Text = "&Red";
			this.redLocalKBMenuItem.Click += new System.EventHandler(this.redLocalKBMenuItem_Click);
			// 
			// blackWhiteLocalKBMenuItem
			// 
			this.blackWhiteLocalKBMenuItem.Name = "blackWhiteLocalKBMenuItem";
			this.blackWhiteLocalKBMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.blackWhiteLocalKBMenuItem.Size = new System.Drawing.Size(220, 22);
			this.blackWhiteLocalKBMenuItem.Text = "Black and &White";
			this.blackWhiteLocalKBMenuItem.Click += new System.EventHandler(this.blackWhiteLocalKBMenuItem_Click);
			// 
			// noAnimationLocalKBMenuItem
			// 
			this.noAnimationLocalKBMenuItem.Name = "noAnimationLocalKBMenuItem";
			this.noAnimationLocalKBMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.noAnimationLocalKBMenuItem.Size = new System.Drawing.Size(220, 22);
			this.noAnimationLocalKBMenuItem.Text = "&No Animation";
			this.noAnimationLocalKBMenuItem.Click += new System.EventHandler(this.noAnimationLocalKBMenuItem_Click);
			// 
			// remoteKeyboardAnimationToolStripMenuItem
			// 
			this.remoteKeyboardAnimationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blueRemoteKBMenuItem,
            this.greenRemoteKBMenuItem,
            this.redRemoteKBMenuItem,
            this.blackAndWhiteRemoteKBMenuItem,
            this.noAnimationRemoteKBMenuItem});
			this.remoteKeyboardAnimationToolStripMenuItem.Name = "remoteKeyboardAnimationToolStripMenuItem";
			this.remoteKeyboardAnimationToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
			this.remoteKeyboardAnimationToolStripMenuItem.Text = "&Remote Keyboard Animation";
			// 
			// blueRemoteKBMenuItem
			// 
			this.blueRemoteKBMenuItem.Name = "blueRemoteKBMenuItem";
			this.blueRemoteKBMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.blueRemoteKBMenuItem.Size = new System.Drawing.Size(250, 22);
			this.blueRemoteKBMenuItem.Text = "&Blue";
			this.blueRemoteKBMenuItem.Click += new System.EventHandler(this.blueRemoteKBMenuItem_Click);
			// 
			// greenRemoteKBMenuItem
			// 
			this.greenRemoteKBMenuItem.Name = "greenRemoteKBMenuItem";
			this.greenRemoteKBMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.greenRemoteKBMenuItem.Size = new System.Drawing.Size(250, 22);
			this.greenRemoteKBMenuItem.Text = "&Green";
			this.greenRemoteKBMenuItem.Click += new System.EventHandler(this.greenRemoteKBMenuItem_Click);
			// 
			// redRemoteKBMenuItem
			// 
			this.redRemoteKBMenuItem.Name = "redRemoteKBMenuItem";
			this.redRemoteKBMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.redRemoteKBMenuItem.Size = new System.Drawing.Size(250, 22);
			this.redRemoteKBMenuItem.Text = "&Red";
			this.redRemoteKBMenuItem.Click += new System.EventHandler(this.redRemoteKBMenuItem_Click);
			// 
			// blackAndWhiteRemoteKBMenuItem
			// 
			this.blackAndWhiteRemoteKBMenuItem.Name = "blackAndWhiteRemoteKBMenuItem";
			this.blackAndWhiteRemoteKBMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.blackAndWhiteRemoteKBMenuItem.Size = new System.Drawing.Size(250, 22);
			this.blackAndWhiteRemoteKBMenuItem.Text = "Black and &White";
			this.blackAndWhiteRemoteKBMenuItem.Click += new System.EventHandler(this.blackAndWhiteRemoteKBMenuItem_Click);
			// 
			// noAnimationRemoteKBMenuItem
			// 
			this.noAnimationRemoteKBMenuItem.Name = "noAnimationRemoteKBMenuItem";
			this.noAnimationRemoteKBMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
			this.noAnimationRemoteKBMenuItem.Size = new System.Drawing.Size(250, 22);
			this.noAnimationRemoteKBMenuItem.Text = "&No Animation";
			this.noAnimationRemoteKBMenuItem.Click += new System.EventHandler(this.noAnimationRemoteKBMenuItem_Click);
			// 
			// backgroundColorToolStripMenuItem
			// 
			this.backgroundColorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.whiteBGMenuItem,
            this.colonialBlueBGMenuItem,
            this.darkGreenBGMenuItem,
            this.slateBGMenuItem,
            this.brownBGMenuItem,
            this.salmonBGMenuItem,
            this.purpleBGMenuItem,
            this.lightBGMenuItem,
            this.sandBGMenuItem,
            this.blackBGMenuItem});
			this.backgroundColorToolStripMenuItem.Name = "backgroundColorToolStripMenuItem";
			this.backgroundColorToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
			this.backgroundColorToolStripMenuItem.Text = "&Background Color";
			// 
			// whiteBGMenuItem
			// 
			this.whiteBGMenuItem.Name = "whiteBGMenuItem";
			this.whiteBGMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
		}
	}
}
