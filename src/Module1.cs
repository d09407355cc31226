/*
 * Declares Windows SetupAPI functions for walking devices: SetupDiGetClassDevs returns a
 * device-set handle, SetupDiEnumDeviceInfo visits its members by index,
 * SetupDiGetDeviceRegistryProperty reads each one's properties, and SetupDiDestroyDeviceInfoList
 * frees the handle.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The caller must set cbSize in SP_DEVINFO_DATA before the call; false means the index is past
    /// the last device.
    /// </summary>
    [DllImport("setupapi.dll", EntryPoint = "SetupDiEnumDeviceInfo")]
    public unsafe static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, UInt32 MemberIndex, SP_DEVINFO_DATA* DeviceInfoData);

    [DllImport("setupapi.dll", CharSet = CharSet.Auto, EntryPoint = "SetupDiDestroyDeviceInfoList", SetLastError = true)]
    public static extern bool SetupDiDestroyDeviceInfoList(IntPtr hDevInfo);

    [DllImport("setupapi.dll", EntryPoint = "SetupDiGetClassDevs")]
    public unsafe static extern IntPtr SetupDiGetClassDevs(Guid* ClassGuid, IntPtr Enumerator, IntPtr hwndParent, UInt32 Flags);

    /// <summary>
    /// A call with a zero-size buffer reports the needed byte count through RequiredSize.
    /// </summary>
    [DllImport("setupapi.dll", CharSet = CharSet.Auto, EntryPoint = "SetupDiGetDeviceRegistryProperty", SetLastError = true)]
    public unsafe static extern bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, SP_DEVINFO_DATA* DeviceInfoData, UInt32 Property, UInt32* PropertyRegDataType, byte* PropertyBuffer, UInt32 PropertyBufferSize, Int32* RequiredSize);
}
