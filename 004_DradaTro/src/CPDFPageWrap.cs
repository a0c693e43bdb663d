/// @file
/// Class CPDFPageWrap definition
   
using System;
using TellevikPDFCore;
namespace DradaTro
{
	/// <summary>
	/// The CPDFPageWrap class is used for page operations such as load page, render page content, etc.
	/// </summary>
	public partial class CPDFPageWrap : IDisposable
	{
		/// <summary>
		/// The native page is freed by ReleaseNative, reached from both branches of Dispose(bool).
		/// </summary>
		internal unsafe CPDFPage* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Dispose_ only forwards to ReleaseNative, so the flag does not change what is freed.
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
