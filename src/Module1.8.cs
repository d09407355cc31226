using System;
using System.Diagnostics;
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

    internal static void LOGtf(sbyte* message)
    {
        throw new NotImplementedException();
    }

    internal static int GetEventCount(EventStream* stream)
    {
        throw new NotImplementedException();
    }

    internal static void AppendEvent(EventStream* stream, int time, byte statusByte, int size, byte* data)
    {
        throw new NotImplementedException();
    }

    internal static void HandleTimerLoop(TimerLoop* loop)
    {
        throw new NotImplementedException();
    }

    internal static void ReadMIDIFile(MIDIFile* file, sbyte* fileName, std.ByteVector* buffer)
    {
        throw new NotImplementedException();
    }

    internal static void StartPlaying(MIDIFile* file, int which, std.ByteVector* buffer, sbyte* fileName)
    {
        throw new NotImplementedException();
    }

    internal static void StopPlaying(MIDIFile* file, int which, int flags, bool midiThruRestoreValue, bool notify)
    {
        throw new NotImplementedException();
    }

    internal static void hqy(EventStreamInfo* info)
    {
        throw new NotImplementedException();
    }

    internal static EventStreamNameComboBox* iee(EventStreamNameComboBox* comboBox)
    {
        throw new NotImplementedException();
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
