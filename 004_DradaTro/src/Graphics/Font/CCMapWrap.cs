/*
 * Holds a native CCMap pointer that is released through ReleaseNative when the object is disposed.
 * The public Dispose then removes the object from finalization.
 */
using TellevikPDFCore.Graphics.Font.CMap;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DradaTro.Graphics.Font
{
    public partial class CCMapWrap : IDisposable
    {
        internal unsafe CCMap* m_nativeObj;

        /// <summary>
        /// Only this class and its subclasses can call this constructor, and m_nativeObj keeps its
        /// default null until it is set.
        /// </summary>
        protected CCMapWrap()
        {
            
        }

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Called after the release so the runtime does not also finalize this object.
            GC.SuppressFinalize(this);
        }
    }
}
