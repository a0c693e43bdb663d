/// @file
/// Class CBeadWrap definition
   
using System;
using TellevikPDFCore.Interactive.Navigation;
namespace DradaTro.Interactive.Navigation
{
	/// <summary>
	/// The CBeadWrap class represents an article bead, which is an region of a page occupied by an article (a thread of logically connected content).
	/// </summary>
	public partial class CBeadWrap : IDisposable
	{
        /// <summary>
        /// The native bead is freed through ReleaseNative, whichever branch of Dispose(bool) runs.
        /// </summary>
        internal unsafe CBead* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Dispose_ is only ReleaseNative, so both branches free the same pointer.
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
