/*
 * Manages growable arrays and node-pooled hash maps that sit in raw native memory, and reads and
 * writes their fields at fixed byte offsets. In the arrays, offset 0 holds the element buffer, 4
 * the live count, 8 the capacity and 12 the grow-by step. Each SetCount overload chooses between
 * freeing, resizing in place and growing, and calls a growth routine only when the new size is
 * above capacity. Each GrowBuffer overload allocates with calloc, has a per-type helper move the
 * live elements, and frees the old buffer afterwards. For the maps, FreeNode cleans a node and
 * pushes it onto a free list, may trigger a rehash, and can release storage once the count reaches
 * zero. SetOptimalLoad stores three load factors and can rehash right away.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Resizes the 4-byte-element array to nNewSize and returns false only when growth fails. Zero
    /// frees the buffer. A size within capacity changes only the count, and dut is called on any
    /// newly exposed slots. A larger size grows the buffer first. Passing -1 for nGrowBy keeps the
    /// stored step, and any other value replaces it before sizing. Lowering the count makes no call
    /// on the dropped elements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetCount(ATL.gq* b, uint nNewSize, int nGrowBy)
    {
        if (nGrowBy != -1)
        {
            *(int*)((nint)b + 12) = nGrowBy;
        }
        uint count;
        // Zero is handled before any capacity comparison. Capacity is reset to 0, so the next
        // growth takes the allocate-fresh branch of GrowBuffer.
        if (nNewSize == 0u)
        {
            uint data = (uint)(*(int*)b);
            // The free is skipped when no buffer exists, so calling with zero on an empty array
            // only clears count and capacity.
            if (data != 0u)
            {
                Module1.free((void*)data);
                *(int*)b = 0;
            }
            *(int*)((nint)b + 4) = 0;
            *(int*)((nint)b + 8) = 0;
        }
        else if (nNewSize <= (uint)(*(int*)((nint)b + 8)))
        {
            count = (uint)(*(int*)((nint)b + 4));
            if (nNewSize > count)
            {
                // Example: count 3, capacity 8 and nNewSize 5 pass dut the address 12 bytes past
                // the buffer start (3 * 4) and a slot count of 2. With nNewSize 2 the count simply
                // becomes 2.
                dut((_SystemHelper.CDevice**)(*(int*)b + (int)(count * 4u)), nNewSize - count);
            }
            *(int*)((nint)b + 4) = (int)nNewSize;
        }
        else
        {
            // GrowBuffer fails only when calloc fails. The array is then left as it was and false is
            // returned.
            if (!GrowBuffer(b, nNewSize))
            {
                return false;
            }
            // The count and the data pointer are both read again after GrowBuffer, because GrowBuffer may have
            // moved the elements to a new buffer.
            count = (uint)(*(int*)((nint)b + 4));
            // Only the slots from the old count up to nNewSize go to dut. Slots below the old
            // count were moved into the new buffer by the relocation in GrowBuffer.
            dut((_SystemHelper.CDevice**)(*(int*)b + (int)(count * 4u)), nNewSize - count);
            *(int*)((nint)b + 4) = (int)nNewSize;
        }
        return true;
    }

    /// <summary>
    /// Ensures room for nNewSize 4-byte elements. Returns true when capacity already suffices or
    /// growth succeeded. The count at offset 4 is never changed here, and callers such as SetCount
    /// set it afterwards.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GrowBuffer(ATL.gq* b, uint nNewSize)
    {
        // Capacity is checked first, so a request at or below it, nNewSize 0 included, returns
        // true with no allocation.
        uint capacity = (uint)(*(int*)((nint)b + 8));
        if (nNewSize > capacity)
        {
            // With no buffer there is nothing to move, so a zeroed buffer of max(grow-by,
            // nNewSize) elements is allocated. For example, grow-by 0 with nNewSize 3 gives
            // capacity 3, and grow-by 16 gives 16.
            if (*(int*)b == 0)
            {
                uint newCapacity = Math.Max((uint)(*(int*)((nint)b + 12)), nNewSize);
                void* data = Module1.calloc(newCapacity, 4u);
                *(int*)b = (int)data;
                // The pointer is stored before the null check. A failed calloc therefore leaves
                // offset 0 null and capacity unchanged, and false is returned.
                if (data == null)
                {
                    return false;
                }
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
            else
            {
                uint growBy = (uint)(*(int*)((nint)b + 12));
                // A stored step of zero selects automatic growth: half the current capacity, or
                // the shortfall if that is larger. Example: capacity 10 and nNewSize 11 give step
                // max(5, 1) = 5 and new capacity max(11, 15) = 15. Capacity 4 and nNewSize 20 give
                // step 16 and new capacity 20.
                if (growBy == 0u)
                {
                    growBy = Math.Max(capacity >> 1, nNewSize - capacity);
                }
                // Taking the larger of nNewSize and capacity plus step makes the request fit even
                // when a fixed step is smaller than the shortfall. For example, step 2, capacity 8
                // and nNewSize 20 give 20.
                uint newCapacity = Math.Max(nNewSize, growBy + capacity);
                // The old buffer is freed only after the new one exists and RelocateElements has copied the
                // count live elements into it. A failed calloc returns false and leaves the old
                // buffer, count and capacity intact.
                _SystemHelper.CDevice** newData = (_SystemHelper.CDevice**)Module1.calloc(newCapacity, 4u);
                if (newData == null)
                {
                    return false;
                }
                // The count at offset 4 is passed, so only live elements are relocated. Slots
                // beyond it in the new buffer stay zeroed from calloc.
                RelocateElements(newData, (_SystemHelper.CDevice**)(*(int*)b), (uint)(*(int*)((nint)b + 4)));
                Module1.free((void*)(*(int*)b));
                *(int*)b = (int)newData;
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
        }
        return true;
    }

    /// <summary>
    /// Grows a buffer of 24-byte elements with the same rules as GrowBuffer. Elements are moved with RelocateElements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GrowBuffer(ATL.kz* b, uint nNewSize)
    {
        uint capacity = (uint)(*(int*)((nint)b + 8));
        if (nNewSize > capacity)
        {
            if (*(int*)b == 0)
            {
                uint newCapacity = Math.Max((uint)(*(int*)((nint)b + 12)), nNewSize);
                void* data = Module1.calloc(newCapacity, 24u);
                *(int*)b = (int)data;
                if (data == null)
                {
                    return false;
                }
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
            else
            {
                // The automatic step is worked out in element counts, not bytes, so the 24-byte
                // size enters only at the calloc call.
                uint growBy = (uint)(*(int*)((nint)b + 12));
                if (growBy == 0u)
                {
                    growBy = Math.Max(capacity >> 1, nNewSize - capacity);
                }
                uint newCapacity = Math.Max(nNewSize, growBy + capacity);
                CRunningProcesses.CStackEntry* newData = (CRunningProcesses.CStackEntry*)Module1.calloc(newCapacity, 24u);
                if (newData == null)
                {
                    return false;
                }
                RelocateElements(newData, (CRunningProcesses.CStackEntry*)(*(int*)b), (uint)(*(int*)((nint)b + 4)));
                Module1.free((void*)(*(int*)b));
                *(int*)b = (int)newData;
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns a node to the la map's free list and shrinks or releases storage as the count drops.
    /// This map keeps its count at offset 4, the free-list head at 44 and the block chain at 40. A
    /// null node causes bsa to be called with a fixed code before any other step.
    /// </summary>
    internal static unsafe void FreeNode(ATL.la* b, ATL.la.CNode* pNode)
    {
        if (pNode == null)
        {
            bsa(-2147467259);
        }
        // DestroyPair runs on the pair before the node is reused. The node's link at offset 32 then takes
        // the old free-list head from offset 44, the node becomes the new head, and the count at
        // offset 4 drops by one.
        DestroyPair((ATL.la.CPair*)pNode);
        *(int*)((nint)pNode + 32) = *(int*)((nint)b + 44);
        *(int*)((nint)b + 44) = (int)pNode;
        *(int*)((nint)b + 4) = *(int*)((nint)b + 4) + -1;
        // The count is read after the decrement. A rehash through dos and duw happens only when it
        // is below the value at offset 28 and the field at offset 32 is zero, so removing the last
        // node can also qualify before the zero check below.
        uint count = (uint)(*(int*)((nint)b + 4));
        if (count < (uint)(*(int*)((nint)b + 28)) && *(int*)((nint)b + 32) == 0)
        {
            duw(b, dos(b, count));
        }
        // When the count reaches zero, FreePlexes empties the free list and frees the block chain. This
        // includes the node pushed just above, so that node does not stay listed.
        if (*(int*)((nint)b + 4) == 0)
        {
            FreePlexes(b);
        }
    }

    /// <summary>
    /// Frees every block in the singly linked chain at offset 40, where each block's first 4 bytes
    /// hold the next block's address. The free-list head at offset 44 is cleared along with it, so
    /// no listed node remains after the blocks are released.
    /// </summary>
    internal static unsafe void FreePlexes(ATL.la* b)
    {
        *(int*)((nint)b + 44) = 0;
        uint blocks = (uint)(*(int*)((nint)b + 40));
        // An empty chain skips the loop, so calling this on a map with no blocks only clears the
        // free-list head.
        if (blocks != 0u)
        {
            ATL.CAtlPlex* block = (ATL.CAtlPlex*)blocks;
            ATL.CAtlPlex* next;
            do
            {
                // The next address is read before the block is freed, because it is stored inside
                // the block's own memory.
                next = (ATL.CAtlPlex*)(*(int*)block);
                Module1.free((void*)block);
                block = next;
            }
            while (next != null);
            *(int*)((nint)b + 40) = 0;
        }
    }

    /// <summary>
    /// Stores the optimal load and the low and high thresholds as floats at offsets 12, 16 and 20,
    /// then calls dvg before anything else is read. When bRehashNow is set and the count at offset
    /// 4 lies above the bound at offset 24 or below the one at 28, the result of dvb for that count
    /// is passed to dva. Otherwise no rehash is attempted now.
    /// </summary>
    internal static unsafe void SetOptimalLoad(ATL.lb* b, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)b + 12) = fOptimalLoad;
        *(float*)((nint)b + 16) = fLoThreshold;
        *(float*)((nint)b + 20) = fHiThreshold;
        dvg(b);
        if (bRehashNow)
        {
            uint count = (uint)(*(int*)((nint)b + 4));
            // Both comparisons are strict and unsigned, so a count equal to either bound does not
            // trigger the rehash.
            if (count > (uint)(*(int*)((nint)b + 24)) || count < (uint)(*(int*)((nint)b + 28)))
            {
                dva(b, dvb(b, count));
            }
        }
    }

    /// <summary>
    /// Cleans the payload at node offset 8 with ckp, then pushes the node onto the free list whose
    /// head is at offset 16, storing the old head in the node's first 4 bytes. This layout keeps
    /// its count at offset 8 and has no rehash step here. When the count reaches zero, dpe is
    /// called.
    /// </summary>
    internal static unsafe void FreeNode(ATL.ld* b, ATL.ld.CNode* pNode)
    {
        ckp((CProblemReport.CAttachmentFile*)((nint)pNode + 8));
        *(int*)pNode = *(int*)((nint)b + 16);
        *(int*)((nint)b + 16) = (int)pNode;
        *(int*)((nint)b + 8) = *(int*)((nint)b + 8) + -1;
        if (*(int*)((nint)b + 8) == 0)
        {
            dpe(b);
        }
    }

    /// <summary>
    /// Same free-list step as FreeNode, with dtl cleaning the node and dio running at zero count.
    /// </summary>
    internal static unsafe void FreeNode(ATL.le* b, ATL.le.CNode* pNode)
    {
        // dtl receives the node pointer itself, not an address inside the node as in the other
        // FreeNode overloads.
        dtl(pNode);
        *(int*)pNode = *(int*)((nint)b + 16);
        *(int*)((nint)b + 16) = (int)pNode;
        *(int*)((nint)b + 8) = *(int*)((nint)b + 8) + -1;
        if (*(int*)((nint)b + 8) == 0)
        {
            dio(b);
        }
    }

    /// <summary>
    /// Same free-list step as FreeNode, with dir running at zero count.
    /// </summary>
    internal static unsafe void FreeNode(ATL.lf* b, ATL.lf.CNode* pNode)
    {
        // The 4-byte value at node offset 8 is read, and 16 less than that value is passed to buu.
        // The node is then pushed onto the free list.
        CProblemReport.CSystemData.CDriveData* driveData = (CProblemReport.CSystemData.CDriveData*)((nint)pNode + 8);
        buu(*(int*)driveData - 16);
        *(int*)pNode = *(int*)((nint)b + 16);
        *(int*)((nint)b + 16) = (int)pNode;
        *(int*)((nint)b + 8) = *(int*)((nint)b + 8) + -1;
        if (*(int*)((nint)b + 8) == 0)
        {
            dir(b);
        }
    }

    /// <summary>
    /// Same as SetOptimalLoad, with dvp run before the bounds check and the result of dpo going to dvn.
    /// </summary>
    internal static unsafe void SetOptimalLoad(ATL.lg* b, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)b + 12) = fOptimalLoad;
        *(float*)((nint)b + 16) = fLoThreshold;
        *(float*)((nint)b + 20) = fHiThreshold;
        dvp(b);
        if (bRehashNow)
        {
            uint count = (uint)(*(int*)((nint)b + 4));
            if (count > (uint)(*(int*)((nint)b + 24)) || count < (uint)(*(int*)((nint)b + 28)))
            {
                dvn(b, dpo(b, count));
            }
        }
    }

    /// <summary>
    /// Same release as FreePlexes: the free-list head is cleared and the block chain at offset 40 is
    /// freed.
    /// </summary>
    internal static unsafe void FreePlexes(ATL.lg* b)
    {
        *(int*)((nint)b + 44) = 0;
        uint blocks = (uint)(*(int*)((nint)b + 40));
        if (blocks != 0u)
        {
            ATL.CAtlPlex* block = (ATL.CAtlPlex*)blocks;
            ATL.CAtlPlex* next;
            do
            {
                next = (ATL.CAtlPlex*)(*(int*)block);
                Module1.free((void*)block);
                block = next;
            }
            while (next != null);
            *(int*)((nint)b + 40) = 0;
        }
    }

    /// <summary>
    /// Same growth rules as GrowBuffer, for 8-byte elements moved with RelocateElements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GrowBuffer(ATL.lh* b, uint nNewSize)
    {
        uint capacity = (uint)(*(int*)((nint)b + 8));
        if (nNewSize > capacity)
        {
            if (*(int*)b == 0)
            {
                uint newCapacity = Math.Max((uint)(*(int*)((nint)b + 12)), nNewSize);
                void* data = Module1.calloc(newCapacity, 8u);
                *(int*)b = (int)data;
                if (data == null)
                {
                    return false;
                }
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
            else
            {
                uint growBy = (uint)(*(int*)((nint)b + 12));
                if (growBy == 0u)
                {
                    growBy = Math.Max(capacity >> 1, nNewSize - capacity);
                }
                uint newCapacity = Math.Max(nNewSize, growBy + capacity);
                std.hn* newData = (std.hn*)Module1.calloc(newCapacity, 8u);
                if (newData == null)
                {
                    return false;
                }
                RelocateElements(newData, (std.hn*)(*(int*)b), (uint)(*(int*)((nint)b + 4)));
                Module1.free((void*)(*(int*)b));
                *(int*)b = (int)newData;
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
        }
        return true;
    }

    /// <summary>
    /// Walks nElements entries of 8 bytes each and passes 16 less than each entry's first 4-byte
    /// value to buu. With zero elements no call is made, because the count check comes before the
    /// do-while that would otherwise run once.
    /// </summary>
    internal static unsafe void DestroyElements(std.hn* pElements, uint nElements)
    {
        if (nElements > 0u)
        {
            std.hn* element = pElements;
            uint remaining = nElements;
            do
            {
                buu(*(int*)element - 16);
                element = (std.hn*)((nint)element + 8);
                remaining = remaining - 1u;
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Same free-list step as FreeNode, with csd on the archive folder at node offset 8 and djc running
    /// at zero count.
    /// </summary>
    internal static unsafe void FreeNode(ATL.li* b, ATL.li.CNode* pNode)
    {
        csd((CProblemReport.CArchiveData.CArchiveDirectory*)((nint)pNode + 8));
        *(int*)pNode = *(int*)((nint)b + 16);
        *(int*)((nint)b + 16) = (int)pNode;
        *(int*)((nint)b + 8) = *(int*)((nint)b + 8) + -1;
        if (*(int*)((nint)b + 8) == 0)
        {
            djc(b);
        }
    }

    /// <summary>
    /// Same as SetOptimalLoad, with dvv run before the bounds check and the result of dqa going to dvs.
    /// </summary>
    internal static unsafe void SetOptimalLoad(ATL.gz* b, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)b + 12) = fOptimalLoad;
        *(float*)((nint)b + 16) = fLoThreshold;
        *(float*)((nint)b + 20) = fHiThreshold;
        dvv(b);
        if (bRehashNow)
        {
            uint count = (uint)(*(int*)((nint)b + 4));
            if (count > (uint)(*(int*)((nint)b + 24)) || count < (uint)(*(int*)((nint)b + 28)))
            {
                dvs(b, dqa(b, count));
            }
        }
    }

    /// <summary>
    /// Follows the same steps as the la FreeNode, except that no payload cleanup is made and the
    /// free-list link sits at node offset 24. The rehash goes through dqa and dvs, and the gz
    /// FreePlexes runs when the count reaches zero.
    /// </summary>
    internal static unsafe void FreeNode(ATL.gz* b, ATL.gz.CNode* pNode)
    {
        if (pNode == null)
        {
            bsa(-2147467259);
        }
        *(int*)((nint)pNode + 24) = *(int*)((nint)b + 44);
        *(int*)((nint)b + 44) = (int)pNode;
        *(int*)((nint)b + 4) = *(int*)((nint)b + 4) + -1;
        uint count = (uint)(*(int*)((nint)b + 4));
        if (count < (uint)(*(int*)((nint)b + 28)) && *(int*)((nint)b + 32) == 0)
        {
            dvs(b, dqa(b, count));
        }
        if (*(int*)((nint)b + 4) == 0)
        {
            FreePlexes(b);
        }
    }

    /// <summary>
    /// Same release as FreePlexes for the gz map.
    /// </summary>
    internal static unsafe void FreePlexes(ATL.gz* b)
    {
        *(int*)((nint)b + 44) = 0;
        uint blocks = (uint)(*(int*)((nint)b + 40));
        if (blocks != 0u)
        {
            ATL.CAtlPlex* block = (ATL.CAtlPlex*)blocks;
            ATL.CAtlPlex* next;
            do
            {
                next = (ATL.CAtlPlex*)(*(int*)block);
                Module1.free((void*)block);
                block = next;
            }
            while (next != null);
            *(int*)((nint)b + 40) = 0;
        }
    }

    /// <summary>
    /// Same as SetCount, for 8-byte elements. New slots are set up with dvw, and shrinking or freeing
    /// does no per-element cleanup.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetCount(ATL.gx* b, uint nNewSize, int nGrowBy)
    {
        if (nGrowBy != -1)
        {
            *(int*)((nint)b + 12) = nGrowBy;
        }
        uint count;
        if (nNewSize == 0u)
        {
            uint data = (uint)(*(int*)b);
            if (data != 0u)
            {
                Module1.free((void*)data);
                *(int*)b = 0;
            }
            *(int*)((nint)b + 4) = 0;
            *(int*)((nint)b + 8) = 0;
        }
        else if (nNewSize <= (uint)(*(int*)((nint)b + 8)))
        {
            count = (uint)(*(int*)((nint)b + 4));
            if (nNewSize > count)
            {
                // Example: count 2 and nNewSize 5 within capacity pass dvw the address 16 bytes in
                // (2 * 8) and a slot count of 3.
                dvw((ulong*)(*(int*)b + (int)(count * 8u)), nNewSize - count);
            }
            *(int*)((nint)b + 4) = (int)nNewSize;
        }
        else
        {
            if (!GrowBuffer(b, nNewSize))
            {
                return false;
            }
            count = (uint)(*(int*)((nint)b + 4));
            dvw((ulong*)(*(int*)b + (int)(count * 8u)), nNewSize - count);
            *(int*)((nint)b + 4) = (int)nNewSize;
        }
        return true;
    }

    /// <summary>
    /// Same growth rules as GrowBuffer, for 8-byte elements moved with dtr.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GrowBuffer(ATL.gx* b, uint nNewSize)
    {
        uint capacity = (uint)(*(int*)((nint)b + 8));
        if (nNewSize > capacity)
        {
            if (*(int*)b == 0)
            {
                uint newCapacity = Math.Max((uint)(*(int*)((nint)b + 12)), nNewSize);
                void* data = Module1.calloc(newCapacity, 8u);
                *(int*)b = (int)data;
                if (data == null)
                {
                    return false;
                }
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
            else
            {
                uint growBy = (uint)(*(int*)((nint)b + 12));
                if (growBy == 0u)
                {
                    growBy = Math.Max(capacity >> 1, nNewSize - capacity);
                }
                uint newCapacity = Math.Max(nNewSize, growBy + capacity);
                ulong* newData = (ulong*)Module1.calloc(newCapacity, 8u);
                if (newData == null)
                {
                    return false;
                }
                dtr(newData, (ulong*)(*(int*)b), (uint)(*(int*)((nint)b + 4)));
                Module1.free((void*)(*(int*)b));
                *(int*)b = (int)newData;
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
        }
        return true;
    }

    /// <summary>
    /// Same as SetOptimalLoad, with dvz run before the bounds check and the result of dqk going to dvx.
    /// </summary>
    internal static unsafe void SetOptimalLoad(ATL.lj* b, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)b + 12) = fOptimalLoad;
        *(float*)((nint)b + 16) = fLoThreshold;
        *(float*)((nint)b + 20) = fHiThreshold;
        dvz(b);
        if (bRehashNow)
        {
            uint count = (uint)(*(int*)((nint)b + 4));
            if (count > (uint)(*(int*)((nint)b + 24)) || count < (uint)(*(int*)((nint)b + 28)))
            {
                dvx(b, dqk(b, count));
            }
        }
    }

    /// <summary>
    /// Follows the same steps as the la FreeNode, but djl is first called on the address 12 bytes
    /// into the node (payload offset 8 plus 4), typed as a gz map. The free-list link is at node
    /// offset 80, and the rehash goes through dqk and dvx.
    /// </summary>
    internal static unsafe void FreeNode(ATL.lj* b, ATL.lj.CNode* pNode)
    {
        if (pNode == null)
        {
            bsa(-2147467259);
        }
        CProblemReport.CPerformanceStatusData.CProcessTcpIpData* tcpIpData = (CProblemReport.CPerformanceStatusData.CProcessTcpIpData*)((nint)pNode + 8);
        djl((ATL.gz*)((nint)tcpIpData + 4));
        *(int*)((nint)pNode + 80) = *(int*)((nint)b + 44);
        *(int*)((nint)b + 44) = (int)pNode;
        *(int*)((nint)b + 4) = *(int*)((nint)b + 4) + -1;
        uint count = (uint)(*(int*)((nint)b + 4));
        if (count < (uint)(*(int*)((nint)b + 28)) && *(int*)((nint)b + 32) == 0)
        {
            dvx(b, dqk(b, count));
        }
        if (*(int*)((nint)b + 4) == 0)
        {
            FreePlexes(b);
        }
    }

    /// <summary>
    /// Same release as FreePlexes for the lj map.
    /// </summary>
    internal static unsafe void FreePlexes(ATL.lj* b)
    {
        *(int*)((nint)b + 44) = 0;
        uint blocks = (uint)(*(int*)((nint)b + 40));
        if (blocks != 0u)
        {
            ATL.CAtlPlex* block = (ATL.CAtlPlex*)blocks;
            ATL.CAtlPlex* next;
            do
            {
                next = (ATL.CAtlPlex*)(*(int*)block);
                Module1.free((void*)block);
                block = next;
            }
            while (next != null);
            *(int*)((nint)b + 40) = 0;
        }
    }

    /// <summary>
    /// Same as SetOptimalLoad, with dwd run before the bounds check and the result of dqs going to dwa.
    /// </summary>
    internal static unsafe void SetOptimalLoad(ATL.lk* b, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)b + 12) = fOptimalLoad;
        *(float*)((nint)b + 16) = fLoThreshold;
        *(float*)((nint)b + 20) = fHiThreshold;
        dwd(b);
        if (bRehashNow)
        {
            uint count = (uint)(*(int*)((nint)b + 4));
            if (count > (uint)(*(int*)((nint)b + 24)) || count < (uint)(*(int*)((nint)b + 28)))
            {
                dwa(b, dqs(b, count));
            }
        }
    }

    /// <summary>
    /// Same release as FreePlexes for the lk map.
    /// </summary>
    internal static unsafe void FreePlexes(ATL.lk* b)
    {
        *(int*)((nint)b + 44) = 0;
        uint blocks = (uint)(*(int*)((nint)b + 40));
        if (blocks != 0u)
        {
            ATL.CAtlPlex* block = (ATL.CAtlPlex*)blocks;
            ATL.CAtlPlex* next;
            do
            {
                next = (ATL.CAtlPlex*)(*(int*)block);
                Module1.free((void*)block);
                block = next;
            }
            while (next != null);
            *(int*)((nint)b + 40) = 0;
        }
    }

    /// <summary>
    /// Like SetCount, but for 56-byte elements that need dsr on every path that drops them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetCount(ATL.ll* b, uint nNewSize, int nGrowBy)
    {
        if (nGrowBy != -1)
        {
            *(int*)((nint)b + 12) = nGrowBy;
        }
        uint count;
        // For zero, dsr is called with 0 on every live element before the buffer is freed. The
        // count and capacity are reset only after that.
        if (nNewSize == 0u)
        {
            uint data = (uint)(*(int*)b);
            if (data != 0u)
            {
                uint remaining = (uint)(*(int*)((nint)b + 4));
                CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* element = (CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)data;
                // The count check guards the do-while, so an allocated but empty buffer is freed
                // with no dsr call.
                if (remaining > 0u)
                {
                    do
                    {
                        dsr(element, 0u);
                        element = (CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)((nint)element + 56);
                        remaining = remaining - 1u;
                    }
                    while (remaining > 0u);
                }
                Module1.free((void*)(*(int*)b));
                *(int*)b = 0;
            }
            *(int*)((nint)b + 4) = 0;
            *(int*)((nint)b + 8) = 0;
        }
        else if (nNewSize <= (uint)(*(int*)((nint)b + 8)))
        {
            count = (uint)(*(int*)((nint)b + 4));
            if (nNewSize > count)
            {
                dwf((CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)(*(int*)b + (int)(count * 56u)), nNewSize - count);
            }
            else if (count > nNewSize)
            {
                // This value is always positive here because count exceeds nNewSize. Example:
                // count 5 and nNewSize 2 call dsr on elements 2 to 4, starting 112 bytes in (2 *
                // 56).
                uint remaining = count - nNewSize;
                CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* element = (CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)(*(int*)b + (int)(nNewSize * 56u));
                if (remaining > 0u)
                {
                    do
                    {
                        dsr(element, 0u);
                        element = (CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)((nint)element + 56);
                        remaining = remaining - 1u;
                    }
                    while (remaining > 0u);
                }
            }
            *(int*)((nint)b + 4) = (int)nNewSize;
        }
        else
        {
            // Growth here goes through dwe instead of a GrowBuffer overload. A false result
            // returns false before the count is read or changed.
            if (!dwe(b, nNewSize))
            {
                return false;
            }
            count = (uint)(*(int*)((nint)b + 4));
            // The count and data pointer are read after dwe, and the new slots from the old count
            // to nNewSize go to dwf at a 56-byte stride.
            dwf((CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)(*(int*)b + (int)(count * 56u)), nNewSize - count);
            *(int*)((nint)b + 4) = (int)nNewSize;
        }
        return true;
    }

    /// <summary>
    /// Same growth rules as GrowBuffer, for 8-byte elements moved with RelocateElements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GrowBuffer(ATL.lm* b, uint nNewSize)
    {
        uint capacity = (uint)(*(int*)((nint)b + 8));
        if (nNewSize > capacity)
        {
            if (*(int*)b == 0)
            {
                uint newCapacity = Math.Max((uint)(*(int*)((nint)b + 12)), nNewSize);
                void* data = Module1.calloc(newCapacity, 8u);
                *(int*)b = (int)data;
                if (data == null)
                {
                    return false;
                }
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
            else
            {
                uint growBy = (uint)(*(int*)((nint)b + 12));
                if (growBy == 0u)
                {
                    growBy = Math.Max(capacity >> 1, nNewSize - capacity);
                }
                uint newCapacity = Math.Max(nNewSize, growBy + capacity);
                CProblemReport.CDescriptionField* newData = (CProblemReport.CDescriptionField*)Module1.calloc(newCapacity, 8u);
                if (newData == null)
                {
                    return false;
                }
                RelocateElements(newData, (CProblemReport.CDescriptionField*)(*(int*)b), (uint)(*(int*)((nint)b + 4)));
                Module1.free((void*)(*(int*)b));
                *(int*)b = (int)newData;
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
        }
        return true;
    }

    /// <summary>
    /// Like SetCount, but for 32-byte elements cleaned up with DestroyElements and set up with dwg.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetCount(ATL.ln* b, uint nNewSize, int nGrowBy)
    {
        if (nGrowBy != -1)
        {
            *(int*)((nint)b + 12) = nGrowBy;
        }
        uint count;
        if (nNewSize == 0u)
        {
            uint data = (uint)(*(int*)b);
            if (data != 0u)
            {
                // Live elements are destroyed before the free, using the count still stored at
                // offset 4. The count is cleared only afterwards.
                DestroyElements((CProblemReport.CStageInfo*)data, (uint)(*(int*)((nint)b + 4)));
                Module1.free((void*)(*(int*)b));
                *(int*)b = 0;
            }
            *(int*)((nint)b + 4) = 0;
            *(int*)((nint)b + 8) = 0;
        }
        else if (nNewSize <= (uint)(*(int*)((nint)b + 8)))
        {
            count = (uint)(*(int*)((nint)b + 4));
            if (nNewSize > count)
            {
                // Example: count 1 and nNewSize 4 within capacity pass dwg the slot 32 bytes in
                // and a slot count of 3.
                dwg((CProblemReport.CStageInfo*)(*(int*)b + (int)(count * 32u)), nNewSize - count);
            }
            else if (count > nNewSize)
            {
                // Shrinking in place hands DestroyElements the elements from nNewSize to count - 1, starting
                // nNewSize * 32 bytes in.
                DestroyElements((CProblemReport.CStageInfo*)(*(int*)b + (int)(nNewSize * 32u)), count - nNewSize);
            }
            *(int*)((nint)b + 4) = (int)nNewSize;
        }
        else
        {
            if (!GrowBuffer(b, nNewSize))
            {
                return false;
            }
            count = (uint)(*(int*)((nint)b + 4));
            dwg((CProblemReport.CStageInfo*)(*(int*)b + (int)(count * 32u)), nNewSize - count);
            *(int*)((nint)b + 4) = (int)nNewSize;
        }
        return true;
    }

    /// <summary>
    /// Same growth rules as GrowBuffer, for 32-byte elements moved with dlw.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GrowBuffer(ATL.ln* b, uint nNewSize)
    {
        uint capacity = (uint)(*(int*)((nint)b + 8));
        if (nNewSize > capacity)
        {
            if (*(int*)b == 0)
            {
                uint newCapacity = Math.Max((uint)(*(int*)((nint)b + 12)), nNewSize);
                void* data = Module1.calloc(newCapacity, 32u);
                *(int*)b = (int)data;
                if (data == null)
                {
                    return false;
                }
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
            else
            {
                uint growBy = (uint)(*(int*)((nint)b + 12));
                if (growBy == 0u)
                {
                    growBy = Math.Max(capacity >> 1, nNewSize - capacity);
                }
                uint newCapacity = Math.Max(nNewSize, growBy + capacity);
                CProblemReport.CStageInfo* newData = (CProblemReport.CStageInfo*)Module1.calloc(newCapacity, 32u);
                if (newData == null)
                {
                    return false;
                }
                dlw(newData, (CProblemReport.CStageInfo*)(*(int*)b), (uint)(*(int*)((nint)b + 4)));
                Module1.free((void*)(*(int*)b));
                *(int*)b = (int)newData;
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
        }
        return true;
    }

    /// <summary>
    /// Follows the same walk as the 8-byte DestroyElements but with a 32-byte stride: each
    /// element's first 4-byte value minus 16 goes to buu. The ln SetCount calls it both when
    /// freeing all elements and when shrinking in place.
    /// </summary>
    internal static unsafe void DestroyElements(CProblemReport.CStageInfo* pElements, uint nElements)
    {
        if (nElements > 0u)
        {
            CProblemReport.CStageInfo* element = pElements;
            uint remaining = nElements;
            do
            {
                buu(*(int*)element - 16);
                element = (CProblemReport.CStageInfo*)((nint)element + 32);
                remaining = remaining - 1u;
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Same growth rules as GrowBuffer, for 604-byte elements moved with RelocateElements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GrowBuffer(ATL.lo* b, uint nNewSize)
    {
        uint capacity = (uint)(*(int*)((nint)b + 8));
        if (nNewSize > capacity)
        {
            if (*(int*)b == 0)
            {
                uint newCapacity = Math.Max((uint)(*(int*)((nint)b + 12)), nNewSize);
                // Each element takes 604 bytes, so the request is capacity times 604. A capacity
                // of 10 asks for 6040 bytes.
                void* data = Module1.calloc(newCapacity, 604u);
                *(int*)b = (int)data;
                if (data == null)
                {
                    return false;
                }
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
            else
            {
                uint growBy = (uint)(*(int*)((nint)b + 12));
                if (growBy == 0u)
                {
                    growBy = Math.Max(capacity >> 1, nNewSize - capacity);
                }
                uint newCapacity = Math.Max(nNewSize, growBy + capacity);
                CProblemReport.CInstalledFilesData.CFileData* newData = (CProblemReport.CInstalledFilesData.CFileData*)Module1.calloc(newCapacity, 604u);
                if (newData == null)
                {
                    return false;
                }
                RelocateElements(newData, (CProblemReport.CInstalledFilesData.CFileData*)(*(int*)b), (uint)(*(int*)((nint)b + 4)));
                Module1.free((void*)(*(int*)b));
                *(int*)b = (int)newData;
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
        }
        return true;
    }

    /// <summary>
    /// Calls dsx on each of nElements 604-byte elements in order. With zero elements no call is
    /// made.
    /// </summary>
    internal static unsafe void DestroyElements(CProblemReport.CInstalledFilesData.CFileData* pElements, uint nElements)
    {
        if (nElements > 0u)
        {
            CProblemReport.CInstalledFilesData.CFileData* element = pElements;
            uint remaining = nElements;
            do
            {
                dsx(element);
                element = (CProblemReport.CInstalledFilesData.CFileData*)((nint)element + 604);
                remaining = remaining - 1u;
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Same growth rules as GrowBuffer, for 4-byte elements moved with RelocateElements.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GrowBuffer(ATL.lq* b, uint nNewSize)
    {
        uint capacity = (uint)(*(int*)((nint)b + 8));
        if (nNewSize > capacity)
        {
            if (*(int*)b == 0)
            {
                uint newCapacity = Math.Max((uint)(*(int*)((nint)b + 12)), nNewSize);
                void* data = Module1.calloc(newCapacity, 4u);
                *(int*)b = (int)data;
                if (data == null)
                {
                    return false;
                }
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
            else
            {
                uint growBy = (uint)(*(int*)((nint)b + 12));
                if (growBy == 0u)
                {
                    growBy = Math.Max(capacity >> 1, nNewSize - capacity);
                }
                uint newCapacity = Math.Max(nNewSize, growBy + capacity);
                ju* newData = (ju*)Module1.calloc(newCapacity, 4u);
                if (newData == null)
                {
                    return false;
                }
                RelocateElements(newData, (ju*)(*(int*)b), (uint)(*(int*)((nint)b + 4)));
                Module1.free((void*)(*(int*)b));
                *(int*)b = (int)newData;
                *(int*)((nint)b + 8) = (int)newCapacity;
            }
        }
        return true;
    }

    /// <summary>
    /// Calls dtp on each of nElements 4-byte entries, moving 4 bytes per step. With zero elements
    /// no call is made.
    /// </summary>
    internal static unsafe void DestroyElements(ju* pElements, uint nElements)
    {
        if (nElements > 0u)
        {
            ju* element = pElements;
            uint remaining = nElements;
            do
            {
                dtp(element);
                element = (ju*)((nint)element + 4);
                remaining = remaining - 1u;
            }
            while (remaining > 0u);
        }
    }
}
