/*
 * Reports how many child elements a native rich text holds by passing the wrapper's pointer, cast
 * to the rich text type, to Module1.
 */
using System;

namespace DradaTro.Interactive.AcroForm
{
    /// <summary>
    /// 富文本
    /// </summary>
    public unsafe class CRichTextWrap:CRichElementWrap
    {
        /// <summary>
        ///  获取子元素数量
        /// </summary>
        /// <returns>返回int</returns>
        public int GetChildCount()
        {
            int _result = (int)Module1.GetRichTextCount((TellevikPDFCore.Interactive.AcroForm.CRichText*)this.m_nativeObj);
            GC.KeepAlive(this);
            return _result;
        }
    }
}
