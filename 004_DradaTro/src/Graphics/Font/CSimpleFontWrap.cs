/*
 * Defines the concrete font wrappers that CFontWrap.CreateWrap creates. CSimpleFontWrap derives
 * from CFontWrap and has CType1FontWrap and CType3FontWrap below it. CTrueTypeFontWrap and
 * CMMType1FontWrap derive from CType1FontWrap, and CType0FontWrap derives from CCompositeFontWrap.
 * Each class has an internal constructor taking a native CBaseFont pointer and a public one taking
 * a document and an object wrapper. Both constructors only pass their arguments up the chain.
 */
using TellevikPDFCore.Graphics.Font;
using DradaTro.Base.Object;

namespace DradaTro.Graphics.Font
{
    public class CSimpleFontWrap : CFontWrap
    {
        internal unsafe CSimpleFontWrap(CBaseFont* nativeObj)
            : base(nativeObj)
        {

        }
        public CSimpleFontWrap(CPDFDocWrap doc, CBaseObjWrap obj)
            : base(doc, obj)
        {
           
        }
    }

    public class CType1FontWrap : CSimpleFontWrap
    {
        internal unsafe CType1FontWrap(CBaseFont* nativeObj)
            : base(nativeObj)
        {

        }
        public CType1FontWrap(CPDFDocWrap doc, CBaseObjWrap obj)
            : base(doc, obj)
        {
            
        }
    }

    /// <summary>
    /// A TrueType wrapper also passes any type test for CType1FontWrap. Check the derived class
    /// first when the two must be told apart.
    /// </summary>
    public class CTrueTypeFontWrap : CType1FontWrap
    {
        internal unsafe CTrueTypeFontWrap(CBaseFont* nativeObj)
            : base(nativeObj)
        {

        }
        public CTrueTypeFontWrap(CPDFDocWrap doc, CBaseObjWrap obj)
            : base(doc, obj)
        {
           
        }
    }

    public class CType0FontWrap : CCompositeFontWrap
    {
        internal unsafe CType0FontWrap(CBaseFont* nativeObj) : base(nativeObj)
        { }
        public CType0FontWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
           
        }
    }

    public class CType3FontWrap : CSimpleFontWrap
    {
        internal unsafe CType3FontWrap(CBaseFont* nativeObj) : base(nativeObj)
        { }
        public CType3FontWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
            
        }
    }

    /// <summary>
    /// CMMType1FontWrap also derives from CType1FontWrap, so the same ordering of type tests
    /// applies to it.
    /// </summary>
    public class CMMType1FontWrap : CType1FontWrap
    {
        internal unsafe CMMType1FontWrap(CBaseFont* nativeObj) : base(nativeObj)
        {
           
        }
        public CMMType1FontWrap(CPDFDocWrap doc, CBaseObjWrap obj) : base(doc, obj)
        {
            
        }
    }
}
