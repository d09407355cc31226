// Stand-in for Windows' MIDI device API (winmm.dll), which does not exist here: one input and one
// output device, under winmm's names and meanings. The output device writes each message it is sent
// as one line of hex bytes to the file named by INTERNETMIDI_MIDI_OUT, else to standard error. The
// input device reads lines of hex bytes from the file named by INTERNETMIDI_MIDI_IN, from its start
// and then as lines are added, and delivers each through the callback given to midiInOpen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal static class WinMM
{
    internal const uint MMSYSERR_NOERROR = 0;
    internal const uint MMSYSERR_BADDEVICEID = 2;
    internal const uint MMSYSERR_INVALHANDLE = 5;
    internal const uint CALLBACK_FUNCTION = 0x30000;
    internal const uint MIM_OPEN = 0x3C1;
    internal const uint MIM_CLOSE = 0x3C2;
    internal const uint MIM_DATA = 0x3C3;
    internal const uint MIM_LONGDATA = 0x3C4;

    internal delegate void MidiInProc(IntPtr hMidiIn, uint wMsg, IntPtr dwInstance, IntPtr dwParam1, IntPtr dwParam2);

    [StructLayout(LayoutKind.Sequential)]
    internal struct MIDIHDR
    {
        public IntPtr lpData;
        public uint dwBufferLength;
        public uint dwBytesRecorded;
        public IntPtr dwUser;
        public uint dwFlags;
    }

    // The devices this stand-in offers; a test may change the counts to see the list change.
    internal static uint inputDeviceCount = 1;
    internal static uint outputDeviceCount = 1;
    internal const string InputDeviceName = "Stand-in MIDI In";
    internal const string OutputDeviceName = "Stand-in MIDI Out";

    static readonly object outputLock = new object();
    static InputDevice openInput;
    static int nextHandle = 1;

    class InputDevice
    {
        public IntPtr handle;
        public MidiInProc callback;
        public IntPtr instance;
        public uint startTime;
        public volatile bool started;
        public volatile bool closed;
        public Thread reader;
        public readonly Queue<IntPtr> buffers = new Queue<IntPtr>();
    }

    internal static uint timeGetTime()
    {
        return (uint)Environment.TickCount;
    }

    internal static uint midiInGetNumDevs()
    {
        return inputDeviceCount;
    }

    internal static uint midiOutGetNumDevs()
    {
        return outputDeviceCount;
    }

    /// <summary>
    /// The device's name, as the szPname of MIDIINCAPS.
    /// </summary>
    internal static uint midiInGetDevCaps(uint deviceId, out string name)
    {
        name = deviceId < inputDeviceCount ? InputDeviceName : null;
        return name != null ? MMSYSERR_NOERROR : MMSYSERR_BADDEVICEID;
    }

    internal static uint midiOutGetDevCaps(uint deviceId, out string name)
    {
        name = deviceId < outputDeviceCount ? OutputDeviceName : null;
        return name != null ? MMSYSERR_NOERROR : MMSYSERR_BADDEVICEID;
    }

    internal static uint midiInOpen(out IntPtr handle, uint deviceId, MidiInProc callback, IntPtr instance, uint flags)
    {
        handle = IntPtr.Zero;
        if (deviceId >= inputDeviceCount)
            return MMSYSERR_BADDEVICEID;
        InputDevice device = new InputDevice { handle = (IntPtr)Interlocked.Increment(ref nextHandle), callback = callback, instance = instance };
        openInput = device;
        handle = device.handle;
        callback(handle, MIM_OPEN, instance, IntPtr.Zero, IntPtr.Zero);
        return MMSYSERR_NOERROR;
    }

    /// <summary>
    /// Hands the device a buffer for system-exclusive input; it comes back filled with MIM_LONGDATA.
    /// </summary>
    internal static uint midiInAddBuffer(IntPtr handle, IntPtr header, uint size)
    {
        InputDevice device = Find(handle);
        if (device == null)
            return MMSYSERR_INVALHANDLE;
        lock (device.buffers)
            device.buffers.Enqueue(header);
        return MMSYSERR_NOERROR;
    }

    /// <summary>
    /// Starts reading the input file; message times count from here, in milliseconds.
    /// </summary>
    internal static uint midiInStart(IntPtr handle)
    {
        InputDevice device = Find(handle);
        if (device == null)
            return MMSYSERR_INVALHANDLE;
        device.startTime = timeGetTime();
        device.started = true;
        if (device.reader == null)
        {
            device.reader = new Thread(() => Read(device)) { IsBackground = true, Name = "MIDI input" };
            device.reader.Start();
        }
        return MMSYSERR_NOERROR;
    }

    internal static uint midiInStop(IntPtr handle)
    {
        InputDevice device = Find(handle);
        if (device == null)
            return MMSYSERR_INVALHANDLE;
        device.started = false;
        return MMSYSERR_NOERROR;
    }

    internal static uint midiInClose(IntPtr handle)
    {
        InputDevice device = Find(handle);
        if (device == null)
            return MMSYSERR_INVALHANDLE;
        device.closed = true;
        device.started = false;
        if (device.reader != null && device.reader != Thread.CurrentThread)
            device.reader.Join();
        openInput = null;
        device.callback(handle, MIM_CLOSE, device.instance, IntPtr.Zero, IntPtr.Zero);
        return MMSYSERR_NOERROR;
    }

    static InputDevice Find(IntPtr handle)
    {
        InputDevice device = openInput;
        return device != null && device.handle == handle ? device : null;
    }

    static void Read(InputDevice device)
    {
        string path = Environment.GetEnvironmentVariable("INTERNETMIDI_MIDI_IN");
        if (string.IsNullOrEmpty(path))
            return;
        FileStream stream = null;
        try
        {
            StringBuilder line = new StringBuilder();
            while (!device.closed)
            {
                if (stream == null && File.Exists(path))
                    stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                int c = stream != null ? stream.ReadByte() : -1;
                if (c < 0)
                {
                    Thread.Sleep(5);
                    continue;
                }
                if (c != '\n')
                {
                    line.Append((char)c);
                    continue;
                }
                byte[] message = ParseHex(line.ToString());
                line.Length = 0;
                if (message.Length > 0 && device.started)
                    Deliver(device, message);
            }
        }
        finally
        {
            if (stream != null)
                stream.Dispose();
        }
    }

    static byte[] ParseHex(string line)
    {
        List<byte> bytes = new List<byte>();
        foreach (string part in line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries))
        {
            byte b;
            if (byte.TryParse(part, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b))
                bytes.Add(b);
        }
        return bytes.ToArray();
    }

    /// <summary>
    /// A short message goes out packed in dwParam1, status in the low byte; a system-exclusive one
    /// fills the next buffer given with midiInAddBuffer, or is dropped when there is none.
    /// </summary>
    static void Deliver(InputDevice device, byte[] message)
    {
        IntPtr time = (IntPtr)(timeGetTime() - device.startTime);
        if (message[0] != 0xF0)
        {
            uint packed = 0;
            for (int i = 0; i < message.Length && i < 3; i++)
                packed |= (uint)message[i] << (8 * i);
            device.callback(device.handle, MIM_DATA, device.instance, (IntPtr)packed, time);
            return;
        }
        IntPtr header;
        lock (device.buffers)
        {
            if (device.buffers.Count == 0)
                return;
            header = device.buffers.Dequeue();
        }
        MIDIHDR hdr = (MIDIHDR)Marshal.PtrToStructure(header, typeof(MIDIHDR));
        int length = (int)Math.Min(hdr.dwBufferLength, (uint)message.Length);
        Marshal.Copy(message, 0, hdr.lpData, length);
        hdr.dwBytesRecorded = (uint)length;
        Marshal.StructureToPtr(hdr, header, false);
        device.callback(device.handle, MIM_LONGDATA, device.instance, header, time);
    }

    internal static uint midiOutOpen(out IntPtr handle, uint deviceId, IntPtr callback, IntPtr instance, uint flags)
    {
        handle = IntPtr.Zero;
        if (deviceId >= outputDeviceCount)
            return MMSYSERR_BADDEVICEID;
        handle = (IntPtr)Interlocked.Increment(ref nextHandle);
        return MMSYSERR_NOERROR;
    }

    internal static uint midiOutClose(IntPtr handle)
    {
        return MMSYSERR_NOERROR;
    }

    /// <summary>
    /// Writes a short message: status in the low byte, then the data bytes its status calls for.
    /// </summary>
    internal static uint midiOutShortMsg(IntPtr handle, uint message)
    {
        byte status = (byte)message;
        int length = status >= 0xF6 || status == 0xF4 || status == 0xF5 ? 1
            : (status & 0xE0) == 0xC0 || status == 0xF1 || status == 0xF3 ? 2 : 3;
        byte[] bytes = new byte[length];
        for (int i = 0; i < length; i++)
            bytes[i] = (byte)(message >> (8 * i));
        WriteLine(bytes);
        return MMSYSERR_NOERROR;
    }

    internal static uint midiOutPrepareHeader(IntPtr handle, IntPtr header, uint size)
    {
        return MMSYSERR_NOERROR;
    }

    internal static uint midiOutUnprepareHeader(IntPtr handle, IntPtr header, uint size)
    {
        return MMSYSERR_NOERROR;
    }

    /// <summary>
    /// Writes the buffer of a prepared header, a system-exclusive message.
    /// </summary>
    internal static uint midiOutLongMsg(IntPtr handle, IntPtr header, uint size)
    {
        MIDIHDR hdr = (MIDIHDR)Marshal.PtrToStructure(header, typeof(MIDIHDR));
        byte[] bytes = new byte[hdr.dwBufferLength];
        Marshal.Copy(hdr.lpData, bytes, 0, bytes.Length);
        WriteLine(bytes);
        return MMSYSERR_NOERROR;
    }

    static void WriteLine(byte[] bytes)
    {
        string line = BitConverter.ToString(bytes).Replace('-', ' ') + "\n";
        string path = Environment.GetEnvironmentVariable("INTERNETMIDI_MIDI_OUT");
        lock (outputLock)
        {
            if (string.IsNullOrEmpty(path))
                Console.Error.Write(line);
            else
                File.AppendAllText(path, line);
        }
    }
}
