using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace InternetMIDI
{
	public partial class MainWindow
	{
		/// <summary>
		/// The colours of a lit key, in the order of the animation items and of KeysImages: blue,
		/// green, red, black and white; the fifth choice, No Animation, lights nothing.
		/// </summary>
		static readonly Color[] animationColors = { Color.DodgerBlue, Color.LimeGreen, Color.Red, Color.Gray };
		// The controllers of the left, middle and right pedal: una corda, sostenuto, sustain.
		static readonly byte[] pedalControllers = { 67, 66, 64 };
		// The width of each velocity meter's strip beside the keys.
		const int MeterWidth = 24;
		const int ClickVelocity = 100;
		// How far a pedal is drawn down at value 127, and how far the mouse moves it from 127 to 0.
		const int PedalDrawTravel = 12;
		const int PedalDragTravel = 40;
		// The value a released pedal drops by at each tick of its motion timer.
		const int PedalReleaseStep = 16;

		// The values the mouse last sent for each pedal, the press's height, and the values drawn.
		readonly int[] mousePedalValues = new int[3];
		int pedalPressY;
		readonly int[] shownPedalValues = new int[3];

		private void InitializeKeyboardDisplay()
		{
			SetLocalAnimation(globalSettings.gLocalAnimation);
			SetRemoteAnimation(globalSettings.gRemoteAnimation);
			remotePedalTimer = new System.Timers.Timer(50);
			remotePedalTimer.SynchronizingObject = this;
			remotePedalTimer.Elapsed += new ElapsedEventHandler(remotePedalTimerEventHandler);
			components.Add(remotePedalTimer);
			remotePedalTimer.Start();
		}

		/// <summary>
		/// Repaints the keyboard on the window's thread; called from any thread.
		/// </summary>
		internal static void RedrawKeyboard()
		{
			MainWindow window = sMainWindow;
			if (window == null || window.IsDisposed || !window.IsHandleCreated)
				return;
			if (!window.InvokeRequired)
			{
				window.KeyboardPictureBox.Invalidate();
				return;
			}
			try
			{
				window.BeginInvoke(new MethodInvoker(window.KeyboardPictureBox.Invalidate));
			}
			catch (InvalidOperationException)
			{
				// The window is closing.
			}
		}

		internal static bool IsBlackKey(int note)
		{
			return (0x54A >> (note % 12) & 1) != 0;
		}

		static int WhiteKeysBetween(int from, int to)
		{
			int count = 0;
			for (int note = from; note < to; note++)
				if (!IsBlackKey(note))
					count++;
			return count;
		}

		/// <summary>
		/// Where a key lies when the keys low to high fill area: the white keys share its width;
		/// a black key, 3/5 as wide and 5/8 as high, is centred on the left edge of the white key
		/// after it.
		/// </summary>
		internal static Rectangle KeyRectangle(int note, int low, int high, Rectangle area)
		{
			int whites = WhiteKeysBetween(low, high + 1);
			int index = WhiteKeysBetween(low, note);
			int left = area.Left + area.Width * index / whites;
			if (!IsBlackKey(note))
				return new Rectangle(left, area.Top, area.Left + area.Width * (index + 1) / whites - left, area.Height);
			int width = area.Width * 3 / whites / 5;
			return new Rectangle(left - width / 2, area.Top, width, area.Height * 5 / 8);
		}

		/// <summary>
		/// The key under a point, the black keys first as they lie on top; -1 for none.
		/// </summary>
		internal static int KeyAt(Point point, int low, int high, Rectangle area)
		{
			if (!area.Contains(point))
				return -1;
			for (int pass = 0; pass < 2; pass++)
				for (int note = low; note <= high; note++)
					if (IsBlackKey(note) == (pass == 0) && KeyRectangle(note, low, high, area).Contains(point))
						return note;
			return -1;
		}

		/// <summary>
		/// The colour of a key: the local animation's while it is held locally, else the remote
		/// animation's while it is held remotely; Color.Empty when unlit.
		/// </summary>
		internal static Color KeyColor(bool localDown, bool remoteDown, int localAnimation, int remoteAnimation)
		{
			if (localDown && localAnimation < animationColors.Length)
				return animationColors[localAnimation];
			if (remoteDown && remoteAnimation < animationColors.Length)
				return animationColors[remoteAnimation];
			return Color.Empty;
		}

		/// <summary>
		/// A pedal is pressed fully; dragging up from where it was pressed lets it up, to 0 after
		/// PedalDragTravel pixels.
		/// </summary>
		internal static int PedalValueFromDrag(int pressY, int y)
		{
			return Math.Max(0, Math.Min(127, 127 - (pressY - y) * 127 / PedalDragTravel));
		}

		/// <summary>
		/// The keys' part of the picture: all of it, less the meter strips when they are shown.
		/// </summary>
		Rectangle KeysArea()
		{
			int margin = globalSettings.gShowMeters ? MeterWidth : 0;
			return new Rectangle(margin, 0, KeyboardPictureBox.Width - 2 * margin - 1, KeyboardPictureBox.Height - 1);
		}

		private void KeyboardPictureBox_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			bool meters = globalSettings.gShowMeters;
			g.DrawImage(meters ? KeyboardImage : KeyboardNoMetersImage, KeyboardPictureBox.ClientRectangle);
			DrawKeys(g, KeysArea());
			if (!meters)
				return;
			int height = KeyboardPictureBox.Height - 20;
			DrawMeter(g, new Rectangle(6, 10, MeterWidth - 12, height), Module1.lastLocalVelocity);
			DrawMeter(g, new Rectangle(KeyboardPictureBox.Width - MeterWidth + 6, 10, MeterWidth - 12, height), Module1.lastRemoteVelocity);
		}

		/// <summary>
		/// Draws the keys shown in area, each in its colour while it is held; the CM view draws
		/// its keyboard with it too.
		/// </summary>
		internal void DrawKeys(Graphics g, Rectangle area)
		{
			byte[] local = new byte[128];
			byte[] remote = new byte[128];
			Module1.LockDownKeys();
			try
			{
				Module1.localDownKeys.CopyTo(local, 0);
				Module1.remoteDownKeys.CopyTo(remote, 0);
			}
			finally
			{
				Module1.UnlockDownKeys();
			}
			int low = globalSettings.gLowestKey;
			int high = globalSettings.gHighestKey;
			// The white keys first, so that the black keys lie on them.
			for (int pass = 0; pass < 2; pass++)
				for (int note = low; note <= high; note++)
				{
					bool black = IsBlackKey(note);
					if (black != (pass == 1))
						continue;
					Color color = KeyColor(local[note] > 0, remote[note] > 0, globalSettings.gLocalAnimation, globalSettings.gRemoteAnimation);
					Rectangle key = KeyRectangle(note, low, high, area);
					using (Brush brush = new SolidBrush(color.IsEmpty ? (black ? Color.Black : Color.White) : color))
						g.FillRectangle(brush, key);
					g.DrawRectangle(Pens.Black, key);
				}
		}

		private void DrawMeter(Graphics g, Rectangle meter, int velocity)
		{
			g.DrawImage(metersImage, meter);
			int height = meter.Height * velocity / 127;
			g.FillRectangle(Brushes.Orange, meter.X, meter.Bottom - height, meter.Width, height);
			g.DrawRectangle(Pens.Black, meter);
		}

		/// <summary>
		/// A message played with the mouse: counted as a click event, then handled as local input,
		/// so it goes through thru, onto the keyboard and to the send queue like device input.
		/// </summary>
		private unsafe void PlayMouseMessage(int status, int data1, int data2)
		{
			byte* data = stackalloc byte[3];
			data[0] = (byte)status;
			data[1] = (byte)data1;
			data[2] = (byte)data2;
			midiEvent click = new midiEvent();
			click.status = (byte)Module1.typeFromStatusByte(data[0]);
			click.data2 = data[2];
			Module1.MIDIClickEvent(&click);
			HandleLocalMIDI(data, timeGetTime() - localbasetime, 3, false, true);
		}

		private void KeyboardPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			int note = KeyAt(e.Location, globalSettings.gLowestKey, globalSettings.gHighestKey, KeysArea());
			if (note < 0)
				return;
			clickedNote = note;
			PlayMouseMessage(0x90, note, ClickVelocity);
		}

		private void KeyboardPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (clickedNote < 0)
				return;
			PlayMouseMessage(0x80, clickedNote, 0);
			clickedNote = -1;
		}

		private void SendPedal(int dex, int value)
		{
			mousePedalValues[dex] = value;
			PlayMouseMessage(0xB0, pedalControllers[dex], value);
		}

		// The left and right pedals spring back through their motion timers; the middle one has none.
		System.Timers.Timer PedalMotionTimer(int dex)
		{
			return dex == 0 ? leftPedalMotionTimer : dex == 2 ? rightPedalMotionTimer : null;
		}

		private void pedalsPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			lastPedalDex = Math.Max(0, Math.Min(2, e.X * 3 / pedalsPictureBox.Width));
			if (PedalMotionTimer(lastPedalDex) != null)
				PedalMotionTimer(lastPedalDex).Stop();
			pedalPressY = e.Y;
			SendPedal(lastPedalDex, 127);
		}

		private void pedalsPictureBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (lastPedalDex < 0)
				return;
			int value = PedalValueFromDrag(pedalPressY, e.Y);
			if (value != mousePedalValues[lastPedalDex])
				SendPedal(lastPedalDex, value);
		}

		private void pedalsPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (lastPedalDex < 0)
				return;
			if (PedalMotionTimer(lastPedalDex) != null)
				PedalMotionTimer(lastPedalDex).Start();
			else
				SendPedal(lastPedalDex, 0);
			lastPedalDex = -1;
		}

		private void StepPedalRelease(int dex)
		{
			// A tick queued on the window's thread before the timer stopped comes after the last step.
			if (!PedalMotionTimer(dex).Enabled)
				return;
			SendPedal(dex, Math.Max(0, mousePedalValues[dex] - PedalReleaseStep));
			if (mousePedalValues[dex] == 0)
				PedalMotionTimer(dex).Stop();
		}

		private void leftPedalTimerEventHandler(object source, ElapsedEventArgs e)
		{
			StepPedalRelease(0);
		}

		private void rightPedalTimerEventHandler(object source, ElapsedEventArgs e)
		{
			StepPedalRelease(2);
		}

		/// <summary>
		/// The value a pedal is drawn at: nothing below the calibrated value it reacts at.
		/// </summary>
		int ShownPedalValue(int dex)
		{
			int value = Module1.pedalValues[pedalControllers[dex]];
			return value >= globalSettings.gPedalReactValue ? value : 0;
		}

		/// <summary>
		/// Moves the pedals on screen when the local input or the peer changed them.
		/// </summary>
		private void remotePedalTimerEventHandler(object source, ElapsedEventArgs e)
		{
			for (int dex = 0; dex < 3; dex++)
				if (ShownPedalValue(dex) != shownPedalValues[dex])
				{
					pedalsPictureBox.Invalidate();
					return;
				}
		}

		private void pedalsPictureBox_Paint(object sender, PaintEventArgs e)
		{
			Image[] images = { leftPedalImage, middlePedalImage, rightPedalImage };
			int width = pedalsPictureBox.Width;
			for (int dex = 0; dex < 3; dex++)
			{
				shownPedalValues[dex] = ShownPedalValue(dex);
				Rectangle pedal = new Rectangle(width * (2 * dex + 1) / 6 - 12, 4 + shownPedalValues[dex] * PedalDrawTravel / 127, 24, pedalsPictureBox.Height - 9 - PedalDrawTravel);
				e.Graphics.DrawImage(images[dex], pedal);
				e.Graphics.FillRectangle(shownPedalValues[dex] > 0 ? Brushes.DarkGoldenrod : Brushes.Goldenrod, pedal);
				e.Graphics.DrawRectangle(Pens.Black, pedal);
			}
		}

		private void SetLocalAnimation(int choice)
		{
			globalSettings.gLocalAnimation = choice;
			ShowAnimationChoice(LocalAnimationComboBox, choice, blueLocalKBMenuItem, greenLocalKBMenuItem, redLocalKBMenuItem, blackWhiteLocalKBMenuItem, noAnimationLocalKBMenuItem);
		}

		private void SetRemoteAnimation(int choice)
		{
			globalSettings.gRemoteAnimation = choice;
			ShowAnimationChoice(RemoteAnimationComboBox, choice, blueRemoteKBMenuItem, greenRemoteKBMenuItem, redRemoteKBMenuItem, blackAndWhiteRemoteKBMenuItem, noAnimationRemoteKBMenuItem);
		}

		private void ShowAnimationChoice(ComboBox combo, int choice, params ToolStripMenuItem[] items)
		{
			combo.SelectedIndex = choice;
			for (int i = 0; i < items.Length; i++)
				items[i].Checked = i == choice;
			KeyboardPictureBox.Invalidate();
		}

		private void LocalAnimationComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (LocalAnimationComboBox.SelectedIndex >= 0)
				SetLocalAnimation(LocalAnimationComboBox.SelectedIndex);
		}

		private void RemoteAnimationComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (RemoteAnimationComboBox.SelectedIndex >= 0)
				SetRemoteAnimation(RemoteAnimationComboBox.SelectedIndex);
		}

		private void blueLocalKBMenuItem_Click(object sender, EventArgs e)
		{
			SetLocalAnimation(0);
		}

		private void greenLocalKBMenuItem_Click(object sender, EventArgs e)
		{
			SetLocalAnimation(1);
		}

		private void redLocalKBMenuItem_Click(object sender, EventArgs e)
		{
			SetLocalAnimation(2);
		}

		private void blackWhiteLocalKBMenuItem_Click(object sender, EventArgs e)
		{
			SetLocalAnimation(3);
		}

		private void noAnimationLocalKBMenuItem_Click(object sender, EventArgs e)
		{
			SetLocalAnimation(4);
		}

		private void blueRemoteKBMenuItem_Click(object sender, EventArgs e)
		{
			SetRemoteAnimation(0);
		}

		private void greenRemoteKBMenuItem_Click(object sender, EventArgs e)
		{
			SetRemoteAnimation(1);
		}

		private void redRemoteKBMenuItem_Click(object sender, EventArgs e)
		{
			SetRemoteAnimation(2);
		}

		private void blackAndWhiteRemoteKBMenuItem_Click(object sender, EventArgs e)
		{
			SetRemoteAnimation(3);
		}

		private void noAnimationRemoteKBMenuItem_Click(object sender, EventArgs e)
		{
			SetRemoteAnimation(4);
		}

		private void CalibrateButton_Click(object sender, EventArgs e)
		{
			using (CalibrateDialog dialog = new CalibrateDialog())
			{
				dialog.LowestKey = globalSettings.gLowestKey;
				dialog.HighestKey = globalSettings.gHighestKey;
				dialog.PedalReactValue = globalSettings.gPedalReactValue;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				if (dialog.HighestKey > dialog.LowestKey)
				{
					globalSettings.gLowestKey = dialog.LowestKey;
					globalSettings.gHighestKey = dialog.HighestKey;
				}
				globalSettings.gPedalReactValue = dialog.PedalReactValue;
			}
			KeyboardPictureBox.Invalidate();
			pedalsPictureBox.Invalidate();
		}

		private void keyboardDisplayOptionsButton_Click(object sender, EventArgs e)
		{
			using (KeyboardDisplayOptionsDialog dialog = new KeyboardDisplayOptionsDialog())
			{
				dialog.ShowMeters = globalSettings.gShowMeters;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					globalSettings.gShowMeters = dialog.ShowMeters;
			}
			KeyboardPictureBox.Invalidate();
		}
	}
}
