/*
 * Base wrapper for every font wrapper class here, holding the native CBaseFont pointer. CreateWrap
 * asks the native font for its type and builds the most specific wrapper class for it. The
 * subclasses only forward their constructors. Disposal ends in ReleaseNative, as in the other
 * wrappers.
 */
using System;
using DradaTro.Base.Object;
using System.Runtime.InteropServices;
using TellevikPDFCore.Graphics.Font;
using System.Runtime.ExceptionServices;
using TellevikPDFCore;

namespace DradaTro.Graphics.Font
{
    public partial class CFontWrap : IDisposable
    {
        internal unsafe CBaseFont* m_nativeObj;

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        /// <summary>
        /// A null pointer returns null before GetFontType is called. Example: a font reporting
        /// PpdF_TrueType yields a CTrueTypeFontWrap, which is also a CType1FontWrap and a
        /// CSimpleFontWrap, so a type test against CType1FontWrap matches it too.
        /// </summary>
        internal unsafe static CFontWrap CreateWrap(CBaseFont* nativeObj)
        {
            if (nativeObj == null)
                return null;
            switch (nativeObj->GetFontType())
            {
                case EPdfDictSubFontType.PpdF_Type1: return new CType1FontWrap(nativeObj);
                case EPdfDictSubFontType.PpdF_MMType1: return new CMMType1FontWrap(nativeObj);
                case EPdfDictSubFontType.PpdF_TrueType: return new CTrueTypeFontWrap(nativeObj);
                case EPdfDictSubFontType.PpdF_Type3: return new CType3FontWrap(nativeObj);
                case EPdfDictSubFontType.PpdF_Type0: return new CType0FontWrap(nativeObj);
                case EPdfDictSubFontType.PpdF_CIDFontType2: return new CCIDFontWrap(nativeObj);
                // Any type value not listed above returns null, so a caller must handle null even
                // when the pointer was not null.
                default: return null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseNative();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
