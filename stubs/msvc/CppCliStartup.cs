// Stand-in for the C++/CLI module startup support (the mixed-mode CRT's mstartup: the native
// startup state, the default-domain initialisation flags, the managed onexit list, the module
// uninitializer and the module load exceptions).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized,
}

// gcroot<System::String^>: a GCHandle in a 4-byte slot.
[StructLayout(LayoutKind.Explicit, Size = 4)]
internal struct gcroot_String { [FieldOffset(0)] public int _handle; }

namespace CrtImplementationDetails
{
    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; }
    }

    internal sealed class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Finished,
        }
    }

    // The handlers run last-registered first when the domain unloads or the process exits.
    internal sealed class ModuleUninitializer : Stack
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private ModuleUninitializer()
        {
            AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
            AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
        }

        internal void AddHandler(EventHandler handler) => Push(handler);

        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            while (Count > 0)
                ((EventHandler)Pop())(source, arguments);
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 4)]
    internal struct LanguageSupport { [FieldOffset(0)] public gcroot_String ErrorMessage; }
}

internal static unsafe partial class Module1
{
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;

    // DefaultDomain's InitializedPerProcess, InitializedNative and InitializedNativeFromCCTOR;
    // LanguageSupport's Initialized and Uninitialized; the progress of each step.
    internal static bool DefaultDomainInitializedPerProcess, DefaultDomainInitializedNative, DefaultDomainInitializedNativeFromCCTOR, Initialized, Uninitialized;
    internal static sbyte bhq, bhg;
    internal static CrtImplementationDetails.Progress.State InitializedVtables, InitializedNative, InitializedPerProcess, InitializedPerAppDomain;

    // The module's initializer tables: per-process managed ones (the key library's cleanup
    // registration) and native ones (none here).
    private static readonly IntPtr[] perProcessInitializers = { (IntPtr)(delegate*<void>)&SetupKeyLibrary };
    private static readonly IntPtr[] nativeInitializers = { };
    internal static readonly List<IntPtr> onexitList = new List<IntPtr>();

    // DefaultDomain::HasPerProcess / HasNative
    internal static bool DefaultDomainHasPerProcess() => perProcessInitializers.Length > 0;

    internal static bool DefaultDomainHasNative() => nativeInitializers.Length > 0;

    // DefaultDomain::Initialize: runs what is not yet initialised.
    internal static void DefaultDomainInitialize()
    {
        if (DefaultDomainHasPerProcess() && !DefaultDomainInitializedPerProcess)
        {
            foreach (IntPtr init in perProcessInitializers)
                ((delegate*<void>)init)();
            DefaultDomainInitializedPerProcess = true;
        }
        if (DefaultDomainHasNative() && !DefaultDomainInitializedNative && __native_startup_state == __enative_startup_state.__uninitialized)
        {
            __native_startup_state = __enative_startup_state.__initializing;
            foreach (IntPtr init in nativeInitializers)
                ((delegate*<void>)init)();
            __native_startup_state = __enative_startup_state.__initialized;
            DefaultDomainInitializedNative = true;
            DefaultDomainInitializedNativeFromCCTOR = true;
        }
    }

    // gcroot<String^> assignment.
    internal static void GcRootAssign(gcroot_String* pThis, string value)
    {
        if (pThis->_handle == 0)
            pThis->_handle = (int)GCHandle.ToIntPtr(GCHandle.Alloc(value));
        else
        {
            GCHandle handle = GCHandle.FromIntPtr(new IntPtr(pThis->_handle));
            handle.Target = value;
        }
    }

    // LanguageSupport::DomainUnload: the domain's exit list runs once.
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        if (Initialized && !Uninitialized)
        {
            Uninitialized = true;
            ExitAppDomain();
        }
    }

    internal static int _atexit_m(delegate*<void> func)
    {
        lock (onexitList)
            onexitList.Add((IntPtr)func);
        return 0;
    }

    // Runs the managed onexit functions, last registered first. This process has one domain, so the
    // per-domain and per-process lists are one.
    internal static void _exit_callback()
    {
        while (true)
        {
            IntPtr func;
            lock (onexitList)
            {
                if (onexitList.Count == 0)
                    return;
                func = onexitList[onexitList.Count - 1];
                onexitList.RemoveAt(onexitList.Count - 1);
            }
            ((delegate*<void>)func)();
        }
    }

    internal static void _app_exit_callback() => _exit_callback();

    // The native exit list: the program registers no native exit functions.
    internal static void _cexit()
    {
    }
}
