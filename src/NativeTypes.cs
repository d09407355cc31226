using System.Runtime.InteropServices;

// The program's own native structures. Module1 reads most fields through fixed byte offsets
// (Module1.3 and Module1.6) and some through named fields (Module1.7); each layout below holds
// both without overlap. Pointers take 8 bytes here, so named pointer fields sit past the fixed
// offsets.

/// <summary>
/// A queued MIDI event: the next link, its time, its type (typeFromStatusByte), channel and data
/// bytes. A system-exclusive event (type 17) keeps length bytes of data after the 36-byte header.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 36)]
internal unsafe struct midiEvent
{
    [FieldOffset(0)] public midiEvent* pNextEvent;
    [FieldOffset(8)] public uint time;
    [FieldOffset(12)] public byte status;
    [FieldOffset(13)] public byte channel;
    [FieldOffset(16)] public int length;
    [FieldOffset(20)] public byte data1;
    [FieldOffset(21)] public byte data2;
    [FieldOffset(24)] public byte statusByte;
}

/// <summary>
/// One recorded event of an EventStream list: the next link at 0, the raw time at 8 and the
/// tempo-scaled time at 12 (past the 8-byte link), then the status byte, the data size and the
/// data, which AppendEvent keeps right after the struct.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal unsafe struct EventSpec
{
    [FieldOffset(0)] public EventSpec* next;
    [FieldOffset(8)] public int time;
    [FieldOffset(12)] public int scaledTime;
    [FieldOffset(16)] public byte statusByte;
    [FieldOffset(20)] public int size;
    [FieldOffset(24)] public byte* data;
}

/// <summary>
/// A tempo (specType 0, data1 microseconds per quarter) or time-signature (specType 1, data1 and
/// data2 numerator and denominator) change, kept in a list sorted by clickCount. 36 bytes, as
/// AddTempoChange allocates.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 36)]
internal unsafe struct TempoSpec
{
    [FieldOffset(0)] public TempoSpec* next;
    [FieldOffset(8)] public int specType;
    [FieldOffset(12)] public int clickCount;
    [FieldOffset(16)] public double timeUs;
    [FieldOffset(24)] public int data1;
    [FieldOffset(28)] public double data2;
}

