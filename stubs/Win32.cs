// Stand-in for the Windows-only functions the program calls: the MSVC time functions (_time64,
// _localtime64, _ctime64_s), kernel32's file and mutex functions, and winmm's timeGetTime (WinMM.cs). They do
// not exist under Mono; these do the same work with the .NET library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    private static tm* localTimeResult;
    private static readonly Dictionary<int, FileStream> openFiles = new Dictionary<int, FileStream>();
    private static int nextFileHandle = 1;

    /// <summary>
    /// Seconds since 1970-01-01 UTC, also stored in *time when it is not null.
    /// </summary>
    internal static long _time64(long* time)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (time != null)
        {
            *time = now;
        }
        return now;
    }

    /// <summary>
    /// The local time of *time, in one buffer that the next call overwrites.
    /// </summary>
    internal static tm* _localtime64(long* time)
    {
        if (localTimeResult == null)
        {
            localTimeResult = (tm*)Marshal.AllocHGlobal(sizeof(tm));
        }
        DateTime local = DateTimeOffset.FromUnixTimeSeconds(*time).LocalDateTime;
        localTimeResult->tm_sec = local.Second;
        localTimeResult->tm_min = local.Minute;
        localTimeResult->tm_hour = local.Hour;
        localTimeResult->tm_mday = local.Day;
        localTimeResult->tm_mon = local.Month - 1;
        localTimeResult->tm_year = local.Year - 1900;
        localTimeResult->tm_wday = (int)local.DayOfWeek;
        localTimeResult->tm_yday = local.DayOfYear - 1;
        localTimeResult->tm_isdst = TimeZoneInfo.Local.IsDaylightSavingTime(local) ? 1 : 0;
        return localTimeResult;
    }

    /// <summary>
    /// Writes the time as "Wed Jan 02 02:03:55 1980\n" and a NUL; 22 (EINVAL) when the buffer is
    /// missing or under 26 bytes.
    /// </summary>
    internal static int _ctime64_s(sbyte* buffer, uint sizeInBytes, long* time)
    {
        if (buffer == null || sizeInBytes < 26u || time == null)
        {
            return 22;
        }
        DateTime local = DateTimeOffset.FromUnixTimeSeconds(*time).LocalDateTime;
        string text = local.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture) + "\n";
        for (int i = 0; i < text.Length; i++)
        {
            buffer[i] = (sbyte)text[i];
        }
        buffer[text.Length] = 0;
        return 0;
    }

    /// <summary>
    /// Opens an existing file; mode 0 reads, 1 writes, 2 does both. -1 when it cannot be opened.
    /// </summary>
    internal static int _lopen(sbyte* path, int mode)
    {
        FileAccess access = mode == 0 ? FileAccess.Read : mode == 1 ? FileAccess.Write : FileAccess.ReadWrite;
        return OpenFileHandle(new string(path), FileMode.Open, access);
    }

    /// <summary>
    /// Creates the file, or empties it when it exists; -1 when it cannot be made.
    /// </summary>
    internal static int _lcreat(sbyte* path, int attribute)
    {
        return OpenFileHandle(new string(path), FileMode.Create, FileAccess.ReadWrite);
    }

    /// <summary>
    /// Moves the file position from the start (0), the current position (1) or the end (2), and
    /// returns the new position, or -1 for an unknown handle.
    /// </summary>
    internal static int _llseek(int handle, int offset, int origin)
    {
        FileStream stream;
        if (!openFiles.TryGetValue(handle, out stream))
        {
            return -1;
        }
        return (int)stream.Seek(offset, (SeekOrigin)origin);
    }

    /// <summary>
    /// Writes count bytes at the file position; returns the count, or -1 for an unknown handle.
    /// </summary>
    internal static int _lwrite(int handle, sbyte* buffer, uint count)
    {
        FileStream stream;
        if (!openFiles.TryGetValue(handle, out stream))
        {
            return -1;
        }
        byte[] bytes = new byte[count];
        Marshal.Copy((IntPtr)buffer, bytes, 0, (int)count);
        stream.Write(bytes, 0, bytes.Length);
        return (int)count;
    }

    /// <summary>
    /// Closes the file; 0, or -1 for an unknown handle.
    /// </summary>
    internal static int _lclose(int handle)
    {
        FileStream stream;
        lock (openFiles)
        {
            if (!openFiles.TryGetValue(handle, out stream))
            {
                return -1;
            }
            openFiles.Remove(handle);
        }
        stream.Dispose();
        return 0;
    }

    private static int OpenFileHandle(string path, FileMode mode, FileAccess access)
    {
        try
        {
            FileStream stream = new FileStream(path, mode, access, FileShare.ReadWrite);
            lock (openFiles)
            {
                int handle = nextFileHandle++;
                openFiles[handle] = stream;
                return handle;
            }
        }
        catch (Exception)
        {
            return -1;
        }
    }

    internal static uint timeGetTime()
    {
        return WinMM.timeGetTime();
    }
}

/// <summary>
/// The kernel32 mutex functions, over .NET mutexes kept behind GCHandles.
/// </summary>
internal static unsafe class Module8
{
    internal static void* CreateMutexW(void* attributes, int initialOwner, int name)
    {
        Mutex mutex = new Mutex(initialOwner != 0);
        return (void*)GCHandle.ToIntPtr(GCHandle.Alloc(mutex));
    }

    /// <summary>
    /// Returns 0 (WAIT_OBJECT_0) when the mutex is taken, 258 (WAIT_TIMEOUT) when the wait ran
    /// out; uint.MaxValue waits for good.
    /// </summary>
    internal static uint WaitForSingleObject(void* handle, uint milliseconds)
    {
        Mutex mutex = (Mutex)GCHandle.FromIntPtr((IntPtr)handle).Target;
        int timeout = milliseconds == uint.MaxValue ? Timeout.Infinite : (int)milliseconds;
        return mutex.WaitOne(timeout) ? 0u : 258u;
    }

    internal static int ReleaseMutex(void* handle)
    {
        ((Mutex)GCHandle.FromIntPtr((IntPtr)handle).Target).ReleaseMutex();
        return 1;
    }
}

namespace InternetMIDI
{
    public partial class MainWindow
    {
        static uint timeGetTime()
        {
            return WinMM.timeGetTime();
        }
    }
}
