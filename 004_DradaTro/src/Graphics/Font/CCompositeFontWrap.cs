/*
 * CCompositeFontWrap sits between CFontWrap and the composite wrappers, CType0FontWrap and
 * CCIDFontWrap. Its two constructors pass a native pointer, or a document and object, up to
 * CFontWrap.
 */
using TellevikPDFCore.Graphics.Font;
using DradaTro.Base.Object;
using System.Runtime.ExceptionServices;

namespace DradaTro.Graphics.Font
{
    public class CCompositeFontWrap : CFontWrap
    {
        internal unsafe CCompositeFontWrap(CBaseFont* nativeObj) : base(nativeObj)
        {

        }
        public CCompositeFontWrap(CPDFDocWrap doc, CBaseObjWrap obj)
            : base(doc, obj)
        {
            
        }
    }
}
