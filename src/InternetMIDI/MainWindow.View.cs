/*
 * Switches the main window among its five views, keeps its layout, colour and full-screen state,
 * and opens help pages. ShowView sets gMode first, then shows the panels, checks the menu items
 * and redraws every view button, and ShowViewButton reads gMode to pick each image. Each view
 * button has a pressed flag: MouseDown sets it and shows the pressed image, while Click or
 * MouseLeave clears it. On load the restore calls run first, then the view and background colour
 * stored in globalSettings are applied.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace InternetMIDI
{
	public partial class MainWindow
	{
		// The images of each view button's list: active, default, inactive, pressed.
		const int ButtonActiveImage = 0;
		const int ButtonDefaultImage = 1;
		const int ButtonPressedImage = 3;

		/// <summary>
		/// The window colours of View > Background Color, in the order of its items.
		/// </summary>
		static readonly Color[] backgroundColors =
		{
			Color.White,
			Color.FromArgb(63, 94, 135),
			Color.FromArgb(28, 79, 48),
			Color.FromArgb(104, 117, 128),
			Color.FromArgb(102, 70, 46),
			Color.FromArgb(242, 140, 120),
			Color.FromArgb(88, 52, 110),
			Color.FromArgb(201, 122, 82),
			Color.FromArgb(222, 203, 164),
			Color.Black
		};

		// The window's bounds before Full Screen.
		Rectangle normalBounds;

		/// <summary>
		/// Shows the panel of a view (Perform shows the keyboard alone, the CM view the staff),
		/// checks its menu item and lights its button.
		/// </summary>
		private void ShowView(Mode mode)
		{
			// This must come before the ShowViewButton calls below, which light the button whose
			// mode equals gMode. The int copy in globalSettings is what MainWindow_Load reads
			// back.
			gMode = mode;
			globalSettings.gMode = (int)mode;
			// MainPanel holds the two setup panels and the diagnostic panel, so it is hidden in
			// Perform and the CM view. Perform is then left with only the keyboard and pedals.
			MainPanel.Visible = mode == Mode.MIDISetup || mode == Mode.InternetSetup || mode == Mode.Diagnostic;
			MIDISetupPanel.Visible = mode == Mode.MIDISetup;
			InternetSetupPanel.Visible = mode == Mode.InternetSetup;
			DiagnosticPanel.Visible = mode == Mode.Diagnostic;
			StaffPanel.Visible = mode == Mode.ClassroomMaestro;
			// The keyboard and pedals show in every view but the CM view, including the setup
			// views under MainPanel.
			KeyboardPictureBox.Visible = mode != Mode.ClassroomMaestro;
			pedalsPictureBox.Visible = mode != Mode.ClassroomMaestro;
			MIDISetupMenuItem.Checked = mode == Mode.MIDISetup;
			InternetSetupMenuItem.Checked = mode == Mode.InternetSetup;
			DiagnosticMenuItem.Checked = mode == Mode.Diagnostic;
			PerformMenuItem.Checked = mode == Mode.Perform;
			ClassroomMaestroMenuItem.Checked = mode == Mode.ClassroomMaestro;
			// Passing false redraws every button unpressed, so switching views also clears any
			// pressed image.
			ShowViewButton(MIDISetupButton, MIDISetupButtonImageList, Mode.MIDISetup, false);
			ShowViewButton(InternetSetupButton, InternetSetupButtonImageList, Mode.InternetSetup, false);
			ShowViewButton(DiagnosticButton, DiagnosticButtonImageList, Mode.Diagnostic, false);
			ShowViewButton(PerformButton, PerformButtonImageList, Mode.Perform, false);
			ShowViewButton(ClassroomMaestroButton, ClassroomMaestroButtonImageList, Mode.ClassroomMaestro, false);
		}

		private void ShowViewButton(PictureBox button, ImageList images, Mode mode, bool pressed)
		{
			// A press wins over the active image. For example, with gMode at Perform, an unpressed
			// MIDISetupButton gets index 1, the default image.
			int index = pressed ? ButtonPressedImage : gMode == mode ? ButtonActiveImage : ButtonDefaultImage;
			// If a list holds too few images, the button keeps the image it already had.
			if (index < images.Images.Count)
				button.Image = images.Images[index];
		}

		private void SetBackgroundColor(int index)
		{
			// A bad index, such as a stored -1 or 12, falls back to 0 (white), and that clamped 0
			// is what gets saved.
			if (index < 0 || index >= backgroundColors.Length)
				index = 0;
			globalSettings.gBackgroundColor = index;
			BackColor = backgroundColors[index];
			StaffPanel.BackColor = backgroundColors[index];
			// This array must stay in the same order as backgroundColors, because item i is
			// checked exactly when i is the chosen index.
			ToolStripMenuItem[] items = { whiteBGMenuItem, colonialBlueBGMenuItem, darkGreenBGMenuItem, slateBGMenuItem, brownBGMenuItem,
				salmonBGMenuItem, purpleBGMenuItem, lightBGMenuItem, sandBGMenuItem, blackBGMenuItem };
			for (int i = 0; i < items.Length; i++)
				items[i].Checked = i == index;
		}

		/// <summary>
		/// Opens a page or mail address with the system's handler.
		/// </summary>
		private static void OpenAddress(string address)
		{
			// Any exception from starting the handler becomes an error box naming the address, so
			// a menu click never throws.
			try
			{
				Process.Start(address);
			}
			catch (Exception e)
			{
				ShowErrorMessage("Could not open " + address + ": " + e.Message);
			}
		}

		public static void ShowErrorMessage(string message)
		{
			MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void MainWindow_Load(object sender, EventArgs e)
		{
			// ShowView and SetBackgroundColor take the saved view and colour index from
			// globalSettings, so they run after the restore calls.
			RestoreMIDISettings();
			RestoreConnectionSettings();
			RestoreAVControls();
			RestoreBuddySettings();
			InitializeKeyboardDisplay();
			ShowView((Mode)globalSettings.gMode);
			ShowCMChecks();
			SetBackgroundColor(globalSettings.gBackgroundColor);
		}

		/// <summary>
		/// Keeps the designer's places: the panels and the keyboard centred across the window, the
		/// keyboard and pedals at their distance from the bottom, the staff centred.
		/// </summary>
		private void MainWindow_SizeChanged(object sender, EventArgs e)
		{
			// While the window is minimised, returning leaves the positions from before minimising
			// untouched.
			if (WindowState == FormWindowState.Minimized)
				return;
			int width = ClientSize.Width;
			int height = ClientSize.Height;
			// Centring may go negative. For example, a window 1000 wide with an 800-wide panel
			// gives a left of 100, but a 700-wide window gives -50.
			MainPanel.Left = (width - MainPanel.Width) / 2;
			KeyboardPictureBox.Left = (width - KeyboardPictureBox.Width) / 2;
			// The keyboard keeps its designer distance from the bottom: a client height of 821
			// gives 821 - 721 + 440 = 540, which is 281 pixels above the bottom. The pedals stay
			// 90 pixels above the bottom.
			KeyboardPictureBox.Top = height - DesignerClientHeight + DesignerKeyboardTop;
			pedalsPictureBox.Left = (width - pedalsPictureBox.Width) / 2;
			pedalsPictureBox.Top = height - DesignerClientHeight + DesignerPedalsTop;
			StaffPanel.Left = (width - StaffPanel.Width) / 2;
			StaffPanel.Top = (height - StaffPanel.Height) / 2;
		}

		// The designer's client height and the keyboard's and pedals' tops in it.
		const int DesignerClientHeight = 721;
		const int DesignerKeyboardTop = 440;
		const int DesignerPedalsTop = 631;

		/// <summary>
		/// Esc acts only in full screen. Any other key is looked up in the CM key-down table, and a
		/// match sets SuppressKeyPress, so the focused control never gets the character.
		/// </summary>
		private void MainWindow_KeyDown(object sender, KeyEventArgs e)
		{
			// Exit Full Screen shows Esc but binds no shortcut.
			if (e.KeyCode == Keys.Escape && inFullScreen)
			{
				exitFullScreenToolStripMenuItem_Click(sender, e);
				e.Handled = true;
			}
			else if (RunCMShortcut(e, cmKeyDownCommands))
				e.SuppressKeyPress = true;
		}

		private void MainWindow_KeyUp(object sender, KeyEventArgs e)
		{
			// Key-up commands run here, and whether one matched does not matter.
			RunCMShortcut(e, cmKeyUpCommands);
		}

		// In the CM view Tab and the arrows go to no control when pressed: they act when let up.
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Returning true takes the key away from focus navigation. The lookup uses keyData
			// with its modifiers, so Shift+Tab is taken only if that exact combination is in the
			// table.
			return gMode == Mode.ClassroomMaestro && cmKeyUpCommands.ContainsKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
		}

		private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Without this guard, a second call would save the full-screen bounds as normalBounds,
			// and exiting could not restore the window.
			if (inFullScreen)
				return;
			normalBounds = Bounds;
			inFullScreen = true;
			FormBorderStyle = FormBorderStyle.None;
			// The window fills whichever screen Screen.FromControl picks for it, border removed
			// first so the whole screen is client area.
			Bounds = Screen.FromControl(this).Bounds;
			// The two menu items' enabled states always mirror inFullScreen, so only one of them
			// can be chosen at a time.
			fullScreenToolStripMenuItem.Enabled = false;
			exitFullScreenToolStripMenuItem.Enabled = true;
		}

		private void exitFullScreenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The guard keeps a stray Esc or click from applying normalBounds when the window was
			// never made full screen.
			if (!inFullScreen)
				return;
			inFullScreen = false;
			// The saved bounds were taken with the sizable border, so the border goes back before
			// them.
			FormBorderStyle = FormBorderStyle.Sizable;
			Bounds = normalBounds;
			fullScreenToolStripMenuItem.Enabled = true;
			exitFullScreenToolStripMenuItem.Enabled = false;
		}

		private void internetMIDIHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenAddress(globalSettings.gHelpAddress);
		}

		private void visitTWWebsiteMenuItem_Click(object sender, EventArgs e)
		{
			OpenAddress(globalSettings.gWebsiteAddress);
		}

		private void contactTWMenuItem_Click(object sender, EventArgs e)
		{
			OpenAddress(globalSettings.gContactAddress);
		}

		private void RegisterIMMenuItem_Click(object sender, EventArgs e)
		{
			OpenAddress(globalSettings.gPurchaseAddress);
		}

		private void aboutInternetMIDIToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog is modal to this window and is disposed once it closes.
			using (AboutBox about = new AboutBox())
				about.ShowDialog(this);
		}

		/// <summary>
		/// Each background handler passes its item's position, which indexes both backgroundColors
		/// and the items array in SetBackgroundColor.
		/// </summary>
		private void whiteBGMenuItem_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(0);
		}

		private void colonialBlueBGMenuItem_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(1);
		}

		private void darkGreenBGMenuItem_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(2);
		}

		private void slateBGMenuItem_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(3);
		}

		private void brownBGMenuItem_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(4);
		}

		private void salmonBGMenuItem_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(5);
		}

		private void purpleBGMenuItem_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(6);
		}

		private void lightBGMenuItem_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(7);
		}

		private void sandBGMenuItem_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(8);
		}

		private void blackBGMenuItem_Click(object sender, EventArgs e)
		{
			SetBackgroundColor(9);
		}

		private void MIDISetupButton_Click(object sender, EventArgs e)
		{
			// The flag is cleared before ShowView redraws every button, so a later MouseLeave does
			// nothing.
			MIDISetupButtonPressed = false;
			ShowView(Mode.MIDISetup);
		}

		private void MIDISetupButton_MouseDown(object sender, MouseEventArgs e)
		{
			// The pressed image stays until Click or MouseLeave clears the flag.
			MIDISetupButtonPressed = true;
			ShowViewButton(MIDISetupButton, MIDISetupButtonImageList, Mode.MIDISetup, true);
		}

		private void MIDISetupButton_MouseLeave(object sender, EventArgs e)
		{
			// A leave with no press changes nothing. After a press, the button falls back to its
			// active or default image.
			if (!MIDISetupButtonPressed)
				return;
			MIDISetupButtonPressed = false;
			ShowViewButton(MIDISetupButton, MIDISetupButtonImageList, Mode.MIDISetup, false);
		}

		/// <summary>
		/// Choosing from the menu never touches the pressed flags.
		/// </summary>
		private void MIDISetupMenuItem_Click(object sender, EventArgs e)
		{
			ShowView(Mode.MIDISetup);
		}

		/// <summary>
		/// The Internet Setup button uses the same press handling as the MIDI Setup button, with
		/// its own flag.
		/// </summary>
		private void InternetSetupButton_Click(object sender, EventArgs e)
		{
			InternetSetupButtonPressed = false;
			ShowView(Mode.InternetSetup);
		}

		private void InternetSetupButton_MouseDown(object sender, MouseEventArgs e)
		{
			InternetSetupButtonPressed = true;
			ShowViewButton(InternetSetupButton, InternetSetupButtonImageList, Mode.InternetSetup, true);
		}

		private void InternetSetupButton_MouseLeave(object sender, EventArgs e)
		{
			if (!InternetSetupButtonPressed)
				return;
			InternetSetupButtonPressed = false;
			ShowViewButton(InternetSetupButton, InternetSetupButtonImageList, Mode.InternetSetup, false);
		}

		private void InternetSetupMenuItem_Click(object sender, EventArgs e)
		{
			ShowView(Mode.InternetSetup);
		}

		/// <summary>
		/// The Diagnostic button uses the same press handling, with its own flag and image list.
		/// </summary>
		private void DiagnosticButton_Click(object sender, EventArgs e)
		{
			DiagnosticButtonPressed = false;
			ShowView(Mode.Diagnostic);
		}

		private void DiagnosticButton_MouseDown(object sender, MouseEventArgs e)
		{
			DiagnosticButtonPressed = true;
			ShowViewButton(DiagnosticButton, DiagnosticButtonImageList, Mode.Diagnostic, true);
		}

		private void DiagnosticButton_MouseLeave(object sender, EventArgs e)
		{
			if (!DiagnosticButtonPressed)
				return;
			DiagnosticButtonPressed = false;
			ShowViewButton(DiagnosticButton, DiagnosticButtonImageList, Mode.Diagnostic, false);
		}

		private void DiagnosticMenuItem_Click(object sender, EventArgs e)
		{
			ShowView(Mode.Diagnostic);
		}

		/// <summary>
		/// The Perform button uses the same press handling, with its own flag and image list.
		/// </summary>
		private void PerformButton_Click(object sender, EventArgs e)
		{
			PerformButtonPressed = false;
			ShowView(Mode.Perform);
		}

		private void PerformButton_MouseDown(object sender, MouseEventArgs e)
		{
			PerformButtonPressed = true;
			ShowViewButton(PerformButton, PerformButtonImageList, Mode.Perform, true);
		}

		private void PerformButton_MouseLeave(object sender, EventArgs e)
		{
			if (!PerformButtonPressed)
				return;
			PerformButtonPressed = false;
			ShowViewButton(PerformButton, PerformButtonImageList, Mode.Perform, false);
		}

		private void PerformMenuItem_Click(object sender, EventArgs e)
		{
			ShowView(Mode.Perform);
		}

		/// <summary>
		/// The Classroom Maestro button uses the same press handling. Showing its view hides the
		/// keyboard and pedals and shows the staff.
		/// </summary>
		private void ClassroomMaestroButton_Click(object sender, EventArgs e)
		{
			ClassroomMaestroButtonPressed = false;
			ShowView(Mode.ClassroomMaestro);
		}

		private void ClassroomMaestroButton_MouseDown(object sender, MouseEventArgs e)
		{
			ClassroomMaestroButtonPressed = true;
			ShowViewButton(ClassroomMaestroButton, ClassroomMaestroButtonImageList, Mode.ClassroomMaestro, true);
		}

		private void ClassroomMaestroButton_MouseLeave(object sender, EventArgs e)
		{
			if (!ClassroomMaestroButtonPressed)
				return;
			ClassroomMaestroButtonPressed = false;
			ShowViewButton(ClassroomMaestroButton, ClassroomMaestroButtonImageList, Mode.ClassroomMaestro, false);
		}

		private void ClassroomMaestroMenuItem_Click(object sender, EventArgs e)
		{
			ShowView(Mode.ClassroomMaestro);
		}
	}
}
