/*
 * Reads a native _STvtmx record through pointer offsets: two unsigned 16-bit values in the first 4
 * bytes, then three floats. Each getter reads the record in place on every call and does not check
 * m_nativeObj for null.
 */
using System;
using TellevikPDFCore.Graphics.Font;
using System.Runtime.InteropServices;

namespace DradaTro.Graphics.Font
{
    /// <summary>
    /// 垂直方向文字输出位置信息
    /// </summary>
    public class STvtmxWrap : IDisposable
    {
        internal unsafe _STvtmx* m_nativeObj;

        internal unsafe STvtmxWrap(_STvtmx* nativeObj)
        {
            m_nativeObj = nativeObj;
        }
        protected STvtmxWrap() { }

        private void ReleaseNative()
        {
        }
        private void DisposeManaged()
        {
        }
        public unsafe int GetLow()
        {
            // Unsigned 16-bit value at byte offset 0, widened to int, so the result is between 0
            // and 65535.
            return *((ushort*)m_nativeObj);
        }
        public unsafe int GetHigh()
        {
            // A ushort step of 1 is 2 bytes, so this reads byte offset 2.
            return *((ushort*)m_nativeObj + 1);
        }
        public unsafe float GetWidth()
        {
            // Float index 3 is byte offset 12, the last float, after X at offset 4 and Y at offset
            // 8.
            return *((float*)m_nativeObj + 3);
        }
        public unsafe float GetX()
        {
            // Float index 1 is byte offset 4, right after the two 16-bit values.
            return *((float*)m_nativeObj + 1);
        }
        public unsafe float GetY()
        {
            // Float index 2 is byte offset 8, between X and the width.
            return *((float*)m_nativeObj + 2);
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
