/// @file
/// Class CPageNavigationWrap definition
   

using System;
using TellevikPDFCore.Interactive.Navigation;
namespace DradaTro.Interactive.Navigation
{
	/// <summary>
	/// The CPageNavigationWrap class is used to simulate navigating a document using PDF bookmarks. 
	/// Every bookmark in a document contains "actions" that will be performed during navigation,
	/// namely, moving to another page and magnifying the specified content of that page
	/// </summary>
	public partial class CPageNavigationWrap : IDisposable
	{
        /// <summary>
        /// The native navigation object is freed by ReleaseNative, whichever way Dispose(bool) is
        /// called.
        /// </summary>
        internal unsafe CPageNavigation* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Both branches release the same native pointer. Dispose_ is only a wrapper around
			// ReleaseNative.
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
