using DradaTro.Base.Object;
using TellevikPDFCore.Graphics.ColorSpace;

namespace DradaTro.Graphics.ColorSpace
{
    public class CColorSpaceWrap
    {
        internal unsafe CBaseColorSpace* m_nativeObj;

        unsafe internal CColorSpaceWrap(CBaseColorSpace* nativeObj)
        {
            m_nativeObj = nativeObj;
        }

        /// <summary>
        /// No native color space stands behind a wrapper made from a document object.
        /// </summary>
        public CColorSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj)
        {
        }

        internal unsafe static CColorSpaceWrap CreateWrap(CBaseColorSpace* nativeObj)
        {
            return nativeObj == null ? null : new CColorSpaceWrap(nativeObj);
        }
    }

    public class CShadingSpaceWrap : CColorSpaceWrap
    {
        unsafe internal CShadingSpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {
        }
        public CShadingSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }
    }

    public class CCIEBasedSpaceWrap : CColorSpaceWrap
    {
        unsafe internal CCIEBasedSpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {
        }
        public CCIEBasedSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }
    }
}
