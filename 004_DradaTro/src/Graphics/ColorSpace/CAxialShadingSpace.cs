/*
 * Declares nine color-space wrapper classes that add no state or behavior of their own; each one
 * only forwards its two constructors to its base. Axial, function-based and radial shading derive
 * from CShadingSpaceWrap. CalGray, CalRGB and Lab derive from CCIEBasedSpaceWrap. Indexed,
 * separation and ICC-based derive from CColorSpaceWrap. The internal constructor wraps an existing
 * native CBaseColorSpace pointer, and the public one takes a document and a base object.
 */
using DradaTro.Base.Object;
using DradaTro.Graphics.OCG;
using TellevikPDFCore.Graphics.ColorSpace;

#pragma warning disable 1591
namespace DradaTro.Graphics.ColorSpace
{
    public class CAxialShadingSpaceWrap : CShadingSpaceWrap
    {
        /// <summary>
        /// Hands the native pointer straight to the base constructor; this class does no extra
        /// setup.
        /// </summary>
        unsafe internal CAxialShadingSpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {

        }
        /// <summary>
        /// Builds the wrapper from a document and a base object; the base constructor decides what
        /// is read from them.
        /// </summary>
        public CAxialShadingSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }

    }


    public class CCalGraySpaceWrap : CCIEBasedSpaceWrap
    {
        unsafe internal CCalGraySpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {

        }
        public CCalGraySpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }

    }


    public class CCalRGBSpaceWrap : CCIEBasedSpaceWrap
    {
        unsafe internal CCalRGBSpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {

        }
        public CCalRGBSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }

    }


    public class CFunctionBasedShadingSpaceWrap : CShadingSpaceWrap
    {
        unsafe internal CFunctionBasedShadingSpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {

        }
        public CFunctionBasedShadingSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }

    }


    public class CRadialShadingSpaceWrap : CShadingSpaceWrap
    {
        unsafe internal CRadialShadingSpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {

        }
        public CRadialShadingSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }

    }


    /// <summary>
    /// Derives directly from CColorSpaceWrap rather than from one of the intermediate wrapper
    /// classes.
    /// </summary>
    public class CIndexedSpaceWrap : CColorSpaceWrap
    {
        unsafe internal CIndexedSpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {

        }
        public CIndexedSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }

    }


    /// <summary>
    /// Shares CCIEBasedSpaceWrap as its base with CCalGraySpaceWrap and CCalRGBSpaceWrap.
    /// </summary>
    public class CLabSpaceWrap : CCIEBasedSpaceWrap
    {
        unsafe internal CLabSpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {

        }
        public CLabSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }

    }


    public class CSeparationSpaceWrap : CColorSpaceWrap
    {
        unsafe internal CSeparationSpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {

        }
        public CSeparationSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }

    }


    public class CICCBasedSpaceWrap : CColorSpaceWrap
    {
        unsafe internal CICCBasedSpaceWrap(CBaseColorSpace* nativeObj) : base(nativeObj)
        {

        }
        public CICCBasedSpaceWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
        }

    }
}
#pragma warning restore 1591
