// The native start-up state of the module (globals of its native image) that its start-up code reads and sets.
using System.Runtime.CompilerServices;

/// <summary>How far the native C runtime start-up of the module has come.</summary>
internal enum __scrt_native_startup_state
{
    uninitialized
}

internal partial class Module1
{
    /// <summary>The reason the native DLL main was last called with.</summary>
    internal static uint __scrt_native_dllmain_reason;

    internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    // The process exit list: its start, its end and its capacity.
    internal static unsafe delegate*<void>* qd;

    internal static unsafe delegate*<void>* qh;

    internal static uint qe;

    // Start-up flags: initialized, native start-up done on the first path, C runtime to be exited,
    // native start-up done on the second path.
    internal static bool qm;

    internal static bool qo;

    internal static bool qs;

    internal static bool qv;

    /// <summary>The number of application domains the module is initialized in.</summary>
    internal static int qp;

    /// <summary>The module's exit function, which RegisterExitHandler registers.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void ti();

    /// <summary>Registers a function the C runtime calls when the module's domain unloads.</summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static unsafe extern int _atexit_m(delegate*<void> function);
}
