/*
 * Wraps a native image XObject and offers creation from a WPF BitmapSource.
 */
using System.Windows.Media.Imaging;
using TellevikPDFCore.Graphics.XObject;


namespace DradaTro.Graphics.XObject
{
    public partial class CXImageWrap : CXObjectWrap
    {
        #region 构造和析构
        unsafe internal CXImageWrap(CXImage* nativeObj)
            : base((CXObject*)nativeObj)
        {
        }
        #endregion	//构造和析构

        /// <summary>
        /// Shorthand for the overload that takes a bool, always passing true.
        /// </summary>
        public static CXImageWrap FromBitmapSource(CPDFDocWrap doc, BitmapSource bmp)
        {
            return FromBitmapSource(doc, bmp, true);
        }
    }
}
