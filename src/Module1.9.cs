using System;
using System.Runtime.InteropServices;
using InternetMIDI;

/// <summary>
/// The MIDI devices, through winmm: the device names, opening and closing, input handed to the
/// window's callback and output of short and system-exclusive messages.
/// </summary>
internal unsafe partial class Module1
{
    const int SysexBufferSize = 1024;

    static IntPtr midiInHandle;
    static IntPtr midiOutHandle;
    static IntPtr sysexInHeader;
    static bool closingMIDIInput;
    // Held here so the device keeps a live delegate while it is open.
    static readonly WinMM.MidiInProc midiInProc = MidiInProc;
    static MIDICallbackDelegate midiInputCallback;

    internal static void SetMIDIInputCallback(MIDICallbackDelegate callback)
    {
        midiInputCallback = callback;
    }

    internal static string[] GetMIDIInputDeviceNames()
    {
        string[] names = new string[WinMM.midiInGetNumDevs()];
        for (uint i = 0; i < names.Length; i++)
            WinMM.midiInGetDevCaps(i, out names[i]);
        return names;
    }

    internal static string[] GetMIDIOutputDeviceNames()
    {
        string[] names = new string[WinMM.midiOutGetNumDevs()];
        for (uint i = 0; i < names.Length; i++)
            WinMM.midiOutGetDevCaps(i, out names[i]);
        return names;
    }

    /// <summary>
    /// Closes the open input device and opens device deviceIndex; a negative index opens none.
    /// </summary>
    internal static bool OpenMIDIInput(int deviceIndex)
    {
        CloseMIDIInput();
        if (deviceIndex < 0)
            return true;
        if (WinMM.midiInOpen(out midiInHandle, (uint)deviceIndex, midiInProc, IntPtr.Zero, WinMM.CALLBACK_FUNCTION) != WinMM.MMSYSERR_NOERROR)
            return false;
        sysexInHeader = Marshal.AllocHGlobal(sizeof(WinMM.MIDIHDR));
        WinMM.MIDIHDR header = new WinMM.MIDIHDR { lpData = Marshal.AllocHGlobal(SysexBufferSize), dwBufferLength = SysexBufferSize };
        Marshal.StructureToPtr(header, sysexInHeader, false);
        WinMM.midiInAddBuffer(midiInHandle, sysexInHeader, (uint)sizeof(WinMM.MIDIHDR));
        WinMM.midiInStart(midiInHandle);
        return true;
    }

    internal static void CloseMIDIInput()
    {
        if (midiInHandle == IntPtr.Zero)
            return;
        closingMIDIInput = true;
        WinMM.midiInStop(midiInHandle);
        WinMM.midiInClose(midiInHandle);
        closingMIDIInput = false;
        midiInHandle = IntPtr.Zero;
        WinMM.MIDIHDR header = (WinMM.MIDIHDR)Marshal.PtrToStructure(sysexInHeader, typeof(WinMM.MIDIHDR));
        Marshal.FreeHGlobal(header.lpData);
        Marshal.FreeHGlobal(sysexInHeader);
        sysexInHeader = IntPtr.Zero;
    }

    internal static bool OpenMIDIOutput(int deviceIndex)
    {
        CloseMIDIOutput();
        if (deviceIndex < 0)
            return true;
        return WinMM.midiOutOpen(out midiOutHandle, (uint)deviceIndex, IntPtr.Zero, IntPtr.Zero, 0) == WinMM.MMSYSERR_NOERROR;
    }

    internal static void CloseMIDIOutput()
    {
        if (midiOutHandle == IntPtr.Zero)
            return;
        WinMM.midiOutClose(midiOutHandle);
        midiOutHandle = IntPtr.Zero;
    }

    /// <summary>
    /// The bytes of a message with this status byte: 1 for the one-byte system messages, 2 for
    /// program change, channel pressure, time code and song select, else 3.
    /// </summary>
    internal static int MIDIMessageLength(byte status)
    {
        if (status >= 0xF6 || status == 0xF4 || status == 0xF5)
            return 1;
        if ((status & 0xE0) == 0xC0 || status == 0xF1 || status == 0xF3)
            return 2;
        return 3;
    }

    /// <summary>
    /// Sends one message to the output device, if one is open: a system-exclusive message whole,
    /// any other packed as a short message.
    /// </summary>
    internal static void SendMIDIOut(byte* data, int length)
    {
        if (midiOutHandle == IntPtr.Zero || length <= 0)
            return;
        if (data[0] == 0xF0)
        {
            WinMM.MIDIHDR header = new WinMM.MIDIHDR { lpData = (IntPtr)data, dwBufferLength = (uint)length };
            IntPtr headerPtr = Marshal.AllocHGlobal(sizeof(WinMM.MIDIHDR));
            Marshal.StructureToPtr(header, headerPtr, false);
            WinMM.midiOutPrepareHeader(midiOutHandle, headerPtr, (uint)sizeof(WinMM.MIDIHDR));
            WinMM.midiOutLongMsg(midiOutHandle, headerPtr, (uint)sizeof(WinMM.MIDIHDR));
            WinMM.midiOutUnprepareHeader(midiOutHandle, headerPtr, (uint)sizeof(WinMM.MIDIHDR));
            Marshal.FreeHGlobal(headerPtr);
            return;
        }
        uint packed = 0;
        for (int i = 0; i < length && i < 3; i++)
            packed |= (uint)data[i] << (8 * i);
        WinMM.midiOutShortMsg(midiOutHandle, packed);
    }

    internal static void SendMIDIOut(byte status, byte data1, byte data2)
    {
        byte* message = stackalloc byte[3];
        message[0] = status;
        message[1] = data1;
        message[2] = data2;
        SendMIDIOut(message, MIDIMessageLength(status));
    }

    /// <summary>
    /// Runs on the device's thread: hands each message, with its time, to the window's callback,
    /// and gives the system-exclusive buffer back to the device.
    /// </summary>
    static void MidiInProc(IntPtr handle, uint message, IntPtr instance, IntPtr param1, IntPtr param2)
    {
        MIDICallbackDelegate callback = midiInputCallback;
        if (message == WinMM.MIM_DATA)
        {
            uint packed = (uint)param1.ToInt64();
            byte* bytes = stackalloc byte[3];
            bytes[0] = (byte)packed;
            bytes[1] = (byte)(packed >> 8);
            bytes[2] = (byte)(packed >> 16);
            if (callback != null)
                callback((sbyte*)bytes, (uint)param2.ToInt64(), MIDIMessageLength(bytes[0]), false, false, 100, true);
        }
        else if (message == WinMM.MIM_LONGDATA)
        {
            WinMM.MIDIHDR header = (WinMM.MIDIHDR)Marshal.PtrToStructure(param1, typeof(WinMM.MIDIHDR));
            if (callback != null && header.dwBytesRecorded > 0)
                callback((sbyte*)header.lpData, (uint)param2.ToInt64(), (int)header.dwBytesRecorded, false, false, 100, true);
            if (!closingMIDIInput)
                WinMM.midiInAddBuffer(handle, param1, (uint)sizeof(WinMM.MIDIHDR));
        }
    }
}
