// The module's own start and end, its WL errors, and the C++ runtime support that the rest of Module1 reads.
internal partial class Module1
{
    internal enum __scrt_native_startup_state
    {
        uninitialized,
        initializing,
        initialized
    }

    /// <summary>
    /// The begin and end of the exit list are stored encoded; _exit_callback runs the list and sets
    /// both to null.
    /// </summary>
    internal static unsafe void** onexitbegin;

    internal static unsafe void** onexitend;

    internal static uint initial_exit_list_size;

    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

    internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    internal static bool _is_managed_initializing_before_execution;

    internal static bool _is_initializing_app_domain;

    internal static bool _is_executable_managed;

    internal static bool atExitLockAcquired;

    internal static int _m_module_unload_reference_count;

    internal static partial void gInitModule()
    {
        unsafe
        {
            // The VM access is created only once; FreeAccesVM is also added as a module
            // uninitializer, so it runs at unload.
            if (gpclAccesVM == null)
            {
                // The 352 bytes are allocated and then opened by OpenAccesVM, and the result is
                // kept in gpclAccesVM.
                gpclAccesVM = OpenAccesVM((CAccesVM*)@new(352u));
                AddModuleUninitializer(new System.EventHandler(FreeAccesVM));
            }
        }
    }

    internal static partial void gTermModule()
    {
        // This calls the same FreeAccesVM directly, with no sender and empty arguments.
        FreeAccesVM(null, System.EventArgs.Empty);
    }

    internal static void ThrowException(uint nErreur)
    {
        // The WL error number is carried only in the message text.
        throw new System.InvalidOperationException("WL error " + nErreur + ".");
    }

    internal static unsafe void FromLPWSTRAssume(CTString* pclChaine, string strValeur)
    {
        fixed (char* pszValeur = strValeur)
        {
            // The string stays pinned only for the length of the call to Assign.
            Assign(pclChaine, pszValeur);
        }
    }

    internal static unsafe void FromLPWSTRAssume(CWString* pclChaine, string strValeur)
    {
        fixed (char* pszValeur = strValeur)
        {
            SetString(pclChaine, pszValeur);
        }
    }

    internal static bool IsManagedExecutable()
    {
        // GetEntryAssembly is null when the process was started from unmanaged code, so the result
        // is then false.
        return System.Reflection.Assembly.GetEntryAssembly() == typeof(Module1).Assembly;
    }

    internal static bool IsManagedAppDomain()
    {
        return !System.AppDomain.CurrentDomain.IsDefaultAppDomain();
    }

    internal static unsafe object GetLockObject()
    {
        object result = null;
        if (lockHandle != null)
        {
            // The handle is kept as a raw pointer, and GCHandle.FromIntPtr turns it back to
            // recover its target.
            result = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(lockHandle)).Target;
        }
        return result;
    }

    internal static unsafe void SetLockObject(object value)
    {
        if (lockHandle == null)
        {
            // The first call allocates a normal handle; later calls only change its target, so
            // there is never more than one handle.
            lockHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToPointer();
        }
        else
        {
            System.Runtime.InteropServices.GCHandle gCHandle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(lockHandle));
            gCHandle.Target = value;
        }
    }

    internal static unsafe void DeleteLock()
    {
        if (lockHandle != null)
        {
            System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(lockHandle)).Free();
            // The pointer is cleared after Free, so GetLockObject returns null and a later
            // SetLockObject allocates a new handle.
            lockHandle = null;
        }
    }

    internal static unsafe void _exit_callback()
    {
        _RunExitList(ref onexitbegin, ref onexitend);
    }

    internal static unsafe void _app_exit_callback()
    {
        _RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    // runs the functions of an exit list, last registered first, then frees the list
    private static unsafe void _RunExitList(ref void** __ponexitbegin, ref void** __ponexitend)
    {
        if (__ponexitbegin == null)
        {
            return;
        }
        void** begin = (void**)DecodePointer(__ponexitbegin);
        void** end = (void**)DecodePointer(__ponexitend);
        // Both pointers are cleared before the calls, so a second or re-entrant call finds null
        // and returns at once.
        __ponexitbegin = null;
        __ponexitend = null;
        // The functions are called from the last to the first; for example with 3 entries the
        // order is [2], [1], [0].
        while (--end >= begin)
        {
            ((delegate*<void>)*end)();
        }
        // The list block itself is freed only after every function in it has run.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(begin));
    }

    internal static unsafe void _ModuleUnloadDomainInstall(CrtImplementationDetails.LanguageSupport* support)
    {
        _RegisterModuleUnload(support);
        // The flag is set only after _RegisterModuleUnload has returned.
        _initialized_unload_events = true;
    }

    internal static void _ResetModuleUnloadInitializationState()
    {
        _ResetModuleUnloadHandlerThreadId();
        _ResetModuleUnloadProgress();
    }

    internal static void _ResetAppdomainUnloadInitializationState()
    {
        _ResetInitializedUnloadEvents();
        _ResetAppdomainUnloadProgress();
    }
}
