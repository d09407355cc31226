using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using CoreAudioApi;
using SKYPE4COMLib;

namespace InternetMIDI
{
	public partial class MainWindow
	{
		// The microphone (Core Audio's), and whether Alt-click locked it open: auto mute leaves a
		// locked microphone open.
		MMDevice microphone = new MMDeviceEnumerator().GetDefaultAudioEndpoint(EDataFlow.eCapture, ERole.eCommunications);
		bool micLocked;

		/// <summary>
		/// The camera an Alt-click moves to from index: the next of count, after the last the first.
		/// </summary>
		internal static int NextCameraIndex(int index, int count)
		{
			return count == 0 ? 0 : (index + 1) % count;
		}

		/// <summary>
		/// A click on the microphone: Alt locks it open, or unlocks it and leaves it open; a plain
		/// click mutes an open one, ending its lock, or opens a muted one.
		/// </summary>
		internal static void MicClick(bool alt, ref bool muted, ref bool locked)
		{
			if (alt)
			{
				locked = !locked;
				muted = false;
			}
			else
			{
				muted = !muted;
				locked = false;
			}
		}

		internal static bool AutoMutes(bool autoMute, bool muted, bool locked)
		{
			return autoMute && !muted && !locked;
		}

		private void RestoreAVControls()
		{
			cameraPictureBox.Paint += new PaintEventHandler(AVButton_Paint);
			micPictureBox.Paint += new PaintEventHandler(AVButton_Paint);
			Disposed += (sender, e) => StopSkypeTimers();
			ShowAVControls();
		}

		/// <summary>
		/// Shows the camera and microphone states with their images and, as the art is blank, with
		/// a colour and the state's name.
		/// </summary>
		private void ShowAVControls()
		{
			Image[] active = { camera1ActiveImage, camera2ActiveImage, camera3ActiveImage, camera4ActiveImage, camera5ActiveImage,
				camera6ActiveImage, camera7ActiveImage, camera8ActiveImage, camera9ActiveImage };
			Image[] activePressed = { camera1ActivePressedImage, camera2ActivePressedImage, camera3ActivePressedImage, camera4ActivePressedImage,
				camera5ActivePressedImage, camera6ActivePressedImage, camera7ActivePressedImage, camera8ActivePressedImage, camera9ActivePressedImage };
			bool pressed = cameraButtonIsPressed && currentCallID != 0;
			if (currentCallID == 0)
				ShowAVButton(cameraPictureBox, cameraButtonInactiveImage, "No video", Color.Gray, false);
			else if (!Skype.Video)
				ShowAVButton(cameraPictureBox, pressed ? cameraButtonOffPressedImage : cameraButtonOffImage, "Video off", Color.Firebrick, pressed);
			else if (connectedCameras.Count > 1 && currentCameraIndex < active.Length)
				ShowAVButton(cameraPictureBox, (pressed ? activePressed : active)[currentCameraIndex], "Camera " + (currentCameraIndex + 1), Color.ForestGreen, pressed);
			else
				ShowAVButton(cameraPictureBox, pressed ? cameraButtonActivePressedImage : cameraButtonActiveImage, "Video", Color.ForestGreen, pressed);
			pressed = micButtonIsPressed && currentCallID != 0;
			if (currentCallID == 0)
				ShowAVButton(micPictureBox, micButtonInactiveImage, "No mic", Color.Gray, false);
			else if (microphone.AudioEndpointVolume.Mute)
				ShowAVButton(micPictureBox, pressed ? micButtonMutedPressedImage : micButtonMutedImage, "Muted", Color.Firebrick, pressed);
			else if (micLocked)
				ShowAVButton(micPictureBox, pressed ? micButtonLockedPressedImage : micButtonLockedImage, "Locked", Color.DarkOrange, pressed);
			else
				ShowAVButton(micPictureBox, pressed ? micButtonActivePressedImage : micButtonActiveImage, "Mic on", Color.ForestGreen, pressed);
		}

