using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// The module's start-up state and load sequence: per-domain state first, then the default
// domain's, as the C++/CLI start-up code keeps them.
internal partial class Module1
{
    // The number of loaded domains.
    [FixedAddressValueType]
    internal static int loadedDomainCount;

    // The per-process initialisation is done.
    [FixedAddressValueType]
    internal static bool isProcessInitialized;

    // The native initialisation is done.
    [FixedAddressValueType]
    internal static bool isNativeInitialized;

    // The native start-up was run by this module.
    [FixedAddressValueType]
    internal static bool isNativeStartedByModule;

    // The default domain entered initialisation, so it needs uninitialisation.
    [FixedAddressValueType]
    internal static bool needsUninitialization;

    [FixedAddressValueType]
    internal static __scrt_native_startup_state __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;

    // uint.MaxValue: no DllMain reason.
    [FixedAddressValueType]
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

    // The process exit list: begin and end, both encoded, and its capacity in entries. The exit
    // lists are typed void* because Mono cannot load a pointer to a function pointer type.
    [FixedAddressValueType]
    internal static unsafe void* __onexitbegin_m;

    [FixedAddressValueType]
    internal static unsafe void* __onexitend_m;

    [FixedAddressValueType]
    internal static ulong __exit_list_size;

    /// <summary>
    /// C++/CLI runs the load from the module's constructor; here the type's constructor does the
    /// same, the first time Module1 is used.
    /// </summary>
    static unsafe Module1()
    {
        c.LanguageSupport languageSupport;
        AllocateLanguageSupport(&languageSupport);
        try
        {
            InitializeModule(&languageSupport);
        }
        finally
        {
            FreeLanguageSupport(&languageSupport);
        }
    }

    /// <summary>
    /// Whether the module has per-process initialisers to run. Its native side lives in the
    /// stand-in libraries, which start themselves, so it has none.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasProcessInitializers()
    {
        return false;
    }

    /// <summary>
    /// Whether the module has native initialisers to run: none, as for HasProcessInitializers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasNativeInitializers()
    {
        return false;
    }

    /// <summary>
    /// The load sequence. Each stage stores its failure message first, so a failure is reported
    /// under the stage it happened in.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void RunLoadSequence(c.LanguageSupport* instanceValue)
    {
        GcHandleBox* box = (GcHandleBox*)instanceValue;

        isDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (isDefaultDomain)
        {
            needsUninitialization = true;
        }

        SetLoadErrorMessage(box, "The C++ module failed to load during vtable initialization.\n");
        vtablesProgress = c.Progress.Started;
        vtablesProgress = c.Progress.Finished;

        if (isDefaultDomain)
        {
            SetLoadErrorMessage(box, "The C++ module failed to load during native initialization.\n");
            nativeProgress = c.Progress.Started;
            isNativeInitialized = true;
            if (__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
            {
                __scrt_current_native_startup_state = __scrt_native_startup_state.initializing;
                isNativeStartedByModule = true;
                __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
            }

            nativeProgress = c.Progress.Finished;

            SetLoadErrorMessage(box, "The C++ module failed to load during process initialization.\n");
            processProgress = c.Progress.Started;
            _initatexit_m();
            isProcessInitialized = true;
            processProgress = c.Progress.Finished;
        }
        else if (IsManagedCodeAllowed())
        {
            InitializeDefaultAppDomain(instanceValue);
        }

        SetLoadErrorMessage(box, "The C++ module failed to load during appdomain initialization.\n");
        appDomainProgress = c.Progress.Started;
        _initatexit_app_domain();
        appDomainProgress = c.Progress.Finished;

        activeDomainCount = 1;
        RegisterUnloadEvents(instanceValue);
    }

    /// <summary>
    /// Keeps the default domain alive. The C++/CLI code made this call inside the default domain;
    /// the cookie is ignored, so it is made from here.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void KeepDefaultDomainAlive()
    {
        KeepAliveCookie(null);
    }

    /// <summary>
    /// Uninitialises the default domain when it went through initialisation.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void UninitializeDefaultDomain()
    {
        if (IsNativeStartupComplete())
        {
            ExitCallbackHandler(null);
        }
    }

    /// <summary>
    /// Runs the process exit list, then frees it and leaves the lock state.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void _exit_callback()
    {
        if (__exit_list_size == 0)
        {
            return;
        }

        void* begin = DecodePointer(__onexitbegin_m);
        RunExitList((void**)begin, (void**)DecodePointer(__onexitend_m));
        Marshal.FreeHGlobal((IntPtr)begin);
        ExitLockState();
    }

    /// <summary>
    /// Runs the app-domain exit list, then frees it and leaves the lock state.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void _app_exit_callback()
    {
        if (__exit_list_size_app_domain == 0)
        {
            return;
        }

        void* begin = DecodePointer(__onexitbegin_app_domain);
        try
        {
            RunExitList((void**)begin, (void**)DecodePointer(__onexitend_app_domain));
        }
        finally
        {
            Marshal.FreeHGlobal((IntPtr)begin);
            ExitLockState();
        }
    }

    /// <summary>
    /// Calls the entries from the last to the first. Each is decoded and its slot set to the
    /// encoded null before the call, so no entry runs twice; empty slots are passed over.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void RunExitList(void** begin, void** end)
    {
        if (begin == null || end == null)
        {
            return;
        }

        void* encodedNull = EncodePointer(null);
        while (--end >= begin)
        {
            if (*end == null || *end == encodedNull)
            {
                continue;
            }

            delegate*<void> function = (delegate*<void>)DecodePointer(*end);
            *end = encodedNull;
            function();
        }
    }

    /// <summary>
    /// Stores a GC handle to the object in storedHandle.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void AllocateStoredHandle(object value)
    {
        storedHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    /// <summary>
    /// The stored object, or null when there is none.
    /// </summary>
    [SecurityCritical]
    internal static unsafe object GetStoredTarget()
    {
        return storedHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(storedHandle)).Target;
    }

    /// <summary>
    /// Frees the stored handle and clears the slot.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void FreeStoredHandle()
    {
        GCHandle.FromIntPtr(new IntPtr(storedHandle)).Free();
        storedHandle = null;
    }
}
