/// @file
/// Class CAnnotAppearanceWrap
   
using System;
using TellevikPDFCore.Interactive.Annotation;
namespace DradaTro.Interactive.Annotation
{
	/// <summary>
	/// The CAnnotAppearanceWrap class represents an annotation's appearance dictionary, which specifies how the annotation should be presented visually on the PDF page.
	///  See section 8.4.4 "Appearance Streams" in the PDF Reference.
	/// </summary>
	public partial class CAnnotAppearanceWrap : IDisposable
	{
        /// <summary>
        /// The pointer is set elsewhere in this partial class; disposal only frees what it holds at
        /// that time.
        /// </summary>
        internal unsafe CAnnotAppearance* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Both branches reach ReleaseNative, so the native appearance is freed whether
			// pvIsDisposing is true or false.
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
