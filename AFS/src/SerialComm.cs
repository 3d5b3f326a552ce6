/*
 * Talks to a device over a Windows serial port in a framed request and reply protocol, using
 * direct kernel32 calls. ComOpen opens and sets up the single native port record. Each later Com*
 * operation passes through ComRequest, which purges the port, writes one frame and reads the reply
 * header and body with blocking reads bounded by SerialSetup's 500 ms timeouts. Most Serial*
 * helpers share that record by byte offset: +4 holds the last error, +8 the port handle, +12 and
 * +16 event bits and their mask, and +20 a further handle that SerialClose closes. Those helpers
 * clear +4 first, then store and return 0 or a Win32 error; the Convert* functions turn reply
 * bytes into numbers.
 */
using System;

internal class SerialComm
{
    /// <summary>
    /// Each kernel32 entry point is bound StdCall and each msvcrt one Cdecl, matching how those
    /// libraries export them.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern void Sleep(uint dwMilliseconds);

    [global::System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe long _time64(long* timer);

    [global::System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strcpy_s(sbyte* dest, uint destSize, sbyte* src);

    [global::System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int vsprintf_s(sbyte* buffer, uint numberOfElements, sbyte* format, sbyte* argptr);

    [global::System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _localtime64_s(tm* tmDest, long* sourceTime);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CloseHandle(void* hObject);

    /// <summary>
    /// SerialPurge calls this to empty the driver queues before every request.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int PurgeComm(void* hFile, uint dwFlags);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetCommTimeouts(void* hFile, _COMMTIMEOUTS* lpCommTimeouts);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CancelIo(void* hFile);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WaitCommEvent(void* hFile, uint* lpEvtMask, _OVERLAPPED* lpOverlapped);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetCommMask(void* hFile, uint dwEvtMask);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateEventW(_SECURITY_ATTRIBUTES* lpEventAttributes, int bManualReset, int bInitialState, char* lpName);

    [global::System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* block);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern uint GetLastError();

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetOverlappedResult(void* hFile, _OVERLAPPED* lpOverlapped, uint* lpNumberOfBytesTransferred, int bWait);

    [global::System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void gy(void* p0);

    [global::System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memset(void* dest, int c, uint count);

    /// <summary>
    /// SerialCheckPort and SerialOpen both call this with the same arguments, so the probe sees
    /// exactly the access that the real open will ask for.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateFileW(char* lpFileName, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile);

    /// <summary>
    /// The file is opened without the overlapped flag, so SerialRead passes null here and the call
    /// blocks until the read completes or times out.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ReadFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToRead, uint* lpNumberOfBytesRead, _OVERLAPPED* lpOverlapped);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetCommConfig(void* hCommDev, _COMMCONFIG* lpCC, uint dwSize);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetCommTimeouts(void* hFile, _COMMTIMEOUTS* lpCommTimeouts);

    /// <summary>
    /// SerialSetup reads the DCB with GetCommState, changes four fields and writes it back through
    /// this call.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetCommState(void* hFile, _DCB* lpDCB);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int WriteFile(void* hFile, void* lpBuffer, uint nNumberOfBytesToWrite, uint* lpNumberOfBytesWritten, _OVERLAPPED* lpOverlapped);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ClearCommBreak(void* hFile);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetCommBreak(void* hFile);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetEvent(void* hEvent);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint WaitForSingleObject(void* hHandle, uint dwMilliseconds);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetCommState(void* hFile, _DCB* lpDCB);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ClearCommError(void* hFile, uint* lpErrors, _COMSTAT* lpStat);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetDefaultCommConfigW(char* lpszName, _COMMCONFIG* lpCC, uint* lpdwSize);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int lstrlenA(sbyte* lpString);

    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int GetCommModemStatus(void* hFile, uint* lpModemStat);

    /// <summary>
    /// SerialOpen uses this to ask the driver for its input and output queue sizes right after the
    /// handle is created.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [global::System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe int SetupComm(void* hFile, uint dwInQueue, uint dwOutQueue);

    /// <summary>
    /// Joins up to size bytes into one integer, big-endian, with d4 lowest and d1 highest; size 1
    /// uses only d4, and bytes past size are ignored. Example: d1..d4 = 0, 1, 2, 3 with size 4
    /// gives 65536 + 512 + 3 = 66051. The int products wrap, so a d1 of 255 gives a negative sum,
    /// which matches the two's-complement bytes that ComWriteData sends.
    /// </summary>
    internal static int Convert100(byte d1, byte d2, byte d3, byte d4, int size)
    {
        int num = d4;
        if (size > 1)
            num += d3 * 256;
        if (size > 2)
            num += d2 * 65536;
        if (size > 3)
            num += d1 * 16777216;
        return num;
    }

    /// <summary>
    /// Reads the eight bits of d4 as decimal digits, so bit k adds 10^k and the result shows the
    /// bit pattern in base ten; d1 to d3 and size are not read. Each term masks one bit, multiplies
    /// it by its power of ten and shifts the bit's own weight back out: for bit 2, 4 * 100 &gt;&gt;
    /// 2 = 100. Example: d4 = 0x05 gives 1 + 100 = 101, and 0xFF gives 11111111, which still fits
    /// an int.
    /// </summary>
    internal static int ConvertBinary(byte d1, byte d2, byte d3, byte d4, int size)
    {
        int num = d4 & 1;
        num += (d4 & 2) * 10 >> 1;
        num += (d4 & 4) * 100 >> 2;
        num += (d4 & 8) * 1000 >> 3;
        num += (d4 & 16) * 10000 >> 4;
        num += (d4 & 32) * 100000 >> 5;
        num += (d4 & 64) * 1000000 >> 6;
        num += (d4 & 128) * 10000000 >> 7;
        return num;
    }

    /// <summary>
    /// Reads each byte as two 4-bit digits. In d4 the low nibble is tenths and the high nibble
    /// ones; in d3 the low nibble is tens and the high nibble hundreds, and so on up to d1's
    /// millions. Example: d4 = 0x25 and d3 = 0x13 with size 2 give 0.5 + 2 + 30 + 100 = 132.5.
    /// </summary>
    internal static double ConvertDecimal(byte d1, byte d2, byte d3, byte d4, int size)
    {
        double num = 0.1 * (d4 & 15) + ((d4 & 240) >> 4);
        if (size > 1)
            num = num + ((d3 & 15) * 10 + ((d3 & 240) >> 4) * 100);
        if (size > 2)
            num = num + ((d2 & 15) * 1000 + ((d2 & 240) >> 4) * 10000);
        if (size > 3)
            num = num + ((d1 & 15) * 100000 + ((d1 & 240) >> 4) * 1000000);
        return num;
    }

    /// <summary>
    /// Returns the two's complement of the byte sum of the first length bytes, so those bytes plus
    /// the checksum add up to 0 modulo 256. The running sum wraps within a byte. Example: 2, 86 and
    /// 0 sum to 88, and 88 + 168 = 256, so the checksum is 168.
    /// </summary>
    internal static unsafe byte ComChecksum(byte* buf, sbyte length)
    {
        byte sum = 0;
        int i = 0;
        while (i < length)
        {
            sum = (byte)(sum + *buf);
            buf++;
            i++;
        }
        // XOR with 255 followed by adding 1 negates the sum: 88 ^ 255 = 167, plus 1 is 168. A sum
        // of 0 yields 255 + 1 = 256, which the cast cuts to 0.
        return (byte)((sum ^ 255) + 1);
    }

    /// <summary>
    /// Writes sizeof(_DCB) into the first 32 bits, which is the DCBlength field that GetCommState
    /// and SetCommState expect to be set. No other field is touched, so SerialSetup takes the rest
    /// from GetCommState. The pointer is returned so that it can be cast in the same expression.
    /// </summary>
    internal static unsafe CSerial.CDCB* SerialInitDcb(CSerial.CDCB* dcb)
    {
        *(int*)dcb = sizeof(_DCB);
        return dcb;
    }

    internal static unsafe void SerialCheckOverlapped(CSerial* serial, _OVERLAPPED* lpOverlapped, uint dwTimeout)
    {
    }

    /// <summary>
    /// Cancels the I/O that the calling thread started on the handle at +8. It returns CancelIo's
    /// result, nonzero on success, and leaves +4 unchanged.
    /// </summary>
    internal static unsafe int SerialCancelIo(CSerial* serial)
    {
        return CancelIo((void*)*(int*)((IntPtr)serial + 8));
    }

    /// <summary>
    /// Probes the device by opening it for read and write (0xC0000000), unshared, as an existing
    /// file (3), then closing it at once. The handle never outlives the call, so SerialOpen can
    /// open the port next.
    /// </summary>
    internal static unsafe CSerial.EPort SerialCheckPort(char* lpszDevice)
    {
        void* hPort = CreateFileW(lpszDevice, 3221225472U, 0U, null, 3U, 0U, null);
        if ((IntPtr)hPort == (IntPtr)(-1))
        {
            uint lastError = GetLastError();
            // Error 2 (file not found) means no such port, and 5 (access denied) means another
            // unshared open holds it. Every other error maps to Unknown.
            switch (lastError)
            {
                case 2:
                    return CSerial.EPort.NotAvailable;
                case 5:
                    return CSerial.EPort.InUse;
                default:
                    return CSerial.EPort.Unknown;
            }
        }
        CloseHandle(hPort);
        return CSerial.EPort.Available;
    }

    /// <summary>
    /// Closes the handle at +20 before the port handle at +8 and zeroes each, so a second call, or
    /// a call before any open, does nothing. +20 is looked at only while a port handle is set.
    /// </summary>
    internal static unsafe int SerialClose(CSerial* serial)
    {
        *(int*)((IntPtr)serial + 4) = 0;
        if (*(int*)((IntPtr)serial + 8) != 0)
        {
            if (*(int*)((IntPtr)serial + 20) != 0)
            {
                CloseHandle((void*)*(int*)((IntPtr)serial + 20));
                *(int*)((IntPtr)serial + 20) = 0;
            }
            CloseHandle((void*)*(int*)((IntPtr)serial + 8));
            *(int*)((IntPtr)serial + 8) = 0;
        }
        return *(int*)((IntPtr)serial + 4);
    }

    /// <summary>
    /// With no port open, +4 becomes 6, ERROR_INVALID_HANDLE. The mask is stored at +16 only after
    /// SetCommMask succeeds, so SerialGetEventMask and SerialGetEventType use the last mask that
    /// the driver accepted.
    /// </summary>
    internal static unsafe int SerialSetMask(CSerial* serial, uint dwMask)
    {
        *(int*)((IntPtr)serial + 4) = 0;
        if (*(int*)((IntPtr)serial + 8) == 0)
            *(int*)((IntPtr)serial + 4) = 6;
        else if (SetCommMask((void*)*(int*)((IntPtr)serial + 8), dwMask) == 0)
            *(int*)((IntPtr)serial + 4) = (int)GetLastError();
        else
            *(int*)((IntPtr)serial + 16) = (int)dwMask;
        return *(int*)((IntPtr)serial + 4);
    }

    /// <summary>
    /// Returns 0 and sets +4 to 6 when no port is open; otherwise it returns the mask at +16 and
    /// leaves +4 at 0. Because 0 is also a valid mask, callers tell the two cases apart by +4.
    /// </summary>
    internal static unsafe uint SerialGetEventMask(CSerial* serial)
    {
        *(int*)((IntPtr)serial + 4) = 0;
        if (*(int*)((IntPtr)serial + 8) == 0)
        {
            *(int*)((IntPtr)serial + 4) = 6;
            return 0U;
        }
        return (uint)*(int*)((IntPtr)serial + 16);
    }

    /// <summary>
    /// Flags 12 are PURGE_TXCLEAR (4) and PURGE_RXCLEAR (8): both driver queues are emptied, but
    /// pending reads and writes are not aborted.
    /// </summary>
    internal static unsafe int SerialPurge(CSerial* serial)
    {
        *(int*)((IntPtr)serial + 4) = 0;
        if (*(int*)((IntPtr)serial + 8) == 0)
            *(int*)((IntPtr)serial + 4) = 6;
        else if (PurgeComm((void*)*(int*)((IntPtr)serial + 8), 12U) == 0)
            *(int*)((IntPtr)serial + 4) = (int)GetLastError();
        return *(int*)((IntPtr)serial + 4);
    }

    /// <summary>
    /// Holds the line in the break state for 100 ms, blocking the calling thread for that time,
    /// then releases it.
    /// </summary>
    internal static unsafe int SerialBreak(CSerial* serial)
    {
        *(int*)((IntPtr)serial + 4) = 0;
        if (*(int*)((IntPtr)serial + 8) == 0)
            *(int*)((IntPtr)serial + 4) = 6;
        else
        {
            SetCommBreak((void*)*(int*)((IntPtr)serial + 8));
            Sleep(100U);
            ClearCommBreak((void*)*(int*)((IntPtr)serial + 8));
        }
        return *(int*)((IntPtr)serial + 4);
    }

    /// <summary>
    /// Masks the recorded event bits at +12 with the mask at +16 and clears +12, so each event is
    /// reported once. Example: +12 = 0x05 and +16 = 0x01 return 0x01, and the 0x04 bit is dropped.
    /// </summary>
    internal static unsafe CSerial.EEvent SerialGetEventType(CSerial* serial)
    {
        CSerial.EEvent eevent = (CSerial.EEvent)(*(int*)((IntPtr)serial + 12) & *(int*)((IntPtr)serial + 16));
        *(int*)((IntPtr)serial + 12) = 0;
        return eevent;
    }

    /// <summary>
    /// The one port that ComOpen opens and ComClose closes. It lives in native memory, zeroed, so
    /// that the helpers reach its fields by offset.
    /// </summary>
    private static readonly unsafe CSerial* serial = SerialNew();

    /// <summary>
    /// AllocHGlobal returns uninitialized memory, so the loop zeroes it one int at a time. A zero
    /// handle at +8 is what the helpers read as no port open.
    /// </summary>
    private static unsafe CSerial* SerialNew()
    {
        int* p = (int*)global::System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(CSerial));
        for (int i = 0; i < sizeof(CSerial) / 4; i++)
            p[i] = 0;
        return (CSerial*)p;
    }

    /// <summary>
    /// Opens "\\.\COMn" with no sharing, at 9600 baud, 8 data bits, no parity and one stop bit,
    /// then asks the box for its software version to see that one answers. A port still open is
    /// closed first. Returns 1 when the box answered, -3 when the port could not be opened or set
    /// up, and otherwise ComRequest's code, with the port closed again.
    /// </summary>
    internal static unsafe int ComOpen(int port)
    {
        // Any earlier port is closed first so that the probe below does not fail with access
        // denied against this process's own unshared handle.
        SerialClose(serial);
        // Appending the number gives \\.\COM3 and so on; this device-namespace form also reaches
        // ports numbered 10 and above. fixed pins the string while the native calls use it.
        fixed (char* lpszDevice = "\\\\.\\COM" + port)
        {
            // The probe opens and closes the port, SerialOpen then opens it again with 64-byte
            // driver queues, and SerialSetup applies the line settings and timeouts. The close
            // here releases any handle SerialOpen already holds when a later step fails.
            if (SerialCheckPort(lpszDevice) != CSerial.EPort.Available || SerialOpen(serial, lpszDevice, 64U, 64U) != 0 || SerialSetup(serial, 9600U) != 0)
            {
                SerialClose(serial);
                return -3;
            }
        }
        // The version reply only shows that the box answers; its bytes are discarded.
        byte* reply = stackalloc byte[256];
        int size;
        // 'V' asks for the software version.
        int num = ComRequest((byte)86, null, 0, reply, &size);
        // A port that opened but gave no valid answer is closed again, so a failed ComOpen never
        // leaves the port held.
        if (num != 1)
            SerialClose(serial);
        return num;
    }

    /// <summary>
    /// SerialClose returns 0 in every path, also when no port is open, so this returns 1, the
    /// success that IrMonAPI.ComInternalClose expects.
    /// </summary>
    internal static unsafe int ComClose()
    {
        return SerialClose(serial) == 0 ? 1 : 0;
    }

    /// <summary>
    /// Reads the 32-bit register at address into value. Returns 1 or ComRequest's code.
    /// </summary>
    internal static unsafe int ComReadData(int address, int* value)
    {
        // The address travels as a single byte, so only its low eight bits reach the box: 300 is
        // sent as 44.
        byte* data = stackalloc byte[1];
        byte* reply = stackalloc byte[256];
        int size;
        *data = (byte)address;
        // 'R' reads a register; the box answers with its four bytes, most significant first.
        int num = ComRequest((byte)82, data, 1, reply, &size);
        // Convert100 with size 4 takes reply[0] as the highest byte down to reply[3] as the
        // lowest.
        if (num == 1)
            *value = Convert100(*reply, reply[1], reply[2], reply[3], 4);
        return num;
    }

    /// <summary>
    /// Writes value to the 32-bit register at address. Returns 1 or ComRequest's code.
    /// </summary>
    internal static unsafe int ComWriteData(int address, int value)
    {
        // Example: address 5 and value 66051 give the data bytes 05 00 01 02 03, and the frame 02
        // 57 05 05 00 01 02 03 ends with checksum 151, because those bytes sum to 105.
        byte* data = stackalloc byte[5];
        byte* reply = stackalloc byte[256];
        int size;
        *data = (byte)address;
        // The value goes most significant byte first, the order Convert100 reads back.
        data[1] = (byte)(value >> 24);
        data[2] = (byte)(value >> 16);
        data[3] = (byte)(value >> 8);
        data[4] = (byte)value;
        // 'W' writes a register.
        return ComRequest((byte)87, data, 5, reply, &size);
    }

    /// <summary>
    /// Copies the box's software version text into version, cut to length - 1 bytes and ended
    /// with 0. Returns 1 or ComRequest's code.
    /// </summary>
    internal static unsafe int ComGetSW_version(sbyte* version, int length)
    {
        // ComRequest copies at most 124 data bytes into reply, so 256 bytes always suffice.
        byte* reply = stackalloc byte[256];
        int size;
        int num = ComRequest((byte)86, null, 0, reply, &size);
        if (num == 1)
        {
            // Example: a 10-byte version with length 8 copies 7 bytes and puts 0 at version[7]. A
            // shorter reply is copied whole and ends with 0 at version[size].
            if (size > length - 1)
                size = length - 1;
            for (int i = 0; i < size; i++)
                version[i] = (sbyte)reply[i];
            version[size] = 0;
        }
        return num;
    }

    /// <summary>
    /// 'S' makes the box clear its periodic counters and count the service. Returns 1 or
    /// ComRequest's code.
    /// </summary>
    internal static unsafe int ComClearService()
    {
        byte* reply = stackalloc byte[256];
        int size;
        // Only the result code matters here; the reply data is not read.
        return ComRequest((byte)83, null, 0, reply, &size);
    }

    /// <summary>
    /// 'E' makes the box reset its ELT counter and count the reset. Returns 1 or ComRequest's
    /// code.
    /// </summary>
    internal static unsafe int ComEOLReset()
    {
        byte* reply = stackalloc byte[256];
        int size;
        return ComRequest((byte)69, null, 0, reply, &size);
    }

    /// <summary>
    /// Sends one request frame, STX (2), command, data length, data and ComChecksum of the bytes
    /// before it, and reads the reply frame of the same form (see the box stand-in for the
    /// commands). Returns 1 when the reply checks and answers the same command, 0 when no whole
    /// reply arrives in time, -1 for a bad checksum and -2 when the box refuses the request. The
    /// reply's data goes to reply, at most 255 bytes, and its length to replySize.
    /// </summary>
    internal static unsafe int ComRequest(byte command, byte* data, int size, byte* reply, int* replySize)
    {
        // The 260 bytes hold the 3-byte header, up to 255 data bytes from a one-byte length, and
        // the checksum. The same buffer is reused for the reply.
        byte* frame = stackalloc byte[260];
        *frame = 2;
        frame[1] = command;
        frame[2] = (byte)size;
        for (int i = 0; i < size; i++)
            frame[3 + i] = data[i];
        // Example: 'R' for address 5 is 02 52 01 05; those bytes sum to 90, so the checksum is
        // 166, and 4 + size = 5 bytes go out.
        frame[3 + size] = ComChecksum(frame, (sbyte)(3 + size));
        uint num;
        // Bytes left from an earlier reply would be read as the start of this one.
        if (SerialPurge(serial) != 0 || SerialWrite(serial, frame, (uint)(4 + size), &num) != 0 || num != (uint)(4 + size))
            return 0;
        // The read timeouts set by SerialSetup make a read return short when the box is silent.
        // The header gives the length of the data that follows, then the checksum.
        if (SerialRead(serial, frame, 3U, &num) != 0 || num != 3U)
            return 0;
        // Reading the header first tells how many more bytes to wait for: length data bytes plus
        // one checksum byte. That is at most 256 bytes, which fit in the frame from offset 3.
        int length = frame[2];
        if (SerialRead(serial, frame + 3, (uint)(length + 1), &num) != 0 || num != (uint)(length + 1))
            return 0;
        // ComChecksum counts at most 127 bytes, so a longer reply does not check either.
        if (*frame != 2 || length > 124 || ComChecksum(frame, (sbyte)(3 + length)) != frame[3 + length])
            return -1;
        // The box answers a request it refuses with NAK (0x15) instead of the command.
        if (frame[1] != command)
            return -2;
        // reply and replySize are written only after every check has passed, so a failed request
        // leaves both untouched.
        for (int i = 0; i < length; i++)
            reply[i] = frame[3 + i];
        *replySize = length;
        return 1;
    }

    /// <summary>
    /// Opens the device for read and write with no sharing, as SerialCheckPort does, and sets the
    /// driver's queue sizes. The handle goes to +8. Returns 0 or the Win32 error, which is also
    /// left at +4; the caller closes the port after a failed SetupComm.
    /// </summary>
    internal static unsafe int SerialOpen(CSerial* serial, char* lpszDevice, uint dwInQueue, uint dwOutQueue)
    {
        *(int*)((IntPtr)serial + 4) = 0;
        // The arguments match SerialCheckPort's. Flags 0 make the handle non-overlapped, which
        // SerialRead and SerialWrite rely on when they pass no OVERLAPPED.
        void* hFile = CreateFileW(lpszDevice, 3221225472U, 0U, null, 3U, 0U, null);
        if ((IntPtr)hFile == (IntPtr)(-1))
        {
            *(int*)((IntPtr)serial + 4) = (int)GetLastError();
            return *(int*)((IntPtr)serial + 4);
        }
        *(int*)((IntPtr)serial + 8) = (int)hFile;
        // SetupComm takes the queue sizes as a recommendation to the driver. On failure the handle
        // stays at +8 so that SerialClose can release it.
        if (SetupComm(hFile, dwInQueue, dwOutQueue) == 0)
            *(int*)((IntPtr)serial + 4) = (int)GetLastError();
        return *(int*)((IntPtr)serial + 4);
    }

    /// <summary>
    /// Sets the line to dwBaudrate with 8 data bits, no parity and one stop bit. Reads time out
    /// 500 ms after they start, writes likewise. Returns 0 or the Win32 error, also left at +4.
    /// </summary>
    internal static unsafe int SerialSetup(CSerial* serial, uint dwBaudrate)
    {
        *(int*)((IntPtr)serial + 4) = 0;
        // The handle at +8 is used without a check; ComOpen calls this only after SerialOpen has
        // succeeded.
        void* hFile = (void*)*(int*)((IntPtr)serial + 8);
        CSerial.CDCB cdcb;
        // SerialInitDcb sets the length field before GetCommState fills in the rest, so every
        // setting other than the four changed below keeps the driver's current value.
        _DCB* dcb = (_DCB*)SerialInitDcb(&cdcb);
        if (GetCommState(hFile, dcb) == 0)
        {
            *(int*)((IntPtr)serial + 4) = (int)GetLastError();
            return *(int*)((IntPtr)serial + 4);
        }
        dcb->BaudRate = dwBaudrate;
        dcb->ByteSize = (byte)8;
        // 0 is NOPARITY and, for StopBits, ONESTOPBIT.
        dcb->Parity = (byte)0;
        dcb->StopBits = (byte)0;
        if (SetCommState(hFile, dcb) == 0)
        {
            *(int*)((IntPtr)serial + 4) = (int)GetLastError();
            return *(int*)((IntPtr)serial + 4);
        }
        _COMMTIMEOUTS timeouts;
        // With ReadIntervalTimeout and both multipliers at 0, each read or write may take 500 ms
        // in total whatever its length, since 0 × bytes + 500 = 500. A 3-byte header read that
        // gets only 1 byte returns after 500 ms with a count of 1 and no error.
        timeouts.ReadIntervalTimeout = 0U;
        timeouts.ReadTotalTimeoutMultiplier = 0U;
        timeouts.ReadTotalTimeoutConstant = 500U;
        timeouts.WriteTotalTimeoutMultiplier = 0U;
        timeouts.WriteTotalTimeoutConstant = 500U;
        if (SetCommTimeouts(hFile, &timeouts) == 0)
            *(int*)((IntPtr)serial + 4) = (int)GetLastError();
        return *(int*)((IntPtr)serial + 4);
    }

    /// <summary>
    /// Writes without overlapping, so it returns when the bytes are sent or the write timeout is
    /// up; pdwWritten tells how many went. Returns 0 or the Win32 error, also left at +4.
    /// </summary>
    internal static unsafe int SerialWrite(CSerial* serial, void* pData, uint iLen, uint* pdwWritten)
    {
        *(int*)((IntPtr)serial + 4) = 0;
        // A write cut short by the timeout still succeeds, so callers compare pdwWritten with
        // iLen, as ComRequest does.
        if (WriteFile((void*)*(int*)((IntPtr)serial + 8), pData, iLen, pdwWritten, null) == 0)
            *(int*)((IntPtr)serial + 4) = (int)GetLastError();
        return *(int*)((IntPtr)serial + 4);
    }

    /// <summary>
    /// Reads without overlapping, so it returns when iLen bytes came or the read timeout is up;
    /// pdwRead tells how many came. Returns 0 or the Win32 error, also left at +4.
    /// </summary>
    internal static unsafe int SerialRead(CSerial* serial, void* pData, uint iLen, uint* pdwRead)
    {
        *(int*)((IntPtr)serial + 4) = 0;
        // A timeout is not an error here: ReadFile succeeds with a smaller count, and ComRequest
        // turns that short count into its 0 result.
        if (ReadFile((void*)*(int*)((IntPtr)serial + 8), pData, iLen, pdwRead, null) == 0)
            *(int*)((IntPtr)serial + 4) = (int)GetLastError();
        return *(int*)((IntPtr)serial + 4);
    }
}
