/*
 * Provides native-style helpers for ATL-like structs. The Construct, Destruct and member routines
 * take a raw pointer to a struct and read or write its fields at fixed byte offsets, passing the
 * real work to Win32, COM, OLE automation and C runtime calls. Failures inside constructors and
 * copy routines go to bsa with an HRESULT-style value; other routines return an HRESULT or a Win32
 * code to the caller. A string object stores a character pointer that sits 16 bytes past its
 * CStringData header, and several routines step back by 16 to reach that header.
 */
using ATL;

internal partial class Module1
{
    internal static unsafe int memmove_s(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        // A zero-byte request succeeds before any pointer is checked, so null pointers are
        // accepted when nothing is copied. After that, the null checks come before the size check,
        // each setting errno, reporting the invalid parameter and returning the same code.
        if (_SourceSize == 0u)
        {
            return 0;
        }
        if (_Destination == null)
        {
            *_errno() = EINVAL;
            _invalid_parameter_noinfo();
            return EINVAL;
        }
        if (_Source == null)
        {
            *_errno() = EINVAL;
            _invalid_parameter_noinfo();
            return EINVAL;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = ERANGE;
            _invalid_parameter_noinfo();
            return ERANGE;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Compares the two 16-byte GUIDs as four 32-bit words and returns 1 or 0; IsEqualGUID below
    /// gives the same answer by comparing all 16 bytes one at a time.
    /// </summary>
    internal static unsafe int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        int* first = (int*)rguid1;
        int* second = (int*)rguid2;
        if (first[0] == second[0] && first[1] == second[1] && first[2] == second[2] && first[3] == second[3])
        {
            return 1;
        }
        return 0;
    }

    internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        byte* first = (byte*)rguid1;
        byte* second = (byte*)rguid2;
        for (int i = 0; i < 16; i++)
        {
            if (first[i] != second[i])
            {
                return 0;
            }
        }
        return 1;
    }

    internal static unsafe int DeleteFile(char* lpFileName)
    {
        return DeleteFileW(lpFileName);
    }

    internal static unsafe HINSTANCE__* IsolationAwarePrivatezltRgzbQhYRuNaQYRJ(char* s)
    {
        return GetModuleHandleW(s);
    }

    internal static unsafe void AtlRaiseException(uint dwExceptionCode, uint dwExceptionFlags)
    {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
    }

    /// <summary>
    /// Stores the HRESULT in the first 32-bit field of the exception object and returns the same
    /// pointer, so the call can be chained.
    /// </summary>
    internal static unsafe CAtlException* CAtlException_Construct(CAtlException* b, int hr)
    {
        *(int*)b = hr;
        return b;
    }

    internal static unsafe void CComCriticalSection_Construct(CComCriticalSection* b)
    {
    }

    /// <summary>
    /// Returns 0 when eci reports success. On a zero return, the last Win32 error is converted the
    /// same way AtlHresultFromLastError does it.
    /// </summary>
    internal static unsafe int CComCriticalSection_Init(CComCriticalSection* b)
    {
        int hr = 0;
        if (eci((_RTL_CRITICAL_SECTION*)b, 0u, 0u) == 0)
        {
            uint error = GetLastError();
            if ((int)error <= 0)
            {
                hr = (int)error;
            }
            else
            {
                hr = (int)(error & 0xFFFFu | 0x80070000u);
            }
        }
        return hr;
    }

    internal static unsafe ATLSTRINGRESOURCEIMAGE* AtlGetStringResourceImage(HINSTANCE__* hInstance, uint id)
    {
        // The resource name is an integer passed through a pointer cast: for id 35 it is (35 >> 4)
        // + 1 = 3. The resource type is likewise the integer 6. The original id is still passed to
        // bsf so it can find the entry inside the resource that was located.
        HRSRC__* resource = FindResourceW(hInstance, (char*)(ushort)((id >> 4) + 1u), (char*)6);
        if (resource == null)
        {
            return null;
        }
        return bsf(hInstance, resource, id);
    }

    internal static int AtlHresultFromLastError()
    {
        uint error = GetLastError();
        if ((int)error <= 0)
        {
            return (int)error;
        }
        return (int)(error & 0xFFFFu | 0x80070000u);
    }

