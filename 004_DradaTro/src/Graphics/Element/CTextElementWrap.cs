/*
 * Wraps a native element as a text element, with all behaviour inherited from the base element
 * wrapper.
 */
using TellevikPDFCore.Graphics.Element;
using TellevikPDFCore.Graphics.Font;

namespace DradaTro.Graphics.Element
{
    /// <summary>
    /// A wrap class for CTextElement.
    /// </summary>
    public class CTextElementWrap : CElementWrap
    {
        #region Constructor

        internal unsafe CTextElementWrap(CElement* nativeObj) : base(nativeObj)
        {
        }

        #endregion
    }
}
