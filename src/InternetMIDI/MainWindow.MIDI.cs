using System;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace InternetMIDI
{
	public partial class MainWindow
	{
		// The window the static MIDI callbacks reach.
		internal static MainWindow sMainWindow;
		// Set when the window closes, to end the device monitor thread.
		ManualResetEvent monitorDevicesStop = new ManualResetEvent(false);
		// The light of each channel check, from 10 (lit) down to 0; channelLightTimer dims them.
		readonly int[] channelLightLevels = new int[16];
		const int ChannelLightLit = 10;

		CheckBox[] ChannelChecks
		{
			get
			{
				return new CheckBox[] { chanCheck1, chanCheck2, chanCheck3, chanCheck4, chanCheck5, chanCheck6, chanCheck7, chanCheck8,
					chanCheck9, chanCheck10, chanCheck11, chanCheck12, chanCheck13, chanCheck14, chanCheck15, chanCheck16 };
			}
		}

		/// <summary>
		/// Lists "None" and the MIDI devices in the two popups and selects the ones the settings
		/// name, which opens them.
		/// </summary>
		private void BuildPortPopups()
		{
			FillPortPopup(MIDIInputComboBox, Module1.GetMIDIInputDeviceNames(), globalSettings.gMIDIInputDevice);
			FillPortPopup(MIDIOutputComboBox, Module1.GetMIDIOutputDeviceNames(), globalSettings.gMIDIOutputDevice);
		}

		private static void FillPortPopup(ComboBox popup, string[] names, string chosen)
		{
			popup.Items.Clear();
			popup.Items.Add("None");
			popup.Items.AddRange(names);
			int index = popup.Items.IndexOf(chosen);
			popup.SelectedIndex = index > 0 ? index : 0;
		}

		/// <summary>
		/// Watches the device list once a second and rebuilds the popups on the window's thread
		/// when it changes; ends when the window closes.
		/// </summary>
		private void MonitorDevices()
		{
			string devices = DeviceList();
			while (!IsDisposed && !monitorDevicesStop.WaitOne(1000))
			{
				string now = DeviceList();
				if (now == devices || !IsHandleCreated)
					continue;
				try
				{
					BeginInvoke(new MethodInvoker(BuildPortPopups));
					devices = now;
				}
				catch (InvalidOperationException)
				{
					// The window is closing.
				}
			}
		}

		private static string DeviceList()
		{
			return string.Join("\n", Module1.GetMIDIInputDeviceNames()) + "\n\n" + string.Join("\n", Module1.GetMIDIOutputDeviceNames());
		}

		private static void SetCallbackFunction(MIDICallbackDelegate callback)
		{
			Module1.SetMIDIInputCallback(callback);
		}

		private static unsafe void MidiCallback(sbyte* theMidiInputEvent, uint theRealTime, int midiDataLength, bool forTestSeq, bool fromRemote, int volume, bool animateKeysAndPedals)
		{
			if (sMainWindow != null)
				sMainWindow.MIDIInputCallback(theMidiInputEvent, theRealTime, midiDataLength, forTestSeq, fromRemote, volume, animateKeysAndPedals);
		}

		private static unsafe void MidiCallbackOnMainWindowThread(sbyte* theMidiInputEvent, uint theRealTime, int midiDataLength, bool forTestSeq, bool fromRemote, int volume, bool animateKeysAndPedals)
		{
			if (sMainWindow != null)
				sMainWindow.MIDIInputCallbackOnMainWindowThread(theMidiInputEvent, theRealTime, midiDataLength, forTestSeq, fromRemote, volume, animateKeysAndPedals);
		}

		/// <summary>
		/// Called on the device's thread: copies the message and hands it to the window's thread,
		/// which frees the copy.
		/// </summary>
		internal unsafe void MIDIInputCallback(sbyte* theMidiInputEvent, uint theRealTime, int midiDataLength, bool forTestSeq, bool fromRemote, int volume, bool animateKeysAndPedals)
		{
			if (midiDataLength <= 0 || IsDisposed || !IsHandleCreated)
				return;
			sbyte* copy = (sbyte*)Module1.malloc((uint)midiDataLength);
			Module1.memmove(copy, theMidiInputEvent, (uint)midiDataLength);
			try
			{
				IntPtr message = (IntPtr)copy;
				BeginInvoke(new MethodInvoker(() => midiCallbackOnMainWindowThreadDelegate((sbyte*)message, theRealTime, midiDataLength, forTestSeq, fromRemote, volume, animateKeysAndPedals)));
			}
			catch (InvalidOperationException)
			{
				// The window is closing.
				Module1.free(copy);
			}
		}

		private unsafe void MIDIInputCallbackOnMainWindowThread(sbyte* theMidiInputEvent, uint theRealTime, int midiDataLength, bool forTestSeq, bool fromRemote, int volume, bool animateKeysAndPedals)
		{
			try
			{
				if (!fromRemote)
					Played();
				HandleLocalMIDI((byte*)theMidiInputEvent, theRealTime, midiDataLength, forTestSeq, animateKeysAndPedals);
			}
			finally
			{
				Module1.free(theMidiInputEvent);
			}
		}

		/// <summary>
		/// One message of the local input: dropped on an unchecked channel, else it lights its
		/// channel, goes through Local MIDI Thru to the output device, moves the keys and pedals
		/// on screen, is recorded while recording and goes to the peer through the send queue
		/// (NotifyMIDIInputEvent).
		/// </summary>
		private unsafe void HandleLocalMIDI(byte* data, uint time, int length, bool forTestSeq, bool animateKeysAndPedals)
		{
			int type = Module1.typeFromStatusByte(data[0]);
			if (type < 0)
				return;
			byte channel = Module1.getChannel(data[0]);
			if (channel != 0xFF)
			{
				if ((globalSettings.gMIDIInputChannels & (1 << channel)) == 0)
					return;
				LightChannel(channel);
			}
			if (type == 1 && length >= 3 && data[2] > 0)
				AutoMuteMicWhilePlaying();
			// A test sequence is played here only when Also Play Locally says so.
			if (forTestSeq ? alsoPlayLocallyCheckBox.Checked : GetGMIDIThru() && !Module1.MIDIthruFilter(type))
				SendThru(data, length, channel);
			if (animateKeysAndPedals && length >= 3)
			{
				if (type == 1 || type == 2)
					Module1.NotifyKeyDownUp(type == 1 && data[2] > 0, data[1], data[2]);
				else if (type == 4 && Module1.isPedal(data[1]))
					Module1.NotifyPedalDownUp(data[1], data[2]);
			}
			if (m_midiFile != null)
				Module1.RecordEvent(m_midiFile, (int)time, data[0], length, data);
			midiEvent* evp = NewMIDIEvent(data, length, (byte)type, channel, time);
			if (evp != null && Module1.NotifyMIDIInputEvent(evp))
				SendQueuedMIDI();
			ShowLogs();
		}

		/// <summary>
		/// A queued event for a message; a system-exclusive message keeps its bytes after the
		/// header, in the size CloneMIDIEvent copies.
		/// </summary>
		internal static unsafe midiEvent* NewMIDIEvent(byte* data, int length, byte type, byte channel, uint time)
		{
			int size = 36;
			if (type == 17)
				size = (length + 36 + 3) / 4 * 4 + 4;
			midiEvent* evp = (midiEvent*)Module1.calloc(1u, (uint)size);
			if (evp == null)
				return null;
			evp->time = time;
			evp->status = type;
			evp->channel = channel;
			evp->statusByte = data[0];
			if (type == 17)
			{
				evp->length = length;
				Module1.memmove((byte*)evp + 36, data, (uint)length);
			}
			else
			{
				evp->data1 = length > 1 ? data[1] : (byte)0;
				evp->data2 = length > 2 ? data[2] : (byte)0;
			}
			return evp;
		}

		/// <summary>
		/// Plays a local message on the output device, moved to the thru channel when one is set.
		/// </summary>
		private unsafe void SendThru(byte* data, int length, byte channel)
		{
			byte* message = stackalloc byte[length];
			Module1.memmove(message, data, (uint)length);
			int thruChannel = GetGMIDIThruChannel();
			if (channel != 0xFF && thruChannel >= 0)
				message[0] = (byte)((message[0] & 0xF0) | thruChannel);
			Module1.SendMIDIOut(message, length);
		}

		private void LightChannel(int channel)
		{
			channelLightLevels[channel] = ChannelLightLit;
			ChannelChecks[channel].ImageIndex = ChannelLightLit;
			channelLightTimer.Start();
		}

		private void channelLightTimerEventHandler(object source, ElapsedEventArgs e)
		{
			bool lit = false;
			CheckBox[] checks = ChannelChecks;
			for (int i = 0; i < 16; i++)
			{
				if (channelLightLevels[i] == 0)
					continue;
				channelLightLevels[i]--;
				checks[i].ImageIndex = channelLightLevels[i];
				lit |= channelLightLevels[i] > 0;
			}
			if (!lit)
				channelLightTimer.Stop();
		}

		/// <summary>
		/// Puts the kept MIDI settings on the MIDI Setup controls and into the native side.
		/// </summary>
		private void RestoreMIDISettings()
		{
			int channels = globalSettings.gMIDIInputChannels;
			CheckBox[] checks = ChannelChecks;
			for (int i = 0; i < 16; i++)
				checks[i].Checked = (channels & (1 << i)) != 0;
			TransmitOnChannelComboBox.SelectedIndex = globalSettings.gMIDITransmitChannel + 1;
			MIDIThruCheck.Checked = globalSettings.gMIDIThru;
			MIDIThruChannelComboBox.SelectedIndex = globalSettings.gMIDIThruChannel + 1;
			Module1.localFilterMask = globalSettings.gLocalFilter;
			Module1.remoteFilterMask = globalSettings.gRemoteFilter;
		}

		private void MIDIInputComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = MIDIInputComboBox.SelectedIndex;
			if (index < 0)
				return;
			Module1.OpenMIDIInput(index - 1);
			globalSettings.gMIDIInputDevice = (string)MIDIInputComboBox.SelectedItem;
		}

		private void MIDIOutputComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			int index = MIDIOutputComboBox.SelectedIndex;
			if (index < 0)
				return;
			Module1.OpenMIDIOutput(index - 1);
			globalSettings.gMIDIOutputDevice = (string)MIDIOutputComboBox.SelectedItem;
		}

		private void TransmitOnChannelComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (TransmitOnChannelComboBox.SelectedIndex < 0)
				return;
			// The first item, "Original MIDI Channel(s)", is -1.
			Module1.midiTransChannel = TransmitOnChannelComboBox.SelectedIndex - 1;
			globalSettings.gMIDITransmitChannel = Module1.midiTransChannel;
		}

		private void MIDIThruCheck_CheckedChanged(object sender, EventArgs e)
		{
			SetGMIDIThru(MIDIThruCheck.Checked);
		}

		private void MIDIThruChannelComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (MIDIThruChannelComboBox.SelectedIndex >= 0)
				SetGMIDIThruChannel(MIDIThruChannelComboBox.SelectedIndex - 1);
		}

		private void ChannelCheckChanged(int channel)
		{
			if (ChannelChecks[channel].Checked)
				globalSettings.gMIDIInputChannels |= 1 << channel;
			else
				globalSettings.gMIDIInputChannels &= ~(1 << channel);
		}

		private void SetAllChannelsButton_Click(object sender, EventArgs e)
		{
			foreach (CheckBox check in ChannelChecks)
				check.Checked = true;
		}

		private void ClearAllChannelsButton_Click(object sender, EventArgs e)
		{
			foreach (CheckBox check in ChannelChecks)
				check.Checked = false;
		}

		/// <summary>
		/// Plays C, E, G and the C above, one after another, on the chosen channel of the output
		/// device.
		/// </summary>
		private void TestMIDIOutButton_Click(object sender, EventArgs e)
		{
			int channel = Math.Max(MIDIOutputTestChannelComboBox.SelectedIndex, 0);
			Thread test = new Thread(() =>
			{
				foreach (byte note in new byte[] { 60, 64, 67, 72 })
				{
					Module1.SendMIDIOut((byte)(0x90 | channel), note, 100);
					Thread.Sleep(150);
					Module1.SendMIDIOut((byte)(0x80 | channel), note, 0);
				}
			});
			test.IsBackground = true;
			test.Start();
		}

		private void FilterLocalButton_Click(object sender, EventArgs e)
		{
			using (FilterLocalEventsDialog dialog = new FilterLocalEventsDialog())
			{
				dialog.FilterMask = globalSettings.gLocalFilter;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					Module1.localFilterMask = globalSettings.gLocalFilter = dialog.FilterMask;
			}
		}

		private void FilterRemoteButton_Click(object sender, EventArgs e)
		{
			using (FilterRemoteEventsDialog dialog = new FilterRemoteEventsDialog())
			{
				dialog.FilterMask = globalSettings.gRemoteFilter;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					Module1.remoteFilterMask = globalSettings.gRemoteFilter = dialog.FilterMask;
			}
		}

		private void chanCheck1_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(0);
		}

		private void chanCheck2_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(1);
		}

		private void chanCheck3_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(2);
		}

		private void chanCheck4_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(3);
		}

		private void chanCheck5_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(4);
		}

		private void chanCheck6_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(5);
		}

		private void chanCheck7_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(6);
		}

		private void chanCheck8_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(7);
		}

		private void chanCheck9_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(8);
		}

		private void chanCheck10_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(9);
		}

		private void chanCheck11_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(10);
		}

		private void chanCheck12_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(11);
		}

		private void chanCheck13_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(12);
		}

		private void chanCheck14_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(13);
		}

		private void chanCheck15_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(14);
		}

		private void chanCheck16_CheckedChanged(object sender, EventArgs e)
		{
			ChannelCheckChanged(15);
		}
	}
}