    /// <summary>
    /// Values that are zero or negative as an int pass through unchanged. Positive codes keep their
    /// low 16 bits under 0x80070000; for example, error 5 becomes 0x80070005.
    /// </summary>
    internal static int AtlHresultFromWin32(uint nError)
    {
        if ((int)nError <= 0)
        {
            return (int)nError;
        }
        return (int)(nError & 0xFFFFu | 0x80070000u);
    }

    /// <summary>
    /// The BSTR pointer lives at offset 0. A null source leaves it null without allocating; a
    /// failed allocation stores null and then reports through bsa.
    /// </summary>
    internal static unsafe CComBSTR* CComBSTR_Construct(CComBSTR* b, char* pSrc)
    {
        if (pSrc == null)
        {
            *(char**)b = null;
        }
        else
        {
            char* bstr = SysAllocString(pSrc);
            *(char**)b = bstr;
            if (bstr == null)
            {
                bsa(-2147024882);
            }
        }
        return b;
    }

    internal static unsafe uint CComBSTR_ByteLength(CComBSTR* b)
    {
        return SysStringByteLen(*(char**)b);
    }

    internal static unsafe void CComBSTR_Destruct(CComBSTR* b)
    {
        SysFreeString(*(char**)b);
    }

    internal static unsafe void CComVariant_Destruct(CComVariant* b)
    {
        VariantClear((tagVARIANT*)b);
    }

    /// <summary>
    /// Accepts only type tags 3 and 22. Any other tag first records tag 10 with an error value at
    /// offset 8 and calls bsa. The tag sits as 16 bits at offset 0 and the payload at offset 8.
    /// </summary>
    internal static unsafe CComVariant* CComVariant_Construct(CComVariant* b, int nSrc, ushort vtSrc)
    {
        if (vtSrc != 3 && vtSrc != 22)
        {
            *(short*)b = 10;
            *(int*)((byte*)b + 8) = -2147024809;
            bsa(-2147024809);
        }
        *(ushort*)b = vtSrc;
        *(int*)((byte*)b + 8) = nSrc;
        return b;
    }

    /// <summary>
    /// Same pattern as the constructor above, but the accepted tags here are 3 and 10.
    /// </summary>
    internal static unsafe CComVariant* CComVariant_ConstructLong(CComVariant* b, int nSrc, ushort vtSrc)
    {
        if (vtSrc != 3 && vtSrc != 10)
        {
            *(short*)b = 10;
            *(int*)((byte*)b + 8) = -2147024809;
            bsa(-2147024809);
        }
        *(ushort*)b = vtSrc;
        *(int*)((byte*)b + 8) = nSrc;
        return b;
    }

    /// <summary>
    /// These overloads need no check: each writes a fixed tag (20, 21 or 19) and stores the
    /// full-width value at offset 8.
    /// </summary>
    internal static unsafe CComVariant* CComVariant_Construct(CComVariant* b, long nSrc)
    {
        *(short*)b = 20;
        *(long*)((byte*)b + 8) = nSrc;
        return b;
    }

    internal static unsafe CComVariant* CComVariant_Construct(CComVariant* b, ulong nSrc)
    {
        *(short*)b = 21;
        *(ulong*)((byte*)b + 8) = nSrc;
        return b;
    }

    internal static unsafe CComVariant* CComVariant_Construct(CComVariant* b, uint nSrc)
    {
        *(short*)b = 19;
        *(uint*)((byte*)b + 8) = nSrc;
        return b;
    }

    /// <summary>
    /// Accepts only tags 19 and 23, with the same error recording as the signed constructor.
    /// </summary>
    internal static unsafe CComVariant* CComVariant_Construct(CComVariant* b, uint nSrc, ushort vtSrc)
    {
        if (vtSrc != 19 && vtSrc != 23)
        {
            *(short*)b = 10;
            *(int*)((byte*)b + 8) = -2147024809;
            bsa(-2147024809);
        }
        *(ushort*)b = vtSrc;
        *(uint*)((byte*)b + 8) = nSrc;
        return b;
    }

