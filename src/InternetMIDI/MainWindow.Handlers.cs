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
			SignOut();
			Module1.CloseListeningSocket();
			Module1.CloseMIDIInput();
			Module1.CloseMIDIOutput();
			ReleaseRecordPlaybackController();
			globalSettings.Save();
		}

		private void alternativeEnharmonicDisplayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void altoClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void baritoneClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void bassClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void chordsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void deleteLastNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void displayOptionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void freezeDisplayWithPedalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void grandStaffToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void handPositionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void intervalsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void jazzChordAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void keyboardDisplayActiveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void keySignatureDownToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void keySignatureUpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
		{
			ExitTheProgram();
		}

		private void majorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void mezzoSopranoClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void quitMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void recoverMelreLioBuddyPasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RecoverPassword();
		}

		private void scalesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void sendLogFileToMelreLioToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SendLogFile();
		}

		private void showAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void showKeySignatureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void showMajorMinorModalityToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void singleNotesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void sopranoClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void sortScalesChromaticallyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void sostenutoMIDIController66ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void staffAboveKeyboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void staffDisplayActiveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void StaffPanel_Paint(object sender, PaintEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void sustainMIDIController64ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void tenorClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void trebleClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void unaCordaMIDIController67ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void useBassNoteToDetermineChordSpellingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}

	}
}
