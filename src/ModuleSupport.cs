using System;
using System.Collections;
using System.Runtime.InteropServices;

// The module's start-up support: progress of each load stage, the handle box that carries the
// load error message, the load exceptions, and the list of handlers run when the domain unloads.
namespace c
{
    internal enum Progress
    {
        Idle,
        Started,
        Finished
    }

    // The GC handle that GcHandleBox reads.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LanguageSupport { }

    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; }
    }

    /// <summary>
    /// Runs every handler added with AddHandler when the current domain unloads or the process
    /// exits, the last added first.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private static readonly object @lock = new object();

        private ModuleUninitializer()
        {
            EventHandler handler = SingletonDomainUnload;
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        internal void AddHandler(EventHandler handler)
        {
            lock (@lock)
            {
                Push(handler);
            }
        }

        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            lock (@lock)
            {
                foreach (EventHandler handler in this)
                {
                    handler(source, arguments);
                }
            }
        }
    }

    internal class ThisModule
    {
    }
}
