/// @file
/// Class CPDFBitmapWrap definition
   
using System;
using TellevikPDFCore.Graphics.Drawing;
namespace DradaTro
{
	/// <summary>
	/// The CPDFBitmapWrap class is defined to store a full color or gray scale image data.
	/// </summary>
	public partial class CPDFBitmapWrap : IDisposable
	{
        internal unsafe CPDFBitmap* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
		
		/// <summary>
		/// Gets the width of a bitmap.
		/// </summary>
		/// <returns>The width of a bitmap in pixels</returns>
		public unsafe int GetWidth()
        {
          // Fields are read at fixed byte offsets into the native bitmap: X at 12, Y at 16, width
          // at 20, height at 24, color space at 36, buffer at 40. These must match the native
          // layout.
          return *(int*)((byte*)this.m_nativeObj + 20);
        }
		
		/// <summary>
		/// Gets the height of a bitmap.
		/// </summary>
		/// <returns>The height of a bitmap in pixels</returns>
		public unsafe int GetHeight()
        {
          return *(int*)((byte*)this.m_nativeObj + 24);
        }
		
		/// <summary>
		/// Gets the x coordinate of the left of the bitmap in pixel.
		/// </summary>
		/// <returns>The x coordinate of the left of the bitmap in pixel.</returns>
		public unsafe int GetX()
        {
          return *(int*)((byte*)this.m_nativeObj + 12);
        }
		
		/// <summary>
		/// Gets the y coordinate of the top of the bitmap in pixel.
		/// </summary>
		/// <returns>The y coordinate of the top of the bitmap in pixel.</returns>
		public unsafe int GetY()
        {
          return *(int*)((byte*)this.m_nativeObj + 16);
        }
		
		/// <summary>
		/// Gets a pointer to the bitmap buffer.
		/// </summary>
		/// <returns>The pointer to the bitmap buffer.</returns>
		public unsafe System.IntPtr GetBuffer()
        {
          // The buffer address is read at pointer size.
          return new IntPtr(*(void**)((byte*)this.m_nativeObj + 40));
        }
		
		/// <summary>
		/// Returns the current color space of the bitmap.
		/// </summary>
		/// <returns>The current color space.</returns>
		public unsafe DradaTro.Graphics.ColorSpace.CColorSpaceWrap GetColorSpace()
        {
          // Wraps the color-space pointer stored at offset 36 via CreateWrap.
          return DradaTro.Graphics.ColorSpace.CColorSpaceWrap.CreateWrap(*(global::TellevikPDFCore.Graphics.ColorSpace.CBaseColorSpace**)((byte*)this.m_nativeObj + 36));
        }

		internal unsafe CPDFBitmapWrap( CPDFBitmap* nativeObj )
		{
              // The wrapper takes the pointer as given, and ReleaseNative later acts on it.
              m_nativeObj = nativeObj;
		}
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			if (pvIsDisposing)
			{
				this.Dispose_();
			}
			else
			{
				this.ReleaseNative();
			}
		}
		
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
#endregion "Override methods"
	}
}
