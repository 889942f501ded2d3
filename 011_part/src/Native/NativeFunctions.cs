// The native functions the module calls and does not hold: Windows functions from their libraries,
// and the module's own native functions, which were not shipped (no body; a call fails at run time).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// These extern methods have MethodImplOptions.Unmanaged and no managed body, so the call goes
    /// straight to native code with no marshalling stub. Pointer arguments must point to native or
    /// pinned memory that stays valid for the whole call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern bool adn(int p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void amm(ed* p0, ATL.CComVariantArray* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void amn(bw* p0, bool p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void amt(el* p0, ATL.CComVariantArray* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int amv(ATL.ap* p0, char* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ana(ATL.ep* p0, ATL.ep* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aop(ATL.bq* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aot(ATL.eh* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aov(ATL.fd* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aoz(ATL.fj* p0, ATL.fj* p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void apd(ATL.fn* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void ape(ATL.fp* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void apg(ATL.fr* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void api(ATL.fs* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void apk(ATL.ft* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void apo(ATL.fy* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void apq(ATL.ga* p0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern uint apt(ATL.gf* p0);

    /// <summary>
    /// This is the only declaration here that returns a pointer of the same namespace as its first
    /// argument. It takes two ATL.ap pointers after the int, like asg below, but asg returns
    /// nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern std.cg* apu(std.cf* p0, int p1, ATL.ap* p2, ATL.ap* p3);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void aqa(ATL.ev* p0, ATL.ev* p1);

    /// <summary>
    /// This and the next four declarations share one signature of two uint values and no return, so
    /// passing one in place of another still compiles and is not caught.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void arb(uint p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void arh(uint p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void arp(uint p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void arx(uint p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void asc(uint p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void asg(int p0, ATL.ap* p1, ATL.ap* p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void avj(ATL.ds* p0);

    /// <summary>
    /// This P/Invoke calls GetLastError directly rather than through Marshal.GetLastWin32Error. It
    /// reads the calling thread's last error code, so it has to be read right after the call whose
    /// failure it reports.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern uint GetLastError();

    /// <summary>
    /// lstrlenA counts the bytes before the first zero byte of an ANSI string and leaves that
    /// terminator out of the count, so the pointer must point to zero-terminated data.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern int lstrlenA(sbyte* p0);

    /// <summary>
    /// Its second parameter has the same HRSRC__ pointer type that FindResourceW returns below, and
    /// its first has the HINSTANCE__ type that FindResourceW takes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern ATL.ATLSTRINGRESOURCEIMAGE* xt(HINSTANCE__* p0, HRSRC__* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern void zo(int p0);

    /// <summary>
    /// FindResourceW returns a null pointer when no resource of that name and type is found, and
    /// GetLastError then holds the reason, so the result has to be checked before it is used.
    /// </summary>
    [DllImport("kernel32", SetLastError = true)]
    internal static unsafe extern HRSRC__* FindResourceW(HINSTANCE__* hModule, char* lpName, char* lpType);

    /// <summary>InitializeCriticalSectionEx, which ATL's critical sections start with.</summary>
    [DllImport("kernel32", EntryPoint = "InitializeCriticalSectionEx", SetLastError = true)]
    internal static unsafe extern int bby(_RTL_CRITICAL_SECTION* lpCriticalSection, uint dwSpinCount, uint flags);

    /// <summary>
    /// This UCRT entry point returns the number of wide characters written, or a negative value on
    /// failure. Its first argument is the options word that __local_stdio_printf_options below
    /// points to, read through that pointer.
    /// </summary>
    [DllImport("ucrtbase")]
    internal static unsafe extern int __stdio_common_vswprintf(ulong options, char* buffer, uint bufferCount, char* format, void* locale, sbyte* argList);

    /// <summary>
    /// This returns a pointer to the runtime's shared printf options, so the caller dereferences it
    /// for each call and must not free it.
    /// </summary>
    [DllImport("ucrtbase")]
    internal static unsafe extern ulong* __local_stdio_printf_options();

    /// <summary>Registers a function the C runtime calls when the module's domain unloads.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int _atexit_m(delegate*<void> function);

    /// <summary>The module's exit function, which RegisterExitHandler registers.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void zl();

    /// <summary>AtlThrow: raises the HRESULT as an exception.</summary>
    internal static void xp(int hr)
    {
        // The message is null, so the COMException takes its text from the HRESULT, and ErrorCode
        // carries hr. The method never returns normally.
        throw new COMException(null, hr);
    }

    /// <summary>The module's memcpy_s: same arguments and error codes as MemcpyS.</summary>
    internal static unsafe int xj(void* destination, uint destinationSize, void* source, uint count)
    {
        // The return value of MemcpyS is passed through unchanged, so callers must check the error
        // code themselves, because nothing is thrown here.
        return MemcpyS(destination, destinationSize, source, count);
    }
}
