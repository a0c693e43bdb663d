/*
 * Exposes the fields of a native rich text info record as get/set pairs that read and write raw
 * memory at fixed byte offsets from m_nativeObj, converting enums to and from plain ints. No call
 * checks the pointer or the enum range, so m_nativeObj must point at a live record for every call.
 * Both dispose paths call ReleaseResources.
 */
using System;
using TellevikPDFCore;
using TellevikPDFCore.Interactive.AcroForm;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DradaTro.Interactive.AcroForm
{
	//Native:TellevikPDFCore.Interactive.AcroForm._RichTextInfo
	public partial class CRichTextInfoWrap : IDisposable
	{
		internal unsafe _RichTextInfo* m_nativeObj;

		private void DisposeManaged()
		{
			this.ReleaseResources();
		}

		public unsafe ETTextJustificationWrap GetTextAlign()
		{
			// Offset 0 holds the text alignment as an int. The cast accepts any stored int,
			// including values that no ETTextJustificationWrap member defines.
			return (ETTextJustificationWrap)((int)(*((int*)this.m_nativeObj)));
		}

		public unsafe void SetTextAlign(ETTextJustificationWrap TextAlign)
		{
			*((int*)this.m_nativeObj) = (int)TextAlign;
		}

		public unsafe int GetVerticalAlign()
		{
			return (int)(*((int*)((byte*)this.m_nativeObj + 4)));
		}

		public unsafe void SetVerticalAlign(int VerticalAlign)
		{
			*((int*)((byte*)this.m_nativeObj + 4)) = VerticalAlign;
		}

		public unsafe float GetFontSize()
		{
			// This is the only float field: four bytes at offset 8, read with no conversion.
			return *((float *)((byte*)this.m_nativeObj + 8));
		}

		public unsafe void SetFontSize(float FontSize)
		{
			*((float*)((byte*)this.m_nativeObj + 8)) = FontSize;
		}

		public unsafe ETTextFontStyleWrap GetFontStyle()
		{
			return (ETTextFontStyleWrap)((int)(*((int*)((byte*)this.m_nativeObj + 12))));
		}

		public unsafe void SetFontStyle(ETTextFontStyleWrap FontStyle)
		{
			*((int*)((byte*)this.m_nativeObj + 12)) = (int)FontStyle;
		}

		public unsafe ETTextFontWeightWrap GetFontWeight()
		{
			return (ETTextFontWeightWrap)((int)(*((int*)((byte*)this.m_nativeObj + 16))));
		}

		public unsafe void SetFontWeight(ETTextFontWeightWrap FontWeight)
		{
			*((int*)((byte*)this.m_nativeObj + 16)) = (int)FontWeight;
		}

		public unsafe ETTextDecorationWrap GetTextDecoration()
		{
			// The offsets jump from 16 to 56 here, and this wrapper reads or writes nothing in
			// bytes 20 through 55.
			return (ETTextDecorationWrap)((int)(*((int*)((byte*)this.m_nativeObj + 56))));
		}

		public unsafe void SetTextDecoration(ETTextDecorationWrap TextDecoration)
		{
			*((int*)((byte*)this.m_nativeObj + 56)) = (int)TextDecoration;
		}

		public unsafe ETTextFontStrechWrap GetFontStrech()
		{
			return (ETTextFontStrechWrap)((int)(*((int*)((byte*)this.m_nativeObj + 60))));
		}

		public unsafe void SetFontStrech(ETTextFontStrechWrap FontStrech)
		{
			*((int*)((byte*)this.m_nativeObj + 60)) = (int)FontStrech;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseResources();
			}
			else
			{
				this.ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}