    internal static unsafe CComVariant* CComVariant_AssignString(CComVariant* b, char* lpszSrc)
    {
        // Nothing changes when the variant already has tag 8 and holds this exact pointer.
        // Otherwise the old contents are cleared first, so any resource the variant held is
        // released before the new string is stored.
        if (*(ushort*)b != 8 || *(char**)((byte*)b + 8) != lpszSrc)
        {
            int hr = VariantClear((tagVARIANT*)b);
            if (hr < 0)
            {
                bsa(hr);
            }
            *(short*)b = 8;
            char* bstr = SysAllocString(lpszSrc);
            *(char**)((byte*)b + 8) = bstr;
            // A null source gives tag 8 with a null pointer, not an error. Only a failed copy of a
            // non-null string switches the variant to tag 10.
            if (bstr == null && lpszSrc != null)
            {
                *(short*)b = 10;
                *(int*)((byte*)b + 8) = -2147024882;
                bsa(-2147024882);
            }
        }
        return b;
    }

    /// <summary>
    /// Clears pDest first so its old contents are released. The 16 bytes of b then go to pDest
    /// through brw, and b's tag is reset to zero so that a later VariantClear on b leaves the moved
    /// contents alone. A null destination returns an error at once without touching b.
    /// </summary>
    internal static unsafe int CComVariant_Detach(CComVariant* b, tagVARIANT* pDest)
    {
        if (pDest == null)
        {
            return -2147467261;
        }
        int hr = VariantClear(pDest);
        if (hr >= 0)
        {
            switch (brw((void*)pDest, 16u, (void*)b, 16u))
            {
                // Results 0 and 80 count as success. Each error result maps to its own value for
                // bsa, and an unrecognised result returns before b is reset.
                case 0:
                case 80:
                    break;
                case 12:
                    bsa(-2147024882);
                    break;
                case EINVAL:
                case ERANGE:
                    bsa(-2147024809);
                    break;
                default:
                    bsa(-2147467259);
                    return hr;
            }
            *(short*)b = 0;
            hr = 0;
        }
        return hr;
    }

    internal static unsafe int CComVariant_ChangeType(CComVariant* b, ushort vtNew, tagVARIANT* pSrc)
    {
        // A null source means the variant is converted in place.
        tagVARIANT* source = pSrc != null ? pSrc : (tagVARIANT*)b;
        return VariantChangeType((tagVARIANT*)b, source, 0, vtNew);
    }

    internal static unsafe void CComVariant_InternalCopy(CComVariant* b, tagVARIANT* pSrc)
    {
        // On failure the variant is set to tag 10 with the failing HRESULT at offset 8 before bsa
        // is called, so it never holds a half-copied value.
        int hr = VariantCopy((tagVARIANT*)b, pSrc);
        if (hr < 0)
        {
            *(short*)b = 10;
            *(int*)((byte*)b + 8) = hr;
            bsa(hr);
        }
    }

