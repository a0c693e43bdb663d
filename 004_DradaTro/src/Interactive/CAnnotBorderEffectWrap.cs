#pragma warning disable 1591

namespace DradaTro.Interactive
{
	namespace Annotation
	{
		public partial class CAnnotBorderEffectWrap : global::System.IDisposable
		{
			/// <summary>
			/// Both Dispose paths end in dmf, so this pointer is cleaned up the same way whichever
			/// path runs.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.Annotation.CAnnotBorderEffect* m_nativeObj;
			private void DisposeCore()
			{
				this.dmf();
			}
			[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
			{
				if (A_0)
				{
					this.DisposeCore();
				}
				else
				{
					this.dmf();
				}
			}
			/// <summary>
			/// SuppressFinalize comes only after Dispose(true) returns, so a throw from dmf leaves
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
