/// @file
/// Class CAddActionWrap definition
   
using System;
using TellevikPDFCore.Interactive.Action;
namespace DradaTro.Interactive.Action
{
	/// <summary>
	/// The CAddActionWrap class represents an additional action, which is associated with a page or annotation or form field.
	/// </summary>
	public partial class CAddActionWrap : IDisposable
	{
        /// <summary>
        /// The native additional action is freed by ReleaseNative on both Dispose paths.
        /// </summary>
        internal unsafe CAdditionalAction* m_pNativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Dispose_ forwards to ReleaseNative, so either branch releases the same pointer.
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
