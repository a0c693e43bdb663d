/*
 * Reads and writes the type of a native rich string by passing the wrapper's native pointer, cast
 * to the rich string type, to Module1.
 */
using System;

namespace DradaTro.Interactive.AcroForm
{
    /// <summary>
    /// 富文本字符串
    /// </summary>
    public unsafe class CRichStringWrap:CRichElementWrap
    {
        /// <summary>
        ///  获取富文本类型
        /// </summary>
        /// <returns>返回ETRichStringType</returns>
        public ETRichStringTypeWrap GetRichStringType()
        {
            ETRichStringTypeWrap _result = (ETRichStringTypeWrap)Module1.GetRichStringType((TellevikPDFCore.Interactive.AcroForm.CRichString*)this.m_nativeObj);
            // Keeps the wrapper reachable until the native call returns, so it is not collected
            // while its pointer is still in use.
            GC.KeepAlive(this);
            return _result;
        }

        /// <summary>
        ///  设置富文本类型
        /// </summary>
        /// <param name="p_etType">ETRichStringType    富文本类型</param>
        public void SetRichStringType(ETRichStringTypeWrap p_etType)
        {
            // The managed enum is converted to the native enum by numeric value.
            Module1.SetRichStringType((TellevikPDFCore.Interactive.AcroForm.CRichString*)this.m_nativeObj, (TellevikPDFCore.Interactive.AcroForm._ETRichStringType)p_etType);
            GC.KeepAlive(this);
        }
    }
}
