using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace InternetMIDI
{
	/// <summary>
	/// Draws the staff of the CM view on its panel: the clef, the key signature and the notes
	/// shown, the analysis column at its right, and the keyboard below it (or above it, with Staff
	/// Above Keyboard).
	/// </summary>
	public unsafe class CMStaff
	{
		// Half the distance between two staff lines: one position.
		internal const int Step = 7;
		const int KeyboardHeight = 110;
		// The window's top bar covers the panel's top at the window's first size.
		const int TopMargin = 55;
		// The clef of each gStaffType (the grand staff's upper staff; its lower one is a bass
		// clef): its letter and the position of the line it marks.
		const string clefLetters = "GGFCCCCC";
		static readonly int[] clefLines = { 2, 2, 6, 0, 2, 4, 6, 8 };
		// The positions of the key signature's sharps and flats on the treble staff.
		static readonly int[] sharpPositions = { 8, 5, 9, 6, 3, 7, 4 };
		static readonly int[] flatPositions = { 4, 7, 3, 6, 2, 5, 1 };

		Panel panel;
		MainWindow window;
		// The centres of the notes and the analysis lines last drawn.
		internal readonly List<Point> drawnNotes = new List<Point>();
		internal List<string> analysis = new List<string>();

		public CMStaff(Panel staffPanel, MainWindow mainWindow)
		{
			panel = staffPanel;
			window = mainWindow;
			typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, true, null);
		}

		/// <summary>
		/// The y of a staff's bottom line: a single staff's middle line is at middle; the grand
		/// staff's two staves lie five positions above and below it.
		/// </summary>
		static int BottomLine(int staff, int middle)
		{
			return Module12.gStaffType != 0 ? middle + 4 * Step : staff == 1 ? middle - 5 * Step : middle + 13 * Step;
		}

		/// <summary>
		/// The name of the key of a key signature, e.g. "E♭ major": the major tonic is a fifth (four
		/// letters) higher for each sharp, starting from C; the minor one from A.
		/// </summary>
		internal static string KeyName(int keySignature, bool major)
		{
			int letter = ((major ? 2 : 0) + 4 * keySignature + 28) % 7;
			return "ABCDEFG"[letter] + Module4.AccidentalSign(Module3.SignatureAccidental(letter, keySignature)) + (major ? " major" : " minor");
		}

		internal void Paint(Graphics g)
		{
			Module3.UpdateShownNotes();
			int[] notes = Module3.ShownNotes();
			bool above = Module12.gStaffAboveKeyboard;
			Rectangle staff = new Rectangle(10, above ? TopMargin : TopMargin + KeyboardHeight + 10, panel.Width - 20, panel.Height - TopMargin - KeyboardHeight - 20);
			if (Module12.gKeyboardActive)
				window.DrawKeys(g, new Rectangle(10, above ? panel.Height - KeyboardHeight - 10 : TopMargin, panel.Width - 20, KeyboardHeight));
			if (Module12.gStaffActive || Module12.gShowAnalysis)
				g.FillRectangle(Brushes.White, staff);
			drawnNotes.Clear();
			if (Module12.gStaffActive)
				DrawStaff(g, staff, notes);
			analysis = Module12.gShowAnalysis ? Module4.Analysis(notes) : new List<string>();
			int column = staff.Right - Module12.gNameDisplayWidth;
			using (Font font = new Font(FontFamily.GenericSansSerif, 18, GraphicsUnit.Pixel))
				for (int i = 0; i < analysis.Count; i++)
				{
					g.DrawString(analysis[i], font, Brushes.Black, column + 10, staff.Top + 20 + 30 * i);
					Module1.adjustNameDisplayWidth(column + 10 + (int)g.MeasureString(analysis[i], font).Width, column);
				}
			// The column grew to hold its text: lay the staff out again.
			if (staff.Right - Module12.gNameDisplayWidth != column)
				panel.Invalidate();
		}

		void DrawStaff(Graphics g, Rectangle area, int[] notes)
		{
			int middle = area.Top + area.Height / 2;
			int left = area.Left + 20;
			int right = area.Right - Module12.gNameDisplayWidth - 20;
			// The accidentals are written against the key signature shown.
			int key = Module12.gShowKeySignature ? Module12.gKeySignature : 0;
			using (Font clefFont = new Font(FontFamily.GenericSerif, 5 * Step, FontStyle.Bold, GraphicsUnit.Pixel))
			using (Font textFont = new Font(FontFamily.GenericSansSerif, 18, GraphicsUnit.Pixel))
			using (Font signFont = new Font(FontFamily.GenericSansSerif, 30, GraphicsUnit.Pixel))
			{
				for (int staff = Module12.gStaffType == 0 ? 0 : 1; staff < 2; staff++)
				{
					int bottom = BottomLine(staff, middle);
					for (int line = 0; line < 5; line++)
						g.DrawLine(Pens.Black, left, bottom - 2 * line * Step, right, bottom - 2 * line * Step);
					int clef = Module12.gStaffType == 0 && staff == 0 ? 2 : Module12.gStaffType;
					DrawCentred(g, clefLetters[clef].ToString(), clefFont, left + 20, bottom - clefLines[clef] * Step);
					// The treble clef's signature, moved as the clef moves the letters and kept
					// within the staff.
					int shift = staff == 0 ? -2 : Module1.OffsetStaffPosition(0) % 7;
					if (shift > 3)
						shift -= 7;
					for (int i = 0; i < Math.Abs(key); i++)
					{
						int position = (key > 0 ? sharpPositions[i] : flatPositions[i]) + shift;
						if (position > 9)
							position -= 7;
						DrawCentred(g, Module4.AccidentalSign(Math.Sign(key)), signFont, left + 50 + 12 * i, bottom - position * Step);
					}
				}
				if (Module12.gShowMajorMinor)
					g.DrawString(KeyName(Module12.gKeySignature, Module12.gIsMajor), textFont, Brushes.Black, left, BottomLine(1, middle) - 8 * Step - 45);
				// A scale is written note after note, the others as one chord, lowest first.
				bool row = Module12.gProgramMode == 2;
				int[] order = row && !Module12.gSortChromatically ? notes : notes.OrderBy(n => n).ToArray();
				int noteLeft = left + 160;
				int spacing = Math.Min(40, (right - noteLeft - 20) / Math.Max(1, order.Length));
				staffnote below = new staffnote { position = int.MinValue };
				bool belowMoved = false;
				int accidentals = 0;
				for (int i = 0; i < order.Length; i++)
				{
					int acc;
					staffnote sn = Module3.StaffNote(Module3.SpellNote(order[i], out acc));
					int bottom = BottomLine(sn.staff, middle);
					int y = bottom - sn.position * Step;
					int column = row ? noteLeft + 20 + spacing * i : (noteLeft + right) / 2;
					int x = column;
					// A note on the place of the one below it, or a second above it, is set to the right.
					belowMoved = !row && !belowMoved && sn.staff == below.staff && sn.position - below.position <= 1;
					if (belowMoved)
						x += 17;
					below = sn;
					for (int ledger = -2; ledger >= sn.position; ledger -= 2)
						g.DrawLine(Pens.Black, x - 13, bottom - ledger * Step, x + 13, bottom - ledger * Step);
					for (int ledger = 10; ledger <= sn.position; ledger += 2)
						g.DrawLine(Pens.Black, x - 13, bottom - ledger * Step, x + 13, bottom - ledger * Step);
					if (acc != Module3.SignatureAccidental(Module1.findNoteName(&sn, true), key))
						DrawCentred(g, acc == 0 ? "♮" : Module4.AccidentalSign(acc), signFont, column - 22 - (row ? 0 : 16 * (accidentals++ % 2)), y);
					g.FillEllipse(Brushes.Black, x - 8, y - 6, 17, 12);
					drawnNotes.Add(new Point(x, y));
				}
			}
		}

		static void DrawCentred(Graphics g, string text, Font font, int x, int y)
		{
			using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
				g.DrawString(text, font, Brushes.Black, x, y, format);
		}
	}
}
