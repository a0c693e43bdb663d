/// @file
/// Class CIconFitWrap definition
   
using System;
using TellevikPDFCore.Interactive.AcroForm;
namespace DradaTro.Interactive.AcroForm
{
	/// <summary>
	/// The CIconFitWrap class represents and icon fit, which specifies how the icon should be displayed within the annotation rectangle.
	/// </summary>
	public partial class CIconFitWrap : IDisposable
	{
        /// <summary>
        /// This field is named m_pNativeObj rather than m_nativeObj, and ReleaseNative frees
        /// whatever it holds.
        /// </summary>
        internal unsafe CIconFit* m_pNativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Both branches call ReleaseNative, directly or through Dispose_, so the icon fit is
			// freed either way.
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
