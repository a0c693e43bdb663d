/// @file
/// Class CTransitionWrap definition
   
using System;
using TellevikPDFCore.Interactive.Navigation;
namespace DradaTro.Interactive.Navigation
{
	/// <summary>
	/// The CTransitionWrap class represents the transition effect of page.
	/// </summary>
	public partial class CTransitionWrap : IDisposable
	{
        /// <summary>
        /// The native transition is released by ReleaseNative on both paths through Dispose(bool).
        /// </summary>
        internal unsafe CTransition* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Dispose_ only calls ReleaseNative, so either branch frees the same object.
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
