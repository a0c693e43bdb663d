#pragma warning disable 1591

namespace DradaTro.Interactive
{
	namespace Annotation
	{
		public partial class CAnnotBorderEffectWrap : global::System.IDisposable
		{
			/// <summary>
			/// Both Dispose paths end in ReleaseNative, so this pointer is cleaned up the same way whichever
			/// path runs.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.Annotation.CAnnotBorderEffect* m_nativeObj;
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					this.DisposeCore();
				}
				else
				{
					this.ReleaseNative();
				}
			}
			/// <summary>
			/// SuppressFinalize comes only after Dispose(true) returns, so a throw from ReleaseNative leaves
			/// finalization registered.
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
