/*
 * Helpers for native memory that is addressed by raw offsets from a base pointer, where 32-bit
 * words hold pointers and counts. They cover a growable array of 12-byte elements, load settings
 * and block lists for map types, aligned allocation, checked addition, flag tests, deleting
 * destructors and bytewise relocation of elements. Any code that reads these structures must use
 * the same offsets. SetCount relies on dwh to grow storage, on dwi to construct elements and on
 * DestroyElements to destroy them. Errors are passed to bsa with a code, except in SetCount, which
 * returns false.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Resizes the array at b, whose words are the data pointer at 0, the count at 4, the allocated
    /// size at 8 and the grow-by value at 12. Elements are 12 bytes apart. For example, with count
    /// 5 and allocated size 8, a new size of 3 destroys elements 3 and 4. A new size of 7
    /// constructs two elements starting at byte 60. A new size of 10 first grows the storage
    /// through dwh.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetCount(ATL.lr* b, uint nNewSize, int nGrowBy)
    {
        // A grow-by of -1 keeps the stored value, so a caller can resize without changing how the
        // array grows.
        if (nGrowBy != -1)
        {
            // Change grow size
            *(int*)((nint)b + 12) = nGrowBy;
        }

        uint nNewElementCount;
        // Size zero releases the storage entirely. The count and allocated size are still set to
        // zero when no data pointer was held.
        if (nNewSize == 0)
        {
            // Destroy elements and contents
            uint nElements = (uint)*(int*)b/*pData*/;
            if (nElements != 0)
            {
                // Destroy elements
                DestroyElements((CProblemReport.CArchiveData.CDirectoryData*)nElements, (uint)*(int*)((nint)b + 4)/*nCount*/);

                // Free memory
                free((void*)*(int*)b/*pData*/);
                *(int*)b/*pData*/ = 0;
            }

            *(int*)((nint)b + 4) = 0/*nCount*/;
            *(int*)((nint)b + 8) = 0/*nAllocSize*/;
        }
        else if (nNewSize <= (uint)*(int*)((nint)b + 8)/*nAllocSize*/)
        {
            // it fits
            nNewElementCount = (uint)*(int*)((nint)b + 4);
            // Only the difference between the old and new counts is constructed or destroyed, so
            // elements below the smaller count keep their contents.
            if (nNewSize > nNewElementCount)
            {
                // Construct the new elements
                dwi((CProblemReport.CArchiveData.CDirectoryData*)((int)(12 * nNewElementCount) + *(int*)b/*pData*/), nNewSize - nNewElementCount);
            }
            else if (nNewElementCount > nNewSize)
            {
                // Destroy the old elements
                DestroyElements((CProblemReport.CArchiveData.CDirectoryData*)((int)(12 * nNewSize) + *(int*)b/*pData*/), nNewElementCount - nNewSize);
            }

            // Just set the new count
            *(int*)((nint)b + 4) = (int)nNewSize/*nCount*/;
        }
        else
        {
            // Otherwise, grow array
            if (!dwh(b, nNewSize))
            {
                // On failure the count and data are left as they were, since nothing below has run
                // yet.
                return false;
            }

            // Construct new element
            nNewElementCount = (uint)*(int*)((nint)b + 4)/*nCount*/;
            dwi((CProblemReport.CArchiveData.CDirectoryData*)((int)(12 * nNewElementCount) + *(int*)b/*pData*/), nNewSize - nNewElementCount);

            // Set new count
            *(int*)((nint)b + 4) = (int)nNewSize/*nCount*/;
        }

        return true;
    }

    /// <summary>
    /// Runs cmx on each of nElements consecutive elements, in order from the first. A count of zero
    /// touches nothing, which is why the do-while loop is guarded.
    /// </summary>
    internal static unsafe void DestroyElements(CProblemReport.CArchiveData.CDirectoryData* pElements, uint nElements)
    {
        if (0 < nElements)
        {
            CProblemReport.CArchiveData.CDirectoryData* pElement = pElements;
            uint i = nElements;
            do
            {
                cmx(pElement);
                ++pElement;
                --i;
            }
            while (0 < i);
        }
    }

    /// <summary>
    /// Stores the three load factors at offsets 12, 16 and 20, then calls dwq, which runs after the
    /// stores so it sees the new values. The bounds at 24 and 28 are read only after dwq has run.
    /// </summary>
    internal static unsafe void SetOptimalLoad(ATL.ls* b, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)b + 12) = fOptimalLoad;
        *(float*)((nint)b + 16) = fLoThreshold;
        *(float*)((nint)b + 20) = fHiThreshold;
        dwq(b);

        if (bRehashNow)
        {
            uint tCount = (uint)*(int*)((nint)b + 4)/*m_nElementCount*/;
            // Rehashing happens only when the element count lies outside the range between the
            // lower and upper bounds. For example, 100 elements against an upper bound of 75
            // triggers dwk with the value that dwl derives from the count.
            if (tCount > (uint)*(int*)((nint)b + 24)/*m_nUpperThreshold*/ || tCount < (uint)*(int*)((nint)b + 28)/*m_nLowerThreshold*/)
            {
                dwk(b, dwl(b, tCount));
            }
        }
    }

    /// <summary>
    /// Same sequence as SetOptimalLoad, applied to this map type.
    /// </summary>
    internal static unsafe void SetOptimalLoad(ATL.lt* b, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)b + 12) = fOptimalLoad;
        *(float*)((nint)b + 16) = fLoThreshold;
        *(float*)((nint)b + 20) = fHiThreshold;
        // dwt takes the place of dwq for this map type.
        dwt(b);

        if (bRehashNow)
        {
            uint tCount = (uint)*(int*)((nint)b + 4)/*m_nElementCount*/;
            if (tCount > (uint)*(int*)((nint)b + 24)/*m_nUpperThreshold*/ || tCount < (uint)*(int*)((nint)b + 28)/*m_nLowerThreshold*/)
            {
                // The bound check and rehash follow the same pattern, using drp and dwr.
                dwr(b, drp(b, tCount));
            }
        }
    }

    /// <summary>
    /// Frees every block in the singly linked list whose head is at offset 40. The first word of
    /// each block points to the next block, and a null link ends the list. Resetting the used count
    /// at 44 makes the next allocation start in a fresh block.
    /// </summary>
    internal static unsafe void FreePlexes(ATL.lt* b)
    {
        *(int*)((nint)b + 44)/*m_nElementsUsedInBlock*/ = 0;

        // Free all the blocks in the list
        ATL.CAtlPlex* pBlock = (ATL.CAtlPlex*)*(int*)((nint)b + 40)/*m_pBlocks*/;
        if (pBlock != null)
        {
            ATL.CAtlPlex* pNext;
            do
            {
                // The link is read before free because the block's memory cannot be read once it
                // is released.
                pNext = (ATL.CAtlPlex*)*(int*)pBlock;
                free(pBlock);
                pBlock = pNext;
            }
            while (pNext != null);

            *(int*)((nint)b + 40)/*m_pBlocks*/ = 0;
        }
    }

    /// <summary>
    /// Same sequence as SetOptimalLoad, applied to this map type.
    /// </summary>
    internal static unsafe void SetOptimalLoad(ATL.lu* b, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)b + 12) = fOptimalLoad;
        *(float*)((nint)b + 16) = fLoThreshold;
        *(float*)((nint)b + 20) = fHiThreshold;
        // dww takes the place of dwq for this map type.
        dww(b);

        if (bRehashNow)
        {
            uint tCount = (uint)*(int*)((nint)b + 4)/*m_nElementCount*/;
            if (tCount > (uint)*(int*)((nint)b + 24)/*m_nUpperThreshold*/ || tCount < (uint)*(int*)((nint)b + 28)/*m_nLowerThreshold*/)
            {
                // The rehash uses drw and dwu.
                dwu(b, drw(b, tCount));
            }
        }
    }

    /// <summary>
    /// Same as FreePlexes, applied to this map type.
    /// </summary>
    internal static unsafe void FreePlexes(ATL.lu* b)
    {
        *(int*)((nint)b + 44)/*m_nElementsUsedInBlock*/ = 0;

        // Free all the blocks in the list
        ATL.CAtlPlex* pBlock = (ATL.CAtlPlex*)*(int*)((nint)b + 40)/*m_pBlocks*/;
        if (pBlock != null)
        {
            ATL.CAtlPlex* pNext;
            do
            {
                pNext = (ATL.CAtlPlex*)*(int*)pBlock;
                free(pBlock);
                pBlock = pNext;
            }
            while (pNext != null);

            *(int*)((nint)b + 40)/*m_pBlocks*/ = 0;
        }
    }

    /// <summary>
    /// Returns tLeft + tRight when it fits in 32 bits. The test is uint.MaxValue - tLeft &gt;=
    /// tRight, so the sum itself is never computed with wraparound. For example, 0xFFFFFFF0 + 0x20
    /// fails the test.
    /// </summary>
    internal static uint AddChecked(uint tLeft, uint tRight)
    {
        uint tResult = 0;
        if (uint.MaxValue - tLeft >= tRight)
        {
            tResult = tLeft + tRight;
        }
        else
        {
            // If bsa returns, the result stays 0.
            bsa(-2147024362);
        }

        return tResult;
    }

    /// <summary>
    /// Forwards the untyped pointer to cvz as the typed structure, passing the session through
    /// unchanged.
    /// </summary>
    internal static unsafe void dsh(void* pointer, cppdb.session* parameter)
    {
        cvz((DataStorage.h.__l9.jc*)pointer, parameter);
    }

    /// <summary>
    /// Over-allocates by 35 bytes, rounds the address up to a multiple of 32 and stores the raw
    /// pointer in the 4 bytes just below the returned address. For example, a raw pointer of 0x1004
    /// gives (0x1004 + 35) &amp; ~31 = 0x1020, and 0x1004 is stored at 0x101C. The aligned address
    /// is always at least 4 bytes past the raw pointer, so that slot is inside the block.
    /// </summary>
    internal static unsafe void* AllocateAligned(uint _Bytes)
    {
        uint tSum = _Bytes + 35;
        uint tNum;

        // If adding 35 wraps around, the size saturates at uint.MaxValue instead of becoming a
        // small request.
        if (tSum > _Bytes)
        {
            tNum = tSum;
        }
        else
        {
            tNum = uint.MaxValue;
        }

        tSum = tNum;
        uint p = @new(tSum);
        if (p != 0)
        {
            void* location = (void*)((p + 35) & 4294967264u);
            *(int*)((nint)location - 4) = (int)p;
            return location;
        }

        // When the allocation yields zero, _invalid_parameter_noinfo_noreturn is called. The null
        // return is only reached if that call comes back.
        _invalid_parameter_noinfo_noreturn();

        return null;
    }

    /// <summary>
    /// True when the two flag words share at least one set bit. For example, 0x6 and 0x4 give true,
    /// while 0x6 and 0x8 give false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasAnyFlag(ATL.ha.ThreadFlags* value, ATL.ha.ThreadFlags* flags)
    {
        uint tmp;
        if ((*(uint*)value & *(uint*)flags) == 0)
        {
            tmp = 0;
        }
        else
        {
            tmp = 1;
        }

        return tmp != 0;
    }

    /// <summary>
    /// Same bitwise test for this flag type.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasAnyFlag(ATL.he.ThreadFlags* value, ATL.he.ThreadFlags* flags)
    {
        uint tmp;
        if ((*(uint*)value & *(uint*)flags) == 0)
        {
            tmp = 0;
        }
        else
        {
            tmp = 1;
        }

        return tmp != 0;
    }

    /// <summary>
    /// Same bitwise test for this flag type.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasAnyFlag(ATL.gr.ThreadFlags* value, ATL.gr.ThreadFlags* flags)
    {
        uint tmp;
        if ((*(uint*)value & *(uint*)flags) == 0)
        {
            tmp = 0;
        }
        else
        {
            tmp = 1;
        }

        return tmp != 0;
    }

    /// <summary>
    /// Calls buu on the address 16 bytes below the pointer stored in b's first word. Then, only
    /// when bit 0 of A_0 is set, it frees b's own 4 bytes. With bit 0 clear, the object's memory is
    /// left to the caller. It returns b in both cases.
    /// </summary>
    internal static unsafe void* DeletingDestructor(ATL.ds* b, uint A_0)
    {
        buu((void*)(*(int*)b - 16));

        // If true, delete this
        if ((A_0 & 1) != 0)
        {
            delete(b, 4);
        }

        return b;
    }

    /// <summary>
    /// Same pattern as DeletingDestructor, with an 8-byte object.
    /// </summary>
    internal static unsafe void* DeletingDestructor(std.hn* b, uint A_0)
    {
        buu((void*)(*(int*)b - 16));

        // If true, delete this
        if ((A_0 & 1) != 0)
        {
            delete(b, 8);
        }

        return b;
    }

    /// <summary>
    /// Same pattern as DeletingDestructor, with a 32-byte object.
    /// </summary>
    internal static unsafe void* DeletingDestructor(CProblemReport.CStageInfo* b, uint A_0)
    {
        buu((void*)(*(int*)b - 16));

        // If true, delete this
        if ((A_0 & 1) != 0)
        {
            delete(b, 32);
        }

        return b;
    }

    /// <summary>
    /// dtp does nothing, so for this type only the optional delete has any effect.
    /// </summary>
    internal static unsafe void* DeletingDestructor(ju* b, uint A_0)
    {
        dtp(b);

        // If true, delete this
        if ((A_0 & 1) != 0)
        {
            delete(b, 4);
        }

        return b;
    }

    /// <summary>
    /// cmx is the same per-element step that DestroyElements uses, and 12 bytes matches the element
    /// stride in SetCount.
    /// </summary>
    internal static unsafe void* DeletingDestructor(CProblemReport.CArchiveData.CDirectoryData* b, uint A_0)
    {
        cmx(b);

        // If true, delete this
        if ((A_0 & 1) != 0)
        {
            delete(b, 12);
        }

        return b;
    }

    /// <summary>
    /// Destroys the module array that lies 12 bytes into the thread data, which itself starts 4
    /// bytes into the pair. Its element destructors run through dxr, for as many elements as the
    /// count at offset 4, before its data block is freed. An array with no data pointer is skipped.
    /// </summary>
    internal static unsafe void DestroyPair(ATL.la.CPair* b)
    {
        CRunningProcesses.CThreadData* pThread = (CRunningProcesses.CThreadData*)((nint)b + 4);
        ATL.kz* p = (ATL.kz*)((nint)pThread + 12)/*m_modules*/;

        uint pData = (uint)*(int*)p/*m_pData*/;
        if (pData != 0)
        {
            dxr((CRunningProcesses.CModuleInfo*)pData, (uint)*(int*)((nint)p + 4)/*m_nCount*/);
            free((void*)*(int*)p/*m_pData*/);
        }
    }

    /// <summary>
    /// Passes the part of the pair starting 12 bytes in to djl.
    /// </summary>
    internal static unsafe void DestroyPair(ATL.lj.CPair* b)
    {
        djl((ATL.gz*)((nint)b + 12));
    }

    /// <summary>
    /// Copies nElements 4-byte elements with brx, giving the same byte count for the destination
    /// and source. A result of 0 or 80 is accepted. Any other result reaches bsa with one to three
    /// codes, called in a fixed order for each result group.
    /// </summary>
    internal static unsafe void RelocateElements(ju* pDest, ju* pSrc, uint nElements)
    {
        uint nBytes = nElements * 4;

        switch (brx(pDest, nBytes, pSrc, nBytes))
        {
        case 0:
        case 80:
        {
            break;
        }

        case 12:
        {
            bsa(-2147024882);
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        case EINVAL:
        case ERANGE:
        {
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        default:
        {
            bsa(-2147467259);
            break;
        }
        }
    }

    /// <summary>
    /// Same copy and result handling, with 8-byte elements.
    /// </summary>
    internal static unsafe void RelocateElements(CProblemReport.CDescriptionField* pDest, CProblemReport.CDescriptionField* pSrc, uint nElements)
    {
        uint nBytes = nElements * 8;

        switch (brx(pDest, nBytes, pSrc, nBytes))
        {
        case 0:
        case 80:
        {
            break;
        }

        case 12:
        {
            bsa(-2147024882);
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        case EINVAL:
        case ERANGE:
        {
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        default:
        {
            bsa(-2147467259);
            break;
        }
        }
    }

    /// <summary>
    /// Same copy and result handling, with 8-byte elements.
    /// </summary>
    internal static unsafe void RelocateElements(std.hn* pDest, std.hn* pSrc, uint nElements)
    {
        uint nBytes = nElements * 8;

        switch (brx(pDest, nBytes, pSrc, nBytes))
        {
        case 0:
        case 80:
        {
            break;
        }

        case 12:
        {
            bsa(-2147024882);
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        case EINVAL:
        case ERANGE:
        {
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        default:
        {
            bsa(-2147467259);
            break;
        }
        }
    }

    /// <summary>
    /// Same copy and result handling, with 604-byte elements, so 10 elements move 6040 bytes.
    /// </summary>
    internal static unsafe void RelocateElements(CProblemReport.CInstalledFilesData.CFileData* pDest, CProblemReport.CInstalledFilesData.CFileData* pSrc, uint nElements)
    {
        uint nBytes = nElements * 604;

        switch (brx(pDest, nBytes, pSrc, nBytes))
        {
        case 0:
        case 80:
        {
            break;
        }

        case 12:
        {
            bsa(-2147024882);
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        case EINVAL:
        case ERANGE:
        {
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        default:
        {
            bsa(-2147467259);
            break;
        }
        }
    }

    /// <summary>
    /// Same copy and result handling, with 24-byte elements.
    /// </summary>
    internal static unsafe void RelocateElements(CRunningProcesses.CStackEntry* pDest, CRunningProcesses.CStackEntry* pSrc, uint nElements)
    {
        uint nBytes = nElements * 24;

        switch (brx(pDest, nBytes, pSrc, nBytes))
        {
        case 0:
        case 80:
        {
            break;
        }

        case 12:
        {
            bsa(-2147024882);
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        case EINVAL:
        case ERANGE:
        {
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        default:
        {
            bsa(-2147467259);
            break;
        }
        }
    }

    /// <summary>
    /// Copies an array of 4-byte pointers. Only the pointer values move, not the objects they refer
    /// to.
    /// </summary>
    internal static unsafe void RelocateElements(_SystemHelper.CDevice** pDest, _SystemHelper.CDevice** pSrc, uint nElements)
    {
        uint nBytes = nElements * 4;

        switch (brx(pDest, nBytes, pSrc, nBytes))
        {
        case 0:
        case 80:
        {
            break;
        }

        case 12:
        {
            bsa(-2147024882);
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        case EINVAL:
        case ERANGE:
        {
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        default:
        {
            bsa(-2147467259);
            break;
        }
        }
    }

    /// <summary>
    /// Same copy and result handling, with 8-byte elements.
    /// </summary>
    internal static unsafe void RelocateElements(_SystemHelper.CDeviceClass* pDest, _SystemHelper.CDeviceClass* pSrc, uint nElements)
    {
        uint nBytes = nElements * 8;

        switch (brx(pDest, nBytes, pSrc, nBytes))
        {
        case 0:
        case 80:
        {
            break;
        }

        case 12:
        {
            bsa(-2147024882);
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        case EINVAL:
        case ERANGE:
        {
            bsa(-2147024809);
            bsa(-2147467259);
            break;
        }

        default:
        {
            bsa(-2147467259);
            break;
        }
        }
    }

    /// <summary>
    /// Has no body, so the matching DeletingDestructor overload only performs its optional delete.
    /// </summary>
    internal static unsafe void dtp(ju* b)
    {
        // Do nothing
    }
}
