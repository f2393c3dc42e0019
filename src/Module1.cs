/*
 * Gives managed code direct access to a native C++ runtime and to the Exiv2 metadata library, and
 * re-creates the small C++ string, container and iterator helpers that those calls expect. The
 * re-creation works on raw memory. An object's first 8 bytes are read as its data, heap or node
 * pointer, and iterators are single pointers stepped by the element size. Allocation sizes are
 * checked against 64-bit overflow before AllocateAligned picks a path. Load and unload follow
 * their own path: InitializeModule keeps an error message in a GCHandle and counts domains in
 * loadedDomainCount, and OnAppDomainExit or ReleaseAndHandleFailure later runs the exit callbacks,
 * with the caller that brings the count to zero doing the final teardown. A shared object counted
 * by lockDepth guards the setup of the exit lists.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Diagnostics;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// Set to 1 through Interlocked.Exchange in OnAppDomainExit, so only the first exit
    /// notification that finds it at 0 runs the exit callbacks. ResetExitGuard puts it back to 0.
    /// Like every field here it carries FixedAddressValueType, which keeps the static at one
    /// address for its whole lifetime, so a raw pointer to it stays valid.
    /// </summary>
    [FixedAddressValueType]
    internal static int exitGuard;
    /// <summary>
    /// Stage marker that ResetNativeProgress returns to c.Progress.Idle. No method in this class
    /// moves it to any other value.
    /// </summary>
    [FixedAddressValueType]
    internal static c.Progress nativeProgress;
    /// <summary>
    /// Stage marker for per-domain start-up. ResetAppDomainProgress returns it to c.Progress.Idle.
    /// </summary>
    [FixedAddressValueType]
    internal static c.Progress appDomainProgress;
    /// <summary>
    /// OnAppDomainExit skips all teardown while this is 0, so an exit notification that arrives
    /// before any domain was counted changes nothing, not even exitGuard. ResetActiveDomainCount
    /// sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int activeDomainCount;
    /// <summary>
    /// Cleared to false by ResetIsDefaultDomain. No method in this class sets it to true.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isDefaultDomain;
    /// <summary>
    /// Stage marker that ResetVtablesProgress returns to c.Progress.Idle.
    /// </summary>
    [FixedAddressValueType]
    internal static c.Progress vtablesProgress;
    /// <summary>
    /// Stage marker that ResetProcessProgress returns to c.Progress.Idle.
    /// </summary>
    [FixedAddressValueType]
    internal static c.Progress processProgress;
    /// <summary>
    /// End of the used part of the per-domain exit list. _initatexit_app_domain sets it equal to
    /// the start, so a new list holds no entries. Like the start, it holds an encoded value and not
    /// a usable address.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* __onexitend_app_domain;
    /// <summary>
    /// Raw GCHandle value for the shared lock object, where null means no handle. GetStoredObject
    /// turns it back into a GCHandle, and SetStoredObject clears it before asking
    /// AllocateStoredHandle to store a new one.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* storedHandle;
    /// <summary>
    /// Nesting depth of lock scopes. When EnterLockScope creates a fresh shared object it resets
    /// the depth to 0, and then every entry adds 1. ExitLockScope frees the object when the depth
    /// drops back to 0, so two enters need two exits before the object goes away.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockDepth;
    /// <summary>
    /// Capacity of the per-domain exit list in 8-byte slots. _initatexit_app_domain sets it to
    /// 0x20, which is 32 slots and matches the 8 * 32 = 256 bytes it allocates.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// Start of that 256-byte block, stored as the EncodePointer result. It has to pass through
    /// DecodePointer before it can be used as an address.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* __onexitbegin_app_domain;

    /// <summary>
    /// Decides only from the value of __scrt_native_dllmain_reason. The values 0 and 1 give false,
    /// and every other value, negative ones included, gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        switch (__scrt_native_dllmain_reason)
        {
            case 0:
            case 1:
                return false;
            default:
                return true;
        }
    }

    /// <summary>
    /// Win32 call that reverses EncodePointer. A value stored in encoded form, such as
    /// __onexitbegin_app_domain, becomes a usable address only after this call. The reliability
    /// contract declares that the call does not corrupt state, so it may run inside a constrained
    /// execution region.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// Win32 call that encodes a pointer so that the stored value is not a plain address and must
    /// never be dereferenced directly. SuppressUnmanagedCodeSecurity skips the security stack walk
    /// that the runtime would otherwise do on each call.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Passes caller storage p0 together with the locale object, and returns a _Cvtvec pointer.
    /// _Mbrtowc takes a _Cvtvec of the same kind as its last argument. SetLastError = true makes
    /// the marshaller save the thread's last error right after the call, for
    /// Marshal.GetLastWin32Error to read.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "GetCvt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _Cvtvec* GetCvt(std._Locinfo* __this, _Cvtvec* p0);

    /// <summary>
    /// GetDays, GetMonths, GetWideDays and GetWideMonths differ only in their export names and in
    /// returning sbyte pointers for narrow text or ushort pointers for wide text. No length comes
    /// back with the pointer.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "GetDays", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetDays(std._Locinfo* __this);

    [DllImport("msvcstub", EntryPoint = "GetMonths", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetMonths(std._Locinfo* __this);

    [DllImport("msvcstub", EntryPoint = "GetWideDays", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort* GetWideDays(std._Locinfo* __this);

    [DllImport("msvcstub", EntryPoint = "GetWideMonths", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort* GetWideMonths(std._Locinfo* __this);

    /// <summary>
    /// MarshalAs U1 makes the marshaller read the native bool as a single byte. Without it, the
    /// marshaller would expect a 4-byte Win32 BOOL. The IosBaseTest imports below use the same
    /// one-byte return.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "IosBaseGood", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IosBaseGood(std.ios_base* __this);

    [DllImport("msvcstub", EntryPoint = "IosBaseTest2", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IosBaseTest2(std.ios_base* __this);

    [DllImport("msvcstub", EntryPoint = "IosBaseTest3", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IosBaseTest3(std.ios_base* __this);

    /// <summary>
    /// Returns the flag word as an int. Cdecl means that the caller removes the arguments from the
    /// stack after the call.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "IosBaseFlags", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IosBaseFlags(std.ios_base* __this);

    [DllImport("msvcstub", EntryPoint = "IosBaseWidth", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long IosBaseWidth(std.ios_base* __this);

    /// <summary>
    /// Shares its C# name with the getter above, but this overload binds the IosBaseWidthSet
    /// export. The extra _Pos argument is what makes C# pick it, and it also returns a long.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "IosBaseWidthSet", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long IosBaseWidth(std.ios_base* __this, long _Pos);

    [DllImport("msvcstub", EntryPoint = "DestroyIstream", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyIstream(std.istream* __this);

    [DllImport("msvcstub", EntryPoint = "DestroyOstream", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyOstream(std.ostream* __this);

    [DllImport("msvcstub", EntryPoint = "DestroyIos", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyIos(std.ios* __this);

    [DllImport("msvcstub", EntryPoint = "DestroyStreambuf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyStreambuf(std.streambuf* __this);

    /// <summary>
    /// _Willsucceed is marshalled as one byte, the same way as the U1 return values, so the native
    /// side receives a single byte and not a 4-byte BOOL.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "ConstructOstream", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* ConstructOstream(std.ostream* __this, std.streambuf* _Sb, [MarshalAs(UnmanagedType.U1)] bool _Willsucceed, int _SortFlag);

    [DllImport("msvcstub", EntryPoint = "ConstructIos", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ios* ConstructIos(std.ios* __this);

    /// <summary>
    /// StreambufPtr1 through StreambufPtr7 share one shape: a streambuf pointer goes in and a raw
    /// char pointer comes out, each from its own numbered export.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "StreambufPtr1", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufPtr1(std.streambuf* __this);

    /// <summary>
    /// StreambufSetp has two C# overloads that bind different exports. This one passes three
    /// pointers, and the one bound to StreambufSetp2 passes two.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "StreambufSetp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreambufSetp(std.streambuf* __this, sbyte* _Newfirst, sbyte* _Newnext, sbyte* _Newlast);

    [DllImport("msvcstub", EntryPoint = "StreambufPtr2", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufPtr2(std.streambuf* __this);

    [DllImport("msvcstub", EntryPoint = "StreambufSetg", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreambufSetg(std.streambuf* __this, sbyte* _Newfirst, sbyte* _Newnext, sbyte* _Newlast);

    [DllImport("msvcstub", EntryPoint = "StreambufSetMode", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreambufSetMode(std.streambuf* __this, int _Newmode);

    [DllImport("msvcstub", EntryPoint = "StreambufPtr3", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufPtr3(std.streambuf* __this);

    [DllImport("msvcstub", EntryPoint = "StreambufPtr4", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufPtr4(std.streambuf* __this);

    [DllImport("msvcstub", EntryPoint = "StreambufPtr5", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufPtr5(std.streambuf* __this);

    [DllImport("msvcstub", EntryPoint = "StreambufPtr6", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufPtr6(std.streambuf* __this);

    [DllImport("msvcstub", EntryPoint = "StreambufSetp2", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void StreambufSetp(std.streambuf* __this, sbyte* _Newfirst, sbyte* _Newnext);

    [DllImport("msvcstub", EntryPoint = "ConstructStreambuf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.streambuf* ConstructStreambuf(std.streambuf* __this);

    /// <summary>
    /// _Reraise goes across as one byte, and _Nstate as a plain int.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "IosSetState", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IosSetState(std.ios* __this, int _Nstate, [MarshalAs(UnmanagedType.U1)] bool _Reraise);

    [DllImport("msvcstub", EntryPoint = "StreambufPtr7", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* StreambufPtr7(std.streambuf* __this);

    /// <summary>
    /// The character crosses as a signed byte, so characters with the high bit set arrive as
    /// negative values. ToIntType shows how the managed side widens such a character through byte
    /// to avoid that.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "StreambufPutChar", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int StreambufPutChar(std.streambuf* __this, sbyte _Ch);

    /// <summary>
    /// One member of an overload set in which the pointer type picks the export: double* binds
    /// IstreamReadDouble and float* binds IstreamReadFloat. Each returns a std.istream pointer, the
    /// same shape as a chained extraction.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "IstreamReadDouble", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.istream* IstreamRead(std.istream* __this, double* _Val);

    [DllImport("msvcstub", EntryPoint = "IstreamReadFloat", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.istream* IstreamRead(std.istream* __this, float* _Val);

    /// <summary>
    /// Overload set that writes by value: double binds OstreamWriteDouble and float binds
    /// OstreamWriteFloat. C# overload resolution on the argument type decides which native function
    /// runs.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "OstreamWriteDouble", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* OstreamWrite(std.ostream* __this, double _Val);

    [DllImport("msvcstub", EntryPoint = "OstreamWriteFloat", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* OstreamWrite(std.ostream* __this, float _Val);

    [DllImport("msvcstub", EntryPoint = "IosGetChar", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte IosGetChar(std.ios* __this);

    [DllImport("msvcstub", EntryPoint = "IosRdbuf", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.streambuf* IosRdbuf(std.ios* __this);

    /// <summary>
    /// Takes a char pointer and a long count and returns a long. Both are 8-byte values, matching a
    /// 64-bit native signature.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "StreambufTransfer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long StreambufTransfer(std.streambuf* __this, sbyte* _Ptr, long _Diff);

    [DllImport("msvcstub", EntryPoint = "ConstructIstream", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.istream* ConstructIstream(std.istream* __this, std.streambuf* _Sb, [MarshalAs(UnmanagedType.U1)] bool _Provide_eof, int _Precision);

    [DllImport("msvcstub", EntryPoint = "OstreamFlush", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* OstreamFlush(std.ostream* __this);

    [DllImport("msvcstub", EntryPoint = "OstreamSuffix", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OstreamSuffix(std.ostream* p0);

    [DllImport("msvcstub", EntryPoint = "IosTie", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* IosTie(std.ios* __this);

    /// <summary>
    /// Takes no arguments and returns one byte read as bool, through the same U1 marshalling as the
    /// stream tests above.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "UncaughtException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool UncaughtException();

    /// <summary>
    /// Carries no DllImport. MethodImplOptions.Unmanaged marks a body written in native code, and
    /// PreserveSig keeps the signature exactly as written, with no HRESULT turned into an
    /// exception. The overload that takes OpaqueWord8B follows further down, and C# picks between
    /// them by pointer type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* OstreamWriteWord(std.ostream* __this, std.OpaqueWord8A* _Val);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.istream* IstreamReadWord(std.istream* __this, std.OpaqueWord8A* _Val);

    /// <summary>
    /// Builds an Exiv2.DataBuf in the storage at __this from pData and size. DestroyDataBuf later
    /// passes whatever pointer sits in that object's first 8 bytes to free.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Exiv2.DataBuf* ConstructDataBuf(Exiv2.DataBuf* __this, byte* pData, int size);

    /// <summary>
    /// Fills the streampos at __this from num and returns the same kind of pointer. Unlike its
    /// neighbours, it binds through DllImport with SetLastError.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "ConstructFpos", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.streampos* ConstructFpos(std.streampos* __this, long num);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* OstreamWriteWord(std.ostream* __this, std.OpaqueWord8B* _Val);

    /// <summary>
    /// Takes an Exiv2.TypeId by value and returns an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int TypeSize(Exiv2.TypeId t);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.istream* IstreamReadWord(std.istream* __this, std.OpaqueWord8B* _Val);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyValue(Exiv2.Value* p0);

    /// <summary>
    /// Unlike memcpy, memmove copies correctly when the source and destination ranges overlap,
    /// which is why MoveNarrow and MoveWide use it. size_t is 8 bytes on this platform, so the size
    /// is passed as a ulong.
    /// </summary>
    [DllImport("libc", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* _Dst, void* _Src, ulong _Size);

    /// <summary>
    /// Takes a result slot R_0 ahead of its argument, the same out-slot shape that ExifBegin and
    /// ExifEnd use, and passes the position _D_0 by value. IptcErase below has the same shape for
    /// IPTC data.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.bu* ExifErase(Exiv2.ExifData* __this, std.bu* R_0, std.bu _D_0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.bt* IptcErase(Exiv2.IptcData* __this, std.bt* R_0, std.bt _D_0);

    /// <summary>
    /// Returns nothing, while IptcAdd and XmpAdd return an int. Callers of this one get no status
    /// value to check.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ExifAdd(Exiv2.ExifData* __this, Exiv2.ExifKey* key, Exiv2.Value* value);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IptcAdd(Exiv2.IptcData* __this, Exiv2.IptcKey* key, Exiv2.Value* value);

    /// <summary>
    /// Gives its result through _ret, an 8-byte holder of the kind that ValuePtrInit writes and
    /// ValuePtrGet reads.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ValueAutoPtr* CreateValue(std.ValueAutoPtr* _ret, Exiv2.TypeId typeId);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort IptcKeyTag(Exiv2.IptcKey* __this);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort IptcKeyRecord(Exiv2.IptcKey* __this);

    /// <summary>
    /// Takes the tag and the ifdId by value and returns an Exiv2.TypeId without touching any
    /// object.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern Exiv2.TypeId ExifDefaultType(ushort tag, ushort ifdId);

    /// <summary>
    /// Writes its result into R_0 and returns a position of the std.bu type. The positions from
    /// ExifBegin and ExifEnd have the same type, so the result can be compared against them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.bu* ExifFindKey(Exiv2.ExifData* __this, std.bu* R_0, Exiv2.ExifKey* key);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyExifKey(Exiv2.ExifKey* __this);

    /// <summary>
    /// Builds the key at R_0 from the std.dq s. DestroyExifKey is its counterpart.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Exiv2.ExifKey* ConstructExifKey(Exiv2.ExifKey* R_0, std.dq* s);

    /// <summary>
    /// Fills R_0 and returns it. ToClrString shows how such a std.dq result is turned into a
    /// managed string.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.dq* ValueToString(Exiv2.Value* __this, std.dq* R_0);

    /// <summary>
    /// Copies at most n bytes. If the source is n bytes or longer, no terminating zero is written.
    /// If it is shorter, the rest of the n bytes is filled with zeros.
    /// </summary>
    [DllImport("libc", EntryPoint = "strncpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* strncpy(sbyte* s1, sbyte* s2, ulong n);

    /// <summary>
    /// Searches with an IptcKey built by ConstructIptcKey and writes its result into R_0.
    /// DestroyIptcKey is the counterpart of that constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.bt* IptcFindKey(Exiv2.IptcData* __this, std.bt* R_0, Exiv2.IptcKey* key);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyIptcKey(Exiv2.IptcKey* __this);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Exiv2.IptcKey* ConstructIptcKey(Exiv2.IptcKey* __this, std.dq* s);

    /// <summary>
    /// Binds without SetLastError, so no last-error value is saved after the call. __this is an
    /// 8-byte holder of the kind that ImagePtrInit writes and ImagePtrGet reads.
    /// </summary>
    [DllImport("exiv2stub", EntryPoint = "OpenImage", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ImageAutoPtr* OpenImage(std.ImageAutoPtr* __this, byte* buf, int size);

    /// <summary>
    /// Exception bookkeeping imports: registration, rethrow detection, size query and filtering all
    /// work on raw exception records passed as void pointers.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* _ExcepRecord, int _SkipDtor);

    [DllImport("msvcstub", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("msvcstub", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* _ExcepPtr);

    [DllImport("msvcstub", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* _ExcepPtr, void* _ExcepRecord);

    /// <summary>
    /// _IsNET and _Reserved are passed as given, and the int result is returned unchanged.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* _ExceptionPointer, void* _ThrowInfo, int _IsNET, void* _Reserved);

    /// <summary>
    /// Shares its C# name with the buffer overload above. This one takes a std.dr name and a
    /// one-byte bool, and the argument types decide which of the two runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ImageAutoPtr* OpenImage(std.ImageAutoPtr* __this, std.dr* nameStr, [MarshalAs(UnmanagedType.U1)] bool useHomewards);

    /// <summary>
    /// C# char is 2 bytes, so a char pointer matches native 2-byte text directly. The result is a
    /// uint bit set.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "GetFileAttributesW", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetFileAttributesW(char* lpFileName);

    /// <summary>
    /// Writes into the 8-byte word at __this from a float and returns the same pointer type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.OpaqueWord8A* FloatToRational(std.OpaqueWord8A* __this, float number);

    /// <summary>
    /// The ToBytes imports write t into buf in the given byte order and return an int. WriteDouble,
    /// WriteFloat, WriteWordA and WriteWordB are one-line managed wrappers over them.
    /// </summary>
    [DllImport("exiv2stub", EntryPoint = "DoubleToBytes", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int DoubleToBytes(byte* buf, double t, Exiv2.ByteOrder byteOrder);

    [DllImport("exiv2stub", EntryPoint = "FloatToBytes", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FloatToBytes(byte* buf, float t, Exiv2.ByteOrder byteOrder);

    [DllImport("exiv2stub", EntryPoint = "WordAToBytes", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WordAToBytes(byte* buf, std.OpaqueWord8A t, Exiv2.ByteOrder byteOrder);

    [DllImport("exiv2stub", EntryPoint = "WordBToBytes", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WordBToBytes(byte* buf, std.OpaqueWord8B t, Exiv2.ByteOrder byteOrder);

    /// <summary>
    /// The Get imports read a value from buf in the given byte order. GetWordA and GetWordB hand
    /// their 8-byte word back through the caller slot R_0, which ReadWordA and ReadWordB then
    /// return.
    /// </summary>
    [DllImport("exiv2stub", EntryPoint = "GetDouble", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double GetDouble(byte* p0, Exiv2.ByteOrder p1);

    [DllImport("exiv2stub", EntryPoint = "GetFloat", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe float GetFloat(byte* p0, Exiv2.ByteOrder p1);

    [DllImport("exiv2stub", EntryPoint = "GetWordA", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.OpaqueWord8A* GetWordA(std.OpaqueWord8A* R_0, byte* buf, Exiv2.ByteOrder byteOrder);

    [DllImport("exiv2stub", EntryPoint = "GetWordB", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.OpaqueWord8B* GetWordB(std.OpaqueWord8B* R_0, byte* buf, Exiv2.ByteOrder byteOrder);

    /// <summary>
    /// Takes a DataBuf and a 16-byte result slot p1 and returns a pointer to that block type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.OpaqueBlock16C* DataBufRelease(Exiv2.DataBuf* p0, std.OpaqueBlock16C* p1);

    /// <summary>
    /// AllocateArray binds malloc. ConstructCharBuffer allocates with it and DestroyCharBuffer
    /// releases with DeleteArray, which binds free, so the pair stays on one heap. The block is not
    /// zeroed.
    /// </summary>
    [DllImport("libc", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocateArray(ulong p0);

    /// <summary>
    /// Counts 2-byte units up to the first zero. DuplicateWideString adds one to that count to
    /// cover the terminator.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "wcslen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong wcslen(char* _Str);

    /// <summary>
    /// Binds free, which accepts null and does nothing with it. That is why DestroyCharBuffer is
    /// harmless after CharBufferRelease has zeroed the pointer.
    /// </summary>
    [DllImport("libc", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteArray(void* p0);

    /// <summary>
    /// memcpy requires that the two ranges do not overlap. CopyNarrow, CopyWide and wmemcpy pass
    /// that duty on to their callers, while MoveNarrow and MoveWide use memmove instead.
    /// </summary>
    [DllImport("libc", EntryPoint = "memcpy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memcpy(void* _Dst, void* _Src, ulong _Size);

    /// <summary>
    /// DuplicateWideString calls it when calloc returns null.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "ThrowBadAlloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ThrowBadAlloc();

    /// <summary>
    /// calloc multiplies count by size itself and zero-fills the block, and it returns null when it
    /// cannot allocate.
    /// </summary>
    [DllImport("libc", EntryPoint = "calloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* calloc(ulong _Count, ulong _Size);

    /// <summary>
    /// Counts bytes up to the first zero. NarrowLength forwards to it, and AssignNarrowString feeds
    /// the result on as the length.
    /// </summary>
    [DllImport("libc", EntryPoint = "strlen", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong strlen(sbyte* _Str);

    /// <summary>
    /// Takes a destination character, up to _N source bytes, the state object and the _Cvtvec that
    /// GetCvt produces.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "_Mbrtowc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int _Mbrtowc(char* _Dst, sbyte* _Str, ulong _N, _Mbstatet* __this, _Cvtvec* p1);

    /// <summary>
    /// ThrowLengthError and ThrowOutOfRange take only a message pointer.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "ThrowLengthError", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowLengthError(sbyte* p0);

    [DllImport("msvcstub", EntryPoint = "ThrowOutOfRange", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowOutOfRange(sbyte* p0);

    [DllImport("msvcstub", EntryPoint = "_invalid_parameter_noinfo_noreturn", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    [DllImport("libc", EntryPoint = "malloc", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong _Bytes);

    /// <summary>
    /// Takes the thrown object and its throw information.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// __ExceptionPtrCopy, __ExceptionPtrAssign and __ExceptionPtrDestroy work on exception_ptr
    /// storage passed as void pointers. AssignExceptionPtr and DestroyExceptionPtr wrap the last
    /// two.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "__ExceptionPtrCopy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    [DllImport("msvcstub", EntryPoint = "__ExceptionPtrAssign", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrAssign(void* p0, void* p1);

    [DllImport("msvcstub", EntryPoint = "__ExceptionPtrDestroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

    /// <summary>
    /// free takes one argument. Under cdecl the caller clears the stack, so the extra size argument
    /// is pushed and then ignored.
    /// </summary>
    [DllImport("libc", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteArray(void* p0, ulong p1);

    /// <summary>
    /// Also binds free. DeleteImageWrapper calls it with size 8 to release a wrapper, and the size
    /// plays no part.
    /// </summary>
    [DllImport("libc", EntryPoint = "free", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);

    /// <summary>
    /// __std_exception_destroy and __std_exception_copy work on __std_exception_data blocks, the
    /// copy taking source and destination in that order of the native signature.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "__std_exception_destroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    [DllImport("msvcstub", EntryPoint = "__std_exception_copy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    /// <summary>
    /// Integer overloads of IstreamRead: uint, int, ushort and short pointers each bind their own
    /// export.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "IstreamReadUInt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.istream* IstreamRead(std.istream* p0, uint* p1);

    [DllImport("msvcstub", EntryPoint = "IstreamReadInt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.istream* IstreamRead(std.istream* p0, int* p1);

    [DllImport("msvcstub", EntryPoint = "IstreamReadUShort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.istream* IstreamRead(std.istream* p0, ushort* p1);

    [DllImport("msvcstub", EntryPoint = "IstreamReadShort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.istream* IstreamRead(std.istream* p0, short* p1);

    /// <summary>
    /// Integer overloads of OstreamWrite that pass the value itself, with one export per type.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "OstreamWriteUInt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* OstreamWrite(std.ostream* p0, uint p1);

    [DllImport("msvcstub", EntryPoint = "OstreamWriteInt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* OstreamWrite(std.ostream* p0, int p1);

    [DllImport("msvcstub", EntryPoint = "OstreamWriteUShort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* OstreamWrite(std.ostream* p0, ushort p1);

    [DllImport("msvcstub", EntryPoint = "OstreamWriteShort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ostream* OstreamWrite(std.ostream* p0, short p1);

    /// <summary>
    /// Builds a Value of the given typeId in the storage at __this and returns that pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Exiv2.Value* ConstructValue(Exiv2.Value* __this, Exiv2.TypeId typeId);

    /// <summary>
    /// Stores the low byte of _Val, taken as unsigned char, into each of the _Size bytes.
    /// AssignNarrowChar passes a sign-extended sbyte, and that keeps the same low byte: -1 becomes
    /// int -1, whose low byte is 0xFF.
    /// </summary>
    [DllImport("libc", EntryPoint = "memset", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memset(void* _Dst, int _Val, ulong _Size);

    /// <summary>
    /// Returns an int, like IptcAdd.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int XmpAdd(Exiv2.XmpData* __this, Exiv2.XmpKey* key, Exiv2.Value* value);

    /// <summary>
    /// Writes the first position into R_0. XmpIteratorDeref later reads the first 8 bytes of such a
    /// position as the datum pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mz* XmpBegin(Exiv2.XmpData* __this, std.mz* R_0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.mz* XmpFindKey(Exiv2.XmpData* __this, std.mz* R_0, Exiv2.XmpKey* key);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyXmpKey(Exiv2.XmpKey* __this);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Exiv2.XmpKey* ConstructXmpKey(Exiv2.XmpKey* p0, std.dq* R_0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void CopyString(std.dq* __this, std.dq* p0);

    /// <summary>
    /// Builds an AsciiValue from the std.dq R_0 in the storage at p0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Exiv2.AsciiValue* ConstructAsciiValue(Exiv2.AsciiValue* p0, std.dq* R_0);

    /// <summary>
    /// Builds the value from len bytes at buf, read in byteOrder as the given type.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Exiv2.DataValue* ConstructDataValue(Exiv2.DataValue* p0, byte* buf, int len, Exiv2.ByteOrder byteOrder, Exiv2.TypeId type);

    /// <summary>
    /// Takes no arguments and returns a raw pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Its eight arguments follow the Win32 function of this name: a char pointer to 2-byte input
    /// text, and an sbyte output buffer of cbMultiByte bytes.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "WideCharToMultiByte", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint CodePage, uint dwFlags, char* WideCharStr, int cchWideChar, sbyte* MultiByteStr, int cbMultiByte, sbyte* _DefaultChar, int* _Useddef);

    /// <summary>
    /// Long means 32 bits here. The int and uint parameters show that LongToBytes and ULongToBytes
    /// handle 4-byte values, while ShortToBytes and UShortToBytes handle 2-byte ones.
    /// </summary>
    [DllImport("exiv2stub", EntryPoint = "LongToBytes", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int LongToBytes(byte* buf, int t, Exiv2.ByteOrder byteOrder);

    [DllImport("exiv2stub", EntryPoint = "ShortToBytes", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ShortToBytes(byte* buf, short t, Exiv2.ByteOrder byteOrder);

    [DllImport("exiv2stub", EntryPoint = "ULongToBytes", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ULongToBytes(byte* buf, uint t, Exiv2.ByteOrder byteOrder);

    [DllImport("exiv2stub", EntryPoint = "UShortToBytes", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UShortToBytes(byte* buf, ushort t, Exiv2.ByteOrder byteOrder);

    /// <summary>
    /// The readers mirror the writers above. GetLong returns int and GetULong returns uint, so Long
    /// again means 4 bytes.
    /// </summary>
    [DllImport("exiv2stub", EntryPoint = "GetLong", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetLong(byte* p0, Exiv2.ByteOrder p1);

    [DllImport("exiv2stub", EntryPoint = "GetShort", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe short GetShort(byte* p0, Exiv2.ByteOrder p1);

    [DllImport("exiv2stub", EntryPoint = "GetULong", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetULong(byte* p0, Exiv2.ByteOrder p1);

    [DllImport("exiv2stub", EntryPoint = "GetUShort", CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort GetUShort(byte* p0, Exiv2.ByteOrder p1);

    /// <summary>
    /// Runs the C runtime's exit cleanup without ending the process. ExitCallbackHandler calls it
    /// only when isNativeStartedByModule is set.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("msvcstub", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint dwMilliseconds);

    [DllImport("libc", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    /// <summary>
    /// Declared without DllImport, like the other Unmanaged and PreserveSig externs, so it binds by
    /// its own name.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Takes exception pointers and returns an int filter result.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// __current_exception_context and __current_exception each return a pointer to a pointer slot.
    /// </summary>
    [DllImport("msvcstub", EntryPoint = "__current_exception_context", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception_context();

    [DllImport("msvcstub", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    [DllImport("msvcstub", EntryPoint = "__current_exception", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void** __current_exception();

    /// <summary>
    /// Placement form: it allocates nothing and returns _Where unchanged, ignoring the size. The
    /// Construct helpers write a value through the returned pointer, so the memory at _Where must
    /// already exist and be large enough.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    internal static long MaxLongValue()
    {
        return long.MaxValue;
    }

    /// <summary>
    /// Releases nothing of its own and forwards the same address to DestroyException.
    /// DestroyBadArrayNewLength forwards here in turn, so both chains end at DestroyException.
    /// </summary>
    internal static unsafe void DestroyBadAlloc(std.bad_alloc* __this)
    {
        DestroyException((std.exception*)__this);
    }

    internal static unsafe void DestroyBadArrayNewLength(std.bad_array_new_length* _0)
    {
        DestroyBadAlloc((std.bad_alloc*)_0);
    }

    /// <summary>
    /// Hands the exception_ptr storage to __ExceptionPtrDestroy as a void pointer.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* __this)
    {
        __ExceptionPtrDestroy((void*)__this);
    }

    /// <summary>
    /// Assigns through __ExceptionPtrAssign and returns __this, the shape a C++ assignment operator
    /// has. SpecialName marks the method as having a special meaning in metadata.
    /// </summary>
    [SpecialName]
    internal static unsafe std.exception_ptr* AssignExceptionPtr(std.exception_ptr* __this, std.exception_ptr* _Rhs)
    {
        __ExceptionPtrAssign((void*)__this, (void*)_Rhs);
        return __this;
    }

    internal static unsafe void* AllocateBytes(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    /// <summary>
    /// These four _Container_base0 and iterator hooks have empty bodies, so calling them changes no
    /// state.
    /// </summary>
    internal static unsafe void ContainerBaseOrphanAll(std._Container_base0* __this)
    {
    }

    internal static unsafe void ContainerBaseSwap(std._Container_base0* __this, std._Container_base0* _Right)
    {
    }

    internal static unsafe void ContainerBaseAllocProxy(std._Container_base0* __this, std._Fake_allocator* _0)
    {
    }

    internal static unsafe void IteratorBaseAdopt(std._Iterator_base0* __this, void* a2)
    {
    }

    /// <summary>
    /// Copies only the first 8 bytes of _Right into __this and returns __this.
    /// </summary>
    internal static unsafe std._Iterator_base12* AssignIteratorBase12(std._Iterator_base12* __this, std._Iterator_base12* _Right)
    {
        *(long*)__this = *(long*)_Right;
        return __this;
    }

    /// <summary>
    /// Returns __this without writing to it. ReleaseFakeProxy below is empty, so the pair costs
    /// nothing.
    /// </summary>
    internal static unsafe std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* __this, std._Fake_allocator* _0, std._Container_base0* _1)
    {
        return __this;
    }

    internal static unsafe void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* __this)
    {
    }

    /// <summary>
    /// Destructor chains: range_error goes to runtime_error and then to exception, and system_error
    /// goes through _System_error to runtime_error. DestroyIosFailure joins the system_error chain.
    /// </summary>
    internal static unsafe void DestroyRuntimeError(std.runtime_error* _0)
    {
        DestroyException((std.exception*)_0);
    }

    internal static unsafe void DestroyRangeError(std.range_error* _0)
    {
        DestroyRuntimeError((std.runtime_error*)_0);
    }

    internal static unsafe void DestroySystemErrorBase(std._System_error* __this)
    {
        DestroyRuntimeError((std.runtime_error*)__this);
    }

    internal static unsafe void DestroySystemError(std.system_error* _0)
    {
        DestroySystemErrorBase((std._System_error*)_0);
    }

    /// <summary>
    /// Forwards to DestroyException at the same address. DestroyBadWeakPtr below does the same.
    /// </summary>
    internal static unsafe void DestroyBadCast(std.bad_cast* _0)
    {
        DestroyException((std.exception*)_0);
    }

    internal static unsafe void DestroyBadWeakPtr(std.bad_weak_ptr* _0)
    {
        DestroyException((std.exception*)_0);
    }

    internal static unsafe void DestroyIosFailure(std.ios_base.failure* _0)
    {
        DestroySystemError((std.system_error*)_0);
    }

    /// <summary>
    /// Copies a zero-terminated 2-byte string into a new calloc block, terminator included. For
    /// "ab", wcslen gives 2, _Count becomes 3, calloc reserves 3 * 2 = 6 bytes and wmemcpy copies 6
    /// bytes. The block comes from calloc, so its owner releases it with free.
    /// </summary>
    internal static unsafe char* DuplicateWideString(char* _Ptr)
    {
        // The + 1 adds room for the terminator, which wcslen does not count.
        var _Count = wcslen(_Ptr) + 1;

        char* p = (char*)calloc(_Count, sizeof(char));
        // A null result from calloc is handed to ThrowBadAlloc.
        if (p == null) ThrowBadAlloc();
        // wmemcpy counts in 2-byte units and doubles the count itself, so _Count is given in
        // characters and not in bytes.
        wmemcpy(p, _Ptr, (ulong)_Count);
        return p;
    }

    /// <summary>
    /// Passes the pointer held in the DataBuf's first 8 bytes to free. The DataBuf object itself is
    /// not released here.
    /// </summary>
    internal static unsafe void DestroyDataBuf(Exiv2.DataBuf* __this)
    {
        DeleteArray((void*)*(long*)__this);
    }

    /// <summary>
    /// Returns __this and copies nothing from _0. The SpecialName attribute marks it like
    /// AssignExceptionPtr.
    /// </summary>
    [SpecialName]
    internal static unsafe std.dz* AssignEmptyStruct(std.dz* __this, std.dz* _0)
    {
        return __this;
    }

    /// <summary>
    /// Calls GetWordB to fill R_0 and then returns R_0, so the caller gets back the same slot it
    /// passed in. ReadWordA below does the same for the other word type.
    /// </summary>
    internal static unsafe std.OpaqueWord8B* ReadWordB(std.OpaqueWord8B* R_0, byte* buf, Exiv2.ByteOrder byteOrder)
    {
        GetWordB(R_0, buf, byteOrder);
        return R_0;
    }

    internal static unsafe std.OpaqueWord8A* ReadWordA(std.OpaqueWord8A* R_0, byte* buf, Exiv2.ByteOrder byteOrder)
    {
        GetWordA(R_0, buf, byteOrder);
        return R_0;
    }

    /// <summary>
    /// ReadFloat and ReadDouble forward buf and the byte order unchanged and return the native
    /// result.
    /// </summary>
    internal static unsafe float ReadFloat(byte* buf, Exiv2.ByteOrder byteOrder)
    {
        return GetFloat(buf, byteOrder);
    }

    internal static unsafe double ReadDouble(byte* buf, Exiv2.ByteOrder byteOrder)
    {
        return GetDouble(buf, byteOrder);
    }

    /// <summary>
    /// WriteWordB, WriteWordA, WriteFloat and WriteDouble pass their arguments straight to the
    /// matching ToBytes import and return its int result.
    /// </summary>
    internal static unsafe int WriteWordB(byte* buf, std.OpaqueWord8B t, Exiv2.ByteOrder byteOrder)
    {
        return WordBToBytes(buf, t, byteOrder);
    }

    internal static unsafe int WriteWordA(byte* buf, std.OpaqueWord8A t, Exiv2.ByteOrder byteOrder)
    {
        return WordAToBytes(buf, t, byteOrder);
    }

    internal static unsafe int WriteFloat(byte* buf, float t, Exiv2.ByteOrder byteOrder)
    {
        return FloatToBytes(buf, t, byteOrder);
    }

    internal static unsafe int WriteDouble(byte* buf, double t, Exiv2.ByteOrder byteOrder)
    {
        return DoubleToBytes(buf, t, byteOrder);
    }

    /// <summary>
    /// Reinterprets the ExifData address as its list, so the list is expected at offset 0, and asks
    /// ExifListBegin to fill R_0.
    /// </summary>
    internal static unsafe std.bu* ExifBegin(Exiv2.ExifData* __this, std.bu* R_0)
    {
        ExifListBegin((std.ExifdatumList*)__this, R_0);
        return R_0;
    }

    /// <summary>
    /// The end position comes from ExifListEnd reading the node pointer in the list's first 8
    /// bytes. ExifIteratorNotEqual compares positions against it by node pointer.
    /// </summary>
    internal static unsafe std.bu* ExifEnd(Exiv2.ExifData* __this, std.bu* R_0)
    {
        ExifListEnd((std.ExifdatumList*)__this, R_0);
        return R_0;
    }

    /// <summary>
    /// IptcBegin and IptcEnd reinterpret the IptcData address as its vector, in the same way the
    /// Exif pair uses the list.
    /// </summary>
    internal static unsafe std.bt* IptcBegin(Exiv2.IptcData* __this, std.bt* R_0)
    {
        IptcVectorBegin((std.IptcdatumVector*)__this, R_0);
        return R_0;
    }

    internal static unsafe std.bt* IptcEnd(Exiv2.IptcData* __this, std.bt* R_0)
    {
        IptcVectorEnd((std.IptcdatumVector*)__this, R_0);
        return R_0;
    }

    /// <summary>
    /// A new wrapper starts by holding null. The wrapper is nothing but the 8-byte image holder,
    /// which is why DeleteImageWrapper frees 8 bytes.
    /// </summary>
    internal static unsafe ImageWrapper* ConstructImageWrapper(ImageWrapper* __this)
    {
        ImagePtrInit((std.ImageAutoPtr*)__this, (Exiv2.Image*)null);
        return __this;
    }

    /// <summary>
    /// Always runs DestroyImageWrapper, and frees the wrapper's own 8 bytes only when the lowest
    /// bit of _0 is set. With 0 the object is destroyed in place and its memory stays with the
    /// caller. It returns __this even after freeing, so in that case the result must not be
    /// dereferenced.
    /// </summary>
    internal static unsafe void* DeleteImageWrapper(ImageWrapper* __this, uint _0)
    {
        DestroyImageWrapper(__this);
        if ((_0 & 1) != 0)
        {
            delete(__this, 8);
        }
        return __this;
    }

    /// <summary>
    /// Forwards the same address to DestroyImagePtr, since the wrapper is the image holder.
    /// </summary>
    internal static unsafe void DestroyImageWrapper(ImageWrapper* __this)
    {
        DestroyImagePtr((std.ImageAutoPtr*)__this);
    }

    /// <summary>
    /// A null handle does nothing. Any other handle is taken as an ImageWrapper pointer, so it must
    /// come from that kind of wrapper.
    /// </summary>
    internal static unsafe void FreeImage(HIMAGE__* img)
    {
        if (img != null)
        {
            ImageWrapper* image = (ImageWrapper*)img;
            if (image != null)
            {
                // Flag 1 asks DeleteImageWrapper to free the 8-byte wrapper itself after its
                // destructor has run.
                DeleteImageWrapper(image, 0x00000001u);
            }
        }
    }

    /// <summary>
    /// The holder's only field is the image pointer in its first 8 bytes. Reading it leaves the
    /// holder unchanged.
    /// </summary>
    internal static unsafe Exiv2.Image* ImagePtrGet(std.ImageAutoPtr* __this)
    {
        return (Exiv2.Image*)*(long*)__this;
    }

    /// <summary>
    /// Same result as ImagePtrGet.
    /// </summary>
    internal static unsafe Exiv2.Image* ImagePtrArrow(std.ImageAutoPtr* __this)
    {
        return ImagePtrGet(__this);
    }

    /// <summary>
    /// Overwrites the stored pointer without releasing the one that was there, so whatever the
    /// holder pointed to before is no longer reachable through it.
    /// </summary>
    internal static unsafe std.ImageAutoPtr* ImagePtrInit(std.ImageAutoPtr* __this, Exiv2.Image* _Ptr)
    {
        *(long*)__this = (long)_Ptr;
        return __this;
    }

    /// <summary>
    /// A position is a raw element pointer, so dereferencing it means reading its 8 bytes.
    /// IptcIteratorGet does the same.
    /// </summary>
    internal static unsafe Exiv2.Iptcdatum* IptcIteratorDeref(std.bt* p0)
    {
        return (Exiv2.Iptcdatum*)*(long*)p0;
    }

    /// <summary>
    /// Negates IptcIteratorEquals. The odd forms 0 != 0 and 0 != 1 are simply false and true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IptcIteratorNotEqual(std.eh* __this, std.eh* _Right)
    {
        return IptcIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    /// <summary>
    /// Advances by 24 bytes, one element stride of this vector. A position at address 1000 moves to
    /// 1024.
    /// </summary>
    internal static unsafe std.eh* IptcIteratorIncrement(std.eh* __this)
    {
        *(long*)__this = *(long*)__this + 24;
        return __this;
    }

    internal static unsafe Exiv2.Iptcdatum* IptcIteratorGet(std.eh* p0)
    {
        return (Exiv2.Iptcdatum*)*(long*)p0;
    }

    /// <summary>
    /// The vector's first 8 bytes hold the pointer to its first element. That pointer becomes the
    /// position, and the vector's own address is passed as the owner.
    /// </summary>
    internal static unsafe std.bt* IptcVectorBegin(std.IptcdatumVector* __this, std.bt* R_0)
    {
        std.IptcdatumVectorVal* _0 = (std.IptcdatumVectorVal*)__this;
        ConstructIptcIterator(R_0, (Exiv2.Iptcdatum*)*(long*)_0, (std._Container_base0*)IptcVectorAddress(_0));
        return R_0;
    }

    /// <summary>
    /// Resolves to the value inside the current list node, 16 bytes past the node's start, through
    /// ExifListIteratorNodeValue. The identity call along the way does not change the address.
    /// </summary>
    internal static unsafe Exiv2.Exifdatum* ExifIteratorDeref(std.bu* p0)
    {
        return AddressOfExifdatum(ExifIteratorUnwrap(p0));
    }

    /// <summary>
    /// Negates ExifListIteratorEquals in the same way as IptcIteratorNotEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExifIteratorNotEqual(std.el* __this, std.el* _Right)
    {
        return ExifListIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    /// <summary>
    /// Same address as ExifIteratorDeref, taken through UnfancyExifdatum.
    /// </summary>
    internal static unsafe Exiv2.Exifdatum* ExifIteratorArrow(std.el* p0)
    {
        return UnfancyExifdatum(ExifListIteratorNodeValue(p0));
    }

    /// <summary>
    /// The end position is the node pointer stored in the list's first 8 bytes, paired with the
    /// list address.
    /// </summary>
    internal static unsafe std.bu* ExifListEnd(std.ExifdatumList* __this, std.bu* R_0)
    {
        ConstructExifIterator(R_0, (std.ExifdatumListNode*)*(long*)__this, ExifListAddress((std.ExifdatumListVal*)__this));
        return R_0;
    }

    /// <summary>
    /// Indexes by reading the data pointer in the vector's first 8 bytes and adding _Pos * 8. With
    /// the data at 2000, _Pos 3 gives 2024. The size is not consulted, so the caller must keep _Pos
    /// below it.
    /// </summary>
    internal static unsafe double* DoubleVectorAt(std.OpaqueBlock24D* __this, ulong _Pos)
    {
        return (double*)(*(long*)(std.im*)__this + (long)(_Pos * 8));
    }

    /// <summary>
    /// Same indexing with a 4-byte stride: data at 2000 and _Pos 3 give 2012.
    /// </summary>
    internal static unsafe float* FloatVectorAt(std.OpaqueBlock24E* __this, ulong _Pos)
    {
        return (float*)(*(long*)(std.ip*)__this + (long)(_Pos * 4));
    }

    /// <summary>
    /// WordB and WordA elements are 8 bytes, so the stride matches DoubleVectorAt.
    /// </summary>
    internal static unsafe std.OpaqueWord8B* WordBVectorAt(std.OpaqueBlock24I* __this, ulong _Pos)
    {
        return (std.OpaqueWord8B*)(*(long*)(std.ir*)__this + (long)(_Pos * 8));
    }

    internal static unsafe std.OpaqueWord8A* WordAVectorAt(std.OpaqueBlock24H* __this, ulong _Pos)
    {
        return (std.OpaqueWord8A*)(*(long*)(std.iu*)__this + (long)(_Pos * 8));
    }

    /// <summary>
    /// Reads the Value pointer from the holder's first 8 bytes without changing the holder.
    /// </summary>
    internal static unsafe Exiv2.Value* ValuePtrGet(std.ValueAutoPtr* p0)
    {
        return (Exiv2.Value*)*(long*)p0;
    }

    internal static unsafe Exiv2.Value* ValuePtrArrow(std.ValueAutoPtr* p0)
    {
        return ValuePtrGet(p0);
    }

    /// <summary>
    /// Returns the character pointer chosen by NarrowStringPtr, which is either the inline buffer
    /// or the heap block. ToClrString reads it as zero-terminated text.
    /// </summary>
    internal static unsafe sbyte* StringCStr(std.dq* __this)
    {
        return NarrowStringPtr((std.gt*)__this);
    }

    /// <summary>
    /// Forwards to ConstructVectorIterator, which stores _Parg in the first 8 bytes.
    /// </summary>
    internal static unsafe std.bt* ConstructIptcIterator(std.bt* __this, Exiv2.Iptcdatum* _Parg, std._Container_base0* _Pvector)
    {
        ConstructVectorIterator((std.eh*)__this, _Parg, _Pvector);
        return __this;
    }

    /// <summary>
    /// Stores the node pointer through ConstructListIterator. The list address only reaches
    /// IteratorBaseAdopt, whose body is empty.
    /// </summary>
    internal static unsafe std.el* ConstructExifListIterator(std.el* __this, std.ExifdatumListNode* _Pnode, std.ExifdatumListVal* _Plist)
    {
        ConstructListIterator((std.gx*)__this, _Pnode, _Plist);
        return __this;
    }

    internal static unsafe std.bu* ConstructExifIterator(std.bu* __this, std.ExifdatumListNode* _Pnode, std.ExifdatumListVal* _Plist)
    {
        ConstructExifListIterator((std.el*)__this, _Pnode, _Plist);
        return __this;
    }

    /// <summary>
    /// The wide and narrow destructor chains reach DestroyWideBxty or DestroyNarrowBxty, whose
    /// bodies are empty.
    /// </summary>
    internal static unsafe void DestroyWideStringPair(std.go* p0)
    {
        DestroyWideStringVal((std.gs*)p0);
    }

    internal static unsafe void DestroyNarrowStringPair(std.gp* p0)
    {
        DestroyNarrowStringVal((std.gt*)p0);
    }

    internal static unsafe void DestroyWideStringVal(std.gs* __this)
    {
        DestroyWideBxty((std.gs._Bxty*)__this);
    }

    internal static unsafe void DestroyNarrowStringVal(std.gt* __this)
    {
        DestroyNarrowBxty((std.gt._Bxty*)__this);
    }

    /// <summary>
    /// UnfancyExifdatum, AddressOfExifdatum and UnfancyBytes return their argument through identity
    /// helpers and do not change the address.
    /// </summary>
    internal static unsafe Exiv2.Exifdatum* UnfancyExifdatum(Exiv2.Exifdatum* _Val)
    {
        return IdentityExifdatumA(_Val);
    }

    internal static unsafe Exiv2.Exifdatum* AddressOfExifdatum(Exiv2.Exifdatum* _Val)
    {
        return IdentityExifdatumB(_Val);
    }

    internal static unsafe sbyte* UnfancyBytes(sbyte* _Val)
    {
        return IdentityChars(_Val);
    }

    /// <summary>
    /// Compares raw position pointers after VerifyIptcIteratorCompat, whose body is empty, so
    /// callers must compare only positions that belong to the same vector.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IptcIteratorEquals(std.eh* __this, std.eh* _Right)
    {
        VerifyIptcIteratorCompat(__this, _Right);
        return *(long*)__this == *(long*)_Right;
    }

    /// <summary>
    /// Stores _Parg in the first 8 bytes. That word is all that Increment, Deref and Equals ever
    /// read.
    /// </summary>
    internal static unsafe std.eh* ConstructVectorIterator(std.eh* __this, Exiv2.Iptcdatum* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)__this = (long)_Parg;
        IteratorBaseAdopt((std._Iterator_base0*)__this, (void*)_Pvector);
        return __this;
    }

    internal static unsafe Exiv2.Exifdatum* ExifIteratorUnwrap(std.bu* p0)
    {
        return ExifListIteratorNodeValue((std.el*)p0);
    }

    /// <summary>
    /// Compares node pointers directly, with no compatibility hook at all.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExifListIteratorEquals(std.el* __this, std.el* _Right)
    {
        return *(long*)__this == *(long*)_Right;
    }

    /// <summary>
    /// The value sits 16 bytes into a list node: a node at 5000 has its value at 5016.
    /// </summary>
    internal static unsafe Exiv2.Exifdatum* ExifListIteratorNodeValue(std.el* p0)
    {
        return (Exiv2.Exifdatum*)(*(long*)p0 + 16);
    }

    /// <summary>
    /// Stores the node pointer in the first 8 bytes. _Plist only reaches the empty
    /// IteratorBaseAdopt.
    /// </summary>
    internal static unsafe std.gx* ConstructListIterator(std.gx* __this, std.ExifdatumListNode* _Pnode, std.ExifdatumListVal* _Plist)
    {
        *(long*)__this = (long)_Pnode;
        IteratorBaseAdopt((std._Iterator_base0*)__this, (void*)_Plist);
        return __this;
    }

    /// <summary>
    /// Reinterprets the object address as its allocator.
    /// </summary>
    internal static unsafe std.hb* WideStringGetAlloc(std.dr* p0)
    {
        return WideAllocFromPair((std.go*)p0);
    }

    /// <summary>
    /// Measures _Ptr with wcslen, passes the count unchanged through ConvertSize, and hands both to
    /// AssignWideStringCount. _Ptr must be zero-terminated.
    /// </summary>
    internal static unsafe std.dr* AssignWideString(std.dr* __this, char* _Ptr)
    {
        return AssignWideStringCount(__this, _Ptr, ConvertSize(WideLength(_Ptr)));
    }

    /// <summary>
    /// Copies the 32-byte representation first and only then resets _Right with TidyInitWideString.
    /// Reversed, the copy would read the already reset source.
    /// </summary>
    internal static unsafe void TakeWideStringContents(std.dr* __this, std.dr* _Right)
    {
        CopyWideStringBytes(__this, _Right);
        TidyInitWideString(_Right);
    }

    internal static unsafe void DestroyWideBxty(std.gs._Bxty* p0)
    {
    }

    /// <summary>
    /// The string's first 16 bytes are either an inline buffer or a heap pointer. WideStringIsLarge
    /// reports the heap case, and only then is the first 8 bytes followed to the data.
    /// </summary>
    internal static unsafe char* WideStringPtr(std.gs* __this)
    {
        char* result = (char*)__this;
        if (WideStringIsLarge(__this))
            result = UnfancyWide((char*)*(long*)__this);
        return result;
    }

    /// <summary>
    /// Same logic as WideStringPtr: the inline buffer unless WideStringIsLarge says the first 8
    /// bytes hold a heap pointer.
    /// </summary>
    internal static unsafe char* WideStringPtrConst(std.gs* __this)
    {
        char* result = (char*)__this;
        if (WideStringIsLarge(__this))
            result = UnfancyWide((char*)*(long*)__this);
        return result;
    }

    /// <summary>
    /// The allocator sits at offset 0, so the address is reinterpreted and not offset.
    /// </summary>
    internal static unsafe std.hc* NarrowStringGetAlloc(std.dq* p0)
    {
        return NarrowAllocFromPair((std.gp*)p0);
    }

    internal static unsafe std.hc* NarrowStringGetAllocConst(std.dq* p0)
    {
        return NarrowAllocFromPairConst((std.gp*)p0);
    }

    /// <summary>
    /// Looks up p0's allocator, discards the result and returns p1 as passed.
    /// </summary>
    internal static unsafe std.hc* NarrowStringCopyAlloc(std.dq* p0, std.hc* p1)
    {
        NarrowStringGetAlloc(p0);
        return p1;
    }

    /// <summary>
    /// Length comes from strlen, so _Ptr must be zero-terminated, and an embedded zero cuts the
    /// assigned text short.
    /// </summary>
    internal static unsafe std.dq* AssignNarrowString(std.dq* __this, sbyte* _Ptr)
    {
        return AssignNarrowStringCount(__this, _Ptr, ConvertSize(NarrowLength(_Ptr)));
    }

    /// <summary>
    /// Same order as the wide version: copy the 32 bytes, then reset the source with
    /// TidyInitNarrowString.
    /// </summary>
    internal static unsafe void TakeNarrowStringContents(std.dq* __this, std.dq* _Right)
    {
        CopyNarrowStringBytes(__this, _Right);
        TidyInitNarrowString(_Right);
    }

    /// <summary>
    /// The target's storage is released by TidyDeallocateNarrowString first, then the source
    /// representation is taken over, so the old heap buffer is not lost.
    /// </summary>
    internal static unsafe void MoveAssignNarrowString(std.dq* __this, std.dq* _Right, std._Equal_allocators _1)
    {
        TidyDeallocateNarrowString(__this);
        // PocmaAssignNarrow only forwards its right-hand allocator, so this step changes no state.
        PocmaAssignNarrow(NarrowStringGetAllocConst(__this), NarrowStringGetAllocConst(_Right));
        TakeNarrowStringContents(__this, _Right);
    }

    internal static unsafe void DestroyNarrowBxty(std.gt._Bxty* p0)
    {
    }

    /// <summary>
    /// Same inline-or-heap choice for narrow strings, decided by NarrowStringIsLarge.
    /// </summary>
    internal static unsafe sbyte* NarrowStringPtr(std.gt* __this)
    {
        sbyte* result = (sbyte*)__this;
        if (NarrowStringIsLarge(__this))
            result = UnfancyNarrow((sbyte*)*(long*)__this);
        return result;
    }

    /// <summary>
    /// Same inline-or-heap choice as NarrowStringPtr.
    /// </summary>
    internal static unsafe sbyte* NarrowStringPtrConst(std.gt* __this)
    {
        sbyte* result = (sbyte*)__this;
        if (NarrowStringIsLarge(__this))
            result = UnfancyNarrow((sbyte*)*(long*)__this);
        return result;
    }

    /// <summary>
    /// Returns p0 and ignores _Al.
    /// </summary>
    internal static unsafe std.hc* CopyCharAllocator(std.hc* p0, std.hc* _Al)
    {
        return p0;
    }

    /// <summary>
    /// ByteSizeForChars is the identity for 1-byte characters, so 10 characters request 10 bytes. A
    /// count of 0 makes AllocateAligned return null.
    /// </summary>
    internal static unsafe sbyte* AllocateChars(std.hc* __this, ulong _Count)
    {
        return (sbyte*)AllocateAligned(ByteSizeForChars(_Count));
    }

    /// <summary>
    /// Returns the pointer to the larger value, not the value itself. Both are compared as
    /// unsigned, and a tie returns _Left.
    /// </summary>
    internal static unsafe ulong* MaxOfSizes(ulong* _Left, ulong* _Right)
    {
        return ((ulong)*(long*)_Left >= (ulong)*(long*)_Right) ? _Left : _Right;
    }

    /// <summary>
    /// One byte per character, so _Count goes on unchanged as the byte count.
    /// </summary>
    internal static unsafe void DeallocateChars(std.hc* __this, sbyte* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count);
    }

    /// <summary>
    /// The end-of-file marker is -1. ToIntType keeps every real character at 0 or above, so the two
    /// never collide.
    /// </summary>
    internal static int EndOfFile()
    {
        return -1;
    }

    /// <summary>
    /// Returns the value unchanged unless it equals EndOfFile. In that case it returns 1 if
    /// EndOfFile were 0 and 0 otherwise, and with -1 that means 0. So 65 stays 65 and -1 becomes 0,
    /// a value that is not EndOfFile.
    /// </summary>
    internal static unsafe int NotEndOfFile(int* _Meta)
    {
        return *_Meta != EndOfFile() ? *_Meta : EndOfFile() == 0 ? 1 : 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntTypeEquals(int* _Left, int* _Right)
    {
        return *_Left == *_Right;
    }

    /// <summary>
    /// Widens through byte, so the character is read as unsigned: sbyte -1, the byte 0xFF, gives
    /// 255 and not -1.
    /// </summary>
    internal static unsafe int ToIntType(sbyte* _Ch)
    {
        return (byte)*_Ch;
    }

    /// <summary>
    /// Keeps the low 8 bits as a signed value, so 255 becomes -1. This is the reverse of ToIntType.
    /// </summary>
    internal static unsafe sbyte ToCharType(int* _Meta)
    {
        return (sbyte)*_Meta;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CharEquals(sbyte* _Left, sbyte* _Right)
    {
        return *_Left == *_Right;
    }

    internal static unsafe ulong NarrowLength(sbyte* _First)
    {
        return strlen(_First);
    }

    /// <summary>
    /// memcpy needs non-overlapping ranges. MoveNarrow is the overlap-safe counterpart.
    /// </summary>
    internal static unsafe sbyte* CopyNarrow(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        memcpy(_First1, (void*)_First2, _Count);
        return _First1;
    }

    /// <summary>
    /// _Count is in characters, and memcpy receives twice that in bytes, so 5 characters copy 10
    /// bytes.
    /// </summary>
    internal static unsafe char* CopyWide(char* _First1, char* _First2, ulong _Count)
    {
        memcpy(_First1, _First2, _Count * 2);
        return _First1;
    }

    internal static unsafe void VerifyIptcIteratorCompat(std.eh* p0, std.eh* _Right)
    {
    }

    /// <summary>
    /// Maps mode bits onto another bit set. _Mode 0 gives 4 | 2 = 6, and _Mode 9, with bits 1 and 8
    /// set, gives 2 | 8 = 10.
    /// </summary>
    internal static int TranslateOpenMode(int _Mode)
    {
        int _Openmode = 0;
        // Input bits 1 and 2 are inverted: an input bit that is clear sets the output bit.
        if ((_Mode & 1) == 0)
            _Openmode |= 4;
        if ((_Mode & 2) == 0)
            _Openmode |= 2;
        // Input bits 8 and 4 carry over when set, 8 to 8 and 4 to 16.
        if ((_Mode & 8) != 0)
            _Openmode |= 8;
        if ((_Mode & 4) != 0)
            _Openmode |= 16;
        return _Openmode;
    }

    internal static unsafe std.hb* WideAllocFromPair(std.go* p0)
    {
        return (std.hb*)p0;
    }

    internal static unsafe std.hb* WideStringGetAllocConst(std.dr* p0)
    {
        return WideAllocFromPairConst((std.go*)p0);
    }

    /// <summary>
    /// Forwards to ContainerBaseSwap, whose body is empty, so nothing is exchanged.
    /// </summary>
    internal static unsafe void SwapWideStringProxy(std.dr* __this, std.dr* _Right)
    {
        ContainerBaseSwap((std._Container_base0*)__this, (std._Container_base0*)_Right);
    }

    /// <summary>
    /// Moves a string by copying its whole 32-byte representation. This covers the
    /// buffer-or-pointer area and the size and capacity fields. The source is then reset by
    /// TidyInitWideString so that both objects do not own the same heap block.
    /// </summary>
    internal static unsafe void CopyWideStringBytes(std.dr* __this, std.dr* _Right)
    {
        byte* _Last = (byte*)WideStringValAddressA((std.gs*)__this);
        byte* _Dest = (byte*)WideStringValAddressB((std.gs*)_Right);
        memcpy(_Last, _Dest, 32);
    }

    /// <summary>
    /// Returns p0 and ignores _Al.
    /// </summary>
    internal static unsafe std.hb* CopyWideAllocator(std.hb* p0, std.hb* _Al)
    {
        return p0;
    }

    /// <summary>
    /// _Count is in characters, and DeallocateBytes receives twice that in bytes, the same count
    /// that ByteSizeForWideChars gave AllocateAligned.
    /// </summary>
    internal static unsafe void DeallocateWideChars(std.hb* __this, char* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 2);
    }

    /// <summary>
    /// NarrowAllocFromPair and its const form reinterpret the address, since the allocator sits at
    /// offset 0.
    /// </summary>
    internal static unsafe std.hc* NarrowAllocFromPair(std.gp* p0)
    {
        return (std.hc*)p0;
    }

    internal static unsafe std.hc* NarrowAllocFromPairConst(std.gp* p0)
    {
        return (std.hc*)p0;
    }

    internal static unsafe void SwapNarrowStringProxy(std.dq* __this, std.dq* _Right)
    {
        ContainerBaseSwap((std._Container_base0*)__this, (std._Container_base0*)_Right);
    }

    /// <summary>
    /// Same 32-byte representation copy for narrow strings. The source is reset afterwards by
    /// TidyInitNarrowString in TakeNarrowStringContents.
    /// </summary>
    internal static unsafe void CopyNarrowStringBytes(std.dq* __this, std.dq* _Right)
    {
        byte* _Last = (byte*)NarrowStringValAddressB((std.gt*)__this);
        byte* _Dest = (byte*)NarrowStringValAddressA((std.gt*)_Right);
        memcpy(_Last, _Dest, 32);
    }

    internal static unsafe std.hc* ConstructNarrowAllocator(std.hc* p0)
    {
        return p0;
    }

    /// <summary>
    /// Copies one byte. The three-argument overload further down fills a whole range with memset.
    /// </summary>
    internal static unsafe void AssignNarrowChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Uses memmove, so the source and destination may overlap, which is the case when text shifts
    /// inside one buffer.
    /// </summary>
    internal static unsafe sbyte* MoveNarrow(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        memmove(_First1, (void*)_First2, _Count);
        return _First1;
    }

    /// <summary>
    /// Copies one 2-byte unit through ushort.
    /// </summary>
    internal static unsafe void AssignWideChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    internal static unsafe ulong WideLength(char* _First)
    {
        return wcslen(_First);
    }

    /// <summary>
    /// _Count is in characters, so memmove receives _Count * 2 bytes, and the ranges may overlap.
    /// </summary>
    internal static unsafe char* MoveWide(char* _First1, char* _First2, ulong _Count)
    {
        memmove((void*)_First1, (void*)_First2, _Count * 2);
        return _First1;
    }

    internal static unsafe std.hb* WideAllocFromPairConst(std.go* p0)
    {
        return (std.hb*)p0;
    }

    /// <summary>
    /// ByteSizeForWideChars rejects counts whose doubling would overflow before AllocateAligned
    /// picks a path. 3000 characters are 6000 bytes and take the branch for 4096 bytes and up.
    /// </summary>
    internal static unsafe char* AllocateWideChars(std.hb* __this, ulong _Count)
    {
        return (char*)AllocateAligned(ByteSizeForWideChars(_Count));
    }

    /// <summary>
    /// Returns ulong.MaxValue because 1-byte characters cannot overflow the byte count.
    /// </summary>
    internal static unsafe ulong NarrowAllocMaxSize(std.hc* p0)
    {
        return ulong.MaxValue;
    }

    /// <summary>
    /// 9223372036854775807 is 0x7FFFFFFFFFFFFFFF, the largest count that ByteSizeForWideChars
    /// accepts.
    /// </summary>
    internal static unsafe ulong WideAllocMaxSize(std.hb* p0)
    {
        return 9223372036854775807;
    }

    internal static unsafe std.IptcdatumVectorVal* IptcVectorAddress(std.IptcdatumVectorVal* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Compares the pointed-to addresses as unsigned and returns the slot holding the larger one,
    /// or _Left on a tie.
    /// </summary>
    internal static unsafe sbyte** MaxOfCharPtrs(sbyte** _Left, sbyte** _Right)
    {
        return ((ulong)*(long*)_Left >= (ulong)*(long*)_Right) ? _Left : _Right;
    }

    internal static unsafe sbyte* UnfancyNarrow(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.ej* AddressOfPairValue(std.ej* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ExifdatumListVal* ExifListAddress(std.ExifdatumListVal* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns _Right only when its value is strictly smaller, so a tie gives _Left.
    /// </summary>
    internal static unsafe ulong* MinOfSizes(ulong* _Left, ulong* _Right)
    {
        return ((ulong)*(long*)_Right < (ulong)*(long*)_Left) ? _Right : _Left;
    }

    internal static unsafe std.hb* ForwardWideAlloc(std.hb* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The allocator argument is forwarded and then dropped. Only the string value part is
    /// initialized.
    /// </summary>
    internal static unsafe std.go* ConstructWidePairWithAlloc(std.go* __this, std._One_then_variadic_args_t _0, std.hb* _Val1)
    {
        ForwardWideAllocArg(_Val1);
        ConstructWideStringVal((std.gs*)__this);
        return __this;
    }

    /// <summary>
    /// ConstructWideAllocator returns its argument, so only ConstructWideStringVal writes anything.
    /// </summary>
    internal static unsafe std.go* ConstructWidePairDefault(std.go* __this, std._Zero_then_variadic_args_t _0)
    {
        ConstructWideAllocator((std.hb*)__this);
        ConstructWideStringVal((std.gs*)__this);
        return __this;
    }

    internal static unsafe std.gt* NarrowStringValAddressA(std.gt* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns the length unchanged. It sits between the measuring and the count-taking assign
    /// calls.
    /// </summary>
    internal static ulong ConvertSize(ulong _Len)
    {
        return _Len;
    }

    internal static unsafe std.dq* NarrowStringAddress(std.dq* _Val)
    {
        return _Val;
    }

    internal static unsafe std.hc* ForwardNarrowAlloc(std.hc* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// As in the wide version, the allocator is forwarded and dropped, and only the value part is
    /// initialized.
    /// </summary>
    internal static unsafe std.gp* ConstructNarrowPairWithAlloc(std.gp* __this, std._One_then_variadic_args_t _0, std.hc* _Val1)
    {
        ForwardNarrowAllocArg(_Val1);
        ConstructNarrowStringVal((std.gt*)__this);
        return __this;
    }

    internal static unsafe std.gp* ConstructNarrowPairDefault(std.gp* __this, std._Zero_then_variadic_args_t _0)
    {
        ConstructNarrowAllocator((std.hc*)__this);
        ConstructNarrowStringVal((std.gt*)__this);
        return __this;
    }

    internal static unsafe Exiv2.Exifdatum* IdentityExifdatumA(Exiv2.Exifdatum* _Val)
    {
        return _Val;
    }

    internal static unsafe Exiv2.Exifdatum* IdentityExifdatumB(Exiv2.Exifdatum* _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte* IdentityChars(sbyte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// DestroyWidePointer and DestroyNarrowPointer have empty bodies, since a stored pointer has
    /// nothing to release.
    /// </summary>
    internal static unsafe void DestroyWidePointer(char** _Obj)
    {
    }

    internal static unsafe void ConstructWidePointerA(char** _Obj, char** _0)
    {
        *(long*)@new(8, VoidifyWidePointer(AddressOfWidePointer(_Obj))) = *(long*)ForwardWidePointerA(_0);
    }

    internal static unsafe char* UnfancyWide(char* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void DestroyNarrowPointer(sbyte** _Obj)
    {
    }

    internal static unsafe void ConstructNarrowPointerA(sbyte** _Obj, sbyte** _0)
    {
        *(long*)@new(8, VoidifyNarrowPointer(AddressOfNarrowPointer(_Obj))) = *(long*)ForwardNarrowPointerA(_0);
    }

    internal static unsafe void ConstructNarrowPointerB(sbyte** _Obj, sbyte** _0)
    {
        *(long*)@new(8, VoidifyNarrowPointer(AddressOfNarrowPointer(_Obj))) = *(long*)ForwardNarrowPointerB(_0);
    }

    /// <summary>
    /// Forwards _Right and discards the result, so the left allocator is never replaced.
    /// </summary>
    internal static unsafe void PocmaAssignNarrow(std.hc* _Left, std.hc* _Right)
    {
        ForwardNarrowAlloc(_Right);
    }

    /// <summary>
    /// The copy variant of the narrow pair constructor: the allocator is forwarded through
    /// ForwardNarrowAllocCopy and dropped.
    /// </summary>
    internal static unsafe std.gp* ConstructNarrowPairCopyAlloc(std.gp* __this, std._One_then_variadic_args_t _0, std.hc* _Val1)
    {
        ForwardNarrowAllocCopy(_Val1);
        ConstructNarrowStringVal((std.gt*)__this);
        return __this;
    }

    /// <summary>
    /// One byte per character, so there is nothing to overflow and the count is returned as is.
    /// </summary>
    internal static ulong ByteSizeForChars(ulong _Count)
    {
        ulong _Count_bytes;
        {
            _Count_bytes = _Count;
        }

        return _Count_bytes;
    }

    /// <summary>
    /// Requests of 4096 bytes or more go through AllocateManuallyAligned, smaller nonzero ones
    /// through the plain operator new, and a zero count returns null without allocating. The
    /// deallocator that pairs with this has to split on the same 4096-byte threshold.
    /// </summary>
    internal static unsafe void* AllocateAligned(ulong _Bytes)
    {
        // 0x1000 is 4096, so a request of exactly 4096 bytes already takes this branch, and 4095
        // bytes do not.
        if (_Bytes >= 0x1000)
        {
            return AllocateManuallyAligned(_Bytes);
        }
        else if (_Bytes != 0)
        {
            return AllocateBytes(_Bytes);
        }
        else
        {
            return null;
        }
    }

    internal static unsafe std.gs* WideStringValAddressA(std.gs* _Val)
    {
        return _Val;
    }

    internal static unsafe void ConstructWidePointerB(char** _Obj, char** _0)
    {
        *(long*)@new(8, VoidifyWidePointer(AddressOfWidePointer(_Obj))) = *(long*)ForwardWidePointerB(_0);
    }

    internal static unsafe std.gs* WideStringValAddressB(std.gs* _Val)
    {
        return _Val;
    }

    internal static unsafe std.gt* NarrowStringValAddressB(std.gt* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Rejects counts above 0x7FFFFFFFFFFFFFFF, since doubling them would need more than 64 bits.
    /// At the limit, 2 * 0x7FFFFFFFFFFFFFFF = 0xFFFFFFFFFFFFFFFE still fits. AllocateShorts and
    /// AllocateUShorts size their 2-byte elements through it as well.
    /// </summary>
    internal static ulong ByteSizeForWideChars(ulong _Count)
    {
        if (_Count > 0x7FFFFFFFFFFFFFFF)
        {
            ThrowBadArrayNewLength();
        }

        ulong _Count_bytes;
        {
            _Count_bytes = _Count * 2;
        }

        return _Count_bytes;
    }

    /// <summary>
    /// Negates DoubleIteratorEquals. The float, WordA and WordB pairs below follow the same
    /// pattern.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DoubleIteratorNotEqual(std.ic* __this, std.ic* _Right)
    {
        return DoubleIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    /// <summary>
    /// Advances by 8 bytes, one double. The float iterator steps 4 and the word iterators step 8.
    /// </summary>
    internal static unsafe std.ic* DoubleIteratorIncrement(std.ic* __this)
    {
        *(long*)__this = *(long*)__this + 8;
        return __this;
    }

    internal static unsafe double* DoubleIteratorDeref(std.ic* p0)
    {
        return (double*)*(long*)p0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FloatIteratorNotEqual(std.ie* __this, std.ie* _Right)
    {
        return FloatIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    internal static unsafe std.ie* FloatIteratorIncrement(std.ie* __this)
    {
        *(long*)__this = *(long*)__this + 4;
        return __this;
    }

    internal static unsafe float* FloatIteratorDeref(std.ie* p0)
    {
        return (float*)*(long*)p0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WordAIteratorNotEqual(std.ig* __this, std.ig* _Right)
    {
        return WordAIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    internal static unsafe std.ig* WordAIteratorIncrement(std.ig* __this)
    {
        *(long*)__this = *(long*)__this + 8;
        return __this;
    }

    internal static unsafe std.OpaqueWord8A* WordAIteratorDeref(std.ig* p0)
    {
        return (std.OpaqueWord8A*)*(long*)p0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WordBIteratorNotEqual(std.ih* __this, std.ih* _Right)
    {
        return WordBIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    internal static unsafe std.ih* WordBIteratorIncrement(std.ih* __this)
    {
        *(long*)__this = *(long*)__this + 8;
        return __this;
    }

    internal static unsafe std.OpaqueWord8B* WordBIteratorDeref(std.ih* p0)
    {
        return (std.OpaqueWord8B*)*(long*)p0;
    }

    /// <summary>
    /// Stores the raw image pointer in the first 8 bytes, the same single-pointer layout as the
    /// holder itself.
    /// </summary>
    internal static unsafe std.ImageAutoPtrRef* ImageAutoPtrRefInit(std.ImageAutoPtrRef* __this, Exiv2.Image* _Right)
    {
        *(long*)__this = (long)_Right;
        return __this;
    }

    /// <summary>
    /// Takes the data pointer from the first 8 bytes as the start position and pairs it with the
    /// vector address.
    /// </summary>
    internal static unsafe std.ic* DoubleVectorBegin(std.OpaqueBlock24D* __this, std.ic* R_0)
    {
        ConstructDoubleIterator(R_0, (double*)*(long*)(std.im*)__this, (std._Container_base0*)DoubleVectorValAddress((std.im*)__this));
        return R_0;
    }

    /// <summary>
    /// Does nothing when both arguments are the same vector. Otherwise PocmaDouble, whose body is
    /// empty, is followed by the range copy, which is the only step that changes state.
    /// </summary>
    internal static unsafe void DoubleVectorAssign(std.OpaqueBlock24D* __this, std.OpaqueBlock24D* _Right)
    {
        if ((IntPtr)__this != (IntPtr)AddressOfDoubleVector(_Right))
        {
            PocmaDouble(DoubleVectorGetAlloc(__this), DoubleVectorGetAlloc(_Right));
            DoubleVectorAssignRange((std.im*)__this, (std.im*)_Right);
        }
    }

    /// <summary>
    /// The Move and plain push-back forms differ only in whether the value passes through
    /// ForwardDoubleA. Both add one element at the end.
    /// </summary>
    internal static unsafe void DoubleVectorPushBackMove(std.OpaqueBlock24D* __this, double* _Val)
    {
        DoubleVectorEmplaceBackMove(__this, ForwardDoubleA(_Val));
    }

    internal static unsafe void DoubleVectorPushBack(std.OpaqueBlock24D* __this, double* _Val)
    {
        DoubleVectorEmplaceBack(__this, _Val);
    }

    /// <summary>
    /// Destroying the vector means handing it to DoubleVectorTidy.
    /// </summary>
    internal static unsafe void DestroyDoubleVector(std.OpaqueBlock24D* p0)
    {
        DoubleVectorTidy(p0);
    }

    /// <summary>
    /// The float vector mirrors the double one: the first 8 bytes hold the data pointer.
    /// </summary>
    internal static unsafe std.ie* FloatVectorBegin(std.OpaqueBlock24E* __this, std.ie* R_0)
    {
        ConstructFloatIterator(R_0, (float*)*(long*)(std.ip*)__this, (std._Container_base0*)FloatVectorValAddress((std.ip*)__this));
        return R_0;
    }

    /// <summary>
    /// Skips self-assignment, and otherwise copies the range, with an empty allocator step first.
    /// </summary>
    internal static unsafe void FloatVectorAssign(std.OpaqueBlock24E* __this, std.OpaqueBlock24E* _Right)
    {
        if ((IntPtr)__this != (IntPtr)AddressOfFloatVector(_Right))
        {
            PocmaFloat(FloatVectorGetAlloc(__this), FloatVectorGetAlloc(_Right));
            FloatVectorAssignRange((std.ip*)__this, (std.ip*)_Right);
        }
    }

    internal static unsafe void FloatVectorPushBackMove(std.OpaqueBlock24E* __this, float* _Val)
    {
        FloatVectorEmplaceBackMove(__this, ForwardFloatA(_Val));
    }

    internal static unsafe void FloatVectorPushBack(std.OpaqueBlock24E* __this, float* _Val)
    {
        FloatVectorEmplaceBack(__this, _Val);
    }

    internal static unsafe void DestroyFloatVector(std.OpaqueBlock24E* p0)
    {
        FloatVectorTidy(p0);
    }

    /// <summary>
    /// The WordB and WordA vectors repeat the same begin, assign, push-back and destroy pattern for
    /// 8-byte words.
    /// </summary>
    internal static unsafe std.ih* WordBVectorBegin(std.OpaqueBlock24I* __this, std.ih* R_0)
    {
        ConstructWordBIterator(R_0, (std.OpaqueWord8B*)*(long*)(std.ir*)__this, (std._Container_base0*)WordBVectorValAddress((std.ir*)__this));
        return R_0;
    }

    internal static unsafe void WordBVectorAssign(std.OpaqueBlock24I* __this, std.OpaqueBlock24I* _Right)
    {
        if ((IntPtr)__this != (IntPtr)AddressOfWordBVector(_Right))
        {
            PocmaWordB(WordBVectorGetAlloc(__this), WordBVectorGetAlloc(_Right));
            WordBVectorAssignRange((std.ir*)__this, (std.ir*)_Right);
        }
    }

    internal static unsafe void WordBVectorPushBackMove(std.OpaqueBlock24I* __this, std.OpaqueWord8B* _Val)
    {
        WordBVectorEmplaceBackMove(__this, ForwardWordBA(_Val));
    }

    internal static unsafe void WordBVectorPushBack(std.OpaqueBlock24I* __this, std.OpaqueWord8B* _Val)
    {
        WordBVectorEmplaceBack(__this, _Val);
    }

    internal static unsafe void DestroyWordBVector(std.OpaqueBlock24I* p0)
    {
        WordBVectorTidy(p0);
    }

    internal static unsafe std.ig* WordAVectorBegin(std.OpaqueBlock24H* __this, std.ig* R_0)
    {
        ConstructWordAIterator(R_0, (std.OpaqueWord8A*)*(long*)(std.iu*)__this, (std._Container_base0*)WordAVectorValAddress((std.iu*)__this));
        return R_0;
    }

    internal static unsafe void WordAVectorAssign(std.OpaqueBlock24H* __this, std.OpaqueBlock24H* _Right)
    {
        if ((IntPtr)__this != (IntPtr)AddressOfWordAVector(_Right))
        {
            PocmaWordA(WordAVectorGetAlloc(__this), WordAVectorGetAlloc(_Right));
            WordAVectorAssignRange((std.iu*)__this, (std.iu*)_Right);
        }
    }

    internal static unsafe void WordAVectorPushBackMove(std.OpaqueBlock24H* __this, std.OpaqueWord8A* _Val)
    {
        WordAVectorEmplaceBackMove(__this, ForwardWordAA(_Val));
    }

    internal static unsafe void WordAVectorPushBack(std.OpaqueBlock24H* __this, std.OpaqueWord8A* _Val)
    {
        WordAVectorEmplaceBack(__this, _Val);
    }

    internal static unsafe void DestroyWordAVector(std.OpaqueBlock24H* p0)
    {
        WordAVectorTidy(p0);
    }

    internal static unsafe std.ValueAutoPtrRef* ValueAutoPtrRefInit(std.ValueAutoPtrRef* __this, Exiv2.Value* _Right)
    {
        *(long*)__this = (long)_Right;
        return __this;
    }

    internal static unsafe std.hb* ConstructWideAllocator(std.hb* __this)
    {
        return __this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DoubleIteratorEquals(std.ic* __this, std.ic* _Right)
    {
        VerifyDoubleIteratorCompat(__this, _Right);
        return *(long*)__this == *(long*)_Right;
    }

    internal static unsafe std.ic* ConstructDoubleIterator(std.ic* __this, double* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)__this = (long)_Parg;
        IteratorBaseAdopt((std._Iterator_base0*)__this, (void*)_Pvector);
        return __this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FloatIteratorEquals(std.ie* __this, std.ie* _Right)
    {
        VerifyFloatIteratorCompat(__this, _Right);
        return *(long*)__this == *(long*)_Right;
    }

    internal static unsafe std.ie* ConstructFloatIterator(std.ie* __this, float* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)__this = (long)_Parg;
        IteratorBaseAdopt((std._Iterator_base0*)__this, (void*)_Pvector);
        return __this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WordAIteratorEquals(std.ig* __this, std.ig* _Right)
    {
        VerifyWordAIteratorCompat(__this, _Right);
        return *(long*)__this == *(long*)_Right;
    }

    internal static unsafe std.ig* ConstructWordAIterator(std.ig* __this, std.OpaqueWord8A* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)__this = (long)_Parg;
        IteratorBaseAdopt((std._Iterator_base0*)__this, (void*)_Pvector);
        return __this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WordBIteratorEquals(std.ih* __this, std.ih* _Right)
    {
        VerifyWordBIteratorCompat(__this, _Right);
        return *(long*)__this == *(long*)_Right;
    }

    internal static unsafe std.ih* ConstructWordBIterator(std.ih* __this, std.OpaqueWord8B* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)__this = (long)_Parg;
        IteratorBaseAdopt((std._Iterator_base0*)__this, (void*)_Pvector);
        return __this;
    }

    /// <summary>
    /// The allocator sits at offset 0, so the vector address is reinterpreted.
    /// </summary>
    internal static unsafe std.io* DoubleVectorGetAlloc(std.OpaqueBlock24D* p0)
    {
        return DoubleAllocFromPair((std.iy*)p0);
    }

    /// <summary>
    /// The OrphanRange hooks have empty bodies, so no positions are invalidated here.
    /// </summary>
    internal static unsafe void DoubleVectorOrphanRange(std.OpaqueBlock24D* p0, double* p1, double* p2)
    {
    }

    /// <summary>
    /// DestroyDoubleRange has an empty body, since plain numbers need no per-element cleanup. The
    /// float, word and integer versions do the same.
    /// </summary>
    internal static unsafe void DoubleVectorDestroyRange(std.OpaqueBlock24D* __this, double* _First, double* _Last)
    {
        DestroyDoubleRange(_First, _Last, DoubleVectorGetAlloc(__this));
    }

    internal static unsafe std.iq* FloatVectorGetAlloc(std.OpaqueBlock24E* p0)
    {
        return FloatAllocFromPair((std.iz*)p0);
    }

    internal static unsafe void FloatVectorOrphanRange(std.OpaqueBlock24E* p0, float* p1, float* p2)
    {
    }

    internal static unsafe void FloatVectorDestroyRange(std.OpaqueBlock24E* __this, float* _First, float* _Last)
    {
        DestroyFloatRange(_First, _Last, FloatVectorGetAlloc(__this));
    }

    internal static unsafe std.it* WordBVectorGetAlloc(std.OpaqueBlock24I* p0)
    {
        return WordBAllocFromPair((std.ja*)p0);
    }

    internal static unsafe void WordBVectorOrphanRange(std.OpaqueBlock24I* p0, std.OpaqueWord8B* p1, std.OpaqueWord8B* p2)
    {
    }

    internal static unsafe void WordBVectorDestroyRange(std.OpaqueBlock24I* __this, std.OpaqueWord8B* _First, std.OpaqueWord8B* _Last)
    {
        DestroyWordBRange(_First, _Last, WordBVectorGetAlloc(__this));
    }

    internal static unsafe std.iv* WordAVectorGetAlloc(std.OpaqueBlock24H* p0)
    {
        return WordAAllocFromPair((std.jb*)p0);
    }

    internal static unsafe void WordAVectorOrphanRange(std.OpaqueBlock24H* p0, std.OpaqueWord8A* p1, std.OpaqueWord8A* p2)
    {
    }

    internal static unsafe void WordAVectorDestroyRange(std.OpaqueBlock24H* __this, std.OpaqueWord8A* _First, std.OpaqueWord8A* _Last)
    {
        DestroyWordARange(_First, _Last, WordAVectorGetAlloc(__this));
    }

    /// <summary>
    /// Zeroes the first 8 bytes of the buffer-or-pointer area. ConstructNarrowBxty does the same
    /// for narrow text.
    /// </summary>
    internal static unsafe std.gs._Bxty* ConstructWideBxty(std.gs._Bxty* p0)
    {
        *(long*)p0 = 0;
        return p0;
    }

    internal static unsafe std.gt._Bxty* ConstructNarrowBxty(std.gt._Bxty* p0)
    {
        *(long*)p0 = 0;
        return p0;
    }

    internal static unsafe void VerifyDoubleIteratorCompat(std.ic* p0, std.ic* _Right)
    {
    }

    internal static unsafe void VerifyFloatIteratorCompat(std.ie* p0, std.ie* _Right)
    {
    }

    internal static unsafe void VerifyWordAIteratorCompat(std.ig* p0, std.ig* _Right)
    {
    }

    internal static unsafe void VerifyWordBIteratorCompat(std.ih* p0, std.ih* _Right)
    {
    }

    internal static unsafe std.io* DoubleAllocFromPair(std.iy* p0)
    {
        return (std.io*)p0;
    }

    /// <summary>
    /// _Count is in elements. DeallocateBytes receives _Count * 8 bytes, matching what
    /// ByteSizeForInt64s gave on allocation.
    /// </summary>
    internal static unsafe void DeallocateDoubles(std.io* __this, double* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 8);
    }

    internal static unsafe std.iq* FloatAllocFromPair(std.iz* p0)
    {
        return (std.iq*)p0;
    }

    /// <summary>
    /// Four bytes per float, matching ByteSizeForInt32s on the allocation side.
    /// </summary>
    internal static unsafe void DeallocateFloats(std.iq* __this, float* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 4);
    }

    internal static unsafe std.it* WordBAllocFromPair(std.ja* p0)
    {
        return (std.it*)p0;
    }

    /// <summary>
    /// Eight bytes per word, for both the WordB and WordA deallocators.
    /// </summary>
    internal static unsafe void DeallocateWordBs(std.it* __this, std.OpaqueWord8B* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 8);
    }

    internal static unsafe std.iv* WordAAllocFromPair(std.jb* p0)
    {
        return (std.iv*)p0;
    }

    internal static unsafe void DeallocateWordAs(std.iv* __this, std.OpaqueWord8A* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 8);
    }

    internal static unsafe uint* ForwardUIntA(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.hb* ForwardWideAllocArg(std.hb* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.hc* ForwardNarrowAllocArg(std.hc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** AddressOfWidePointer(char** _Val)
    {
        return _Val;
    }

    internal static unsafe void* VoidifyWidePointer(char** _It)
    {
        return _It;
    }

    internal static unsafe char** ForwardWidePointerA(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** AddressOfNarrowPointer(sbyte** _Val)
    {
        return _Val;
    }

    internal static unsafe void* VoidifyNarrowPointer(sbyte** _It)
    {
        return _It;
    }

    internal static unsafe sbyte** ForwardNarrowPointerA(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe sbyte** ForwardNarrowPointerB(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.hc* ForwardNarrowAllocCopy(std.hc* _Arg)
    {
        return _Arg;
    }

    internal static unsafe char** ForwardWidePointerB(char** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.im* DoubleVectorValAddress(std.im* _Val)
    {
        return _Val;
    }

    internal static unsafe std.OpaqueBlock24D* AddressOfDoubleVector(std.OpaqueBlock24D* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The Pocma hooks for the element allocators have empty bodies, so assignment never replaces
    /// an allocator.
    /// </summary>
    internal static unsafe void PocmaDouble(std.io* __formal_0, std.io* __formal_1)
    {
    }

    internal static unsafe double* ForwardDoubleA(double* _Arg)
    {
        return _Arg;
    }

    internal static unsafe double* ForwardDoubleB(double* _Arg)
    {
        return _Arg;
    }

    internal static unsafe double* UnfancyDouble(double* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ConstructDoubleA(std.io* __formal_0, double* _Ptr, double* _Ptr_0)
    {
        *(double*)@new(8, VoidifyDouble(_Ptr)) = *ForwardDoubleB(_Ptr_0);
    }

    internal static unsafe double* ForwardDoubleC(double* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructDoubleB(std.io* __formal_0, double* _Ptr, double* _Ptr_0)
    {
        *(double*)@new(8, VoidifyDouble(_Ptr)) = *ForwardDoubleC(_Ptr_0);
    }

    /// <summary>
    /// Runs the allocator step, which only returns its argument, and then initializes the vector's
    /// value part.
    /// </summary>
    internal static unsafe std.iy* ConstructDoublePairDefault(std.iy* __this, std._Zero_then_variadic_args_t _0)
    {
        ConstructDoubleAllocator((std.io*)__this);
        ConstructDoubleVectorVal((std.im*)__this);
        return __this;
    }

    internal static unsafe std.ip* FloatVectorValAddress(std.ip* _Val)
    {
        return _Val;
    }

    internal static unsafe std.OpaqueBlock24E* AddressOfFloatVector(std.OpaqueBlock24E* _Val)
    {
        return _Val;
    }

    internal static unsafe void PocmaFloat(std.iq* __formal_0, std.iq* __formal_1)
    {
    }

    internal static unsafe float* ForwardFloatA(float* _Arg)
    {
        return _Arg;
    }

    internal static unsafe float* ForwardFloatB(float* _Arg)
    {
        return _Arg;
    }

    internal static unsafe float* UnfancyFloat(float* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ConstructFloatA(std.iq* __formal_0, float* _Ptr, float* _Ptr_0)
    {
        *(float*)@new(4, VoidifyFloat(_Ptr)) = *ForwardFloatB(_Ptr_0);
    }

    internal static unsafe float* ForwardFloatC(float* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructFloatB(std.iq* __formal_0, float* _Ptr, float* _Ptr_0)
    {
        *(float*)@new(4, VoidifyFloat(_Ptr)) = *ForwardFloatC(_Ptr_0);
    }

    internal static unsafe std.iz* ConstructFloatPairDefault(std.iz* __this, std._Zero_then_variadic_args_t _0)
    {
        ConstructFloatAllocator((std.iq*)__this);
        ConstructFloatVectorVal((std.ip*)__this);
        return __this;
    }

    internal static unsafe std.ir* WordBVectorValAddress(std.ir* _Val)
    {
        return _Val;
    }

    internal static unsafe std.OpaqueBlock24I* AddressOfWordBVector(std.OpaqueBlock24I* _Val)
    {
        return _Val;
    }

    internal static unsafe void PocmaWordB(std.it* __formal_0, std.it* __formal_1)
    {
    }

    internal static unsafe std.OpaqueWord8B* ForwardWordBA(std.OpaqueWord8B* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.OpaqueWord8B* ForwardWordBB(std.OpaqueWord8B* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.OpaqueWord8B* UnfancyWordB(std.OpaqueWord8B* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.OpaqueWord8B* ForwardWordBC(std.OpaqueWord8B* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ja* ConstructWordBPairDefault(std.ja* __this, std._Zero_then_variadic_args_t _0)
    {
        ConstructWordBAllocator((std.it*)__this);
        ConstructWordBVectorVal((std.ir*)__this);
        return __this;
    }

    internal static unsafe std.iu* WordAVectorValAddress(std.iu* _Val)
    {
        return _Val;
    }

    internal static unsafe std.OpaqueBlock24H* AddressOfWordAVector(std.OpaqueBlock24H* _Val)
    {
        return _Val;
    }

    internal static unsafe void PocmaWordA(std.iv* __formal_0, std.iv* __formal_1)
    {
    }

    internal static unsafe std.OpaqueWord8A* ForwardWordAA(std.OpaqueWord8A* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.OpaqueWord8A* ForwardWordAB(std.OpaqueWord8A* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.OpaqueWord8A* UnfancyWordA(std.OpaqueWord8A* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe std.OpaqueWord8A* ForwardWordAC(std.OpaqueWord8A* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.jb* ConstructWordAPairDefault(std.jb* __this, std._Zero_then_variadic_args_t _0)
    {
        ConstructWordAAllocator((std.iv*)__this);
        ConstructWordAVectorVal((std.iu*)__this);
        return __this;
    }

    /// <summary>
    /// Rejects counts above 0x3FFFFFFFFFFFFFFF, the largest count whose size times 4 fits in 64
    /// bits. AllocateFloats, AllocateInts and AllocateUInts size through it.
    /// </summary>
    internal static ulong ByteSizeForInt32s(ulong _Count)
    {
        if (_Count > 0x3FFFFFFFFFFFFFFF)
        {
            ThrowBadArrayNewLength();
        }

        ulong _Count_bytes;
        {
            _Count_bytes = _Count * 4;
        }

        return _Count_bytes;
    }

    /// <summary>
    /// Forwards to ExchangeDoublePointers. The float, word and integer swap helpers do the same.
    /// </summary>
    internal static unsafe void SwapDoublePointers(double** _Left, double** _Right)
    {
        ExchangeDoublePointers(_Left, _Right);
    }

    internal static unsafe void DestroyDoubleRange(double* _First, double* _Last, std.io* _Al)
    {
    }

    internal static unsafe void SwapFloatPointers(float** _Left, float** _Right)
    {
        ExchangeFloatPointers(_Left, _Right);
    }

    internal static unsafe void DestroyFloatRange(float* _First, float* _Last, std.iq* _Al)
    {
    }

    internal static unsafe void SwapWordBPointers(std.OpaqueWord8B** _Left, std.OpaqueWord8B** _Right)
    {
        ExchangeWordBPointers(_Left, _Right);
    }

    internal static unsafe void DestroyWordBRange(std.OpaqueWord8B* _First, std.OpaqueWord8B* _Last, std.it* _Al)
    {
    }

    internal static unsafe void SwapWordAPointers(std.OpaqueWord8A** _Left, std.OpaqueWord8A** _Right)
    {
        ExchangeWordAPointers(_Left, _Right);
    }

    internal static unsafe void DestroyWordARange(std.OpaqueWord8A* _First, std.OpaqueWord8A* _Last, std.iv* _Al)
    {
    }

    /// <summary>
    /// Grows by half again. Capacity 10 with new size 12 gives 15, and capacity 10 with new size 20
    /// gives 20, because 15 would be too small. Capacity 0 gives 0 + 0, so new size 1 returns 1.
    /// </summary>
    internal static unsafe ulong DoubleVectorGrowCapacity(std.OpaqueBlock24D* p0, ulong _Newsize)
    {
        ulong _Oldcapacity = DoubleVectorCapacity(p0);
        ulong _Masscapacity = DoubleVectorMaxSize(p0);
        // Written as a subtraction, so old + old / 2 is never computed when it would exceed the
        // maximum or wrap past 64 bits. In that case the maximum is returned.
        if (_Oldcapacity > _Masscapacity - _Oldcapacity / 2)
        {
            return _Masscapacity;
        }

        ulong _Geometric = _Oldcapacity + _Oldcapacity / 2;
        if (_Geometric < _Newsize)
        {
            return _Newsize;
        }

        return _Geometric;
    }

    /// <summary>
    /// Moves elements into uninitialized space through UninitializedMoveDoubles, with this vector's
    /// allocator.
    /// </summary>
    internal static unsafe double* DoubleVectorMoveRange(std.OpaqueBlock24D* __this, double* _First, double* _Last, double* _Dest)
    {
        return UninitializedMoveDoubles(_First, _Last, _Dest, DoubleVectorGetAlloc(__this));
    }

    /// <summary>
    /// Sizes through ByteSizeForInt64s, so a count above 0x1FFFFFFFFFFFFFFF is rejected before
    /// AllocateAligned runs.
    /// </summary>
    internal static unsafe double* AllocateDoubles(std.io* p0, ulong _Count)
    {
        return (double*)AllocateAligned(ByteSizeForInt64s(_Count));
    }

    internal static unsafe std.io* ConstructDoubleAllocator(std.io* _Al)
    {
        return _Al;
    }

    /// <summary>
    /// Same growth rule as DoubleVectorGrowCapacity, with this vector's capacity and maximum.
    /// </summary>
    internal static unsafe ulong FloatVectorGrowCapacity(std.OpaqueBlock24E* p0, ulong _Newsize)
    {
        ulong _Oldcapacity = FloatVectorCapacity(p0);
        ulong _Masscapacity = FloatVectorMaxSize(p0);
        if (_Oldcapacity > _Masscapacity - _Oldcapacity / 2)
        {
            return _Masscapacity;
        }

        ulong _Geometric = _Oldcapacity + _Oldcapacity / 2;
        if (_Geometric < _Newsize)
        {
            return _Newsize;
        }

        return _Geometric;
    }

    internal static unsafe float* FloatVectorMoveRange(std.OpaqueBlock24E* __this, float* _First, float* _Last, float* _Dest)
    {
        return UninitializedMoveFloats(_First, _Last, _Dest, FloatVectorGetAlloc(__this));
    }

    /// <summary>
    /// Four-byte elements, so the size check is ByteSizeForInt32s.
    /// </summary>
    internal static unsafe float* AllocateFloats(std.iq* p0, ulong _Count)
    {
        return (float*)AllocateAligned(ByteSizeForInt32s(_Count));
    }

    internal static unsafe std.iq* ConstructFloatAllocator(std.iq* _Al)
    {
        return _Al;
    }

    /// <summary>
    /// Same growth rule for the WordB vector.
    /// </summary>
    internal static unsafe ulong WordBVectorGrowCapacity(std.OpaqueBlock24I* p0, ulong _Newsize)
    {
        ulong _Oldcapacity = WordBVectorCapacity(p0);
        ulong _Masscapacity = WordBVectorMaxSize(p0);
        if (_Oldcapacity > _Masscapacity - _Oldcapacity / 2)
        {
            return _Masscapacity;
        }

        ulong _Geometric = _Oldcapacity + _Oldcapacity / 2;
        if (_Geometric < _Newsize)
        {
            return _Newsize;
        }

        return _Geometric;
    }

    internal static unsafe std.OpaqueWord8B* WordBVectorMoveRange(std.OpaqueBlock24I* __this, std.OpaqueWord8B* _First, std.OpaqueWord8B* _Last, std.OpaqueWord8B* _Dest)
    {
        return UninitializedMoveWordBs(_First, _Last, _Dest, WordBVectorGetAlloc(__this));
    }

    /// <summary>
    /// Eight-byte words share the ByteSizeForInt64s check with doubles.
    /// </summary>
    internal static unsafe std.OpaqueWord8B* AllocateWordBs(std.it* p0, ulong _Count)
    {
        return (std.OpaqueWord8B*)AllocateAligned(ByteSizeForInt64s(_Count));
    }

    internal static unsafe std.it* ConstructWordBAllocator(std.it* _Al)
    {
        return _Al;
    }

    /// <summary>
    /// Same growth rule for the WordA vector.
    /// </summary>
    internal static unsafe ulong WordAVectorGrowCapacity(std.OpaqueBlock24H* p0, ulong _Newsize)
    {
        ulong _Oldcapacity = WordAVectorCapacity(p0);
        ulong _Masscapacity = WordAVectorMaxSize(p0);
        if (_Oldcapacity > _Masscapacity - _Oldcapacity / 2)
        {
            return _Masscapacity;
        }

        ulong _Geometric = _Oldcapacity + _Oldcapacity / 2;
        if (_Geometric < _Newsize)
        {
            return _Newsize;
        }

        return _Geometric;
    }

    internal static unsafe std.OpaqueWord8A* WordAVectorMoveRange(std.OpaqueBlock24H* __this, std.OpaqueWord8A* _First, std.OpaqueWord8A* _Last, std.OpaqueWord8A* _Dest)
    {
        return UninitializedMoveWordAs(_First, _Last, _Dest, WordAVectorGetAlloc(__this));
    }

    internal static unsafe std.OpaqueWord8A* AllocateWordAs(std.iv* p0, ulong _Count)
    {
        return (std.OpaqueWord8A*)AllocateAligned(ByteSizeForInt64s(_Count));
    }

    internal static unsafe std.iv* ConstructWordAAllocator(std.iv* _Al)
    {
        return _Al;
    }

    /// <summary>
    /// Tidies the vector that the guard points to, unless the guard's 8-byte pointer is 0. Setting
    /// that pointer to 0 makes the guard do nothing.
    /// </summary>
    internal static unsafe void TidyWordAGuard(std.WordATidyGuard* p0)
    {
        if (*(long*)p0 != 0)
        {
            WordAVectorTidy((std.OpaqueBlock24H*)*(long*)p0);
        }
    }

    internal static unsafe void TidyWordBGuard(std.WordBTidyGuard* p0)
    {
        if (*(long*)p0 != 0)
        {
            WordBVectorTidy((std.OpaqueBlock24I*)*(long*)p0);
        }
    }

    internal static unsafe void TidyFloatGuard(std.FloatTidyGuard* p0)
    {
        if (*(long*)p0 != 0)
        {
            FloatVectorTidy((std.OpaqueBlock24E*)*(long*)p0);
        }
    }

    internal static unsafe void TidyDoubleGuard(std.DoubleTidyGuard* p0)
    {
        if (*(long*)p0 != 0)
        {
            DoubleVectorTidy((std.OpaqueBlock24D*)*(long*)p0);
        }
    }

    internal static unsafe std.io* DoubleVectorGetAllocConst(std.OpaqueBlock24D* p0)
    {
        return DoubleAllocFromPairConst((std.iy*)p0);
    }

    /// <summary>
    /// The std.cw tag is ignored, and the elements always go through UninitializedMoveDoubles.
    /// </summary>
    internal static unsafe void DoubleVectorUmoveIfNoexcept(std.OpaqueBlock24D* __this, double* _First, double* _Last, double* _Dest, std.cw _0)
    {
        UninitializedMoveDoubles(_First, _Last, _Dest, DoubleVectorGetAlloc(__this));
    }

    internal static unsafe std.io* CopyDoubleAllocator(std.io* _Al, std.io* _0)
    {
        return _Al;
    }

    /// <summary>
    /// 2305843009213693951 is 0x1FFFFFFFFFFFFFFF, the same limit that ByteSizeForInt64s enforces.
    /// </summary>
    internal static unsafe ulong DoubleAllocMaxSize(std.io* p0)
    {
        return 2305843009213693951;
    }

    internal static unsafe std.iq* FloatVectorGetAllocConst(std.OpaqueBlock24E* p0)
    {
        return FloatAllocFromPairConst((std.iz*)p0);
    }

    internal static unsafe void FloatVectorUmoveIfNoexcept(std.OpaqueBlock24E* __this, float* _First, float* _Last, float* _Dest, std.cw _0)
    {
        UninitializedMoveFloats(_First, _Last, _Dest, FloatVectorGetAlloc(__this));
    }

    internal static unsafe std.iq* CopyFloatAllocator(std.iq* _Al, std.iq* _0)
    {
        return _Al;
    }

    /// <summary>
    /// 4611686018427387903 is 0x3FFFFFFFFFFFFFFF, matching the limit in ByteSizeForInt32s.
    /// </summary>
    internal static unsafe ulong FloatAllocMaxSize(std.iq* p0)
    {
        return 4611686018427387903;
    }

    internal static unsafe std.it* WordBVectorGetAllocConst(std.OpaqueBlock24I* p0)
    {
        return WordBAllocFromPairConst((std.ja*)p0);
    }

    internal static unsafe void WordBVectorUmoveIfNoexcept(std.OpaqueBlock24I* __this, std.OpaqueWord8B* _First, std.OpaqueWord8B* _Last, std.OpaqueWord8B* _Dest, std.cw _0)
    {
        UninitializedMoveWordBs(_First, _Last, _Dest, WordBVectorGetAlloc(__this));
    }

    internal static unsafe std.it* CopyWordBAllocator(std.it* _Al, std.it* _0)
    {
        return _Al;
    }

    /// <summary>
    /// Same 8-byte limit as doubles. WordAAllocMaxSize returns the same value.
    /// </summary>
    internal static unsafe ulong WordBAllocMaxSize(std.it* p0)
    {
        return 2305843009213693951;
    }

    internal static unsafe std.iv* WordAVectorGetAllocConst(std.OpaqueBlock24H* p0)
    {
        return WordAAllocFromPairConst((std.jb*)p0);
    }

    internal static unsafe void WordAVectorUmoveIfNoexcept(std.OpaqueBlock24H* __this, std.OpaqueWord8A* _First, std.OpaqueWord8A* _Last, std.OpaqueWord8A* _Dest, std.cw _0)
    {
        UninitializedMoveWordAs(_First, _Last, _Dest, WordAVectorGetAlloc(__this));
    }

    internal static unsafe std.iv* CopyWordAAllocator(std.iv* _Al, std.iv* _0)
    {
        return _Al;
    }

    internal static unsafe ulong WordAAllocMaxSize(std.iv* p0)
    {
        return 2305843009213693951;
    }

    internal static unsafe std.io* DoubleAllocFromPairConst(std.iy* p0)
    {
        return (std.io*)p0;
    }

    internal static unsafe std.iq* FloatAllocFromPairConst(std.iz* p0)
    {
        return (std.iq*)p0;
    }

    internal static unsafe std.it* WordBAllocFromPairConst(std.ja* p0)
    {
        return (std.it*)p0;
    }

    internal static unsafe std.iv* WordAAllocFromPairConst(std.jb* p0)
    {
        return (std.iv*)p0;
    }

    internal static unsafe void* VoidifyDouble(double* _It)
    {
        return _It;
    }

    internal static unsafe void* VoidifyFloat(float* _It)
    {
        return _It;
    }

    internal static unsafe void* VoidifyWordB(std.OpaqueWord8B* _It)
    {
        return _It;
    }

    internal static unsafe void* VoidifyWordA(std.OpaqueWord8A* _It)
    {
        return _It;
    }

    /// <summary>
    /// Reads the pointer held in the slot _It. LoadDoublePointer does the same.
    /// </summary>
    internal static unsafe double* UnwrapDoublePointer(double** _It)
    {
        return (double*)*(long*)_It;
    }

    /// <summary>
    /// The allocator argument is forwarded and dropped, and only the vector value is initialized.
    /// </summary>
    internal static unsafe std.iy* ConstructDoublePairWithAlloc(std.iy* __this, std._One_then_variadic_args_t _0, std.io* _Val1)
    {
        ForwardDoubleAlloc(_Val1);
        ConstructDoubleVectorVal((std.im*)__this);
        return __this;
    }

    /// <summary>
    /// Copies into uninitialized space through UninitializedCopyDoubles with this vector's
    /// allocator.
    /// </summary>
    internal static unsafe double* DoubleVectorUninitializedCopy(std.OpaqueBlock24D* __this, double* _First, double* _Last, double* _Dest)
    {
        return UninitializedCopyDoubles(_First, _Last, _Dest, DoubleVectorGetAlloc(__this));
    }

    /// <summary>
    /// Rejects counts whose byte size would not fit in 64 bits. The limit 0x1FFFFFFFFFFFFFFF times
    /// 8 is the largest multiple of 8 that fits, so 0x2000000000000000 elements, which would wrap
    /// to 0 bytes, goes to ThrowBadArrayNewLength instead.
    /// </summary>
    internal static ulong ByteSizeForInt64s(ulong _Count)
    {
        if (_Count > 0x1FFFFFFFFFFFFFFF)
        {
            ThrowBadArrayNewLength();
        }

        ulong _Count_bytes;
        {
            _Count_bytes = _Count * 8;
        }

        return _Count_bytes;
    }

    internal static unsafe float* UnwrapFloatPointer(float** _It)
    {
        return (float*)*(long*)_It;
    }

    internal static unsafe std.iz* ConstructFloatPairWithAlloc(std.iz* __this, std._One_then_variadic_args_t _0, std.iq* _Val1)
    {
        ForwardFloatAlloc(_Val1);
        ConstructFloatVectorVal((std.ip*)__this);
        return __this;
    }

    internal static unsafe float* FloatVectorUninitializedCopy(std.OpaqueBlock24E* __this, float* _First, float* _Last, float* _Dest)
    {
        return UninitializedCopyFloats(_First, _Last, _Dest, FloatVectorGetAlloc(__this));
    }

    internal static unsafe std.OpaqueWord8B* UnwrapWordBPointer(std.OpaqueWord8B** _It)
    {
        return (std.OpaqueWord8B*)*(long*)_It;
    }

    internal static unsafe std.ja* ConstructWordBPairWithAlloc(std.ja* __this, std._One_then_variadic_args_t _0, std.it* _Val1)
    {
        ForwardWordBAlloc(_Val1);
        ConstructWordBVectorVal((std.ir*)__this);
        return __this;
    }

    internal static unsafe std.OpaqueWord8B* WordBVectorUninitializedCopy(std.OpaqueBlock24I* __this, std.OpaqueWord8B* _First, std.OpaqueWord8B* _Last, std.OpaqueWord8B* _Dest)
    {
        return UninitializedCopyWordBs(_First, _Last, _Dest, WordBVectorGetAlloc(__this));
    }

    internal static unsafe std.OpaqueWord8A* UnwrapWordAPointer(std.OpaqueWord8A** _It)
    {
        return (std.OpaqueWord8A*)*(long*)_It;
    }

    internal static unsafe std.jb* ConstructWordAPairWithAlloc(std.jb* __this, std._One_then_variadic_args_t _0, std.iv* _Val1)
    {
        ForwardWordAAlloc(_Val1);
        ConstructWordAVectorVal((std.iu*)__this);
        return __this;
    }

    internal static unsafe std.OpaqueWord8A* WordAVectorUninitializedCopy(std.OpaqueBlock24H* __this, std.OpaqueWord8A* _First, std.OpaqueWord8A* _Last, std.OpaqueWord8A* _Dest)
    {
        return UninitializedCopyWordAs(_First, _Last, _Dest, WordAVectorGetAlloc(__this));
    }

    internal static unsafe double** ForwardDoublePointer(double** _Arg)
    {
        return _Arg;
    }

    internal static unsafe float** ForwardFloatPointer(float** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.OpaqueWord8B** ForwardWordBPointer(std.OpaqueWord8B** _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.OpaqueWord8A** ForwardWordAPointer(std.OpaqueWord8A** _Arg)
    {
        return _Arg;
    }

    internal static unsafe double* LoadDoublePointer(double** _Val)
    {
        return (double*)*(long*)_Val;
    }

    internal static unsafe std.io* ForwardDoubleAlloc(std.io* _Arg)
    {
        return _Arg;
    }

    internal static unsafe float* LoadFloatPointer(float** _Val)
    {
        return (float*)*(long*)_Val;
    }

    internal static unsafe std.iq* ForwardFloatAlloc(std.iq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.it* ForwardWordBAlloc(std.it* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.iv* ForwardWordAAlloc(std.iv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe double* ForwardDoubleD(double* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Another placement write, differing from ConstructDoubleA only in its forwarding helper.
    /// </summary>
    internal static unsafe void ConstructDoubleC(std.io* __formal_0, double* _Ptr, double* _Ptr_0)
    {
        *(double*)@new(8, VoidifyDouble(_Ptr)) = *ForwardDoubleD(_Ptr_0);
    }

    internal static unsafe float* ForwardFloatD(float* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructFloatC(std.iq* __formal_0, float* _Ptr, float* _Ptr_0)
    {
        *(float*)@new(4, VoidifyFloat(_Ptr)) = *ForwardFloatD(_Ptr_0);
    }

    internal static unsafe std.OpaqueWord8B* ForwardWordBD(std.OpaqueWord8B* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.OpaqueWord8A* ForwardWordAD(std.OpaqueWord8A* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// _N is in 2-byte characters, so memcpy receives _N * 2 bytes. The ranges must not overlap.
    /// </summary>
    internal static unsafe char* wmemcpy(char* _S1, char* _S2, ulong _N)
    {
        return (char*)memcpy(_S1, (void*)_S2, _N * 2);
    }

    /// <summary>
    /// Placement form selected by the extra tag argument. It allocates nothing and returns _Where.
    /// </summary>
    internal static unsafe void* @new(ulong __formal_0, void* _Where, f.__clr_placement_new_t __formal_2)
    {
        return _Where;
    }

    /// <summary>
    /// Each TypeOf method returns the fixed Exiv2.TypeId for one element type.
    /// </summary>
    internal static Exiv2.TypeId TypeOfUShort()
    {
        return Exiv2.TypeId.unsignedShort;
    }

    internal static Exiv2.TypeId TypeOfULong()
    {
        return Exiv2.TypeId.unsignedLong;
    }

    internal static Exiv2.TypeId TypeOfURational()
    {
        return Exiv2.TypeId.unsignedRational;
    }

    internal static Exiv2.TypeId TypeOfShort()
    {
        return Exiv2.TypeId.signedShort;
    }

    internal static Exiv2.TypeId TypeOfLong()
    {
        return Exiv2.TypeId.signedLong;
    }

    internal static Exiv2.TypeId TypeOfRational()
    {
        return Exiv2.TypeId.signedRational;
    }

    /// <summary>
    /// The Read and Write wrappers forward their arguments to the matching Get or ToBytes import
    /// and return its result unchanged.
    /// </summary>
    internal static unsafe ushort ReadUShort(byte* buf, Exiv2.ByteOrder byteOrder)
    {
        return GetUShort(buf, byteOrder);
    }

    internal static unsafe uint ReadULong(byte* buf, Exiv2.ByteOrder byteOrder)
    {
        return GetULong(buf, byteOrder);
    }

    internal static unsafe short ReadShort(byte* buf, Exiv2.ByteOrder byteOrder)
    {
        return GetShort(buf, byteOrder);
    }

    internal static unsafe int ReadLong(byte* buf, Exiv2.ByteOrder byteOrder)
    {
        return GetLong(buf, byteOrder);
    }

    internal static unsafe int WriteUShort(byte* buf, ushort t, Exiv2.ByteOrder byteOrder)
    {
        return UShortToBytes(buf, t, byteOrder);
    }

    internal static unsafe int WriteULong(byte* buf, uint t, Exiv2.ByteOrder byteOrder)
    {
        return ULongToBytes(buf, t, byteOrder);
    }

    internal static unsafe int WriteShort(byte* buf, short t, Exiv2.ByteOrder byteOrder)
    {
        return ShortToBytes(buf, t, byteOrder);
    }

    internal static unsafe int WriteLong(byte* buf, int t, Exiv2.ByteOrder byteOrder)
    {
        return LongToBytes(buf, t, byteOrder);
    }

    /// <summary>
    /// Marshal.PtrToStringAnsi copies up to the first zero byte into a new managed string, so the
    /// result stays valid even after the native text changes or goes away. A null pointer gives
    /// null.
    /// </summary>
    internal static unsafe string ToClrString(std.dq* x)
    {
        return Marshal.PtrToStringAnsi((IntPtr)(void*)StringCStr(x));
    }

    /// <summary>
    /// The one-argument form zeroes the stored node pointer through the default
    /// ConstructListIterator.
    /// </summary>
    internal static unsafe std.el* ConstructExifListIterator(std.el* p0)
    {
        ConstructListIterator((std.gx*)p0);
        return p0;
    }

    /// <summary>
    /// Reads the datum pointer from the position's first 8 bytes.
    /// </summary>
    internal static unsafe Exiv2.Xmpdatum* XmpIteratorDeref(std.mz* p0)
    {
        return (Exiv2.Xmpdatum*)*(long*)p0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XmpIteratorNotEqual(std.na* __this, std.na* _Right)
    {
        return XmpIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    /// <summary>
    /// Hands the pointer to the caller and zeroes the stored one. A later DestroyCharBuffer then
    /// passes null to free, which does nothing, so ownership moves to the caller exactly once.
    /// </summary>
    internal static unsafe sbyte* CharBufferRelease(msclr.interop.details.nb* __this)
    {
        sbyte* result;
        sbyte* __tmpvar0 = (sbyte*)*(long*)__this;
        *(long*)__this = 0;
        result = __tmpvar0;
        return result;
    }

    /// <summary>
    /// Returns the pointer but keeps ownership with the buffer, so DestroyCharBuffer will still
    /// free it.
    /// </summary>
    internal static unsafe sbyte* CharBufferGet(msclr.interop.details.nb* __this)
    {
        return (sbyte*)*(long*)__this;
    }

    internal static unsafe void DestroyCharBuffer(msclr.interop.details.nb* __this)
    {
        DeleteArray((void*)*(long*)__this);
    }

    /// <summary>
    /// Allocates through malloc, so the block is not zeroed. A null result from a failed allocation
    /// is stored as is.
    /// </summary>
    internal static unsafe msclr.interop.details.nb* ConstructCharBuffer(msclr.interop.details.nb* __this, ulong _size)
    {
        sbyte* __tmpvar0 = (sbyte*)AllocateArray(_size);
        *(long*)__this = (long)__tmpvar0;
        return __this;
    }

    /// <summary>
    /// The default position holds null in its first 8 bytes.
    /// </summary>
    internal static unsafe std.eh* ConstructVectorIterator(std.eh* __this)
    {
        *(long*)__this = 0;
        return __this;
    }

    internal static unsafe std.gx* ConstructListIterator(std.gx* __this)
    {
        *(long*)__this = 0;
        return __this;
    }

    /// <summary>
    /// Byte elements need no scaling: the data pointer plus _Pos.
    /// </summary>
    internal static unsafe byte* ByteVectorAt(std.OpaqueBlock24J* __this, ulong _Pos)
    {
        return (byte*)(*(long*)(std.op*)__this + (long)_Pos);
    }

    /// <summary>
    /// Overwrites the holder's pointer without releasing any previous value.
    /// </summary>
    internal static unsafe std.ValueAutoPtr* ValuePtrInit(std.ValueAutoPtr* p0, Exiv2.Value* _Ptr)
    {
        *(long*)p0 = (long)_Ptr;
        return p0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool XmpIteratorEquals(std.na* __this, std.na* _Right)
    {
        VerifyXmpIteratorCompat(__this, _Right);
        return *(long*)__this == *(long*)_Right;
    }

    /// <summary>
    /// Shrinking goes through NarrowStringEos. Growing appends the difference as copies of _Ch, so
    /// resizing from 3 to 5 appends two of them.
    /// </summary>
    internal static unsafe void ResizeNarrowString(std.dq* p0, ulong _Newsize, sbyte _Ch)
    {
        ulong _Curr_size = NarrowStringSize(p0);
        // Equal sizes also go to NarrowStringEos, with _Newsize equal to the current size.
        if (_Newsize <= _Curr_size)
        {
            NarrowStringEos(p0, _Newsize);
        }
        else
        {
            AppendNarrowChars(p0, _Newsize - _Curr_size, _Ch);
        }

        return;
    }

    internal static unsafe void VerifyXmpIteratorCompat(std.na* p0, std.na* _Right)
    {
    }

    /// <summary>
    /// Fills _Count bytes with _Ch through memset and returns _First.
    /// </summary>
    internal static unsafe sbyte* AssignNarrowChar(sbyte* _First, ulong _Count, sbyte _Ch)
    {
        return (sbyte*)memset(_First, (int)_Ch, _Count);
    }

    /// <summary>
    /// Passes the data pointer and the explicit size to InsertString, so the length comes from the
    /// size field and not from a terminator.
    /// </summary>
    internal static unsafe std.ostream* WriteString(std.ostream* _Ostr, std.dq* _Str)
    {
        return InsertString(_Ostr, NarrowStringData(_Str), NarrowStringSize(_Str));
    }

    internal static unsafe sbyte* NarrowStringData(std.dq* p0)
    {
        return NarrowStringPtr((std.gt*)p0);
    }

    internal static unsafe int* ForwardInt(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Resizes the target to exactly x.Length and then fills it by index, so an empty array leaves
    /// an empty vector. A null x throws on x.Length before y is touched.
    /// </summary>
    internal static unsafe void CopyUShortArray(ushort[] x, std.OpaqueBlock24L* y)
    {
        int n = x.Length;
        UShortVectorResize(y, (ulong)n);
        // Writes through the Const accessor, which still returns a writable pointer: the data
        // pointer plus i * 2.
        for (int i = 0; i < n; i++)
        *(ushort*)UShortVectorAtConst(y, (ulong)i) = x[i];
    }

    /// <summary>
    /// The same resize-then-fill pattern, with 4-byte elements.
    /// </summary>
    internal static unsafe void CopyUIntArray(uint[] x, std.OpaqueBlock24K* y)
    {
        int n = x.Length;
        UIntVectorResize(y, (ulong)n);
        for (int i = 0; i < n; i++)
        *(uint*)UIntVectorAtConst(y, (ulong)i) = x[i];
    }

    /// <summary>
    /// The same pattern for 2-byte signed elements.
    /// </summary>
    internal static unsafe void CopyShortArray(short[] x, std.OpaqueBlock24G* y)
    {
        int n = x.Length;
        ShortVectorResize(y, (ulong)n);
        for (int i = 0; i < n; i++)
        *(short*)ShortVectorAtConst(y, (ulong)i) = x[i];
    }

    /// <summary>
    /// The same pattern for 4-byte signed elements.
    /// </summary>
    internal static unsafe void CopyIntArray(int[] x, std.OpaqueBlock24F* y)
    {
        int n = x.Length;
        IntVectorResize(y, (ulong)n);
        for (int i = 0; i < n; i++)
        *(int*)IntVectorAtConst(y, (ulong)i) = x[i];
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntIteratorNotEqual(std.nl* __this, std.nl* _Right)
    {
        return IntIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    /// <summary>
    /// Advances by 4 bytes, one int. The short and ushort iterators step 2 and the uint iterator
    /// steps 4.
    /// </summary>
    internal static unsafe std.nl* IntIteratorIncrement(std.nl* __this)
    {
        *(long*)__this = *(long*)__this + 4;
        return __this;
    }

    internal static unsafe int* IntIteratorDeref(std.nl* p0)
    {
        return (int*)*(long*)p0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShortIteratorNotEqual(std.nm* __this, std.nm* _Right)
    {
        return ShortIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    internal static unsafe std.nm* ShortIteratorIncrement(std.nm* __this)
    {
        *(long*)__this = *(long*)__this + 2;
        return __this;
    }

    internal static unsafe short* ShortIteratorDeref(std.nm* p0)
    {
        return (short*)*(long*)p0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UIntIteratorNotEqual(std.nn* __this, std.nn* _Right)
    {
        return UIntIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    internal static unsafe std.nn* UIntIteratorIncrement(std.nn* __this)
    {
        *(long*)__this = *(long*)__this + 4;
        return __this;
    }

    internal static unsafe uint* UIntIteratorDeref(std.nn* p0)
    {
        return (uint*)*(long*)p0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UShortIteratorNotEqual(std.no* __this, std.no* _Right)
    {
        return UShortIteratorEquals(__this, _Right) ? 0 != 0 : 0 != 1;
    }

    internal static unsafe std.no* UShortIteratorIncrement(std.no* __this)
    {
        *(long*)__this = *(long*)__this + 2;
        return __this;
    }

    internal static unsafe ushort* UShortIteratorDeref(std.no* p0)
    {
        return (ushort*)*(long*)p0;
    }

    /// <summary>
    /// Data pointer from the first 8 bytes plus _Pos * 4. The index is not checked against the
    /// size.
    /// </summary>
    internal static unsafe int* IntVectorAt(std.OpaqueBlock24F* __this, ulong _Pos)
    {
        return (int*)(*(long*)(std.np*)__this + (long)(_Pos * 4));
    }

    internal static unsafe int* IntVectorAtConst(std.OpaqueBlock24F* __this, ulong _Pos)
    {
        return (int*)(*(long*)(std.np*)__this + (long)(_Pos * 4));
    }

    internal static unsafe std.nl* IntVectorBegin(std.OpaqueBlock24F* __this, std.nl* R_0)
    {
        ConstructIntIterator(R_0, (int*)*(long*)(std.np*)__this, (std._Container_base0*)IntVectorValAddress((std.np*)__this));
        return R_0;
    }

    /// <summary>
    /// Skips self-assignment, and otherwise copies the range after the empty PocmaInt step.
    /// </summary>
    internal static unsafe void IntVectorAssign(std.OpaqueBlock24F* __this, std.OpaqueBlock24F* _Right)
    {
        if ((IntPtr)__this != (IntPtr)AddressOfIntVector(_Right))
        {
            PocmaInt(IntVectorGetAlloc(__this), IntVectorGetAlloc(_Right));
            IntVectorAssignRange((std.np*)__this, (std.np*)_Right);
        }
    }

    internal static unsafe void IntVectorPushBackMove(std.OpaqueBlock24F* __this, int* _Val)
    {
        IntVectorEmplaceBackMove(__this, ForwardInt(_Val));
    }

    internal static unsafe void IntVectorPushBack(std.OpaqueBlock24F* __this, int* _Val)
    {
        IntVectorEmplaceBack(__this, _Val);
    }

    internal static unsafe void DestroyIntVector(std.OpaqueBlock24F* p0)
    {
        IntVectorTidy(p0);
    }

    /// <summary>
    /// Two-byte stride: data at 2000 and _Pos 3 give 2006.
    /// </summary>
    internal static unsafe short* ShortVectorAt(std.OpaqueBlock24G* __this, ulong _Pos)
    {
        return (short*)(*(long*)(std.nr*)__this + (long)(_Pos * 2));
    }

    internal static unsafe short* ShortVectorAtConst(std.OpaqueBlock24G* __this, ulong _Pos)
    {
        return (short*)(*(long*)(std.nr*)__this + (long)(_Pos * 2));
    }

    internal static unsafe std.nm* ShortVectorBegin(std.OpaqueBlock24G* __this, std.nm* R_0)
    {
        ConstructShortIterator(R_0, (short*)*(long*)(std.nr*)__this, (std._Container_base0*)ShortVectorValAddress((std.nr*)__this));
        return R_0;
    }

    internal static unsafe void ShortVectorAssign(std.OpaqueBlock24G* __this, std.OpaqueBlock24G* _Right)
    {
        if ((IntPtr)__this != (IntPtr)AddressOfShortVector(_Right))
        {
            PocmaShort(ShortVectorGetAlloc(__this), ShortVectorGetAlloc(_Right));
            ShortVectorAssignRange((std.nr*)__this, (std.nr*)_Right);
        }
    }

    internal static unsafe void ShortVectorPushBackMove(std.OpaqueBlock24G* __this, short* _Val)
    {
        ShortVectorEmplaceBackMove(__this, ForwardShortA(_Val));
    }

    internal static unsafe void ShortVectorPushBack(std.OpaqueBlock24G* __this, short* _Val)
    {
        ShortVectorEmplaceBack(__this, _Val);
    }

    internal static unsafe void DestroyShortVector(std.OpaqueBlock24G* p0)
    {
        ShortVectorTidy(p0);
    }

    /// <summary>
    /// The uint and ushort vectors repeat the int and short layouts with unsigned element types.
    /// </summary>
    internal static unsafe uint* UIntVectorAt(std.OpaqueBlock24K* __this, ulong _Pos)
    {
        return (uint*)(*(long*)(std.nu*)__this + (long)(_Pos * 4));
    }

    internal static unsafe uint* UIntVectorAtConst(std.OpaqueBlock24K* __this, ulong _Pos)
    {
        return (uint*)(*(long*)(std.nu*)__this + (long)(_Pos * 4));
    }

    internal static unsafe std.nn* UIntVectorBegin(std.OpaqueBlock24K* __this, std.nn* R_0)
    {
        ConstructUIntIterator(R_0, (uint*)*(long*)(std.nu*)__this, (std._Container_base0*)UIntVectorValAddress((std.nu*)__this));
        return R_0;
    }

    internal static unsafe void UIntVectorAssign(std.OpaqueBlock24K* __this, std.OpaqueBlock24K* _Right)
    {
        if ((IntPtr)__this != (IntPtr)AddressOfUIntVector(_Right))
        {
            PocmaUInt(UIntVectorGetAlloc(__this), UIntVectorGetAlloc(_Right));
            UIntVectorAssignRange((std.nu*)__this, (std.nu*)_Right);
        }
    }

    internal static unsafe void UIntVectorPushBackMove(std.OpaqueBlock24K* __this, uint* _Val)
    {
        UIntVectorEmplaceBackMove(__this, ForwardUIntB(_Val));
    }

    internal static unsafe void UIntVectorPushBack(std.OpaqueBlock24K* __this, uint* _Val)
    {
        UIntVectorEmplaceBack(__this, _Val);
    }

    internal static unsafe void DestroyUIntVector(std.OpaqueBlock24K* p0)
    {
        UIntVectorTidy(p0);
    }

    internal static unsafe ushort* UShortVectorAt(std.OpaqueBlock24L* __this, ulong _Pos)
    {
        return (ushort*)(*(long*)(std.nw*)__this + (long)(_Pos * 2));
    }

    internal static unsafe ushort* UShortVectorAtConst(std.OpaqueBlock24L* __this, ulong _Pos)
    {
        return (ushort*)(*(long*)(std.nw*)__this + (long)(_Pos * 2));
    }

    internal static unsafe std.no* UShortVectorBegin(std.OpaqueBlock24L* __this, std.no* R_0)
    {
        ConstructUShortIterator(R_0, (ushort*)*(long*)(std.nw*)__this, (std._Container_base0*)UShortVectorValAddress((std.nw*)__this));
        return R_0;
    }

    internal static unsafe void UShortVectorAssign(std.OpaqueBlock24L* __this, std.OpaqueBlock24L* _Right)
    {
        if ((IntPtr)__this != (IntPtr)AddressOfUShortVector(_Right))
        {
            PocmaUShort(UShortVectorGetAlloc(__this), UShortVectorGetAlloc(_Right));
            UShortVectorAssignRange((std.nw*)__this, (std.nw*)_Right);
        }
    }

    internal static unsafe void UShortVectorPushBackMove(std.OpaqueBlock24L* __this, ushort* _Val)
    {
        UShortVectorEmplaceBackMove(__this, ForwardUShortA(_Val));
    }

    internal static unsafe void UShortVectorPushBack(std.OpaqueBlock24L* __this, ushort* _Val)
    {
        UShortVectorEmplaceBack(__this, _Val);
    }

    internal static unsafe void DestroyUShortVector(std.OpaqueBlock24L* p0)
    {
        UShortVectorTidy(p0);
    }

    internal static unsafe std.OpaqueWord8B* WordBVectorAtConst(std.OpaqueBlock24I* __this, ulong _Pos)
    {
        return (std.OpaqueWord8B*)(*(long*)(std.ir*)__this + (long)(_Pos * 8));
    }

    internal static unsafe std.OpaqueWord8A* WordAVectorAtConst(std.OpaqueBlock24H* __this, ulong _Pos)
    {
        return (std.OpaqueWord8A*)(*(long*)(std.iu*)__this + (long)(_Pos * 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntIteratorEquals(std.nl* __this, std.nl* _Right)
    {
        VerifyIntIteratorCompat(__this, _Right);
        return *(long*)__this == *(long*)_Right;
    }

    /// <summary>
    /// Stores _Parg as the position. _Pvector only reaches the empty IteratorBaseAdopt.
    /// </summary>
    internal static unsafe std.nl* ConstructIntIterator(std.nl* __this, int* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)__this = (long)_Parg;
        IteratorBaseAdopt((std._Iterator_base0*)__this, (void*)_Pvector);
        return __this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShortIteratorEquals(std.nm* __this, std.nm* _Right)
    {
        VerifyShortIteratorCompat(__this, _Right);
        return *(long*)__this == *(long*)_Right;
    }

    internal static unsafe std.nm* ConstructShortIterator(std.nm* __this, short* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)__this = (long)_Parg;
        IteratorBaseAdopt((std._Iterator_base0*)__this, (void*)_Pvector);
        return __this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UIntIteratorEquals(std.nn* __this, std.nn* _Right)
    {
        VerifyUIntIteratorCompat(__this, _Right);
        return *(long*)__this == *(long*)_Right;
    }

    internal static unsafe std.nn* ConstructUIntIterator(std.nn* __this, uint* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)__this = (long)_Parg;
        IteratorBaseAdopt((std._Iterator_base0*)__this, (void*)_Pvector);
        return __this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UShortIteratorEquals(std.no* __this, std.no* _Right)
    {
        VerifyUShortIteratorCompat(__this, _Right);
        return *(long*)__this == *(long*)_Right;
    }

    internal static unsafe std.no* ConstructUShortIterator(std.no* __this, ushort* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)__this = (long)_Parg;
        IteratorBaseAdopt((std._Iterator_base0*)__this, (void*)_Pvector);
        return __this;
    }

    internal static unsafe std.nq* IntVectorGetAlloc(std.OpaqueBlock24F* p0)
    {
        return IntAllocFromPair((std.ny*)p0);
    }

    internal static unsafe void IntVectorOrphanRange(std.OpaqueBlock24F* p0, int* p1, int* p2)
    {
    }

    internal static unsafe void IntVectorDestroyRange(std.OpaqueBlock24F* __this, int* _First, int* _Last)
    {
        DestroyIntRange(_First, _Last, IntVectorGetAlloc(__this));
    }

    internal static unsafe std.nt* ShortVectorGetAlloc(std.OpaqueBlock24G* p0)
    {
        return ShortAllocFromPair((std.nz*)p0);
    }

    internal static unsafe void ShortVectorOrphanRange(std.OpaqueBlock24G* p0, short* p1, short* p2)
    {
    }

    internal static unsafe void ShortVectorDestroyRange(std.OpaqueBlock24G* __this, short* _First, short* _Last)
    {
        DestroyShortRange(_First, _Last, ShortVectorGetAlloc(__this));
    }

    internal static unsafe std.nv* UIntVectorGetAlloc(std.OpaqueBlock24K* p0)
    {
        return UIntAllocFromPair((std.oa*)p0);
    }

    internal static unsafe void UIntVectorOrphanRange(std.OpaqueBlock24K* p0, uint* p1, uint* p2)
    {
    }

    internal static unsafe void UIntVectorDestroyRange(std.OpaqueBlock24K* __this, uint* _First, uint* _Last)
    {
        DestroyUIntRange(_First, _Last, UIntVectorGetAlloc(__this));
    }

    internal static unsafe std.nx* UShortVectorGetAlloc(std.OpaqueBlock24L* p0)
    {
        return UShortAllocFromPair((std.ob*)p0);
    }

    internal static unsafe void UShortVectorOrphanRange(std.OpaqueBlock24L* p0, ushort* p1, ushort* p2)
    {
    }

    internal static unsafe void UShortVectorDestroyRange(std.OpaqueBlock24L* __this, ushort* _First, ushort* _Last)
    {
        DestroyUShortRange(_First, _Last, UShortVectorGetAlloc(__this));
    }

    internal static unsafe void VerifyIntIteratorCompat(std.nl* p0, std.nl* _Right)
    {
    }

    internal static unsafe void VerifyShortIteratorCompat(std.nm* p0, std.nm* _Right)
    {
    }

    internal static unsafe void VerifyUIntIteratorCompat(std.nn* p0, std.nn* _Right)
    {
    }

    internal static unsafe void VerifyUShortIteratorCompat(std.no* p0, std.no* _Right)
    {
    }

    internal static unsafe std.nq* IntAllocFromPair(std.ny* p0)
    {
        return (std.nq*)p0;
    }

    /// <summary>
    /// Four bytes per int, matching ByteSizeForInt32s on the allocation side.
    /// </summary>
    internal static unsafe void DeallocateInts(std.nq* __this, int* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 4);
    }

    internal static unsafe std.nt* ShortAllocFromPair(std.nz* p0)
    {
        return (std.nt*)p0;
    }

    /// <summary>
    /// Two bytes per short, matching ByteSizeForWideChars on the allocation side.
    /// </summary>
    internal static unsafe void DeallocateShorts(std.nt* __this, short* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 2);
    }

    internal static unsafe std.nv* UIntAllocFromPair(std.oa* p0)
    {
        return (std.nv*)p0;
    }

    internal static unsafe void DeallocateUInts(std.nv* __this, uint* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 4);
    }

    internal static unsafe std.nx* UShortAllocFromPair(std.ob* p0)
    {
        return (std.nx*)p0;
    }

    internal static unsafe void DeallocateUShorts(std.nx* __this, ushort* _Ptr, ulong _Count)
    {
        DeallocateBytes(_Ptr, _Count * 2);
    }

    internal static unsafe std.np* IntVectorValAddress(std.np* _Val)
    {
        return _Val;
    }

    internal static unsafe std.OpaqueBlock24F* AddressOfIntVector(std.OpaqueBlock24F* _Val)
    {
        return _Val;
    }

    internal static unsafe void PocmaInt(std.nq* p0, std.nq* p1)
    {
    }

    internal static unsafe int* ForwardIntA(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* UnfancyInt(int* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ConstructIntA(std.nq* __formal_0, int* _Ptr, int* _Ptr_0)
    {
        *(int*)@new(4, VoidifyInt(_Ptr)) = *ForwardIntA(_Ptr_0);
    }

    internal static unsafe int* ForwardIntB(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructIntB(std.nq* __formal_0, int* _Ptr, int* _Ptr_0)
    {
        *(int*)@new(4, VoidifyInt(_Ptr)) = *ForwardIntB(_Ptr_0);
    }

    internal static unsafe std.ny* ConstructIntPairDefault(std.ny* __this, std._Zero_then_variadic_args_t _0)
    {
        ConstructIntAllocator((std.nq*)__this);
        ConstructIntVectorVal((std.np*)__this);
        return __this;
    }

    internal static unsafe std.nr* ShortVectorValAddress(std.nr* _Val)
    {
        return _Val;
    }

    internal static unsafe std.OpaqueBlock24G* AddressOfShortVector(std.OpaqueBlock24G* _Val)
    {
        return _Val;
    }

    internal static unsafe void PocmaShort(std.nt* __formal_0, std.nt* __formal_1)
    {
    }

    internal static unsafe short* ForwardShortA(short* _Arg)
    {
        return _Arg;
    }

    internal static unsafe short* ForwardShortB(short* _Arg)
    {
        return _Arg;
    }

    internal static unsafe short* UnfancyShort(short* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ConstructShortA(std.nt* __formal_0, short* _Ptr, short* _Ptr_0)
    {
        *(short*)@new(2, VoidifyShort(_Ptr)) = *ForwardShortB(_Ptr_0);
    }

    internal static unsafe short* ForwardShortC(short* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructShortB(std.nt* __formal_0, short* _Ptr, short* _Ptr_0)
    {
        *(short*)@new(2, VoidifyShort(_Ptr)) = *ForwardShortC(_Ptr_0);
    }

    internal static unsafe std.nz* ConstructShortPairDefault(std.nz* __this, std._Zero_then_variadic_args_t _0)
    {
        ConstructShortAllocator((std.nt*)__this);
        ConstructShortVectorVal((std.nr*)__this);
        return __this;
    }

    internal static unsafe std.nu* UIntVectorValAddress(std.nu* _Val)
    {
        return _Val;
    }

    internal static unsafe std.OpaqueBlock24K* AddressOfUIntVector(std.OpaqueBlock24K* _Val)
    {
        return _Val;
    }

    internal static unsafe void PocmaUInt(std.nv* __formal_0, std.nv* __formal_1)
    {
    }

    internal static unsafe uint* ForwardUIntB(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* ForwardUIntC(uint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* UnfancyUInt(uint* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Reads and writes the value as a uint. ConstructUIntC further down moves the same 4 bytes as
    /// int, which copies the bits unchanged.
    /// </summary>
    internal static unsafe void ConstructUIntA(std.nv* __formal_0, uint* _Ptr, uint* _Ptr_0)
    {
        *(uint*)@new(4, VoidifyUInt(_Ptr)) = *(uint*)ForwardUIntC(_Ptr_0);
    }

    internal static unsafe void ConstructUIntB(std.nv* __formal_0, uint* _Ptr, uint* _Ptr_0)
    {
        *(uint*)@new(4, VoidifyUInt(_Ptr)) = *(uint*)ForwardUIntA(_Ptr_0);
    }

    internal static unsafe std.oa* ConstructUIntPairDefault(std.oa* __this, std._Zero_then_variadic_args_t _0)
    {
        ConstructUIntAllocator((std.nv*)__this);
        ConstructUIntVectorVal((std.nu*)__this);
        return __this;
    }

    internal static unsafe std.nw* UShortVectorValAddress(std.nw* _Val)
    {
        return _Val;
    }

    internal static unsafe std.OpaqueBlock24L* AddressOfUShortVector(std.OpaqueBlock24L* _Val)
    {
        return _Val;
    }

    internal static unsafe void PocmaUShort(std.nx* __formal_0, std.nx* __formal_1)
    {
    }

    internal static unsafe ushort* ForwardUShortA(ushort* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort* ForwardUShortB(ushort* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort* UnfancyUShort(ushort* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void ConstructUShortA(std.nx* __formal_0, ushort* _Ptr, ushort* _Ptr_0)
    {
        *(ushort*)@new(2, VoidifyUShort(_Ptr)) = *ForwardUShortB(_Ptr_0);
    }

    internal static unsafe ushort* ForwardUShortC(ushort* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructUShortB(std.nx* __formal_0, ushort* _Ptr, ushort* _Ptr_0)
    {
        *(ushort*)@new(2, VoidifyUShort(_Ptr)) = *ForwardUShortC(_Ptr_0);
    }

    internal static unsafe std.ob* ConstructUShortPairDefault(std.ob* __this, std._Zero_then_variadic_args_t _0)
    {
        ConstructUShortAllocator((std.nx*)__this);
        ConstructUShortVectorVal((std.nw*)__this);
        return __this;
    }

    internal static unsafe void SwapIntPointers(int** _Left, int** _Right)
    {
        ExchangeIntPointers(_Left, _Right);
    }

    internal static unsafe void DestroyIntRange(int* _First, int* _Last, std.nq* _Al)
    {
    }

    internal static unsafe void SwapShortPointers(short** _Left, short** _Right)
    {
        ExchangeShortPointers(_Left, _Right);
    }

    internal static unsafe void DestroyShortRange(short* _First, short* _Last, std.nt* _Al)
    {
    }

    internal static unsafe void SwapUIntPointers(uint** _Left, uint** _Right)
    {
        ExchangeUIntPointers(_Left, _Right);
    }

    internal static unsafe void DestroyUIntRange(uint* _First, uint* _Last, std.nv* _Al)
    {
    }

    internal static unsafe void SwapUShortPointers(ushort** _Left, ushort** _Right)
    {
        ExchangeUShortPointers(_Left, _Right);
    }

    internal static unsafe void DestroyUShortRange(ushort* _First, ushort* _Last, std.nx* _Al)
    {
    }

    /// <summary>
    /// Same growth rule as DoubleVectorGrowCapacity. If the maximum were 100 and the old capacity
    /// 70, then 70 &gt; 100 - 35 = 65, so 100 is returned rather than 105.
    /// </summary>
    internal static unsafe ulong IntVectorGrowCapacity(std.OpaqueBlock24F* p0, ulong _Newsize)
    {
        ulong _Oldcapacity = IntVectorCapacity(p0);
        ulong _Masscapacity = IntVectorMaxSize(p0);
        if (_Oldcapacity > _Masscapacity - _Oldcapacity / 2)
        {
            return _Masscapacity;
        }

        ulong _Geometric = _Oldcapacity + _Oldcapacity / 2;
        if (_Geometric < _Newsize)
        {
            return _Newsize;
        }

        return _Geometric;
    }

    internal static unsafe int* IntVectorMoveRange(std.OpaqueBlock24F* __this, int* _First, int* _Last, int* _Dest)
    {
        return UninitializedMoveInts(_First, _Last, _Dest, IntVectorGetAlloc(__this));
    }

    /// <summary>
    /// Value-initializes _Count ints at _Dest through ValueInitializeInts. The tag argument is
    /// ignored.
    /// </summary>
    internal static unsafe int* IntVectorValueInit(std.OpaqueBlock24F* __this, int* _Dest, ulong _Count, std._Value_init_tag _2)
    {
        return ValueInitializeInts(_Dest, _Count, IntVectorGetAlloc(__this));
    }

    internal static unsafe int* AllocateInts(std.nq* p0, ulong _Count)
    {
        return (int*)AllocateAligned(ByteSizeForInt32s(_Count));
    }

    internal static unsafe std.nq* ConstructIntAllocator(std.nq* _Al)
    {
        return _Al;
    }

    internal static unsafe ulong ShortVectorGrowCapacity(std.OpaqueBlock24G* p0, ulong _Newsize)
    {
        ulong _Oldcapacity = ShortVectorCapacity(p0);
        ulong _Masscapacity = ShortVectorMaxSize(p0);
        if (_Oldcapacity > _Masscapacity - _Oldcapacity / 2)
        {
            return _Masscapacity;
        }

        ulong _Geometric = _Oldcapacity + _Oldcapacity / 2;
        if (_Geometric < _Newsize)
        {
            return _Newsize;
        }

        return _Geometric;
    }

    internal static unsafe short* ShortVectorMoveRange(std.OpaqueBlock24G* __this, short* _First, short* _Last, short* _Dest)
    {
        return UninitializedMoveShorts(_First, _Last, _Dest, ShortVectorGetAlloc(__this));
    }

    internal static unsafe short* ShortVectorValueInit(std.OpaqueBlock24G* __this, short* _Dest, ulong _Count, std._Value_init_tag _2)
    {
        return ValueInitializeShorts(_Dest, _Count, ShortVectorGetAlloc(__this));
    }

    /// <summary>
    /// Shorts are 2 bytes, so the overflow check used is ByteSizeForWideChars.
    /// </summary>
    internal static unsafe short* AllocateShorts(std.nt* p0, ulong _Count)
    {
        return (short*)AllocateAligned(ByteSizeForWideChars(_Count));
    }

    internal static unsafe std.nt* ConstructShortAllocator(std.nt* _Al)
    {
        return _Al;
    }

    internal static unsafe ulong UIntVectorGrowCapacity(std.OpaqueBlock24K* p0, ulong _Newsize)
    {
        ulong _Oldcapacity = UIntVectorCapacity(p0);
        ulong _Masscapacity = UIntVectorMaxSize(p0);
        if (_Oldcapacity > _Masscapacity - _Oldcapacity / 2)
        {
            return _Masscapacity;
        }

        ulong _Geometric = _Oldcapacity + _Oldcapacity / 2;
        if (_Geometric < _Newsize)
        {
            return _Newsize;
        }

        return _Geometric;
    }

    internal static unsafe uint* UIntVectorMoveRange(std.OpaqueBlock24K* __this, uint* _First, uint* _Last, uint* _Dest)
    {
        return UninitializedMoveUInts(_First, _Last, _Dest, UIntVectorGetAlloc(__this));
    }

    internal static unsafe uint* UIntVectorValueInit(std.OpaqueBlock24K* __this, uint* _Dest, ulong _Count, std._Value_init_tag _2)
    {
        return ValueInitializeUInts(_Dest, _Count, UIntVectorGetAlloc(__this));
    }

    internal static unsafe uint* AllocateUInts(std.nv* p0, ulong _Count)
    {
        return (uint*)AllocateAligned(ByteSizeForInt32s(_Count));
    }

    internal static unsafe std.nv* ConstructUIntAllocator(std.nv* _Al)
    {
        return _Al;
    }

    internal static unsafe ulong UShortVectorGrowCapacity(std.OpaqueBlock24L* p0, ulong _Newsize)
    {
        ulong _Oldcapacity = UShortVectorCapacity(p0);
        ulong _Masscapacity = UShortVectorMaxSize(p0);
        if (_Oldcapacity > _Masscapacity - _Oldcapacity / 2)
        {
            return _Masscapacity;
        }

        ulong _Geometric = _Oldcapacity + _Oldcapacity / 2;
        if (_Geometric < _Newsize)
        {
            return _Newsize;
        }

        return _Geometric;
    }

    internal static unsafe ushort* UShortVectorMoveRange(std.OpaqueBlock24L* __this, ushort* _First, ushort* _Last, ushort* _Dest)
    {
        return UninitializedMoveUShorts(_First, _Last, _Dest, UShortVectorGetAlloc(__this));
    }

    internal static unsafe ushort* UShortVectorValueInit(std.OpaqueBlock24L* __this, ushort* _Dest, ulong _Count, std._Value_init_tag _2)
    {
        return ValueInitializeUShorts(_Dest, _Count, UShortVectorGetAlloc(__this));
    }

    internal static unsafe ushort* AllocateUShorts(std.nx* p0, ulong _Count)
    {
        return (ushort*)AllocateAligned(ByteSizeForWideChars(_Count));
    }

    internal static unsafe std.nx* ConstructUShortAllocator(std.nx* _Al)
    {
        return _Al;
    }

    internal static unsafe std.OpaqueWord8B* WordBVectorValueInit(std.OpaqueBlock24I* __this, std.OpaqueWord8B* _Dest, ulong _Count, std._Value_init_tag _2)
    {
        return ValueInitializeWordBs(_Dest, _Count, WordBVectorGetAlloc(__this));
    }

    internal static unsafe std.OpaqueWord8A* WordAVectorValueInit(std.OpaqueBlock24H* __this, std.OpaqueWord8A* _Dest, ulong _Count, std._Value_init_tag _2)
    {
        return ValueInitializeWordAs(_Dest, _Count, WordAVectorGetAlloc(__this));
    }

    /// <summary>
    /// Same guard rule as the word and float guards: it acts only when its 8-byte vector pointer is
    /// nonzero.
    /// </summary>
    internal static unsafe void TidyUShortGuard(std.UShortTidyGuard* p0)
    {
        if (*(long*)p0 != 0)
        {
            UShortVectorTidy((std.OpaqueBlock24L*)*(long*)p0);
        }
    }

    internal static unsafe void TidyUIntGuard(std.UIntTidyGuard* p0)
    {
        if (*(long*)p0 != 0)
        {
            UIntVectorTidy((std.OpaqueBlock24K*)*(long*)p0);
        }
    }

    internal static unsafe void TidyShortGuard(std.ShortTidyGuard* p0)
    {
        if (*(long*)p0 != 0)
        {
            ShortVectorTidy((std.OpaqueBlock24G*)*(long*)p0);
        }
    }

    internal static unsafe void TidyIntGuard(std.IntTidyGuard* p0)
    {
        if (*(long*)p0 != 0)
        {
            IntVectorTidy((std.OpaqueBlock24F*)*(long*)p0);
        }
    }

    internal static unsafe std.nq* IntVectorGetAllocConst(std.OpaqueBlock24F* p0)
    {
        return IntAllocFromPairConst((std.ny*)p0);
    }

    /// <summary>
    /// The tag is ignored, and the elements always go through UninitializedMoveInts.
    /// </summary>
    internal static unsafe void IntVectorUmoveIfNoexcept(std.OpaqueBlock24F* p0, int* p1, int* p2, int* p3, std.cw _3)
    {
        UninitializedMoveInts(p1, p2, p3, IntVectorGetAlloc(p0));
    }

    internal static unsafe std.nq* CopyIntAllocator(std.nq* _Al, std.nq* _0)
    {
        return _Al;
    }

    /// <summary>
    /// 0x3FFFFFFFFFFFFFFF, matching ByteSizeForInt32s for 4-byte elements.
    /// </summary>
    internal static unsafe ulong IntAllocMaxSize(std.nq* p0)
    {
        return 4611686018427387903;
    }

    internal static unsafe std.nt* ShortVectorGetAllocConst(std.OpaqueBlock24G* p0)
    {
        return ShortAllocFromPairConst((std.nz*)p0);
    }

    internal static unsafe void ShortVectorUmoveIfNoexcept(std.OpaqueBlock24G* p0, short* p1, short* p2, short* p3, std.cw _3)
    {
        UninitializedMoveShorts(p1, p2, p3, ShortVectorGetAlloc(p0));
    }

    internal static unsafe std.nt* CopyShortAllocator(std.nt* _Al, std.nt* _0)
    {
        return _Al;
    }

    /// <summary>
    /// long.MaxValue, matching the limit ByteSizeForWideChars uses for 2-byte elements.
    /// </summary>
    internal static unsafe ulong ShortAllocMaxSize(std.nt* p0)
    {
        return 9223372036854775807;
    }

    internal static unsafe std.nv* UIntVectorGetAllocConst(std.OpaqueBlock24K* p0)
    {
        return UIntAllocFromPairConst((std.oa*)p0);
    }

    internal static unsafe void UIntVectorUmoveIfNoexcept(std.OpaqueBlock24K* p0, uint* p1, uint* p2, uint* p3, std.cw _3)
    {
        UninitializedMoveUInts(p1, p2, p3, UIntVectorGetAlloc(p0));
    }

    internal static unsafe std.nv* CopyUIntAllocator(std.nv* _Al, std.nv* _0)
    {
        return _Al;
    }

    internal static unsafe ulong UIntAllocMaxSize(std.nv* p0)
    {
        return 4611686018427387903;
    }

    internal static unsafe std.nx* UShortVectorGetAllocConst(std.OpaqueBlock24L* p0)
    {
        return UShortAllocFromPairConst((std.ob*)p0);
    }

    internal static unsafe void UShortVectorUmoveIfNoexcept(std.OpaqueBlock24L* p0, ushort* p1, ushort* p2, ushort* p3, std.cw _3)
    {
        UninitializedMoveUShorts(p1, p2, p3, UShortVectorGetAlloc(p0));
    }

    internal static unsafe std.nx* CopyUShortAllocator(std.nx* _Al, std.nx* _0)
    {
        return _Al;
    }

    internal static unsafe ulong UShortAllocMaxSize(std.nx* p0)
    {
        return 9223372036854775807;
    }

    internal static unsafe std.nq* IntAllocFromPairConst(std.ny* p0)
    {
        return (std.nq*)p0;
    }

    internal static unsafe std.nt* ShortAllocFromPairConst(std.nz* p0)
    {
        return (std.nt*)p0;
    }

    internal static unsafe std.nv* UIntAllocFromPairConst(std.oa* p0)
    {
        return (std.nv*)p0;
    }

    internal static unsafe std.nx* UShortAllocFromPairConst(std.ob* p0)
    {
        return (std.nx*)p0;
    }

    internal static unsafe void* VoidifyInt(int* _It)
    {
        return _It;
    }

    internal static unsafe void* VoidifyShort(short* _It)
    {
        return _It;
    }

    internal static unsafe void* VoidifyUInt(uint* _It)
    {
        return _It;
    }

    internal static unsafe void* VoidifyUShort(ushort* _It)
    {
        return _It;
    }

    internal static unsafe int* UnwrapIntPointer(int** _It)
    {
        return (int*)*(long*)_It;
    }

    internal static unsafe std.ny* ConstructIntPairWithAlloc(std.ny* __this, std._One_then_variadic_args_t _0, std.nq* _Val1)
    {
        ForwardIntAlloc(_Val1);
        ConstructIntVectorVal((std.np*)__this);
        return __this;
    }

    internal static unsafe int* IntVectorUninitializedCopy(std.OpaqueBlock24F* __this, int* _First, int* _Last, int* _Dest)
    {
        return UninitializedCopyInts(_First, _Last, _Dest, IntVectorGetAlloc(__this));
    }

    internal static unsafe short* UnwrapShortPointer(short** _It)
    {
        return (short*)*(long*)_It;
    }

    internal static unsafe std.nz* ConstructShortPairWithAlloc(std.nz* __this, std._One_then_variadic_args_t _0, std.nt* _Val1)
    {
        ForwardShortAlloc(_Val1);
        ConstructShortVectorVal((std.nr*)__this);
        return __this;
    }

    internal static unsafe short* ShortVectorUninitializedCopy(std.OpaqueBlock24G* __this, short* _First, short* _Last, short* _Dest)
    {
        return UninitializedCopyShorts(_First, _Last, _Dest, ShortVectorGetAlloc(__this));
    }

    internal static unsafe uint* UnwrapUIntPointer(uint** _It)
    {
        return (uint*)*(long*)_It;
    }

    internal static unsafe std.oa* ConstructUIntPairWithAlloc(std.oa* __this, std._One_then_variadic_args_t _0, std.nv* _Val1)
    {
        ForwardUIntAlloc(_Val1);
        ConstructUIntVectorVal((std.nu*)__this);
        return __this;
    }

    internal static unsafe uint* UIntVectorUninitializedCopy(std.OpaqueBlock24K* __this, uint* _First, uint* _Last, uint* _Dest)
    {
        return UninitializedCopyUInts(_First, _Last, _Dest, UIntVectorGetAlloc(__this));
    }

    internal static unsafe ushort* UnwrapUShortPointer(ushort** _It)
    {
        return (ushort*)*(long*)_It;
    }

    internal static unsafe std.ob* ConstructUShortPairWithAlloc(std.ob* __this, std._One_then_variadic_args_t _0, std.nx* _Val1)
    {
        ForwardUShortAlloc(_Val1);
        ConstructUShortVectorVal((std.nw*)__this);
        return __this;
    }

    internal static unsafe ushort* UShortVectorUninitializedCopy(std.OpaqueBlock24L* __this, ushort* _First, ushort* _Last, ushort* _Dest)
    {
        return UninitializedCopyUShorts(_First, _Last, _Dest, UShortVectorGetAlloc(__this));
    }

    internal static unsafe int** ForwardIntPointer(int** _Arg)
    {
        return _Arg;
    }

    internal static unsafe short** ForwardShortPointer(short** _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint** ForwardUIntPointer(uint** _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort** ForwardUShortPointer(ushort** _Arg)
    {
        return _Arg;
    }

    internal static unsafe int* LoadIntPointer(int** _Val)
    {
        return (int*)*(long*)_Val;
    }

    internal static unsafe std.nq* ForwardIntAlloc(std.nq* _Arg)
    {
        return _Arg;
    }

    internal static unsafe short* LoadShortPointer(short** _Val)
    {
        return (short*)*(long*)_Val;
    }

    internal static unsafe std.nt* ForwardShortAlloc(std.nt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* LoadUIntPointer(uint** _Val)
    {
        return (uint*)*(long*)_Val;
    }

    internal static unsafe std.nv* ForwardUIntAlloc(std.nv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ushort* LoadUShortPointer(ushort** _Val)
    {
        return (ushort*)*(long*)_Val;
    }

    internal static unsafe std.nx* ForwardUShortAlloc(std.nx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Default-constructs an 8-byte word in place with ConstructWordB.
    /// </summary>
    internal static unsafe void ConstructWordBDefault(std.it* p0, std.OpaqueWord8B* p1)
    {
        ConstructWordB((std.OpaqueWord8B*)@new(8, VoidifyWordB(p1)));
    }

    /// <summary>
    /// Placement-constructs an 8-byte word with ConstructWordA, like the WordB default above.
    /// </summary>
    internal static unsafe void ConstructWordADefault(std.iv* p0, std.OpaqueWord8A* p1)
    {
        ConstructWordA((std.OpaqueWord8A*)@new(8, VoidifyWordA(p1)));
    }

    internal static unsafe int* ForwardIntC(int* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructIntC(std.nq* __formal_0, int* _Ptr, int* _Ptr_0)
    {
        *(int*)@new(4, VoidifyInt(_Ptr)) = *ForwardIntC(_Ptr_0);
    }

    internal static unsafe short* ForwardShortD(short* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructShortC(std.nt* __formal_0, short* _Ptr, short* _Ptr_0)
    {
        *(short*)@new(2, VoidifyShort(_Ptr)) = *ForwardShortD(_Ptr_0);
    }

    internal static unsafe uint* ForwardUIntD(uint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the 4 bytes as int. For a uint that is a bit-for-bit copy.
    /// </summary>
    internal static unsafe void ConstructUIntC(std.nv* __formal_0, uint* _Ptr, uint* _Ptr_0)
    {
        *(int*)@new(4, VoidifyUInt(_Ptr)) = *(int*)ForwardUIntD(_Ptr_0);
    }

    internal static unsafe ushort* ForwardUShortD(ushort* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructUShortC(std.nx* __formal_0, ushort* _Ptr, ushort* _Ptr_0)
    {
        *(ushort*)@new(2, VoidifyUShort(_Ptr)) = *ForwardUShortD(_Ptr_0);
    }

    /// <summary>
    /// A second placement form, selected by a different tag type. It also returns _Where.
    /// </summary>
    internal static unsafe void* @new(ulong __formal_0, void* _Where, k.__clr_placement_new_t __formal_2)
    {
        return _Where;
    }

    /// <summary>
    /// Always throws. Both exceptions travel with it so neither is lost. nestedException is null
    /// when the cleanup threw an object that is not an Exception.
    /// </summary>
    internal static void ThrowNestedException(Exception innerException, Exception nestedException)
    {
        throw new c.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new c.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Always throws, wrapping innerException. InitializeModule passes the last message stored in
    /// the GCHandle.
    /// </summary>
    internal static void ThrowModuleLoadExceptionWithInner(string errorMessage, Exception innerException)
    {
        throw new c.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds handler to the module uninitializer's event. RegisterUnloadEvents uses it to hook
    /// OnAppDomainExit.
    /// </summary>
    internal static void RegisterUninitializer(EventHandler handler)
    {
        c.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Ignores cookie and always returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Managed code may run when HasProcessInitializers holds and isProcessInitialized is clear, or
    /// when HasNativeInitializers holds, isNativeInitialized is clear and native startup has not
    /// begun.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsManagedCodeAllowed()
    {
        return HasProcessInitializers() && !isProcessInitialized || HasNativeInitializers() && !isNativeInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
    }

    /// <summary>
    /// Reports needsUninitialization as it is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartupComplete()
    {
        return needsUninitialization;
    }

    /// <summary>
    /// Each Reset method writes one field back to its starting value: 0, false or c.Progress.Idle.
    /// </summary>
    internal static void ResetActiveDomainCount()
    {
        activeDomainCount = 0;
    }

    internal static void ResetExitGuard()
    {
        exitGuard = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        isDefaultDomain = false;
    }

    internal static void ResetVtablesProgress()
    {
        vtablesProgress = c.Progress.Idle;
    }

    internal static void ResetNativeProgress()
    {
        nativeProgress = c.Progress.Idle;
    }

    internal static void ResetProcessProgress()
    {
        processProgress = c.Progress.Idle;
    }

    internal static void ResetAppDomainProgress()
    {
        appDomainProgress = c.Progress.Idle;
    }

    /// <summary>
    /// Stores the failure message for this stage before KeepDefaultDomainAlive runs, so an
    /// exception thrown inside KeepDefaultDomainAlive is reported under it.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(c.LanguageSupport* instanceValue)
    {
        // The new text replaces whatever the handle held, so a failure reports only the message
        // set last.
        SetLoadErrorMessage((GcHandleBox*)instanceValue, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        KeepDefaultDomainAlive();
    }

    /// <summary>
    /// Sets this stage's message first and then registers OnAppDomainExit, so a failure during
    /// registration is reported under this stage.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void RegisterUnloadEvents(c.LanguageSupport* instanceValue)
    {
        SetLoadErrorMessage((GcHandleBox*)instanceValue, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(new EventHandler(OnAppDomainExit));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the registered exit callbacks, then clears the startup flags. The native runtime is
    /// shut down with _cexit only when isNativeStartedByModule was set. The startup state is reset
    /// to uninitialized so a later load starts again from the beginning.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int ExitCallbackHandler(void* cookie)
    {
        _exit_callback();

        // Process state is cleared whether or not the native runtime was started by this module.
        isProcessInitialized = false;

        if (isNativeStartedByModule)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            isNativeStartedByModule = false;
        }

        isNativeInitialized = false;

        return 0;
    }

    /// <summary>
    /// Runs at most once until exitGuard is reset. Interlocked.Exchange sets the guard and returns
    /// its old value, so of two simultaneous calls only the one that sees 0 goes on. The
    /// reliability contract marks it as safe to run during unload.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void OnAppDomainExit(object sender, EventArgs eventArgs)
    {
        // && short-circuits, so the guard is only taken when activeDomainCount is nonzero. An
        // early notification leaves exitGuard at 0 for a later one.
        if (activeDomainCount != 0 && Interlocked.Exchange(ref exitGuard, 1) == 0)
        {
            // Decrement returns the new value, so this is true for exactly the caller that moves
            // the count from 1 to 0.
            bool isLastAppDomain = Interlocked.Decrement(ref loadedDomainCount) == 0;

            // Exit callbacks run before the last-domain teardown.
            RunAppExitCallback();

            if (isLastAppDomain)
            {
                UninitializeDefaultDomain();
            }
        }
    }

    /// <summary>
    /// Undoes one count in loadedDomainCount after a failed load and runs the exit callbacks. If
    /// cleanup itself throws, both exceptions are reported together as a nested-exception error.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal unsafe static void ReleaseAndHandleFailure(c.LanguageSupport* instanceValue, Exception innerException)
    {
        try
        {
            // Only the caller that brings the count to zero runs UninitializeDefaultDomain, so the
            // final teardown happens once even when several domains unload.
            bool isLastAppDomain = Interlocked.Decrement(ref loadedDomainCount) == 0;

            RunAppExitCallback();

            if (isLastAppDomain)
            {
                UninitializeDefaultDomain();
            }
        }
        catch (Exception nestedException)
        {
            // Both the load error and the cleanup error are wrapped here. Because this throws, the
            // ModuleLoadException that InitializeModule would throw next is never reached.
            ThrowNestedException(innerException, nestedException);
        }
        catch
        {
            // A thrown object that is not an Exception ends up here, so the nested slot is null.
            ThrowNestedException(innerException, null);
        }
    }

    /// <summary>
    /// Puts a fresh GCHandle into the LanguageSupport's first 8 bytes. SetLoadErrorMessage and
    /// GetLoadErrorMessage need that handle, so this must run before them, and FreeLanguageSupport
    /// once afterwards.
    /// </summary>
    [SecurityCritical]
    internal unsafe static c.LanguageSupport* AllocateLanguageSupport(c.LanguageSupport* instanceValue)
    {
        AllocHandle((GcHandleBox*)instanceValue);
        return instanceValue;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot through FreeHandle.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void FreeLanguageSupport(c.LanguageSupport* instanceValue)
    {
        FreeHandle((GcHandleBox*)instanceValue);
    }

    /// <summary>
    /// Sets the generic load message, counts the domain, and then runs the load sequence. Any
    /// failure becomes a ModuleLoadException carrying whatever message was set last.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void InitializeModule(c.LanguageSupport* instanceValue)
    {
        // Set to true only inside the finally block below, right after the increment.
        bool isLastAppDomain = false;

        // PrepareConstrainedRegions marks the try that follows as a constrained region, and
        // runtime aborts wait until a finally block finishes. So the increment and the flag cannot
        // be split.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetLoadErrorMessage((GcHandleBox*)instanceValue, "The C++ module failed to load.\n");

            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // Counts this load in loadedDomainCount. ReleaseAndHandleFailure and
                // OnAppDomainExit decrement it, and the caller that reaches zero runs
                // UninitializeDefaultDomain.
                Interlocked.Increment(ref loadedDomainCount);
                isLastAppDomain = true;
            }

            // The message the catch blocks read is whatever was set last, for example the one
            // InitializeDefaultAppDomain stores, so a later stage replaces the generic text above.
            RunLoadSequence(instanceValue);
        }
        catch (Exception ex)
        {
            // The count is only undone when it was actually raised. Otherwise a failure before the
            // increment would drive loadedDomainCount below its true value.
            if (isLastAppDomain)
            {
                ReleaseAndHandleFailure(instanceValue, ex);
            }

            // ThrowModuleLoadExceptionWithInner always throws, so the handler ends here.
            ThrowModuleLoadExceptionWithInner(GetLoadErrorMessage((GcHandleBox*)instanceValue), ex);
        }
        catch
        {
            // Handles objects thrown that are not Exception, with the same undo rule and no inner
            // exception.
            if (isLastAppDomain)
            {
                ReleaseAndHandleFailure(instanceValue, null);
            }

            ThrowModuleLoadExceptionWithInner(GetLoadErrorMessage((GcHandleBox*)instanceValue), null);
        }
    }

    /// <summary>
    /// The box's first 8 bytes hold the GCHandle as an IntPtr. The explicit conversion rebuilds the
    /// handle, and its Target is the message. The cast throws InvalidCastException if the target is
    /// not a string.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static string GetLoadErrorMessage(GcHandleBox* instanceValue)
    {
        IntPtr p = new IntPtr(*(long*)instanceValue);
        GCHandle h = (GCHandle)p;
        return (string)h.Target;
    }

    /// <summary>
    /// Replaces the handle's target in place, so the handle value in the box stays the same, and
    /// returns the box.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static GcHandleBox* SetLoadErrorMessage(GcHandleBox* instanceValue, string messageValue)
    {
        IntPtr p = new IntPtr(*(long*)instanceValue);
        GCHandle h = (GCHandle)p;
        h.Target = messageValue;
        return instanceValue;
    }

    /// <summary>
    /// Frees the handle and then zeroes the slot. A second FreeHandle would convert IntPtr.Zero,
    /// which GCHandle rejects with InvalidOperationException instead of freeing twice.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeHandle(GcHandleBox* instanceValue)
    {
        IntPtr p = new IntPtr(*(long*)instanceValue);
        GCHandle h = (GCHandle)p;
        h.Free();
        *(long*)instanceValue = 0;
    }

    /// <summary>
    /// GCHandle.Alloc(null) creates a normal handle with no target yet. Its IntPtr form goes into
    /// the box's first 8 bytes.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static GcHandleBox* AllocHandle(GcHandleBox* instanceValue)
    {
        IntPtr p = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(long*)instanceValue = (long)p.ToPointer();
        return instanceValue;
    }

    /// <summary>
    /// Widens the int count to ulong and forwards to the ulong overload. A negative count would
    /// become a huge ulong, so callers pass 0 or more.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    /// <summary>
    /// Rebuilds the GCHandle from storedHandle and returns the handle itself boxed as a ValueType,
    /// not its target. Returns null when no handle is stored.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ValueType GetStoredObject()
    {
        if (storedHandle != null)
        {
            IntPtr p = new IntPtr(storedHandle);
            return (ValueType)GCHandle.FromIntPtr(p);
        }

        return null;
    }

    /// <summary>
    /// The handle slot is cleared before the new object is stored through AllocateStoredHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void SetStoredObject(object value)
    {
        storedHandle = null;
        AllocateStoredHandle(value);
    }

    /// <summary>
    /// True when GetStoredTarget gives a non-null object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasStoredObject()
    {
        return GetStoredTarget() != null;
    }

    /// <summary>
    /// The first entry creates a new object and restarts the depth at 0, and every entry then adds
    /// 1. Enter, enter, exit leaves the depth at 1 and keeps the object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLockScope()
    {
        if (!HasStoredObject())
        {
            SetStoredObject(new object());
            lockDepth = 0;
        }

        lockDepth++;
    }

    /// <summary>
    /// Releases the shared object through FreeStoredHandle when the outermost scope exits, that is,
    /// when the depth falls back to 0.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitLockScope()
    {
        lockDepth--;

        if (lockDepth == 0)
        {
            FreeStoredHandle();
        }
    }

    /// <summary>
    /// Locks on the stored object. Monitor.Enter throws ArgumentNullException when there is no
    /// object, which is why TryEnterMonitor checks first.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterMonitor()
    {
        Monitor.Enter(GetStoredTarget());
    }

    /// <summary>
    /// Monitor.Exit throws SynchronizationLockException if the calling thread does not hold the
    /// lock, so each call must pair with an EnterMonitor on the same thread.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitMonitor()
    {
        Monitor.Exit(GetStoredTarget());
    }

    /// <summary>
    /// Locks only when an object exists and reports whether it did. The existence check and the
    /// lock are separate steps.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterMonitor()
    {
        bool exists = false;

        if (HasStoredObject())
        {
            EnterMonitor();
            exists = true;
        }

        return exists;
    }

    /// <summary>
    /// The exit counterpart: it unlocks only when an object exists.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitMonitor()
    {
        bool exists = false;

        if (HasStoredObject())
        {
            ExitMonitor();
            exists = true;
        }

        return exists;
    }

    /// <summary>
    /// Enters one lock scope and reports whether the shared object now exists. ExitLockState must
    /// balance each call.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLockState()
    {
        EnterLockScope();
        return HasStoredObject();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLockState()
    {
        ExitLockScope();
    }

    /// <summary>
    /// On the path where the shared object exists, allocates a 256-byte block for 32 pointer slots
    /// with AllocHGlobal, which throws OutOfMemoryException instead of returning zero. Returns 1 on
    /// that path and 0 otherwise.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool is_executable_module = true;
        int return_value = 0;

        // Compares a bool with true, so this is just the result of InitializeLockState.
        if (InitializeLockState() == is_executable_module)
        {
            IntPtr p = Marshal.AllocHGlobal(8 * 32);
            // The start is stored encoded and has to go through DecodePointer before use. The end
            // is copied from the encoded start, so the new list holds no entries.
            __onexitbegin_m = (delegate*<void>*) EncodePointer(p.ToPointer());
            __onexitend_m = __onexitbegin_m;

            // 0x20 is 32 slots, which at 8 bytes each fills the 256-byte block.
            __exit_list_size = 0x20;
            return_value = 1;
        }

        return return_value;
    }

    /// <summary>
    /// Same setup as _initatexit_m for the per-domain list, except that it returns 1 on both paths.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        bool is_executable_module = true;

        if (InitializeLockState() == is_executable_module)
        {
            IntPtr p = Marshal.AllocHGlobal(8 * 32);
            __onexitbegin_app_domain = (delegate*<void>*) EncodePointer(p.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;

            __exit_list_size_app_domain = 0x20;
        }

        return 1;
    }

    /// <summary>
    /// Uses the module that defines c.ThisModule, so tokens resolve against that module's metadata.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(c.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata method token. It is cast to int, resolved with
    /// ResolveMethodHandle in that module, and turned into a callable entry point through
    /// GetFunctionPointer. Only the low 32 bits of the value survive the int cast.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        IntPtr methodPointer = GetThisModuleHandle().ResolveMethodHandle((int)(IntPtr)methodToken).GetFunctionPointer();
        return (delegate*<void*>)methodPointer.ToPointer();
    }
}
