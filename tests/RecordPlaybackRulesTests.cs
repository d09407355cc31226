/*
 * Checks the MIDI file engine without a window: reading a standard MIDI file into timed events,
 * variable-length numbers, big-endian chunk headers, tempo-percent rescaling, the playback timer
 * loop, the position slider and the stream queue ring. xUnit makes a new instance for each test,
 * so each test gets a fresh MIDIFile built on zeroed memory and an empty byte vector for the
 * writers to append to, and Dispose destroys both. Events live in stream 0, which Append fills and
 * Times walks as a linked list.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

/// <summary>
/// The MIDI file engine's rules, on a file of its own with no window.
/// </summary>
public unsafe class RecordPlaybackRulesTests : IDisposable
{
    readonly MIDIFile* file = Module1.ConstructMIDIFile((MIDIFile*)Module1.calloc(1u, (uint)sizeof(MIDIFile)));
    readonly std.ByteVector* buffer = (std.ByteVector*)Module1.calloc(1u, (uint)sizeof(std.ByteVector));

    EventStream* Stream
    {
        get { return Module1.GetStream(&file->streams, 0u); }
    }

    public void Dispose()
    {
        Module1.DestroyByteVector(buffer);
        Module1.free(buffer);
        Module1.DestroyMIDIFile(file);
    }

    byte[] Bytes()
    {
        byte[] bytes = new byte[buffer->last - buffer->first];
        Marshal.Copy((IntPtr)buffer->first, bytes, 0, bytes.Length);
        return bytes;
    }

    void Append(params int[] times)
    {
        byte* note = stackalloc byte[] { 0x90, 60, 100 };
        foreach (int time in times)
            Module1.AppendEvent(Stream, time, 0x90, 3, note);
    }

    int[] Times(bool scaled)
    {
        System.Collections.Generic.List<int> times = new System.Collections.Generic.List<int>();
        for (EventSpec* spec = Stream->events; spec != null; spec = spec->next)
            times.Add(scaled ? spec->scaledTime : spec->time);
        return times.ToArray();
    }

    [Fact]
    public void FileTimesFollowTheTempoMapAndSkipTimeSignatures()
    {
        // 96 clicks a quarter: a second a quarter from 0, a time signature and a quarter second a
        // quarter from 96; notes at 0 and 96 (running status), a program change at 192.
        byte[] track = { 0, 0xFF, 0x51, 3, 0x0F, 0x42, 0x40, 0, 0x90, 60, 100, 0x60, 60, 0, 0, 0xFF, 0x58, 4, 3, 2, 24, 8,
            0, 0xFF, 0x51, 3, 0x03, 0xD0, 0x90, 0x60, 0xC0, 5, 0, 0xFF, 0x2F, 0 };
        // This is the standard header chunk: length 6, format 0, one track, 96 clicks a quarter.
        // The track chunk's length fits in its last byte because the track is under 256 bytes.
        byte[] header = { 0x4D, 0x54, 0x68, 0x64, 0, 0, 0, 6, 0, 0, 0, 1, 0, 96, 0x4D, 0x54, 0x72, 0x6B, 0, 0, 0, (byte)track.Length };
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, header.Concat(track).ToArray());
        IntPtr name = Marshal.StringToHGlobalAnsi(path);
        Module1.ReadMIDIFile(file, (sbyte*)name, buffer);
        Marshal.FreeHGlobal(name);
        File.Delete(path);
        Assert.Equal(header.Length + track.Length, Bytes().Length);
        // The note at click 96 comes one quarter of a second each, 1000 ms, in. The program change
        // 96 clicks later takes a quarter second more, 1250 ms, and the time signature yields no
        // event. Click 144 is 1,000,000 microseconds plus half a quarter at 250000, 1,125,000.
        Assert.Equal(new[] { 0, 1000, 1250 }, Times(false));
        Assert.Equal(1125000.0, Module1.ClicksToMicroseconds(file, 144, 96), 3);
    }

    [Theory]
    [InlineData(new byte[] { 0 }, 0)]
    [InlineData(new byte[] { 0x7F }, 127)]
    [InlineData(new byte[] { 0x81, 0 }, 128)]
    [InlineData(new byte[] { 0xFF, 0x7F }, 16383)]
    [InlineData(new byte[] { 0x81, 0x80, 0x80, 0 }, 2097152)]
    [InlineData(new byte[] { 0xFF, 0xFF, 0xFF, 0x7F }, 0x0FFFFFFF)]
    public void VariableLengthNumbersReadAndWriteSevenBitsAByte(byte[] bytes, int value)
    {
        int index = 0;
        fixed (byte* data = bytes)
            Assert.Equal(value, Module1.ReadVariableLength(file, data, &index));
        // Each byte gives 7 bits, with the high bit set on all but the last, so 0x81 0x00 is 128.
        // The index ends just past the bytes read, and writing gives the same bytes back.
        Assert.Equal(bytes.Length, index);
        Module1.WriteVariableLength(buffer, value);
        Assert.Equal(bytes, Bytes());
    }

    [Fact]
    public void HeaderAndTrackChunksAreBigEndian()
    {
        // Every number goes out big-endian. Two tracks write format 1, and the division's top bit,
        // which in MIDI files marks SMPTE timing, is cleared, so 0x81E0 comes out as 0x01E0.
        Module1.WriteHeaderChunk(file, buffer, 2, unchecked((short)0x81E0));
        Module1.WriteTrackChunkHeader(file, buffer, 0x0102);
        byte* note = stackalloc byte[] { 0x90, 60, 100 };
        Module1.WriteThreeBytes(file, buffer, note);
        Assert.Equal(new byte[] { 0x4D, 0x54, 0x68, 0x64, 0, 0, 0, 6, 0, 1, 0, 2, 0x01, 0xE0, 0x4D, 0x54, 0x72, 0x6B, 0, 0, 1, 2, 0x90, 60, 100 }, Bytes());
    }

    [Fact]
    public void TempoPercentRescalesFromTheNextEventOnlyWhilePlaying()
    {
        Append(0, 100, 300);
        // Without playback the new percent takes effect only when ScaleEventTimes runs; 200 halves
        // each time.
        Module1.SetTempoPercent(file, 200);
        Assert.Equal(new[] { 0, 100, 300 }, Times(true));
        Module1.ScaleEventTimes(Stream);
        Assert.Equal(new[] { 0, 50, 150 }, Times(true));

        Stream->active = true;
        Stream->current = Stream->events->next;
        // While playing, events up to current keep their times and later ones are stretched from
        // current: 50 + (300 − 100) × 100 / 50 = 450.
        Module1.SetTempoPercent(file, 50);
        Assert.Equal(new[] { 0, 50, 450 }, Times(true));
    }

    // A tick ms after the last.
    void Tick(int ms)
    {
        _LARGE_INTEGER now;
        Module1.xplRightNow(&now);
        // Setting the stream's clock back by ms × 1000 microseconds makes HandleTimerLoop see that
        // much time elapsed.
        Stream->clock = now.QuadPart - ms * 1000L;
        Module1.HandleTimerLoop((TimerLoop*)((byte*)file + 704));
    }

    [Fact]
    public void TimerLoopPlaysWhatIsDueAndStopsAtTheEnd()
    {
        Append(0, 100, 300);
        RecordPlaybackController controller;
        MIDIFilePlayer player;
        Module1.ConstructRecordPlaybackController(&controller, file, Module1.ConstructMIDIFilePlayer(&player, file));
        Module1.StartPlaying(file, 0, null, null);
        Assert.True(Module1.IsPlaying(file));
        Assert.Equal(300, file->panel->positionSlider->maxValue);

        Tick(150);
        // Real time also passes during the call, hence the range; the event due at 300 is next.
        Assert.InRange(Stream->position, 150, 160);
        Assert.Equal(300, Stream->current->time);
        Assert.Equal(Stream->position, Module1.GetSliderValue(file->panel->positionSlider));

        Module1.SetSuspended(file, true);
        Tick(1000);
        Assert.InRange(Stream->position, 150, 160);
        Module1.SetSuspended(file, false);

        Module1.SetSeeking(file, true);
        // During a seek the slider drives the position, and current becomes the first event at or
        // after it.
        Module1.SetValue(file->panel->positionSlider, 50);
        Tick(10);
        Assert.Equal(50, Stream->position);
        Assert.Equal(100, Stream->current->time);
        Module1.SetSeeking(file, false);

        Tick(300);
        Assert.True(Module1.IsIdle(file));
        Module1.DestroyRecordPlaybackController(&controller);
    }

    [Fact]
    public void PositionSliderMapsPixelsAndValuesBothWays()
    {
        ctrlSlider slider = new ctrlSlider { maxValue = 100, valueRange = 100, minPixel = 10, maxPixel = 210, pixelRange = 200 };
        // Value = (pixel − minPixel) × valueRange / pixelRange, so (60 − 10) × 100 / 200 = 25;
        // pixels below minPixel give 0, and values above maxValue clamp with the pixel following.
        Assert.Equal(25, Module1.PixelToValue(&slider, 60));
        Assert.Equal(0, Module1.PixelToValue(&slider, 0));
        Assert.Equal(60, Module1.ValueToPixel(&slider, 25));
        Assert.Equal(100, Module1.SetValue(&slider, 150));
        Assert.Equal(210, slider.pixel);
        Assert.Equal(60, Module1.SetPixel(&slider, 60));
        Assert.Equal(25, slider.value);
        slider.inverted = true;
        // Inverted measures from the other end: 100 − 25 = 75.
        Assert.Equal(75, Module1.PixelToValue(&slider, 60));
        Assert.Equal(60, Module1.ValueToPixel(&slider, 75));
    }

    [Fact]
    public void QueueRingCountsFromItsHeadAndWraps()
    {
        EventStream** slots = stackalloc EventStream*[4];
        for (int i = 0; i < 4; i++)
            slots[i] = (EventStream*)(i + 1);
        EventStreamQueue queue = new EventStreamQueue { first = slots, last = slots + 4, head = 3 };
        // Positions count from head and wrap: with head 3, position 0 is slots[3] and position 2
        // is slots[(3 + 2) % 4] = slots[1]; position 4 is past the ring's 4 slots and gives null.
        Assert.True(Module1.EventQueueFront(&queue) == (EventStream*)4);
        Assert.True(Module1.EventQueueSlot(&queue, 2) == slots + 1);
        Assert.True(Module1.EventQueueSlot(&queue, 4) == null);
        Module1.EventQueueAdvance(&queue);
        Assert.Equal(0, queue.head);
        // Moving position 2 to the front puts the slot holding 3 first and shifts those holding 1
        // and 2 along one place.
        Module1.EventQueueMoveToFront(&queue, 2);
        Assert.Equal(new long[] { 3, 1, 2, 4 }, Enumerable.Range(0, 4).Select(i => (long)slots[i]).ToArray());
    }
}
