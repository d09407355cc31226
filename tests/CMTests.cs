/*
 * Tests the CM music view. CMState saves every non-pointer static field of Module12 by reflection
 * and, after each test, restores them and clears the down-key and pedal arrays, so one test's
 * shared settings don't reach the next. CMViewTests drive the open window through menus, shortcut
 * keys, real key presses and the Display Options dialog. Its Snapshot strings check that each step
 * changed some setting or shown note. CMRulesTests call the static helpers of Module1, Module3,
 * Module4 and CMStaff directly: mode commands, staff positions, note and chord spelling,
 * intervals, analysis per mode and the freeze pedal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InternetMIDI;
using Xunit;

/// <summary>
/// Keeps the CM settings (Module12) for a test and puts them back, with no key held, afterwards.
/// </summary>
unsafe sealed class CMState : IDisposable
{
    /// <summary>
    /// Read once per type; pointer-typed fields are left out of saving, restoring and Snapshot.
    /// </summary>
    static readonly FieldInfo[] fields = typeof(Module12).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => !f.FieldType.IsPointer).ToArray();
    /// <summary>
    /// Captured when each CMState is built; xUnit builds a new test-class instance per test, so
    /// this is each test's starting state.
    /// </summary>
    readonly object[] saved = fields.Select(f => f.GetValue(null)).ToArray();

    public CMState()
    {
        // The keys' lock is made by the window; the rules tests may run before any window.
        if (Module12.mutex_Down_Keys == null)
            Module1.CreateDownKeysMutex();
    }

    /// <summary>
    /// The settings and the notes shown, to see whether a step changed them.
    /// </summary>
    public static string Snapshot()
    {
        // Each field's value joined with spaces, then the shown notes joined with commas; a change
        // counts only if it alters some value's string form.
        return string.Join(" ", fields.Select(f => f.GetValue(null))) + " " + string.Join(",", Module3.ShownNotes());
    }

    public void Dispose()
    {
        // Puts each field back from the matching saved slot, then clears all 128 entries of the
        // key and pedal arrays, one per MIDI number.
        for (int i = 0; i < fields.Length; i++)
            fields[i].SetValue(null, saved[i]);
        Array.Clear(Module1.localDownKeys, 0, 128);
        Array.Clear(Module1.remoteDownKeys, 0, 128);
        Array.Clear(Module1.pedalValues, 0, 128);
        // Recomputes the shown notes so they match the cleared keys.
        Module3.UpdateShownNotes();
    }
}

/// <summary>
/// The CM view: the staff and its analysis, its menu, its shortcuts and its Display Options.
/// </summary>
public unsafe class CMViewTests : WindowTestBase
{
    readonly CMState state = new CMState();

    public override void Dispose()
    {
        base.Dispose();
        state.Dispose();
    }

    void OpenCMView()
    {
        Open();
        Field<ToolStripMenuItem>("ClassroomMaestroMenuItem").PerformClick();
    }

    T Call<T>(string method)
    {
        // Finds a private instance or static method; Invoke ignores the window target for a static
        // one.
        return (T)typeof(MainWindow).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(window, null);
    }

    [Fact]
    public void CEGFromTheInputShowsThreeNotesOnTheTrebleStaffNamedCMajor()
    {
        UseMIDIFiles();
        OpenCMView();
        // The appended notes are read from the input chosen at index 1.
        Field<ComboBox>("MIDIInputComboBox").SelectedIndex = 1;
        Field<ToolStripMenuItem>("trebleClefToolStripMenuItem").PerformClick();
        Field<ToolStripMenuItem>("chordsToolStripMenuItem").PerformClick();
        // Note-ons for keys 0x3C, 0x40 and 0x43, that is 60, 64 and 67: C4, E4 and G4.
        Append(input, "90 3C 64\n90 40 64\n90 43 64\n");
        WaitFor(() => Module3.ShownNotes().Length == 3);
        Panel panel = Field<Panel>("StaffPanel");
        Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
        using (Graphics g = Graphics.FromImage(bitmap))
            typeof(MainWindow).GetMethod("StaffPanel_Paint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { panel, new PaintEventArgs(g, panel.ClientRectangle) });
        CMStaff staff = Field<CMStaff>("cmStaff");
        Assert.Equal(new[] { "C major" }, staff.analysis);
        // C4 on a ledger line below the staff, E4 on its bottom line, G4 on the line above.
        Point[] notes = staff.drawnNotes.ToArray();
        // Each note sits two staff steps above the one before, a third apart.
        Assert.Equal(new[] { 2 * CMStaff.Step, 2 * CMStaff.Step }, new[] { notes[0].Y - notes[1].Y, notes[1].Y - notes[2].Y });
        // Each notehead's centre is black, and so is the point 11 pixels right of C4, on its
        // ledger line.
        foreach (Point note in notes.Concat(new[] { new Point(notes[0].X + 11, notes[0].Y) }))
            Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(note.X, note.Y).ToArgb());
        // One step above E4's line, 11 pixels right, is the F space, where nothing is drawn.
        Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(notes[1].X + 11, notes[1].Y - CMStaff.Step).ToArgb());
    }

    [Fact]
    public void MenuItemsRunTheirCommandsAndCheckTheSettings()
    {
        OpenCMView();
        ToolStripMenuItem[][] choices = Call<ToolStripMenuItem[][]>("CMChoiceItems");
        // Within each group the items are clicked last to first; CMChoices must then hold that
        // index and only the clicked item be checked.
        for (int i = 0; i < choices.Length; i++)
            for (int j = choices[i].Length - 1; j >= 0; j--)
            {
                choices[i][j].PerformClick();
                Assert.Equal(j, Call<int[]>("CMChoices")[i]);
                Assert.Equal(choices[i].Select((item, k) => k == j), choices[i].Select(item => item.Checked));
            }
        // Each switch item must flip its check and change some setting.
        foreach (ToolStripMenuItem item in Call<ToolStripMenuItem[]>("CMSwitchItems"))
        {
            bool was = item.Checked;
            string before = CMState.Snapshot();
            item.PerformClick();
            Assert.NotEqual(before, CMState.Snapshot());
            Assert.Equal(!was, item.Checked);
        }
        Field<ToolStripMenuItem>("keySignatureDownToolStripMenuItem").PerformClick();
        Assert.Equal(-1, Module12.gKeySignature);
        Field<ToolStripMenuItem>("keySignatureUpToolStripMenuItem").PerformClick();
        Assert.Equal(0, Module12.gKeySignature);
        // The shown Alternative Enharmonic item steps on, the hidden one (Shift+E) back.
        Field<ToolStripMenuItem>("alternativeEnharmonicDisplayToolStripMenuItem").PerformClick();
        Assert.Equal(1, Module12.gEnharmonicDisplay);
        Field<ToolStripMenuItem>("alternativeEnahrmonicDisplayToolStripMenuItem").PerformClick();
        Field<ToolStripMenuItem>("alternativeEnahrmonicDisplayToolStripMenuItem").PerformClick();
        Assert.Equal(2, Module12.gEnharmonicDisplay);
        // After notes 60 and 64 are played, Delete Last Note leaves only 60.
        Module1.HandleKeyDownUp(true, true, 60, 100);
        Module1.HandleKeyDownUp(true, false, 64, 100);
        Field<ToolStripMenuItem>("deleteLastNoteToolStripMenuItem").PerformClick();
        Assert.Equal(new[] { 60 }, Module3.ShownNotes());
    }

    [Fact]
    public void ShortcutKeysRunTheirCommandsInTheCMViewOnly()
    {
        Open();
        // Raises OnKeyDown or OnKeyUp on the window by calling Control's protected method through
        // reflection.
        Action<string, Keys> send = (what, key) => typeof(Control).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { new KeyEventArgs(key) });
        string before = CMState.Snapshot();
        // Outside the CM view the shortcut changes nothing.
        send("OnKeyDown", Keys.H);
        Assert.Equal(before, CMState.Snapshot());
        Field<ToolStripMenuItem>("ClassroomMaestroMenuItem").PerformClick();
        // A held note gives the note commands something to act on.
        Module1.HandleKeyDownUp(true, true, 60, 100);
        // Each key changes what the keys before it left; Tab and the arrows act when let up.
        Keys[] keys = { Keys.H, Keys.N, Keys.S, Keys.I, Keys.C, Keys.B, Keys.M, Keys.K, Keys.OemQuestion, Keys.D2, Keys.D3, Keys.D1,
            Keys.F, Keys.D, Keys.A, Keys.J, Keys.E, Keys.Shift | Keys.E, Keys.Delete, Keys.Tab, Keys.Up, Keys.Down };
        foreach (Keys key in keys)
        {
            before = CMState.Snapshot();
            send(key == Keys.Tab || key == Keys.Up || key == Keys.Down ? "OnKeyUp" : "OnKeyDown", key);
            // The key's name is the failure message.
            Assert.True(before != CMState.Snapshot(), key.ToString());
        }
        // Tab on key down leaves the keyboard inactive.
        send("OnKeyDown", Keys.Tab);
        Assert.False(Module12.gKeyboardActive);
    }

    /// <summary>
    /// X11's focus call, taking the display, the window, a revert-to mode and a time.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libX11")]
    static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);

    [Fact]
    public void PressedKeysInTheCMViewRunOnlyTheirCommands()
    {
        OpenCMView();
        NumericUpDown arrows = Field<NumericUpDown>("delayUpDownButton");
        arrows.Focus();
        // Mono's SendKeys sends to the window with the X input focus, which no window manager gives
        // here; the keys then go through the message loop as pressed keys do.
        XSetInputFocus((IntPtr)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null), window.Handle, 0, IntPtr.Zero);
        // Application.Run pumps a real message loop; the first tick sends the keys and marks Tag,
        // and the second tick ends the loop, so the keys are handled between ticks.
        ApplicationContext loop = new ApplicationContext();
        Timer press = new Timer { Interval = 200 };
        press.Tick += (s, e) => { if (press.Tag != null) loop.ExitThread(); else SendKeys.Send("{UP}{DOWN}{DOWN}{TAB}/"); press.Tag = true; };
        press.Start();
        Application.Run(loop);
        press.Stop();
        // Up once and Down twice move the key signature to -1, Tab turns the keyboard off and "/"
        // shows major/minor; the focused box keeps 100, so the arrows reached the view's commands
        // instead.
        Assert.Equal(new object[] { -1, false, true, 100m }, new object[] { Module12.gKeySignature, Module12.gKeyboardActive, Module12.gShowMajorMinor, arrows.Value });
    }

    [Fact]
    public void DisplayOptionsChangesTheSettingsThroughTheirCommands()
    {
        OpenCMView();
        Assert.NotNull(AnswerDialog<CMDisplayOptionsDialog>(dialog =>
        {
            // Group 0 index 3 sets mode 3 (the Intervals item), and switch 9 turns analysis off,
            // which sets the name width to 0.
            dialog.Choices[0].SelectedIndex = 3;
            dialog.KeySignature.Value = -3;
            dialog.Switches[9].Checked = false;
        }, () => Field<ToolStripMenuItem>("displayOptionsToolStripMenuItem").PerformClick()));
        Assert.Equal(new object[] { 3, -3, false, 0 }, new object[] { Module12.gProgramMode, Module12.gKeySignature, Module12.gShowAnalysis, Module12.gNameDisplayWidth });
        Assert.True(Field<ToolStripMenuItem>("intervalsToolStripMenuItem").Checked);
        Assert.False(Field<ToolStripMenuItem>("showAnalysisToolStripMenuItem").Checked);
    }
}

public unsafe class CMRulesTests : IDisposable
{
    readonly CMState state = new CMState();

    public void Dispose()
    {
        state.Dispose();
    }

    [Fact]
    public void ModeCommandsSetTheNameWidthAndStartTheStaffMarksAgain()
    {
        // The five mode command codes in mode order 0 to 4, each paired with the name width it
        // must set.
        uint[] modes = { 1399418471, 1214344804, 1399021932, 1231975538, 1131377252 };
        int[] widths = { 104, 0, 0, 300, 227 };
        Module12.gShowAnalysis = true;
        for (int mode = 0; mode < 5; mode++)
        {
            // The mark is set nonzero each time so its reset to 0 is visible.
            Module12.gStaffWidthHighMark = 9;
            Module1.HandleCMCommand(null, modes[mode]);
            Assert.Equal(new[] { mode, widths[mode], 0 }, new[] { Module12.gProgramMode, Module12.gNameDisplayWidth, Module12.gStaffWidthHighMark });
        }
        // Show Analysis hides the column, then shows it at the mode's width.
        Module1.HandleCMCommand(null, 1396797025);
        Assert.Equal(new object[] { false, true, 0 }, new object[] { Module12.gShowAnalysis, Module12.gAnalysisTurnedOff, Module12.gNameDisplayWidth });
        // The second call shows the column again at 227, the width of the current mode 4.
        Module1.HandleCMCommand(null, 1396797025);
        Assert.Equal(227, Module12.gNameDisplayWidth);
        // The column only grows, to 20 pixels past the text.
        Module1.adjustNameDisplayWidth(400, 100);
        Module1.adjustNameDisplayWidth(200, 100);
        Assert.Equal(320, Module12.gNameDisplayWidth);
    }

    // Each clef's bottom line (letters from A0: E4 25, G2 13, C4 23 ...) is position 0, and
    // OffsetStaffPosition moves a treble position onto the clef; the grand staff puts the notes
    // below C4 on its lower staff (0).
    [Theory]
    [InlineData(0, 25, 0)]
    [InlineData(1, 25, 0)]
    [InlineData(2, 13, 12)]
    [InlineData(3, 23, 2)]
    [InlineData(4, 21, 4)]
    [InlineData(5, 19, 6)]
    [InlineData(6, 17, 8)]
    [InlineData(7, 15, 10)]
    public void FindNoteNameGivesBackTheLetterOfEachClefsPositions(int staffType, int bottomLine, int offset)
    {
        Module12.gStaffType = staffType;
        Assert.Equal(offset, Module1.OffsetStaffPosition(0));
        Assert.Equal(0, Module3.StaffNote(bottomLine).position);
        // For all 52 letters from A0, findNoteName gives the index back with false and its letter
        // (index mod 7) with true; staff 0 appears only on type 0 below C4 (23).
        for (int name = 0; name < 52; name++)
        {
            staffnote sn = Module3.StaffNote(name);
            Assert.Equal(new[] { name, name % 7, staffType == 0 && name < 23 ? 0 : 1 }, new[] { Module1.findNoteName(&sn, false), Module1.findNoteName(&sn, true), sn.staff });
        }
    }

    [Theory]
    [InlineData(0, 0, 63, "E♭")]
    [InlineData(0, 1, 63, "D♯")]
    [InlineData(0, 2, 66, "G♭")]
    [InlineData(2, 0, 70, "A♯")]
    [InlineData(6, 0, 65, "E♯")]
    [InlineData(-6, 0, 59, "C♭")]
    public void NotesAreSpelledByTheKeySignatureOrTheEnharmonicChoice(int keySignature, int enharmonic, int pitch, string name)
    {
        // Rows: with no key signature, enharmonic choices 0, 1 and 2 spell 63 as E♭ and D♯ and 66
        // as G♭; 2 and 6 sharps give A♯ and E♯, and 6 flats give C♭.
        Module12.gKeySignature = keySignature;
        Module12.gEnharmonicDisplay = enharmonic;
        Assert.Equal(name, Module4.NoteName(pitch));
    }

    [Fact]
    public void KeyNameFollowsTheKeySignature()
    {
        // -3 major gives E♭ major; 0 minor gives A minor; 7 minor gives A♯ minor.
        Assert.Equal(new[] { "E♭ major", "A minor", "A♯ minor" }, new[] { CMStaff.KeyName(-3, true), CMStaff.KeyName(0, false), CMStaff.KeyName(7, false) });
    }

    [Theory]
    [InlineData("60 64 67", false, false, "C major")]
    [InlineData("64 67 72", true, false, "C")]
    [InlineData("55 59 62 65", false, false, "G dominant 7th")]
    [InlineData("59 62 65 69", true, false, "Bø7")]
    [InlineData("60 64 67 69", false, false, "A minor 7th")]
    [InlineData("60 64 67 69", false, true, "C major 6th")]
    [InlineData("63 66 69 72", true, true, "E♭°7")]
    [InlineData("60 64", false, false, null)]
    public void ChordsAreNamedByTheirRootAndQuality(string notes, bool jazz, bool bassAsRoot, string name)
    {
        // Rows: an inversion still names root C; the jazz flag gives short symbols; 60 64 67 69 is
        // A minor 7th unless the bass is the root; two notes give null.
        Assert.Equal(name, Module4.ChordName(notes.Split(' ').Select(int.Parse).ToArray(), jazz, bassAsRoot));
    }

    [Theory]
    [InlineData(60, 64, "Major 3rd")]
    [InlineData(60, 66, "Augmented 4th")]
    [InlineData(60, 72, "Perfect Octave")]
    [InlineData(60, 76, "Major 10th")]
    [InlineData(64, 65, "Minor 2nd")]
    public void IntervalsAreNamedByLettersAndSemitones(int low, int high, string name)
    {
        // Names go by letter distance and semitones: 60 to 66 is an augmented 4th, and past the
        // octave the name stays compound (a 10th).
        Assert.Equal(name, Module4.IntervalName(low, high));
    }

    [Fact]
    public void EachModeNamesWhatIsHeld()
    {
        // Played out of order as 67 60 64. Mode 0 names high to low, 1 gives the hand position and
        // fingers, 2 keeps the played order, 3 gives intervals from the bottom, and 4 gives the
        // chord.
        int[] played = { 67, 60, 64 };
        string[] expected = { "G|E|C", "C position|Fingers 1 3 5", "G C E", "Minor 3rd|Major 3rd", "C major" };
        for (int mode = 0; mode < 5; mode++)
        {
            Module12.gProgramMode = mode;
            Assert.Equal(expected[mode], string.Join("|", Module4.Analysis(played)));
        }
        Module12.gProgramMode = 2;
        // Chromatic sorting puts the letters in pitch order instead.
        Module12.gSortChromatically = true;
        Assert.Equal("C E G", Module4.Analysis(played)[0]);
        // Seven notes name their letters and then the scale.
        Assert.Equal(new[] { "A B C D E F G♯", "A harmonic minor" }, Module4.Analysis(new[] { 57, 59, 60, 62, 64, 65, 68 }));
        // Wider than a hand: no position.
        Assert.Empty(Module4.HandPosition(new[] { 60, 69 }));
    }

    [Fact]
    public void TheFreezePedalKeepsNotesAndDeleteLastNoteTakesTheNewest()
    {
        Module12.gHold = true;
        Module12.gHoldPedal = 2;
        Module1.HandleKeyDownUp(true, true, 60, 90);
        Module1.HandleKeyDownUp(true, false, 67, 90);
        // With the pedal down, key 60 let up stays shown alongside 67.
        Module1.HandlePedalDownUp(64, 127);
        Module1.HandleKeyDownUp(false, true, 60, 0);
        Assert.Equal(new[] { 60, 67 }, Module3.ShownNotes());
        // A held key taken off comes back only when pressed again.
        Module3.deleteLastNote();
        Module3.UpdateShownNotes();
        Assert.Equal(new[] { 60 }, Module3.ShownNotes());
        // Pedal up drops the released 60, and the deleted 67 stays hidden while still held.
        Module1.HandlePedalDownUp(64, 0);
        Assert.Empty(Module3.ShownNotes());
        // Letting 67 up and pressing it again brings it back.
        Module1.HandleKeyDownUp(false, false, 67, 0);
        Module1.HandleKeyDownUp(true, false, 67, 90);
        Assert.Equal(new[] { 67 }, Module3.ShownNotes());
    }
}
