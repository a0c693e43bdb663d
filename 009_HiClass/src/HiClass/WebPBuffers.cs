using System;
using System.Runtime.InteropServices;

namespace HiClass
{
	/// <summary>
	/// The YUVA view of a decoded picture (libwebp decode.h): four plane pointers, their strides
	/// and their sizes, in the native order.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct WebPYUVABuffer
	{
		public IntPtr y;
		public IntPtr u;
		public IntPtr v;
		public IntPtr a;
		public int y_stride;
		public int u_stride;
		public int v_stride;
		public int a_stride;
		public UIntPtr y_size;
		public UIntPtr u_size;
		public UIntPtr v_size;
		public UIntPtr a_size;
	}

	/// <summary>
	/// The output buffer of the decoder: colorspace, size, whether the memory is the caller's, the
	/// RGBA/YUVA union, padding and the decoder's own memory pointer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct WebPDecBuffer
	{
		public int colorspace;
		public int width;
		public int height;
		public int is_external_memory;
		public RGBA_YUVA_Buffer u;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.U4)]
		readonly uint[] pad;
		public IntPtr private_memory;
	}

	/// <summary>
	/// Decoding options in the native order: filtering, upsampling, cropping, scaling, threads,
	/// dithering and flip, then five padding words.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct WebPDecoderOptions
	{
		public int bypass_filtering;
		public int no_fancy_upsampling;
		public int use_cropping;
		public int crop_left;
		public int crop_top;
		public int crop_width;
		public int crop_height;
		public int use_scaling;
		public int scaled_width;
		public int scaled_height;
		public int use_threads;
		public int dithering_strength;
		public int flip;
		public int alpha_dithering_strength;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U4)]
		readonly uint[] pad;
	}
}