		private static void ShowAVButton(PictureBox button, Image image, string state, Color color, bool pressed)
		{
			button.Image = image;
			button.Tag = state;
			button.BackColor = pressed ? ControlPaint.Dark(color) : color;
			button.Invalidate();
		}

		private void AVButton_Paint(object sender, PaintEventArgs e)
		{
			PictureBox button = (PictureBox)sender;
			TextRenderer.DrawText(e.Graphics, (string)button.Tag, button.Font, button.ClientRectangle, Color.White,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		}

		/// <summary>
		/// On: attaches to the call host and calls the connected peer, or waits for a connection.
		/// Off: ends the call.
		/// </summary>
		private void aVControlsOnMenuItem_Click(object sender, EventArgs e)
		{
			if (aVControlsOnMenuItem.Checked)
			{
				AVControlsOff();
				return;
			}
			aVControlsOnMenuItem.Checked = true;
			skypeConnectionTimer = new System.Timers.Timer(1000);
			skypeConnectionTimer.SynchronizingObject = this;
			skypeConnectionTimer.Elapsed += new ElapsedEventHandler(skypeConnectionTimerEventHandler);
			skypeQueryTimer = new System.Timers.Timer(500);
			skypeQueryTimer.SynchronizingObject = this;
			skypeQueryTimer.Elapsed += new ElapsedEventHandler(skypeQueryTimerEventHandler);
			skypeConnectionTimer.Start();
			skypeConnectionTimerEventHandler(null, null);
		}

		private void AVControlsOff()
		{
			aVControlsOnMenuItem.Checked = false;
			StopSkypeTimers();
			if (currentCallID != 0)
				Skype.CallById(currentCallID).Finish();
			currentCallID = 0;
			autoMuteMicTimer.Stop();
			ShowAVControls();
		}

		private void StopSkypeTimers()
		{
			if (skypeConnectionTimer != null)
				skypeConnectionTimer.Dispose();
			if (skypeQueryTimer != null)
				skypeQueryTimer.Dispose();
			skypeConnectionTimer = skypeQueryTimer = null;
		}

		private void AttachToSkype()
		{
			if (attachedToSkype)
				return;
			Skype.Attach();
			attachedToSkype = Skype.Attached;
			connectedCameras = new List<string>(Skype.Cameras);
			currentCameraIndex = Math.Max(0, connectedCameras.IndexOf(globalSettings.gCamera));
			Skype.VideoIn = connectedCameras[currentCameraIndex];
		}

		/// <summary>
		/// Attaches to the call host, then calls the peer once connected.
		/// </summary>
		private void skypeConnectionTimerEventHandler(object source, ElapsedEventArgs e)
		{
			if (!aVControlsOnMenuItem.Checked || currentCallID != 0)
				return;
			AttachToSkype();
			if (!attachedToSkype || !Module1.IsIMConnected())
				return;
			currentCallID = Skype.PlaceCall(connectingName).Id;
			skypeConnectionTimer.Stop();
			skypeQueryTimer.Start();
			ShowAVControls();
		}

		/// <summary>
		/// Follows the call: when the peer's host ends it, or the connection ends, A/V goes off.
		/// </summary>
		private void skypeQueryTimerEventHandler(object source, ElapsedEventArgs e)
		{
			if (currentCallID != 0 && (!Module1.IsIMConnected() || Skype.CallById(currentCallID).Status == TCallStatus.clsFinished))
				AVControlsOff();
		}

		private void aVControlsDialogMenuItem_Click(object sender, EventArgs e)
		{
			AttachToSkype();
			using (avControlsDialog = new AVControlsDialog(connectedCameras.ToArray(), currentCameraIndex, globalSettings.gAutoMuteMic, globalSettings.gAutoMuteDelay))
			{
				if (avControlsDialog.ShowDialog(this) != DialogResult.OK)
					return;
				currentCameraIndex = avControlsDialog.CameraIndex;
				Skype.VideoIn = globalSettings.gCamera = connectedCameras[currentCameraIndex];
				globalSettings.gAutoMuteMic = avControlsDialog.AutoMute;
				globalSettings.gAutoMuteDelay = avControlsDialog.AutoMuteDelay;
			}
			ShowAVControls();
		}

		/// <summary>
		/// During a call: turns video on or off, or with Alt moves to the next camera.
		/// </summary>
		private void cameraPictureBox_Click(object sender, EventArgs e)
		{
			cameraButtonIsPressed = false;
			if (currentCallID != 0 && (ModifierKeys & Keys.Alt) != 0)
			{
				currentCameraIndex = NextCameraIndex(currentCameraIndex, connectedCameras.Count);
				Skype.VideoIn = globalSettings.gCamera = connectedCameras[currentCameraIndex];
			}
			else if (currentCallID != 0)
				Skype.Video = !Skype.Video;
			ShowAVControls();
		}

		private void cameraPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			cameraButtonIsPressed = true;
			ShowAVControls();
		}

