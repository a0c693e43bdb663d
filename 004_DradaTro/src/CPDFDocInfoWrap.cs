/// @file
/// Class CPDFDocInfoWrap definition
   
using System;
using TellevikPDFCore;
namespace DradaTro
{
	/// <summary>
	/// The CPDFDocInfoWrap class is used for document meta data operations about PDF, including title and author etc.
	/// </summary>
	public partial class CPDFDocInfoWrap : IDisposable
	{
		/// <summary>
		/// The native document-info object is released through ReleaseNative on both Dispose paths.
		/// </summary>
		internal unsafe CPDFDocInfo* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Either value of pvIsDisposing leads to the same ReleaseNative call.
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
