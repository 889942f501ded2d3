/*
 * Lifetime and accessor helpers for native structures, reached through raw pointers stored as
 * 32-bit ints at fixed byte offsets. Constructors fill fields in place, and destructors free owned
 * buffers, release shared string data or hand off to container cleanup routines. Several buffers
 * can sit either in inline storage just after their pointer field or on the heap, and they are
 * freed only when the pointer has left that inline area. Failures are reported by calling bsa with
 * an integer code, and Win32 errors from trace control are first turned into HRESULTs. The
 * GC-handle helpers expect AllocHandle first, then GetTarget or SetTarget, and FreeHandle last.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
  /// <summary>
  /// Reads a 4-byte length from the archive, then returns a pointer into the archive's own buffer
  /// instead of copying. Offset 0 holds the buffer base, offset 4 the total size and offset 8 the
  /// read position. Example: base B, position 10, length 6, size 20 gives *pData = B+10 and moves
  /// the position to 16. A zero length leaves both outputs at 0.
  /// </summary>
  internal static unsafe void cii(LicenseSerializationHelpers.CBinaryDeserilizationArchive* b, byte** pData, uint* nDataSize)
  {
    *(int*) pData = 0;
    *(int*) nDataSize = 0;
    // The length is read straight into nDataSize, so that is what the next check sees.
    if ((int) cig((CByteStream*) b, (byte*) nDataSize, 4U) == 0)
      bsa(-1593179856);
    if (*(int*) nDataSize != 0)
    {
      // The length must not exceed the bytes cif reports as remaining.
      if ((uint) cif((CByteStream*) b) < (uint) *(int*) nDataSize)
        bsa(-1593179870);
      *(int*) pData = *(int*) ((nint) b + 8) + *(int*) b;
      uint num = (uint) (*(int*) ((nint) b + 8) + *(int*) nDataSize);
      // The position only moves when the new position still fits within the size at offset 4.
      if (num <= (uint) *(int*) ((nint) b + 4))
        *(int*) ((nint) b + 8) = (int) num;
    }
  }

  /// <summary>
  /// Fills a CInfoItem: id at offset 0, table type at 4, field type at 8 and a string at 12. The
  /// string shares sData's data block and does not copy the characters.
  /// </summary>
  internal static unsafe HardwareInventory.CInfoItem* cil(
    HardwareInventory.CInfoItem* b,
    HardwareInventory.TableType.Enum TableType,
    HardwareInventory.FieldType.Enum FieldType,
    ATL.bz* sData,
    int nId)
  {
    *(int*) b = nId;
    *(int*) ((nint) b + 4) = (int) TableType;
    *(int*) ((nint) b + 8) = (int) FieldType;
    HardwareInventory.CInfoItem* objPtr = (HardwareInventory.CInfoItem*) ((nint) b + 12);
    // String data keeps its header 16 bytes before the characters. ccc receives that header, and
    // the field stores the character pointer 16 bytes past the header it returns.
    ATL.CStringData* cstringDataPtr = ccc(*(int*) sData - 16);
    *(int*) objPtr = (int) ((nint) cstringDataPtr + 16);
    return b;
  }

  internal static unsafe void cin(HardwareInventory.CInfoItem* b)
  {
    // Releases the string at offset 12 by passing its header, the characters minus 16, to buu.
    // This is the counterpart of the share taken in cil.
    ATL.bz* objPtr = (ATL.bz*) ((nint) b + 12);
    buu(*(int*) objPtr - 16);
  }

  internal static unsafe void cio(HardwareInventory.CInfoItemList* b)
  {
    dhd((ATL.kv*) b);
  }

  internal static unsafe void cir(LicenseHelpers.CSimpleLicenseData.CExtensionV2* b)
  {
    // Runs the base cleanup first, then frees the separate buffer at offset 20 if there is one.
    dha((ATL.ku*) b);
    uint num = (uint) *(int*) ((nint) b + 20);
    if (num == 0U)
      return;
    free(num);
  }

  internal static unsafe void cis(LicenseHelpers.CSimpleLicenseData.CExtensionV3* b)
  {
    uint num = (uint) *(int*) b;
    if (num == 0U)
      return;
    free(num);
  }

  internal static unsafe void cix(gn* b) => dge((ATL.kn*) b);

  /// <summary>
  /// Sets the byte flag at offset 0 and zeroes the 64-bit values at offsets 8 and 16 before cjb
  /// runs.
  /// </summary>
  internal static unsafe CTimeAccumulator* ConstructTimeAccumulator(CTimeAccumulator* b, [MarshalAs(UnmanagedType.U1)] bool bStart)
  {
    *(sbyte*) b = (sbyte) 1;
    *(long*) ((nint) b + 8) = 0L;
    *(long*) ((nint) b + 16 /*0x10*/) = 0L;
    cjb(b, true);
    // The start value is read again after cjb, so cja only fills it when bStart is set and the
    // value is still zero.
    if (bStart && *(long*) ((nint) b + 8) == 0L)
      *(long*) ((nint) b + 8) = (long) cja(b);
    return b;
  }

  internal static unsafe void AttachFileHandle(CProblemReport.CFileStream* b, void* hFile)
  {
    // The field is cleared before the old handle is closed, and the new handle is stored only
    // afterwards.
    void* voidPtr1 = (void*) (nint)(*(int*) ((nint) b + 80 /*0x50*/));
    *(int*) ((nint) b + 80 /*0x50*/) = 0;
    if (voidPtr1 != null)
      CloseHandle(voidPtr1);
    *(int*) ((nint) b + 80 /*0x50*/) = (int) (nint) hFile;
  }

  internal static unsafe CProblemReport.CWaitObjects* AddWaitObject(
    CProblemReport.CWaitObjects* b,
    void* hEvent)
  {
    // The check uses the count at offset 4 as it is before this handle is appended.
    if ((uint) *(int*) ((nint) b + 4) > 64U /*0x40*/)
      bsa(-1593178710);
    dfn((ATL.go*) b, hEvent);
    return b;
  }

  /// <summary>
  /// Walks the singly linked list, with the next pointer at node offset 0, and counts nodes whose
  /// int at offset 32 is nonzero. An empty list returns 0.
  /// </summary>
  internal static unsafe uint ckw(CProblemReport.CAttachmentFiles* b)
  {
    uint num = 0;
    __POSITION* positionPtr1 = *(__POSITION**) b;
    if (positionPtr1 != null)
    {
      do
      {
        __POSITION* pVoid0 = positionPtr1;
        positionPtr1 = *(__POSITION**) positionPtr1;
        if (*(int*) ((nint) pVoid0 + 32 /*0x20*/) != 0)
          ++num;
      }
      while (positionPtr1 != null);
    }
    return num;
  }

  /// <summary>
  /// Returns the first node whose type at offset 8 equals Type and whose path at offset 12 matches
  /// sPath, ignoring case. Returns null when no node matches.
  /// </summary>
  internal static unsafe __POSITION* FindAttachmentFile(
    CProblemReport.CAttachmentFiles* b,
    CProblemReport.CAttachmentFile._TYPE Type,
    ATL.cr* sPath)
  {
    __POSITION* pVoid0 = *(__POSITION**) b;
    while (pVoid0 != null)
    {
      if (*(int*) ((nint) pVoid0 + 8) == (int) Type)
      {
        if (_wcsicmp((char*) *(int*) ((nint) pVoid0 + 12), (char*) *(int*) sPath) == 0)
          return pVoid0;
      }
      pVoid0 = *(__POSITION**) pVoid0;
    }
    return null;
  }

  internal static unsafe int QueryVolumeInformation(CProblemReport.CSystemData.CDriveData* b)
  {
    // The root path comes from offset 0. The volume name goes into 64 chars at offset 8, serial,
    // max component length and flags into offsets 136, 140 and 144, and the file-system name into
    // 64 chars at 148, which ends at 276.
    if (GetVolumeInformationW((char*) (nint)(*(int*) b), (char*) ((nint) b + 8), 64U /*0x40*/, (uint*) ((nint) b + 136), (uint*) ((nint) b + 140), (uint*) ((nint) b + 144), (char*) ((nint) b + 148), 64U /*0x40*/) != 0)
    {
      *(int*) ((nint) b + 276) = 1;
      return 1;
    }
    // On failure, cla is called and the valid flag at offset 276 stays untouched.
    cla(b);
    return 0;
  }

  internal static unsafe int QueryDiskFreeSpace(CProblemReport.CSystemData.CDriveData* b)
  {
    int num1 = *(int*) b;
    CProblemReport.CSystemData.CDriveData* a4 = (CProblemReport.CSystemData.CDriveData*) ((nint) b + 280);
    CProblemReport.CSystemData.CDriveData* a3_1 = (CProblemReport.CSystemData.CDriveData*) ((nint) b + 288);
    CProblemReport.CSystemData.CDriveData* a2_1 = (CProblemReport.CSystemData.CDriveData*) ((nint) b + 296);
    // The three 64-bit outputs are stored at offsets 280, 288 and 296 of the drive record.
    int num2 = GetDiskFreeSpaceExW(num1, (_ULARGE_INTEGER*) a4, (_ULARGE_INTEGER*) a3_1, (_ULARGE_INTEGER*) a2_1);
    if (num2 != 0)
    {
      *(int*) ((nint) b + 304) = 1;
      return 1;
    }
    *(long*) a4 = 0L;
    *(long*) a3_1 = 0L;
    *(long*) a2_1 = 0L;
    *(int*) ((nint) b + 304) = 1;
    return 0;
  }

  internal static unsafe CProblemReport.CInstalledFilesData.CFileDatas* ConstructFileDatas(
    CProblemReport.CInstalledFilesData.CFileDatas* b)
  {
    // ConstructProcessDatas uses the same sizing arguments for the process map.
    dit((ATL.lg*) b, 17U, 0.75f, 0.25f, 2.25f, 10U);
    return b;
  }

  internal static unsafe uint GetKeys(
    CProblemReport.CPerformanceStatusData.CProcessTcpIpData* b,
    ATL.gx* OutKeys)
  {
    // Clears OutKeys first, so the result holds only this map's keys.
    SetCount(OutKeys, 0U, -1);
    ATL.gz* a0 = (ATL.gz*) ((nint) b + 4);
    __POSITION* positionPtr1 = djk(a0);
    if (positionPtr1 != null)
    {
      do
      {
        ATL.gz.CNode* pVoid0 = (ATL.gz.CNode*) positionPtr1;
        // Steps to the next node before the current one is used.
        positionPtr1 = (__POSITION*) dqe(a0, (ATL.gz.CNode*) positionPtr1);
        if (pVoid0 != null)
          djm(OutKeys, (ulong) *(long*) pVoid0);
      }
      while (positionPtr1 != null);
    }
    // Returns the element count kept at offset 4 of OutKeys.
    return (uint) *(int*) ((nint) OutKeys + 4);
  }

  internal static unsafe void CopyMap(
    CProblemReport.CPerformanceStatusData.CProcessTcpIpData* b,
    ATL.gz* Source,
    ATL.gz* Destination)
  {
    // Destination is cleared first, so it ends up as an exact copy of Source.
    djj(Destination);
    __POSITION* positionPtr1 = djk(Source);
    if (positionPtr1 != null)
    {
      do
      {
        ATL.gz.CNode* pVoid0 = (ATL.gz.CNode*) positionPtr1;
        positionPtr1 = (__POSITION*) dqe(Source, (ATL.gz.CNode*) positionPtr1);
        if (pVoid0 != null)
          dji(Destination, (ulong) *(long*) pVoid0, (std.gy*) ((nint) pVoid0 + 8));
      }
      while (positionPtr1 != null);
    }
  }

  internal static unsafe uint GetCounterNames(
    CProblemReport.CPerformanceStatusData.CPerformanceCounters* b,
    ATL.fh* OutCounterNames)
  {
    // Same pattern as GetKeys, over the list at offset 48, copying each node's int at offset 0
    // into the cleared output.
    cdu(OutCounterNames, 0U, -1);
    ATL.lk* a0 = (ATL.lk*) ((nint) b + 48 /*0x30*/);
    __POSITION* positionPtr1 = djz(a0);
    if (positionPtr1 != null)
    {
      do
      {
        ATL.lk.CNode* pVoid0 = (ATL.lk.CNode*) positionPtr1;
        positionPtr1 = (__POSITION*) dqw(a0, (ATL.lk.CNode*) positionPtr1);
        if (pVoid0 != null)
          cda(OutCounterNames, *(int*) pVoid0);
      }
      while (positionPtr1 != null);
    }
    return (uint) *(int*) ((nint) OutCounterNames + 4);
  }

  internal static unsafe void crn(ATL.hi* b)
  {
    // Frees the buffer and zeroes the field, so a later free finds a null pointer.
    free((uint) *(int*) b);
    *(int*) b = 0;
  }

  internal static unsafe void crp(CProblemReport.CInstalledFilesData.CFileDatas* b)
  {
    diy((ATL.lg*) b);
  }

  internal static unsafe void crq(_SystemHelper.CDevices* b)
  {
    dhm((ATL.kx*) b);
  }

  internal static unsafe void crt(CProblemReport.CWaitObjects* b)
  {
    uint num = (uint) *(int*) b;
    if (num == 0U)
      return;
    free(num);
  }

  internal static unsafe void crw(Storage._BlockReaderHelper.CMultiBlockReader* b)
  {
    // Only the buffer at offset 4 is owned here; it is freed and the field is zeroed.
    free((uint) *(int*) ((nint) b + 4));
    *(int*) ((nint) b + 4) = 0;
  }

  internal static unsafe void crx(Storage.CFile.CBlock* b)
  {
    // Offset 4 is inline storage. Only a pointer that has moved elsewhere is heap memory and gets
    // freed.
    if (!(*(int*) b == (int) ((nint) b + 4)))
      dbv((ATL.jp*) b);
  }

  internal static unsafe void cry(std.hn* b)
  {
    // Releases the string whose characters start 16 bytes past the header passed to buu.
    buu(*(int*) b - 16 /*0x10*/);
  }

  internal static unsafe void crz(ho* b) => djc((ATL.li*) b);

  internal static unsafe void csa(gu* b)
  {
    uint num = (uint) *(int*) b;
    if (num == 0U)
      return;
    // Destroys the number of elements held at offset 4 before the array memory itself is freed.
    DestroyElements((CProblemReport.CArchiveData.CDirectoryData*) num, (uint) *(int*) ((nint) b + 4));
    free((uint) *(int*) b);
  }

  internal static unsafe void csf(
    CProblemReport.CPerformanceStatusData.CProcessTcpIpData* b)
  {
    djl((ATL.gz*) ((nint) b + 4));
  }

  internal static unsafe void csg(ATL.hq* b)
  {
    free((uint) *(int*) b);
    *(int*) b = 0;
  }

  internal static unsafe void cso(gt* b) => dke((ATL.lm*) b);

  internal static unsafe void csq(hx* b)
  {
    dlb((ATL.lt*) ((nint) b + 4));
  }

  internal static unsafe void csu(ia* b)
  {
    uint num = (uint) *(int*) b;
    if (num == 0U)
      return;
    // Same as csa: destroys the elements up to the count at offset 4, then frees the array.
    DestroyElements((CProblemReport.CStageInfo*) num, (uint) *(int*) ((nint) b + 4));
    free((uint) *(int*) b);
  }

  internal static unsafe void csx(CProblemReport.CInstalledFilesData* b)
  {
    diy((ATL.lg*) b);
  }

  internal static unsafe void csz(CProblemReport.CAttachmentFiles* b)
  {
    dpe((ATL.ld*) b);
  }

  internal static unsafe void ctk(ig* b)
  {
    dlj((ATL.lu*) ((nint) b + 4));
  }

  internal static unsafe CRunningProcesses.CProcessDatas* ConstructProcessDatas(
    CRunningProcesses.CProcessDatas* b)
  {
    // Builds the map with the same sizing arguments that ConstructFileDatas uses.
    dhz((ATL.lb*) b, 17U, 0.75f, 0.25f, 2.25f, 10U);
    return b;
  }

  [SecuritySafeCritical]
  internal static unsafe Support.IProblemReportHandler GetTarget(il* b)
  {
    // The field holds a GCHandle created by AllocHandle with a null target. SetTarget sets the handler and FreeHandle
    // frees the handle and zeroes the field.
    GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) b);
    return (Support.IProblemReportHandler) gcHandle.Target;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe il* SetTarget(il* b, Support.IProblemReportHandler t)
  {
    // The handle must come from AllocHandle. Replacing its target does not allocate a new handle.
    GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) b);
    gcHandle.Target = (object) t;
    return b;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void FreeHandle(il* b)
  {
    GCHandle gcHandle = (GCHandle) new IntPtr(*(int*) b);
    gcHandle.Free();
    *(int*) b = 0;
  }

  [SecuritySafeCritical]
  [DebuggerStepThrough]
  internal static unsafe il* AllocHandle(il* b)
  {
    *(int*) b = (int) ((IntPtr) GCHandle.Alloc((object) null)).ToPointer();
    return b;
  }

  internal static unsafe int GetTypeInfoCount(ATL.ii* b, uint* pctinfo)
  {
    // A null output pointer returns E_POINTER. Otherwise one type info is reported and S_OK is
    // returned.
    if ((IntPtr) pctinfo == (IntPtr) null)
      return -2147467261;
    *(int*) pctinfo = 1;
    return 0;
  }

  internal static unsafe void cva(ATL.iv* b)
  {
    if (!(*(int*) b == (int) ((nint) b + 4)))
      dad(b);
  }

  internal static unsafe void FreeAutoPtr(ATL.iw* b)
  {
    // Runs cvh on the owned object and then deletes it as a 72-byte block. The field is zeroed
    // even when it was already null.
    CProblemReport.ej* ejPtr1 = *(CProblemReport.ej**) b;
    if (ejPtr1 != null)
    {
      cvh(ejPtr1);
      delete((void*) ejPtr1, 72U);
    }
    *(int*) b = 0;
  }

  internal static unsafe ATL.iw* AssignAutoPtr(ATL.iw* b, ATL.iw* p)
  {
    // When both auto pointers hold the same object, nothing is freed. Self-assignment returns
    // unchanged; otherwise only p gives up the pointer, so b alone owns it.
    if (*(int*) b == *(int*) p)
    {
      if ((nint) b == (nint) p)
        return b;
      *(int*) p = 0;
      return b;
    }
    // Ownership moves: b's old object is freed, b takes p's object and p is zeroed. Example: b
    // holds X and p holds Y, so X is deleted, b holds Y and p holds null.
    FreeAutoPtr(b);
    CProblemReport.ej* ejPtr1 = *(CProblemReport.ej**) p;
    *(int*) p = 0;
    *(int*) b = (int) ejPtr1;
    return b;
  }

  internal static unsafe void DestroyAutoPtr(ATL.iw* b)
  {
    FreeAutoPtr(b);
  }

  internal static unsafe void CloseTraceHandle(EventTrace.iz* b)
  {
    ulong num = das(b);
    // Both the 32-bit and the 64-bit all-ones values count as no open trace, so CloseTrace is
    // skipped for them.
    if (uint.MaxValue != num && ulong.MaxValue != num)
      CloseTrace(dat(b, uint.MaxValue));
  }

  internal static unsafe void StopTrace(EventTrace.iz* b)
  {
    // The properties block at offset 48 is reused for the stop request after its field at offset
    // 108 is zeroed.
    _EVENT_TRACE_PROPERTIES* p1 = *(_EVENT_TRACE_PROPERTIES**) ((nint) b + 48 /*0x30*/);
    *(int*) ((nint) p1 + 108) = 0;
    ulong num1 = daq(b);
    if (uint.MaxValue != num1 && ulong.MaxValue != num1)
    {
      // Control code 1 stops the session. When a handle is available the stop is made by handle,
      // and success returns at once.
      if (0U == ControlTraceW(dar(b, uint.MaxValue), (char*) null, p1, 1U))
        return;
      uint num3 = GetLastError();
      // HRESULT_FROM_WIN32: a positive error keeps its low 16 bits and gains the 0x80070000
      // prefix. Example: error 5 becomes 0x80070005. Zero is passed through as it is.
      uint hr = (int) num3 > 0 ? num3 & (uint) ushort.MaxValue | 2147942400U : num3;
      bsa((int) hr);
    }
    char* c = *(char**) ((nint) b + 4148 /*0x1034*/);
    // The stop is made by session name, from the pointer at offset 4148, with a zero handle.
    if (0U == ControlTraceW(0UL, c, p1, 1U))
      return;
    uint num4 = GetLastError();
    uint hr1 = (int) num4 > 0 ? num4 & (uint) ushort.MaxValue | 2147942400U : num4;
    bsa((int) hr1);
  }

  internal static unsafe CProblemReport.CArchiveData.CArchiveDirectory* cvx(ja* b)
  {
    // Returns the value 8 bytes into the current node at offset 4. A null node is reported with
    // E_FAIL.
    __POSITION* positionPtr = *(__POSITION**) ((nint) b + 4);
    if (positionPtr == null)
      bsa(-2147467259);
    return (CProblemReport.CArchiveData.CArchiveDirectory*) ((nint) positionPtr + 8);
  }

  internal static unsafe void FreeAlignedBuffer(ATL.jd* b)
  {
    uint num = (uint) *(int*) b;
    if (num == 0U)
      return;
    _aligned_free(num);
  }

  internal static unsafe int cws(void* pv, _GUID* riid, void** ppv)
  {
    return (IntPtr) pv == (IntPtr) null ? dbc(0, riid, ppv) : dbb(pv, riid, ppv);
  }

  internal static unsafe char* cwx() => null;

  internal static unsafe void cxa(jh* b)
  {
  }

  internal static unsafe ATL.bz* cxf(jl* b)
  {
    __POSITION* positionPtr = *(__POSITION**) ((nint) b + 4);
    if (positionPtr == null)
      bsa(-2147467259);
    return (ATL.bz*) ((nint) positionPtr + 8);
  }

  /// <summary>
  /// When bKeepBuffer is set, elements are removed one at a time from the end until the count at
  /// offset 4 reaches zero. Otherwise doh clears everything in one call.
  /// </summary>
  internal static unsafe void cxi(gm* b, [MarshalAs(UnmanagedType.U1)] bool bKeepBuffer)
  {
    if (bKeepBuffer)
    {
      uint num;
      while (true)
      {
        num = (uint) *(int*) ((nint) b + 4);
        if ((int) num != 0)
          dhf((ATL.kw*) b, num - 1U, 1U);
        else
          break;
      }
    }
    else
      doh((ATL.kw*) b, 0U, -1);
  }

  internal static unsafe void cxj(cppdb.jm* b)
  {
    dbn(b, 0);
  }

  /// <summary>
  /// Sizes a buffer of nElements bytes that uses 32768 bytes of inline storage at offset 4 when it
  /// fits and the heap when it does not. Data already present is carried over when it moves between
  /// the two.
  /// </summary>
  internal static unsafe byte* cxn(ATL.jp* b, uint nElements)
  {
    if (nElements >= uint.MaxValue)
      bsa(-2147467259);
    uint num1 = (uint) *(int*) b;
    if (num1 == 0U)
    {
      // First use: requests over 32768 bytes are allocated with malloc, and smaller ones point at
      // the inline area.
      if (nElements > 32768U)
        dbx(b, nElements);
      else
        *(int*) b = (int) ((nint) b + 4);
      return (byte*) (*(int*) b);
    }
    ATL.jp* voidPtr = (ATL.jp*) ((nint) b + 4);
    if (nElements > 32768U)
    {
      // Growing past the inline area: a new heap block is allocated, and all 32768 inline bytes
      // are copied into it. brw results 0 and 80 count as success.
      if ((nint) (nuint) num1 == (nint) voidPtr)
      {
        dbx(b, nElements);
        switch (brw((void*) (*(int*) b), nElements, (void*) voidPtr, 32768U /*0x8000*/))
        {
          case 0:
          case 80:
            return (byte*) (*(int*) b);
          case 12:
            bsa(-2147024882);
            bsa(-2147024809);
            break;
          case EINVAL:
          case ERANGE:
            bsa(-2147024809);
            break;
        }
        bsa(-2147467259);
      }
      // The buffer is already on the heap, so it is resized in place with realloc.
      dbw(b, nElements);
    }
    else
    {
      if ((nint) (nuint) num1 != (nint) voidPtr)
      {
        void* num2 = (void*) num1;
        // Shrinking to 32768 bytes or fewer from the heap: the first nElements bytes are copied
        // back into inline storage and the heap block is freed. Example: 100 bytes are copied,
        // then the pointer is set to the inline area.
        switch (brw((void*) voidPtr, 32768U /*0x8000*/, num2, nElements))
        {
          case 0:
          case 80:
            dbv(b);
            break;
          case 12:
            bsa(-2147024882);
            bsa(-2147024809);
            dbv(b);
            break;
          case EINVAL:
          case ERANGE:
            bsa(-2147024809);
            dbv(b);
            break;
          default:
            bsa(-2147467259);
            break;
        }
      }
      *(int*) b = (int) voidPtr;
    }
    return (byte*) (*(int*) b);
  }

  internal static unsafe void cxo(ATL.jp* b)
  {
    if (*(int*) b == (int) ((nint) b + 4))
      return;
    dbv(b);
  }

  internal static unsafe void cxp(ATL.jq* b)
  {
    if (*(int*) b == (int) ((nint) b + 4))
      return;
    dby(b);
  }

  internal static unsafe void cxq(ATL.jr* b)
  {
    if (*(int*) b == (int) ((nint) b + 4))
      return;
    dca(b);
  }

  internal static unsafe void cxr(eh* b)
  {
  }

  /// <summary>
  /// The capacity field at offset 20 picks the storage. A capacity of 16 or more means a heap
  /// pointer at offset 0; smaller means characters stored inline at b. Example: capacity 15 uses
  /// the inline bytes.
  /// </summary>
  internal static unsafe sbyte* cxs(std.gd* b) => 16U <= (uint) *(int*) ((nint) b + 20) ? (sbyte*) *(int*) b : (sbyte*) b;

  internal static unsafe void** cyh(ju* b) => (void**) b;

  internal static unsafe void cyl(ATL.jw* b)
  {
    uint num = (uint) *(int*) b;
    if (num == 0U)
      return;
    // The lock object is 4 bytes past the stored pointer, and a null pointer means nothing is
    // held.
    LeaveCriticalSection(num + 4U);
  }

  internal static unsafe int cyo(ATL.cr* b, char* pszMore)
  {
    // PathAppendW writes into a buffer of 260 chars from cbi, and cah with -1 is called after the
    // write.
    int g = PathAppendW(cbi((ATL.fc*) b, 260), pszMore);
    cah((ATL.fc*) b, -1);
    return g;
  }

  internal static unsafe void cyp(ATL.cr* b)
  {
    PathAddBackslashW(cbi((ATL.fc*) b, 260));
    cah((ATL.fc*) b, -1);
  }

  internal static unsafe int cyr(ATL.ds* b, sbyte* psz)
  {
    // A null argument is reported with E_FAIL before the case-insensitive compare runs.
    if (psz == null)
      bsa(-2147467259);
    return _mbsicmp((uint) *(int*) b, (byte*) psz);
  }

  internal static unsafe int cys(ATL.bz* b, char* psz)
  {
    if (psz == null)
      bsa(-2147467259);
    return _wcsicmp((uint) *(int*) b, psz);
  }

  internal static unsafe ATL.bz* cyt(ATL.bz* b, char* pszSrc)
  {
    int nLen;
    if (pszSrc == null)
    {
      nLen = 0;
    }
    else
    {
      char* pszEnd = pszSrc;
      if (*(short*) pszSrc != (short) 0)
      {
        do
        {
          pszEnd = (char*) ((nint) pszEnd + 2);
        }
        while (*(short*) pszEnd != (short) 0);
      }
      // The length is the byte distance to the terminator divided by two. Example: "abc" spans 6
      // bytes, so nLen is 3. A null source gives 0.
      nLen = (int) ((nint) pszEnd - (nint) pszSrc >> 1);
    }
    cbk((ATL.fc*) b, pszSrc, nLen);
    return b;
  }

  internal static unsafe void cyw(ATL.ee* b)
  {
    buu(*(int*) b - 16 /*0x10*/);
  }

  internal static unsafe void cyz(CProblemReport.CFileStream* b)
  {
    dba((CProblemReport.ei*) b);
  }

  internal static unsafe void cza(CProblemReport.CStageInfo* b)
  {
    buu(*(int*) b - 16 /*0x10*/);
  }

  internal static unsafe void czd(std.jx* b)
  {
  }

  internal static unsafe void dad(ATL.iv* b)
  {
    free((uint) *(int*) b);
  }

  internal static unsafe void daj(ia* b, [MarshalAs(UnmanagedType.U1)] bool bKeepBuffer)
  {
    if (bKeepBuffer)
    {
      uint num;
      while (true)
      {
        num = (uint) *(int*) ((nint) b + 4);
        if ((int) num != 0)
          dki((ATL.ln*) b, num - 1U, 1U);
        else
          break;
      }
    }
    else
      SetCount((ATL.ln*) b, 0U, -1);
  }

  internal static unsafe void dau(_EVENT_RECORD* pEventRecord)
  {
    if (pEventRecord == null)
      return;
    // The context pointer stored at offset 96 of the event record identifies the trace object.
    // Records without one are ignored.
    EventTrace.iz* b = (EventTrace.iz*) (nint)(*(int*) ((nint) pEventRecord + 96 /*0x60*/));
    if (b == null)
      return;
    // When dav returns 0, ddx runs first, and then the record is handed to cno.
    if (0UL == dav(b))
      ddx(b);
    cno((CProblemReport.CPerformanceStatusData.CEventTrace*) b, pEventRecord);
  }

  internal static unsafe int daw(ATL.jd* b)
  {
    int num1 = dfh(ddy(0U));
    int num2 = ddy(ecm(*(int*) b, num1));
    return num2;
  }

  internal static unsafe void dbp(cppdb.jn* b, cppdb.backend.connection* v)
  {
    // Assigns a shared connection pointer. When edf returns zero for the old connection's counter
    // at offset 8, edb is called with it; then ede runs on the new connection's counter.
    cppdb.backend.connection* connectionPtr = (cppdb.backend.connection*) (nint)(*(int*) b);
    // Reassigning the same connection returns early, so the old one is never released before the
    // new one is taken.
    if (v == connectionPtr)
      return;
    if ((IntPtr) connectionPtr != (IntPtr) null)
    {
      if (edf((cppdb.atomic_counter*) ((nint) connectionPtr + 8)) == 0)
        edb(*(int*) b);
      *(int*) b = 0;
    }
    if (v != null)
      ede((cppdb.atomic_counter*) ((nint) v + 8));
    *(int*) b = (int) (nint) v;
  }

  internal static unsafe void dbv(ATL.jp* b)
  {
    free((uint) *(int*) b);
  }

  internal static unsafe void dbw(ATL.jp* b, uint nNewSize)
  {
    // On failure the result is null and E_OUTOFMEMORY is reported; the field is only overwritten
    // after that check.
    byte* pVoid1 = (byte*) realloc((uint) *(int*) b, nNewSize);
    if ((IntPtr) pVoid1 == (IntPtr) null)
      bsa(-2147024882);
    *(int*) b = (int) pVoid1;
  }

  internal static unsafe void dbx(ATL.jp* b, uint nBytes)
  {
    // A failed malloc is reported with E_OUTOFMEMORY before the field is set.
    byte* pVoid1 = (byte*) malloc(nBytes);
    if ((IntPtr) pVoid1 == (IntPtr) null)
      bsa(-2147024882);
    *(int*) b = (int) pVoid1;
  }

  internal static unsafe void dby(ATL.jq* b)
  {
    free((uint) *(int*) b);
  }

  internal static unsafe void dbz(ATL.jq* b, uint nBytes)
  {
    byte* pVoid1 = (byte*) malloc(nBytes);
    if ((IntPtr) pVoid1 == (IntPtr) null)
      bsa(-2147024882);
    *(int*) b = (int) pVoid1;
  }

  internal static unsafe void dca(ATL.jr* b)
  {
    free((uint) *(int*) b);
  }

  internal static unsafe void dcc(
    std.jy._Bxty* b)
  {
  }

  /// <summary>
  /// Always reports int.MaxValue as the limit, whatever the object holds.
  /// </summary>
  internal static unsafe uint dce(std.gd* b) => (uint) int.MaxValue;
}
