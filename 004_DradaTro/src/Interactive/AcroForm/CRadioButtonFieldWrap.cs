/*
 * Wraps a native radio button field and exposes a selection-change event, which code inside the
 * assembly raises through onChangeSelected.
 */
using System;

namespace DradaTro.Interactive.AcroForm
{
    /// <summary>
    /// 单选按钮域
    /// </summary>
    public unsafe class CRadioButtonFieldWrap : CButtonFieldWrap
    {
        internal CRadioButtonFieldWrap(TellevikPDFCore.Interactive.AcroForm.CRadioButtonField* p_pNativeObj) :
            base((TellevikPDFCore.Interactive.AcroForm.CButtonField*)p_pNativeObj)
        {
        }
        /// <summary>
        /// 创建单选域
        /// </summary>
        public CRadioButtonFieldWrap(CPDFDocWrap p_pdoc) :
            base(p_pdoc, PDFFieldTypeWrap.ET_FORMFIELD_OPTION) 
        {
            
        }

        /// <summary>
        /// 单选按钮选择状态改变时产生的事件
        /// </summary>
        public event EventHandler<EventArgs> OnChangeSelected;
        internal void onChangeSelected()
        {
            // Copying the delegate to a local first means a handler removed after the null check
            // cannot make the call throw.
            EventHandler<EventArgs> handler = OnChangeSelected;
            if (handler != null)
            {
                // Handlers receive null rather than EventArgs.Empty, so they must not dereference
                // e.
                handler(this, null);
            }
        }

       
    }
}
