using TellevikPDFCore.Graphics.Element;
namespace DradaTro.Graphics.Element
{
    /// <summary>
    /// A wrap class for CImageElement class.
    /// </summary>
    public class CImageElementWrap : CElementWrap
    {
        /// <summary>
        /// Holds the native element only through the base class and adds no members of its own.
        /// </summary>
        internal unsafe CImageElementWrap(CElement* nativeObj) : base(nativeObj)
        {
        }
    }
}
