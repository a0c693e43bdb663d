/// @file
/// Class CAnnotBorderStyleWrap definition
   
using System;
using TellevikPDFCore.Interactive.Annotation;
namespace DradaTro.Interactive.Annotation
{
	/// <summary>
	/// The CAnnotBorderStyleWrap class represents annotation border style.
	/// </summary>
	public partial class CAnnotBorderStyleWrap : IDisposable
	{
        /// <summary>
        /// Native border style pointer held by this wrapper; disposal only reaches it through
        /// ReleaseNative.
        /// </summary>
        internal unsafe CAnnotBorderStyle* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Either flag ends in ReleaseNative: true goes through Dispose_, false calls it
			// directly, so both paths release the same way.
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
			// Runs after Dispose(true), so any finalizer is skipped once the object has been
			// released.
			GC.SuppressFinalize(this);
		}
#endregion "Override methods"
	}
}
