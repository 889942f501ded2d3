/*
 * Low-level helpers that work on native structures through raw pointers and fixed byte offsets,
 * with pointers held in 4-byte int slots. They fall into checked memory and character copies, COM
 * VARIANT and BSTR lifetime handling, field getters, defaults, assignment and equality for server
 * resource and device records, and teardown routines that release element storage before freeing a
 * block. Failures are reported either as a returned status or by passing an HRESULT-style negative
 * int to xp. The assignment helpers nest: AssignDeviceConfig calls AssignDeviceModel and
 * AssignResourceData for the records embedded at fixed offsets inside it.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Returns 0 on success, EINVAL for a null pointer and ERANGE when the destination is too
    /// small; each error path also sets errno and calls _invalid_parameter_noinfo before returning.
    /// </summary>
    internal static unsafe int MemcpyS(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
    {
        // A zero-length copy succeeds before any pointer check, so null buffers are accepted when
        // nothing is copied.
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
        // Copying 20 bytes into a 16-byte destination stops here with ERANGE and leaves the
        // destination untouched.
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = ERANGE;
            _invalid_parameter_noinfo();
            return ERANGE;
        }
        // memmove is used, so overlapping source and destination ranges still copy correctly.
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }

    /// <summary>
    /// Compares the two 16-byte GUIDs as four 32-bit words; a difference in any word gives 0, and 1
    /// means all 16 bytes match.
    /// </summary>
    internal static unsafe int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        if (*(int*)rguid1 == *(int*)rguid2
            && *(int*)((nint)rguid1 + 4) == *(int*)((nint)rguid2 + 4)
            && *(int*)((nint)rguid1 + 8) == *(int*)((nint)rguid2 + 8)
            && *(int*)((nint)rguid1 + 12) == *(int*)((nint)rguid2 + 12))
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Stores the HRESULT in the first int of the exception object and returns the same pointer so
    /// it can be used in an expression.
    /// </summary>
    internal static unsafe ATL.CAtlException* InitAtlException(ATL.CAtlException* exception, int hr)
    {
        *(int*)exception = hr;
        return exception;
    }

    internal static unsafe void ConstructCriticalSection(ATL.CComCriticalSection* section)
    {
    }

    /// <summary>
    /// Returns 0 when bby reports success; otherwise the last Win32 error is turned into the
    /// returned code.
    /// </summary>
    internal static unsafe int InitCriticalSection(ATL.CComCriticalSection* section)
    {
        int result = 0;
        if (bby((_RTL_CRITICAL_SECTION*)section, 0u, 0u) == 0)
        {
            uint error = GetLastError();
            uint hr;
            // Values that are zero or already negative as int pass through unchanged; a positive
            // error keeps its low 16 bits and gains the high bits, so error 5 becomes 0x80070005,
            // which is negative as an int.
            if ((int)error <= 0)
            {
                hr = error;
            }
            else
            {
                hr = error & 65535u | 2147942400u;
            }
            result = (int)hr;
        }
        return result;
    }

    /// <summary>
    /// The string id is shifted right by 4 and incremented, so strings are looked up in blocks of
    /// 16: id 37 gives 37 &gt;&gt; 4 = 2, plus 1, so block 3. Both block and type are passed as
    /// small integers cast to pointers; a missing block returns null without calling xt.
    /// </summary>
    internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* LoadStringResourceImage(HINSTANCE__* hInstance, uint id)
    {
        HRSRC__* resource = FindResourceW(hInstance, (char*)(ushort)((id >> 4) + 1u), (char*)6);
        if (resource == null)
        {
            return null;
        }
        return xt(hInstance, resource, id);
    }

    /// <summary>
    /// Frees the BSTR whose pointer sits in the first 4 bytes of the wrapper; the slot itself is
    /// not cleared.
    /// </summary>
    internal static unsafe void FreeBstr(ATL.CComBSTR* bstr)
    {
        SysFreeString((char*)*(int*)bstr);
    }

    internal static unsafe void ClearVariant(ATL.CComVariant* variant)
    {
        VariantClear((tagVARIANT*)variant);
    }

    /// <summary>
    /// Skips all work when the variant already carries tag 8 and its payload at offset 8 is this
    /// exact pointer; otherwise it clears the old value and stores a fresh SysAllocString copy of
    /// lpszSrc.
    /// </summary>
    internal static unsafe ATL.CComVariant* AssignVariantString(ATL.CComVariant* variant, char* lpszSrc)
    {
        if (*(ushort*)variant != 8 || (char*)*(int*)((nint)variant + 8) != lpszSrc)
        {
            int hr = VariantClear((tagVARIANT*)variant);
            if (hr < 0)
            {
                // A failed clear is passed to xp before the variant is overwritten.
                xp(hr);
            }
            *(short*)variant = 8;
            // The tag is set before allocating, so the variant describes the new string even when
            // the copy comes back null.
            char* bstr = SysAllocString(lpszSrc);
            *(int*)((nint)variant + 8) = (int)bstr;
            // A null result counts as failure only when a source string was given; for a null
            // lpszSrc the variant keeps tag 8 with a null payload. On failure the tag becomes 10
            // and the error code is stored as the payload before it reaches xp.
            if (bstr == null && lpszSrc != null)
            {
                *(short*)variant = 10;
                *(int*)((nint)variant + 8) = -2147024882;
                xp(-2147024882);
            }
        }
        return variant;
    }

    /// <summary>
    /// Moves the 16-byte variant into pDest and leaves the source empty; a null pDest returns an
    /// error code at once without touching either side.
    /// </summary>
    internal static unsafe int DetachVariant(ATL.CComVariant* variant, tagVARIANT* pDest)
    {
        if (pDest == null)
        {
            return -2147467261;
        }
        // pDest is cleared first so its old contents are released before being overwritten; if
        // clearing fails, that negative hr is returned and the source stays as it was.
        int hr = VariantClear(pDest);
        if (hr >= 0)
        {
            // The 16 bytes are handed to xj; results 0 and 80 count as success, and every other
            // result is mapped to a fixed error code passed to xp, the same table CopyChars uses.
            switch (xj((void*)pDest, 16u, (void*)variant, 16u))
            {
                // Zeroing the source tag marks it empty, so later clearing of the source does not
                // release what pDest now holds.
                case 0:
                case 80:
                    *(short*)variant = 0;
                    hr = 0;
                    break;
                case 12:
                    xp(-2147024882);
                    break;
                case EINVAL:
                case ERANGE:
                    xp(-2147024809);
                    break;
                default:
                    xp(-2147467259);
                    break;
            }
        }
        return hr;
    }

    /// <summary>
    /// On VariantCopy failure the variant is set to tag 10 with hr stored as its payload, then hr
    /// goes to xp.
    /// </summary>
    internal static unsafe void CopyVariant(ATL.CComVariant* variant, tagVARIANT* pSrc)
    {
        int hr = VariantCopy((tagVARIANT*)variant, pSrc);
        if (hr < 0)
        {
            *(short*)variant = 10;
            *(int*)((nint)variant + 8) = hr;
            xp(hr);
        }
    }

    /// <summary>
    /// Returns 1 only when the GUID's four 32-bit words equal the fixed values 0, 0, 192 and
    /// 1174405120 compared below; any other GUID gives 0.
    /// </summary>
    internal static unsafe int IsEqualUnknownGuid(_GUID* rguid1)
    {
        if (*(int*)rguid1 == 0
            && *(int*)((nint)rguid1 + 4) == 0
            && *(int*)((nint)rguid1 + 8) == 192
            && *(int*)((nint)rguid1 + 12) == 1174405120)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Hands the address of zl to _atexit_m so it is queued to run at process exit.
    /// </summary>
    internal static unsafe void RegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&zl));
    }

    /// <summary>
    /// Fills the 20-byte header with zeros except the int at offset 12, which is set to 2; the two
    /// 16-bit slots at 16 and 18 are zeroed as well.
    /// </summary>
    internal static unsafe ATL.CNilStringData* InitNilStringData(ATL.CNilStringData* data)
    {
        *(int*)data = 0;
        *(int*)((nint)data + 12) = 2;
        *(int*)((nint)data + 4) = 0;
        *(int*)((nint)data + 8) = 0;
        *(short*)((nint)data + 16) = 0;
        *(short*)((nint)data + 18) = 0;
        return data;
    }

    internal static unsafe int CountFormattedChars(char* pszFormat, sbyte* args)
    {
        // With a null buffer and a count of 0 the call writes nothing and returns the length the
        // formatted output would need; the CRT's current printf options are OR-ed with 6 for this
        // call only.
        int length = __stdio_common_vswprintf((ulong)(*(long*)__local_stdio_printf_options() | 6L), null, 0u, pszFormat, null, args);
        // Any negative result from the formatter is reported as -1.
        if (length >= 0)
        {
            return length;
        }
        return -1;
    }

    /// <summary>
    /// Copies nSrcLength wide characters into pszDest; -1 for the length means measure the source
    /// and include its terminator.
    /// </summary>
    internal static unsafe void CopyChars(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
    {
        // For "abc" the scan stops at the terminator after 3 characters, so 4 characters are
        // copied; a null source gives length 0 and so a count of 1.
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
        // Both lengths are cast to uint, so a negative nDestLength becomes a very large capacity;
        // results 0 and 80 are accepted, other results go to xp as fixed error codes.
        switch (wmemcpy_s(pszDest, (uint)nDestLength, pszSrc, (uint)nSrcLength))
        {
            case 0:
            case 80:
                break;
            case 12:
                xp(-2147024882);
                break;
            case EINVAL:
            case ERANGE:
                xp(-2147024809);
                break;
            default:
                xp(-2147467259);
                break;
        }
    }

    internal static void DoNothing()
    {
    }

    internal static unsafe void DestroyAtlStringMgr(ATL.CAtlStringMgr* manager)
    {
    }

    /// <summary>
    /// Allocates one block holding nMax elements of cbElement bytes behind an 8-byte header and
    /// pushes it onto the singly linked list at head; null means overflow or allocation failure,
    /// with the list unchanged.
    /// </summary>
    internal static unsafe ATL.CAtlPlex* CreatePlex(ATL.CAtlPlex** head, uint nMax, uint cbElement)
    {
        // The product is formed in 64 bits so overflow can be detected: 10 elements of 24 bytes
        // give 240, plus the header gives a 248-byte request.
        ulong size = (ulong)nMax * (ulong)cbElement;
        if (size <= 4294967295ul)
        {
            uint bytes = (uint)size;
            // Rejects sizes whose 8-byte header would wrap past uint.MaxValue.
            if (uint.MaxValue - bytes >= 8u)
            {
                bytes = bytes + 8u;
                ATL.CAtlPlex* plex = (ATL.CAtlPlex*)malloc(bytes);
                // Failure returns before linking, so head still points at the previous block.
                if (plex == null)
                {
                    return null;
                }
                *(ATL.CAtlPlex**)plex = *head;
                *head = plex;
                // The new block's first slot now holds the old head and head points to the new
                // block, so blocks form a chain from newest to oldest.
                return plex;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns a pointer to the text after the last backslash; only backslash counts as a
    /// separator. For "C:\dir\file.txt" it returns "file.txt", with no backslash the whole string
    /// is returned, and null input gives null.
    /// </summary>
    internal static unsafe sbyte* FindFileNameA(sbyte* pszValue)
    {
        sbyte* position = null;
        if (pszValue != null)
        {
            position = pszValue + lstrlenA(pszValue) - 1;
            // The scan checks the character before the current position, so a trailing backslash
            // is not split on: "dir\" walks back to the start and returns "dir\".
            while (position > pszValue)
            {
                sbyte* previous = position - 1;
                if (*previous == 92)
                {
                    break;
                }
                position = previous;
            }
        }
        return position;
    }

    /// <summary>
    /// Copy-constructs a variant array value from source, leaving target tagged 10 with the error
    /// as payload if the copy fails.
    /// </summary>
    internal static unsafe ATL.CComVariantArray* CopyConstructVariantArray(ATL.CComVariantArray* target, ATL.CComVariantArray* source)
    {
        *(short*)target = 0;
        // The target's tag was zeroed first because VariantCopy clears its destination before
        // copying, and uninitialized memory must not be released.
        int hr = VariantCopy((tagVARIANT*)target, (tagVARIANT*)source);
        if (hr < 0)
        {
            *(short*)target = 10;
            *(int*)((nint)target + 8) = hr;
            xp(hr);
        }
        return target;
    }

    internal static unsafe void ClearVariantArray(ATL.CComVariantArray* variant)
    {
        VariantClear((tagVARIANT*)variant);
    }

    internal static unsafe void ConstructObjectRootBase(ATL.CComObjectRootBase* root)
    {
    }

    internal static unsafe void FreeStringDispId(ATL.CComTypeInfoHolder.stringdispid* entry)
    {
        SysFreeString((char*)*(int*)entry);
    }

    /// <summary>
    /// Frees the buffer held in the first slot and zeroes the slot so a second call only passes
    /// null to free.
    /// </summary>
    internal static unsafe void FreeDataBuffer(DataHelpers.CDataBuffer* buffer)
    {
        free((void*)*(int*)buffer);
        *(int*)buffer = 0;
    }

    internal static unsafe void FreeBlock(ATL.bl* block)
    {
        free((void*)*(int*)block);
        *(int*)block = 0;
    }

    /// <summary>
    /// CResourceData layout used here: int at 4 is the category, 8 the id, 12 the type, the string
    /// at 16 the name, and 20 the parent id.
    /// </summary>
    internal static unsafe int GetResourceId(CentralServer.CResourceData* resource)
    {
        return *(int*)((nint)resource + 8);
    }

    internal static unsafe CentralServer.RESOURCE_TYPE GetResourceType(CentralServer.CResourceData* resource)
    {
        return (CentralServer.RESOURCE_TYPE)(*(int*)((nint)resource + 12));
    }

    internal static unsafe ATL.ap* GetResourceName(CentralServer.CResourceData* resource)
    {
        return (ATL.ap*)((nint)resource + 16);
    }

    /// <summary>
    /// Reads the same slot as GetResourceType, only typed as an object type.
    /// </summary>
    internal static unsafe CentralServer.OBJECT_TYPE GetObjectType(CentralServer.CResourceData* resource)
    {
        return (CentralServer.OBJECT_TYPE)(*(int*)((nint)resource + 12));
    }

    internal static unsafe void ResourceDataToVariant(CentralServer.CResourceData* resource, ATL.CComVariant* v)
    {
        amt((el*)((nint)resource + 4), (ATL.CComVariantArray*)v);
    }

    /// <summary>
    /// Reads the same slot as GetResourceId.
    /// </summary>
    internal static unsafe int GetObjectId(CentralServer.CResourceData* resource)
    {
        return *(int*)((nint)resource + 8);
    }

    internal static unsafe CentralServer.CResourceData* AsResourceData(CentralServer.CResourceData* resource)
    {
        return resource;
    }

    /// <summary>
    /// Only the parent id at offset 20 is added to Identifiers, through aop.
    /// </summary>
    internal static unsafe void CollectResourceIdentifiers(CentralServer.CResourceData* resource, ATL.bq* Identifiers)
    {
        aop(Identifiers, *(int*)((nint)resource + 20));
    }

    internal static unsafe int GetParentResourceId(CentralServer.CResourceData* resource)
    {
        return *(int*)((nint)resource + 20);
    }

    internal static unsafe int GetResourceCategory(CentralServer.CResourceData* resource)
    {
        return *(int*)((nint)resource + 4);
    }

    internal static unsafe void DestroyResourceData(CentralServer.CResourceData* resource)
    {
    }

    /// <summary>
    /// Reports false for every resource regardless of its contents.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasExtraReferences(CentralServer.CResourceData* resource)
    {
        return false;
    }

    /// <summary>
    /// True when the given id matches either the resource's own id or its parent id.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ResourceReferences(CentralServer.CResourceData* resource, int nResourceId)
    {
        if (*(int*)((nint)resource + 8) == nResourceId)
        {
            return true;
        }
        return *(int*)((nint)resource + 20) == nResourceId;
    }

    /// <summary>
    /// Passes the array to aot, then frees the buffer pointer held at offset 20 when it is
    /// non-null.
    /// </summary>
    internal static unsafe void DestroyModelArray(bt* array)
    {
        aot((ATL.eh*)array);
        uint data = (uint)(*(int*)((nint)array + 20));
        if (data != 0u)
        {
            free((void*)data);
        }
    }

    /// <summary>
    /// Default overlay settings: doubles 0.6, 0, 0.3 and 1 in the first 32 bytes, then the ints 20,
    /// 5 and -657931 at offsets 32, 36 and 40.
    /// </summary>
    internal static unsafe CentralServer.CPosOverlayConfigData* InitPosOverlayConfig(CentralServer.CPosOverlayConfigData* config)
    {
        *(double*)config = 0.6;
        *(double*)((nint)config + 8) = 0d;
        *(double*)((nint)config + 16) = 0.3;
        *(double*)((nint)config + 24) = 1d;
        *(int*)((nint)config + 32) = 20;
        *(int*)((nint)config + 36) = 5;
        *(int*)((nint)config + 40) = -657931;
        return config;
    }

    /// <summary>
    /// Defaults: ints 0, 1 and 0 in the first 12 bytes, then four doubles of 0.5 starting at offset
    /// 16, which keeps them 8-byte aligned.
    /// </summary>
    internal static unsafe CentralServer.CDewarpConfigData* InitDewarpConfig(CentralServer.CDewarpConfigData* config)
    {
        *(int*)config = 0;
        *(int*)((nint)config + 4) = 1;
        *(int*)((nint)config + 8) = 0;
        *(double*)((nint)config + 16) = 0.5;
        *(double*)((nint)config + 24) = 0.5;
        *(double*)((nint)config + 32) = 0.5;
        *(double*)((nint)config + 40) = 0.5;
        return config;
    }

    /// <summary>
    /// Frees the block in the first slot when non-null; the slot is left as it was.
    /// </summary>
    internal static unsafe void FreeBuffer(bu* buffer)
    {
        uint data = (uint)(*(int*)buffer);
        if (data != 0u)
        {
            free((void*)data);
        }
    }

    internal static unsafe void SourceDataToVariant(CentralServer.CSourceData* source, ATL.CComVariant* v)
    {
        amm((ed*)((nint)source + 40), (ATL.CComVariantArray*)v);
    }

    internal static unsafe void CollectSourceIdentifiers(CentralServer.CSourceData* source, ATL.bq* Identifiers)
    {
        aop(Identifiers, *(int*)((nint)source + 32));
    }

    internal static unsafe int GetSourceParentId(CentralServer.CSourceData* source)
    {
        return *(int*)((nint)source + 32);
    }

    /// <summary>
    /// True when any of nine id slots equals nResourceId; the slots are checked in a fixed order
    /// and the first match returns.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SourceReferences(CentralServer.CSourceData* source, int nResourceId)
    {
        if (*(int*)((nint)source + 32) == nResourceId)
        {
            return true;
        }
        if (*(int*)((nint)source + 60) == nResourceId)
        {
            return true;
        }
        if (*(int*)((nint)source + 68) == nResourceId)
        {
            return true;
        }
        if (*(int*)((nint)source + 76) == nResourceId)
        {
            return true;
        }
        if (*(int*)((nint)source + 84) == nResourceId)
        {
            return true;
        }
        if (*(int*)((nint)source + 148) == nResourceId)
        {
            return true;
        }
        if (*(int*)((nint)source + 144) == nResourceId)
        {
            return true;
        }
        if (*(int*)((nint)source + 8) == nResourceId)
        {
            return true;
        }
        return *(int*)((nint)source + 20) == nResourceId;
    }

    internal static unsafe void DestroyChannelDigitalInputs(CentralServer.CChannelDigitalInputsData* inputs)
    {
        aov((ATL.fd*)inputs);
    }

    internal static unsafe void DestroyInputMap(bv* map)
    {
        aov((ATL.fd*)map);
    }

    /// <summary>
    /// Element storage is a pointer at offset 0 with a count at offset 4; both go to arh before the
    /// block is freed, and an empty pointer skips both steps.
    /// </summary>
    internal static unsafe void DestroyDeviceDigitalOutputs(CentralServer.CDeviceDigitalOutputsData* outputs)
    {
        uint data = (uint)(*(int*)outputs);
        if (data != 0u)
        {
            arh(data, (uint)(*(int*)((nint)outputs + 4)));
            free((void*)*(int*)outputs);
        }
    }

    internal static unsafe void DestroyOutputArray(bw* array)
    {
        uint data = (uint)(*(int*)array);
        if (data != 0u)
        {
            arh(data, (uint)(*(int*)((nint)array + 4)));
            free((void*)*(int*)array);
        }
    }

    /// <summary>
    /// Copies the category, id, type and parent id ints and assigns the name string at offset 16
    /// through ana; the leading 4 bytes of target are not touched.
    /// </summary>
    internal static unsafe CentralServer.CResourceData* AssignResourceData(CentralServer.CResourceData* target, CentralServer.CResourceData* source)
    {
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
        *(int*)((nint)target + 12) = *(int*)((nint)source + 12);
        ana((ATL.ep*)((nint)target + 16), (ATL.ep*)((nint)source + 16));
        *(int*)((nint)target + 20) = *(int*)((nint)source + 20);
        return target;
    }

    internal static unsafe void FreeArrayBuffer(bx* array)
    {
        uint data = (uint)(*(int*)array);
        if (data != 0u)
        {
            free((void*)data);
        }
    }

    internal static unsafe void DestroyElementArray(bz* array)
    {
        uint data = (uint)(*(int*)array);
        if (data != 0u)
        {
            arp(data, (uint)(*(int*)((nint)array + 4)));
            free((void*)*(int*)array);
        }
    }

    internal static unsafe void DestroyListWithBuffer(ca* list)
    {
        avj((ATL.ds*)list);
        uint data = (uint)(*(int*)((nint)list + 20));
        if (data != 0u)
        {
            free((void*)data);
        }
    }

    /// <summary>
    /// Zeroes all eleven int fields, the first 44 bytes of the structure.
    /// </summary>
    internal static unsafe ManagedDevice.CPtzControlPropertyInformation* InitPtzControlPropertyInformation(ManagedDevice.CPtzControlPropertyInformation* information)
    {
        *(int*)information = 0;
        *(int*)((nint)information + 4) = 0;
        *(int*)((nint)information + 8) = 0;
        *(int*)((nint)information + 12) = 0;
        *(int*)((nint)information + 16) = 0;
        *(int*)((nint)information + 20) = 0;
        *(int*)((nint)information + 24) = 0;
        *(int*)((nint)information + 28) = 0;
        *(int*)((nint)information + 32) = 0;
        *(int*)((nint)information + 36) = 0;
        *(int*)((nint)information + 40) = 0;
        return information;
    }

    internal static unsafe void DestroyMap(cb* map)
    {
        apo((ATL.fy*)map);
    }

    internal static unsafe void DestroyMap(cc* map)
    {
        apq((ATL.ga*)map);
    }

    /// <summary>
    /// Zeroes the three leading doubles and the four ints of the embedded event container at offset
    /// 24.
    /// </summary>
    internal static unsafe CEdgeRecordingDataONVIF* InitEdgeRecordingData(CEdgeRecordingDataONVIF* recording)
    {
        *(double*)recording = 0d;
        *(double*)((nint)recording + 8) = 0d;
        *(double*)((nint)recording + 16) = 0d;
        ce* events = (ce*)((nint)recording + 24);
        *(int*)events = 0;
        *(int*)((nint)events + 4) = 0;
        *(int*)((nint)events + 8) = 0;
        *(int*)((nint)events + 12) = 0;
        return recording;
    }

    /// <summary>
    /// The int at offset 4 is the next free position and the one at offset 8 the end of the
    /// reserved space; when they differ there is room and the pair is built in place, otherwise apu
    /// takes the append.
    /// </summary>
    internal static unsafe std.cg* PushBack(std.cf* vector, ATL.ap* first, ATL.ap* second)
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        if (*(int*)((nint)vector + 8) != (int)last)
        {
            return PushBackInPlace(vector, first, second);
        }
        return apu(vector, (int)last, first, second);
    }

    /// <summary>
    /// asg receives the current end position, then the end is moved forward by 8 bytes and the old
    /// position is returned as the newly added element.
    /// </summary>
    internal static unsafe std.cg* PushBackInPlace(std.cf* vector, ATL.ap* first, ATL.ap* second)
    {
        asg(*(int*)((nint)vector + 4), first, second);
        int last = *(int*)((nint)vector + 4);
        *(int*)((nint)vector + 4) = last + 8;
        return (std.cg*)last;
    }

    internal static unsafe void DestroyTransportConfiguration(ManagedDevice.CTransportConfiguration* configuration)
    {
        VariantClear((tagVARIANT*)((nint)configuration + 8));
    }

    /// <summary>
    /// Passes the address 16 bytes before the stored character pointer to zo.
    /// </summary>
    internal static unsafe void DestroyVideoFileTransportConfig(CentralServer.CVideoFileTransportConfig* configuration)
    {
        zo(*(int*)configuration - 16);
    }

    internal static unsafe void DestroyChannelState(ManagedDevice.CChannelState* state)
    {
        zo(*(int*)state - 16);
    }

    internal static unsafe void DestroyErrorData(ManagedDevice.CErrorData* error)
    {
        ATL.ap* message = (ATL.ap*)((nint)error + 4);
        zo(*(int*)message - 16);
    }

    /// <summary>
    /// Compares fields one by one and returns false at the first difference; amv returning nonzero
    /// counts as a string mismatch. The comparer argument is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DeviceConfigEquals(f.__l3.ck* comparer, CentralServer.CDeviceConfigData* a, CentralServer.CDeviceConfigData* b)
    {
        if (amv((ATL.ap*)((nint)a + 4), (char*)*(int*)((nint)b + 4)) != 0)
        {
            return false;
        }
        if (*(int*)((nint)a + 8) != *(int*)((nint)b + 8))
        {
            return false;
        }
        if (amv((ATL.ap*)((nint)a + 12), (char*)*(int*)((nint)b + 12)) != 0)
        {
            return false;
        }
        if (amv((ATL.ap*)((nint)a + 16), (char*)*(int*)((nint)b + 16)) != 0)
        {
            return false;
        }
        if (*(int*)a != *(int*)b)
        {
            return false;
        }
        if (amv((ATL.ap*)((nint)a + 132), (char*)*(int*)((nint)b + 132)) != 0)
        {
            return false;
        }
        // Element counts at offset 32 must match before any element is compared.
        uint count = (uint)(*(int*)((nint)a + 32));
        if ((int)count != *(int*)((nint)b + 32))
        {
            return false;
        }
        // Elements are 52 bytes apart from the data pointer at offset 28, so index 2 is compared
        // at byte offset 104 in both arrays.
        int offset = 0;
        for (uint index = 0u; index < (uint)(*(int*)((nint)a + 32)); index++)
        {
            if (index >= (uint)(*(int*)((nint)a + 32)))
            {
                xp(-2147024809);
            }
            int left = offset + *(int*)((nint)a + 28);
            if (index >= (uint)(*(int*)((nint)b + 32)))
            {
                xp(-2147024809);
            }
            int right = offset + *(int*)((nint)b + 28);
            // adn returning true marks the pair as different.
            if (adn(left, right))
            {
                return false;
            }
            offset = offset + 52;
        }
        return true;
    }

    /// <summary>
    /// Copies each field of source into target in layout order, assigning strings through ana and
    /// the embedded structures through their own helpers.
    /// </summary>
    internal static unsafe CentralServer.CDeviceConfigData* AssignDeviceConfig(CentralServer.CDeviceConfigData* target, CentralServer.CDeviceConfigData* source)
    {
        *(int*)target = *(int*)source;
        ana((ATL.ep*)((nint)target + 4), (ATL.ep*)((nint)source + 4));
        *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
        ana((ATL.ep*)((nint)target + 12), (ATL.ep*)((nint)source + 12));
        ana((ATL.ep*)((nint)target + 16), (ATL.ep*)((nint)source + 16));
        ana((ATL.ep*)((nint)target + 20), (ATL.ep*)((nint)source + 20));
        *(int*)((nint)target + 24) = *(int*)((nint)source + 24);
        CentralServer.CDeviceDigitalOutputsData* sourceOutputs = (CentralServer.CDeviceDigitalOutputsData*)((nint)source + 28);
        CentralServer.CDeviceDigitalOutputsData* targetOutputs = (CentralServer.CDeviceDigitalOutputsData*)((nint)target + 28);
        // The outputs block is rebuilt through amn and aoz only when target and source are
        // different addresses.
        if ((nint)targetOutputs != (nint)sourceOutputs)
        {
            amn((bw*)targetOutputs, false);
            aoz((ATL.fj*)targetOutputs, (ATL.fj*)sourceOutputs);
        }
        // The device model sits at offset 44 and the resource record at offset 108; each is
        // assigned by its own helper.
        AssignDeviceModel((CentralServer.CDeviceModelData*)((nint)target + 44), (CentralServer.CDeviceModelData*)((nint)source + 44));
        AssignResourceData((CentralServer.CResourceData*)((nint)target + 108), (CentralServer.CResourceData*)((nint)source + 108));
        ana((ATL.ep*)((nint)target + 132), (ATL.ep*)((nint)source + 132));
        return target;
    }

    /// <summary>
    /// Copies the model's ints and strings field by field; the array at offset 32 is replaced
    /// through aot and aqa only when the two arrays are different addresses.
    /// </summary>
    internal static unsafe CentralServer.CDeviceModelData* AssignDeviceModel(CentralServer.CDeviceModelData* target, CentralServer.CDeviceModelData* source)
    {
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        ana((ATL.ep*)((nint)target + 8), (ATL.ep*)((nint)source + 8));
        ana((ATL.ep*)((nint)target + 12), (ATL.ep*)((nint)source + 12));
        ana((ATL.ep*)((nint)target + 16), (ATL.ep*)((nint)source + 16));
        *(int*)((nint)target + 20) = *(int*)((nint)source + 20);
        ana((ATL.ep*)((nint)target + 24), (ATL.ep*)((nint)source + 24));
        *(int*)((nint)target + 28) = *(int*)((nint)source + 28);
        bt* sourceArray = (bt*)((nint)source + 32);
        bt* targetArray = (bt*)((nint)target + 32);
        if ((nint)targetArray != (nint)sourceArray)
        {
            aot((ATL.eh*)targetArray);
            aqa((ATL.ev*)targetArray, (ATL.ev*)sourceArray);
        }
        *(int*)((nint)target + 56) = *(int*)((nint)source + 56);
        *(int*)((nint)target + 60) = *(int*)((nint)source + 60);
        return target;
    }

    /// <summary>
    /// Equal when the flag byte and both strings at offsets 4 and 8 match; amv returning 0 counts
    /// as a match. The comparer argument is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ChannelConfigEquals(g.__l3.cl* comparer, CManagedDevice.CChannelConfig* a, CManagedDevice.CChannelConfig* b)
    {
        if (*(byte*)a != *(byte*)b)
        {
            return false;
        }
        if (amv((ATL.ap*)((nint)a + 4), (char*)*(int*)((nint)b + 4)) != 0)
        {
            return false;
        }
        return amv((ATL.ap*)((nint)a + 8), (char*)*(int*)((nint)b + 8)) == 0;
    }

    /// <summary>
    /// Copies the flag byte and assigns both strings through ana, returning target for chaining.
    /// </summary>
    internal static unsafe CManagedDevice.CChannelConfig* AssignChannelConfig(CManagedDevice.CChannelConfig* target, CManagedDevice.CChannelConfig* source)
    {
        *(byte*)target = *(byte*)source;
        ana((ATL.ep*)((nint)target + 4), (ATL.ep*)((nint)source + 4));
        ana((ATL.ep*)((nint)target + 8), (ATL.ep*)((nint)source + 8));
        return target;
    }

    /// <summary>
    /// Passes the address 16 bytes before the string pointer stored at offset 8 to zo.
    /// </summary>
    internal static unsafe void DestroyConfigurationParametersRequest(CentralServer.CDeviceConfigurationParametersRequestData* request)
    {
        ATL.ap* text = (ATL.ap*)((nint)request + 8);
        zo(*(int*)text - 16);
    }

    internal static unsafe void DestroyConfigurationParameters(CentralServer.CDeviceConfigurationParametersData* parameters)
    {
        ATL.ap* text = (ATL.ap*)((nint)parameters + 4);
        zo(*(int*)text - 16);
    }

    internal static unsafe void DestroyList(cm* list)
    {
        apg((ATL.fr*)list);
    }

    /// <summary>
    /// Hands the element pointer and the count at offset 4 to arb before freeing; a null pointer
    /// skips both.
    /// </summary>
    internal static unsafe void DestroyArray(cn* array)
    {
        uint data = (uint)(*(int*)array);
        if (data != 0u)
        {
            arb(data, (uint)(*(int*)((nint)array + 4)));
            free((void*)*(int*)array);
        }
    }

    internal static unsafe void DestroyList(co* list)
    {
        api((ATL.fs*)list);
    }

    internal static unsafe void DestroyList(cp* list)
    {
        apd((ATL.fn*)list);
    }

    internal static unsafe void DestroyList(cq* list)
    {
        apk((ATL.ft*)list);
    }

    internal static unsafe void DestroyList(cr* list)
    {
        ape((ATL.fp*)list);
    }

    /// <summary>
    /// Releases only the events container at offset 24: its elements go through asc with the count
    /// at offset 4, then the buffer is freed.
    /// </summary>
    internal static unsafe void DestroyEdgeRecordingData(CEdgeRecordingDataONVIF* recording)
    {
        ce* events = (ce*)((nint)recording + 24);
        uint data = (uint)(*(int*)events);
        if (data != 0u)
        {
            asc(data, (uint)(*(int*)((nint)events + 4)));
            free((void*)*(int*)events);
        }
    }

    internal static unsafe void DestroyRecognitionResponse(ManagedDevice.CNetworkDeviceRecognitionResponse* response)
    {
        uint data = (uint)(*(int*)response);
        if (data != 0u)
        {
            arx(data, (uint)(*(int*)((nint)response + 4)));
            free((void*)*(int*)response);
        }
    }

    /// <summary>
    /// apt supplies the index; an index at or beyond the count at offset 4 is passed to xp as an
    /// error before the address is formed.
    /// </summary>
    internal static unsafe CEdgeRecordingEventDataONVIF* GetCurrentRecordingEvent(ce* events)
    {
        uint index = apt((ATL.gf*)events);
        if (index >= (uint)(*(int*)((nint)events + 4)))
        {
            xp(-2147024809);
        }
        // Events are 24 bytes each, so index 3 lies 72 bytes past the buffer start.
        return (CEdgeRecordingEventDataONVIF*)((int)(index * 24u) + *(int*)events);
    }

    /// <summary>
    /// The int in holder is treated as a GCHandle value; the handle must still be allocated, and
    /// the cast throws InvalidCastException if its target is not an IDeviceRecognition.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe VMSManagedDevices.IDeviceRecognition GetDeviceRecognition(dc* holder)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)holder);
        return (VMSManagedDevices.IDeviceRecognition)handle.Target;
    }
}
