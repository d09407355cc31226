/*
 * Ties the CM menu's items, shortcuts and display options dialog to numeric commands, and keeps
 * the menu showing the settings. Each row of CMChoiceItems runs parallel to a row of
 * cmChoiceCommands and a value of CMChoices, and CMSwitchItems runs parallel to cmSwitchCommands
 * and CMSwitches, so the position of an item picks its command. Every path ends in RunCMCommand:
 * it passes the command to Module1.HandleCMCommand, reads the settings back from Module12 to check
 * the items, and invalidates StaffPanel so StaffPanel_Paint redraws. The dialog never writes
 * settings itself; it runs a command for each value that differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace InternetMIDI
{
	public partial class MainWindow
	{
		// The commands of the CM menu's choices, in the order of the values of gProgramMode,
		// gStaffType, gEnharmonicDisplay and gHoldPedal (as CMChoiceItems).
		static readonly uint[][] cmChoiceCommands =
		{
			new uint[] { 1399418471, 1214344804, 1399021932, 1231975538, 1131377252 },
			new uint[] { 1399080819, 1399084146, 1399079539, 1399083887, 1399082341, 1399079276, 1399084133, 1399079538 },
			new uint[] { 1164856943, 1164858216, 1164854892 },
			new uint[] { 1348744759, 1348744758, 1348744756 }
		};
		/// <summary>
		/// Labels of the dialog's choice groups, one per row of cmChoiceCommands and in the same
		/// order.
		/// </summary>
		static readonly string[] cmChoiceNames = { "Analysis:", "Staff:", "Single note display:", "Freeze display with:" };
		// The commands of the CM menu's on/off settings, as CMSwitchItems and CMSwitches.
		static readonly uint[] cmSwitchCommands = { 1399800690, 1347579759, 1298222446, 1397975399, 1397580138, 1396788034, 1215261796, 1398042471, 1263824743, 1396797025, 1245802081 };
		/// <summary>
		/// The up and down menu items, the Up and Down arrows, and the dialog's stepping loop all
		/// use these two commands.
		/// </summary>
		const uint KeySignatureUpCommand = 1264941397;
		const uint KeySignatureDownCommand = 1264941380;

		// The CM view's shortcuts that its menu items only display. Tab and the arrows are kept
		// from the focused control when pressed (ProcessCmdKey) and read when let up.
		static readonly Dictionary<Keys, uint> cmKeyDownCommands = new Dictionary<Keys, uint>
		{
			{ Keys.N, 1399418471 }, { Keys.H, 1214344804 }, { Keys.S, 1399021932 }, { Keys.I, 1231975538 }, { Keys.C, 1131377252 },
			{ Keys.B, 1347579759 }, { Keys.M, 1298222446 }, { Keys.K, 1397975399 }, { Keys.OemQuestion, 1397580138 },
			{ Keys.D1, 1164856943 }, { Keys.D2, 1164858216 }, { Keys.D3, 1164854892 }, { Keys.F, 1215261796 }, { Keys.D, 1398042471 },
			{ Keys.A, 1396797025 }, { Keys.J, 1245802081 }, { Keys.E, 1164854137 }, { Keys.Shift | Keys.E, 1164854082 },
			{ Keys.Delete, 1147497550 }
		};
		/// <summary>
		/// These are looked up when a key is let up, unlike cmKeyDownCommands.
		/// </summary>
		static readonly Dictionary<Keys, uint> cmKeyUpCommands = new Dictionary<Keys, uint>
		{
			{ Keys.Tab, 1263824743 }, { Keys.Up, KeySignatureUpCommand }, { Keys.Down, KeySignatureDownCommand }
		};

		/// <summary>
		/// Row i, item j is checked when CMChoices()[i] equals j, and clicking it runs
		/// cmChoiceCommands[i][j]. The array is built anew on each call from the form's fields.
		/// </summary>
		ToolStripMenuItem[][] CMChoiceItems()
		{
			return new[]
			{
				new[] { singleNotesToolStripMenuItem, handPositionsToolStripMenuItem, scalesToolStripMenuItem, intervalsToolStripMenuItem, chordsToolStripMenuItem },
				new[] { grandStaffToolStripMenuItem, trebleClefToolStripMenuItem, bassClefToolStripMenuItem, sopranoClefToolStripMenuItem,
					mezzoSopranoClefToolStripMenuItem, altoClefToolStripMenuItem, tenorClefToolStripMenuItem, baritoneClefToolStripMenuItem },
				new[] { cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem, cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem,
					cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem },
				new[] { unaCordaMIDIController67ToolStripMenuItem, sostenutoMIDIController66ToolStripMenuItem, sustainMIDIController64ToolStripMenuItem }
			};
		}

		/// <summary>
		/// Each value is read afresh and serves as an index into its row; for example, a gStaffType
		/// of 2 checks bassClefToolStripMenuItem.
		/// </summary>
		static int[] CMChoices()
		{
			return new[] { Module12.gProgramMode, Module12.gStaffType, Module12.gEnharmonicDisplay, Module12.gHoldPedal };
		}

		/// <summary>
		/// Same order as cmSwitchCommands and CMSwitches; item k runs cmSwitchCommands[k] and is
		/// checked from CMSwitches()[k].
		/// </summary>
		ToolStripMenuItem[] CMSwitchItems()
		{
			return new[]
			{
				sortScalesChromaticallyToolStripMenuItem, useBassNoteToDetermineChordSpellingToolStripMenuItem, majorToolStripMenuItem,
				showKeySignatureToolStripMenuItem, showMajorMinorModalityToolStripMenuItem, staffAboveKeyboardToolStripMenuItem,
				freezeDisplayWithPedalToolStripMenuItem, staffDisplayActiveToolStripMenuItem, keyboardDisplayActiveToolStripMenuItem,
				showAnalysisToolStripMenuItem, jazzChordAnalysisToolStripMenuItem
			};
		}

		/// <summary>
		/// A snapshot: later changes to Module12 do not show in an array already returned.
		/// </summary>
		static bool[] CMSwitches()
		{
			return new[]
			{
				Module12.gSortChromatically, Module12.gPrejudiceTowardRoot, Module12.gIsMajor, Module12.gShowKeySignature, Module12.gShowMajorMinor,
				Module12.gStaffAboveKeyboard, Module12.gHold, Module12.gStaffActive, Module12.gKeyboardActive, Module12.gShowAnalysis, Module12.gJazzAnalysis
			};
		}

		/// <summary>
		/// Checks the CM menu's items as the settings are.
		/// </summary>
		private void ShowCMChecks()
		{
			ToolStripMenuItem[][] choiceItems = CMChoiceItems();
			int[] choices = CMChoices();
			for (int i = 0; i < choiceItems.Length; i++)
				for (int j = 0; j < choiceItems[i].Length; j++)
					choiceItems[i][j].Checked = j == choices[i];
			ToolStripMenuItem[] switchItems = CMSwitchItems();
			bool[] switches = CMSwitches();
			for (int i = 0; i < switchItems.Length; i++)
				switchItems[i].Checked = switches[i];
		}

		/// <summary>
		/// Runs a command of the CM menu, then shows the settings in the menu and on the staff.
		/// </summary>
		private unsafe void RunCMCommand(uint commandID)
		{
			// The checks are rebuilt from Module12 after the command, so they show what the
			// command set rather than the item's own click toggling.
			Module1.HandleCMCommand(null, commandID);
			ShowCMChecks();
			StaffPanel.Invalidate();
		}

		/// <summary>
		/// Runs the command of a choice or on/off item of the CM menu.
		/// </summary>
		private void RunCMItem(object item)
		{
			ToolStripMenuItem[][] choiceItems = CMChoiceItems();
			// The item's position in its row picks the command; an item found in neither table
			// runs nothing.
			for (int i = 0; i < choiceItems.Length; i++)
				if (Array.IndexOf(choiceItems[i], item) >= 0)
					RunCMCommand(cmChoiceCommands[i][Array.IndexOf(choiceItems[i], item)]);
			int dex = Array.IndexOf(CMSwitchItems(), item);
			if (dex >= 0)
				RunCMCommand(cmSwitchCommands[dex]);
		}

		/// <summary>
		/// Runs a CM shortcut of the table in the CM view; true when the key is one.
		/// </summary>
		private bool RunCMShortcut(KeyEventArgs e, Dictionary<Keys, uint> shortcuts)
		{
			uint commandID;
			// KeyData includes the modifiers, so Shift+E matches only its own entry. Outside the
			// ClassroomMaestro mode no key is taken, and false lets the key go on as usual.
			if (gMode != Mode.ClassroomMaestro || !shortcuts.TryGetValue(e.KeyData, out commandID))
				return false;
			RunCMCommand(commandID);
			e.Handled = true;
			return true;
		}

		/// <summary>
		/// Repaints the staff on the window's thread; called from any thread.
		/// </summary>
		internal static void RedrawStaff()
		{
			// The static is copied once so that the checks and the call all use the same window.
			MainWindow window = sMainWindow;
			if (window == null || window.IsDisposed || !window.IsHandleCreated)
				return;
			try
			{
				// BeginInvoke queues the repaint on the window's thread and returns without
				// waiting.
				window.BeginInvoke(new MethodInvoker(window.StaffPanel.Invalidate));
			}
			catch (InvalidOperationException)
			{
				// The window is closing.
			}
		}

		/// <summary>
		/// Every Invalidate of StaffPanel, from RunCMCommand or RedrawStaff, comes here; cmStaff
		/// draws onto the panel's Graphics.
		/// </summary>
		private void StaffPanel_Paint(object sender, PaintEventArgs e)
		{
			cmStaff.Paint(e.Graphics);
		}

		private void displayOptionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int[] choices = CMChoices();
			bool[] switches = CMSwitches();
			// The "&" mnemonic markers are removed so they do not show as text in the dialog.
			string[][] choiceNames = CMChoiceItems().Select(items => items.Select(item => item.Text.Replace("&", "")).ToArray()).ToArray();
			using (CMDisplayOptionsDialog dialog = new CMDisplayOptionsDialog(cmChoiceNames, choiceNames, CMSwitchItems().Select(item => item.Text.Replace("&", "")).ToArray()))
			{
				// Each SelectedIndex is set from the current setting, which must be a valid index
				// into the dialog's list.
				for (int i = 0; i < choices.Length; i++)
					dialog.Choices[i].SelectedIndex = choices[i];
				dialog.KeySignature.Value = Module12.gKeySignature;
				for (int i = 0; i < switches.Length; i++)
					dialog.Switches[i].Checked = switches[i];
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				// Each change runs its menu item's command.
				for (int i = 0; i < choices.Length; i++)
					if (dialog.Choices[i].SelectedIndex != choices[i])
						RunCMCommand(cmChoiceCommands[i][dialog.Choices[i].SelectedIndex]);
				// The key signature moves one command at a time until it equals the dialog's
				// value; for example, going from 1 to 3 runs the Up command twice.
				while (Module12.gKeySignature != (int)dialog.KeySignature.Value)
					RunCMCommand(Module12.gKeySignature < dialog.KeySignature.Value ? KeySignatureUpCommand : KeySignatureDownCommand);
				// The item's command runs once for each switch whose check the user changed.
				for (int i = 0; i < switches.Length; i++)
					if (dialog.Switches[i].Checked != switches[i])
						RunCMCommand(cmSwitchCommands[i]);
			}
		}

		/// <summary>
		/// Like the handlers below that call RunCMItem, this passes the clicked item, whose
		/// position in the tables picks the command.
		/// </summary>
		private void singleNotesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void handPositionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void scalesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void sortScalesChromaticallyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void intervalsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void chordsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void useBassNoteToDetermineChordSpellingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		/// <summary>
		/// The key signature items belong to neither table, so they run their command directly.
		/// </summary>
		private void keySignatureUpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMCommand(KeySignatureUpCommand);
		}

		private void keySignatureDownToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMCommand(KeySignatureDownCommand);
		}

		private void majorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void showKeySignatureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void showMajorMinorModalityToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void cMajorAMinorDisplayNotesAccordingToKeySignatureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void cMajorAMinorBlackNotesSharpsWhiteNotesNaturalsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void cMajorAMinorBlackNotesFlatsWhiteNotesNaturalsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void grandStaffToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void trebleClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void bassClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void sopranoClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void mezzoSopranoClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void altoClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void tenorClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void baritoneClefToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void staffAboveKeyboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void freezeDisplayWithPedalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void unaCordaMIDIController67ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void sostenutoMIDIController66ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void sustainMIDIController64ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void staffDisplayActiveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void keyboardDisplayActiveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void showAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		private void jazzChordAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RunCMItem(sender);
		}

		// Both Alternative Enharmonic items come here; the hidden one (Shift+E) steps back.
		private void alternativeEnharmonicDisplayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// alternativeEnahrmonicDisplayToolStripMenuItem runs the same command as Shift+E in
			// cmKeyDownCommands; any other sender runs the same command as E.
			RunCMCommand(sender == alternativeEnahrmonicDisplayToolStripMenuItem ? 1164854082u : 1164854137u);
		}

		private void deleteLastNoteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The same command as the Delete entry in cmKeyDownCommands.
			RunCMCommand(1147497550);
		}
	}
}
