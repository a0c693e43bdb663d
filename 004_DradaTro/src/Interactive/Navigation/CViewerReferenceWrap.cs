/// @file
/// Class CViewerReferenceWrap definition
   
using System;
using TellevikPDFCore.Interactive.Navigation;
namespace DradaTro.Interactive.Navigation
{
	/// <summary>
	/// The CViewerReferenceWrap class represents viewer reference, which are the settings associated with printing.
	/// </summary>
	public partial class CViewerReferenceWrap : IDisposable
	{
        /// <summary>
        /// The native viewer-reference object is freed by ReleaseNative from either Dispose branch.
        /// </summary>
        internal unsafe CViewerReference* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Dispose_ just forwards to ReleaseNative, so both values of the flag behave alike.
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
