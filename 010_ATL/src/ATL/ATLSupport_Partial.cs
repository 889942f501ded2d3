using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// Sized as the 16-byte string header followed by 4 zero bytes. These bytes are the two empty
    /// characters that an empty string points at.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    public unsafe partial struct CNilStringData
    {
    }

    /// <summary>
    /// The 16-byte header sits in front of every string's characters. String fields point 16 bytes
    /// past it, so destructors step back 16 to find it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public unsafe partial struct CStringData
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ATLSTRINGRESOURCEIMAGE
    {
    }

    /// <summary>
    /// Holds a single BSTR pointer at offset 0. A null pointer stands for the empty or absent
    /// string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CComBSTR
    {
    }

    /// <summary>
    /// Read as a 16-byte VARIANT: the type tag is at offset 0 and the value at offset 8. Detach
    /// copies exactly 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public unsafe partial struct CComVariant
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CAtlStringMgr
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CComCriticalSection
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CComCritSect
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CHandle
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CRegKey
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CWindow
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CVMExpansionVector
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CAtlException
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CComVariantArray
    {
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct Holder
        {
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CComObjectRootBase
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CAtlFile
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CAtlPlex
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CComApartmentSta
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CComEvent
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CAtlStringW
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CComTypeInfoHolder
    {
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct stringdispid
        {
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CSimpleStringW
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CStringW
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CStringA
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CCriticalSectionWrapper
    {
        [StructLayout(LayoutKind.Sequential)]
        public unsafe partial struct Lock
        {
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CEmptyObject
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CHeapBuffer
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CAlignedBuffer
    {
    }

    /// <summary>
    /// Layout is the data pointer at 0, the element count at 4 and the allocated capacity at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public unsafe partial struct CSimpleArrayChars
    {
    }

    /// <summary>
    /// Inline storage starts at offset 4. The destructor frees only when the buffer pointer has
    /// moved off that storage.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public unsafe partial struct CTempBufferChars
    {
    }

    /// <summary>
    /// Parallel key and value pointer arrays sit at offsets 0 and 4, with the shared count at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CSimpleMapStrings
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CTempBufferBytes
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct CAlignedPointer
    {
    }
}
