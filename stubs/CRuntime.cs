// Stand-in for the C runtime and the C++ standard library that the native half of the module
// links against: operator new/delete, memmove/memcpy_s, the allocation helpers, the atomic add of
// a stop state, pointer encoding for the exit lists, and the map node helpers. Memory comes from
// the process heap; each block's size is kept so a sized delete can be checked against it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Blocks handed out by @new and not yet deleted, with their sizes.
    /// </summary>
    internal static readonly Dictionary<nint, ulong> HeapBlocks = new Dictionary<nint, ulong>();

    private static readonly nint s_pointerCookie = (nint)Random.Shared.NextInt64();

    internal static unsafe void* @new(ulong size)
    {
        void* p = NativeMemory.AllocZeroed((nuint)Math.Max(size, 1ul));
        lock (HeapBlocks)
        {
            HeapBlocks[(nint)p] = size;
            DestroyedObjects.Remove((nint)p);
        }

        return p;
    }

    internal static unsafe void delete(void* p)
    {
        if (p == null)
        {
            return;
        }

        lock (HeapBlocks)
        {
            if (!HeapBlocks.Remove((nint)p))
            {
                throw new InvalidOperationException("delete of a block that new did not hand out");
            }
        }

        NativeMemory.Free(p);
    }

    /// <summary>
    /// Sized delete: the size must be the one the block was allocated with.
    /// </summary>
    internal static unsafe void delete(void* p, ulong size)
    {
        lock (HeapBlocks)
        {
            if (p != null && HeapBlocks.TryGetValue((nint)p, out ulong allocated) && allocated != size)
            {
                throw new InvalidOperationException($"sized delete of {size} bytes for a block of {allocated}");
            }
        }

        delete(p);
    }

    internal static unsafe void* memmove(void* dst, void* src, ulong count)
    {
        Buffer.MemoryCopy(src, dst, count, count);
        return dst;
    }

    /// <summary>
    /// memcpy_s: copies srcSize bytes, refusing a destination that is too small.
    /// </summary>
    internal static unsafe void fxy(void* dst, ulong dstSize, void* src, ulong srcSize)
    {
        Buffer.MemoryCopy(src, dst, dstSize, srcSize);
    }

    /// <summary>
    /// Frees a block from AllocateBytes; the size is the one it was allocated with.
    /// </summary>
    internal static unsafe void eyy(void* p, ulong size)
    {
        delete(p, size);
    }

    /// <summary>
    /// Allocation of 4096 bytes or more.
    /// </summary>
    internal static unsafe void* ezl(ulong size)
    {
        return @new(size);
    }

    /// <summary>
    /// The length error of a string or vector that would grow past its maximum.
    /// </summary>
    internal static void eku()
    {
        throw new InvalidOperationException("string too long");
    }

    internal static unsafe void* glp(ulong count, ulong size)
    {
        return @new(count * size);
    }

    internal static unsafe void glo(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// Destroys a list element in place; the element type has nothing to release.
    /// </summary>
    internal static unsafe void fwe(void* p)
    {
    }

    /// <summary>
    /// The raw address of an element.
    /// </summary>
    internal static unsafe T* geu<T>(T* p) where T : unmanaged
    {
        return p;
    }

    /// <summary>
    /// Atomic add on the stop state's token count; returns the count before the add.
    /// </summary>
    internal static unsafe uint gbq(std.rq* state, uint value, std.memory_order order)
    {
        return (uint)Interlocked.Add(ref *(int*)state, (int)value) - value;
    }

    internal static unsafe void __ExceptionPtrDestroy(std.exception_ptr* p)
    {
        *(long*)p = 0;
        *((long*)p + 1) = 0;
    }

    /// <summary>
    /// Native teardown of the C runtime; this stand-in keeps no native exit table of its own.
    /// </summary>
    internal static void _cexit()
    {
    }

    internal static unsafe void* EncodePointer(void* p)
    {
        return (void*)((nint)p ^ s_pointerCookie);
    }

    internal static unsafe void* DecodePointer(void* p)
    {
        return (void*)((nint)p ^ s_pointerCookie);
    }

    // A map node: left, parent and right links, colour and nil flag, then the 16-byte pair.
    private const uint MapNodeSize = 48;

    /// <summary>
    /// The largest number of nodes the map's allocator can hand out.
    /// </summary>
    internal static unsafe uint fwz(allocator_map_node* allocator)
    {
        return uint.MaxValue / MapNodeSize;
    }

    /// <summary>
    /// Makes the head node of an empty map: all three links point to itself, black and nil.
    /// </summary>
    internal static unsafe std._Tree_node___* fxj(allocator_map_node* allocator)
    {
        var node = (void**)@new(MapNodeSize);
        node[0] = node;
        node[1] = node;
        node[2] = node;
        ((byte*)node)[24] = 1;
        ((byte*)node)[25] = 1;
        return (std._Tree_node___*)node;
    }

    /// <summary>
    /// Constructs a map pair in place from its key; the mapped value starts zeroed.
    /// </summary>
    internal static unsafe void fwh(allocator_map_node* allocator, std.pair_ARuntimeClass_ptr___* pair, std.piecewise_construct_t* tag, std.tuple_ARuntimeClass_ptr_ref___* key, std.tuple___* value)
    {
        *(ARuntimeClass**)pair = *fxe(key);
        *((long*)pair + 1) = 0;
    }
}
