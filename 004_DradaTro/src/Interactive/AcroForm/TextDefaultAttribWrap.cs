/// @file
/// Class TextDefaultAttribWrap definition
   
using System;
using TellevikPDFCore.Interactive.AcroForm;
namespace DradaTro.Interactive.AcroForm
{
	/// <summary>
	/// The TextDefaultAttribWrap class specifies an interactive form field's default text attribute.
	/// </summary>
	public class TextDefaultAttribWrap : IDisposable
	{
        internal unsafe _stTextDefaultAttrib* m_pNativeObj;
        /// <summary>
        /// Frees the struct at most once. The color at offset 128 goes first, then the 152-byte
        /// block, and the pointer is nulled so a second call does nothing.
        /// </summary>
        unsafe void ReleaseNative()
        {
            _stTextDefaultAttrib* current = this.m_pNativeObj;
            if (current != null)
            {
                // The embedded color has to be destroyed before the block that holds it is
                // deleted.
                SysUtilsUTF8.DestroyColor((global::TellevikPDFCore.Base.DataType.CTColor*)((byte*)current + 128));
                SysUtilsUTF8.delete(current, 152u);
                this.m_pNativeObj = null;
            }
            GC.KeepAlive(this);
        }

        void Dispose_()
        {
            this.ReleaseNative();
        }
		
		/// <summary>
		/// Gets the font size of text.
		/// </summary>
		/// <returns>The font size of text.</returns>
		public unsafe float GetSize()
        {
          // Font size is a float at offset 148, the last four bytes of the 152-byte struct (148 +
          // 4 = 152).
          return *(float*)((byte*)this.m_pNativeObj + 148);
        }
		
		/// <summary>
		/// Gets the font of text.
		/// </summary>
		/// <returns>The font of text.</returns>
		public unsafe string GetFont()
        {
          // The font name is a NUL-terminated UTF-8 string at the start of the struct.
          string str = SysUtilsUTF8.PUTF8ToStr((sbyte*) this.m_pNativeObj);
          GC.KeepAlive(this);
          return str;
        }
		
		/// <summary>
		/// Sets the font size of text.
		/// </summary>
		/// <param name="p_bSize">[in] the font size of text.</param>
		public unsafe void SetSize(float p_bSize)
        {
          *(float*)((byte*)this.m_pNativeObj + 148) = p_bSize;
        }
		
		/// <summary>
		/// Sets the font of text.
		/// </summary>
		/// <param name="p_pStr">[in] the font of text.</param>
		public unsafe void SetFont(string p_pStr)
        {
          sbyte* utf8 = SysUtilsUTF8.strTo8Str(p_pStr);
          sbyte* src = utf8;
          sbyte* dst = (sbyte*) this.m_pNativeObj;
          sbyte ch;
          int count = 0;
          // Copies bytes up to and including the terminating zero into the start of the struct.
          // Names longer than 127 bytes are cut so the name and its zero fit in the 128 bytes before the color.
          do
          {
            ch = count < 127 ? *src : (sbyte) 0;
            dst[0] = ch;
            src = (sbyte*) ((byte*) src + 1);
            dst = (sbyte*) ((byte*) dst + 1);
            ++count;
          }
          while (ch != 0);
          // The temporary UTF-8 copy made by strTo8Str is freed once it has been copied.
          if (utf8 != null)
            SysUtilsUTF8.free(utf8);
          GC.KeepAlive(this);
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Both branches call ReleaseNative directly, so the flag makes no difference.
			if (pvIsDisposing)
			{
				this.ReleaseNative();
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
