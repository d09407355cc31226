/*
 * Drives the main window through its private controls to check performing: notes from the input
 * light keys and meters, clicked keys and dragged pedals send MIDI, and animation, calibration and
 * display choices survive a reopen. The constructor makes the base class use MIDI devices that
 * read and write files. OpenWithDevices picks the second entry of each device list and turns Local
 * MIDI Thru on, so input is fed by appending hex lines and what goes out is read back through
 * Output. Mouse and PaintKeyboard reach the window's protected and private handlers by reflection,
 * so no real mouse or screen is needed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InternetMIDI;
using Xunit;

/// <summary>
/// The on-screen keyboard and pedals, with the stand-in devices reading and writing files and
/// Local MIDI Thru on.
/// </summary>
public unsafe class PerformTests : WindowTestBase
{
    public PerformTests()
    {
        UseMIDIFiles();
    }

    void OpenWithDevices()
    {
        Open();
        Field<ComboBox>("MIDIInputComboBox").SelectedIndex = 1;
        Field<ComboBox>("MIDIOutputComboBox").SelectedIndex = 1;
        Field<CheckBox>("MIDIThruCheck").Checked = true;
    }

    /// <summary>
    /// Raises a control's mouse event by calling Control's protected On-method of that name with a
    /// single left-button click at (x, y), so the window's own handlers run.
    /// </summary>
    void Mouse(string control, string what, int x, int y)
    {
        typeof(Control).GetMethod("On" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Control>(control), new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
    }

    /// <summary>
    /// Runs the keyboard's paint handler onto a bitmap the size of the picture box, so pixel
    /// colours can be checked.
    /// </summary>
    Bitmap PaintKeyboard()
    {
        PictureBox keyboard = Field<PictureBox>("KeyboardPictureBox");
        Bitmap bitmap = new Bitmap(keyboard.Width, keyboard.Height);
        using (Graphics g = Graphics.FromImage(bitmap))
            typeof(MainWindow).GetMethod("KeyboardPictureBox_Paint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { keyboard, new PaintEventArgs(g, keyboard.ClientRectangle) });
        return bitmap;
    }

    [Fact]
    public void NotesFromTheInputLightTheirKeysInTheirColourAndTheMeters()
    {
        OpenWithDevices();
        Field<ToolStripMenuItem>("PerformMenuItem").PerformClick();
        File.AppendAllText(input, "90 3C 64\n");
        WaitFor(() => Module1.localDownKeys[60] != 0);
        Module1.HandleKeyDownUp(true, false, 64, 127);
        // At the keys' foot: C4 is the 24th white key of 52 from A0, E4 the 26th, D4 between.
        Bitmap keys = PaintKeyboard();
        // White key i starts at 24 + 898 × i / 52, the first 24 pixels holding the local meter; 5
        // more lands inside the key, and y 180 lies below the black keys.
        Func<int, Color> whiteKey = index => keys.GetPixel(24 + 898 * index / 52 + 5, 180);
        Assert.Equal(Color.DodgerBlue.ToArgb(), whiteKey(23).ToArgb());
        Assert.Equal(Color.White.ToArgb(), whiteKey(24).ToArgb());
        Assert.Equal(Color.LimeGreen.ToArgb(), whiteKey(25).ToArgb());
        // The local meter shows velocity 100, the remote one 127.
        Assert.Equal(Color.Orange.ToArgb(), keys.GetPixel(12, 60).ToArgb());
        // The left meter at velocity 100 is lit at y 60 but not at y 40, while the right meter at
        // 127 is lit as high as y 20.
        Assert.NotEqual(Color.Orange.ToArgb(), keys.GetPixel(12, 40).ToArgb());
        Assert.Equal(Color.Orange.ToArgb(), keys.GetPixel(935, 20).ToArgb());
    }

    [Fact]
    public void AnimationItemsAndPopupsChooseTheSameKeptSetting()
    {
        Open();
        Field<ToolStripMenuItem>("redLocalKBMenuItem").PerformClick();
        // The menu items and the combo box set one shared setting: the red item is index 2, index
        // 4 checks the no-animation item, and the other items in each group are unchecked.
        Assert.Equal(2, Field<ComboBox>("LocalAnimationComboBox").SelectedIndex);
        Assert.False(Field<ToolStripMenuItem>("blueLocalKBMenuItem").Checked);
        Field<ComboBox>("RemoteAnimationComboBox").SelectedIndex = 4;
        Assert.True(Field<ToolStripMenuItem>("noAnimationRemoteKBMenuItem").Checked);
        Assert.False(Field<ToolStripMenuItem>("greenRemoteKBMenuItem").Checked);
        Reopen();
        Assert.Equal(2, Settings.gLocalAnimation);
        Assert.True(Field<ToolStripMenuItem>("redLocalKBMenuItem").Checked);
        Assert.Equal(4, Field<ComboBox>("RemoteAnimationComboBox").SelectedIndex);
    }

    [Fact]
    public void AClickedKeyPlaysThroughThruAndGoesToTheSendQueue()
    {
        OpenWithDevices();
        int clicks = Module1.gLocalMIDIClickEventsKeyOn;
        try
        {
            // What is sent is logged while the outgoing log is on.
            Module1.ImSending = true;
            Module1.enableMIDIOutputLog = true;
            // x lands inside white key 23, middle C. The click plays it at velocity 100 through
            // thru, counts it and logs it as sent; releasing the button anywhere lets it go.
            Mouse("KeyboardPictureBox", "MouseDown", 24 + 898 * 23 / 52 + 5, 180);
            Assert.Equal(new[] { "90 3C 64" }, Output());
            Assert.Equal(100, Module1.localDownKeys[60]);
            Assert.EndsWith("Note On  ch 1  3C 64", (string)Field<ListBox>("OutgoingLog").Items[0]);
            Assert.Equal(clicks + 1, Module1.gLocalMIDIClickEventsKeyOn);
            Mouse("KeyboardPictureBox", "MouseUp", 0, 0);
            Assert.Equal(new[] { "90 3C 64", "80 3C 00" }, Output());
        }
        finally
        {
            midiEvent* log = Module1.midiOutQueue;
            Module1.ClearLogQueue(&log);
            Module1.midiOutQueue = null;
            Module1.enableMIDIOutputLog = false;
            Module1.ImSending = false;
        }
    }

    [Fact]
    public void DraggedPedalsSendTheirControllerAndInputMovesThem()
    {
        OpenWithDevices();
        // The right pedal: pressed, half let up, released through its motion timer.
        Mouse("pedalsPictureBox", "MouseDown", 120, 30);
        Mouse("pedalsPictureBox", "MouseMove", 120, 10);
        Mouse("pedalsPictureBox", "MouseUp", 120, 10);
        WaitFor(() => Module1.pedalValues[64] == 0);
        string[] lines = Output();
        // Pressing at y 30 sends 127 (0x7F) and rising 20 pixels sends 64 (0x40). After release
        // the motion timer's steps follow, ending at 0, which the wait above catches.
        Assert.Equal(new[] { "B0 40 7F", "B0 40 40" }, new[] { lines[0], lines[1] });
        Assert.Equal("B0 40 00", lines[lines.Length - 1]);
        Assert.True(lines.Length > 3);
        // The middle pedal has no motion timer.
        Mouse("pedalsPictureBox", "MouseDown", 70, 30);
        Mouse("pedalsPictureBox", "MouseUp", 70, 30);
        Assert.Equal(new[] { "B0 42 7F", "B0 42 00" }, Output().Skip(lines.Length).ToArray());

        // A controller 67 message from the input moves the pedal shown in slot 0 once the window
        // has read it.
        File.AppendAllText(input, "B0 43 7F\n");
        int[] shown = Field<int[]>("shownPedalValues");
        WaitFor(() => shown[0] == 127);
        Assert.Equal(127, shown[0]);
    }

    [Fact]
    public void ALetUpPedalSendsItsZeroOnce()
    {
        OpenWithDevices();
        Mouse("pedalsPictureBox", "MouseDown", 120, 30);
        Mouse("pedalsPictureBox", "MouseUp", 120, 30);
        // The motion timer's ticks wait while the window's thread is busy.
        System.Threading.Thread.Sleep(200);
        WaitFor(() => Module1.pedalValues[64] == 0);
        // The ticks that waited then arrive late together, yet exactly one controller-64 zero goes
        // out.
        Assert.Single(Output(), "B0 40 00");
    }

    [Fact]
    public void CalibrateAndDisplayOptionsSetTheKeysPedalsAndMeters()
    {
        OpenWithDevices();
        // AnswerDialog fills each dialog as it opens: keys 48 to 72, pedals reacting from 64, and
        // no meters.
        AnswerDialog<CalibrateDialog>(dialog => { dialog.LowestKey = 48; dialog.HighestKey = 72; dialog.PedalReactValue = 64; },
            () => Field<Button>("CalibrateButton").PerformClick());
        AnswerDialog<KeyboardDisplayOptionsDialog>(dialog => dialog.ShowMeters = false,
            () => Field<Button>("keyboardDisplayOptionsButton").PerformClick());
        // Without the meters the keys start at the picture's edge, from C3.
        Mouse("KeyboardPictureBox", "MouseDown", 3, 180);
        Mouse("KeyboardPictureBox", "MouseUp", 3, 180);
        Assert.Equal("90 30 64", Output()[0]);

        int[] shown = Field<int[]>("shownPedalValues");
        Module1.HandlePedalDownUp(64, 70);
        WaitFor(() => shown[2] == 70);
        Assert.Equal(70, shown[2]);
        // Below the value the pedals react from, the pedal shows up.
        Module1.HandlePedalDownUp(64, 50);
        WaitFor(() => shown[2] != 70);
        Assert.Equal(0, shown[2]);

        Reopen();
        Assert.Equal(48, Settings.gLowestKey);
        Assert.Equal(72, Settings.gHighestKey);
        Assert.Equal(64, Settings.gPedalReactValue);
        Assert.False(Settings.gShowMeters);
    }
}

public class PerformRulesTests
{
    // 88 keys from A0 over 520 pixels: 52 white keys 10 wide; black keys 6 wide, 62 high.
    [Theory]
    [InlineData(5, 90, 21)]
    [InlineData(11, 90, 23)]
    [InlineData(11, 10, 22)]
    [InlineData(25, 90, 24)]
    [InlineData(515, 10, 108)]
    [InlineData(600, 50, -1)]
    public void KeyAtFindsTheBlackKeysOverTheWhite(int x, int y, int note)
    {
        // Black keys cover the top 62 pixels. At y 90, x 11 is B0 (23) in the second white key; at
        // y 10 it is A#0 (22) over the A0–B0 join. x 515 at the top is C8 (108), which has no
        // black key above it, and x 600 is outside (-1).
        Assert.Equal(note, MainWindow.KeyAt(new Point(x, y), 21, 108, new Rectangle(0, 0, 520, 100)));
    }

    [Theory]
    [InlineData(30, 127)]
    [InlineData(50, 127)]
    [InlineData(10, 64)]
    [InlineData(-10, 0)]
    [InlineData(-50, 0)]
    public void PedalValueFromDragLetsThePedalUpAsTheMouseRises(int y, int value)
    {
        // Pressing from y 30, any point at or below it gives 127; the value falls as the mouse
        // rises, to 64 at 20 pixels up and 0 from 40 up.
        Assert.Equal(value, MainWindow.PedalValueFromDrag(30, y));
    }

    [Theory]
    [InlineData(true, true, 0, 1, "DodgerBlue")]
    [InlineData(true, false, 3, 1, "Gray")]
    [InlineData(true, true, 4, 2, "Red")]
    [InlineData(false, true, 0, 4, "")]
    [InlineData(false, false, 0, 1, "")]
    public void KeyColorIsTheLocalChoiceBeforeTheRemote(bool local, bool remote, int localAnimation, int remoteAnimation, string color)
    {
        // Local animation 0 (DodgerBlue) and 3 (Gray) win when both sides hold the key. Local 4
        // shows nothing and gives way to remote 2, Red; with no colour from either side, an empty
        // Color comes back.
        Color shown = MainWindow.KeyColor(local, remote, localAnimation, remoteAnimation);
        Assert.Equal(color, shown.IsEmpty ? "" : shown.Name);
    }
}