/// <summary>
/// A named stream of recorded events: the name string at 0, the event list and the playback
/// settings at the offsets Module1.3 and Module1.6 use. current is the next event to play, the
/// anchor of SetTempoPercent; length is the last raw time (ScaleEventTimes); clock is the time of
/// the last timer tick in microseconds and position the playing time in scaled milliseconds.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 96)]
internal unsafe struct EventStream
{
    [FieldOffset(24)] public EventSpec* events;
    [FieldOffset(32)] public EventSpec* current;
    [FieldOffset(40)] public int volume;
    [FieldOffset(44)] public int tempoPercent;
    [FieldOffset(48)] public int length;
    [FieldOffset(52)] public int pitchOffset;
    [FieldOffset(56)] public bool active;
    [FieldOffset(60)] public int eventCount;
    [FieldOffset(64)] public long clock;
    [FieldOffset(76)] public int position;
    [FieldOffset(88)] public int trackState;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct EventStreamList
{
    public EventStream** first;
    public EventStream** last;
    public EventStream** end;
}

/// <summary>
/// The stream and tempo in use at 0 and 4 (InitStreamInfo), the ticks per beat at 8, the ticks
/// per second at 12 and the value at 16.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct EventStreamInfo
{
    [FieldOffset(8)] public short ticksPerBeat;
    [FieldOffset(12)] public int ticksPerSecond;
    [FieldOffset(16)] public int value;
}

/// <summary>
/// A ring of stream pointers: the storage from first to last, and the index of the front slot.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct EventStreamQueue
{
    public EventStream** first;
    public EventStream** last;
    public int head;
}

[StructLayout(LayoutKind.Sequential)]
internal unsafe struct TempoSpecQueue
{
    public TempoSpec** first;
    public TempoSpec** last;
    public int head;
}

/// <summary>
/// The MIDI file engine. The observer vector is at 0, the stream list at 28, the panel that shows
/// the position at 56, the recording and playing state from 616 and the three timer loops at 628,
/// 704 and 856 (Module1.6); the named queues of Module1.7 follow from 960.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1176)]
internal unsafe struct MIDIFile
{
    [FieldOffset(0)] public std.ObserverVector observers;
    [FieldOffset(28)] public EventStreamList streams;
    [FieldOffset(56)] public RecordPlaybackCenterPanel* panel;
    [FieldOffset(960)] public TempoSpec* pTabChanges;
    [FieldOffset(968)] public EventStreamQueue eventQueueA;
    [FieldOffset(992)] public EventStreamQueue eventQueueB;
    [FieldOffset(1016)] public TempoSpecQueue tempoQueueA;
    [FieldOffset(1040)] public TempoSpecQueue tempoQueueB;
    // Room for MaxTracks queue pointers of each kind follows each of these fields.
    [FieldOffset(1064)] public EventStreamQueue* trackEventQueues;
    [FieldOffset(1120)] public TempoSpecQueue* trackTempoQueues;
}

/// <summary>
/// Plays a MIDI file: the observer vector at 0, the file and the bytes read from it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
internal unsafe struct MIDIFilePlayer
{
    [FieldOffset(24)] public MIDIFile* midiFile;
    [FieldOffset(32)] public std.ByteVector buffer;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct MIDIFileObserver
{
}

/// <summary>
/// Hands the file's events to the window: the observer part at 0 and the window handle at 4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct LocalMidiEventDispatcher
{
}

/// <summary>
/// The record and playback controller: the engine, its player and the panel of its buttons.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
internal unsafe struct RecordPlaybackController
{
    [FieldOffset(0)] public MIDIFile* midiFile;
    [FieldOffset(8)] public MIDIFilePlayer* player;
    [FieldOffset(16)] public RecordPlaybackCenterPanel* panel;
}

[StructLayout(LayoutKind.Explicit, Size = 560)]
internal unsafe struct RecordPlaybackCenterPanel
{
    [FieldOffset(520)] public ctrlSlider* positionSlider;
    [FieldOffset(528)] public EventStreamNameComboBox* streamNames;
}

/// <summary>
/// The wx combo box of stream names (472 bytes, CreateEventStreamNameComboBox).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 472)]
internal struct EventStreamNameComboBox
{
}

/// <summary>
/// A slider control: its bounds, value and pixel at the offsets of Module1.3, its gradient
/// colours at 476 to 520.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 520)]
internal struct ctrlSlider
{
    [FieldOffset(404)] public int maxValue;
    [FieldOffset(408)] public int minValue;
    [FieldOffset(420)] public bool inverted;
    [FieldOffset(424)] public int maxPixel;
    [FieldOffset(428)] public int minPixel;
    [FieldOffset(432)] public int value;
    [FieldOffset(436)] public int pixel;
    [FieldOffset(444)] public double valueRange;
    [FieldOffset(452)] public double pixelRange;
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct TempoSig
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct BeatMapEntry
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct TempoSigCollection
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct BeatMap
{
}

/// <summary>
/// A note on the staff: the staff (0 the lower, 1 the upper, of the grand staff) and the position on it.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct staffnote
{
    public int staff;
    public int position;
}

[StructLayout(LayoutKind.Sequential)]
internal struct Rect
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}

/// <summary>
/// A wxTimer (its stand-in state at 0) that runs HandleTimerLoop for the MIDIFile at 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 76)]
internal unsafe struct TimerLoop
{
    [FieldOffset(8)] public MIDIFile* file;
}

[StructLayout(LayoutKind.Sequential, Size = 76)]
internal struct RecordingTimerLoop
{
}

[StructLayout(LayoutKind.Sequential, Size = 76)]
internal struct MIDISendTimerLoop
{
}

[StructLayout(LayoutKind.Sequential, Size = 76)]
internal struct RecordingDisplayTimerLoop
{
}

[StructLayout(LayoutKind.Sequential, Size = 76)]
internal struct RewindTimerLoop
{
}

/// <summary>
/// Holds the main window for native code as a GCHandle value (CreateWindowHandle).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aqk
{
}

/// <summary>
/// An incoming protocol message, sorted by its kind: the sender's time and the message's data
/// (the MIDI bytes, or the unescaped text field).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct openRouterEvent
{
    public int kind;
    public uint time;
    public int length;
    public fixed byte data[1024];
}

internal enum Availability
{
    OFFLINE,
    AVAILABLE,
    PEER_TO_PEER_CONNECTED,
}
