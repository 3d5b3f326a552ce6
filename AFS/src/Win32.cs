using System;
using System.Runtime.InteropServices;

/// <summary>
/// Win32 DCB, 28 bytes. The bit fields (fBinary to fAbortOnError) share one DWORD.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _DCB
{
    public uint DCBlength;
    public uint BaudRate;
    public uint Flags;
    public ushort wReserved;
    public ushort XonLim;
    public ushort XoffLim;
    public byte ByteSize;
    public byte Parity;
    public byte StopBits;
    public sbyte XonChar;
    public sbyte XoffChar;
    public sbyte ErrorChar;
    public sbyte EofChar;
    public sbyte EvtChar;
    public ushort wReserved1;
}

/// <summary>
/// Win32 COMMTIMEOUTS, all times in milliseconds.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _COMMTIMEOUTS
{
    public uint ReadIntervalTimeout;
    public uint ReadTotalTimeoutMultiplier;
    public uint ReadTotalTimeoutConstant;
    public uint WriteTotalTimeoutMultiplier;
    public uint WriteTotalTimeoutConstant;
}

/// <summary>
/// Win32 OVERLAPPED. Offset and OffsetHigh share their place with a pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _OVERLAPPED
{
    public UIntPtr Internal;
    public UIntPtr InternalHigh;
    public IntPtr Pointer;
    public IntPtr hEvent;
}

[StructLayout(LayoutKind.Sequential)]
internal struct _SECURITY_ATTRIBUTES
{
    public uint nLength;
    public IntPtr lpSecurityDescriptor;
    public int bInheritHandle;
}

/// <summary>
/// Win32 COMMCONFIG. The provider data runs on past the one WCHAR declared here.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _COMMCONFIG
{
    public uint dwSize;
    public ushort wVersion;
    public ushort wReserved;
    public _DCB dcb;
    public uint dwProviderSubType;
    public uint dwProviderOffset;
    public uint dwProviderSize;
    public ushort wcProviderData;
}

/// <summary>
/// Win32 COMSTAT. The bit fields (fCtsHold to fTxim) share one DWORD.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct _COMSTAT
{
    public uint Flags;
    public uint cbInQue;
    public uint cbOutQue;
}

/// <summary>
/// The C runtime's struct tm.
/// </summary>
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
