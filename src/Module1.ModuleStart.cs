/*
 * StartModule runs when the module loads and drives start-up in a fixed order: it counts the
 * domain, initialises the default domain, resets the unload latch, registers the unload handler
 * and then marks the progress fields Finished. A failure runs HandleUninitializeFailure and
 * rethrows as a module load exception carrying the message whose GCHandle is in ls.ErrorMessage.
 * On both paths that handle is freed and the startup flag cleared. InitializeNative sets the
 * default-domain flags in the default domain and moves the shared native start-up state to
 * initializing and then initialized, throwing if it finds the state already initializing.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    internal static int uninitializeLatch;   // unload latch: the unload handler has run
    internal static int appDomainCount;   // app domains initialised
    internal static int pendingUnloadHandlers;   // unload handlers registered and pending
    internal static CrtImplementationDetails.Progress loadProgress;   // the whole load
    internal static CrtImplementationDetails.Progress defaultDomainProgress;   // the default domain's part
    internal static CrtImplementationDetails.Progress nativeProgress;   // the native part
    internal static CrtImplementationDetails.Progress unloadRegistrationProgress;   // the unload registration
    internal static bool isModuleInitialized;  // module initialised
    internal static bool defaultDomainStarted;  // default domain's part started
    internal static bool startedCRuntime;  // this load started the C runtime: _cexit at unload
    internal static bool isLoading;  // load in progress
    internal static bool nativeStarted;  // native part started in this domain
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;   // no DllMain call under way

#pragma warning disable CA2255 // the module's start is a module initializer by design
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static unsafe void StartModule()
    {
        CrtImplementationDetails.LanguageSupport ls = default;
        isLoading = true;
        loadProgress = CrtImplementationDetails.Progress.Started;
        try
        {
            Interlocked.Increment(ref appDomainCount);
            InitializeDefaultAppDomain(&ls);
            ResetUninitializeLatch();
            RegisterUnloadHandler(&ls);
            Interlocked.Increment(ref pendingUnloadHandlers);
            unloadRegistrationProgress = CrtImplementationDetails.Progress.Finished;
            isModuleInitialized = true;
            // loadProgress reaches Finished only here, after every earlier step has returned
            // without throwing.
            loadProgress = CrtImplementationDetails.Progress.Finished;
        }
        catch (Exception e)
        {
            HandleUninitializeFailure(&ls, e);
            ThrowModuleLoadException((string)GCHandle.FromIntPtr(ls.ErrorMessage).Target, e);
        }
        finally
        {
            // This runs on success as well, so the handle held in ls.ErrorMessage is freed
            // whichever way start-up ends.
            GCHandle.FromIntPtr(ls.ErrorMessage).Free();
            ClearStartupFlag();
        }
    }

    internal static unsafe void FreeBstrDataStrings(_bstr_t.Data_t* data)
    {
        SysFreeString(data->m_wstr);
        data->m_wstr = null;
        free(data->m_str);
        data->m_str = null;
    }

    internal static unsafe void ReleaseBstrDataReference(_bstr_t.Data_t* data)
    {
        // Interlocked.Decrement lets exactly one caller see zero, so the data is freed once even
        // when references drop on several threads at the same time.
        if (Interlocked.Decrement(ref data->m_RefCount) == 0)
        {
            ReleaseBstrDataAndFree(data, 1u);
        }
    }

    /// <summary>
    /// The HRESULT is printed as eight hex digits in two's complement, so hr = -1 gives 0xFFFFFFFF.
    /// </summary>
    internal static void _com_issue_error(int hr) => throw new COMException("COM call failed with HRESULT 0x" + hr.ToString("X8"), hr);

    // CComPtr-style release: clear the held interface pointer, then IUnknown::Release (vtable slot 2).
    internal static unsafe void ReleaseComPointer(ATL.CComPtr* self)
    {
        void* p = self->p;
        if (p != null)
        {
            // The field is cleared before Release runs, so code reached from Release that looks at
            // self finds null and does not release the same pointer again.
            self->p = null;
            ((delegate* unmanaged<void*, uint>)(*(void***)p)[2])(p);
        }
    }

    // At-exit destructor of the module's CAtlReleaseManagedClassFactories object: it releases the
    // class factories the module handed out, and this module hands none out.
    internal static void DestroyReleaseFactories()
    {
    }

    internal static bool IsDefaultDomain() => AppDomain.CurrentDomain.IsDefaultAppDomain();

    /// <summary>
    /// This is also true in the initializing state, which lets InitializeNative tell a re-entered
    /// start-up from a first one.
    /// </summary>
    internal static bool NeedsNativeStartup() => __scrt_current_native_startup_state != __scrt_native_startup_state.initialized;

    internal static unsafe void InitializeNative()
    {
        if (IsDefaultDomain())
        {
            defaultDomainStarted = true;
            defaultDomainProgress = CrtImplementationDetails.Progress.Finished;
        }
        if (NeedsNativeStartup())
        {
            if (__scrt_current_native_startup_state == __scrt_native_startup_state.initializing)
            {
                throw new InvalidOperationException("Native start-up entered again while it was under way.");
            }
            __scrt_current_native_startup_state = __scrt_native_startup_state.initializing;
            RegisterReleaseFactories();
            __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
            startedCRuntime = true;
        }
        nativeStarted = true;
        nativeProgress = CrtImplementationDetails.Progress.Finished;
    }

    internal static unsafe void Uninitialize() => RunExitCleanup(null);

    internal static unsafe void SetErrorMessage(gcroot_String* self, string message)
    {
        // The first nint of the gcroot is a GCHandle. Zero means there is none yet, so one is
        // allocated; otherwise the existing handle's target is replaced and the same handle is
        // written back.
        GCHandle handle = *(nint*)self == 0 ? GCHandle.Alloc(null) : GCHandle.FromIntPtr(*(nint*)self);
        handle.Target = message;
        *(nint*)self = GCHandle.ToIntPtr(handle);
    }
}
