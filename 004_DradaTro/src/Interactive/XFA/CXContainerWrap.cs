/*
 * Wraps a native XFA container as a component and overrides Dispose to run a hook before base
 * cleanup on each path.
 */
using TellevikPDFCore.Interactive.XFA;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace DradaTro.Interactive.XFA
{
    public class CXContainerWrap: CXComponentWrap
    {
        unsafe internal CXContainerWrap(CXContainer* nativeObj)
            : base((CXComponent*)nativeObj)
        {

        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // True means an explicit Dispose: OnDisposing runs, the finally makes
            // base.Dispose(true) run even if it throws, and the return skips the finalizer path.
            if (disposing)
            {
                try
                {
                    OnDisposing();
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            try
            {
                OnFinalizing();
            }
            finally
            {
                base.Dispose(false);
            }
        }

        private void OnFinalizing()
        {
        }

        private void OnDisposing()
        {
        }

    }
}
