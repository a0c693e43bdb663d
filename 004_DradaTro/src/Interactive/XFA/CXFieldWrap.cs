/*
 * Wraps a native CXField and passes it to CXComponentWrap as a CXComponent pointer. Dispose sends
 * explicit disposal to OnDispose and finalizer cleanup to OnFinalize, both empty here. It calls
 * base.Dispose in a finally, so the base still cleans up if a hook throws.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using TellevikPDFCore.Interactive.XFA;
using DradaTro.Graphics.Element;

namespace DradaTro.Interactive.XFA
{
    public class CXFieldWrap : CXComponentWrap
    {
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OnDispose();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    this.OnFinalize();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        private void OnFinalize()
        {
        }

        private void OnDispose()
        {
        }

        internal unsafe CXFieldWrap(CXField* nativeObj)
            : base((CXComponent*)nativeObj)
        {
        }
    }
}
