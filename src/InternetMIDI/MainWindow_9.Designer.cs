using System;
using System.Drawing;
using System.Windows.Forms;

namespace InternetMIDI
{
	public partial class MainWindow : Form
	{
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			// 
			// internetInLightPictureBox
			// 
			MIDISetupButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MIDISetupButton_MouseDown);
			this.internetInLightPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.internetInLightPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.internetInLightPictureBox.Location = new System.Drawing.Point(12, 4);
			this.internetInLightPictureBox.Margin = new System.Windows.Forms.Padding(0);
			this.internetInLightPictureBox.Name = "internetInLightPictureBox";
			this.internetInLightPictureBox.Size = new System.Drawing.Size(42, 39);
			this.internetInLightPictureBox.TabIndex = 6;
			this.internetInLightPictureBox.TabStop = false;
			this.toolTip.SetToolTip(this.internetInLightPictureBox, "MIDI Reception Indicator: Shows the flow of incoming MIDI and communications data" +
				".");
			this.internetInLightPictureBox.MouseLeave += new System.EventHandler(this.internetInLightPictureBox_MouseLeave);
			this.internetInLightPictureBox.Click += new System.EventHandler(this.internetInLightPictureBox_Click);
			this.internetInLightPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.internetInLightPictureBox_MouseDown);
			// 
			// KeysImages
			// 
			this.KeysImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("KeysImages.ImageStream")));
			this.KeysImages.TransparentColor = System.Drawing.Color.Transparent;
			this.KeysImages.Images.SetKeyName(0, "KeysBlue.png");
			this.KeysImages.Images.SetKeyName(1, "KeysGreen.png");
			this.KeysImages.Images.SetKeyName(2, "KeysRed.png");
			this.KeysImages.Images.SetKeyName(3, "KeysB&W.png");
			// 
			// InOutLightImages
			// 
			this.InOutLightImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("InOutLightImages.ImageStream")));
			this.InOutLightImages.TransparentColor = System.Drawing.Color.Transparent;
			this.InOutLightImages.Images.SetKeyName(0, "InOutLight00.png");
			this.InOutLightImages.Images.SetKeyName(1, "InOutLight01.png");
			this.InOutLightImages.Images.SetKeyName(2, "InOutLight02.png");
			this.InOutLightImages.Images.SetKeyName(3, "InOutLight03.png");
			this.InOutLightImages.Images.SetKeyName(4, "InOutLight04.png");
			this.InOutLightImages.Images.SetKeyName(5, "InOutLight05.png");
			this.InOutLightImages.Images.SetKeyName(6, "InOutLight06.png");
			this.InOutLightImages.Images.SetKeyName(7, "InOutLight07.png");
			this.InOutLightImages.Images.SetKeyName(8, "InOutLight08.png");
			this.InOutLightImages.Images.SetKeyName(9, "InOutLight09.png");
			this.InOutLightImages.Images.SetKeyName(10, "InOutLight10.png");
			// 
			// pedalsPictureBox
			// 
			this.pedalsPictureBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.pedalsPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.pedalsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pedalsPictureBox.Image")));
			this.pedalsPictureBox.Location = new System.Drawing.Point(417, 631);
			this.pedalsPictureBox.Margin = new System.Windows.Forms.Padding(0);
			this.pedalsPictureBox.Name = "pedalsPictureBox";
			this.pedalsPictureBox.Size = new System.Drawing.Size(141, 70);
			this.pedalsPictureBox.TabIndex = 28;
			this.pedalsPictureBox.TabStop = false;
			this.pedalsPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pedalsPictureBox_MouseMove);
			this.pedalsPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pedalsPictureBox_MouseDown);
			this.pedalsPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pedalsPictureBox_MouseUp);
			// 
			// ClassroomMaestroButtonImageList
			// 
			this.ClassroomMaestroButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ClassroomMaestroButtonImageList.ImageStream")));
			this.ClassroomMaestroButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.ClassroomMaestroButtonImageList.Images.SetKeyName(0, "cm-active.png");
			this.ClassroomMaestroButtonImageList.Images.SetKeyName(1, "cm-default.png");
			this.ClassroomMaestroButtonImageList.Images.SetKeyName(2, "cm-inactive.png");
			this.ClassroomMaestroButtonImageList.Images.SetKeyName(3, "cm-press.png");
			// 
			// sendMIDIButtonImages
			// 
			this.sendMIDIButtonImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("sendMIDIButtonImages.ImageStream")));
			this.sendMIDIButtonImages.TransparentColor = System.Drawing.Color.Transparent;
			this.sendMIDIButtonImages.Images.SetKeyName(0, "SendMIDI-default.png");
			this.sendMIDIButtonImages.Images.SetKeyName(1, "SendMIDI-pressed.png");
			this.sendMIDIButtonImages.Images.SetKeyName(2, "SendMIDI-activepressed.png");
			this.sendMIDIButtonImages.Images.SetKeyName(3, "SendMIDI-active.png");
			// 
			// receiveMIDIButtonImages
			// 
			this.receiveMIDIButtonImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("receiveMIDIButtonImages.ImageStream")));
			this.receiveMIDIButtonImages.TransparentColor = System.Drawing.Color.Transparent;
			this.receiveMIDIButtonImages.Images.SetKeyName(0, "ReceiveMIDI-default.png");
			this.receiveMIDIButtonImages.Images.SetKeyName(1, "ReceiveMIDI-pressed.png");
			this.receiveMIDIButtonImages.Images.SetKeyName(2, "ReceiveMIDI-activepressed.png");
			this.receiveMIDIButtonImages.Images.SetKeyName(3, "ReceiveMIDI-active.png");
			// 
			// cameraActiveImages
			// 
			this.cameraActiveImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cameraActiveImages.ImageStream")));
			this.cameraActiveImages.TransparentColor = System.Drawing.Color.Transparent;
			this.cameraActiveImages.Images.SetKeyName(0, "camera1-active.png");
			this.cameraActiveImages.Images.SetKeyName(1, "camera2-active.png");
			this.cameraActiveImages.Images.SetKeyName(2, "camera3-active.png");
			this.cameraActiveImages.Images.SetKeyName(3, "camera4-active.png");
			this.cameraActiveImages.Images.SetKeyName(4, "camera5-active.png");
			this.cameraActiveImages.Images.SetKeyName(5, "camera6-active.png");
			this.cameraActiveImages.Images.SetKeyName(6, "camera7-active.png");
			this.cameraActiveImages.Images.SetKeyName(7, "camera8-active.png");
			this.cameraActiveImages.Images.SetKeyName(8, "camera9-active.png");
			// 
			// openMIDIFile
			// 
			this.openMIDIFile.FileName = "openFileDialog1";
			this.openMIDIFile.Filter = "MIDI Files|*.mid";
			// 
			// openMIDIFileDialog
			// 
			this.openMIDIFileDialog.FileName = "openFileDialog1";
			this.openMIDIFileDialog.Filter = "MIDI Files|*.mid";
			// 
			// cameraActivePressedImages
			// 
			this.cameraActivePressedImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("cameraActivePressedImages.ImageStream")));
			this.cameraActivePressedImages.TransparentColor = System.Drawing.Color.Transparent;
			this.cameraActivePressedImages.Images.SetKeyName(0, "camera1-active.png");
			this.cameraActivePressedImages.Images.SetKeyName(1, "camera2-active.png");
			this.cameraActivePressedImages.Images.SetKeyName(2, "camera3-active.png");
			this.cameraActivePressedImages.Images.SetKeyName(3, "camera4-active.png");
			this.cameraActivePressedImages.Images.SetKeyName(4, "camera5-active.png");
			this.cameraActivePressedImages.Images.SetKeyName(5, "camera6-active.png");
			this.cameraActivePressedImages.Images.SetKeyName(6, "camera7-active.png");
			this.cameraActivePressedImages.Images.SetKeyName(7, "camera8-active.png");
			this.cameraActivePressedImages.Images.SetKeyName(8, "camera9-active.png");
			// 
			// MainWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(991, 721);
			this.Controls.Add(this.pedalsPictureBox);
			this.Controls.Add(this.flickerFreePanel1);
			this.Controls.Add(this.MainMenu);
			this.Controls.Add(this.MainPanel);
			this.Controls.Add(this.KeyboardPictureBox);
			this.Controls.Add(this.StaffPanel);
			this.Controls.Add(this.WindowFrameLowerRight);
			this.Controls.Add(this.WindowFrameLowerLeft);
			this.Controls.Add(this.WindowFrameBottom);
			this.Controls.Add(this.WindowFrameRight);
			this.Controls.Add(this.WindowFrameLeft);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.MainMenu;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MinimumSize = new System.Drawing.Size(999, 741);
			this.Name = "MainWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Internet MIDI Demo";
			this.TransparencyKey = System.Drawing.Color.Fuchsia;
			this.Load += new System.EventHandler(this.MainWindow_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyUp);
			this.Resize += new System.EventHandler(this.MainWindow_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.WindowFrameUpperLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WindowFrameUpperRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WindowFrameLowerLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.KeyboardPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WindowFrameLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WindowFrameRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WindowFrameBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WindowFrameLowerRight)).EndInit();
			this.tableLayoutPanel17.ResumeLayout(false);
			this.tableLayoutPanel17.PerformLayout();
			this.tableLayoutPanel18.ResumeLayout(false);
			this.tableLayoutPanel19.ResumeLayout(false);
			this.tableLayoutPanel19.PerformLayout();
			this.tableLayoutPanel20.ResumeLayout(false);
			this.InternetSetupPanel.ResumeLayout(false);
			this.InternetSetupPanel.PerformLayout();
			this.BuddyListTabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel8.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainPanelTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MainPanelRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MainContainerBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MainPanelLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MainPanelUpperLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MainPanelLowerLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MainPanelUpperRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MainPanelLowerRight)).EndInit();
			this.DiagnosticPanel.ResumeLayout(false);
			this.DiagnosticPanel.PerformLayout();
			this.tableLayoutPanel9.ResumeLayout(false);
			this.tableLayoutPanel21.ResumeLayout(false);
			this.tableLayoutPanel21.PerformLayout();
			this.tableLayoutPanel22.ResumeLayout(false);
			this.tableLayoutPanel10.ResumeLayout(false);
			this.tableLayoutPanel10.PerformLayout();
			this.tableLayoutPanel11.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tableLayoutPanel16.ResumeLayout(false);
			this.tableLayoutPanel12.ResumeLayout(false);
			this.tableLayoutPanel12.PerformLayout();
			this.tableLayoutPanel13.ResumeLayout(false);
			this.MIDISetupPanel.ResumeLayout(false);
			this.MIDISetupPanel.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.chanChecksPanel.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.MainPanel.ResumeLayout(false);
			this.MainPanel.PerformLayout();
			this.MainPanelBackground.ResumeLayout(false);
			this.MainMenu.ResumeLayout(false);
			this.MainMenu.PerformLayout();
			this.flickerFreePanel1.ResumeLayout(false);
			this.flickerFreePanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.internetOutLightPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cameraPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.micPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ClassroomMaestroButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.onlineStatusLight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.delayUpDownButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PerformButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DiagnosticButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InternetSetupButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MIDISetupButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.internetInLightPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pedalsPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
