/*
 * Reads a native _SThtmx record through pointer offsets rather than named members. The record is
 * read as two unsigned 16-bit values followed by a 32-bit float. Each getter reads the record in
 * place on every call, so it reflects the current contents. None of them checks m_nativeObj for
 * null.
 */
using System;
using TellevikPDFCore.Graphics.Font;
using System.Runtime.InteropServices;

namespace DradaTro.Graphics.Font
{
    /// <summary>
    /// 水平方向文字输出位置信息
    /// </summary>
    public class SThtmxWrap : IDisposable
    {
        internal unsafe _SThtmx* m_nativeObj;

        internal unsafe SThtmxWrap(_SThtmx* nativeObj)
        {
            m_nativeObj = nativeObj;
        }
        protected SThtmxWrap() { }

        private void ReleaseNative()
        {

        }
        private void DisposeManaged()
        {

        }
        public unsafe int GetLow()
        {
            // Reads the unsigned 16-bit value at byte offset 0. Widened to int, the result is
            // always between 0 and 65535.
            return *((ushort*)m_nativeObj);
        }
        public unsafe int GetHigh()
        {
            // Adding 1 to a ushort pointer moves 2 bytes, so this reads the value at byte offset
            // 2.
            return *((ushort*)m_nativeObj + 1);
        }
        public unsafe float GetWidth()
        {
            // Adding 1 to a float pointer moves 4 bytes, past both 16-bit values, so the width
            // comes from byte offset 4.
            return *((float*)m_nativeObj + 1);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
