using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // Log file name; an empty name, or one starting with '-', means no log file (OpenLogFile).
    internal static sbyte* dwa;

    // Rotation of the open-router reply port (GetOpenRouterReplySendPort): whether it is on, the
    // next offset and the limit.
    internal static bool eld;
    internal static int ekt;
    internal static int ele;

    // The MIDI send queue, oldest first.
    internal static midiEvent* sendRoot;
    internal static midiEvent* sendEnd;

    // The outgoing MIDI log queue, filled while enableMIDIOutputLog is on.
    internal static midiEvent* midiOutQueue;
    internal static bool enableMIDIOutputLog;

    // Connection state; 4 means connected (IsIMConnected).
    internal static int gConnectionState;
    internal static Availability gAvailability;
    internal static bool gIPConnectionOK;
    internal static bool ImSending;
    internal static int gListeningPort;
    internal static int myLocalIPAddress;
    internal static int myPublicIPAddress;
    internal static int myPublicPort;

    // The channel local input is sent on; negative keeps each event's own channel.
    internal static int midiTransChannel = -1;
    internal static bool displayLocalMIDIonKeyboard = true;
    internal static int MIDIInterrupts;
    internal static bool slotHasChanged;

    internal static int gLocalMIDIClickEvents;
    internal static int gLocalMIDIClickEventsKeyOn;
    internal static int gLocalMIDIClickEventsKeyOff;

    // The velocity of each key held down locally and remotely (0 when up), guarded by
    // LockDownKeys, and the last value of each pedal controller.
    internal static readonly byte[] localDownKeys = new byte[128];
    internal static readonly byte[] remoteDownKeys = new byte[128];
    internal static readonly int[] pedalValues = new int[128];
    // The velocity of the last key pressed locally and remotely, for the velocity meters.
    internal static int lastLocalVelocity;
    internal static int lastRemoteVelocity;

    // The event filters of the Filter Local and Filter Remote dialogs: bit n drops events of type n
    // (typeFromStatusByte); the pedal bits drop only that pedal's controller.
    internal const int SustainPedalFilterBit = 1 << 20;
    internal const int SostenutoPedalFilterBit = 1 << 21;
    internal const int UnaCordaPedalFilterBit = 1 << 22;
    internal static int localFilterMask;
    internal static int remoteFilterMask;

    // The C runtime. size_t arguments are pointer-sized, so those functions take UIntPtr inside.
    [DllImport("msvcrt.dll", EntryPoint = "malloc")]
    private static extern void* crt_malloc(UIntPtr size);

    [DllImport("msvcrt.dll", EntryPoint = "calloc")]
    private static extern void* crt_calloc(UIntPtr count, UIntPtr size);

    [DllImport("msvcrt.dll")]
    internal static extern void free(void* memblock);

    [DllImport("msvcrt.dll", EntryPoint = "memmove")]
    private static extern void* crt_memmove(void* dest, void* src, UIntPtr count);

    [DllImport("msvcrt.dll", EntryPoint = "strncmp")]
    private static extern int crt_strncmp(sbyte* string1, sbyte* string2, UIntPtr count);

    [DllImport("msvcrt.dll", EntryPoint = "strncpy")]
    private static extern sbyte* crt_strncpy(sbyte* dest, sbyte* source, UIntPtr count);

    [DllImport("msvcrt.dll")]
    internal static extern int tolower(int c);

    [DllImport("msvcrt.dll")]
    internal static extern int toupper(int c);

    [DllImport("msvcrt.dll")]
    internal static extern int isdigit(int c);

    [DllImport("msvcrt.dll")]
    internal static extern int isalnum(int c);

    [DllImport("msvcrt.dll")]
    internal static extern int isxdigit(int c);

    [DllImport("msvcrt.dll")]
    internal static extern uint inet_addr(sbyte* cp);

    internal static void* malloc(uint size)
    {
        return crt_malloc((UIntPtr)size);
    }

    internal static void* calloc(uint count, uint size)
    {
        return crt_calloc((UIntPtr)count, (UIntPtr)size);
    }

    internal static void* memmove(void* dest, void* src, uint count)
    {
        return crt_memmove(dest, src, (UIntPtr)count);
    }

    internal static int strncmp(sbyte* string1, sbyte* string2, uint count)
    {
        return crt_strncmp(string1, string2, (UIntPtr)count);
    }

    internal static sbyte* strncpy(sbyte* dest, sbyte* source, uint count)
    {
        return crt_strncpy(dest, source, (UIntPtr)count);
    }

    // The log the next AppendToScreenLog lines go to.
    internal static System.Windows.Forms.ListBox screenLog;

    static readonly string[] typeNames = { null, "Note On", "Note Off", "Key Pressure", "Control Change",
        "Program Change", "Channel Pressure", "Pitch Bend", "Song Position", "Song Select", "Clock", "Start",
        "Continue", "Stop", "Tune Request", "Active Sensing", "System Reset", "System Exclusive", "Time Code" };

    /// <summary>
    /// One readable line for a logged event: its time, type, channel (1 to 16, or - for system
    /// messages) and data bytes in hex.
    /// </summary>
    internal static string MIDIEventLogLine(midiEvent* evp)
    {
        string data;
        if (evp->status == 17)
        {
            byte[] sysex = new byte[evp->length];
            Marshal.Copy((IntPtr)((byte*)evp + 36), sysex, 0, sysex.Length);
            data = BitConverter.ToString(sysex).Replace('-', ' ');
        }
        else
        {
            int length = MIDIMessageLength(evp->statusByte);
            data = length > 2 ? evp->data1.ToString("X2") + " " + evp->data2.ToString("X2") : length > 1 ? evp->data1.ToString("X2") : "";
        }
        string type = evp->status < typeNames.Length ? typeNames[evp->status] : "Unknown";
        string channel = evp->channel == 0xFF ? "-" : (evp->channel + 1).ToString();
        return string.Format("{0} ms  {1}  ch {2}  {3}", evp->time, type, channel, data).TrimEnd();
    }

    /// <summary>
    /// Appends a line for each event of the queue to the log, then empties the queue.
    /// </summary>
    internal static void LogMIDIEvents(midiEvent** queue, System.Windows.Forms.ListBox log)
    {
        screenLog = log;
        for (midiEvent* evp = *queue; evp != null; evp = evp->pNextEvent)
        {
            IntPtr line = Marshal.StringToHGlobalAnsi(MIDIEventLogLine(evp));
            AppendToScreenLog((sbyte*)line);
            Marshal.FreeHGlobal(line);
        }
        ClearLogQueue(queue);
    }

    internal static bool FilterMatches(int mask, byte type, byte data1)
    {
        if (type < 31 && (mask & (1 << type)) != 0)
        {
            return true;
        }
        if (type == 4 && isPedal(data1))
        {
            int bit = data1 == 64 ? SustainPedalFilterBit : data1 == 66 ? SostenutoPedalFilterBit : UnaCordaPedalFilterBit;
            return (mask & bit) != 0;
        }
        return false;
    }

    internal static EventStream* GetStream(EventStreamList* list, uint which)
    {
        return list->first[which];
    }

    internal static EventStream* EventQueueAt(EventStreamQueue* queue, uint position)
    {
        EventStream** slot = EventQueueSlot(queue, position);
        return slot != null ? *slot : null;
    }

    internal static TempoSpec* TempoQueueAt(TempoSpecQueue* queue, uint position)
    {
        TempoSpec** slot = TempoQueueSlot(queue, position);
        return slot != null ? *slot : null;
    }

    internal static void EventQueueSetFront(EventStreamQueue* queue, EventStream* current)
    {
        EventStream** slot = EventQueueSlot(queue, 0u);
        if (slot != null)
        {
            *slot = current;
        }
    }

    internal static void TempoQueueSetFront(TempoSpecQueue* queue, TempoSpec* current)
    {
        TempoSpec** slot = TempoQueueSlot(queue, 0u);
        if (slot != null)
        {
            *slot = current;
        }
    }

    /// <summary>
    /// Appends one byte, doubling the storage when it is full.
    /// </summary>
    internal static void PushByte(std.ByteVector* vector, byte* value)
    {
        if (vector->last == vector->end)
        {
            long size = vector->last - vector->first;
            long capacity = size < 16 ? 32 : size * 2;
            byte* grown = (byte*)malloc((uint)capacity);
            if (grown == null)
            {
                ThrowBadAlloc();
            }
            if (vector->first != null)
            {
                memmove(grown, vector->first, (uint)size);
                free(vector->first);
            }
            vector->first = grown;
            vector->last = grown + size;
            vector->end = grown + capacity;
        }
        *vector->last++ = *value;
    }

    /// <summary>
    /// MIDI files hold their numbers most significant byte first.
    /// </summary>
    internal static void WriteInt32(MIDIFile* file, std.ByteVector* fileBuff_v, int value)
    {
        for (int shift = 24; shift >= 0; shift -= 8)
        {
            byte b = (byte)(value >> shift);
            PushByte(fileBuff_v, &b);
        }
    }

    internal static void WriteInt16(MIDIFile* file, std.ByteVector* fileBuff_v, short value)
    {
        byte high = (byte)(value >> 8);
        byte low = (byte)value;
        PushByte(fileBuff_v, &high);
        PushByte(fileBuff_v, &low);
    }

    internal static void ClearByteVector(std.ByteVector* vector)
    {
        vector->last = vector->first;
    }

    internal static void DestroyByteVector(std.ByteVector* vector)
    {
        if (vector->first != null)
        {
            free(vector->first);
        }
        vector->first = null;
        vector->last = null;
        vector->end = null;
    }

    /// <summary>
    /// The current time in microseconds, for the xpl time arithmetic.
    /// </summary>
    internal static void xplRightNow(_LARGE_INTEGER* timestamp)
    {
        (*timestamp).QuadPart = (long)(Stopwatch.GetTimestamp() * (1000000.0 / Stopwatch.Frequency));
    }

    internal static void SetSliderValue(ctrlSlider* slider, int value)
    {
        SetValue(slider, value);
    }

    /// <summary>
    /// Appends the date and the message as one line to the log file, when there is one.
    /// </summary>
    internal static void LOGtf(sbyte* message)
    {
        short file = OpenLogFile();
        if (file == -1)
        {
            return;
        }
        long now = Time(null);
        sbyte* date = stackalloc sbyte[26];
        CTime(date, 26u, &now);
        // ctime ends its text with a newline; the message goes in its place.
        date[24] = 0;
        string text = new string(date) + ": " + new string(message) + "\n";
        IntPtr line = Marshal.StringToHGlobalAnsi(text);
        _lwrite(file, (sbyte*)line, (uint)text.Length);
        Marshal.FreeHGlobal(line);
        _lclose(file);
    }

    internal static int GetEventCount(EventStream* stream)
    {
        return stream->eventCount;
    }

    /// <summary>
    /// Adds an event at the end of the stream's list, its size bytes of data kept right after it.
    /// </summary>
    internal static void AppendEvent(EventStream* stream, int time, byte statusByte, int size, byte* data)
    {
        EventSpec* added = (EventSpec*)calloc(1u, (uint)(sizeof(EventSpec) + size));
        added->time = time;
        added->scaledTime = time;
        added->statusByte = statusByte;
        added->size = size;
        added->data = (byte*)(added + 1);
        memmove(added->data, data, (uint)size);
        EventSpec** link = &stream->events;
        while (*link != null)
        {
            link = &(*link)->next;
        }
        *link = added;
        stream->eventCount++;
    }

    /// <summary>
    /// One tick of playback of stream 0. While seeking or cueing the position follows the position
    /// slider and the events it passes are skipped; while suspended it stays. Otherwise it moves on
    /// by the time since the last tick, every event now due goes to the observers with the stream's
    /// pitch offset and volume, the slider shows the position and the end of the events stops.
    /// </summary>
    internal static void HandleTimerLoop(TimerLoop* loop)
    {
        MIDIFile* file = loop->file;
        EventStream* stream = GetStream(&file->streams, 0u);
        if (!stream->active)
        {
            return;
        }
        _LARGE_INTEGER now;
        xplRightNow(&now);
        int elapsed = (int)((now.QuadPart - stream->clock) / 1000);
        stream->clock += elapsed * 1000L;
        RecordPlaybackCenterPanel* panel = file->panel;
        if (panel != null && (IsSeeking(file) || IsCueing(file)))
        {
            stream->position = GetSliderValue(panel->positionSlider);
            stream->current = stream->events;
            while (stream->current != null && stream->current->scaledTime < stream->position)
            {
                stream->current = stream->current->next;
            }
            return;
        }
        if (IsSuspended(file))
        {
            return;
        }
        stream->position += elapsed;
        for (; stream->current != null && stream->current->scaledTime <= stream->position; stream->current = stream->current->next)
        {
            EventSpec* spec = stream->current;
            byte* message = stackalloc byte[spec->size];
            memmove(message, spec->data, (uint)spec->size);
            int type = typeFromStatusByte(spec->statusByte);
            if (type >= 1 && type <= 3)
            {
                message[1] = (byte)Math.Max(0, Math.Min(127, message[1] + stream->pitchOffset));
                if (type == 1)
                {
                    message[2] = (byte)Math.Min(127, message[2] * stream->volume / 100);
                }
            }
            for (MIDIFileObserver** observer = file->observers.first; observer != file->observers.last; observer++)
            {
                DispatcherMIDIInputCallback((LocalMidiEventDispatcher*)*observer, (sbyte*)message, (uint)spec->scaledTime, spec->size, false, stream->volume, true);
            }
        }
        if (panel != null)
        {
            SetPositionSliderValue(panel, stream->position);
        }
        if (stream->current == null)
        {
            StopPlaying(file, 0, 0, false, true);
        }
    }

    /// <summary>
    /// Reads the standard MIDI file into buffer and its events into stream 0, named after the
    /// file: the tempo and time-signature changes of every track go to the tempo map, then the
    /// channel and system-exclusive events of all tracks go to the stream in time order, at their
    /// time in milliseconds under that map. A file without the header leaves buffer empty.
    /// </summary>
    internal static void ReadMIDIFile(MIDIFile* file, sbyte* fileName, std.ByteVector* buffer)
    {
        foreach (byte read in File.ReadAllBytes(new string(fileName)))
        {
            byte value = read;
            PushByte(buffer, &value);
        }
        EventStream* stream = GetStream(&file->streams, 0u);
        ClearEvents(stream);
        FreeTempoChanges(file);
        AssignCString((std.String*)stream, fileName);
        byte* data = buffer->first;
        int count = (int)(buffer->last - data);
        if (count < 14 || BigEndian(data, 4) != 0x4D546864)
        {
            ClearByteVector(buffer);
            return;
        }
        int tracks = BigEndian(data + 10, 2);
        int division = BigEndian(data + 12, 2);
        List<KeyValuePair<int, byte[]>> events = new List<KeyValuePair<int, byte[]>>();
        int index = 8 + BigEndian(data + 4, 4);
        for (int track = 0; track < tracks && index + 8 <= count; track++)
        {
            int end = Math.Min(count, index + 8 + BigEndian(data + index + 4, 4));
            index += 8;
            int clicks = 0;
            byte status = 0;
            while (index < end)
            {
                clicks += ReadVariableLength(file, data, &index);
                byte first = data[index];
                if (first == 0xFF || first == 0xF0 || first == 0xF7)
                {
                    // A meta event: FF, its type and its length; a system-exclusive one: F0 or F7
                    // and its length.
                    byte type = data[index + 1];
                    index += first == 0xFF ? 2 : 1;
                    int length = ReadVariableLength(file, data, &index);
                    byte* body = data + index;
                    if (first == 0xFF && type == 0x51)
                    {
                        AddTempoChange(file, clicks, BigEndian(body, 3), division);
                    }
                    else if (first == 0xFF && type == 0x58)
                    {
                        AddTimeSignatureChange(file, clicks, division, body[0], (short)(1 << body[1]));
                    }
                    else if (first == 0xF0)
                    {
                        byte[] message = new byte[length + 1];
                        message[0] = 0xF0;
                        Marshal.Copy((IntPtr)body, message, 1, length);
                        events.Add(new KeyValuePair<int, byte[]>(clicks, message));
                    }
                    index += length;
                    continue;
                }
                if (first >= 0x80)
                {
                    status = first;
                    index++;
                }
                byte[] channelMessage = new byte[MIDIMessageLength(status)];
                channelMessage[0] = status;
                Marshal.Copy((IntPtr)(data + index), channelMessage, 1, channelMessage.Length - 1);
                index += channelMessage.Length - 1;
                events.Add(new KeyValuePair<int, byte[]>(clicks, channelMessage));
            }
            index = end;
        }
        foreach (KeyValuePair<int, byte[]> item in events.OrderBy(item => item.Key))
        {
            fixed (byte* message = item.Value)
            {
                AppendEvent(stream, ClicksToMilliseconds(file, item.Key, division), message[0], item.Value.Length, message);
            }
        }
    }

    /// <summary>
    /// A number of count bytes, most significant first.
    /// </summary>
    internal static int BigEndian(byte* data, int count)
    {
        int value = 0;
        for (int i = 0; i < count; i++)
        {
            value = value << 8 | data[i];
        }
        return value;
    }

    /// <summary>
    /// Plays stream which from its start: its times scaled to its tempo percent, the position
    /// slider's range set to its length, and the second timer loop pacing it every 10 ms.
    /// </summary>
    internal static void StartPlaying(MIDIFile* file, int which, std.ByteVector* buffer, sbyte* fileName)
    {
        EventStream* stream = GetStream(&file->streams, (uint)which);
        ScaleEventTimes(stream);
        stream->current = stream->events;
        stream->position = 0;
        xplRightNow((_LARGE_INTEGER*)&stream->clock);
        stream->active = true;
        if (file->panel != null)
        {
            ctrlSlider* slider = file->panel->positionSlider;
            slider->maxValue = stream->length * 100 / stream->tempoPercent;
            slider->valueRange = slider->maxValue - slider->minValue;
            SetPositionSliderValue(file->panel, 0);
        }
        TimerLoop* loop = (TimerLoop*)((byte*)file + SecondTimerLoopOffset);
        loop->file = file;
        IntPtr playing = (IntPtr)file;
        wxTimerStart((wxTimer*)loop, 10, () => HandleSecondTimerLoop((MIDIFile*)playing));
    }

    internal static void StopPlaying(MIDIFile* file, int which, int flags, bool midiThruRestoreValue, bool notify)
    {
        GetStream(&file->streams, (uint)which)->active = false;
        wxTimerStop((wxTimer*)((byte*)file + SecondTimerLoopOffset));
    }

    /// <summary>
    /// The stream's times in ticks: 500 ticks a beat at 120 beats a minute, a tick a millisecond;
    /// the value is the stream's length in ticks.
    /// </summary>
    internal static void hqy(EventStreamInfo* info)
    {
        info->ticksPerBeat = 500;
        SetBeatsPerMinute(info, 120.0);
        info->value = MilliSecToTicks(info, GetLastEventTime(*(EventStream**)info));
    }

    /// <summary>
    /// The combo box of stream names starts with no selection.
    /// </summary>
    internal static EventStreamNameComboBox* iee(EventStreamNameComboBox* comboBox)
    {
        *comboBox = default(EventStreamNameComboBox);
        InitChoice((wxChoice*)comboBox);
        return comboBox;
    }

    internal static bool LocalFilter(byte status, byte channel, byte data1)
    {
        return FilterMatches(localFilterMask, status, data1);
    }

    internal static void InsertInMIDISendQueue(midiEvent* evp)
    {
        evp->pNextEvent = null;
        if (sendEnd != null)
        {
            sendEnd->pNextEvent = evp;
        }
        else
        {
            sendRoot = evp;
        }
        sendEnd = evp;
    }

    internal static void HandleKeyDownUp(bool isKeyDown, bool isLocal, int pitch, int velocity)
    {
        LockDownKeys();
        try
        {
            (isLocal ? localDownKeys : remoteDownKeys)[pitch & 127] = isKeyDown ? (byte)velocity : (byte)0;
            if (isKeyDown && isLocal)
            {
                lastLocalVelocity = velocity;
            }
            else if (isKeyDown)
            {
                lastRemoteVelocity = velocity;
            }
        }
        finally
        {
            UnlockDownKeys();
        }
        Module3.UpdateShownNotes();
        RedrawKeyboard();
    }

    internal static void HandlePedalDownUp(int controller, int value)
    {
        pedalValues[controller & 127] = value;
        Module3.UpdateShownNotes();
        RedrawKeyboard();
    }
}
