/*
 * Keeps a reference-counted lock object and sets up storage for two lists of exit functions.
 * InitializeLock adds a reference, and the first reference creates a new lock object through
 * ResetLockObject and resets the counter edy. UninitializeLock drops a reference and calls fzr
 * when the count reaches zero. EnterLock and ExitLock use Monitor on the object from fzq, and the
 * IfInitialized forms skip that when fzq returns null. The two _initatexit methods each take a
 * lock reference, then allocate an empty 32-slot list with encoded begin and end pointers.
 */
using b = CrtImplementationDetails;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe ava* AllocateNullHandle(ava* h)
    {
        // Allocates a GCHandle with no target and writes its IntPtr value into the first eight
        // bytes at h.
        IntPtr value;
        value = (IntPtr)GCHandle.Alloc(null);
        *(long*)h = (long)value;
        return h;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetLockHandle()
    {
        // Null edx means no handle is stored, so null is returned instead of a boxed GCHandle.
        if (edx != null)
        {
            nint h = new IntPtr(edx);
            return (ValueType)GCHandle.FromIntPtr(h);
        }
        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void ResetLockObject(object value)
    {
        // edx is cleared before fzp receives the new object.
        edx = null;
        fzp(value);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        int num;
        // The lock counts as initialized exactly when fzq returns non-null.
        if (fzq() == null)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        return (byte)num != 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AddLockReference()
    {
        // The first reference creates the lock object and zeroes the counter, so one
        // InitializeLock leaves edy at 1.
        if (!IsLockInitialized())
        {
            ResetLockObject(new object());
            edy = 0;
        }

        edy++;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLockReference()
    {
        edy--;
        // Example: two InitializeLock calls make edy 2; fzr runs only on the second
        // UninitializeLock.
        if (edy == 0)
        {
            fzr();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        // Requires an initialized lock; Monitor.Enter throws ArgumentNullException for a null
        // object.
        Monitor.Enter(fzq()!);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(fzq()!);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnterLockIfInitialized()
    {
        // Returns whether the lock was taken, so the caller knows whether to exit it.
        bool result = false;
        if (IsLockInitialized())
        {
            EnterLock();
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ExitLockIfInitialized()
    {
        bool result = false;
        if (IsLockInitialized())
        {
            ExitLock();
            result = true;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        AddLockReference();
        // Returns false if adding the reference still left no lock object.
        var result = IsLockInitialized();
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void UninitializeLock()
    {
        ReleaseLockReference();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool flag = true;
        int result = 0;
        // Returns 1 after setting up the list, or 0 if no lock exists.
        if (InitializeLock() == flag)
        {
            // 256 bytes hold 32 eight-byte function pointers, which matches the capacity of 32
            // stored in edw.
            nint h = Marshal.AllocHGlobal(256);
            edv = (delegate*<void>*)EncodePointer(h.ToPointer());
            // End equals begin, so the list starts empty.
            edz = edv;
            edw = 32uL;
            result = 1;
        }
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool n = true;
        if (InitializeLock() == n)
        {
            nint h = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(h.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }
        // Returns 1 even when the lock is not initialized and no list was allocated.
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // Uses the module that contains ThisModule, which is the module this code runs in.
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        nint n = default;
        ModuleHandle h = GetThisModuleHandle();
        // The pointer value is a metadata token; it is cast to int and resolved in this module to
        // a native entry point.
        RuntimeMethodHandle n2 = h.ResolveMethodHandle((int)(nint)methodToken);
        n = n2.GetFunctionPointer();
        return (delegate*<void*>)(void*)n;
    }
}
