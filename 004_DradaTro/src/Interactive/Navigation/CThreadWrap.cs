/// @file
/// Class CThreadWrap definition
   
using System;
using TellevikPDFCore.Interactive.Navigation;
namespace DradaTro.Interactive.Navigation
{
	/// <summary>
	/// The CThreadWrap class represents an article thread, which is a sequence of beads that is read in order.
	/// </summary>
	public partial class CThreadWrap : IDisposable
	{
        /// <summary>
        /// The native thread object is released by ReleaseNative on both disposal paths.
        /// </summary>
        internal unsafe CThread* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Both branches end in ReleaseNative, so the flag does not change cleanup.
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
