using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// Sized as the 16-byte string header followed by 4 zero bytes. These bytes are the two empty
    /// characters that an empty string points at.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public unsafe struct CNilStringData
    {
    }

    /// <summary>
    /// The 16-byte header sits in front of every string's characters. String fields point 16 bytes
    /// past it, so destructors step back 16 to find it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public unsafe struct CStringData
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ATLSTRINGRESOURCEIMAGE
    {
    }

    /// <summary>
    /// Holds a single BSTR pointer at offset 0. A null pointer stands for the empty or absent
    /// string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CComBSTR
    {
    }

    /// <summary>
    /// Read as a 16-byte VARIANT: the type tag is at offset 0 and the value at offset 8. Detach
    /// copies exactly 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public unsafe struct CComVariant
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CAtlStringMgr
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CComCriticalSection
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CComCritSect
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CHandle
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CRegKey
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CWindow
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CVMExpansionVector
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CAtlException
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CComVariantArray
    {
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct Holder
        {
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CComObjectRootBase
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CAtlFile
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CAtlPlex
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CComApartmentSta
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CComEvent
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CAtlStringW
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CComTypeInfoHolder
    {
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct stringdispid
        {
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CSimpleStringW
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CStringW
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CStringA
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CCriticalSectionWrapper
    {
        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct Lock
        {
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CEmptyObject
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CHeapBuffer
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CAlignedBuffer
    {
    }

    /// <summary>
    /// Layout is the data pointer at 0, the element count at 4 and the allocated capacity at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public unsafe struct CSimpleArrayChars
    {
    }

    /// <summary>
    /// Inline storage starts at offset 4. The destructor frees only when the buffer pointer has
    /// moved off that storage.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public unsafe struct CTempBufferChars
    {
    }

    /// <summary>
    /// Parallel key and value pointer arrays sit at offsets 0 and 4, with the shared count at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CSimpleMapStrings
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CTempBufferBytes
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CAlignedPointer
    {
    }
}
