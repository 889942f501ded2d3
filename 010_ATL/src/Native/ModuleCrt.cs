// The C runtime functions and ATL's throw that the module calls in the forms its code uses them.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern HRSRC__* FindResourceW(HINSTANCE__* hModule, char* lpName, char* lpType);

    [DllImport("advapi32")]
    internal static unsafe extern int RegCloseKey(void* hKey);

    [DllImport("kernel32")]
    internal static unsafe extern int lstrlenA(sbyte* lpString);

    [DllImport("msvcrt")]
    internal static unsafe extern void _aligned_free(void* memory);

    /// <summary>AtlThrow: raises the HRESULT as an exception.</summary>
    internal static void bsa(int hr)
    {
        throw new COMException(null, hr);
    }

    /// <summary>Reports an invalid parameter where the caller cannot go on.</summary>
    internal static void _invalid_parameter_noinfo_noreturn()
    {
        throw new ArgumentException("An invalid parameter was passed to a C runtime function.");
    }

    /// <summary>operator new: the block's address as the module's 32-bit callers hold it.</summary>
    internal static unsafe uint @new(uint size)
    {
        void* block = malloc(size);
        if (block == null)
        {
            throw new OutOfMemoryException();
        }
        return (uint)block;
    }

    /// <summary>Sized operator delete.</summary>
    internal static unsafe void delete(void* block, uint size)
    {
        free(block);
    }

    // The module passes pointers it read as 32-bit integers: these take them so (32-bit processes only).
    internal static unsafe void free(int memory)
    {
        free((void*)memory);
    }

    internal static unsafe void free(uint memory)
    {
        free((void*)memory);
    }

    internal static unsafe void* realloc(int memory, uint size)
    {
        return realloc((void*)memory, size);
    }

    internal static unsafe void* realloc(uint memory, uint size)
    {
        return realloc((void*)memory, size);
    }

    internal static unsafe void _aligned_free(uint memory)
    {
        _aligned_free((void*)memory);
    }

    internal static unsafe int _wcsicmp(uint left, char* right)
    {
        return _wcsicmp((char*)left, right);
    }

    /// <summary>Compares two wide strings ignoring case: below zero, zero or above zero.</summary>
    internal static unsafe int _wcsicmp(char* left, char* right)
    {
        while (true)
        {
            int difference = char.ToLowerInvariant(*left) - char.ToLowerInvariant(*right);
            if (difference != 0 || *left == '\0')
            {
                return difference;
            }
            left++;
            right++;
        }
    }

    /// <summary>Compares two byte strings ignoring the case of ASCII letters (the C locale).</summary>
    internal static unsafe int _mbsicmp(uint left, byte* right)
    {
        byte* l = (byte*)left;
        while (true)
        {
            int difference = ToLowerAscii(*l) - ToLowerAscii(*right);
            if (difference != 0 || *l == 0)
            {
                return difference;
            }
            l++;
            right++;
        }
    }

    private static int ToLowerAscii(byte value)
    {
        return value >= (byte)'A' && value <= (byte)'Z' ? value + 32 : value;
    }

    /// <summary>The first occurrence of the character in the string (its terminator included), or null.</summary>
    internal static unsafe char* wcschr(char* text, char value)
    {
        for (; ; text++)
        {
            if (*text == value)
            {
                return text;
            }
            if (*text == '\0')
            {
                return null;
            }
        }
    }
}
