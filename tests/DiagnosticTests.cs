using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InternetMIDI;
using Xunit;

/// <summary>
/// The Diagnostic view's logs and resets.
/// </summary>
public unsafe class DiagnosticTests : WindowTestBase
{
    public DiagnosticTests()
    {
        UseMIDIFiles();
        SaveSetting("gMIDIInputDevice", WinMM.InputDeviceName);
        SaveSetting("gMIDIOutputDevice", WinMM.OutputDeviceName);
        SaveSetting("gMode", (int)Mode.Diagnostic);
    }

    [Fact]
    public void OutgoingLogShowsWhatIsSentAndClearEmptiesIt()
    {
        Open();
        try
        {
            // These are shared statics, so the finally block puts them back for later tests.
            Module1.ImSending = true;
            Field<CheckBox>("OutgoingMIDIDataCheck").Checked = true;
            Append(input, "90 3C 64\nC2 05\n");
            ListBox log = Field<ListBox>("OutgoingLog");
            WaitFor(() => log.Items.Count == 2);
            // Status 90 is logged as Note On ch 1, and C2 as Program Change ch 3.
            Assert.Matches("^[0-9]+ ms  Note On  ch 1  3C 64$", (string)log.Items[0]);
            Assert.EndsWith("Program Change  ch 3  05", (string)log.Items[1]);
            Field<Button>("ClearOutgoingButton").PerformClick();
            Assert.Empty(log.Items);

            Field<CheckBox>("OutgoingMIDIDataCheck").Checked = false;
            Append(input, "90 3E 64\n");
            // A recorded key 3E shows the note was handled, so the still-empty log proves that
            // unchecking stopped logging.
            WaitFor(() => Module1.localDownKeys[0x3E] != 0);
            Assert.Empty(log.Items);
        }
        finally
        {
            Module1.ImSending = false;
            Module1.enableMIDIOutputLog = false;
        }
    }

    [Fact]
    public void ResetsGoToTheOutputOrTellTheUserWithoutAConnection()
    {
        Open();
        // Five reset messages, then All Notes Off on each of 16 channels: B0 through BF 7B 00,
        // giving 21 lines in all.
        foreach (string button in new[] { "ResetButton", "GMResetButton", "GM2ResetButton", "GSResetButton", "XGResetButton", "AllNotesOffButton" })
            Field<Button>(button).PerformClick();
        string[] sent = File.ReadAllLines(output);
        Assert.Equal(new[] { "FF", "F0 7E 7F 09 01 F7", "F0 7E 7F 09 03 F7", "F0 41 10 42 12 40 00 7F 00 41 F7", "F0 43 10 4C 00 00 7E 00 F7", "B0 7B 00" }, sent.Take(6).ToArray());
        Assert.Equal(21, sent.Length);
        Assert.Equal("BF 7B 00", sent[20]);

        // Sending remotely without a connection shows one dialog and adds no lines.
        Field<RadioButton>("SendRemotelyRadio").Checked = true;
        var told = CloseDialogsDuring(() => Field<Button>("AllNotesOffButton").PerformClick());
        Assert.Single(told);
        Assert.Equal(21, File.ReadAllLines(output).Length);
    }
}
