// Stand-in for the Windows and C runtime types that the native side of the program uses: only the
// layouts, as the headers give them.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit)]
internal struct _LARGE_INTEGER
{
    [FieldOffset(0)] public long QuadPart;
}

internal struct HWND__
{
}

internal struct HDC__
{
}

internal struct HBRUSH__
{
}

[StructLayout(LayoutKind.Sequential)]
internal struct in_addr
{
    public uint s_addr;
}

[StructLayout(LayoutKind.Sequential)]
internal struct SP_DEVINFO_DATA
{
    public uint cbSize;
    public System.Guid ClassGuid;
    public uint DevInst;
    public System.IntPtr Reserved;
}

/// <summary>The broken-down time of the C runtime.</summary>
[StructLayout(LayoutKind.Sequential)]
internal struct tm
{
    public int tm_sec;
    public int tm_min;
    public int tm_hour;
    public int tm_mday;
    public int tm_mon;
    public int tm_year;
    public int tm_wday;
    public int tm_yday;
    public int tm_isdst;
}
