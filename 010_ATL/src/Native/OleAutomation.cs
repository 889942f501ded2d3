// The OLE Automation functions for BSTRs and VARIANTs that the modules call, written over the runtime's
// own BSTR and COM reference calls so the variant and string helpers run without oleaut32.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // VARTYPE values and flags VariantClear and VariantCopy act on.
    private const ushort VT_DISPATCH = 9;
    private const ushort VT_BSTR = 8;
    private const ushort VT_UNKNOWN = 13;
    private const ushort VT_ARRAY = 0x2000;
    private const ushort VT_BYREF = 0x4000;

    // The type tag, three reserved words and the 8-byte value.
    private const int VariantSize = 16;

    /// <summary>A new BSTR holding a copy of the string; null for null.</summary>
    internal static unsafe char* SysAllocString(char* text)
    {
        if (text == null)
        {
            return null;
        }
        return (char*)Marshal.StringToBSTR(new string(text));
    }

    internal static unsafe void SysFreeString(char* bstr)
    {
        if (bstr != null)
        {
            Marshal.FreeBSTR((IntPtr)bstr);
        }
    }

    /// <summary>The length in bytes a BSTR keeps in the 4 bytes in front of its characters.</summary>
    internal static unsafe uint SysStringByteLen(char* bstr)
    {
        return bstr == null ? 0u : *(uint*)((byte*)bstr - 4);
    }

    /// <summary>
    /// Frees what the variant owns (its BSTR, its reference on an interface) and leaves it
    /// VT_EMPTY. Arrays are freed by oleaut32's SafeArrayDestroy.
    /// </summary>
    internal static unsafe int VariantClear(tagVARIANT* variant)
    {
        ushort type = *(ushort*)variant;
        void* value = *(void**)((byte*)variant + 8);
        if ((type & VT_BYREF) == 0)
        {
            if ((type & VT_ARRAY) != 0)
            {
                int hr = SafeArrayDestroy(value);
                if (hr < 0)
                {
                    return hr;
                }
            }
            else if (type == VT_BSTR)
            {
                SysFreeString((char*)value);
            }
            else if ((type == VT_UNKNOWN || type == VT_DISPATCH) && value != null)
            {
                Marshal.Release((IntPtr)value);
            }
        }
        *(ushort*)variant = 0;
        return 0;
    }

    /// <summary>
    /// Clears the destination, then copies the source into it: a BSTR is duplicated and an
    /// interface gets another reference.
    /// </summary>
    internal static unsafe int VariantCopy(tagVARIANT* destination, tagVARIANT* source)
    {
        if (destination == source)
        {
            return 0;
        }
        int hr = VariantClear(destination);
        if (hr < 0)
        {
            return hr;
        }
        ushort type = *(ushort*)source;
        if ((type & VT_ARRAY) != 0 && (type & VT_BYREF) == 0)
        {
            int copied = SafeArrayCopy(*(void**)((byte*)source + 8), (void**)((byte*)destination + 8));
            if (copied < 0)
            {
                return copied;
            }
            *(ushort*)destination = type;
            return 0;
        }
        Buffer.MemoryCopy(source, destination, VariantSize, VariantSize);
        void* value = *(void**)((byte*)source + 8);
        if (type == VT_BSTR && value != null)
        {
            *(char**)((byte*)destination + 8) = (char*)Marshal.StringToBSTR(new string((char*)value, 0, (int)(SysStringByteLen((char*)value) / 2)));
        }
        else if ((type == VT_UNKNOWN || type == VT_DISPATCH) && value != null)
        {
            Marshal.AddRef((IntPtr)value);
        }
        return 0;
    }

    [DllImport("oleaut32")]
    private static unsafe extern int SafeArrayDestroy(void* array);

    [DllImport("oleaut32")]
    private static unsafe extern int SafeArrayCopy(void* source, void** destination);
}