    /// <summary>
    /// Returns 1 only when the GUID's four 32-bit words equal one fixed constant pattern.
    /// </summary>
    internal static unsafe int InlineIsEqualUnknown(_GUID* rguid1)
    {
        int* parts = (int*)rguid1;
        if (parts[0] == 0 && parts[1] == 0 && parts[2] == 192 && parts[3] == 1174405120)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Closing nulls the stored handle, so a second Close or the destructor does nothing.
    /// </summary>
    internal static unsafe void CHandle_Close(CHandle* b)
    {
        void* handle = *(void**)b;
        if (handle != null)
        {
            CloseHandle(handle);
            *(void**)b = null;
        }
    }

    internal static unsafe void CHandle_Destruct(CHandle* b)
    {
        void* handle = *(void**)b;
        if (handle != null)
        {
            CloseHandle(handle);
            *(void**)b = null;
        }
    }

    /// <summary>
    /// Besides closing and nulling the key at offset 0, the second 32-bit field is reset to zero.
    /// </summary>
    internal static unsafe void CRegKey_Destruct(CRegKey* b)
    {
        void* key = *(void**)b;
        if (key != null)
        {
            RegCloseKey(key);
            *(void**)b = null;
        }
        *(int*)((byte*)b + 4) = 0;
    }

    /// <summary>
    /// A null value returns 13 without touching the registry. The byte count includes the
    /// terminator: "abc" gives 3 * 2 + 2 = 8 bytes.
    /// </summary>
    internal static unsafe int CRegKey_SetStringValue(CRegKey* b, char* pszValueName, char* pszValue, uint dwType)
    {
        if (pszValue == null)
        {
            return 13;
        }
        char* end = pszValue;
        while (*end != '\0')
        {
            end++;
        }
        return RegSetValueExW(*(void**)b, pszValueName, 0u, dwType, (byte*)pszValue, (uint)((end - pszValue) * 2 + 2));
    }

    internal static unsafe int CRegKey_SetMultiStringValue(CRegKey* b, char* pszValueName, char* pszValue)
    {
        if (pszValue == null)
        {
            return 13;
        }
        // Walks the packed strings until it reaches an empty one, whose length including the
        // terminator is 1. For "a\0bc\0\0" the lengths are 2, 3 and 1, so 6 chars give 12 bytes,
        // and these are stored as registry type 7.
        uint totalBytes = 0u;
        char* current = pszValue;
        uint length;
        do
        {
            char* end = current;
            while (*end != '\0')
            {
                end++;
            }
            length = (uint)(end - current) + 1u;
            current += length;
            totalBytes += length * 2u;
        } while (length != 1u);
        return RegSetValueExW(*(void**)b, pszValueName, 0u, 7u, (byte*)pszValue, totalBytes);
    }

    /// <summary>
    /// Builds a 16-byte header followed by zero characters at offsets 16 and 18. A string pointer
    /// set 16 bytes past this block therefore reads as empty. The field at offset 12 is set to 2,
    /// the same field that CSimpleStringW_GetBuffer tests against 1.
    /// </summary>
    internal static unsafe CNilStringData* CNilStringData_Construct(CNilStringData* b)
    {
        *(void**)b = null;
        *(int*)((byte*)b + 12) = 2;
        *(int*)((byte*)b + 4) = 0;
        *(int*)((byte*)b + 8) = 0;
        *(short*)((byte*)b + 16) = 0;
        *(short*)((byte*)b + 18) = 0;
        return b;
    }

    internal static unsafe void CopyCharsChecked(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
    {
        // A length of -1 means the source is measured here and the terminator is included, so
        // "abc" gives 4. A null source counts as length 0, which gives 1.
        if (nSrcLength == -1)
        {
            int length;
            if (pszSrc == null)
            {
                length = 0;
            }
            else
            {
                char* end = pszSrc;
                while (*end != '\0')
                {
                    end++;
                }
                length = (int)(end - pszSrc);
            }
            nSrcLength = length + 1;
        }
        // Results 0 and 80 count as success; every other result goes to bsa with a value chosen by
        // the kind of error.
        switch (wmemcpy_s(pszDest, (uint)nDestLength, pszSrc, (uint)nSrcLength))
        {
            case 0:
            case 80:
                break;
            case 12:
                bsa(-2147024882);
                break;
            case EINVAL:
            case ERANGE:
                bsa(-2147024809);
                break;
            default:
                bsa(-2147467259);
                break;
        }
    }

    internal static void EmptyHelper()
    {
    }

    internal static unsafe void CAtlStringMgr_Destruct(CAtlStringMgr* b)
    {
    }

    internal static unsafe void CVMExpansionVector_Destruct(CVMExpansionVector* b)
    {
        CSimpleMapStrings_RemoveAll((CSimpleMapStrings*)b);
    }

    /// <summary>
    /// Multiplies in 64 bits so an overflow is caught, then adds 8 bytes for a header only when
    /// that does not wrap. For nMax = 10 and cbElement = 12 this allocates 128 bytes.
    /// </summary>
    internal static unsafe CAtlPlex* CAtlPlex_Create(CAtlPlex** head, uint nMax, uint cbElement)
    {
        ulong totalSize = (ulong)nMax * (ulong)cbElement;
        if (totalSize <= uint.MaxValue)
        {
            uint bytes = (uint)totalSize;
            if (uint.MaxValue - bytes >= 8u)
            {
                bytes += 8u;
                CAtlPlex* plex = (CAtlPlex*)malloc(bytes);
                if (plex == null)
                {
                    return null;
                }
                *(CAtlPlex**)plex = *head;
                *head = plex;
                return plex;
            }
        }
        return null;
    }

    internal static unsafe char* PathFindFileName(char* pszPath)
    {
        return PathFindFileNameW(pszPath);
    }

    /// <summary>
    /// Both strings are measured first; a pattern longer than the string fails at once, and an
    /// empty pattern always matches.
    /// </summary>
    internal static unsafe bool StringStartsWith(char* szString, char* szPattern, bool bIgnoreCase)
    {
        char* stringEnd = szString;
        while (*stringEnd != '\0')
        {
            stringEnd++;
        }
        uint stringLength = (uint)(stringEnd - szString);
        char* patternEnd = szPattern;
        while (*patternEnd != '\0')
        {
            patternEnd++;
        }
        uint patternLength = (uint)(patternEnd - szPattern);
        if (patternLength > stringLength)
        {
            return false;
        }
        if (bIgnoreCase)
        {
            for (uint i = 0u; i < patternLength; i++)
            {
                // Casting a character to a pointer makes CharLowerW lowercase that one character
                // and return it in the pointer's value, so the comparison is made per character.
                if (CharLowerW((char*)(ushort)szString[i]) != CharLowerW((char*)(ushort)szPattern[i]))
                {
                    return false;
                }
            }
            return true;
        }
        for (uint i = 0u; i < patternLength; i++)
        {
            if (szString[i] != szPattern[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Moves through the string with CharNextW and checks each position against every token
    /// character. It returns the position just after the first match, or null when nothing matches
    /// or the input is null.
    /// </summary>
    internal static unsafe char* FindTokenAndSkip(char* szString, char* szTokens)
    {
        char* current = szString;
        while (current != null && *current != '\0')
        {
            char* token = szTokens;
            while (token != null && *token != '\0')
            {
                if (*current == *token)
                {
                    return CharNextW(current);
                }
                token = CharNextW(token);
            }
            current = CharNextW(current);
        }
        return null;
    }

    internal static unsafe sbyte* FindFileNameA(sbyte* pszValue)
    {
        sbyte* current = null;
        if (pszValue != null)
        {
            // Starts at the last character and steps back until the previous character is a
            // backslash or the start is reached. For "C:\d\f.txt" the result points at "f.txt".
            current = pszValue + lstrlenA(pszValue) - 1;
            while (current > pszValue && *(current - 1) != '\\')
            {
                current--;
            }
        }
        return current;
    }

    internal static unsafe void CAtlStringW_Destruct(CAtlStringW* b)
    {
        // The character pointer at offset 0 sits 16 bytes past its CStringData header, so that
        // header address is what buu receives.
        buu((CStringData*)(*(byte**)b - 16));
    }

    internal static unsafe int CComEvent_Set(CComEvent* b)
    {
        return SetEvent(*(void**)b);
    }

    internal static unsafe void CComVariantArray_Destruct(CComVariantArray* b)
    {
        VariantClear((tagVARIANT*)b);
    }

    internal static unsafe void CComObjectRootBase_Destruct(CComObjectRootBase* b)
    {
    }

    internal static unsafe void stringdispid_Destruct(CComTypeInfoHolder.stringdispid* b)
    {
        SysFreeString(*(char**)b);
    }

    /// <summary>
    /// For 10 bytes with no flags: 40 / 3 = 13, plus 10 % 3 = 1 gives 14. Rounding 14 up to a
    /// multiple of 4 gives 16. Two bytes per line break, with one break per 76 characters plus one,
    /// gives 18 in all.
    /// </summary>
    internal static int Base64EncodeGetRequiredLength(int nSrcLen, uint dwFlags)
    {
        long sourceLength4 = nSrcLen * 4L;
        if (sourceLength4 > int.MaxValue)
        {
            bsa(-2147467259);
        }
        int result = (int)(sourceLength4 / 3L);
        // Flag bit 1 skips adding nSrcLen % 3, and flag bit 2 skips the two bytes counted for each
        // line break.
        if ((dwFlags & 1u) == 0u)
        {
            result += nSrcLen % 3;
        }
        int lineBreaks = result / 76 + 1;
        int onLastLine = result % 76;
        if (onLastLine != 0)
        {
            int remainder = onLastLine % 4;
            if (remainder != 0)
            {
                result += 4 - remainder;
            }
        }
        if ((dwFlags & 2u) == 0u)
        {
            result += lineBreaks * 2;
        }
        return result;
    }

    internal static unsafe int CWindow_GetWindowText(CWindow* b, CSimpleStringW* strText)
    {
        // Adds one character for the terminator that GetWindowTextW writes. The count actually
        // copied, not the buffer size, is then passed to cah and returned.
        int bufferLength = GetWindowTextLengthW(*(void**)b) + 1;
        char* buffer = cbi(strText, bufferLength);
        int copied = GetWindowTextW(*(void**)b, buffer, bufferLength);
        cah(strText, copied);
        return copied;
    }

    internal static unsafe void CComApartmentSta_Destruct(CComApartmentSta* b)
    {
        CoUninitialize();
    }

    internal static unsafe int CanInitializeMultithreaded()
    {
        // Flags 0 ask for a multithreaded apartment. Any success, including a repeated one, is
        // balanced at once by CoUninitialize. A failure, such as when the thread already has a
        // different apartment model, returns 0.
        if (CoInitializeEx(null, 0u) >= 0)
        {
            CoUninitialize();
            return 1;
        }
        return 0;
    }

    internal static unsafe int CAtlFile_Create(CAtlFile* b, char* szFilename, uint dwDesiredAccess, uint dwShareMode, uint dwCreationDisposition, uint dwFlagsAndAttributes, _SECURITY_ATTRIBUTES* lpsa, void* hTemplateFile)
    {
        void* handle;
        // A non-null pointer at offset 4 sends creation through bua instead of CreateFileW. Either
        // way, an invalid-handle result of -1 returns an HRESULT built from the last error and
        // leaves the stored handle unchanged.
        void* transactionManager = *(void**)((byte*)b + 4);
        if (transactionManager != null)
        {
            handle = bua(transactionManager, szFilename, dwDesiredAccess, dwShareMode, lpsa, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile);
        }
        else
        {
            handle = CreateFileW(szFilename, dwDesiredAccess, dwShareMode, lpsa, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile);
        }
        if (handle == (void*)-1)
        {
            return AtlHresultFromLastError();
        }
        *(void**)b = handle;
        return 0;
    }

    internal static unsafe int CAtlFile_Read(CAtlFile* b, void* pBuffer, uint nBufSize, uint* nBytesRead)
    {
        // The null overlapped argument makes the read synchronous. The count read is written to
        // nBytesRead, and a failure returns an HRESULT built from the last error.
        if (ReadFile(*(void**)b, pBuffer, nBufSize, nBytesRead, null) == 0)
        {
            return AtlHresultFromLastError();
        }
        return 0;
    }

    internal static unsafe void CAtlFile_Close(CAtlFile* b)
    {
        void* handle = *(void**)b;
        if (handle != null)
        {
            CloseHandle(handle);
            *(void**)b = null;
        }
    }

    internal static unsafe void ConvertToUnicode(CStringA* sEncodedString, uint nCodePage, CStringW* sString)
    {
        sbyte* source = *(sbyte**)sEncodedString;
        // The first call only measures the output, terminator included. "abc" gives 4, so cai is
        // asked for 3 characters and the second call converts into a buffer of 4. A result of 0
        // leaves sString untouched.
        uint length = (uint)MultiByteToWideChar(nCodePage, 0u, source, -1, null, 0);
        if (length > 0u)
        {
            char* buffer = cai((CSimpleStringW*)sString, (int)length - 1);
            MultiByteToWideChar(nCodePage, 0u, *(sbyte**)sEncodedString, -1, buffer, (int)length);
        }
    }

    internal static bool CompareIsLess(int nCompareResult)
    {
        return nCompareResult < 0;
    }

    internal static unsafe CLocalErrorMode* CLocalErrorMode_Construct(CLocalErrorMode* b, uint nModeMask, uint nModeToggle)
    {
        // SetErrorMode returns the mode it replaces, so the first call captures the old mode for
        // the destructor to restore. The second call then sets (old & mask) ^ toggle: with an old
        // mode of 0x8000, a mask of 1 and a toggle of 1, the result is 1.
        uint previousMode = SetErrorMode(~nModeMask & nModeToggle);
        *(uint*)b = previousMode;
        SetErrorMode(previousMode & nModeMask ^ nModeToggle);
        return b;
    }

    internal static unsafe void CLocalErrorMode_Destruct(CLocalErrorMode* b)
    {
        SetErrorMode(*(uint*)b);
    }

    internal static unsafe void Lock_Destruct(CCriticalSectionWrapper.Lock* b)
    {
        cbr(*(CComCritSect**)b);
    }

    /// <summary>
    /// The section pointer is stored before cbs is called, so that Lock_Destruct can pass the same
    /// section to cbr when the guard ends.
    /// </summary>
    internal static unsafe CCriticalSectionWrapper.Lock* Lock_Construct(CCriticalSectionWrapper.Lock* b, CComCritSect* Section)
    {
        *(CComCritSect**)b = Section;
        cbs((CCriticalSectionWrapper*)Section);
        return b;
    }

    internal static unsafe void CEmptyObject_Destruct(CEmptyObject* b)
    {
    }

    /// <summary>
    /// The malloc result is stored even when it is null, and the return value reports whether the
    /// allocation succeeded.
    /// </summary>
    internal static unsafe bool CHeapBuffer_Allocate(CHeapBuffer* b, uint nElements)
    {
        ulong bytes = nElements;
        if (bytes > uint.MaxValue)
        {
            return false;
        }
        void* memory = malloc((uint)bytes);
        *(void**)b = memory;
        return memory != null;
    }

    internal static unsafe void Holder_Destruct(CComVariantArray.Holder* b)
    {
        bwv(*(void**)b);
    }

    internal static unsafe uint CAlignedBuffer_GetSize(CAlignedBuffer* b)
    {
        int argument = cbu(cax(0));
        return cax(ecm(*(void**)b, argument));
    }

    internal static unsafe void CAlignedBuffer_Free(CAlignedBuffer* b)
    {
        void* memory = *(void**)b;
        if (memory != null)
        {
            _aligned_free(memory);
        }
    }

    internal static unsafe char* CAtlStringW_GetString(CAtlStringW* b)
    {
        return *(char**)b;
    }

    internal static unsafe void CTempBufferChars_Destruct(CTempBufferChars* b)
    {
        // The pointer at offset 0 either points at the struct's own storage at offset 4 or
        // somewhere else. Only in the second case is cay called.
        if (*(byte**)b != (byte*)b + 4)
        {
            cay(b);
        }
    }

    /// <summary>
    /// Frees the data, then zeroes both the count at offset 4 and the capacity at offset 8, so the
    /// next Add starts again with a capacity of 1.
    /// </summary>
    internal static unsafe void CSimpleArrayChars_RemoveAll(CSimpleArrayChars* b)
    {
        void* data = *(void**)b;
        if (data != null)
        {
            free(data);
            *(void**)b = null;
        }
        *(int*)((byte*)b + 4) = 0;
        *(int*)((byte*)b + 8) = 0;
    }

    internal static unsafe int CSimpleArrayChars_Add(CSimpleArrayChars* b, char* t)
    {
        int* size = (int*)((byte*)b + 4);
        int* allocSize = (int*)((byte*)b + 8);
        // When the array is full, t must not point into the current buffer. _recalloc may move
        // that buffer, and t is read only after the reallocation.
        if (*size == *allocSize)
        {
            char* data = *(char**)b;
            if (t >= data && t < data + *allocSize)
            {
                bsa(-2147467259);
            }
            int newAllocSize;
            // Capacity grows from 0 to 1 and then doubles, for example 4 to 8 elements (16 bytes).
            // A count that turns negative or exceeds 0x3FFFFFFF returns 0 and leaves the array
            // unchanged.
            if (*allocSize == 0)
            {
                newAllocSize = 1;
            }
            else
            {
                newAllocSize = *size << 1;
                if (newAllocSize < 0 || (uint)newAllocSize > 1073741823u)
                {
                    return 0;
                }
            }
            char* newData = (char*)_recalloc(data, (uint)newAllocSize, 2u);
            if (newData == null)
            {
                return 0;
            }
            *allocSize = newAllocSize;
            *(char**)b = newData;
        }
        char* slot = *(char**)b + *size;
        if (slot != null)
        {
            *slot = *t;
        }
        *size = *size + 1;
        return 1;
    }

    internal static unsafe void CSimpleMapStrings_RemoveAll(CSimpleMapStrings* b)
    {
        void* keys = *(void**)b;
        if (keys != null)
        {
            free(keys);
            *(void**)b = null;
        }
        void* values = *(void**)((byte*)b + 4);
        if (values != null)
        {
            free(values);
            *(void**)((byte*)b + 4) = null;
        }
        *(int*)((byte*)b + 8) = 0;
    }

    /// <summary>
    /// Keys sit at offset 0, values at offset 4 and the count at offset 8. Each array grows by
    /// exactly one 4-byte slot on each Add.
    /// </summary>
    internal static unsafe int CSimpleMapStrings_Add(CSimpleMapStrings* b, char** key, char** val)
    {
        int* size = (int*)((byte*)b + 8);
        char** keys = (char**)_recalloc(*(void**)b, (uint)(*size + 1), 4u);
        if (keys == null)
        {
            return 0;
        }
        *(char***)b = keys;
        char*** valuesField = (char***)((byte*)b + 4);
        // If this second reallocation fails, the key array has already been replaced, but the
        // count stays the same and 0 is returned.
        char** values = (char**)_recalloc(*valuesField, (uint)(*size + 1), 4u);
        if (values == null)
        {
            return 0;
        }
        *valuesField = values;
        int index = *size;
        char** keySlot = *(char***)b + index;
        if (keySlot != null)
        {
            *keySlot = *key;
        }
        char** valueSlot = *valuesField + index;
        if (valueSlot != null)
        {
            *valueSlot = *val;
        }
        *size = *size + 1;
        return 1;
    }

    internal static unsafe void CStringA_Destruct(CStringA* b)
    {
        buu((CStringData*)(*(byte**)b - 16));
    }

    internal static unsafe CStringW* CStringW_Construct(CStringW* b, char* pszSrc)
    {
        // The length excludes the terminator, and a null source is passed to ccf as length 0.
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            char* end = pszSrc;
            while (*end != '\0')
            {
                end++;
            }
            length = (int)(end - pszSrc);
        }
        ccf((CSimpleStringW*)b, pszSrc, length);
        return b;
    }

    internal static unsafe void CStringW_Destruct(CStringW* b)
    {
        buu((CStringData*)(*(byte**)b - 16));
    }

    internal static unsafe CStringW* CStringW_CopyConstruct(CStringW* b, CStringW* strSrc)
    {
        // The copy shares the source's header as returned by ccc, and its own pointer is set 16
        // bytes past that header, following the same layout.
        CStringData* data = ccc((CStringData*)(*(byte**)strSrc - 16));
        *(byte**)b = (byte*)data + 16;
        return b;
    }

    internal static unsafe char* CSimpleStringW_GetBuffer(CSimpleStringW* b)
    {
        CStringData* data = (CStringData*)(*(byte**)b - 16);
        // The field at offset 12 of the header is compared with 1. When it is larger, cbj is
        // called with the field at offset 4, and the returned pointer is read from b only after
        // that call.
        if (*(int*)((byte*)data + 12) > 1)
        {
            cbj(b, *(int*)((byte*)data + 4));
        }
        return *(char**)b;
    }

    internal static unsafe char* CSimpleStringW_GetString(CSimpleStringW* b)
    {
        return *(char**)b;
    }

    internal static unsafe void CTempBufferBytes_Destruct(CTempBufferBytes* b)
    {
        // Same inline-storage test as CTempBufferChars_Destruct, but the out-of-line case is
        // passed to cbo.
        if (*(byte**)b != (byte*)b + 4)
        {
            cbo(b);
        }
    }

    internal static unsafe void CAlignedPointer_Free(CAlignedPointer* b)
    {
        // The pointer is nulled after release, so a repeated Free passes null to edx.
        edx(*(void**)b);
        *(void**)b = null;
    }
}
