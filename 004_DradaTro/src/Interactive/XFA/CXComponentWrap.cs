/// @file
/// Class CXComponentWrap definition
   
using System;
using TellevikPDFCore.Interactive.XFA;
namespace DradaTro.Interactive.XFA
{
	public class CXComponentWrap : IDisposable
	{
        /// <summary>
        /// Native component pointer handed in by the constructor; nothing in this class frees it.
        /// </summary>
        internal unsafe CXComponent* m_nativeObj;
        /// <summary>
        /// ReleaseNative and Dispose_ both have empty bodies, so either Dispose path leaves
        /// m_nativeObj and its target as they were.
        /// </summary>
        void ReleaseNative()
        {
        }
        void Dispose_()
        {
        }
        /// <summary>
        /// Stores the pointer as given, with no null check.
        /// </summary>
        internal unsafe CXComponentWrap( CXComponent* nativeObj )
		{
              m_nativeObj = nativeObj;
		}
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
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
			// Any finalizer is skipped after explicit disposal.
			GC.SuppressFinalize(this);
		}
#endregion "Override methods"
	}
}
