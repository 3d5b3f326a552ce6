using System.Runtime.InteropServices;

/// <summary>
/// The native serial port object. SerialComm reaches its fields by byte offset: +4 the last error
/// code, +8 the port handle, +12 the pending event bits, +16 the event mask and +20 a second
/// handle. Only that layout is declared here, so a CSerial is used through a pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CSerial
{
    /// <summary>
    /// A Win32 DCB. SerialInitDcb writes its length, and the Comm calls take it as _DCB.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct CDCB
    {
    }

    /// <summary>
    /// What SerialCheckPort finds on a device name.
    /// </summary>
    internal enum EPort
    {
        Available = 0,
        NotAvailable = 1,
        InUse = 2,
        Unknown = 3
    }

    /// <summary>
    /// Comm events, with the values of the Win32 EV_ bits that SetCommMask takes.
    /// </summary>
    internal enum EEvent
    {
        None = 0,
        Recv = 0x0001,
        RcvEv = 0x0002,
        TxEmpty = 0x0004,
        CTS = 0x0008,
        DSR = 0x0010,
        RLSD = 0x0020,
        Break = 0x0040,
        Error = 0x0080,
        Ring = 0x0100
    }
}
