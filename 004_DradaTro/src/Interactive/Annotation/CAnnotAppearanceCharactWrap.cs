/// @file
/// Class CAnnotAppearanceCharactWrap definition
   
using System;
using TellevikPDFCore.Interactive.Annotation;
namespace DradaTro.Interactive.Annotation
{
	/// <summary>
	/// The CAnnotAppearanceCharactWrap class represents additional attributes to describe the appearance of annotation, such as border, background color, normal caption and down caption.
	/// </summary>
	public partial class CAnnotAppearanceCharactWrap : IDisposable
	{
        /// <summary>
        /// The native appearance characteristics are freed by ReleaseNative on both paths through
        /// Dispose(bool).
        /// </summary>
        internal unsafe CAnnotAppearanceCharact* m_nativeObj;
        void Dispose_()
        {
            this.ReleaseNative();
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
			// Dispose_ adds nothing beyond ReleaseNative, so true and false free the same object.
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
