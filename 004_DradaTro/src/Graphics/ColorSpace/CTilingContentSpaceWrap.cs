/// @file
/// Class CTilingContentSpaceWrap definition
   
using System;
using TellevikPDFCore.Graphics.ColorSpace;
namespace DradaTro.Graphics.ColorSpace
{
	/// <summary>
	/// The CTilingContentSpaceWrap class represents the tiling color space.
	/// </summary>
	public class CTilingContentSpaceWrap : CColorSpaceWrap
	{
		/// <summary>
		/// The native color-space pointer is passed straight to the base wrapper, which holds it
		/// from here on.
		/// </summary>
		internal unsafe CTilingContentSpaceWrap( global::TellevikPDFCore.Graphics.ColorSpace.CBaseColorSpace* nativeObj ) : base(nativeObj)
		{
		}
		
		/// <summary>
		/// Creates the tiling color space.
		/// </summary>
		/// <param name="doc">[in] the document object.</param>
		/// <param name="obj">[in] the base <see cref="DradaTro.Base.Object.CBaseObjWrap"/> object.</param>
		public CTilingContentSpaceWrap( DradaTro.CPDFDocWrap doc, DradaTro.Base.Object.CBaseObjWrap obj ) : base(doc, obj)
		{
		}
	}
}
