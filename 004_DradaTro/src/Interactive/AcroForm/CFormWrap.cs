/// @file
/// Class CFormWrap definition
   
using System;
using TellevikPDFCore.Interactive.AcroForm;
using TellevikPDFCore.Interactive.XFA;
namespace DradaTro.Interactive.AcroForm
{
	/// <summary>
	/// The CFormWrap class encapsulates PDF interactive form and XML form in a document.
	/// </summary>
	public partial class CFormWrap : IDisposable
	{
        /// <summary>
        /// The native form is freed through ReleaseNative, whichever way Dispose(bool) is called.
        /// </summary>
        internal unsafe CForm* m_pNativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Dispose_ only forwards to ReleaseNative, so the flag does not change cleanup.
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
