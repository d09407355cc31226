/*
 * Checks the engine's static rules with no window open: status-byte typing, note names, escaping,
 * the tempo map, key-signature commands, channels, thru and user filters, event cloning, the send
 * queue, UDP destinations, the recent-string list, message encoding and parsing, delay and
 * velocity adjustment, address entries and logging. The tests hand raw pointers into memory from
 * calloc, AllocHGlobal or stackalloc to the engine. Tests that change Module1 and Module12 globals
 * put most of them back in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

public unsafe class Module1RulesTests
{
    /// <summary>
    /// Channel messages are typed by their high nibble and system messages by the whole byte; 0xF4,
    /// undefined in MIDI, and 0x40, a data byte, both give -1.
    /// </summary>
    [Theory]
    [InlineData(0x90, 1)]
    [InlineData(0x8F, 2)]
    [InlineData(0xB3, 4)]
    [InlineData(0xEF, 7)]
    [InlineData(0xF0, 17)]
    [InlineData(0xF2, 8)]
    [InlineData(0xFF, 16)]
    [InlineData(0xF4, -1)]
    [InlineData(0x40, -1)]
    public void TypeFromStatusByteNamesEachStatus(int status, int type)
    {
        Assert.Equal(type, Module1.typeFromStatusByte((byte)status));
    }

    /// <summary>
    /// Results stay in 0 to 11: name 0 lowered by two wraps below zero to 10, and name 6 raised by
    /// two wraps to 0.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 0)]
    [InlineData(10, 1, 6)]
    [InlineData(0, -2, 10)]
    [InlineData(6, 2, 0)]
    public void NoteNameToValueWrapsIntoTheOctave(int name, int acc, int value)
    {
        Assert.Equal(value, Module1.noteNameToValue(name, acc));
    }

    [Fact]
    public void EscapeAndUnescapeRoundTrip()
    {
        byte[] input = Encoding.ASCII.GetBytes("a b%\0");
        fixed (byte* s = input)
        {
            // A space becomes %20 and a % becomes %%, so the four characters need 1 + 3 + 1 + 2 =
            // 7 bytes, not counting the terminator that the 8-byte buffer leaves room for.
            Assert.Equal(7, Module1.escapedsize((sbyte*)s));
            sbyte* escaped = stackalloc sbyte[8];
            Module1.escape(escaped, (sbyte*)s);
            Assert.Equal("a%20b%%", new string(escaped));
            Assert.Equal(4, Module1.unescapedsize(escaped, 0));
            sbyte* back = stackalloc sbyte[5];
            Module1.unescape(back, escaped, 0);
            Assert.Equal("a b%", new string(back));
        }
    }

    /// <summary>
    /// Lowercase hex after % is decoded, a % without two hex digits stays as it is, and both
    /// decoding and counting stop at the split character ';' just as at the terminator.
    /// </summary>
    [Theory]
    [InlineData("%3f", "?")]
    [InlineData("x%zz", "x%zz")]
    [InlineData("ab;cd", "ab")]
    public void UnescapeDecodesHexAndStopsAtTheSplitChar(string escaped, string plain)
    {
        byte[] input = Encoding.ASCII.GetBytes(escaped + "\0");
        fixed (byte* s = input)
        {
            sbyte* output = stackalloc sbyte[16];
            Module1.unescape(output, (sbyte*)s, (sbyte)';');
            Assert.Equal(plain, new string(output));
            Assert.Equal(plain.Length, Module1.unescapedsize((sbyte*)s, (sbyte)';'));
        }
    }

    [Fact]
    public void TempoChangesSetTheMicrosecondsOfLaterClicks()
    {
        MIDIFile* file = (MIDIFile*)Marshal.AllocHGlobal(sizeof(MIDIFile));
        try
        {
            *file = default(MIDIFile);
            // At 480 clicks a quarter, click 960 is two quarters of the default 500000
            // microseconds, so the new tempo starts at 1,000,000; click 1440 adds one quarter of
            // 250000, giving 1,250,000 microseconds or 1250 ms.
            Assert.Equal(0, Module1.AddTempoChange(file, 960, 250000, 480));
            // The default tempo of 500000 was put at click 0 first.
            Assert.Equal(0, file->pTabChanges->clickCount);
            Assert.Equal(500000, file->pTabChanges->data1);
            Assert.Equal(1000000.0, file->pTabChanges->next->timeUs, 3);
            Assert.Equal(1250000.0, Module1.ClicksToMicroseconds(file, 1440, 480), 3);
            Assert.Equal(1250, Module1.ClicksToMilliseconds(file, 1440, 480));
            Module1.FreeTempoChanges(file);
            Assert.True(file->pTabChanges == null);
        }
        finally
        {
            Marshal.FreeHGlobal((IntPtr)file);
        }
    }

    [Fact]
    public void KeySignatureCommandsStayWithinSevenAccidentals()
    {
        // These two command values raise and lower the key signature, which HandleCMCommand keeps
        // within -7 to 7 accidentals, setting gKeySigHasChanged only when the value moves.
        const uint up = 1264941397;
        const uint down = 1264941380;
        int saved = Module12.gKeySignature;
        try
        {
            Module12.gKeySignature = 7;
            Module12.gKeySigHasChanged = false;
            Module1.HandleCMCommand(null, up);
            Assert.Equal(7, Module12.gKeySignature);
            Assert.False(Module12.gKeySigHasChanged);
            Module1.HandleCMCommand(null, down);
            Assert.Equal(6, Module12.gKeySignature);
            Assert.True(Module12.gKeySigHasChanged);
            Module12.gKeySignature = -7;
            Module12.gKeySigHasChanged = false;
            // Lowering past -7 is refused with -9874 instead of 0, and neither the value nor the
            // flag changes.
            Assert.Equal(-9874, Module1.HandleCMCommand(null, down));
            Assert.Equal(-7, Module12.gKeySignature);
            Assert.False(Module12.gKeySigHasChanged);
        }
        finally
        {
            Module12.gKeySignature = saved;
        }
    }

    [Theory]
    [InlineData(0x93, 3)]
    [InlineData(0xEF, 15)]
    [InlineData(0xF0, 0xFF)]
    [InlineData(0x7F, 0xFF)]
    public void GetChannelIsTheLowNibbleOfChannelMessagesOnly(int status, int channel)
    {
        // Only 0x80 to 0xEF carry a channel, given by the low nibble counted from 0, so 0x93 is 3;
        // system messages and data bytes give 0xFF.
        Assert.Equal(channel, Module1.getChannel((byte)status));
    }

    [Fact]
    public void PedalsAreTheSustainSostenutoAndUnaCordaControllers()
    {
        Assert.Equal(new[] { 64, 66, 67 }, Enumerable.Range(0, 128).Where(Module1.isPedal).ToArray());
    }

    [Fact]
    public void ThruFilterPassesChannelMessagesSysexTuneRequestAndReset()
    {
        // MIDIthruFilter answers true for a type it blocks, so the kept types are those it answers
        // false for; of types 1 to 18, types 8 to 13, 15 and 18 are blocked.
        int[] passed = Enumerable.Range(1, 18).Where(type => !Module1.MIDIthruFilter(type)).ToArray();
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 14, 16, 17 }, passed);
    }

    [Fact]
    public void FilterDropsCheckedTypesAndOnlyTheCheckedPedal()
    {
        // The mask drops type n when bit n is set, so bit 1 drops type 1 but not type 2, and bit 4
        // drops any type 4 controller; SostenutoPedalFilterBit drops only controller 66 of type 4.
        Assert.True(Module1.FilterMatches(1 << 1, 1, 60));
        Assert.False(Module1.FilterMatches(1 << 1, 2, 60));
        Assert.True(Module1.FilterMatches(1 << 4, 4, 7));
        Assert.True(Module1.FilterMatches(Module1.SostenutoPedalFilterBit, 4, 66));
        Assert.False(Module1.FilterMatches(Module1.SostenutoPedalFilterBit, 4, 64));
        Assert.False(Module1.FilterMatches(Module1.SostenutoPedalFilterBit, 4, 7));
    }

    [Fact]
    public void CloneOfSysexCopiesItsDataRoundedUp()
    {
        // Length 5: 41 bytes rounded to 44, plus 4.
        byte* source = (byte*)Module1.calloc(1, 48);
        for (int i = 0; i < 48; i++)
            source[i] = (byte)(i + 1);
        source[12] = 17;
        *(int*)(source + 16) = 5;
        // Offset 12 holds the type, 17 for system exclusive, and offset 16 holds the data length;
        // all 48 bytes must match, so the clone copies the rounded data size and not just the
        // event's fixed part.
        byte* clone = (byte*)Module1.CloneMIDIEvent((midiEvent*)source);
        for (int i = 0; i < 48; i++)
            Assert.Equal(source[i], clone[i]);
        Module1.free(clone);
        Module1.free(source);
    }

    static midiEvent* NoteOn(byte channel)
    {
        midiEvent* evp = (midiEvent*)Module1.calloc(1, 36);
        evp->status = 1;
        evp->channel = channel;
        evp->data1 = 60;
        evp->data2 = 100;
        return evp;
    }

    [Fact]
    public void NotifyMIDIInputEventQueuesOnlyUnfilteredEventsWhileSending()
    {
        try
        {
            Module1.localFilterMask = 1 << 1;
            Module1.ImSending = true;
            Assert.False(Module1.NotifyMIDIInputEvent(NoteOn(0)));
            Assert.True(Module1.sendRoot == null);

            Module1.localFilterMask = 0;
            Module1.ImSending = false;
            Assert.False(Module1.NotifyMIDIInputEvent(NoteOn(0)));

            Module1.ImSending = true;
            Module1.gAvailability = Availability.PEER_TO_PEER_CONNECTED;
            Module1.gIPConnectionOK = false;
            Assert.False(Module1.NotifyMIDIInputEvent(NoteOn(0)));
            Assert.True(Module1.sendRoot == null);

            Module1.gIPConnectionOK = true;
            // With the connection up, midiTransChannel 5 rewrites the event's channel before it is
            // queued. With the output log on, a separate copy, also on channel 5, goes to
            // midiOutQueue.
            Module1.midiTransChannel = 5;
            Module1.enableMIDIOutputLog = true;
            midiEvent* sent = NoteOn(2);
            Assert.True(Module1.NotifyMIDIInputEvent(sent));
            Assert.True(Module1.sendRoot == sent && Module1.sendEnd == sent);
            Assert.Equal(5, sent->channel);
            Assert.True(Module1.midiOutQueue != null && Module1.midiOutQueue != sent);
            Assert.Equal(5, Module1.midiOutQueue->channel);
            midiEvent* second = NoteOn(3);
            Assert.True(Module1.NotifyMIDIInputEvent(second));
            Assert.True(sent->pNextEvent == second && Module1.sendEnd == second);
            Assert.True(Module1.midiOutQueue->pNextEvent != null);
        }
        finally
        {
            // Sent events and their log copies are released, and the sending, logging, channel and
            // connection globals go back to idle values.
            Module1.FlushMIDSendQueue();
            midiEvent* log = Module1.midiOutQueue;
            Module1.ClearLogQueue(&log);
            Module1.midiOutQueue = null;
            Module1.ImSending = false;
            Module1.enableMIDIOutputLog = false;
            Module1.midiTransChannel = -1;
            Module1.gAvailability = Availability.OFFLINE;
            Module1.gIPConnectionOK = false;
        }
    }

    [Fact]
    public void UDPDestinationRefusesLoopbackZeroAndThisCopysOwnEndpoint()
    {
        int savedAddress = Module1.myLocalIPAddress, savedPort = Module1.gListeningPort;
        try
        {
            // Any address with the 0x7F loopback prefix is refused on any port, and so is address
            // 0; this copy's own address is refused only together with its own listening port.
            Module1.myLocalIPAddress = unchecked((int)0xC0000202);
            Module1.gListeningPort = 1445;
            Assert.False(Module1.UDPDestinationOK(0x7F000001, 1445));
            Assert.False(Module1.UDPDestinationOK(0x7F123456, 2000));
            Assert.False(Module1.UDPDestinationOK(0, 1445));
            Assert.False(Module1.UDPDestinationOK(0xC0000202, 1445));
            Assert.True(Module1.UDPDestinationOK(0xC0000202, 1446));
            Assert.True(Module1.UDPDestinationOK(0xC0000203, 1445));
        }
        finally
        {
            Module1.myLocalIPAddress = savedAddress;
            Module1.gListeningPort = savedPort;
        }
    }

    static string[] Entries(sbyte** list)
    {
        var entries = new System.Collections.Generic.List<string>();
        for (sbyte** entry = list; *entry != null; entry++)
            entries.Add(new string(*entry));
        return entries.ToArray();
    }

    [Fact]
    public void StringListKeepsTheMostRecentFirstWithoutDuplicates()
    {
        sbyte** list = (sbyte**)Module1.calloc(1, (uint)sizeof(sbyte*));
        foreach (string text in new[] { "a:1", "b:2", "c:3", "B:2" })
        {
            IntPtr entry = Marshal.StringToHGlobalAnsi(text);
            Module1.AddStringOrMoveToTop(&list, (sbyte*)entry);
            // Each string is freed right after it is added yet read back later, so the list holds
            // its own copies.
            Marshal.FreeHGlobal(entry);
        }
        // New entries go on top, giving c, b, a. B:2 matches b:2 regardless of case, so that entry
        // moves to the top with its spelling kept, rather than a duplicate being added.
        Assert.Equal(new[] { "b:2", "c:3", "a:1" }, Entries(list));
        IntPtr find = Marshal.StringToHGlobalAnsi("A:1");
        Assert.Equal(2, Module1.FindStringInList(list, (sbyte*)find));
        Marshal.FreeHGlobal(find);
        Module1.DeleteStringListEntry(&list, 5);
        Module1.DeleteStringListEntry(&list, 1);
        Assert.Equal(new[] { "b:2", "a:1" }, Entries(list));
    }

    static int Parse(string message, openRouterEvent* ev)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(message);
        fixed (byte* b = bytes)
            return Module1.ParseMessage(b, bytes.Length, ev);
    }

    [Fact]
    public void MessagesEncodeAndParseBothWays()
    {
        openRouterEvent ev;
        byte[] name = Encoding.ASCII.GetBytes("Ann B%");
        byte[] hello;
        fixed (byte* n = name)
            hello = Module1.EncodeMessage(Module1.MessageHello, 0, n, name.Length);
        // A hello carries the name escaped after IMHELLO; parsing gives back the plain bytes and
        // their count.
        Assert.Equal("IMHELLO Ann%20B%%", Encoding.ASCII.GetString(hello));
        Assert.Equal(Module1.MessageHello, Parse(Encoding.ASCII.GetString(hello), &ev));
        Assert.Equal("Ann B%", new string((sbyte*)ev.data, 0, ev.length));

        byte[] note = { 0x90, 0x3C, 0x64 };
        byte[] midi;
        fixed (byte* n = note)
            midi = Module1.EncodeMessage(Module1.MessageMIDI, 1234, n, 3);
        // A MIDI message carries the time in decimal and the bytes as uppercase hex pairs with no
        // spaces.
        Assert.Equal("IMMIDI 1234 903C64", Encoding.ASCII.GetString(midi));
        Assert.Equal(Module1.MessageMIDI, Parse("IMMIDI 1234 903C64", &ev));
        Assert.Equal(1234u, ev.time);
        Assert.Equal(new byte[] { 0x90, 0x3C, 0x64 }, new[] { ev.data[0], ev.data[1], ev.data[2] });

        Assert.Equal(Module1.MessageEcho, Parse("IMECHO 77", &ev));
        Assert.Equal(77u, ev.time);
        // Lines that fit no known form parse to 0: hex with an odd digit count, IMPING with a word
        // argument, and a line without the IM prefix.
        Assert.Equal(0, Parse("IMMIDI 5 90C", &ev));
        Assert.Equal(0, Parse("IMPING soon", &ev));
        Assert.Equal(0, Parse("HELLO there", &ev));
    }

    [Theory]
    [InlineData(0, 30, 100)]
    [InlineData(1, 30, 130)]
    [InlineData(1, 80, 100)]
    [InlineData(2, 80, 180)]
    public void LateNotesRaiseTheDelayAsTheAdjustChoiceSays(int lateAdjust, int lateness, int delay)
    {
        // With base delay 100, mode 0 ignores lateness, mode 1 adds it when it is small (30 gives
        // 130) but not at 80, and mode 2 adds even 80 to give 180.
        Assert.Equal(delay, InternetMIDI.MainWindow.AdjustedDelay(100, lateness, lateAdjust));
    }

    [Fact]
    public void VelocityScalingStaysWithinANoteOnsRange()
    {
        // The second argument is a percentage. The result is capped at 127, and a result of 0 is
        // raised to 1, since in MIDI a note on with velocity 0 means note off.
        Assert.Equal(50, InternetMIDI.MainWindow.ScaleVelocity(100, 50));
        Assert.Equal(127, InternetMIDI.MainWindow.ScaleVelocity(100, 200));
        Assert.Equal(1, InternetMIDI.MainWindow.ScaleVelocity(1, 0));
    }

    [Fact]
    public void AddressEntriesNeedAnIPv4AddressAndAPort()
    {
        System.Net.IPAddress address;
        int port;
        // A bare IPv4 address gets port 1445; a port above 65535 or a host name is refused.
        Assert.True(InternetMIDI.MainWindow.ParseIPEntry("192.0.2.7", out address, out port));
        Assert.Equal(1445, port);
        Assert.True(InternetMIDI.MainWindow.ParseIPEntry("192.0.2.7:2000", out address, out port));
        Assert.Equal(2000, port);
        Assert.False(InternetMIDI.MainWindow.ParseIPEntry("192.0.2.7:70000", out address, out port));
        Assert.False(InternetMIDI.MainWindow.ParseIPEntry("example", out address, out port));
    }

    static string LogLine(byte[] message, uint time)
    {
        fixed (byte* data = message)
        {
            midiEvent* evp = InternetMIDI.MainWindow.NewMIDIEvent(data, message.Length, (byte)Module1.typeFromStatusByte(message[0]), Module1.getChannel(message[0]), time);
            string line = Module1.MIDIEventLogLine(evp);
            Module1.free(evp);
            return line;
        }
    }

    [Fact]
    public void LogLinesNameTheTypeChannelAndDataBytes()
    {
        // A line gives the time in ms, the type's name, the channel counted from 1 or '-' for
        // system messages, then every data byte in hex; a system exclusive shows all its bytes
        // from F0 to F7.
        Assert.Equal("12 ms  Note Off  ch 16  3C 00", LogLine(new byte[] { 0x8F, 0x3C, 0x00 }, 12));
        Assert.Equal("5 ms  Channel Pressure  ch 2  40", LogLine(new byte[] { 0xD1, 0x40 }, 5));
        Assert.Equal("7 ms  Clock  ch -", LogLine(new byte[] { 0xF8 }, 7));
        Assert.Equal("0 ms  System Exclusive  ch -  F0 7E 7F 09 01 F7", LogLine(new byte[] { 0xF0, 0x7E, 0x7F, 0x09, 0x01, 0xF7 }, 0));
    }

    [Fact]
    public void LogFileNeedsANameNotStartingWithADashAndGetsDatedLines()
    {
        // dwa is the log file's name. A null, empty or dash-led name makes OpenLogFile fail with
        // -1, while a usable one lets each LOGtf call append one line stamped with the local time
        // before ': '.
        sbyte* saved = Module1.dwa;
        string path = Path.Combine(Path.GetTempPath(), "InternetMIDI.Tests." + Guid.NewGuid().ToString("N") + ".log");
        try
        {
            Module1.dwa = null;
            Assert.Equal(-1, Module1.OpenLogFile());
            foreach (string name in new[] { "", "-" + path })
            {
                Module1.dwa = (sbyte*)Marshal.StringToHGlobalAnsi(name);
                Assert.Equal(-1, Module1.OpenLogFile());
            }
            Module1.dwa = (sbyte*)Marshal.StringToHGlobalAnsi(path);
            foreach (string message in new[] { "first", "second" })
            {
                IntPtr text = Marshal.StringToHGlobalAnsi(message);
                Module1.LOGtf((sbyte*)text);
                Marshal.FreeHGlobal(text);
            }
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(2, lines.Length);
            Assert.Matches("^[A-Z][a-z]{2} [A-Z][a-z]{2} [0-9]{2} [0-9:]{8} [0-9]{4}: second$", lines[1]);
        }
        finally
        {
            Module1.dwa = saved;
            File.Delete(path);
        }
    }
}
