/*
 * Exposes a native cross-reference object through the form object wrapper by casting its pointer
 * to a form object pointer.
 */
using TellevikPDFCore.Graphics.Element;
using TellevikPDFCore.Graphics.XObject;

namespace DradaTro.Graphics.XObject
{
    /// <summary>
    /// Represents a CXRefObject wrapper class.
    /// </summary>
    public class CXRefObjectWrap : CXFormObjectWrap
    {
        #region Constructor

        internal unsafe CXRefObjectWrap(TellevikPDFCore.Graphics.Element.CXRefObject* nativeObj) : base((CXFormObject*)nativeObj)
        {
        }

        #endregion
    }
}
