using System;
using System.Timers;
using System.Windows.Forms;

namespace InternetMIDI
{
	public partial class MainWindow
	{
		// Created with the window class: the constructor only wires them.
		static System.Timers.Timer openRouterReplyTimer = new System.Timers.Timer();
		static System.Timers.Timer delayedActionTimer = new System.Timers.Timer();
		Form errorMessageDialog;
		// Milliseconds without playing before the status turns to idle.
		static int gPiggybackIdleDelay = 600000;
		// The device times that the local and remote event times count from.
		static uint localbasetime;
		static uint remotebasetime;

		private void IMThing1()
		{
			sMainWindow = this;
			Module1.CreateDownKeysMutex();
			Module1.RegisterButtonPressedEventType();
			Module1.RegisterButtonReleasedEventType();
			globalSettings = GlobalSettings.Load();
		}
		private void IMThing2()
		{
			monitorDevicesStop.Set();
			Module1.CloseListeningSocket();
			Module1.CloseMIDIInput();
			Module1.CloseMIDIOutput();
			globalSettings.Save();
		}
		private void BuddyButton_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private unsafe void InitializeRecordPlaybackController()
		{
			m_midiFile = (MIDIFile*)Module1.calloc(1u, (uint)sizeof(MIDIFile));
			m_midiFilePlayer = Module1.ConstructMIDIFilePlayer((MIDIFilePlayer*)Module1.calloc(1u, (uint)sizeof(MIDIFilePlayer)), m_midiFile);
			m_localMidiEventDispatcher = (LocalMidiEventDispatcher*)Module1.calloc(1u, (uint)sizeof(LocalMidiEventDispatcher));
			Module1.CreateWindowHandle((aqk*)((byte*)m_localMidiEventDispatcher + 4), this);
			m_recordPlaybackController = (RecordPlaybackController*)Module1.calloc(1u, (uint)sizeof(RecordPlaybackController));
		}
		private void PublicIPAddressAndPortReplyS(uint ipAddress, int port)
		{
			throw new NotImplementedException();
		}
		private static void publicIPAddressAndPortReply(uint ipAddress, int port)
		{
			throw new NotImplementedException();
		}
		private unsafe void UpdateBuddyListStatusReplyS(sbyte* reply)
		{
			throw new NotImplementedException();
		}
		private static unsafe void updateBuddyListStatusReply(sbyte* reply)
		{
			throw new NotImplementedException();
		}

		private void autoMuteMicTimerEventHandler(object source, ElapsedEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void aVControlsDialogMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void aVControlsOnMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void buddyListUpdateTimerEventHandler(object source, ElapsedEventArgs e)
		{
			// Nothing to refresh without a connection.
			if (!Module1.IsIMConnected())
				return;
			throw new NotImplementedException();
		}

		private void cameraPictureBox_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void cameraPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void cameraPictureBox_MouseLeave(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void cameraPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void createNewAccountMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void delayedActionTimerEventHandler(object source, ElapsedEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void editExistingAccountMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void idleDelayTimerEventHandler(object source, ElapsedEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void internetInLightPictureBox_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void internetInLightPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void internetInLightPictureBox_MouseLeave(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void internetOutLightPictureBox_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void internetOutLightPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void internetOutLightPictureBox_MouseLeave(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			ExitTheProgram();
		}

		private void micPictureBox_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void micPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void micPictureBox_MouseLeave(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void micPictureBox_MouseUp(object sender, MouseEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void openRouterReplyTimerEventHandler(object source, ElapsedEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void portUpdateTimerEventHandler(object source, ElapsedEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void quitMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void recoverMelreLioBuddyPasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void sendLogFileToMelreLioToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void udpServerPingTimerEventHandler(object source, ElapsedEventArgs e)
		{
			// Nothing to refresh without a connection.
			if (!Module1.IsIMConnected())
				return;
			throw new NotImplementedException();
		}

	}
}
