/*
 * Checks the module's load and unload cycle. After the first use every startup stage is finished
 * and both exit lists exist with 32 slots. Unloading runs every exit entry once, newest first, and
 * clears that state; loading again restores it. Also checks the nested lock scope and that a
 * method token resolves to the method's address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

public unsafe class ModuleStartupTests
{
    /// <summary>
    /// Records the order in which the exit functions ran.
    /// </summary>
    static readonly List<string> calls = new List<string>();

    static void First() => calls.Add("first");

    static void Second() => calls.Add("second");

    static void Third() => calls.Add("third");

    // Appends an entry to an exit list whose begin and end are kept encoded.
    static void AddExit(void** end, delegate*<void> function)
    {
        void** slot = (void**)Module1.DecodePointer(*end);
        *slot = Module1.EncodePointer((void*)function);
        *end = Module1.EncodePointer(slot + 1);
    }

    /// <summary>
    /// Used both before and after a reload, to show that the reload restores the same state.
    /// </summary>
    static void AssertLoaded()
    {
        Assert.Equal(1, Module1.loadedDomainCount);
        Assert.Equal(1, Module1.activeDomainCount);
        Assert.True(Module1.isDefaultDomain);
        Assert.Equal(c.Progress.Finished, Module1.vtablesProgress);
        Assert.Equal(c.Progress.Finished, Module1.nativeProgress);
        Assert.Equal(c.Progress.Finished, Module1.processProgress);
        Assert.Equal(c.Progress.Finished, Module1.appDomainProgress);
        Assert.True(Module1.needsUninitialization && Module1.isNativeInitialized);
        Assert.True(Module1.isNativeStartedByModule && Module1.isProcessInitialized);
        Assert.Equal(__scrt_native_startup_state.initialized, Module1.__scrt_current_native_startup_state);
        Assert.Equal(32UL, Module1.__exit_list_size);
        Assert.Equal(32UL, Module1.__exit_list_size_app_domain);
        Assert.True(Module1.DecodePointer(Module1.__onexitbegin_m) != null);
        Assert.True(Module1.DecodePointer(Module1.__onexitbegin_app_domain) != null);
        Assert.Contains(c.ModuleUninitializer._ModuleUninitializer.ToArray(), h => ((EventHandler)h).Method.Name == "OnAppDomainExit");
    }

    [Fact]
    public void TheFirstUseOfTheModuleLoadsIt()
    {
        AssertLoaded();
    }

    [Fact]
    public void UnloadRunsEachExitEntryOnceLastFirstAndTheModuleLoadsAgain()
    {
        calls.Clear();
        fixed (void** processEnd = &Module1.__onexitend_m)
        {
            AddExit(processEnd, &First);
            AddExit(processEnd, &Second);
        }

        fixed (void** domainEnd = &Module1.__onexitend_app_domain)
            AddExit(domainEnd, &Third);

        // The domain list's entry runs first, then the process list's entries backwards, giving
        // third, second, first.
        Module1.OnAppDomainExit(null, EventArgs.Empty);
        Assert.Equal(new[] { "third", "second", "first" }, calls);
        // A second exit runs nothing, so the count stays at 3.
        Module1.OnAppDomainExit(null, EventArgs.Empty);
        Assert.Equal(3, calls.Count);
        Assert.Equal(0, Module1.loadedDomainCount);
        Assert.False(Module1.isProcessInitialized || Module1.isNativeInitialized || Module1.isNativeStartedByModule);
        Assert.Equal(__scrt_native_startup_state.uninitialized, Module1.__scrt_current_native_startup_state);
        Assert.False(Module1.HasStoredObject());

        // Load again as the module's start does, so that the process exit unloads it once more.
        Module1.ResetExitGuard();
        c.LanguageSupport languageSupport;
        Module1.AllocateLanguageSupport(&languageSupport);
        Module1.InitializeModule(&languageSupport);
        // Reading the language-support object as a GcHandleBox gives the message it would report
        // if the load failed.
        Assert.Equal("The C++ module failed to load during registration for the unload events.\n", Module1.GetLoadErrorMessage((GcHandleBox*)&languageSupport));
        Module1.FreeLanguageSupport(&languageSupport);
        AssertLoaded();
        Assert.True(Module1.HasStoredObject());
    }

    [Fact]
    public void TheLockIsKeptUntilTheOutermostScopeExits()
    {
        // Saves the handle and the depth so the test can run on a cleared lock and then put the
        // module's own values back.
        void* held = Module1.storedHandle;
        int depth = Module1.lockDepth;
        Module1.storedHandle = null;
        try
        {
            // With no stored handle there is no monitor to enter.
            Assert.False(Module1.TryEnterMonitor());
            Assert.Null(Module1.GetStoredObject());
            Module1.EnterLockScope();
            object outer = Module1.GetStoredTarget();
            // A nested scope reuses the outer object, and leaving it keeps the lock held until the
            // outermost scope exits.
            Module1.EnterLockScope();
            Assert.Same(outer, Module1.GetStoredTarget());
            Module1.ExitLockScope();
            Assert.Same(outer, Module1.GetStoredTarget());
            Assert.True(Module1.TryEnterMonitor());
            Assert.True(Module1.TryExitMonitor());
            Assert.NotNull(Module1.GetStoredObject());
            Module1.ExitLockScope();
            // Leaving the outermost scope clears the target and releases the monitor.
            Assert.Null(Module1.GetStoredTarget());
            Assert.False(Module1.TryExitMonitor());
        }
        finally
        {
            Module1.storedHandle = held;
            Module1.lockDepth = depth;
        }
    }

    [Fact]
    public void AMethodTokenResolvesToACallablePointer()
    {
        // The metadata token of MaxLongValue is passed where a pointer is expected. Resolving it
        // gives the method's entry point, which can then be called as a function pointer.
        int token = typeof(Module1).GetMethod(nameof(Module1.MaxLongValue), BindingFlags.NonPublic | BindingFlags.Static).MetadataToken;
        delegate*<void*> pointer = Module1.ResolveMethodPointer((delegate*<void*>)token);
        Assert.Equal((long)(delegate*<long>)&Module1.MaxLongValue, (long)pointer);
        Assert.Equal(long.MaxValue, ((delegate*<long>)pointer)());
    }
}
