using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InternetMIDI;
using Xunit;

/// <summary>
/// The MIDI Setup view's jobs, with the stand-in devices reading and writing files.
/// </summary>
public class MIDISetupTests : WindowTestBase
{
    public MIDISetupTests()
    {
        UseMIDIFiles();
    }

    ComboBox Popup(string name)
    {
        // The popups are static fields, so they are read with no instance.
        return (ComboBox)typeof(MainWindow).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
    }

    void ChooseDevices()
    {
        Popup("MIDIInputComboBox").SelectedIndex = 1;
        Popup("MIDIOutputComboBox").SelectedIndex = 1;
    }

    [Fact]
    public void PopupsListTheDevicesFollowTheirChangesAndReopenTheChoice()
    {
        Open();
        Assert.Equal(new object[] { "None", WinMM.InputDeviceName }, Popup("MIDIInputComboBox").Items.Cast<object>().ToArray());
        Assert.Equal(new object[] { "None", WinMM.OutputDeviceName }, Popup("MIDIOutputComboBox").Items.Cast<object>().ToArray());
        try
        {
            // With two input devices the popup is expected to grow to three items while the window
            // is open; the finally block restores one device for later tests.
            WinMM.inputDeviceCount = 2;
            WaitFor(() => Popup("MIDIInputComboBox").Items.Count == 3);
            Assert.Equal(3, Popup("MIDIInputComboBox").Items.Count);
        }
        finally
        {
            WinMM.inputDeviceCount = 1;
        }
        // Waits until the popup is back to "None" and one device, so index 1 exists.
        WaitFor(() => Popup("MIDIInputComboBox").Items.Count == 2);
        ChooseDevices();
        Reopen();
        Assert.Equal(WinMM.InputDeviceName, Popup("MIDIInputComboBox").SelectedItem);
        Assert.Equal(WinMM.OutputDeviceName, Popup("MIDIOutputComboBox").SelectedItem);
        // The reopened input device delivers.
        Field<CheckBox>("MIDIThruCheck").Checked = true;
        Append(input, "90 3C 64\n");
        WaitFor(() => Output().Length > 0);
        Assert.Equal(new[] { "90 3C 64" }, Output());
    }

    [Fact]
    public void LocalInputFollowsTheChannelChecksThruAndItsChannel()
    {
        Open();
        ChooseDevices();
        Field<CheckBox>("MIDIThruCheck").Checked = true;
        // With channel 2 unchecked, 91 40 50 is dropped; the test also expects the F8 clock not to
        // go through thru.
        Field<CheckBox>("chanCheck2").Checked = false;
        Append(input, "91 40 50\n90 3C 64\nF8\n");
        WaitFor(() => Output().Length > 0);
        // Gives any late line time to appear before asserting that exactly one was written.
        System.Threading.Thread.Sleep(200);
        Application.DoEvents();
        // Channel 2 is unchecked and the clock does not go through thru.
        Assert.Equal(new[] { "90 3C 64" }, Output());
        Assert.Equal(100, Module1.localDownKeys[60]);

        // The test expects index 5 to turn Note Off 80 into 84; the note off also clears key 60.
        Field<ComboBox>("MIDIThruChannelComboBox").SelectedIndex = 5;
        Append(input, "80 3C 00\n");
        WaitFor(() => Output().Length > 1);
        Assert.Equal("84 3C 00", Output()[1]);
        Assert.Equal(0, Module1.localDownKeys[60]);

        // With thru off, the note is still recorded as down but nothing more is written.
        Field<CheckBox>("MIDIThruCheck").Checked = false;
        Append(input, "90 3E 64\n");
        WaitFor(() => Module1.localDownKeys[62] != 0);
        Assert.Equal(2, Output().Length);
    }

    [Fact]
    public void TestButtonPlaysItsNotesOnTheChosenChannel()
    {
        Open();
        ChooseDevices();
        // Index 2 is expected to put the four notes on status 92 and 82.
        Field<ComboBox>("MIDIOutputTestChannelComboBox").SelectedIndex = 2;
        Field<Button>("TestMIDIOutButton").PerformClick();
        WaitFor(() => Output().Length == 8);
        Assert.Equal(new[] { "92 3C 64", "82 3C 00", "92 40 64", "82 40 00", "92 43 64", "82 43 00", "92 48 64", "82 48 00" }, Output());
    }

    [Fact]
    public void FilterDialogsKeepTheirChoices()
    {
        Open();
        // Checking eventCheck0 sets bit 1 (value 2) in both the saved and the live local filter,
        // and the dialog shows it checked again when reopened.
        AnswerDialog<FilterLocalEventsDialog>(dialog => ((CheckBox)dialog.Controls["eventCheck0"]).Checked = true,
            () => Field<Button>("FilterLocalButton").PerformClick());
        Assert.Equal(1 << 1, Settings.gLocalFilter);
        Assert.Equal(1 << 1, Module1.localFilterMask);
        bool keptNoteOn = false;
        AnswerDialog<FilterLocalEventsDialog>(dialog => keptNoteOn = ((CheckBox)dialog.Controls["eventCheck0"]).Checked,
            () => Field<Button>("FilterLocalButton").PerformClick());
        Assert.True(keptNoteOn);

        // eventCheck18 in the remote dialog sets the sustain pedal bit in the remote filter only.
        AnswerDialog<FilterRemoteEventsDialog>(dialog => ((CheckBox)dialog.Controls["eventCheck18"]).Checked = true,
            () => Field<Button>("FilterRemoteButton").PerformClick());
        Assert.Equal(Module1.SustainPedalFilterBit, Settings.gRemoteFilter);
        Assert.Equal(0, Settings.gLocalFilter & Module1.SustainPedalFilterBit);
    }
}
