// Stand-in for the Windows and OLE functions the module calls: the last error, critical sections
// (a managed lock behind the 40 bytes, through a GC handle in the first word), length-prefixed
// BSTRs and VariantCopy.
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    internal static uint GetLastError()
    {
        return (uint)Marshal.GetLastPInvokeError();
    }

    /// <summary>
    /// InitializeCriticalSectionEx: nonzero on success.
    /// </summary>
    internal static unsafe int gbe(_RTL_CRITICAL_SECTION* cs, uint spinCount, uint flags)
    {
        *(nint*)cs = GCHandle.ToIntPtr(GCHandle.Alloc(new object()));
        return 1;
    }

    private static unsafe object CriticalSectionLock(_RTL_CRITICAL_SECTION* cs)
    {
        return GCHandle.FromIntPtr(*(nint*)cs).Target;
    }

    internal static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        Monitor.Enter(CriticalSectionLock(cs));
    }

    internal static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        Monitor.Exit(CriticalSectionLock(cs));
    }

    internal static unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs)
    {
        GCHandle.FromIntPtr(*(nint*)cs).Free();
        *(nint*)cs = 0;
    }

    /// <summary>
    /// A BSTR of len bytes copied from psz (or left zeroed when psz is null): a four-byte length,
    /// the bytes, then a two-byte terminator. The result points past the length.
    /// </summary>
    internal static unsafe char* SysAllocStringByteLen(nint psz, uint len)
    {
        var block = (byte*)NativeMemory.AllocZeroed(len + 6u);
        *(uint*)block = len;
        if (psz != 0)
        {
            System.Buffer.MemoryCopy((void*)psz, block + 4, len, len);
        }

        return (char*)(block + 4);
    }

    internal static unsafe uint SysStringByteLen(ulong bstr)
    {
        return bstr == 0 ? 0u : *((uint*)bstr - 1);
    }

    /// <summary>
    /// Copies the variant; a BSTR value (type 8) gets its own copy of the string.
    /// </summary>
    internal static unsafe int VariantCopy(tagVARIANT* dst, tagVARIANT* src)
    {
        *dst = *src;
        nint bstr = *(nint*)((byte*)src + 8);
        if (*(ushort*)src == 8 && bstr != 0)
        {
            *(char**)((byte*)dst + 8) = SysAllocStringByteLen(bstr, SysStringByteLen((ulong)bstr));
        }

        return 0;
    }
}
