/*
 * Supplies native-side helpers for a mixed managed and native module: declarations of Windows, OLE
 * Automation and C runtime entry points, and static methods that work on native ATL-style
 * structures through fixed byte offsets. Strings point 16 bytes past a reference-counted header;
 * growable arrays keep buffer, count, capacity and grow step at offsets 0 to 12, and SetCount
 * calls GrowBuffer; a string-keyed tree map recycles nodes through a free list. Audit records are
 * copied into managed objects, and GCHandle slots let native structs hold managed objects. The
 * rest runs module lifetime: a counted lock object gates exit-list setup, and Initialize, Cleanup
 * and DomainUnload share one atomic counter.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Reflection;
using System.Runtime.CompilerServices;
using Crt = global::Internal.CompilerGenerated;
using ATL;
using CentralServer;
using ExternalDatabases;
using VAHistory;
using VMSManagedDatabases;
#pragma warning disable 0626, 0628, 0105, 0824

[assembly:global::System.Reflection.AssemblyCompanyAttribute("")]
[assembly:global::System.Reflection.AssemblyConfigurationAttribute("")]
[assembly:global::System.Reflection.AssemblyCopyrightAttribute("")]
[assembly:global::System.Reflection.AssemblyDescriptionAttribute("")]
[assembly:global::System.Reflection.AssemblyFileVersionAttribute("1.0.0.0")]
[assembly:global::System.Reflection.AssemblyProductAttribute("")]
[assembly:global::System.Reflection.AssemblyTitleAttribute("ManagedDatabasesHost")]
[assembly:global::System.Reflection.AssemblyTrademarkAttribute("")]
internal partial class Module1
{
	/// <summary>
	/// Every static here carries FixedAddressValueType, so the runtime keeps it at one address for
	/// the life of the domain and native code can hold a pointer to it. This one is the encoded end
	/// of the per-domain exit list; _initatexit_app_domain sets it equal to the begin pointer, so
	/// begin equal to end marks an empty list.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;
	/// <summary>
	/// Raw form of the GCHandle for the shared lock object. LockHandleGet rebuilds the handle from
	/// this pointer and returns null while it is null; LockHandleSet clears it before passing the
	/// new object on to agi.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static void* lockHandle;
	/// <summary>
	/// Reference count for the lock object, raised by LockAddRef and lowered by LockRelease; when
	/// LockRelease brings it to zero, agk runs. LockAddRef resets it to zero whenever no lock
	/// exists yet, so a stale count never carries over to a new lock object.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int lockCount;
	/// <summary>
	/// Capacity of the per-domain exit list in entries. _initatexit_app_domain sets it to 32, which
	/// matches the 128-byte block it allocates at 4 bytes per entry.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;
	/// <summary>
	/// Start of the per-domain exit list as returned by EncodePointer, not the raw address of the
	/// block; DecodePointer turns it back into a usable address.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;
	/// <summary>
	/// Stage marker that ResetVtableProgress returns to Crt.Progress.NotStarted.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static Crt.Progress vtableProgress;
	/// <summary>
	/// Set to 1 atomically by the first DomainUnload call that passes the domainInitialized test;
	/// Interlocked.Exchange returns the previous value, so any later unload call sees 1 and does
	/// nothing. ResetDomainUnloading puts it back to 0.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int domainUnloading;
	/// <summary>
	/// Stage marker that ResetNativeProgress returns to Crt.Progress.NotStarted.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static Crt.Progress nativeProgress;
	/// <summary>
	/// DomainUnload does its teardown only while this is nonzero; ResetDomainInitialized sets it to
	/// 0.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static int domainInitialized;
	/// <summary>
	/// Stage marker that ResetProcessProgress returns to Crt.Progress.NotStarted.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static Crt.Progress processProgress;
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal unsafe static bool initializationFlag;
	/// <summary>
	/// Stage marker that ResetAppDomainProgress returns to Crt.Progress.NotStarted.
	/// </summary>
	[global::System.Runtime.CompilerServices.FixedAddressValueType]
	internal static Crt.Progress appDomainProgress;

	/// <summary>
	/// Kernel32 pointer encoding. The two exit-list initializers store their block addresses only
	/// in encoded form, and this function is the inverse that recovers the real address from such a
	/// value.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[global::System.Security.SecurityCritical]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	[global::System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[global::System.Security.SecurityCritical]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Declared without DllImport, so the runtime binds these entries to native code inside this
	/// module rather than to an export of a named DLL.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern uint _wWinMainCRTStartup();

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong* __local_stdio_printf_options();

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void TermComModule(global::ATL.CAtlComModule* p0);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InitializeInstanceHelper(global::_InstanceHelper.CData* p0, int* p1);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int InterlockedExchangeInt(int* p0, int p1);

	/// <summary>
	/// The C runtime imports are declared Cdecl, except _CxxThrowException, which is StdCall, as
	/// are the kernel32, user32, oleaut32, advapi32 and shlwapi ones; each CallingConvention must
	/// match the callee, or the stack is left wrong after the call.
	/// </summary>
	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* malloc(uint p0);

	[global::System.Runtime.InteropServices.DllImport("user32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern char* CharLowerW(char* p0);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint SafeArrayGetDim(tagSAFEARRAY* p0);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void GetSystemTimeAsFileTime(_FILETIME* p0);

	[global::System.Runtime.InteropServices.DllImport("advapi32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int RegCloseKey(HKEY__* p0);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int LoadRegTypeLib(_GUID* p0, ushort p1, ushort p2, uint p3, ITypeLib** p4);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HINSTANCE__* GetModuleHandleW(char* p0);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void VariantInit(tagVARIANT* p0);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* GetProcessHeap();

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SafeArrayGetUBound(tagSAFEARRAY* p0, uint p1, int* p2);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void free(void* p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxQueryExceptionSize();

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* LocalFree(void* p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int LoadTypeLib(char* p0, ITypeLib** p1);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SafeArrayGetLBound(tagSAFEARRAY* p0, uint p1, int* p2);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int HeapDestroy(void* p0);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* newArray(uint p0, global::std.nothrow_t* p1);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void SysFreeString(char* p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int _wcsupr_s(char* p0, uint p1);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HRSRC__* FindResourceW(HINSTANCE__* p0, char* p1, char* p2);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HRSRC__* FindResourceExW(HINSTANCE__* p0, char* p1, char* p2, ushort p3);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxDetectRethrow(void* p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* p0, int p1);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int* _errno();

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* LockResource(void* p0);

	[global::System.Runtime.InteropServices.DllImport("shlwapi", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int StrToIntExW(char* p0, int p1, int* p2);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void OutputDebugStringW(char* p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int _mbsupr_s(byte* p0, uint p1);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GetLastError();

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern char* SysAllocString(char* p0);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, uint p1);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* p0, global::std.nothrow_t* p1);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _invalid_parameter_noinfo();

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* _aligned_malloc(uint p0, uint p1);

	[global::System.Runtime.InteropServices.DllImport("vcruntime140", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

	[global::System.Runtime.InteropServices.DllImport("user32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern char* CharNextW(char* p0);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int lstrlenA(sbyte* p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int iswspace(ushort p0);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern HINSTANCE__* GetResourceInstance(global::ATL.CAtlBaseModule* p0, int p1);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GetEnvironmentVariableW(char* p0, char* p1, uint p2);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[global::System.Runtime.InteropServices.DllImport("advapi32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int RegOpenKeyExW(HKEY__* p0, char* p1, uint p2, uint p3, HKEY__** p4);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(uint p0, global::std.nothrow_t* p1);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* @new(uint p0);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint SysStringLen(char* p0);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SafeArrayUnaccessData(tagSAFEARRAY* p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* p0, void* p1);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int _mbscmp(byte* p0, byte* p1);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern tagSAFEARRAY* SafeArrayCreate(ushort p0, uint p1, tagSAFEARRAYBOUND* p2);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern char* GetCommandLineW();

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void SetLastError(uint p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* calloc(uint p0, uint p1);

	[global::System.Runtime.InteropServices.DllImport("advapi32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int RegQueryValueExW(HKEY__* p0, char* p1, uint* p2, uint* p3, byte* p4, uint* p5);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int SafeArrayAccessData(tagSAFEARRAY* p0, void** p1);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _aligned_free(void* p0);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int VariantChangeType(tagVARIANT* p0, tagVARIANT* p1, ushort p2, ushort p3);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int wmemcpy_s(char* p0, uint p1, char* p2, uint p3);

	[global::System.Runtime.InteropServices.DllImport("oleaut32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int VariantClear(tagVARIANT* p0);

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void deleteArray(void* p0, global::std.nothrow_t* p1);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void deleteArray(void* p0, uint p1);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void deleteArray(void* p0);

	[global::System.Runtime.InteropServices.DllImport("vcruntime140", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* p0);

	[global::System.Runtime.InteropServices.DllImport("vcruntime140", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_wait(uint p0);

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_notify();

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_unlock();

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_lock();

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[global::System.Runtime.InteropServices.DllImport("kernel32", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint p0);

	[global::System.Runtime.InteropServices.DllImport("msvcrt", ExactSpelling = false, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void abort();

	[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[global::System.Security.SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Bounds-checked byte copy following the C runtime memcpy_s contract: 0 on success, 22 for a
	/// null pointer and 34 when the destination is too small, each error also written to errno and
	/// preceded by a call to _invalid_parameter_noinfo.
	/// </summary>
	internal unsafe static int memcpy_s(void* _Destination, uint _DestinationSize, void* _Source, uint _SourceSize)
	{
		// A zero-length copy succeeds before any pointer check, so null destination or source
		// pointers are accepted when nothing is copied.
		if (_SourceSize == 0)
		{
			return 0;
		}
		if (_Destination == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		if (_Source == null)
		{
			*_errno() = 22;
			_invalid_parameter_noinfo();
			return 22;
		}
		// Sizes are in bytes: a 16-byte destination with a 20-byte source returns 34 and copies
		// nothing, while 20 into 20 copies.
		if (_DestinationSize < _SourceSize)
		{
			*_errno() = 34;
			_invalid_parameter_noinfo();
			return 34;
		}
		// memmove rather than memcpy, so overlapping source and destination ranges still copy
		// correctly.
		memmove(_Destination, _Source, _SourceSize);
		return 0;
	}

	/// <summary>
	/// Compares two 16-byte GUIDs as four 32-bit words at offsets 0, 4, 8 and 12, returning 1 only
	/// when all four match; the &amp;&amp; chain stops at the first differing word.
	/// </summary>
	internal unsafe static int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
	{
		int equal;
		if (*(int*)rguid1 == *(int*)rguid2 && *(int*)((nint)rguid1 + 4) == *(int*)((nint)rguid2 + 4) && *(int*)((nint)rguid1 + 8) == *(int*)((nint)rguid2 + 8) && *(int*)((nint)rguid1 + 12) == *(int*)((nint)rguid2 + 12))
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		return equal;
	}

	/// <summary>
	/// Stores the HRESULT in the first 4 bytes of the exception object and returns the same pointer
	/// so the call can be chained.
	/// </summary>
	internal unsafe static ATL.CAtlException* AtlExceptionInit(ATL.CAtlException* self, int hr)
	{
		*(int*)self = hr;
		return self;
	}

	/// <summary>
	/// Empty body: no resource is released, and the critical section stays initialized after this
	/// call.
	/// </summary>
	internal unsafe static void Destroy(ATL.CComCriticalSection* self)
	{
	}

	/// <summary>
	/// Initializes the critical section laid out at the start of self with zero spin count and no
	/// flags, returning 0 on success or an HRESULT built from GetLastError on failure.
	/// </summary>
	internal unsafe static int CriticalSectionInit(ATL.CComCriticalSection* self)
	{
		int hr = 0;
		if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0)
		{
			uint error = GetLastError();
			uint result;
			// Zero and negative codes pass through unchanged; a positive Win32 code keeps its low
			// 16 bits under the 0x80070000 prefix, so error 8 becomes 0x80070008, which reads as
			// -2147024888 when stored as an int.
			if ((int)error <= 0)
			{
				result = error;
			}
			else
			{
				result = error & 65535u | 2147942400u;
			}
			hr = (int)result;
		}
		return hr;
	}

	/// <summary>
	/// Finds the string-table block that holds id: the shift puts 16 consecutive ids in one block
	/// and the blocks are numbered from 1, so id 35 gives 35 &gt;&gt; 4 = 2 and block 3. The block
	/// number and the type 6 are passed as integers cast to char*, the numeric-name form
	/// FindResourceW accepts.
	/// </summary>
	internal unsafe static ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, uint id)
	{
		HRSRC__* resource = FindResourceW(hInstance, (char*)(ushort)((id >> 4) + 1u), (char*)6);
		// When the block is absent the method returns null and rr is never called.
		if (resource == null)
		{
			return null;
		}
		return rr(hInstance, resource, id);
	}

	/// <summary>
	/// Frees the string whose pointer is stored in the first field of the CComBSTR.
	/// </summary>
	internal unsafe static void Destroy(ATL.CComBSTR* self)
	{
		SysFreeString(*(char**)self);
	}

	/// <summary>
	/// VariantClear releases whatever the variant currently holds and resets its type.
	/// </summary>
	internal unsafe static void Destroy(ATL.CComVariant* self)
	{
		VariantClear((tagVARIANT*)self);
	}

	/// <summary>
	/// Makes the variant hold its own copy of lpszSrc under type tag 8, with the string pointer in
	/// the field at offset 8, and returns self so assignments can chain.
	/// </summary>
	internal unsafe static ATL.CComVariant* AssignString(ATL.CComVariant* self, char* lpszSrc)
	{
		// Skips all work when the variant already has tag 8 and holds this very pointer; clearing
		// first in that case would free lpszSrc before SysAllocString could copy it.
		if (*(ushort*)self != 8 || *(char**)((nint)self + 8) != lpszSrc)
		{
			// A negative HRESULT from VariantClear is passed to rn before any new value is
			// written.
			int hr = VariantClear((tagVARIANT*)self);
			if (hr < 0)
			{
				rn(hr);
			}
			*(short*)self = 8;
			// SysAllocString copies the characters, so the variant owns its string while the
			// caller keeps ownership of lpszSrc.
			char* copy = SysAllocString(lpszSrc);
			*(char**)((nint)self + 8) = copy;
			// A null source and a failed copy are told apart: null lpszSrc leaves tag 8 with a
			// null pointer, while a failed copy of a real string switches the tag to 10, stores
			// -2147024882 at offset 8 and passes that same code to rn.
			if (copy == null && lpszSrc != null)
			{
				*(short*)self = 10;
				*(int*)((nint)self + 8) = -2147024882;
				rn(-2147024882);
			}
		}
		return self;
	}

	/// <summary>
	/// Compares a GUID word by word with one fixed value, expecting 0, 0, 192 and 1174405120 at
	/// offsets 0, 4, 8 and 12; returns 1 on a match and 0 otherwise.
	/// </summary>
	internal unsafe static int IsEqualIUnknown(_GUID* rguid1)
	{
		int equal;
		if (*(int*)rguid1 == 0 && *(int*)((nint)rguid1 + 4) == 0 && *(int*)((nint)rguid1 + 8) == 192 && *(int*)((nint)rguid1 + 12) == 1174405120)
		{
			equal = 1;
		}
		else
		{
			equal = 0;
		}
		return equal;
	}

	internal unsafe static void RegisterExitHandler()
	{
		_atexit_m(&ti);
	}

	/// <summary>
	/// Closes the registry key held in the first field, if any, and zeroes that field so a second
	/// call leaves the key alone. The field at offset 4 is cleared in every case, even when no key
	/// was open.
	/// </summary>
	internal unsafe static void CloseKey(ATL.CRegKey* self)
	{
		HKEY__* key = *(HKEY__**)self;
		if (key != null)
		{
			RegCloseKey(key);
			*(int*)self = 0;
		}
		*(int*)((nint)self + 4) = 0;
	}

	/// <summary>
	/// Fills in the shared empty-string header: fields 0, 4 and 8 are zero, the reference count at
	/// offset 12 is 2, and the zero characters at 16 and 18 terminate empty text. With a count
	/// above 1, GetBuffer's (1 - count) test is negative for this header, so any write goes through
	/// PrepareWrite's shared branch rather than into this block.
	/// </summary>
	internal unsafe static ATL.CNilStringData* NilStringDataInit(ATL.CNilStringData* self)
	{
		*(int*)self = 0;
		*(int*)((nint)self + 12) = 2;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
		*(short*)((nint)self + 16) = 0;
		*(short*)((nint)self + 18) = 0;
		return self;
	}

	internal static void EmptyFunction()
	{
	}

	internal unsafe static void Destroy(ATL.CAtlStringMgr* self)
	{
	}

	/// <summary>
	/// Allocates one block of nMax elements of cbElement bytes plus an 8-byte header and pushes it
	/// onto the singly linked list at *head. Returns the new block, or null on overflow or
	/// allocation failure, in which case *head is unchanged.
	/// </summary>
	internal unsafe static ATL.CAtlPlex* CreatePlex(ATL.CAtlPlex** head, uint nMax, uint cbElement)
	{
		// The product is formed in 64 bits so overflow can be seen: 10 elements of 24 bytes give
		// 240, within range, and the block becomes 248 bytes with its header.
		ulong size = (ulong)nMax * (ulong)cbElement;
		if (size <= 4294967295ul)
		{
			uint bytes = (uint)size;
			// Checks that adding the 8-byte header cannot wrap past uint.MaxValue before the
			// addition happens.
			if (uint.MaxValue - bytes >= 8u)
			{
				bytes = bytes + 8u;
				// The block's first field takes the old head before *head is replaced, so earlier
				// blocks stay reachable through the chain; MapRemoveAll walks this chain to free
				// them.
				ATL.CAtlPlex* plex = (ATL.CAtlPlex*)malloc(bytes);
				if (plex == null)
				{
					return null;
				}
				*(ATL.CAtlPlex**)plex = *head;
				*head = plex;
				return plex;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns a pointer to the text after the last backslash (byte 92) in a null-terminated byte
	/// string, or to the start of the string when it has none; null input returns null. For
	/// C:\app\host.dll the result points at host.dll.
	/// </summary>
	internal unsafe static sbyte* FindFileNamePart(sbyte* pszValue)
	{
		sbyte* position = null;
		if (pszValue != null)
		{
			// Starts at the last character and moves left, testing the byte before the current
			// position; the loop stops at the first character, so it never reads before pszValue.
			position = pszValue + lstrlenA(pszValue) - 1;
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

	internal unsafe static void Destroy(ATL.CComObjectRootBase* self)
	{
	}

	internal unsafe static void Destroy(ATL.CComTypeInfoHolder.stringdispid* self)
	{
		SysFreeString(*(char**)self);
	}

	/// <summary>
	/// Array layout shared by the DestroyArray overloads: element pointer at offset 0, element
	/// count at offset 4. Every live element is destroyed before the block is freed, and the
	/// pointer field is left as it was, so the array must not be used afterwards.
	/// </summary>
	internal unsafe static void DestroyArray(bc* self)
	{
		ATL.ak* elements = *(ATL.ak**)self;
		if (elements != null)
		{
			DestroyElements(elements, *(uint*)((nint)self + 4));
			free(elements);
		}
	}

	/// <summary>
	/// Same teardown for arrays of 128-byte audit records.
	/// </summary>
	internal unsafe static void DestroyArray(bf* self)
	{
		CentralServer.CAuditLogData* elements = *(CentralServer.CAuditLogData**)self;
		if (elements != null)
		{
			DestroyElements(elements, *(uint*)((nint)self + 4));
			free(elements);
		}
	}

	/// <summary>
	/// Copies one native audit record into a managed AuditRecord, reading each field from a fixed
	/// offset in the 128-byte native layout. String fields sit 4 bytes apart (60, 64, 68), so the
	/// layout holds 4-byte pointers, and the doubles at 88, 96 and 104 are on 8-byte boundaries.
	/// </summary>
	internal unsafe static void CopyAuditLogData(CentralServer.CAuditLogData* source, VMSManagedDatabases.AuditRecord record)
	{
		byte* data = (byte*)source;
		record.Id = *(long*)data;
		record.Time = *(double*)(data + 8);
		record.Class = *(int*)(data + 16);
		record.Subclass = *(int*)(data + 20);
		record.Event = *(int*)(data + 24);
		record.Severity = *(int*)(data + 28);
		record.UserId = *(int*)(data + 32);
		// Each string field points to null-terminated wide text; new string copies the characters,
		// so the managed record keeps no reference into native memory and the native record can be
		// destroyed afterwards.
		record.UserName = new string(*(char**)(data + 36));
		record.ResourceId1 = *(int*)(data + 40);
		record.ResourceTitle1 = new string(*(char**)(data + 44));
		record.ResourceId2 = *(int*)(data + 48);
		record.ResourceTitle2 = new string(*(char**)(data + 52));
		record.Text1 = new string(*(char**)(data + 60));
		record.Text2 = new string(*(char**)(data + 64));
		record.Text3 = new string(*(char**)(data + 68));
		record.Number1 = *(int*)(data + 72);
		record.Number2 = *(int*)(data + 76);
		record.Number3 = *(int*)(data + 80);
		record.Date1 = *(double*)(data + 88);
		record.Date2 = *(double*)(data + 96);
		record.Date3 = *(double*)(data + 104);
		// ServerId comes from offset 56, between ResourceTitle2 at 52 and Text1 at 60; the
		// assignment order here does not follow memory order.
		record.ServerId = *(int*)(data + 56);
		record.ConnectionId = *(int*)(data + 112);
		record.ConnectionType = *(int*)(data + 116);
		record.RemoteAddress = new string(*(char**)(data + 120));
		// Offset 124 holds the last 4 bytes of the 128-byte record, the same stride SetCount and
		// AddElement use for these elements.
		record.Result = *(int*)(data + 124);
	}

	internal unsafe static void DestroyArray(CentralServer.CAuditLogDatas* self)
	{
		CentralServer.CAuditLogData* elements = *(CentralServer.CAuditLogData**)self;
		if (elements != null)
		{
			DestroyElements(elements, *(uint*)((nint)self + 4));
			free(elements);
		}
	}

	/// <summary>
	/// Elements of this array get no per-element teardown; only the block is freed.
	/// </summary>
	internal unsafe static void DestroyArray(bh* self)
	{
		void* elements = *(void**)self;
		if (elements != null)
		{
			free(elements);
		}
	}

	/// <summary>
	/// Releases the string at offset 8 of the request; the stored pointer points at the characters,
	/// and the header handed to to starts 16 bytes earlier.
	/// </summary>
	internal unsafe static void Destroy(ExternalDatabases.CConfigurationTestRequest* self)
	{
		ATL.ak* text = (ATL.ak*)((nint)self + 8);
		to((ATL.CStringData*)(*(int*)text - 16));
	}

	/// <summary>
	/// Same release for the string at offset 4 of the response.
	/// </summary>
	internal unsafe static void Destroy(ExternalDatabases.CConfigurationTestResponse* self)
	{
		ATL.ak* text = (ATL.ak*)((nint)self + 4);
		to((ATL.CStringData*)(*(int*)text - 16));
	}

	internal unsafe static void DestroyArray(VAHistory.CVAObjects* self)
	{
		VAHistory.CVAObject* elements = *(VAHistory.CVAObject**)self;
		if (elements != null)
		{
			DestroyElements(elements, *(uint*)((nint)self + 4));
			free(elements);
		}
	}

	internal unsafe static void DestroyArray(VAHistory.CDBSearchResult* self)
	{
		VAHistory.CDBRecord* elements = *(VAHistory.CDBRecord**)self;
		if (elements != null)
		{
			DestroyElements(elements, *(uint*)((nint)self + 4));
			free(elements);
		}
	}

	internal unsafe static void DestroyArray(bl* self)
	{
		VAHistory.CDBRecord* elements = *(VAHistory.CDBRecord**)self;
		if (elements != null)
		{
			DestroyElements(elements, *(uint*)((nint)self + 4));
			free(elements);
		}
	}

	/// <summary>
	/// Appends one record and returns a pointer to it. AddSlot returns the old count, which is the
	/// new element's index: for an array of 5 records the new one is index 5, at byte offset 5 * 48
	/// = 240 in the buffer.
	/// </summary>
	internal unsafe static VAHistory.CDBRecord* AddElement(bl* array)
	{
		uint index = AddSlot((ATL.dg*)array);
		// The index must lie inside the updated count before it is used to address the buffer;
		// otherwise the code goes to rn.
		if (index >= *(uint*)((nint)array + 4))
		{
			rn(-2147024809);
		}
		return (VAHistory.CDBRecord*)(*(byte**)array + index * 48u);
	}

	/// <summary>
	/// Same append for 128-byte audit records; index 3 lands at byte offset 384.
	/// </summary>
	internal unsafe static CentralServer.CAuditLogData* AddElement(bf* array)
	{
		uint index = AddSlot((ATL.cx*)array);
		if (index >= *(uint*)((nint)array + 4))
		{
			rn(-2147024809);
		}
		return (CentralServer.CAuditLogData*)(*(byte**)array + index * 128u);
	}

	/// <summary>
	/// The native struct holds a GCHandle in its first 32-bit field; this rebuilds the handle and
	/// casts its target to IVAHistoryDatabase, which throws InvalidCastException if an object of
	/// another type was stored. AllocHandle must have run first.
	/// </summary>
	[global::System.Security.SecuritySafeCritical]
	internal unsafe static VMSManagedDatabases.IVAHistoryDatabase GetTarget(cj* self)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		return (VMSManagedDatabases.IVAHistoryDatabase)root.Target;
	}

	/// <summary>
	/// Replaces the object the existing handle refers to without allocating a new handle, so the
	/// struct keeps the same handle value.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static cj* SetTarget(cj* self, VMSManagedDatabases.IVAHistoryDatabase value)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		root.Target = value;
		return self;
	}

	/// <summary>
	/// Frees the GCHandle and zeroes the field; after this the struct no longer keeps its managed
	/// object reachable, and GetTarget must not be called until AllocHandle runs again.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeHandle(cj* self)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		root.Free();
		*(int*)self = 0;
	}

	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its value in the struct's first
	/// field; SetTarget supplies the object later.
	/// </summary>
	[global::System.Security.SecuritySafeCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static cj* AllocHandle(cj* self)
	{
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	/// <summary>
	/// Reports one type-info through pctinfo and returns 0; a null pctinfo returns -2147467261
	/// without writing anything.
	/// </summary>
	internal unsafe static int GetTypeInfoCount(ATL.be* self, uint* pctinfo)
	{
		if (pctinfo == null)
		{
			return -2147467261;
		}
		*pctinfo = 1;
		return 0;
	}

	/// <summary>
	/// Same GCHandle slot scheme as the cj overloads, typed here for
	/// ManagedDatabaseEventHandlerWrapper.
	/// </summary>
	[global::System.Security.SecuritySafeCritical]
	internal unsafe static ManagedDatabaseEventHandlerWrapper GetTarget(ck* self)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		return (ManagedDatabaseEventHandlerWrapper)root.Target;
	}

	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static ck* SetTarget(ck* self, ManagedDatabaseEventHandlerWrapper value)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		root.Target = value;
		return self;
	}

	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeHandle(ck* self)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		root.Free();
		*(int*)self = 0;
	}

	[global::System.Security.SecuritySafeCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static ck* AllocHandle(ck* self)
	{
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	/// <summary>
	/// Same GCHandle slot scheme again, typed for IAuditDatabase.
	/// </summary>
	[global::System.Security.SecuritySafeCritical]
	internal unsafe static VMSManagedDatabases.IAuditDatabase GetTarget(cl* self)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		return (VMSManagedDatabases.IAuditDatabase)root.Target;
	}

	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static cl* SetTarget(cl* self, VMSManagedDatabases.IAuditDatabase value)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		root.Target = value;
		return self;
	}

	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeHandle(cl* self)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		root.Free();
		*(int*)self = 0;
	}

	[global::System.Security.SecuritySafeCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static cl* AllocHandle(cl* self)
	{
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	internal unsafe static int GetTypeInfoCount(ATL.bd* self, uint* pctinfo)
	{
		if (pctinfo == null)
		{
			return -2147467261;
		}
		*pctinfo = 1;
		return 0;
	}

	/// <summary>
	/// Leaves the critical section whose pointer this lock object stores; it leaves
	/// unconditionally, so it must only run while that section is held by the calling thread.
	/// </summary>
	internal unsafe static void Destroy(ATL.cm.cn* self)
	{
		CriticalSectionLeave(*(ATL.cm**)self);
	}

	/// <summary>
	/// _aligned_free may only release blocks that came from _aligned_malloc, so only such blocks
	/// may be stored in this field.
	/// </summary>
	internal unsafe static void Destroy(ATL.cp* self)
	{
		void* buffer = *(void**)self;
		if (buffer != null)
		{
			_aligned_free(buffer);
		}
	}

	/// <summary>
	/// The first field points at the characters; the header given to to sits 16 bytes before them.
	/// </summary>
	internal unsafe static void ReleaseString(ATL.ba* self)
	{
		to((ATL.CStringData*)(*(int*)self - 16));
	}

	internal unsafe static void ReleaseString(ATL.ak* self)
	{
		to((ATL.CStringData*)(*(int*)self - 16));
	}

	internal unsafe static void ReleaseVariantArray(ATL.CComVariantArray.au* self)
	{
		up(*(int*)self);
	}

	/// <summary>
	/// Atomically stores 0 into the int that the first field points to and returns the value it
	/// held; IntValueOf and IntValue both return their argument unchanged, so the exchange is
	/// simply with 0.
	/// </summary>
	internal unsafe static int ExchangeWithZero(ATL.cp* self)
	{
		int value = IntValueOf(IntValue(0));
		return IntValue(InterlockedExchangeInt(*(int**)self, value));
	}

	/// <summary>
	/// Treats pv as a resource id when it is non-null and every bit above the low 16 is clear; pv =
	/// (void*)101 loads string 101. Returns true whenever pv had that form, even if rt gives no
	/// instance and nothing is loaded, and false otherwise, leaving the caller to handle pv as
	/// text.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool LoadStringFromResourceId(ATL.ba* self, void* pv)
	{
		bool result = false;
		if (pv != null && ((nint)pv & -65536) == 0)
		{
			uint id = (ushort)(nint)pv;
			HINSTANCE__* instance = rt(id, 0);
			if (instance != null)
			{
				abo(self, instance, id);
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Same test as the ba overload, loading through yx into the ak string instead of through abo.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool LoadStringFromResourceId(ATL.ak* self, void* pv)
	{
		bool result = false;
		if (pv != null && ((nint)pv & -65536) == 0)
		{
			uint id = (ushort)(nint)pv;
			HINSTANCE__* instance = rt(id, 0);
			if (instance != null)
			{
				yx(self, instance, id);
			}
			result = true;
		}
		return result;
	}

	internal unsafe static void ReleaseString(ATL.cq* self)
	{
		to((ATL.CStringData*)(*(int*)self - 16));
	}

	/// <summary>
	/// Returns a writable pointer to the characters with room for at least nLength characters; a
	/// negative length goes to rn first.
	/// </summary>
	internal unsafe static char* GetBuffer(ATL.cr* self, int nLength)
	{
		if (nLength < 0)
		{
			rn(-2147024809);
		}
		// Header fields read here: offset 8 is the allocated length and offset 12 the reference
		// count.
		ATL.CStringData* data = (ATL.CStringData*)(*(int*)self - 16);
		// One test covers both reasons to reallocate: (1 - refs) is negative when the data is
		// shared and (allocated - nLength) is negative when it is too small, and OR keeps the sign
		// bit of either. With refs 1, allocated 10 and nLength 12 the value is 0 | -2, so
		// PrepareWrite runs; with nLength 8 it is 0 | 2 and the buffer is used as is.
		if ((1 - *(int*)((nint)data + 12) | *(int*)((nint)data + 8) - nLength) < 0)
		{
			PrepareWrite(self, nLength);
		}
		// Read after PrepareWrite because that call may replace the character pointer stored in
		// self.
		return *(char**)self;
	}

	internal static void ThrowOutOfMemory()
	{
		rn(-2147024882);
	}

	internal unsafe static void ReleaseString(ATL.cr* self)
	{
		to((ATL.CStringData*)(*(int*)self - 16));
	}

	internal unsafe static void CriticalSectionLeave(ATL.cm* self)
	{
		LeaveCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}

	internal unsafe static void CriticalSectionEnter(ATL.cm* self)
	{
		EnterCriticalSection((_RTL_CRITICAL_SECTION*)self);
	}

	internal static int IntValue(int nValue)
	{
		return nValue;
	}

	/// <summary>
	/// Byte-string twin of the cr GetBuffer, with the same test and header offsets.
	/// </summary>
	internal unsafe static sbyte* GetBuffer(ATL.cq* self, int nLength)
	{
		if (nLength < 0)
		{
			rn(-2147024809);
		}
		ATL.CStringData* data = (ATL.CStringData*)(*(int*)self - 16);
		if ((1 - *(int*)((nint)data + 12) | *(int*)((nint)data + 8) - nLength) < 0)
		{
			PrepareWrite(self, nLength);
		}
		return *(sbyte**)self;
	}

	/// <summary>
	/// Makes the buffer private and large enough before a write. The requested length is first
	/// raised to the current length at offset 4, so existing text always fits; shared data (count
	/// above 1) goes to aak, and private data grows through abr only when its allocation is smaller
	/// than needed.
	/// </summary>
	internal unsafe static void PrepareWrite(ATL.cr* self, int nLength)
	{
		ATL.CStringData* data = (ATL.CStringData*)(*(int*)self - 16);
		int length = *(int*)((nint)data + 4);
		if (length > nLength)
		{
			nLength = length;
		}
		if (*(int*)((nint)data + 12) > 1)
		{
			aak(self, nLength);
		}
		else
		{
			int allocated = *(int*)((nint)data + 8);
			if (allocated < nLength)
			{
				int newLength = allocated;
				// Growth rule: above 1073741824 the allocation grows by a fixed 1048576, otherwise
				// by half. For allocated 100 and nLength 120 the new length is 150; for nLength
				// 200 the 1.5x value is too small, so 200 is used.
				if (newLength > 1073741824)
				{
					newLength = newLength + 1048576;
				}
				else
				{
					newLength = newLength / 2 + newLength;
				}
				if (newLength < nLength)
				{
					newLength = nLength;
				}
				abr(self, newLength);
			}
		}
	}

	internal static int IntValueOf(int Value)
	{
		return Value;
	}

	/// <summary>
	/// Byte-string twin of the cr PrepareWrite, using abt for shared data and abs to grow, with the
	/// same growth rule.
	/// </summary>
	internal unsafe static void PrepareWrite(ATL.cq* self, int nLength)
	{
		ATL.CStringData* data = (ATL.CStringData*)(*(int*)self - 16);
		int length = *(int*)((nint)data + 4);
		if (length > nLength)
		{
			nLength = length;
		}
		if (*(int*)((nint)data + 12) > 1)
		{
			abt(self, nLength);
		}
		else
		{
			int allocated = *(int*)((nint)data + 8);
			if (allocated < nLength)
			{
				int newLength = allocated;
				if (newLength > 1073741824)
				{
					newLength = newLength + 1048576;
				}
				else
				{
					newLength = newLength / 2 + newLength;
				}
				if (newLength < nLength)
				{
					newLength = nLength;
				}
				abs(self, newLength);
			}
		}
	}

	internal static void ThrowOutOfMemoryA()
	{
		rn(-2147024882);
	}

	/// <summary>
	/// Binds the lock object to cs and records at offset 4 whether it currently holds the section;
	/// with bInitialLock true the section is entered at once and the flag set.
	/// </summary>
	internal unsafe static ATL.cw* CriticalSectionLockInit(ATL.cw* self, ATL.CComCriticalSection* cs, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool bInitialLock)
	{
		*(ATL.CComCriticalSection**)self = cs;
		*(sbyte*)((nint)self + 4) = 0;
		if (bInitialLock)
		{
			EnterCriticalSection((_RTL_CRITICAL_SECTION*)cs);
			*(sbyte*)((nint)self + 4) = 1;
		}
		return self;
	}

	/// <summary>
	/// Leaves only if the flag says the section is held and then clears the flag, so a repeated
	/// release, or one after constructing without the initial lock, leaves nothing.
	/// </summary>
	internal unsafe static void CriticalSectionLockRelease(ATL.cw* self)
	{
		if (*(byte*)((nint)self + 4) != 0)
		{
			LeaveCriticalSection(*(_RTL_CRITICAL_SECTION**)self);
			*(sbyte*)((nint)self + 4) = 0;
		}
	}

	/// <summary>
	/// Grows the count by one and returns the previous count, which is the new element's index.
	/// CheckedAdd guards count + 1, a failed SetCount goes to rn with -2147024882, and the grow
	/// step is passed as -1 so the stored one is kept.
	/// </summary>
	internal unsafe static uint AddSlot(ATL.cx* self)
	{
		uint count = *(uint*)((nint)self + 4);
		if (!SetCount(self, CheckedAdd(count, 1u), -1))
		{
			rn(-2147024882);
		}
		return count;
	}

	/// <summary>
	/// Insert-or-update by key: when acw finds a pair, only its 32-bit value at offset 4 is
	/// overwritten with *value and the stored key is kept; otherwise MapInsert adds a new node.
	/// Returns the pair or node as the position.
	/// </summary>
	internal unsafe static __POSITION* MapSetAt(ATL.dc* self, sbyte* key, VAHistory.VAObjectType* value)
	{
		ATL.dh.CPair* pair = (ATL.dh.CPair*)acw((ATL.dh*)self, key);
		if (pair == null)
		{
			return (__POSITION*)MapInsert((ATL.dh*)self, key, value);
		}
		*(int*)((nint)pair + 4) = *(int*)value;
		return (__POSITION*)pair;
	}

	/// <summary>
	/// Same append-one-slot logic for the 12-byte tag array.
	/// </summary>
	internal unsafe static uint AddSlot(ATL.de* self)
	{
		uint count = *(uint*)((nint)self + 4);
		if (!SetCount(self, CheckedAdd(count, 1u), -1))
		{
			rn(-2147024882);
		}
		return count;
	}

	internal unsafe static uint AddSlot(ATL.dg* self)
	{
		uint count = *(uint*)((nint)self + 4);
		if (!SetCount(self, CheckedAdd(count, 1u), -1))
		{
			rn(-2147024882);
		}
		return count;
	}

	/// <summary>
	/// Resizes an array of 4-byte string elements laid out as buffer at offset 0, count at 4,
	/// capacity at 8 and grow step at 12; nGrowBy -1 keeps the stored step. Size 0 frees
	/// everything, a size within capacity adjusts only the tail, and a larger size grows the buffer
	/// first.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool SetCount(ATL.az* self, uint nNewSize, int nGrowBy)
	{
		if (nGrowBy != -1)
		{
			*(int*)((nint)self + 12) = nGrowBy;
		}
		// Size 0 destroys each element, frees the buffer and zeroes buffer, count and capacity, so
		// the next growth starts from a fresh allocation.
		if (nNewSize == 0u)
		{
			ATL.ak* elements = *(ATL.ak**)self;
			if (elements != null)
			{
				DestroyElements(elements, *(uint*)((nint)self + 4));
				free(elements);
				*(int*)self = 0;
			}
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
		else if (nNewSize <= *(uint*)((nint)self + 8))
		{
			uint count = *(uint*)((nint)self + 4);
			// Within capacity, slots past the old count are handed to adq when growing and the
			// surplus elements are destroyed when shrinking; the capacity is not changed either
			// way.
			if (nNewSize > count)
			{
				adq((ATL.ak*)(*(byte**)self + count * 4u), nNewSize - count);
			}
			else if (count > nNewSize)
			{
				DestroyElements((ATL.ak*)(*(byte**)self + nNewSize * 4u), count - nNewSize);
			}
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		else
		{
			// If growth fails the array is left as it was and false is returned; new slots are
			// handed to adq only after the buffer is large enough.
			if (!GrowBuffer(self, nNewSize))
			{
				return false;
			}
			uint count = *(uint*)((nint)self + 4);
			adq((ATL.ak*)(*(byte**)self + count * 4u), nNewSize - count);
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		return true;
	}

	/// <summary>
	/// Ensures capacity for nNewSize elements and does nothing when it already suffices; only the
	/// buffer and capacity change here, never the count.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool GrowBuffer(ATL.az* self, uint nNewSize)
	{
		uint allocated = *(uint*)((nint)self + 8);
		if (nNewSize > allocated)
		{
			// First allocation: capacity is the larger of the grow step and nNewSize, so step 16
			// and size 3 give 16. calloc zero-fills the block; on failure the buffer field stays
			// null and the capacity is left unchanged.
			if (*(int*)self == 0)
			{
				uint growBy = *(uint*)((nint)self + 12);
				uint size = growBy <= nNewSize ? nNewSize : growBy;
				void* buffer = calloc(size, 4u);
				*(void**)self = buffer;
				if (buffer == null)
				{
					return false;
				}
				*(int*)((nint)self + 8) = (int)size;
			}
			else
			{
				uint growBy = *(uint*)((nint)self + 12);
				// With no grow step set, the increase is half the current capacity or the
				// shortfall, whichever is larger. For capacity 8 and nNewSize 9: half is 4,
				// shortfall is 1, so the new capacity is max(9, 8 + 4) = 12.
				if (growBy == 0u)
				{
					growBy = allocated >> 1;
					uint needed = nNewSize - allocated;
					growBy = needed <= growBy ? growBy : needed;
				}
				uint proposed = growBy + allocated;
				uint size = nNewSize >= proposed ? nNewSize : proposed;
				ATL.ak* buffer = (ATL.ak*)calloc(size, 4u);
				if (buffer == null)
				{
					return false;
				}
				// Existing elements are passed to ack with the new block before the old block is
				// freed, and the buffer and capacity fields change only after that, so a calloc
				// failure leaves the old buffer intact.
				ack(buffer, *(ATL.ak**)self, *(uint*)((nint)self + 4));
				free(*(void**)self);
				*(ATL.ak**)self = buffer;
				*(int*)((nint)self + 8) = (int)size;
			}
		}
		return true;
	}

	/// <summary>
	/// Walks nElements string slots 4 bytes apart, passing each string's header, 16 bytes before
	/// its character pointer, to to; a count of 0 does nothing.
	/// </summary>
	internal unsafe static void DestroyElements(ATL.ak* pElements, uint nElements)
	{
		ATL.ak* element = pElements;
		for (uint remaining = nElements; remaining > 0u; remaining--)
		{
			to((ATL.CStringData*)(*(int*)element - 16));
			element = (ATL.ak*)((nint)element + 4);
		}
	}

	/// <summary>
	/// Same resize scheme for an array of 32-bit integers. Shrinking within capacity only lowers
	/// the count, because integer elements hold nothing to release; new slots are passed to adr.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool SetCount(ATL.bb* self, uint nNewSize, int nGrowBy)
	{
		if (nGrowBy != -1)
		{
			*(int*)((nint)self + 12) = nGrowBy;
		}
		if (nNewSize == 0u)
		{
			void* elements = *(void**)self;
			if (elements != null)
			{
				free(elements);
				*(int*)self = 0;
			}
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
		else if (nNewSize <= *(uint*)((nint)self + 8))
		{
			uint count = *(uint*)((nint)self + 4);
			if (nNewSize > count)
			{
				adr((int*)(*(byte**)self + count * 4u), nNewSize - count);
			}
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		else
		{
			if (!GrowBuffer(self, nNewSize))
			{
				return false;
			}
			uint count = *(uint*)((nint)self + 4);
			adr((int*)(*(byte**)self + count * 4u), nNewSize - count);
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		return true;
	}

	/// <summary>
	/// Same capacity rule as the az GrowBuffer, with 4-byte integer elements carried over by adp.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool GrowBuffer(ATL.bb* self, uint nNewSize)
	{
		uint allocated = *(uint*)((nint)self + 8);
		if (nNewSize > allocated)
		{
			if (*(int*)self == 0)
			{
				uint growBy = *(uint*)((nint)self + 12);
				uint size = growBy <= nNewSize ? nNewSize : growBy;
				void* buffer = calloc(size, 4u);
				*(void**)self = buffer;
				if (buffer == null)
				{
					return false;
				}
				*(int*)((nint)self + 8) = (int)size;
			}
			else
			{
				uint growBy = *(uint*)((nint)self + 12);
				if (growBy == 0u)
				{
					growBy = allocated >> 1;
					uint needed = nNewSize - allocated;
					growBy = needed <= growBy ? growBy : needed;
				}
				uint proposed = growBy + allocated;
				uint size = nNewSize >= proposed ? nNewSize : proposed;
				int* buffer = (int*)calloc(size, 4u);
				if (buffer == null)
				{
					return false;
				}
				adp(buffer, *(int**)self, *(uint*)((nint)self + 4));
				free(*(void**)self);
				*(int**)self = buffer;
				*(int*)((nint)self + 8) = (int)size;
			}
		}
		return true;
	}

	/// <summary>
	/// Same resize scheme for 128-byte audit records; new slots go to adt, removed ones to
	/// DestroyElements, and addresses are index * 128 from the buffer.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool SetCount(ATL.cx* self, uint nNewSize, int nGrowBy)
	{
		if (nGrowBy != -1)
		{
			*(int*)((nint)self + 12) = nGrowBy;
		}
		if (nNewSize == 0u)
		{
			CentralServer.CAuditLogData* elements = *(CentralServer.CAuditLogData**)self;
			if (elements != null)
			{
				DestroyElements(elements, *(uint*)((nint)self + 4));
				free(elements);
				*(int*)self = 0;
			}
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
		else if (nNewSize <= *(uint*)((nint)self + 8))
		{
			uint count = *(uint*)((nint)self + 4);
			if (nNewSize > count)
			{
				adt((CentralServer.CAuditLogData*)(*(byte**)self + count * 128u), nNewSize - count);
			}
			else if (count > nNewSize)
			{
				DestroyElements((CentralServer.CAuditLogData*)(*(byte**)self + nNewSize * 128u), count - nNewSize);
			}
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		else
		{
			if (!GrowBuffer(self, nNewSize))
			{
				return false;
			}
			uint count = *(uint*)((nint)self + 4);
			adt((CentralServer.CAuditLogData*)(*(byte**)self + count * 128u), nNewSize - count);
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		return true;
	}

	/// <summary>
	/// Destroys nElements audit records 128 bytes apart by passing each to vv.
	/// </summary>
	internal unsafe static void DestroyElements(CentralServer.CAuditLogData* pElements, uint nElements)
	{
		CentralServer.CAuditLogData* element = pElements;
		for (uint remaining = nElements; remaining > 0u; remaining--)
		{
			vv(element);
			element = (CentralServer.CAuditLogData*)((nint)element + 128);
		}
	}

	/// <summary>
	/// Destroys nElements objects 88 bytes apart by passing each to adm.
	/// </summary>
	internal unsafe static void DestroyElements(VAHistory.CVAObject* pElements, uint nElements)
	{
		VAHistory.CVAObject* element = pElements;
		for (uint remaining = nElements; remaining > 0u; remaining--)
		{
			adm(element);
			element = (VAHistory.CVAObject*)((nint)element + 88);
		}
	}

	/// <summary>
	/// Same resize scheme for 12-byte tag entries; each removed entry is passed to aes with a
	/// second argument of 0, done inline here, and new entries go to aeb.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool SetCount(ATL.de* self, uint nNewSize, int nGrowBy)
	{
		if (nGrowBy != -1)
		{
			*(int*)((nint)self + 12) = nGrowBy;
		}
		if (nNewSize == 0u)
		{
			VAHistory.CDBTag* elements = *(VAHistory.CDBTag**)self;
			if (elements != null)
			{
				VAHistory.CDBTag* tag = elements;
				for (uint remaining = *(uint*)((nint)self + 4); remaining > 0u; remaining--)
				{
					aes(tag, 0u);
					tag = (VAHistory.CDBTag*)((nint)tag + 12);
				}
				free(elements);
				*(int*)self = 0;
			}
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
		else if (nNewSize <= *(uint*)((nint)self + 8))
		{
			uint count = *(uint*)((nint)self + 4);
			if (nNewSize > count)
			{
				aeb((VAHistory.CDBTag*)(*(byte**)self + count * 12u), nNewSize - count);
			}
			else if (count > nNewSize)
			{
				VAHistory.CDBTag* tag = (VAHistory.CDBTag*)(*(byte**)self + nNewSize * 12u);
				for (uint remaining = count - nNewSize; remaining > 0u; remaining--)
				{
					aes(tag, 0u);
					tag = (VAHistory.CDBTag*)((nint)tag + 12);
				}
			}
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		else
		{
			if (!GrowBuffer(self, nNewSize))
			{
				return false;
			}
			uint count = *(uint*)((nint)self + 4);
			aeb((VAHistory.CDBTag*)(*(byte**)self + count * 12u), nNewSize - count);
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		return true;
	}

	/// <summary>
	/// Same resize scheme for 48-byte records, with aee for new slots and DestroyElements for
	/// removed ones.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool SetCount(ATL.dg* self, uint nNewSize, int nGrowBy)
	{
		if (nGrowBy != -1)
		{
			*(int*)((nint)self + 12) = nGrowBy;
		}
		if (nNewSize == 0u)
		{
			VAHistory.CDBRecord* elements = *(VAHistory.CDBRecord**)self;
			if (elements != null)
			{
				DestroyElements(elements, *(uint*)((nint)self + 4));
				free(elements);
				*(int*)self = 0;
			}
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
		else if (nNewSize <= *(uint*)((nint)self + 8))
		{
			uint count = *(uint*)((nint)self + 4);
			if (nNewSize > count)
			{
				aee((VAHistory.CDBRecord*)(*(byte**)self + count * 48u), nNewSize - count);
			}
			else if (count > nNewSize)
			{
				DestroyElements((VAHistory.CDBRecord*)(*(byte**)self + nNewSize * 48u), count - nNewSize);
			}
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		else
		{
			if (!GrowBuffer(self, nNewSize))
			{
				return false;
			}
			uint count = *(uint*)((nint)self + 4);
			aee((VAHistory.CDBRecord*)(*(byte**)self + count * 48u), nNewSize - count);
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		return true;
	}

	/// <summary>
	/// Destroys nElements records 48 bytes apart by passing each to adn.
	/// </summary>
	internal unsafe static void DestroyElements(VAHistory.CDBRecord* pElements, uint nElements)
	{
		VAHistory.CDBRecord* element = pElements;
		for (uint remaining = nElements; remaining > 0u; remaining--)
		{
			adn(element);
			element = (VAHistory.CDBRecord*)((nint)element + 48);
		}
	}

	/// <summary>
	/// Adds two unsigned values only when the sum fits: uint.MaxValue - tLeft is the headroom, so
	/// 4294967295 + 1 has headroom 0 and goes to rn with -2147024362. If rn returns, the result is
	/// 0.
	/// </summary>
	internal static uint CheckedAdd(uint tLeft, uint tRight)
	{
		uint sum = default;
		if (uint.MaxValue - tLeft >= tRight)
		{
			sum = tLeft + tRight;
		}
		else
		{
			rn(-2147024362);
		}
		return sum;
	}

	/// <summary>
	/// Destructor entry taking a flag word: the string is always released, and when bit 0 of flags
	/// is set the 4-byte object itself is also freed with delete. Returns self either way.
	/// </summary>
	internal unsafe static void* DeletingDestructor(ATL.ak* self, uint flags)
	{
		to((ATL.CStringData*)(*(int*)self - 16));
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 4u);
		}
		return (void*)self;
	}

	/// <summary>
	/// Same pattern for a 128-byte audit record: vv runs first, then delete with size 128 when bit
	/// 0 is set.
	/// </summary>
	internal unsafe static void* DeletingDestructor(CentralServer.CAuditLogData* self, uint flags)
	{
		vv(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 128u);
		}
		return (void*)self;
	}

	/// <summary>
	/// Same pattern for an 88-byte object through adm; the CDBRecord form below uses adn and 48
	/// bytes.
	/// </summary>
	internal unsafe static void* DeletingDestructor(VAHistory.CVAObject* self, uint flags)
	{
		adm(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 88u);
		}
		return (void*)self;
	}

	internal unsafe static void* DeletingDestructor(VAHistory.CDBRecord* self, uint flags)
	{
		adn(self);
		if ((flags & 1u) != 0u)
		{
			delete((void*)self, 48u);
		}
		return (void*)self;
	}

	/// <summary>
	/// This array type shares the ATL.de layout, so its teardown is forwarded to that overload.
	/// </summary>
	internal unsafe static void DestroyArray(bt* self)
	{
		DestroyArray((ATL.de*)self);
	}

	/// <summary>
	/// Same capacity rule for 128-byte records; calloc is given count and element size separately,
	/// and the existing records are carried over by aez before the old block is freed.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool GrowBuffer(ATL.cx* self, uint nNewSize)
	{
		uint allocated = *(uint*)((nint)self + 8);
		if (nNewSize > allocated)
		{
			if (*(int*)self == 0)
			{
				uint growBy = *(uint*)((nint)self + 12);
				uint size = growBy <= nNewSize ? nNewSize : growBy;
				void* buffer = calloc(size, 128u);
				*(void**)self = buffer;
				if (buffer == null)
				{
					return false;
				}
				*(int*)((nint)self + 8) = (int)size;
			}
			else
			{
				uint growBy = *(uint*)((nint)self + 12);
				if (growBy == 0u)
				{
					growBy = allocated >> 1;
					uint needed = nNewSize - allocated;
					growBy = needed <= growBy ? growBy : needed;
				}
				uint proposed = growBy + allocated;
				uint size = nNewSize >= proposed ? nNewSize : proposed;
				CentralServer.CAuditLogData* buffer = (CentralServer.CAuditLogData*)calloc(size, 128u);
				if (buffer == null)
				{
					return false;
				}
				aez(buffer, *(CentralServer.CAuditLogData**)self, *(uint*)((nint)self + 4));
				free(*(void**)self);
				*(CentralServer.CAuditLogData**)self = buffer;
				*(int*)((nint)self + 8) = (int)size;
			}
		}
		return true;
	}

	/// <summary>
	/// Destroys each 12-byte tag entry through aff with a second argument of 0, reading the count
	/// from offset 4, then frees the block.
	/// </summary>
	internal unsafe static void DestroyArray(ATL.cz* self)
	{
		VAHistory.CVATag* elements = *(VAHistory.CVATag**)self;
		if (elements != null)
		{
			VAHistory.CVATag* tag = elements;
			for (uint remaining = *(uint*)((nint)self + 4); remaining > 0u; remaining--)
			{
				aff(tag, 0u);
				tag = (VAHistory.CVATag*)((nint)tag + 12);
			}
			free(elements);
		}
	}

	/// <summary>
	/// Adds a node for key without checking for an existing equal key; afc builds the node from key
	/// and value. The walk starts at the root in offset 0 and stops at the sentinel stored at
	/// offset 20, which stands for an empty child.
	/// </summary>
	internal unsafe static ATL.dh.CNode* MapInsert(ATL.dh* self, sbyte* key, VAHistory.VAObjectType* value)
	{
		ATL.dh.CNode* node = afc(self, key, value);
		ATL.dh.CNode* parent = null;
		ATL.dh.CNode* current = *(ATL.dh.CNode**)self;
		while (current != *(ATL.dh.CNode**)((nint)self + 20))
		{
			parent = current;
			// Keys are compared with _mbscmp as multibyte strings; a key less than or equal to a
			// node's key goes left (offset 12) and a greater one right (offset 16), so equal keys
			// end up in the left subtree.
			if (_mbscmp((byte*)key, *(byte**)current) <= 0)
			{
				current = *(ATL.dh.CNode**)((nint)current + 12);
			}
			else
			{
				current = *(ATL.dh.CNode**)((nint)current + 16);
			}
		}
		*(ATL.dh.CNode**)((nint)node + 20) = parent;
		// The new node's parent link at offset 20 is set first; a null parent means the tree was
		// empty, so the node becomes the root.
		if (parent == null)
		{
			*(ATL.dh.CNode**)self = node;
		}
		else if (_mbscmp((byte*)key, *(byte**)parent) <= 0)
		{
			*(ATL.dh.CNode**)((nint)parent + 12) = node;
		}
		else
		{
			*(ATL.dh.CNode**)((nint)parent + 16) = node;
		}
		return node;
	}

	/// <summary>
	/// Empties the map in a fixed order: every node is first returned to the free list, then the
	/// count is zeroed, then the chain of plex blocks at offset 12 is freed. The free-list head at
	/// offset 8 is cleared afterwards, since it pointed into the freed blocks, and the root is
	/// reset to the sentinel.
	/// </summary>
	internal unsafe static void MapRemoveAll(ATL.dh* self)
	{
		ATL.dh.CNode* root = *(ATL.dh.CNode**)self;
		// An empty tree has the sentinel as root, and then no node walk is needed.
		if (root != *(ATL.dh.CNode**)((nint)self + 20))
		{
			MapRemoveNodes(self, root);
		}
		*(int*)((nint)self + 4) = 0;
		ATL.CAtlPlex* block = *(ATL.CAtlPlex**)((nint)self + 12);
		while (block != null)
		{
			// The next link is read before the block is freed, because it is stored inside the
			// block.
			ATL.CAtlPlex* next = *(ATL.CAtlPlex**)block;
			free((void*)block);
			block = next;
		}
		*(int*)((nint)self + 12) = 0;
		*(int*)((nint)self + 8) = 0;
		*(int*)self = *(int*)((nint)self + 20);
	}

	/// <summary>
	/// Same capacity rule for 12-byte tag entries, carried over by aey.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool GrowBuffer(ATL.de* self, uint nNewSize)
	{
		uint allocated = *(uint*)((nint)self + 8);
		if (nNewSize > allocated)
		{
			if (*(int*)self == 0)
			{
				uint growBy = *(uint*)((nint)self + 12);
				uint size = growBy <= nNewSize ? nNewSize : growBy;
				void* buffer = calloc(size, 12u);
				*(void**)self = buffer;
				if (buffer == null)
				{
					return false;
				}
				*(int*)((nint)self + 8) = (int)size;
			}
			else
			{
				uint growBy = *(uint*)((nint)self + 12);
				if (growBy == 0u)
				{
					growBy = allocated >> 1;
					uint needed = nNewSize - allocated;
					growBy = needed <= growBy ? growBy : needed;
				}
				uint proposed = growBy + allocated;
				uint size = nNewSize >= proposed ? nNewSize : proposed;
				VAHistory.CDBTag* buffer = (VAHistory.CDBTag*)calloc(size, 12u);
				if (buffer == null)
				{
					return false;
				}
				aey(buffer, *(VAHistory.CDBTag**)self, *(uint*)((nint)self + 4));
				free(*(void**)self);
				*(VAHistory.CDBTag**)self = buffer;
				*(int*)((nint)self + 8) = (int)size;
			}
		}
		return true;
	}

	/// <summary>
	/// Same teardown as the cz overload, but each 12-byte entry goes to aes.
	/// </summary>
	internal unsafe static void DestroyArray(ATL.de* self)
	{
		VAHistory.CDBTag* elements = *(VAHistory.CDBTag**)self;
		if (elements != null)
		{
			VAHistory.CDBTag* tag = elements;
			for (uint remaining = *(uint*)((nint)self + 4); remaining > 0u; remaining--)
			{
				aes(tag, 0u);
				tag = (VAHistory.CDBTag*)((nint)tag + 12);
			}
			free(elements);
		}
	}

	/// <summary>
	/// Same capacity rule for 48-byte records, carried over by aex.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool GrowBuffer(ATL.dg* self, uint nNewSize)
	{
		uint allocated = *(uint*)((nint)self + 8);
		if (nNewSize > allocated)
		{
			if (*(int*)self == 0)
			{
				uint growBy = *(uint*)((nint)self + 12);
				uint size = growBy <= nNewSize ? nNewSize : growBy;
				void* buffer = calloc(size, 48u);
				*(void**)self = buffer;
				if (buffer == null)
				{
					return false;
				}
				*(int*)((nint)self + 8) = (int)size;
			}
			else
			{
				uint growBy = *(uint*)((nint)self + 12);
				if (growBy == 0u)
				{
					growBy = allocated >> 1;
					uint needed = nNewSize - allocated;
					growBy = needed <= growBy ? growBy : needed;
				}
				uint proposed = growBy + allocated;
				uint size = nNewSize >= proposed ? nNewSize : proposed;
				VAHistory.CDBRecord* buffer = (VAHistory.CDBRecord*)calloc(size, 48u);
				if (buffer == null)
				{
					return false;
				}
				aex(buffer, *(VAHistory.CDBRecord**)self, *(uint*)((nint)self + 4));
				free(*(void**)self);
				*(VAHistory.CDBRecord**)self = buffer;
				*(int*)((nint)self + 8) = (int)size;
			}
		}
		return true;
	}

	internal unsafe static void ReleaseVariantArray(ATL.CComVariantArray.av* self)
	{
		up(*(int*)self);
	}

	/// <summary>
	/// Same resize scheme for 12-byte tag entries, destroying through aff and handing new slots to
	/// afv.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool SetCount(ATL.cz* self, uint nNewSize, int nGrowBy)
	{
		if (nGrowBy != -1)
		{
			*(int*)((nint)self + 12) = nGrowBy;
		}
		if (nNewSize == 0u)
		{
			VAHistory.CVATag* elements = *(VAHistory.CVATag**)self;
			if (elements != null)
			{
				VAHistory.CVATag* tag = elements;
				for (uint remaining = *(uint*)((nint)self + 4); remaining > 0u; remaining--)
				{
					aff(tag, 0u);
					tag = (VAHistory.CVATag*)((nint)tag + 12);
				}
				free(elements);
				*(int*)self = 0;
			}
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
		else if (nNewSize <= *(uint*)((nint)self + 8))
		{
			uint count = *(uint*)((nint)self + 4);
			if (nNewSize > count)
			{
				afv((VAHistory.CVATag*)(*(byte**)self + count * 12u), nNewSize - count);
			}
			else if (count > nNewSize)
			{
				VAHistory.CVATag* tag = (VAHistory.CVATag*)(*(byte**)self + nNewSize * 12u);
				for (uint remaining = count - nNewSize; remaining > 0u; remaining--)
				{
					aff(tag, 0u);
					tag = (VAHistory.CVATag*)((nint)tag + 12);
				}
			}
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		else
		{
			if (!GrowBuffer(self, nNewSize))
			{
				return false;
			}
			uint count = *(uint*)((nint)self + 4);
			afv((VAHistory.CVATag*)(*(byte**)self + count * 12u), nNewSize - count);
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		return true;
	}

	/// <summary>
	/// Same resize scheme for 88-byte objects; new slots go to afx and removed ones to
	/// DestroyElements.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool SetCount(ATL.db* self, uint nNewSize, int nGrowBy)
	{
		if (nGrowBy != -1)
		{
			*(int*)((nint)self + 12) = nGrowBy;
		}
		if (nNewSize == 0u)
		{
			VAHistory.CVAObject* elements = *(VAHistory.CVAObject**)self;
			if (elements != null)
			{
				DestroyElements(elements, *(uint*)((nint)self + 4));
				free(elements);
				*(int*)self = 0;
			}
			*(int*)((nint)self + 4) = 0;
			*(int*)((nint)self + 8) = 0;
		}
		else if (nNewSize <= *(uint*)((nint)self + 8))
		{
			uint count = *(uint*)((nint)self + 4);
			if (nNewSize > count)
			{
				afx((VAHistory.CVAObject*)(*(byte**)self + count * 88u), nNewSize - count);
			}
			else if (count > nNewSize)
			{
				DestroyElements((VAHistory.CVAObject*)(*(byte**)self + nNewSize * 88u), count - nNewSize);
			}
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		else
		{
			if (!GrowBuffer(self, nNewSize))
			{
				return false;
			}
			uint count = *(uint*)((nint)self + 4);
			afx((VAHistory.CVAObject*)(*(byte**)self + count * 88u), nNewSize - count);
			*(int*)((nint)self + 4) = (int)nNewSize;
		}
		return true;
	}

	/// <summary>
	/// Post-order walk: both subtrees are released before the node itself, because MapFreeNode
	/// overwrites the offset-12 link that the left-subtree call reads. Recursion depth equals the
	/// tree's height.
	/// </summary>
	internal unsafe static void MapRemoveNodes(ATL.dh* self, ATL.dh.CNode* pNode)
	{
		if (pNode != *(ATL.dh.CNode**)((nint)self + 20))
		{
			MapRemoveNodes(self, *(ATL.dh.CNode**)((nint)pNode + 12));
			MapRemoveNodes(self, *(ATL.dh.CNode**)((nint)pNode + 16));
			MapFreeNode(self, pNode);
		}
	}

	/// <summary>
	/// Follows right links at offset 16 until the next one is the sentinel, giving the node with
	/// the greatest key in the subtree; null or the sentinel as input returns null.
	/// </summary>
	internal unsafe static ATL.dh.CNode* MapRightmost(ATL.dh* self, ATL.dh.CNode* pNode)
	{
		if (pNode != null)
		{
			ATL.dh.CNode* nil = *(ATL.dh.CNode**)((nint)self + 20);
			if (pNode != nil)
			{
				ATL.dh.CNode* current = pNode;
				while (true)
				{
					ATL.dh.CNode* right = *(ATL.dh.CNode**)((nint)current + 16);
					if (right == nil)
					{
						break;
					}
					current = right;
				}
				return current;
			}
		}
		return null;
	}

	internal unsafe static void ReleaseString(ATL.dh.CPair* self)
	{
		to((ATL.CStringData*)(*(int*)self - 16));
	}

	/// <summary>
	/// Same capacity rule for 12-byte tag entries, carried over by age.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool GrowBuffer(ATL.cz* self, uint nNewSize)
	{
		uint allocated = *(uint*)((nint)self + 8);
		if (nNewSize > allocated)
		{
			if (*(int*)self == 0)
			{
				uint growBy = *(uint*)((nint)self + 12);
				uint size = growBy <= nNewSize ? nNewSize : growBy;
				void* buffer = calloc(size, 12u);
				*(void**)self = buffer;
				if (buffer == null)
				{
					return false;
				}
				*(int*)((nint)self + 8) = (int)size;
			}
			else
			{
				uint growBy = *(uint*)((nint)self + 12);
				if (growBy == 0u)
				{
					growBy = allocated >> 1;
					uint needed = nNewSize - allocated;
					growBy = needed <= growBy ? growBy : needed;
				}
				uint proposed = growBy + allocated;
				uint size = nNewSize >= proposed ? nNewSize : proposed;
				VAHistory.CVATag* buffer = (VAHistory.CVATag*)calloc(size, 12u);
				if (buffer == null)
				{
					return false;
				}
				age(buffer, *(VAHistory.CVATag**)self, *(uint*)((nint)self + 4));
				free(*(void**)self);
				*(VAHistory.CVATag**)self = buffer;
				*(int*)((nint)self + 8) = (int)size;
			}
		}
		return true;
	}

	/// <summary>
	/// Same capacity rule for 88-byte objects, carried over by agd.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal unsafe static bool GrowBuffer(ATL.db* self, uint nNewSize)
	{
		uint allocated = *(uint*)((nint)self + 8);
		if (nNewSize > allocated)
		{
			if (*(int*)self == 0)
			{
				uint growBy = *(uint*)((nint)self + 12);
				uint size = growBy <= nNewSize ? nNewSize : growBy;
				void* buffer = calloc(size, 88u);
				*(void**)self = buffer;
				if (buffer == null)
				{
					return false;
				}
				*(int*)((nint)self + 8) = (int)size;
			}
			else
			{
				uint growBy = *(uint*)((nint)self + 12);
				if (growBy == 0u)
				{
					growBy = allocated >> 1;
					uint needed = nNewSize - allocated;
					growBy = needed <= growBy ? growBy : needed;
				}
				uint proposed = growBy + allocated;
				uint size = nNewSize >= proposed ? nNewSize : proposed;
				VAHistory.CVAObject* buffer = (VAHistory.CVAObject*)calloc(size, 88u);
				if (buffer == null)
				{
					return false;
				}
				agd(buffer, *(VAHistory.CVAObject**)self, *(uint*)((nint)self + 4));
				free(*(void**)self);
				*(VAHistory.CVAObject**)self = buffer;
				*(int*)((nint)self + 8) = (int)size;
			}
		}
		return true;
	}

	/// <summary>
	/// Releases the node's key string and pushes the node onto the free list: its offset-12 link
	/// takes the old head from offset 8 of the map, and the node becomes the new head. The count at
	/// offset 4 drops by one, and the node's memory stays inside its plex block.
	/// </summary>
	internal unsafe static void MapFreeNode(ATL.dh* self, ATL.dh.CNode* pNode)
	{
		// A null node goes to rn before any field is touched.
		if (pNode == null)
		{
			rn(-2147467259);
		}
		to((ATL.CStringData*)(*(int*)pNode - 16));
		*(int*)((nint)pNode + 12) = *(int*)((nint)self + 8);
		*(ATL.dh.CNode**)((nint)self + 8) = pNode;
		*(int*)((nint)self + 4) = *(int*)((nint)self + 4) - 1;
	}

	/// <summary>
	/// Mirror of MapRightmost along left links at offset 12, giving the smallest-key node of the
	/// subtree, or null.
	/// </summary>
	internal unsafe static ATL.dh.CNode* MapLeftmost(ATL.dh* self, ATL.dh.CNode* pNode)
	{
		if (pNode != null)
		{
			ATL.dh.CNode* nil = *(ATL.dh.CNode**)((nint)self + 20);
			if (pNode != nil)
			{
				ATL.dh.CNode* current = pNode;
				while (true)
				{
					ATL.dh.CNode* left = *(ATL.dh.CNode**)((nint)current + 12);
					if (left == nil)
					{
						break;
					}
					current = left;
				}
				return current;
			}
		}
		return null;
	}

	/// <summary>
	/// Rebuilds the GCHandle from the raw lockHandle pointer and returns it boxed, or null when no
	/// handle has been stored.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static System.ValueType LockHandleGet()
	{
		if (lockHandle != null)
		{
			System.IntPtr handle = new System.IntPtr(lockHandle);
			return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(handle);
		}
		return null;
	}

	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void LockHandleSet(object value)
	{
		lockHandle = null;
		agi(value);
	}

	/// <summary>
	/// True when agj returns an object; LockAddRef, TryLockEnter and TryLockExit all branch on
	/// this.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool LockExists()
	{
		return agj() != null;
	}

	/// <summary>
	/// Creates the lock object on first use and resets the count to 0 at that point before
	/// incrementing, so the first call leaves lockCount at 1 and each later call adds one.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal static void LockAddRef()
	{
		if (!LockExists())
		{
			LockHandleSet(new object());
			lockCount = 0;
		}
		lockCount = lockCount + 1;
	}

	/// <summary>
	/// Each LockAddRef must be matched by one call here; the call that brings lockCount to 0 runs
	/// agk.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal static void LockRelease()
	{
		lockCount = lockCount - 1;
		if (lockCount == 0)
		{
			agk();
		}
	}

	/// <summary>
	/// Monitor.Enter on the object from agj; the lock must exist first, since Monitor.Enter throws
	/// ArgumentNullException for null.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal static void LockEnter()
	{
		System.Threading.Monitor.Enter(agj());
	}

	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal static void LockExit()
	{
		System.Threading.Monitor.Exit(agj());
	}

	/// <summary>
	/// Enters only when the lock exists and reports whether it did, so LockExit should follow only
	/// a true result.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryLockEnter()
	{
		bool entered = false;
		if (LockExists())
		{
			LockEnter();
			entered = true;
		}
		return entered;
	}

	/// <summary>
	/// Exits only when the lock exists and reports whether it did.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool TryLockExit()
	{
		bool exited = false;
		if (LockExists())
		{
			LockExit();
			exited = true;
		}
		return exited;
	}

	/// <summary>
	/// Adds a reference and then reports whether the lock object now exists; both exit-list
	/// initializers allocate their lists only on true.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool LockInitialize()
	{
		LockAddRef();
		return LockExists();
	}

	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal static void LockTerminate()
	{
		LockRelease();
	}

	/// <summary>
	/// Sets up an empty exit list: 128 bytes from AllocHGlobal hold 32 entries of 4 bytes, the
	/// encoded start goes into both qd and qh, and 32 goes into qe. Returns 1 on success and 0 when
	/// LockInitialize fails, in which case nothing is allocated.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (LockInitialize())
		{
			System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			qd = (delegate*<void>*)EncodePointer(buffer.ToPointer());
			qh = qd;
			qe = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Per-domain form of the same setup: begin and end both hold the encoded start, so the list
	/// begins empty with room for 32 entries. Unlike _initatexit_m, it returns 1 even when
	/// LockInitialize fails and no list is allocated.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (LockInitialize())
		{
			System.IntPtr buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(buffer.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Throws with both exceptions attached: the one that first stopped the module from loading and
	/// the one raised while cleaning up after it.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException)
	{
		throw new Crt.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new Crt.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException)
	{
		throw new Crt.ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterModuleUninitializer(System.EventHandler handler)
	{
		Crt.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Converts a native GUID field by field, a 32-bit value at offset 0, 16-bit values at 4 and 6,
	/// then bytes 8 to 15 in order, which is the same split System.Guid's constructor takes, so no
	/// byte reordering is needed.
	/// </summary>
	[global::System.Security.SecuritySafeCritical]
	internal unsafe static System.Guid ToManagedGuid(_GUID* guid)
	{
		byte* data = (byte*)guid;
		System.Guid result = new System.Guid(*(uint*)data, *(ushort*)(data + 4), *(ushort*)(data + 6), data[8], data[9], data[10], data[11], data[12], data[13], data[14], data[15]);
		return result;
	}

	/// <summary>
	/// True only when __scrt_native_dllmain_reason is above 1; stored values 0 and 1 give false.
	/// </summary>
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		return __scrt_native_dllmain_reason > 1u;
	}

	/// <summary>
	/// Calls GC.KeepAlive on a boxed int.MaxValue and returns 0.
	/// </summary>
	[global::System.Security.SecuritySafeCritical]
	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		System.GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// &amp;&amp; binds tighter than ||, so this is true when ahb() holds and qo is false, or when
	/// ahc() holds, qv is false and the native startup state is still uninitialized.
	/// </summary>
	[global::System.Security.SecuritySafeCritical]
	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool ShouldInitializeNative()
	{
		return ahb() && !qo || ahc() && !qv && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
	}

	[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool GetInitializedFlag()
	{
		return qm;
	}

	/// <summary>
	/// Each Reset method puts one static marker back to its starting value: 0, false or
	/// Crt.Progress.NotStarted.
	/// </summary>
	internal static void ResetDomainInitialized()
	{
		domainInitialized = 0;
	}

	internal static void ResetDomainUnloading()
	{
		domainUnloading = 0;
	}

	internal static void ResetInitializationFlag()
	{
		initializationFlag = false;
	}

	internal static void ResetAppDomainProgress()
	{
		appDomainProgress = Crt.Progress.NotStarted;
	}

	internal static void ResetProcessProgress()
	{
		processProgress = Crt.Progress.NotStarted;
	}

	internal static void ResetVtableProgress()
	{
		vtableProgress = Crt.Progress.NotStarted;
	}

	internal static void ResetNativeProgress()
	{
		nativeProgress = Crt.Progress.NotStarted;
	}

	/// <summary>
	/// Stores the default-appdomain message in the handle slot before ahf runs; Initialize's catch
	/// blocks read this same slot through GetTarget, so a failure caught there after this point is
	/// reported with this text instead of the generic one.
	/// </summary>
	[global::System.Security.SecuritySafeCritical]
	internal unsafe static void InitializeDefaultAppDomain(Crt.LanguageSupport* self)
	{
		SetTarget((fz*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		ahf();
	}

	[global::System.Security.SecurityCritical]
	internal static void AppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs _exit_callback, then clears qo. Only when qs is set does it call _cexit, return the
	/// native startup state to uninitialized and clear qs, so that branch runs once until qs is set
	/// again. qv is cleared in every case and 0 is returned.
	/// </summary>
	[global::System.Security.SecurityCritical]
	internal unsafe static int NativeExitCallback(void* cookie)
	{
		_exit_callback();
		qo = false;
		if (qs)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			qs = false;
		}
		qv = false;
		return 0;
	}

	/// <summary>
	/// Domain-unload handler. The Interlocked.Exchange guard lets only the first call with
	/// domainInitialized set do the work: it decrements qp atomically, runs AppExitCallback, and
	/// calls ahw only if that decrement reached 0. The decrement result is taken before the
	/// callback runs.
	/// </summary>
	[global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[global::System.Security.SecurityCritical]
	[global::System.Runtime.ConstrainedExecution.PrePrepareMethod]
	internal static void DomainUnload(object source, System.EventArgs arguments)
	{
		if (domainInitialized != 0 && System.Threading.Interlocked.Exchange(ref domainUnloading, 1) == 0)
		{
			bool lastDomain = System.Threading.Interlocked.Decrement(ref qp) == 0;
			AppExitCallback();
			if (lastDomain)
			{
				ahw();
			}
		}
	}

	/// <summary>
	/// Undoes the qp increment made by Initialize, with the same callback order as DomainUnload.
	/// Any exception raised during this is rethrown as a nested module-load exception that also
	/// carries innerException, the failure that started the cleanup.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	[global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	internal unsafe static void Cleanup(Crt.LanguageSupport* self, System.Exception innerException)
	{
		try
		{
			bool lastDomain = System.Threading.Interlocked.Decrement(ref qp) == 0;
			AppExitCallback();
			if (lastDomain)
			{
				ahw();
			}
		}
		catch (System.Exception nestedException)
		{
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Gives the LanguageSupport object its handle slot; LanguageSupportDestruct frees it, so the
	/// two must be paired, with Initialize run between them.
	/// </summary>
	[global::System.Security.SecurityCritical]
	internal unsafe static Crt.LanguageSupport* LanguageSupportConstruct(Crt.LanguageSupport* self)
	{
		AllocHandle((fz*)self);
		return self;
	}

	[global::System.Security.SecurityCritical]
	internal unsafe static void LanguageSupportDestruct(Crt.LanguageSupport* self)
	{
		FreeHandle((fz*)self);
	}

	/// <summary>
	/// Loads the module's runtime support through aht and turns any failure into a
	/// ModuleLoadException. The generic message is stored before anything else, so a message is on
	/// hand whatever fails.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough]
	[global::System.Runtime.ConstrainedExecution.ReliabilityContract(global::System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, global::System.Runtime.ConstrainedExecution.Cer.Success)]
	[global::System.Security.SecurityCritical]
	internal unsafe static void Initialize(Crt.LanguageSupport* self)
	{
		bool started = false;
		System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetTarget((fz*)self, "The C++ module failed to load.\n");
			// The increment sits in the finally of an empty try after PrepareConstrainedRegions,
			// so the counter and the started flag are updated together without a thread abort
			// splitting them; started then tells the catch blocks whether Cleanup must undo the
			// increment.
			System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				System.Threading.Interlocked.Increment(ref qp);
				started = true;
			}
			aht(self);
		}
		catch (System.Exception exception)
		{
			// Cleanup runs only if the counter was raised; if Cleanup itself throws a nested
			// exception, the ModuleLoadException below is never reached.
			if (started)
			{
				Cleanup(self, exception);
			}
			// The message comes from the handle slot, so it is whatever text was stored last: the
			// generic one set above or a more specific one such as InitializeDefaultAppDomain's.
			ThrowModuleLoadException(GetTarget((fz*)self), exception);
		}
		catch
		{
			if (started)
			{
				Cleanup(self, null);
			}
			ThrowModuleLoadException(GetTarget((fz*)self), (System.Exception)null);
		}
	}

	/// <summary>
	/// Returns the message string held in the LanguageSupport handle slot; AllocHandle must have
	/// run first.
	/// </summary>
	[global::System.Security.SecuritySafeCritical]
	internal unsafe static string GetTarget(fz* self)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		return (string)root.Target;
	}

	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static fz* SetTarget(fz* self, string value)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		root.Target = value;
		return self;
	}

	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static void FreeHandle(fz* self)
	{
		System.IntPtr handle = new System.IntPtr(*(int*)self);
		System.Runtime.InteropServices.GCHandle root = (System.Runtime.InteropServices.GCHandle)handle;
		root.Free();
		*(int*)self = 0;
	}

	[global::System.Security.SecuritySafeCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static fz* AllocHandle(fz* self)
	{
		System.IntPtr handle = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
		*(int*)self = (int)handle.ToPointer();
		return self;
	}

	/// <summary>
	/// Module handle of the module that defines Crt.ThisModule, used by ResolveMethodPointer to
	/// resolve metadata tokens.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThrough]
	internal static System.ModuleHandle GetThisModuleHandle()
	{
		return typeof(Crt.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the incoming pointer value as a metadata method token in this module, resolves it to
	/// a RuntimeMethodHandle and returns that method's native entry point as a function pointer.
	/// The cast to int keeps the low 32 bits, where a token fits.
	/// </summary>
	[global::System.Security.SecurityCritical]
	[global::System.Diagnostics.DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		System.ModuleHandle module = GetThisModuleHandle();
		System.RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
		System.IntPtr pointer = method.GetFunctionPointer();
		return (delegate*<void*>)pointer.ToPointer();
	}
}
