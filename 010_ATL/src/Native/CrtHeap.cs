// The C runtime's heap, memory and errno functions the modules call, written in managed code so the
// helpers run where the C runtime is not a library of the process (any Mono off Windows).
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // errno values the helpers return.
    private const int EINVAL = 22;
    private const int ERANGE = 34;

    // Every block starts with an 8-byte header holding its size, which realloc and _recalloc need.
    private const int HeapHeaderSize = 8;

    [ThreadStatic]
    private static IntPtr _errnoCell;

    /// <summary>This thread's errno cell.</summary>
    internal static unsafe int* _errno()
    {
        if (_errnoCell == IntPtr.Zero)
        {
            _errnoCell = Marshal.AllocHGlobal(sizeof(int));
            *(int*)_errnoCell = 0;
        }
        return (int*)_errnoCell;
    }

    /// <summary>
    /// Reports an invalid parameter. The C runtime hands it to the process's invalid-parameter
    /// handler; the modules' hosts install one that returns, so the caller's error code stands.
    /// </summary>
    internal static void _invalid_parameter_noinfo()
    {
    }

    internal static unsafe void* malloc(uint size)
    {
        byte* block;
        try
        {
            block = (byte*)Marshal.AllocHGlobal((IntPtr)((long)size + HeapHeaderSize));
        }
        catch (OutOfMemoryException)
        {
            *_errno() = 12;
            return null;
        }
        *(long*)block = size;
        return block + HeapHeaderSize;
    }

    /// <summary>Allocates count * size zeroed bytes; null when the product overflows.</summary>
    internal static unsafe void* calloc(uint count, uint size)
    {
        ulong total = (ulong)count * size;
        if (total > uint.MaxValue)
        {
            *_errno() = 12;
            return null;
        }
        byte* block = (byte*)malloc((uint)total);
        if (block != null)
        {
            ZeroBytes(block, (long)total);
        }
        return block;
    }

    /// <summary>Resizes a block, keeping its bytes up to the smaller size; a null block is a malloc.</summary>
    internal static unsafe void* realloc(void* memory, uint size)
    {
        if (memory == null)
        {
            return malloc(size);
        }
        byte* block;
        try
        {
            block = (byte*)Marshal.ReAllocHGlobal((IntPtr)((byte*)memory - HeapHeaderSize), (IntPtr)((long)size + HeapHeaderSize));
        }
        catch (OutOfMemoryException)
        {
            *_errno() = 12;
            return null;
        }
        *(long*)block = size;
        return block + HeapHeaderSize;
    }

    /// <summary>Resizes a block to count * size bytes and zeroes the bytes past the old size.</summary>
    internal static unsafe void* _recalloc(void* memory, uint count, uint size)
    {
        ulong total = (ulong)count * size;
        if (total > uint.MaxValue)
        {
            *_errno() = 12;
            return null;
        }
        long oldSize = memory == null ? 0 : *(long*)((byte*)memory - HeapHeaderSize);
        byte* block = (byte*)realloc(memory, (uint)total);
        if (block != null && (long)total > oldSize)
        {
            ZeroBytes(block + oldSize, (long)total - oldSize);
        }
        return block;
    }

    internal static unsafe void free(void* memory)
    {
        if (memory != null)
        {
            Marshal.FreeHGlobal((IntPtr)((byte*)memory - HeapHeaderSize));
        }
    }

    /// <summary>Copies count bytes; the ranges may overlap.</summary>
    internal static unsafe void* memmove(void* destination, void* source, uint count)
    {
        byte* to = (byte*)destination;
        byte* from = (byte*)source;
        if (to > from && to < from + count)
        {
            // The destination starts inside the source: copy from the end so no byte is read
            // after it has been overwritten.
            for (long i = count - 1; i >= 0; i--)
            {
                to[i] = from[i];
            }
        }
        else
        {
            for (long i = 0; i < count; i++)
            {
                to[i] = from[i];
            }
        }
        return destination;
    }

    /// <summary>
    /// Copies count characters into a destination of destinationSize characters. Returns 0, or
    /// EINVAL for a null pointer and ERANGE for too small a destination; on those errors the
    /// destination, when there is one, is zeroed.
    /// </summary>
    internal static unsafe int wmemcpy_s(char* destination, uint destinationSize, char* source, uint count)
    {
        if (count == 0u)
        {
            return 0;
        }
        if (destination == null)
        {
            *_errno() = EINVAL;
            _invalid_parameter_noinfo();
            return EINVAL;
        }
        if (source == null || destinationSize < count)
        {
            ZeroBytes((byte*)destination, (long)destinationSize * 2);
            int error = source == null ? EINVAL : ERANGE;
            *_errno() = error;
            _invalid_parameter_noinfo();
            return error;
        }
        Buffer.MemoryCopy(source, destination, (long)destinationSize * 2, (long)count * 2);
        return 0;
    }

    private static unsafe void ZeroBytes(byte* block, long count)
    {
        for (long i = 0; i < count; i++)
        {
            block[i] = 0;
        }
    }
}
