// Stand-in for the C++/CLI module runtime (namespace CrtImplementationDetails): the load exceptions, the unload handlers
// and the start-up state.
internal enum __scrt_native_startup_state { uninitialized, initializing, initialized }
namespace CrtImplementationDetails
{
    internal struct LanguageSupport { internal nint ErrorMessage; }   // handle to the message recorded for a failing load step
    internal enum Progress { NotStarted, Started, Finished }

    internal class ModuleLoadException : System.Exception
    {
        internal ModuleLoadException(string message) : base(message) { }
        internal ModuleLoadException(string message, System.Exception innerException) : base(message, innerException) { }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal System.Exception NestedException { get; }

        internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }
    }

    internal static class ModuleUninitializer
    {
        internal static class _ModuleUninitializer
        {
            internal static void AddHandler(System.EventHandler handler)
            {
                System.AppDomain.CurrentDomain.DomainUnload += handler;
                System.AppDomain.CurrentDomain.ProcessExit += handler;
            }
        }
    }
}
