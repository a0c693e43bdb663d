/// @file
/// Class CAnnotBorderWrap definition
   
using System;
using TellevikPDFCore.Interactive.Annotation;
namespace DradaTro.Interactive.Annotation
{
	/// <summary>
	/// The CAnnotBorderWrap class represents annotation border.
	/// </summary>
	public partial class CAnnotBorderWrap : IDisposable
	{
        /// <summary>
        /// Native border pointer held by this wrapper; disposal only reaches it through
        /// ReleaseNative.
        /// </summary>
        internal unsafe CAnnotBorder* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// True routes through Dispose_ and false calls ReleaseNative directly, so both flags
			// give the same release.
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
			// Runs after Dispose(true), so any finalizer is skipped for an object already
			// released.
			GC.SuppressFinalize(this);
		}
#endregion "Override methods"
	}
}
