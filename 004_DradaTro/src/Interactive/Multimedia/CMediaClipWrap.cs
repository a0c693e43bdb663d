#pragma warning disable 1591

namespace DradaTro.Interactive
{
	namespace Multimedia
	{
		public partial class CMediaClipWrap : global::System.IDisposable
		{
			unsafe internal TellevikPDFCore.Interactive.Multimedia.CMediaClip* m_pNativeObj;
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// Both branches call ReleaseNative directly, so the result is the same whether disposing is true
			/// or false.
			/// </summary>
			[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					this.ReleaseNative();
				}
				else
				{
					this.ReleaseNative();
				}
			}
			/// <summary>
			/// Suppression comes after cleanup, so a throw from ReleaseNative leaves finalization registered.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}
	}
}

#pragma warning restore 1591
