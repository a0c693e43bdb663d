/*
 * CCIDFontWrap adds nothing to CCompositeFontWrap: both constructors forward their arguments
 * unchanged. CFontWrap.CreateWrap creates it for fonts that report PpdF_CIDFontType2.
 */
using TellevikPDFCore.Graphics.Font;
using DradaTro.Base.Object;

namespace DradaTro.Graphics.Font
{
    public class CCIDFontWrap : CCompositeFontWrap
    {
        internal unsafe CCIDFontWrap(CBaseFont* nativeObj) : base(nativeObj)
        {
            
        }
        public CCIDFontWrap(CPDFDocWrap doc, CBaseObjWrap obj)
            : base(doc, obj)
        {
            
        }
    }
}
