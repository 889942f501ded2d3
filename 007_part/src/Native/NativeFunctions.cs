// The native functions the module calls and does not hold: Windows functions from their libraries,
// and the module's own native functions, which were not shipped (no body; a call fails at run time).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Takes and returns nothing, so its effect can only be on native state; like every declaration
    /// in this class, it can be called only from an unsafe context.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void _app_exit_callback();

    /// <summary>
    /// Has the same signature as _app_exit_callback, so the two are told apart only by name.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void _exit_callback();

    /// <summary>
    /// Has the same signature, (ATL.cr*, int), as abr below, so putting one in place of the other
    /// still compiles; abs and abt pair up the same way on ATL.cq.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aak(ATL.cr* p0, int p1);

    /// <summary>
    /// HINSTANCE__* is the Win32 module handle type, so the caller passes the handle of a loaded
    /// module together with the ATL.ba pointer and a uint.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void abo(ATL.ba* p0, HINSTANCE__* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void abr(ATL.cr* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void abs(ATL.cq* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void abt(ATL.cq* p0, int p1);

    /// <summary>
    /// Both ATL.ak pointers have the same type, so the compiler cannot catch them passed in the
    /// wrong order; the same pointer, pointer, uint shape returns below for int, CDBRecord, CDBTag,
    /// CAuditLogData, CVAObject and CVATag.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ack(ATL.ak* p0, ATL.ak* p1, uint p2);

    /// <summary>
    /// sbyte* points to 8-bit characters, so a C# string, which holds 16-bit chars, cannot be
    /// passed as it is; the garbage collector does not track the returned CPair* pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ATL.dh.CPair* acw(ATL.dh* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void adm(VAHistory.CVAObject* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void adn(VAHistory.CDBRecord* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void adp(int* p0, int* p1, uint p2);

    /// <summary>
    /// Takes one pointer and a uint, the partner of ack's pointer pair plus uint for the same
    /// element type; adr and adp, aeb, aes and aey, aee and aex, adt and aez, aff, afv and age, and
    /// afx and agd are grouped the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void adq(ATL.ak* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void adr(int* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void adt(CentralServer.CAuditLogData* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aeb(VAHistory.CDBTag* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aee(VAHistory.CDBRecord* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aes(VAHistory.CDBTag* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aex(VAHistory.CDBRecord* p0, VAHistory.CDBRecord* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aey(VAHistory.CDBTag* p0, VAHistory.CDBTag* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aez(CentralServer.CAuditLogData* p0, CentralServer.CAuditLogData* p1, uint p2);

    /// <summary>
    /// Takes the same first two argument types as acw, adds a pointer to an int-sized VAObjectType
    /// value, and returns a CNode* where acw returns a CPair*.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ATL.dh.CNode* afc(ATL.dh* p0, sbyte* p1, VAHistory.VAObjectType* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aff(VAHistory.CVATag* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void afv(VAHistory.CVATag* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void afx(VAHistory.CVAObject* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void agd(VAHistory.CVAObject* p0, VAHistory.CVAObject* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void age(VAHistory.CVATag* p0, VAHistory.CVATag* p1, uint p2);

    /// <summary>
    /// Its only parameter is a managed object rather than a pointer or a number, so a value type
    /// passed here is boxed first.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void agi(object p0);

    /// <summary>
    /// Returns an int without taking any input, so its result can depend only on native state.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int agj();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void agk();

    /// <summary>
    /// ahb and ahc share the signature bool(), so only their names tell them apart.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern bool ahb();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern bool ahc();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ahf();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aht(Internal.CompilerGenerated.LanguageSupport* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ahw();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ATL.ATLSTRINGRESOURCEIMAGE* rr(HINSTANCE__* p0, HRSRC__* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern HINSTANCE__* rt(uint p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void to(ATL.CStringData* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void up(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void vv(CentralServer.CAuditLogData* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void yx(ATL.ak* p0, HINSTANCE__* p1, uint p2);

    /// <summary>AtlThrow: raises the HRESULT as an exception.</summary>
    internal static void rn(int hr)
    {
        // The HRESULT becomes the exception's error code, and because of the throw rn never
        // returns, so no code after a call to it runs.
        throw new COMException(null, hr);
    }
}