		private void cameraPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			cameraPictureBox_MouseLeave(sender, e);
		}

		private void cameraPictureBox_MouseLeave(object sender, EventArgs e)
		{
			cameraButtonIsPressed = false;
			ShowAVControls();
		}

		/// <summary>
		/// During a call: mutes or opens the microphone, or with Alt locks it open (MicClick).
		/// </summary>
		private void micPictureBox_Click(object sender, EventArgs e)
		{
			micButtonIsPressed = false;
			if (currentCallID != 0)
			{
				bool muted = microphone.AudioEndpointVolume.Mute;
				MicClick((ModifierKeys & Keys.Alt) != 0, ref muted, ref micLocked);
				microphone.AudioEndpointVolume.Mute = muted;
			}
			ShowAVControls();
		}

		private void micPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			micButtonIsPressed = true;
			ShowAVControls();
		}

		private void micPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			micPictureBox_MouseLeave(sender, e);
		}

		private void micPictureBox_MouseLeave(object sender, EventArgs e)
		{
			micButtonIsPressed = false;
			ShowAVControls();
		}

		/// <summary>
		/// A note played here, with auto mute chosen, mutes the open microphone after the delay.
		/// </summary>
		private void AutoMuteMicWhilePlaying()
		{
			if (currentCallID == 0 || autoMuteMicTimer.Enabled || !AutoMutes(globalSettings.gAutoMuteMic, microphone.AudioEndpointVolume.Mute, micLocked))
				return;
			autoMuteMicTimer.Interval = globalSettings.gAutoMuteDelay * 1000;
			autoMuteMicTimer.Start();
		}

		private void autoMuteMicTimerEventHandler(object source, ElapsedEventArgs e)
		{
			try
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					if (currentCallID != 0 && AutoMutes(globalSettings.gAutoMuteMic, microphone.AudioEndpointVolume.Mute, micLocked))
						microphone.AudioEndpointVolume.Mute = true;
					ShowAVControls();
				}));
			}
			catch (InvalidOperationException)
			{
				// The window is closing.
			}
		}

		// The internet lights press like buttons (lit while held) and show the Diagnostic view, where
		// the incoming and outgoing data are logged.
		private void internetInLightPictureBox_Click(object sender, EventArgs e)
		{
			ShowLight(internetInLightPictureBox, internetInLightLevel);
			ShowView(Mode.Diagnostic);
		}

		private void internetInLightPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			ShowLight(internetInLightPictureBox, InternetLightLit);
		}

		private void internetInLightPictureBox_MouseLeave(object sender, EventArgs e)
		{
			ShowLight(internetInLightPictureBox, internetInLightLevel);
		}

		private void internetOutLightPictureBox_Click(object sender, EventArgs e)
		{
			ShowLight(internetOutLightPictureBox, internetOutLightLevel);
			ShowView(Mode.Diagnostic);
		}

		private void internetOutLightPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			ShowLight(internetOutLightPictureBox, InternetLightLit);
		}

		private void internetOutLightPictureBox_MouseLeave(object sender, EventArgs e)
		{
			ShowLight(internetOutLightPictureBox, internetOutLightLevel);
		}
	}
}
