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

		private unsafe void IMThing1()
		{
			sMainWindow = this;
			Module1.CreateDownKeysMutex();
			Module1.RegisterButtonPressedEventType();
			Module1.RegisterButtonReleasedEventType();
			globalSettings = GlobalSettings.Load();
			if (globalSettings.gLogFile.Length > 0 && globalSettings.gLogFile[0] != '-')
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(globalSettings.gLogFile)));
			Module1.dwa = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(globalSettings.gLogFile);
		}

		private void IMThing2()
		{
			monitorDevicesStop.Set();
			// Quitting ends a connection as the Disconnect button does.
			if (Module1.gConnectionState != 0)
				StartStopConnectionButton_Click(null, EventArgs.Empty);
			SignOut();
			Module1.CloseListeningSocket();
			Module1.CloseMIDIInput();
			Module1.CloseMIDIOutput();
			ReleaseRecordPlaybackController();
			globalSettings.Save();
		}

		private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			ExitTheProgram();
		}

		private void quitMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void recoverMelreLioBuddyPasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RecoverPassword();
		}

		private void sendLogFileToMelreLioToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SendLogFile();
		}
	}
}
