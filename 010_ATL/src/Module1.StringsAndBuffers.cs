/*
 * Low-level helpers that work directly on the raw memory layouts of ATL-style strings, growable
 * pointer arrays, critical-section locks, an RC4 state block and several byte buffers, reading
 * each field at a fixed byte offset. A reference-counted string is reached through its character
 * pointer, with a 16-byte header just before it that holds the length at +4, the allocated length
 * at +8 and the reference count at +12. The Get*Buffer helpers check that header and call
 * Prepare*Write before they hand out a writable pointer. String arrays keep their data, count,
 * capacity and grow step at offsets 0, 4, 8 and 12. Add* and SetWideStringCount call
 * Grow*StringArray, which calls Move*Strings to relocate the element pointers. Error paths pass
 * numeric codes to bsa.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [SpecialName]
    internal unsafe static ATL.fm* CopyConstruct(ATL.fm* target, ATL.fm* pValue)
    {
        *(int*)target = 0;
        // The target's first field is zeroed before cci receives the source's first field, so the
        // target holds no stale value when cci runs.
        cci(target, *(int*)pValue);
        return target;
    }

    internal static uint ToUInt32(int nValue)
    {
        // Reinterprets the same 32 bits, so -1 becomes 4294967295.
        return (uint)nValue;
    }

    internal unsafe static void FreeByteBuffer(ATL.fv* buffer)
    {
        // Frees the pointer held in the first field but leaves it stored there, unlike
        // FreeAndClearBuffer.
        free(*(int*)buffer);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CheckImplicitLoadAnsi(ATL.ds* text, void* pv)
    {
        HINSTANCE__* instance;
        uint resourceId;
        bool loaded = false;
        // pv counts as a resource id only when it is non-null and its upper 16 bits are zero,
        // which is the Win32 convention for passing an integer id in place of a string pointer.
        // For example, pv 0x007B gives id 123.
        if (pv != null && ((int)pv & -65536) == 0)
        {
            resourceId = (ushort)(int)pv;
            instance = bsh(resourceId, 0);
            if (instance != null)
            {
                ccl(text, instance, resourceId);
            }
            // Returns true whenever pv was an id, even if bsh found no module and nothing was
            // loaded. False means pv was null or a value above 0xFFFF.
            loaded = true;
        }
        return loaded;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CheckImplicitLoadWide(ATL.bz* text, void* pv)
    {
        HINSTANCE__* instance;
        uint resourceId;
        bool loaded = false;
        // Same id test as CheckImplicitLoadAnsi. Only the loader differs: cab is called here
        // instead of ccl.
        if (pv != null && ((int)pv & -65536) == 0)
        {
            resourceId = (ushort)(int)pv;
            instance = bsh(resourceId, 0);
            if (instance != null)
            {
                cab(text, instance, resourceId);
            }
            loaded = true;
        }
        return loaded;
    }

    internal unsafe static void ReleaseAnsiString(ATL.fy* text)
    {
        // The characters follow a 16-byte header, so the header address is the character pointer
        // minus 16, and buu receives that header.
        buu(*(int*)text - 16);
    }

    internal unsafe static char* GetWideBuffer(ATL.fc* text, int nLength)
    {
        // A negative length is reported through bsa before the header is read.
        if (nLength < 0)
        {
            bsa(-2147024809);
        }
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)text - 16);
        // The OR expression is negative when the reference count is above 1 (1 - refs < 0) or the
        // allocated length is below nLength. Either case means the buffer can't be written in
        // place, so PrepareWideWrite runs first. Example: refs 1, alloc 10 and nLength 12 give 0 |
        // -2, which is negative.
        if ((1 - *(int*)((int)data + 12) | *(int*)((int)data + 8) - nLength) < 0)
        {
            PrepareWideWrite(text, nLength);
        }
        // The character pointer is read again because PrepareWideWrite may have replaced it.
        return (char*)*(int*)text;
    }

    internal unsafe static ATL.fc* AssignWideString(ATL.fc* text, char* pszSrc)
    {
        char* end;
        int length;
        // A null source counts as length zero, so ccf receives (null, 0).
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            end = pszSrc;
            // Steps two bytes per UTF-16 unit until the terminator. The byte distance shifted
            // right by one is the character count, so "abc" spans 6 bytes and gives length 3.
            if (*(short*)pszSrc != 0)
            {
                do
                {
                    end = (char*)((int)end + 2);
                } while (*(short*)end != 0);
            }
            length = (int)((int)end - (int)pszSrc >> 1);
        }
        ccf(text, pszSrc, length);
        return text;
    }

    internal unsafe static void ReleaseWideString(ATL.fc* text)
    {
        buu(*(int*)text - 16);
    }

    internal unsafe static void FreeCharBuffer(ATL.fz* buffer)
    {
        free(*(int*)buffer);
    }

    internal unsafe static void FreeAndClearBuffer(ATL.ez* buffer)
    {
        // The stored pointer is cleared after freeing, so a repeated call frees null, which free
        // ignores.
        free(*(int*)buffer);
        *(int*)buffer = 0;
    }

    internal unsafe static void UnlockCriticalSection(ATL.fq* section)
    {
        // A thin wrapper. Each LockCriticalSection must be matched by an UnlockCriticalSection on
        // the same section.
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)section);
    }

    internal unsafe static void LockCriticalSection(ATL.fq* section)
    {
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)section);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ReallocateBuffer(ATL.ez* buffer, uint nElements)
    {
        byte succeeded;
        byte* reallocated;
        ulong requested = nElements;
        uint size;
        if (requested <= 4294967295ul)
        {
            size = (uint)requested;
        }
        else
        {
            return false;
        }
        // nElements is passed to realloc directly as a byte count.
        reallocated = (byte*)realloc(*(int*)buffer, size);
        // On failure realloc leaves the old block allocated and the stored pointer untouched, so
        // the caller still owns the original data. The pointer is replaced only on success.
        if (reallocated == null)
        {
            succeeded = 0;
        }
        else
        {
            *(int*)buffer = (int)reallocated;
            succeeded = 1;
        }
        return succeeded != 0;
    }

    internal static int ToInt32(uint Value)
    {
        return (int)Value;
    }

    internal static int PassInt32(int nValue)
    {
        return nValue;
    }

    internal unsafe static void AllocateByteBuffer(ATL.fv* buffer, uint nBytes)
    {
        byte* allocated = (byte*)malloc(nBytes);
        if (allocated == null)
        {
            // Allocation failure is reported through bsa. The result is stored only after that
            // check.
            bsa(-2147024882);
        }
        *(int*)buffer = (int)allocated;
    }

    internal unsafe static sbyte* GetAnsiBuffer(ATL.fy* text, int nLength)
    {
        if (nLength < 0)
        {
            // Same length check and shared-or-too-small test as GetWideBuffer, routed to
            // PrepareAnsiWrite.
            bsa(-2147024809);
        }
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)text - 16);
        if ((1 - *(int*)((int)data + 12) | *(int*)((int)data + 8) - nLength) < 0)
        {
            PrepareAnsiWrite(text, nLength);
        }
        // The character pointer is read again because PrepareAnsiWrite may have replaced it.
        return (sbyte*)*(int*)text;
    }

    internal unsafe static void PrepareWideWrite(ATL.fc* text, int nLength)
    {
        int newLength;
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)text - 16);
        int allocLength;
        int oldLength = *(int*)((int)data + 4);
        int requiredLength;
        // The target length is never below the current string length, so preparing a write can't
        // drop existing characters. For example, length 20 with nLength 5 prepares for 20.
        if (oldLength <= nLength)
        {
            requiredLength = nLength;
        }
        else
        {
            requiredLength = oldLength;
        }
        nLength = requiredLength;
        // A reference count above 1 means the data is shared. That path hands the target length to
        // cbj instead of growing in place.
        if ((byte)(*(int*)((int)data + 12) > 1 ? 1 : 0) != 0)
        {
            cbj(text, nLength);
        }
        else
        {
            allocLength = *(int*)((int)data + 8);
            // Growth happens only when the allocation is too short. An unshared buffer that is
            // already large enough is left as it is.
            if (allocLength < nLength)
            {
                newLength = allocLength;
                // Above 1073741824 characters the allocation grows by a fixed 1048576; otherwise
                // it grows by half again. The larger of that and nLength is used. Example: alloc
                // 100 with nLength 120 gives 150, and nLength 200 gives 200.
                if (newLength > 1073741824)
                {
                    newLength = newLength + 1048576;
                }
                else
                {
                    newLength = newLength / 2 + newLength;
                }
                int grownLength;
                if (newLength >= nLength)
                {
                    grownLength = newLength;
                }
                else
                {
                    grownLength = nLength;
                }
                newLength = grownLength;
                cco(text, newLength);
            }
        }
    }

    internal static void ThrowWideOutOfMemory()
    {
        // Passes the same bsa code used by the allocation failures in this file.
        bsa(-2147024882);
    }

    internal unsafe static void AllocateCharBuffer(ATL.fz* buffer, uint nBytes)
    {
        char* allocated = (char*)malloc(nBytes);
        if (allocated == null)
        {
            // Allocation failure is reported through bsa. The result is stored only after that
            // check.
            bsa(-2147024882);
        }
        *(int*)buffer = (int)allocated;
    }

    internal static int PassInt32Value(int Value)
    {
        return Value;
    }

    internal unsafe static void PrepareAnsiWrite(ATL.fy* text, int nLength)
    {
        int newLength;
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)text - 16);
        int allocLength;
        int oldLength = *(int*)((int)data + 4);
        int requiredLength;
        // Mirrors PrepareWideWrite for ANSI text. The shared case goes to ccr, and growth goes to
        // ccq with the same 1.5x or plus-1048576 rule.
        if (oldLength <= nLength)
        {
            requiredLength = nLength;
        }
        else
        {
            requiredLength = oldLength;
        }
        nLength = requiredLength;
        if ((byte)(*(int*)((int)data + 12) > 1 ? 1 : 0) != 0)
        {
            ccr(text, nLength);
        }
        else
        {
            allocLength = *(int*)((int)data + 8);
            if (allocLength < nLength)
            {
                newLength = allocLength;
                if (newLength > 1073741824)
                {
                    newLength = newLength + 1048576;
                }
                else
                {
                    newLength = newLength / 2 + newLength;
                }
                int grownLength;
                if (newLength >= nLength)
                {
                    grownLength = newLength;
                }
                else
                {
                    grownLength = nLength;
                }
                newLength = grownLength;
                ccq(text, newLength);
            }
        }
    }

    internal static void ThrowAnsiOutOfMemory()
    {
        // Passes the same bsa code used by the allocation failures in this file.
        bsa(-2147024882);
    }

    internal unsafe static void ReleaseResource(ATL.ev* resource)
    {
        bzv(resource);
    }

    internal unsafe static ATL.gc* ConstructCritSecLock(ATL.gc* lockObject, ATL.CComCriticalSection* cs, [MarshalAs(UnmanagedType.U1)] bool bInitialLock)
    {
        *(int*)lockObject = (int)cs;
        *((sbyte*)lockObject + 4) = 0;
        // The flag byte at offset 4 records whether this lock object entered the section. It
        // starts at 0 and is set only after EnterCriticalSection returns.
        if (bInitialLock)
        {
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)cs);
            *((sbyte*)lockObject + 4) = 1;
        }
        return lockObject;
    }

    internal unsafe static void ReleaseCritSecLock(ATL.gc* lockObject)
    {
        // Leaves the section only if this object holds it, then clears the flag. A second release,
        // or a release after no initial lock, does nothing.
        if (*((byte*)lockObject + 4) != 0)
        {
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*)*(int*)lockObject);
            *((sbyte*)lockObject + 4) = 0;
        }
    }

    internal unsafe static uint AddWideString(ATL.fh* array, char* element)
    {
        // The next index is the current count. When the count has reached the capacity at +8, the
        // array is grown to count + 1 first.
        uint index = (uint)(*(int*)((int)array + 4));
        if (index >= (uint)(*(int*)((int)array + 8)) && !GrowWideStringArray(array, index + 1u))
        {
            bsa(-2147024882);
        }
        // Slots are 4-byte pointers, so the slot address is data + index * 4. The count is
        // increased after the element is in place, and the old count is returned as the new
        // element's index.
        caf((int)(index * 4u) + *(int*)array, element);
        *(int*)((int)array + 4) = *(int*)((int)array + 4) + 1;
        return index;
    }

    internal unsafe static void DestroyWideStringArray(ATL.fh* array)
    {
        // Each of the count strings is released before the block is freed. The fields are not
        // reset, so the data field still holds the freed pointer.
        uint data = (uint)(*(int*)array);
        if (data != 0u)
        {
            DestroyWideStrings((ATL.bz*)data, (uint)(*(int*)((int)array + 4)));
            free(*(int*)array);
        }
    }

    internal static uint MultiplyChecked(uint tLeft, uint tRight)
    {
        // The product is formed in 64 bits so overflow is detected instead of wrapping. For
        // example, 70000 * 70000 = 4900000000 exceeds 4294967295, so the code goes to bsa and the
        // result stays 0.
        ulong product = (ulong)tLeft * (ulong)tRight;
        uint result = default;
        if (product <= 4294967295ul)
        {
            result = (uint)product;
        }
        else
        {
            bsa(-2147024362);
        }
        return result;
    }

    internal static int AddChecked(int tLeft, int tRight)
    {
        int result = default;
        // Compares the room left below 0x7FFFFFFF with tRight instead of adding first. For
        // example, 0x7FFFFFF0 + 16 fails because only 15 remain.
        if (0x7FFFFFFF - tLeft >= tRight)
        {
            result = tLeft + tRight;
        }
        else
        {
            bsa(-2147024362);
        }
        return result;
    }

    /// <summary>
    /// Takes a context and a string and does nothing with either.
    /// </summary>
    internal unsafe static void IgnoreString(void* context, char* text)
    {
    }

    /// <summary>
    /// Takes a context and a string pointer and does nothing with either.
    /// </summary>
    internal unsafe static void IgnoreStringPointer(void* context, char** text)
    {
    }

    internal unsafe static ATL.bz* TrimRightWide(ATL.bz* text, char* pszTargets)
    {
        // A null or empty target set leaves the string unchanged.
        if (pszTargets != null && *(ushort*)pszTargets != 0)
        {
            char* trailing;
            char* current = (char*)*(int*)text;
            trailing = null;
            ushort character = *(ushort*)current;
            if (character != 0)
            {
                // trailing marks where the current run of target characters began, and any other
                // character resets it, so at the end it points at the trailing run only. Example:
                // "ab  x " with target set " " resets at 'x' and ends pointing at index 5, so the
                // string is cut to 5 characters.
                do
                {
                    char value = (char)character;
                    if (wcschr(pszTargets, value) != null)
                    {
                        if (trailing == null)
                        {
                            trailing = current;
                        }
                    }
                    else
                    {
                        trailing = null;
                    }
                    current = (char*)((int)current + 2);
                    character = *(ushort*)current;
                } while (character != 0);
                if (trailing != null)
                {
                    // The byte distance divided by two is the new length given to cds. A string
                    // made entirely of target characters gets length 0.
                    cds((ATL.fc*)text, (int)((int)trailing - *(int*)text >> 1));
                }
            }
            return text;
        }
        return text;
    }

    internal unsafe static sbyte* GetAnsiBufferForWrite(ATL.fy* text)
    {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)text - 16);
        // Only a shared buffer (count above 1) goes through ccr, with the current length kept.
        // Unshared data is returned directly.
        if ((byte)(*(int*)((int)data + 12) > 1 ? 1 : 0) != 0)
        {
            ccr(text, *(int*)((int)data + 4));
        }
        return (sbyte*)*(int*)text;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SetWideStringCount(ATL.fh* array, uint nNewSize, int nGrowBy)
    {
        // A grow step of -1 keeps the stored value.
        if (nGrowBy != -1)
        {
            *(int*)((int)array + 12) = nGrowBy;
        }
        uint count;
        // A new size of zero releases every element and the block, then resets data, count and
        // capacity to zero.
        if (nNewSize == 0u)
        {
            uint data = (uint)(*(int*)array);
            if (data != 0u)
            {
                DestroyWideStrings((ATL.bz*)data, (uint)(*(int*)((int)array + 4)));
                free(*(int*)array);
                *(int*)array = 0;
            }
            *(int*)((int)array + 4) = 0;
            *(int*)((int)array + 8) = 0;
        }
        else if (nNewSize <= (uint)(*(int*)((int)array + 8)))
        {
            count = (uint)(*(int*)((int)array + 4));
            // Within capacity, ced receives the newly added slots when the array grows, and the
            // elements from nNewSize up to count are released when it shrinks.
            if (nNewSize > count)
            {
                ced((int)(count * 4u) + *(int*)array, nNewSize - count);
            }
            else if (count > nNewSize)
            {
                DestroyWideStrings((ATL.bz*)((int)(nNewSize * 4u) + *(int*)array), count - nNewSize);
            }
            *(int*)((int)array + 4) = (int)nNewSize;
        }
        else
        {
            // Beyond capacity the array is grown first. If that fails, false is returned with the
            // count and elements unchanged.
            if (!GrowWideStringArray(array, nNewSize))
            {
                return false;
            }
            count = (uint)(*(int*)((int)array + 4));
            ced((int)(count * 4u) + *(int*)array, nNewSize - count);
            *(int*)((int)array + 4) = (int)nNewSize;
        }
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GrowWideStringArray(ATL.fh* array, uint nNewSize)
    {
        uint growBy;
        uint capacity = (uint)(*(int*)((int)array + 8));
        // A request at or below capacity succeeds without changing anything.
        if (nNewSize > capacity)
        {
            ATL.bz* newData;
            uint newCapacity, minimumCapacity, missing;
            // With no block yet, the first allocation is the larger of the grow step and nNewSize,
            // zero-filled by calloc.
            if (*(int*)array == 0)
            {
                void* allocated;
                uint initialCapacity;
                uint configuredGrowBy = (uint)(*(int*)((int)array + 12));
                uint chosenCapacity;
                if (configuredGrowBy <= nNewSize)
                {
                    chosenCapacity = nNewSize;
                }
                else
                {
                    chosenCapacity = configuredGrowBy;
                }
                initialCapacity = chosenCapacity;
                allocated = calloc(initialCapacity, 4u);
                *(int*)array = (int)allocated;
                if (allocated == null)
                {
                    return false;
                }
                *(int*)((int)array + 8) = (int)initialCapacity;
            }
            else
            {
                growBy = (uint)(*(int*)((int)array + 12));
                // A grow step of zero means half the capacity, or the shortfall if that is larger.
                // Example: capacity 8, step 0 and nNewSize 9 give a step of max(4, 1) = 4 and a
                // new capacity of 12. With a stored step of 10 the capacity would be 18.
                if (growBy == 0u)
                {
                    growBy = capacity >> 1;
                    missing = nNewSize - capacity;
                    uint chosenGrowBy;
                    if (missing <= growBy)
                    {
                        chosenGrowBy = growBy;
                    }
                    else
                    {
                        chosenGrowBy = missing;
                    }
                    growBy = chosenGrowBy;
                }
                minimumCapacity = growBy + capacity;
                uint chosenCapacity;
                if (nNewSize >= minimumCapacity)
                {
                    chosenCapacity = nNewSize;
                }
                else
                {
                    chosenCapacity = minimumCapacity;
                }
                newCapacity = chosenCapacity;
                newData = (ATL.bz*)calloc(newCapacity, 4u);
                if (newData == null)
                {
                    return false;
                }
                // Element pointers are copied byte for byte into the new block, so the strings now
                // belong to it. The old block is then freed without releasing them.
                MoveWideStrings(newData, (ATL.bz*)*(int*)array, (uint)(*(int*)((int)array + 4)));
                free(*(int*)array);
                *(int*)array = (int)newData;
                *(int*)((int)array + 8) = (int)newCapacity;
            }
        }
        return true;
    }

    internal unsafe static void DestroyWideStrings(ATL.bz* pElements, uint nElements)
    {
        // Each slot holds a string's character pointer, and the header 16 bytes before it goes to
        // buu. Zero elements does nothing.
        if (0u < nElements)
        {
            ATL.bz* current = pElements;
            uint remaining = nElements;
            do
            {
                buu(*(int*)current - 16);
                current = (ATL.bz*)((int)current + 4);
                remaining = remaining - 1u;
            } while (remaining > 0u);
        }
    }

    internal unsafe static uint AddAnsiString(ATL.fi* array, sbyte* element)
    {
        // Same scheme as AddWideString, using caa and GrowAnsiStringArray.
        uint index = (uint)(*(int*)((int)array + 4));
        if (index >= (uint)(*(int*)((int)array + 8)) && !GrowAnsiStringArray(array, index + 1u))
        {
            bsa(-2147024882);
        }
        caa((int)(index * 4u) + *(int*)array, element);
        *(int*)((int)array + 4) = *(int*)((int)array + 4) + 1;
        return index;
    }

    internal unsafe static int SkipWhitespace(char** ppszSource)
    {
        char* current = (char*)*(int*)ppszSource;
        int skipped = 0;
        while (true)
        {
            // Only tab (9) and space (32) are skipped. The terminator stops the loop like any
            // other character.
            int character = *(ushort*)current;
            if (character != 9 && character != 32)
            {
                break;
            }
            current = (char*)((int)current + 2);
            skipped = skipped + 1;
        }
        *(int*)ppszSource = (int)current;
        // The caller's pointer has been moved past the skipped run. The return value is the number
        // of characters skipped.
        return skipped;
    }

    internal unsafe static void* DeleteWideString(ATL.bz* text, uint flags)
    {
        buu(*(int*)text - 16);
        // Flag bit 1 also deletes the 4-byte object itself. The same pointer is returned either
        // way.
        if ((flags & 1u) != 0u)
        {
            delete((void*)text, 4u);
        }
        return (void*)text;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreStringsEqual(char* str1, char* str2)
    {
        ushort left, right;
        char* current = str2;
        left = *(ushort*)str1;
        right = *(ushort*)str2;
        // One pointer walks str2 while the fixed byte offset reaches the matching unit of str1.
        // The strings are equal only if every unit matches up to a shared terminator, with no case
        // folding.
        int offset = (int)str1 - (int)str2;
        while (left == right)
        {
            if (left == 0)
            {
                return true;
            }
            current = (char*)((int)current + 2);
            left = *(ushort*)(offset + (int)current);
            right = *(ushort*)current;
        }
        return false;
    }

    internal unsafe static uint HashString(char* str)
    {
        if (str == null)
        {
            // Null input is reported through bsa.
            bsa(-2147467259);
        }
        ushort character;
        char* current;
        uint hash = 0u;
        current = str;
        ushort first = *(ushort*)str;
        if (first != 0)
        {
            character = first;
            do
            {
                // Each unit updates hash = hash * 33 + unit, wrapping modulo 2^32. For "ab" the
                // hash is 97, then 97 * 33 + 98 = 3299. An empty string hashes to 0.
                hash = hash * 33u + character;
                current = (char*)((int)current + 2);
                character = *(ushort*)current;
            } while (character != 0);
        }
        return hash;
    }

    internal unsafe static void MoveWideStrings(ATL.bz* pDest, ATL.bz* pSrc, uint nElements)
    {
        uint size = nElements * 4u;
        // Destination and source sizes are both count * 4 bytes of pointer slots.
        int result = brx((void*)pDest, size, (void*)pSrc, size);
        // Results 0 and 80 count as success. Result 12 passes one code to bsa, EINVAL or ERANGE
        // pass another, and anything else passes a general code.
        if (result == 0 || result == 80)
        {
            return;
        }
        if (result == 12)
        {
            bsa(-2147024882);
        }
        if (result == 12 || result == EINVAL || result == ERANGE)
        {
            bsa(-2147024809);
        }
        bsa(-2147467259);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool GrowAnsiStringArray(ATL.fi* array, uint nNewSize)
    {
        uint growBy;
        // Same growth rules as GrowWideStringArray for ANSI elements, relocating them through
        // MoveAnsiStrings.
        uint capacity = (uint)(*(int*)((int)array + 8));
        if (nNewSize > capacity)
        {
            ATL.ds* newData;
            uint newCapacity, minimumCapacity, missing;
            if (*(int*)array == 0)
            {
                void* allocated;
                uint initialCapacity;
                uint configuredGrowBy = (uint)(*(int*)((int)array + 12));
                uint chosenCapacity;
                if (configuredGrowBy <= nNewSize)
                {
                    chosenCapacity = nNewSize;
                }
                else
                {
                    chosenCapacity = configuredGrowBy;
                }
                initialCapacity = chosenCapacity;
                allocated = calloc(initialCapacity, 4u);
                *(int*)array = (int)allocated;
                if (allocated == null)
                {
                    return false;
                }
                *(int*)((int)array + 8) = (int)initialCapacity;
            }
            else
            {
                growBy = (uint)(*(int*)((int)array + 12));
                if (growBy == 0u)
                {
                    growBy = capacity >> 1;
                    missing = nNewSize - capacity;
                    uint chosenGrowBy;
                    if (missing <= growBy)
                    {
                        chosenGrowBy = growBy;
                    }
                    else
                    {
                        chosenGrowBy = missing;
                    }
                    growBy = chosenGrowBy;
                }
                minimumCapacity = growBy + capacity;
                uint chosenCapacity;
                if (nNewSize >= minimumCapacity)
                {
                    chosenCapacity = nNewSize;
                }
                else
                {
                    chosenCapacity = minimumCapacity;
                }
                newCapacity = chosenCapacity;
                newData = (ATL.ds*)calloc(newCapacity, 4u);
                if (newData == null)
                {
                    return false;
                }
                MoveAnsiStrings(newData, (ATL.ds*)*(int*)array, (uint)(*(int*)((int)array + 4)));
                free(*(int*)array);
                *(int*)array = (int)newData;
                *(int*)((int)array + 8) = (int)newCapacity;
            }
        }
        return true;
    }

    internal unsafe static void MoveAnsiStrings(ATL.ds* pDest, ATL.ds* pSrc, uint nElements)
    {
        uint size = nElements * 4u;
        int result = brx((void*)pDest, size, (void*)pSrc, size);
        // Same result handling as MoveWideStrings.
        if (result == 0 || result == 80)
        {
            return;
        }
        if (result == 12)
        {
            bsa(-2147024882);
        }
        if (result == 12 || result == EINVAL || result == ERANGE)
        {
            bsa(-2147024809);
        }
        bsa(-2147467259);
    }

    internal unsafe static int FindPerformanceIndex(CPerformanceIndexList* list, int nIndex, CPerformanceIndex** ppPerformanceIndex)
    {
        // The list head is the list's first field. Each node's first field links to the next node,
        // and its element starts 8 bytes in, with the index number as the element's first field.
        __POSITION* position = (__POSITION*)*(int*)list;
        while (position != null)
        {
            CPerformanceIndex* index = (CPerformanceIndex*)((int)position + 8);
            if (*(int*)index == nIndex)
            {
                // The out pointer is optional and is written only on a match. Returns 1 when found
                // and 0 when the list ends without a match.
                if (ppPerformanceIndex != null)
                {
                    *(int*)ppPerformanceIndex = (int)index;
                }
                return 1;
            }
            position = (__POSITION*)*(int*)position;
        }
        return 0;
    }

    internal unsafe static void DestroyPerformanceIndex(CPerformanceIndex* index)
    {
        // The name string sits 4 bytes into the element, and its header 16 bytes before the
        // characters goes to buu.
        ATL.bz* name = (ATL.bz*)((int)index + 4);
        buu(*(int*)name - 16);
    }

    internal static ushort GetSystemLanguage()
    {
        return GetSystemDefaultLangID();
    }

    internal unsafe static void DestroyPerformanceIndexList(CPerformanceIndexList* list)
    {
        dfx((ATL.kk*)list);
    }

    internal unsafe static void DestroyFindFiles(CFindFiles* finder)
    {
        ces(finder);
    }

    internal unsafe static void InitializeRc4Key(_Rc4Helper.CKey* key, byte* pnKey, uint nKeySize)
    {
        // The key block is a 256-byte permutation followed by the two stream counters at bytes 256
        // and 257.
        byte* state = (byte*)key;
        uint index;
        uint position = 0u;
        // Starts from the identity permutation 0..255, with both counters set to zero.
        do
        {
            *(sbyte*)(state + position) = (sbyte)position;
            position = position + 1u;
        } while (position < 256u);
        *(state + 256) = 0;
        *(state + 257) = 0;
        uint swapIndex;
        uint keyIndex = 0u;
        swapIndex = 0u;
        index = 0u;
        do
        {
            byte current = *(state + index);
            // This is the RC4 key schedule: each step swaps S[i] with S[j], where j = j + S[i] +
            // key[k] mod 256, and k cycles through nKeySize. The byte cast keeps k below 256.
            swapIndex = (byte)(current + (swapIndex + *(pnKey + keyIndex)));
            byte saved = current;
            *(state + index) = *(state + swapIndex);
            *(state + swapIndex) = saved;
            keyIndex = (byte)((keyIndex + 1u) % nKeySize);
            index = index + 1u;
        } while (index < 256u);
    }

    internal unsafe static void ApplyRc4(_Rc4Helper.CKey* key, byte* pnData, uint nDataSize)
    {
        byte* state = (byte*)key;
        uint index;
        byte second;
        // The counters are loaded from bytes 256 and 257 and stored back at the end, so
        // consecutive calls continue one keystream. A zero length leaves them unchanged.
        byte first = *(state + 256);
        second = *(state + 257);
        index = 0u;
        if (0u < nDataSize)
        {
            do
            {
                // After the swap, each data byte is XORed in place with S[(S[i] + S[j]) mod 256].
                // The same call therefore both encrypts and decrypts, given the same starting
                // state.
                first = (byte)(first + 1u);
                byte* firstSlot = state + first;
                second = (byte)(*firstSlot + second);
                byte* secondSlot = state + second;
                byte saved = *firstSlot;
                *firstSlot = *secondSlot;
                *secondSlot = saved;
                *(pnData + index) = (byte)(*(state + ((*firstSlot + *secondSlot) & 255)) ^ *(pnData + index));
                index = index + 1u;
            } while (index < nDataSize);
        }
        *(state + 256) = first;
        *(state + 257) = second;
    }

    internal static int DecodeBase64Character(ushort nCharacter)
    {
        // Adding 65471 in 16-bit arithmetic subtracts 65, so codes 65–90 map to 0–25. Likewise
        // 97–122 map to 26–51 and 48–57 map to 52–61. Lower codes wrap to large values and fail
        // each test.
        if ((ushort)(nCharacter + 65471) <= 25u)
        {
            return nCharacter - 65;
        }
        if ((ushort)(nCharacter + 65439) <= 25u)
        {
            return nCharacter - 71;
        }
        if ((ushort)(nCharacter + 65488) <= 9u)
        {
            return nCharacter + 4;
        }
        // Code 43 gives 62 and code 47 gives 63, completing the Base64 alphabet. Any other code
        // returns -1.
        if (nCharacter == 43)
        {
            return 62;
        }
        int value;
        if (nCharacter != 47)
        {
            value = -1;
        }
        else
        {
            value = 63;
        }
        return value;
    }

    internal unsafe static int HasSmbiosStrings(_PersistentIdentifierHelper.CSmbiosStrings* strings)
    {
        int result;
        // Returns 0 only when the ints at offsets 4, 20 and 36 are all zero. Any nonzero one gives
        // 1.
        if ((byte)(*(int*)((int)strings + 4) == 0 ? 1 : 0) != 0 && (byte)(*(int*)((int)strings + 20) == 0 ? 1 : 0) != 0 && (byte)(*(int*)((int)strings + 36) == 0 ? 1 : 0) != 0)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result;
    }

    internal unsafe static void DestroyElementArray(ATL.ge* array)
    {
        uint data = (uint)(*(int*)array);
        if (data != 0u)
        {
            // dmx receives the block and the count at offset 4 before the block is freed.
            dmx(data, (uint)(*(int*)((int)array + 4)));
            free(*(int*)array);
        }
    }

    internal unsafe static void FreeDataBuffer(DataHelpers.CDataBuffer* buffer)
    {
        // The pointer is cleared after freeing, so a repeated call frees null.
        free(*(int*)buffer);
        *(int*)buffer = 0;
    }

    internal unsafe static void AdvanceDataBuffer(DataHelpers.CDataBuffer* buffer, uint nBufferSize)
    {
        // The position at offset 8 may move up to and including the size at offset 4. Example:
        // size 10 and position 6 accept an advance of 4, reaching 10. An advance of 5 goes to bsa
        // and leaves the position unchanged.
        uint position = (uint)(*(int*)((int)buffer + 8)) + nBufferSize;
        if (position > (uint)(*(int*)((int)buffer + 4)))
        {
            bsa(-2147024785);
        }
        *(int*)((int)buffer + 8) = (int)position;
    }

    internal unsafe static int CreateDirectoryNotIndexed(char* pszDirectory)
    {
        // Returns 0 when CreateDirectoryW fails, without touching attributes.
        if (CreateDirectoryW(pszDirectory, 0) == 0)
        {
            return 0;
        }
        uint attributes = GetFileAttributesW(pszDirectory);
        // Skips the all-ones failure value of GetFileAttributesW and sets bit 8192 only if it is
        // not already set. The method returns 1 even if setting the attribute fails.
        if (attributes != 4294967295u && (attributes & 8192u) == 0u)
        {
            SetFileAttributesW(pszDirectory, attributes | 8192u);
        }
        return 1;
    }

    internal unsafe static void DeleteFileOrThrow(char* pszLongName)
    {
        if (DeleteFileW(pszLongName) == 0)
        {
            uint error = GetLastError();
            uint hresult;
            // Zero or negative error values pass through unchanged. Positive ones keep their low
            // 16 bits and are ORed with 2147942400, which makes them negative: error 5 becomes
            // 2147942405.
            if ((int)error <= 0)
            {
                hresult = error;
            }
            else
            {
                hresult = error & 65535u | 2147942400u;
            }
            bsa((int)hresult);
        }
    }

    internal unsafe static int IsReaderAtEnd(Storage._BlockReaderHelper.CMultiBlockReader* reader)
    {
        int result;
        ulong position;
        // While the value at offset 16 is below the one at offset 12, the reader is not at the
        // end. Otherwise the surplus is added to che's result for the reader's first field and
        // compared with chd's result, and reaching it returns 1.
        if ((uint)(*(int*)((int)reader + 16)) < (uint)(*(int*)((int)reader + 12)))
        {
            return 0;
        }
        position = che(*(int*)reader) + ((ulong)(uint)(*(int*)((int)reader + 16)) - (ulong)(uint)(*(int*)((int)reader + 12)));
        if (position >= chd(*(int*)reader))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal unsafe static void DestroyStringArray(gj* array)
    {
        uint data = (uint)(*(int*)array);
        if (data != 0u)
        {
            // Releases each of count strings, then frees the block, without resetting the fields.
            DestroyWideStrings((ATL.bz*)data, (uint)(*(int*)((int)array + 4)));
            free(*(int*)array);
        }
    }

    internal unsafe static void ReleaseCollection(gl* collection)
    {
        dgy((ATL.ks*)collection);
    }

    internal unsafe static void DestroyServerConfigurationData(CentralServer.CServerConfigurationData* data)
    {
        // The data's first field is a string pointer, and its header 16 bytes earlier goes to buu.
        buu(*(int*)data - 16);
    }

    internal unsafe static int FindPattern(CByteStream* stream, byte* pattern, uint pattern_size)
    {
        uint size = cif(stream);
        // An empty stream, or one shorter than the pattern, gives -1.
        if (size == 0u || size < pattern_size)
        {
            return -1;
        }
        // Readable data starts at the base pointer plus the offset stored at +8. last is the final
        // start at which the whole pattern still fits.
        byte* start = (byte*)(*(int*)((int)stream + 8) + *(int*)stream);
        byte* last = (byte*)((int)start - (int)pattern_size + (int)size);
        if (start > last)
        {
            return -1;
        }
        byte first = *pattern;
        byte* current = start;
        while (current <= last)
        {
            byte* found = null;
            int remaining = (int)last - (int)current + 1;
            byte* scan = current;
            // Finds the next occurrence of the pattern's first byte, then checks the rest. A
            // mismatch resumes one byte later. Example: data "xxab" with pattern "ab" gives last
            // at index 2, where 'a' is found and both bytes match, so the result is 2.
            while (remaining != 0)
            {
                if (*scan == first)
                {
                    found = scan;
                    break;
                }
                remaining = remaining - 1;
                scan = scan + 1;
            }
            if (found == null)
            {
                return -1;
            }
            current = found;
            uint matched = 0u;
            while (matched < pattern_size && *(current + matched) == *(pattern + matched))
            {
                matched = matched + 1u;
            }
            if (matched == pattern_size)
            {
                // The result is relative to the current read position, not to the buffer base.
                return (int)current - (int)start;
            }
            current = current + 1;
        }
        return -1;
    }

    /// <summary>
    /// The archive stores the same readable start as FindPattern, cif's size, and a read position
    /// of 0.
    /// </summary>
    internal unsafe static LicenseSerializationHelpers.CBinaryDeserilizationArchive* ConstructDeserializationArchive(LicenseSerializationHelpers.CBinaryDeserilizationArchive* archive, CByteStream* stream)
    {
        *(int*)archive = *(int*)((int)stream + 8) + *(int*)stream;
        *(int*)((int)archive + 4) = (int)cif(stream);
        *(int*)((int)archive + 8) = 0;
        return archive;
    }
}
