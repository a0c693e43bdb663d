/// @file
/// Class CXFAFormWrap definition
   
using System;
using TellevikPDFCore.Interactive.XFA;
namespace DradaTro.Interactive.XFA
{
	/// <summary>
	///  XFA Form handling class 
	/// </summary>
	public partial class CXFAFormWrap : IDisposable
	{
        /// <summary>
        /// Native XFA form pointer held by this wrapper; disposal reaches it only through
        /// ReleaseNative.
        /// </summary>
        internal unsafe CXFAForm* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// True goes through Dispose_ and false calls ReleaseNative directly; both end in the
			// same release.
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
			// Any finalizer is skipped once Dispose(true) has run.
			GC.SuppressFinalize(this);
		}
#endregion "Override methods"
	}
}
