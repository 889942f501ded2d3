// The native functions the module calls and does not hold: Windows functions from their libraries,
// and the module's own native functions, which were not shipped (no body; a call fails at run time).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// brw and the first brx overload share the shape (void*, uint, void*, uint) and both return
    /// int, so only their names tell them apart; the brx overloads below repeat that shape for
    /// typed pointers.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int brw(void* p0, uint p1, void* p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int brx(void* p0, uint p1, void* p2, uint p3);

    /// <summary>
    /// The pointer type of the first and third arguments decides which brx body is bound, and both
    /// must have the same element type; casting them to void* switches the call to the untyped
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int brx(_SystemHelper.CDevice** p0, uint p1, _SystemHelper.CDevice** p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int brx(_SystemHelper.CDeviceClass* p0, uint p1, _SystemHelper.CDeviceClass* p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int brx(CProblemReport.CDescriptionField* p0, uint p1, CProblemReport.CDescriptionField* p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int brx(CProblemReport.CInstalledFilesData.CFileData* p0, uint p1, CProblemReport.CInstalledFilesData.CFileData* p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int brx(CRunningProcesses.CStackEntry* p0, uint p1, CRunningProcesses.CStackEntry* p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int brx(ju* p0, uint p1, ju* p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int brx(std.hn* p0, uint p1, std.hn* p2, uint p3);

    /// <summary>
    /// HINSTANCE__* is the Win32 module handle and HRSRC__* a resource handle, so the caller
    /// supplies a loaded module and one of its resources; the garbage collector does not track the
    /// returned pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ATL.ATLSTRINGRESOURCEIMAGE* bsf(HINSTANCE__* p0, HRSRC__* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern HINSTANCE__* bsh(uint p0, int p1);

    /// <summary>
    /// After its first void*, its parameter types appear in the same order as CreateFileW's (a wide
    /// name, two uints, security attributes, two uints, a handle), and it also returns void*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void* bua(void* p0, char* p1, uint p2, uint p3, _SECURITY_ATTRIBUTES* p4, uint p5, uint p6, void* p7);

    /// <summary>
    /// buu has three overloads, and the argument decides which one is bound: an int expression
    /// binds the int one, a CStringData* binds this one, and any other pointer type converts only
    /// to the void* one.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void buu(ATL.CStringData* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void buu(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void buu(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void bwv(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void bzv(ATL.ev* p0);

    /// <summary>
    /// caa and caf differ only in their string pointer: sbyte* for 8-bit text here and char* for
    /// 16-bit text in caf.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void caa(int p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cab(ATL.bz* p0, HINSTANCE__* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void caf(int p0, char* p1);

    /// <summary>
    /// cah, cbi, cbj and ccf each have a CSimpleStringW* overload and an ATL.fc* overload whose
    /// other parameters are equal, so the pointer type alone chooses the body.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cah(ATL.CSimpleStringW* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cah(ATL.fc* p0, int p1);

    /// <summary>
    /// cai and the first cbi overload share the signature char*(CSimpleStringW*, int); the returned
    /// char* is a raw pointer that the garbage collector does not track.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern char* cai(ATL.CSimpleStringW* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern uint cax(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cay(ATL.CTempBufferChars* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern char* cbi(ATL.CSimpleStringW* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern char* cbi(ATL.fc* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cbj(ATL.CSimpleStringW* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cbj(ATL.fc* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cbk(ATL.fc* p0, char* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cbo(ATL.CTempBufferBytes* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cbr(ATL.CComCritSect* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cbs(ATL.CCriticalSectionWrapper* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int cbu(uint p0);

    /// <summary>
    /// Both ccc overloads return a CStringData*; an int literal such as 0 binds the int overload,
    /// while a null literal binds this pointer overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ATL.CStringData* ccc(ATL.CStringData* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ATL.CStringData* ccc(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ccf(ATL.CSimpleStringW* p0, char* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ccf(ATL.fc* p0, char* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cci(ATL.fm* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ccl(ATL.ds* p0, HINSTANCE__* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cco(ATL.fc* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ccq(ATL.fy* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ccr(ATL.fy* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cda(ATL.fh* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cds(ATL.fc* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cdu(ATL.fh* p0, uint p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ced(int p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ces(CFindFiles* p0);

    /// <summary>
    /// CharLowerW lowers the characters in place and returns a pointer, so the buffer must be
    /// writable and stay at a fixed address for the whole call.
    /// </summary>
    [DllImport("user32", SetLastError = true)]
    internal static unsafe extern char* CharLowerW(char* p0);

    /// <summary>
    /// The result points into the same buffer, so it stays valid only as long as that buffer does.
    /// </summary>
    [DllImport("user32", SetLastError = true)]
    internal static unsafe extern char* CharNextW(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ulong chd(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ulong che(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern uint cif(CByteStream* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int cig(CByteStream* p0, byte* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int cja(CTimeAccumulator* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cjb(CTimeAccumulator* p0, bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ckp(CProblemReport.CAttachmentFile* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cla(CProblemReport.CSystemData.CDriveData* p0);

    /// <summary>
    /// Releases a kernel handle, such as one from CreateFileW; each handle is closed once, and
    /// after that its value may be reused for another object.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern void CloseHandle(void* p0);

    /// <summary>
    /// CloseTrace and ControlTraceW take the trace handle as a ulong and report failure through
    /// their uint result, a Win32 error code where 0 means success.
    /// </summary>
    [DllImport("advapi32", SetLastError = true)]
    internal static unsafe extern uint CloseTrace(ulong p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cmx(CProblemReport.CArchiveData.CDirectoryData* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cno(CProblemReport.CPerformanceStatusData.CEventTrace* p0, _EVENT_RECORD* p1);

    /// <summary>
    /// The first argument is reserved and must be null, and the uint holds COINIT flags; every
    /// successful call, including one reporting that the thread was already initialized, must be
    /// balanced by one CoUninitialize on the same thread.
    /// </summary>
    [DllImport("ole32", SetLastError = true)]
    internal static unsafe extern int CoInitializeEx(void* p0, uint p1);

    [DllImport("advapi32", SetLastError = true)]
    internal static unsafe extern uint ControlTraceW(ulong p0, char* p1, _EVENT_TRACE_PROPERTIES* p2, uint p3);

    /// <summary>
    /// Must run on the thread that called CoInitializeEx, once for each successful initialization
    /// there.
    /// </summary>
    [DllImport("ole32", SetLastError = true)]
    internal static unsafe extern void CoUninitialize();

    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern int CreateDirectoryW(char* p0, int p1);

    /// <summary>
    /// Signals failure with INVALID_HANDLE_VALUE, the pointer value -1, not with null, so a null
    /// check does not catch a failed open; the reason sits in the last error, which SetLastError =
    /// true keeps for Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern void* CreateFileW(char* p0, uint p1, uint p2, _SECURITY_ATTRIBUTES* p3, uint p4, uint p5, void* p6);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void csd(CProblemReport.CArchiveData.CArchiveDirectory* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cvh(CProblemReport.ej* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void cvz(DataStorage.h.__l9.jc* p0, cppdb.session* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ulong daq(EventTrace.iz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ulong dar(EventTrace.iz* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ulong das(EventTrace.iz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ulong dat(EventTrace.iz* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ulong dav(EventTrace.iz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dba(CProblemReport.ei* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dbb(void* p0, _GUID* p1, void** p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dbc(int p0, _GUID* p1, void** p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dbn(cppdb.jm* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ddx(EventTrace.iz* p0);

    /// <summary>
    /// An int expression or a plain literal such as 5 binds ddy(int), while a uint variable or a
    /// literal with a u suffix such as 5u binds ddy(uint).
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int ddy(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int ddy(uint p0);

    /// <summary>
    /// Returns nonzero on success and 0 on failure, with the reason in the saved last error; a
    /// read-only file cannot be deleted until that attribute is cleared, for example with
    /// SetFileAttributesW.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern int DeleteFileW(char* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dfh(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dfn(ATL.go* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dfx(ATL.kk* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dge(ATL.kn* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dgy(ATL.ks* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dha(ATL.ku* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dhd(ATL.kv* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dhf(ATL.kw* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dhm(ATL.kx* p0);

    /// <summary>
    /// dhz and dit share the shape (pointer, uint, three floats, uint) on ATL.lb and ATL.lg;
    /// because the three floats have the same type, swapping two of them causes no compiler error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dhz(ATL.lb* p0, uint p1, float p2, float p3, float p4, uint p5);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dio(ATL.le* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dir(ATL.lf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dit(ATL.lg* p0, uint p1, float p2, float p3, float p4, uint p5);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void diy(ATL.lg* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int djc(ATL.li* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dji(ATL.gz* p0, ulong p1, std.gy* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void djj(ATL.gz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern __POSITION* djk(ATL.gz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void djl(ATL.gz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void djm(ATL.gx* p0, ulong p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern __POSITION* djz(ATL.lk* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dke(ATL.lm* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dki(ATL.ln* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dlb(ATL.lt* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dlj(ATL.lu* p0);

    /// <summary>
    /// Two CStageInfo pointers of the same type plus a uint, so the compiler cannot catch the
    /// pointers passed in reverse order; dtr repeats this shape for ulong.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dlw(CProblemReport.CStageInfo* p0, CProblemReport.CStageInfo* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dmx(uint p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void doh(ATL.kw* p0, uint p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dos(ATL.la* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dpe(ATL.ld* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dpo(ATL.lg* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dqa(ATL.gz* p0, uint p1);

    /// <summary>
    /// dqe and dqw take a container pointer and a pointer to that container type's nested CNode,
    /// and return a __POSITION*, as djk and djz do from the container alone. A node of another
    /// container type does not compile, but a node from another instance of the same type does.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern __POSITION* dqe(ATL.gz* p0, ATL.gz.CNode* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dqk(ATL.lj* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dqs(ATL.lk* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern __POSITION* dqw(ATL.lk* p0, ATL.lk.CNode* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int drp(ATL.lt* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int drw(ATL.lu* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dsr(CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dsx(CProblemReport.CInstalledFilesData.CFileData* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dtl(ATL.le.CNode* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dtr(ulong* p0, ulong* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dut(_SystemHelper.CDevice** p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void duw(ATL.la* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dva(ATL.lb* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dvb(ATL.lb* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dvg(ATL.lb* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dvn(ATL.lg* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dvp(ATL.lg* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dvs(ATL.gz* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dvv(ATL.gz* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dvw(ulong* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dvx(ATL.lj* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dvz(ATL.lj* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dwa(ATL.lk* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dwd(ATL.lk* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern bool dwe(ATL.ll* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dwf(CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dwg(CProblemReport.CStageInfo* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern bool dwh(ATL.lr* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dwi(CProblemReport.CArchiveData.CDirectoryData* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dwk(ATL.ls* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int dwl(ATL.ls* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dwq(ATL.ls* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dwr(ATL.lt* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dwt(ATL.lt* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dwu(ATL.lu* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dww(ATL.lu* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void dxr(CRunningProcesses.CModuleInfo* p0, uint p1);

    /// <summary>
    /// Takes the same _RTL_CRITICAL_SECTION pointer type as EnterCriticalSection and
    /// LeaveCriticalSection, so the section passed here must also stay at a fixed address.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int eci(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

    /// <summary>
    /// ecm has an (int, int) overload and a (void*, int) overload; a pointer as the first argument
    /// binds this one's partner, and an integer binds this one.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int ecm(int p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int ecm(void* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void edb(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ede(cppdb.atomic_counter* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int edf(cppdb.atomic_counter* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void edx(void* p0);

    /// <summary>
    /// Blocks until the calling thread owns the section. Each entry must be matched by a
    /// LeaveCriticalSection on the same thread, and the section must be initialized and stay at one
    /// address for its whole life, so it cannot live in a movable managed object.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern int GetDiskFreeSpaceExW(int p0, _ULARGE_INTEGER* p1, _ULARGE_INTEGER* p2, _ULARGE_INTEGER* p3);

    /// <summary>
    /// Returns INVALID_FILE_ATTRIBUTES, a value with every bit set, when the path cannot be read,
    /// so test for that value before testing any single attribute bit.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern uint GetFileAttributesW(char* p0);

    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern uint GetLastError();

    /// <summary>
    /// A null name gives the handle of the process's executable; the handle is not reference
    /// counted and must not be freed.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern HINSTANCE__* GetModuleHandleW(char* p0);

    /// <summary>
    /// The 16-bit language identifier holds the primary language in its low 10 bits and the
    /// sublanguage in its top 6 bits.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern ushort GetSystemDefaultLangID();

    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern int GetVolumeInformationW(char* p0, char* p1, uint p2, uint* p3, uint* p4, uint* p5, char* p6, uint p7);

    /// <summary>
    /// The length does not count the terminator and can be larger than the text GetWindowTextW
    /// later copies, so the buffer passed there needs the length plus one chars.
    /// </summary>
    [DllImport("user32", SetLastError = true)]
    internal static unsafe extern int GetWindowTextLengthW(void* p0);

    /// <summary>
    /// Copies at most p2 - 1 characters plus a terminating null and returns the count without the
    /// null; for the title "abcde" with p2 of 4, it writes "abc" and returns 3.
    /// </summary>
    [DllImport("user32", SetLastError = true)]
    internal static unsafe extern int GetWindowTextW(void* p0, char* p1, int p2);

    /// <summary>
    /// Called by the owning thread once for each of its earlier EnterCriticalSection calls; other
    /// threads can enter only after the last of these calls.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern void LeaveCriticalSection(uint p0);

    /// <summary>
    /// With a source length of -1, the input must be null-terminated and the returned count
    /// includes the terminator. With a destination size of 0, nothing is written and the needed
    /// size in chars is returned, so a caller can size the buffer first.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    /// <summary>
    /// Writes into the given buffer, so it needs room for one more character; a path that already
    /// ends in a backslash is left unchanged.
    /// </summary>
    [DllImport("shlwapi", SetLastError = true)]
    internal static unsafe extern void PathAddBackslashW(char* p0);

    /// <summary>
    /// Joins p1 onto p0 in place with one backslash between them; p0 must hold at least MAX_PATH
    /// (260) characters, and the call returns 0 on failure.
    /// </summary>
    [DllImport("shlwapi", SetLastError = true)]
    internal static unsafe extern int PathAppendW(char* p0, char* p1);

    /// <summary>
    /// The result points into the buffer passed in, just after the last separator, so it stays
    /// valid only as long as that buffer does; for a path without a separator it is the start of
    /// the string.
    /// </summary>
    [DllImport("shlwapi", SetLastError = true)]
    internal static unsafe extern char* PathFindFileNameW(char* p0);

    /// <summary>
    /// p2 counts the pointer-sized values that p3 points to; control returns to the caller only if
    /// a handler continues execution.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern void RaiseException(uint p0, uint p1, uint p2, void* p3);

    /// <summary>
    /// Returns nonzero on success and stores the byte count through p3; on a handle opened without
    /// overlapped I/O, a successful call that stores 0 bytes means end of file.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern int ReadFile(void* p0, void* p1, uint p2, uint* p3, void* p4);

    /// <summary>
    /// Returns its Win32 error code directly, 0 on success, rather than through the last error. p5
    /// is the data size in bytes, so a 5-character UTF-16 string with its terminator takes (5 + 1)
    /// * 2 = 12 bytes.
    /// </summary>
    [DllImport("advapi32", SetLastError = true)]
    internal static unsafe extern int RegSetValueExW(void* p0, char* p1, uint p2, uint p3, byte* p4, uint p5);

    /// <summary>
    /// Returns the mode that was in effect before, which a caller needs in order to restore it; the
    /// mode applies to the whole process, so it affects other threads too.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern uint SetErrorMode(uint p0);

    /// <summary>
    /// Returns nonzero on success; an event that is already signaled stays signaled.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern int SetEvent(void* p0);

    /// <summary>
    /// Replaces the whole attribute set with p1 instead of adding bits, so clearing one flag means
    /// reading the current bits with GetFileAttributesW, changing that bit and writing them back.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern void SetFileAttributesW(char* p0, uint p1);

    /// <summary>
    /// Converts p1 into p0 to the VARTYPE given in p3, with flags in p2; p0 and p1 may be the same
    /// variant for an in-place change, and the HRESULT result is negative on failure.
    /// </summary>
    [DllImport("oleaut32", SetLastError = true)]
    internal static unsafe extern int VariantChangeType(tagVARIANT* p0, tagVARIANT* p1, int p2, ushort p3);
}
