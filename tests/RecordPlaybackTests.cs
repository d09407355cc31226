using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using InternetMIDI;
using Xunit;

/// <summary>
/// Recording and playback through the window, with the stand-in devices and Local MIDI Thru on,
/// which takes what plays to the output.
/// </summary>
public unsafe class RecordPlaybackTests : WindowTestBase
{
    public RecordPlaybackTests()
    {
        UseMIDIFiles();
        new GlobalSettings { gMIDIInputDevice = WinMM.InputDeviceName, gMIDIOutputDevice = WinMM.OutputDeviceName, gMIDIThru = true }.Save();
        Open();
    }

    void Play(string lines, int count)
    {
        File.AppendAllText(input, lines);
        WaitFor(() => Output().Length == count);
    }

    [Fact]
    public void RecordedInputPlaysBackAtItsPace()
    {
        window.Record();
        Play("90 3C 64\n", 1);
        System.Threading.Thread.Sleep(300);
        Play("80 3C 00\n", 2);
        window.StopRecordingOrPlaying();

        window.Play();
        WaitFor(() => Output().Length == 3);
        Stopwatch watch = Stopwatch.StartNew();
        WaitFor(() => Output().Length == 4);
        Assert.InRange(watch.ElapsedMilliseconds, 250, 2000);
        Assert.Equal(new[] { "90 3C 64", "80 3C 00", "90 3C 64", "80 3C 00" }, Output());
    }

    [Fact]
    public void SavedRecordingIsAMIDIFileThatOpensAndPlays()
    {
        window.Record();
        Play("90 3C 64\nC5 07\n80 3C 00\n", 3);
        window.StopRecordingOrPlaying();
        string saved = Path.Combine(tempFolder, "take.mid");
        window.SaveMIDIFile(saved);
        byte[] bytes = File.ReadAllBytes(saved);
        Assert.Equal("MThd", Encoding.ASCII.GetString(bytes, 0, 4));
        Assert.Equal("MTrk", Encoding.ASCII.GetString(bytes, 14, 4));
        fixed (byte* track = bytes)
            Assert.Equal(bytes.Length - 22, Module1.BigEndian(track + 18, 4));

        // A new recording empties the stream; the file brings the events back.
        window.Record();
        window.StopRecordingOrPlaying();
        window.OpenMIDIFile(saved);
        window.Play();
        WaitFor(() => Output().Length == 6);
        Assert.Equal(Output().Take(3), Output().Skip(3));
    }

    [Fact]
    public void AFileThatIsNotMIDILeavesNothingToPlay()
    {
        string text = Path.Combine(tempFolder, "text.mid");
        File.WriteAllText(text, "not a MIDI file\n");
        window.OpenMIDIFile(text);
        // The one dialog is "No MIDI to play.", shown for no file.
        Assert.Single(CloseDialogsDuring(window.Play));
    }
}
