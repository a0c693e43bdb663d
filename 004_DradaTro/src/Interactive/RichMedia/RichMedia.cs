/*
 * Wraps ten native rich-media objects from TellevikPDFCore and defines four event-argument types
 * for tool changes. Each wrapper holds a raw pointer in m_pNativeObj and sends both Dispose paths
 * to ReleaseNative: Dispose() calls Dispose(true), which goes through DisposeCore, while
 * Dispose(false) calls ReleaseNative directly. The event-argument classes copy their native name
 * and label arguments into managed strings when they are built, keep no pointer, and expose the
 * copies through read-only properties. Disposing an event-argument object nulls its strings, so
 * the string properties return null afterwards, while the bool properties keep their values.
 */
#pragma warning disable 1591

namespace DradaTro.Interactive
{
	namespace RichMedia
	{
		public partial class CRichMediaConfigurationWrap : global::System.IDisposable
		{
			/// <summary>
			/// Raw pointer to the native configuration object; none of the methods shown here read
			/// or assign it themselves, and cleanup is left to ReleaseNative.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.RichMedia.CRichMediaConfiguration* m_pNativeObj;
			/// <summary>
			/// DisposeCore is the explicit-disposal step and holds nothing beyond the ReleaseNative
			/// call, so managed-only cleanup added here would run only when disposing is true.
			/// </summary>
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// Either branch ends in one ReleaseNative call, because DisposeCore calls nothing else, so the
			/// disposing flag changes nothing.
			/// </summary>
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
			/// Suppression follows cleanup, so if ReleaseNative throws, the finalizer stays registered.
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

namespace DradaTro.Interactive
{
	namespace RichMedia
	{
		public partial class CRichMediaDimensionWrap : global::System.IDisposable
		{
			/// <summary>
			/// Pointer to the native dimension object; no method in this class body dereferences
			/// it.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.RichMedia.CRichMediaDimension* m_pNativeObj;
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// Explicit disposal and the finalizer path both reach ReleaseNative, and nothing else.
			/// </summary>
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
			/// Runs the disposing path and then removes the object from the finalization queue, so
			/// a finalizer the class has would not also run after an explicit dispose that
			/// completed.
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

namespace DradaTro.Interactive
{
	namespace RichMedia
	{
		public partial class CRichMediaPositionWrap : global::System.IDisposable
		{
			/// <summary>
			/// Pointer to the native position object; no method here sets it to null or to a new
			/// value.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.RichMedia.CRichMediaPosition* m_pNativeObj;
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// DisposeCore adds no step of its own, so both branches run ReleaseNative once.
			/// </summary>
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
			/// Nothing here records that disposal already ran, so each call to Dispose reaches
			/// ReleaseNative again, and what a second call does depends on ReleaseNative.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}
		public partial class CRichMediaWindowWrap : global::System.IDisposable
		{
			/// <summary>
			/// Pointer to the native window object, released through the same ReleaseNative route
			/// as the other wrappers in this file.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.RichMedia.CRichMediaWindow* m_pNativeObj;
			/// <summary>
			/// Kept apart from Dispose(bool) so the disposing branch has one place for work that
			/// must not run when disposing is false.
			/// </summary>
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// Both branches run ReleaseNative once, whatever the value of the flag.
			/// </summary>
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
			/// Exceptions from ReleaseNative propagate out of this method to the caller, and
			/// nothing is returned to show whether any work was done.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}
		public partial class CRichMediaPresentationWrap : global::System.IDisposable
		{
			/// <summary>
			/// Pointer to the native presentation object, handled like every other wrapper pointer
			/// in this file.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.RichMedia.CRichMediaPresentation* m_pNativeObj;
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// ReleaseNative is the only cleanup step on either path.
			/// </summary>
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
			/// Runs Dispose(true) and then SuppressFinalize, the same order as each of the other
			/// wrappers in this file.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}
		public partial class CRichMediaAnimationWrap : global::System.IDisposable
		{
			/// <summary>
			/// Pointer to the native animation object.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.RichMedia.CRichMediaAnimation* m_pNativeObj;
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// As with the other wrappers, DisposeCore holds only ReleaseNative, so true and false
			/// both reach that one call.
			/// </summary>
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
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}
	}
}

namespace DradaTro.Interactive
{
	namespace RichMedia
	{
		public partial class CRichMediaActivationWrap : global::System.IDisposable
		{
			/// <summary>
			/// Pointer to the native activation object; only ReleaseNative is reached from this
			/// class's disposal code.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.RichMedia.CRichMediaActivation* m_pNativeObj;
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// Both branches end in ReleaseNative, so there is no extra work when disposing is true.
			/// </summary>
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
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}
		public partial class CRichMediaDeactivationWrap : global::System.IDisposable
		{
			/// <summary>
			/// Pointer to the native deactivation object.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.RichMedia.CRichMediaDeactivation* m_pNativeObj;
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// When disposing is false, the call skips DisposeCore and goes straight to
			/// ReleaseNative.
			/// </summary>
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
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}
		public partial class CRichMediaSettingsWrap : global::System.IDisposable
		{
			/// <summary>
			/// Pointer to the native settings object.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.RichMedia.CRichMediaSettings* m_pNativeObj;
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// Both branches end in ReleaseNative, so Settings has no cleanup beyond that single call.
			/// </summary>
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
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}
		public partial class CRichMediaContentWrap : global::System.IDisposable
		{
			/// <summary>
			/// Pointer to the native content object, the last of the ten wrapped pointers in this
			/// file.
			/// </summary>
			unsafe internal TellevikPDFCore.Interactive.RichMedia.CRichMediaContent* m_pNativeObj;
			private void DisposeCore()
			{
				this.ReleaseNative();
			}
			/// <summary>
			/// Both branches make exactly one ReleaseNative call, the first through DisposeCore.
			/// </summary>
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
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// The attribute silences the analyzer rule on the IDisposable pattern for this class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "")]
		public class ChangeRMToolEventArgs : global::System.EventArgs, global::System.IDisposable
		{
			/// <summary>
			/// Managed copy of the tool name; it becomes null after Dispose.
			/// </summary>
			private string m_strName;
			/// <summary>
			/// szName is used only inside this constructor and the pointer itself is never stored.
			/// Only the string built from it by Utf8ToStr is kept.
			/// </summary>
			unsafe internal ChangeRMToolEventArgs(sbyte* szName)
			{
				m_strName = Module1.Utf8ToStr(szName);
				// GC.KeepAlive(this) keeps the instance reachable up to this point of
				// construction.
				global::System.GC.KeepAlive(this);
			}
			/// <summary>
			/// Nulling the reference is the only cleanup; the string itself is left to the garbage
			/// collector, and the null check makes a repeated call do nothing.
			/// </summary>
			private void ClearData()
			{
				if (m_strName != null)
				{
					m_strName = null;
				}
			}
			private void DisposeCore()
			{
				this.ClearData();
			}
			/// <summary>
			/// Returns the stored string, or null once the object has been disposed.
			/// </summary>
			public string ToolName
			{
				get
				{
					return m_strName;
				}
			}
			[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
			{
				// Both branches end in ClearData, because DisposeCore only calls ClearData.
				if (disposing)
				{
					this.DisposeCore();
				}
				else
				{
					this.ClearData();
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "")]
		public class AddToolEventArgs : global::System.EventArgs, global::System.IDisposable
		{
			private string m_strName;
			/// <summary>
			/// Label text copied in the constructor and cleared together with the name on Dispose.
			/// </summary>
			private string m_strLabel;
			/// <summary>
			/// Plain bool copied from the isPush argument; ClearData does not touch it.
			/// </summary>
			private bool m_bPush;
			/// <summary>
			/// Both pointers are converted at once and neither is stored; only the returned strings
			/// are kept.
			/// </summary>
			unsafe internal AddToolEventArgs(sbyte* szName, sbyte* szLabel, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isPush)
			{
				m_strName = Module1.Utf8ToStr(szName);
				m_strLabel = Module1.Utf8ToStr(szLabel);
				m_bPush = isPush;
				global::System.GC.KeepAlive(this);
			}
			/// <summary>
			/// Each field has its own null check, so if one string is already null the other is
			/// still cleared.
			/// </summary>
			private void ClearData()
			{
				if (m_strName != null)
				{
					m_strName = null;
				}
				if (m_strLabel != null)
				{
					m_strLabel = null;
				}
			}
			private void DisposeCore()
			{
				this.ClearData();
			}
			public string ToolName
			{
				get
				{
					return m_strName;
				}
			}
			public string ToolLabel
			{
				get
				{
					return m_strLabel;
				}
			}
			/// <summary>
			/// The getter returns the bool marshalled as one byte, matching the U1 attribute on the
			/// constructor parameter, and it keeps the original value after Dispose.
			/// </summary>
			public bool isPush
			{
				[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
				get
				{
					return m_bPush;
				}
			}
			/// <summary>
			/// Disposal affects only the two strings; m_bPush keeps its value on both branches.
			/// </summary>
			[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					this.DisposeCore();
				}
				else
				{
					this.ClearData();
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "")]
		public class EnableToolEventArgs : global::System.EventArgs, global::System.IDisposable
		{
			private string m_strName;
			/// <summary>
			/// Copied from isEnable and not reset by ClearData, so Enabled keeps its value after
			/// Dispose.
			/// </summary>
			private bool m_bEnable;
			/// <summary>
			/// szName is read only during construction; the object holds no pointer afterwards.
			/// </summary>
			unsafe internal EnableToolEventArgs(sbyte* szName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool isEnable)
			{
				m_strName = Module1.Utf8ToStr(szName);
				m_bEnable = isEnable;
				global::System.GC.KeepAlive(this);
			}
			private void ClearData()
			{
				if (m_strName != null)
				{
					m_strName = null;
				}
			}
			private void DisposeCore()
			{
				this.ClearData();
			}
			public string ToolName
			{
				get
				{
					return m_strName;
				}
			}
			public bool Enabled
			{
				[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
				get
				{
					return m_bEnable;
				}
			}
			/// <summary>
			/// Either branch reaches ClearData once, which nulls only the name.
			/// </summary>
			[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					this.DisposeCore();
				}
				else
				{
					this.ClearData();
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "Finalizable class has no unmanaged resources.")]
			public void Dispose()
			{
				this.Dispose(true);
				global::System.GC.SuppressFinalize(this);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "")]
		public class RemoveToolEventArgs : global::System.EventArgs, global::System.IDisposable
		{
			private string m_strName;
			/// <summary>
			/// The single pointer argument is turned into a string at once; nothing else from the
			/// caller is kept.
			/// </summary>
			unsafe internal RemoveToolEventArgs(sbyte* szName)
			{
				m_strName = Module1.Utf8ToStr(szName);
				global::System.GC.KeepAlive(this);
			}
			private void ClearData()
			{
				if (m_strName != null)
				{
					m_strName = null;
				}
			}
			private void DisposeCore()
			{
				this.ClearData();
			}
			/// <summary>
			/// Null after disposal, so a handler that reads ToolName later must allow for null.
			/// </summary>
			public string ToolName
			{
				get
				{
					return m_strName;
				}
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
					this.ClearData();
				}
			}
			/// <summary>
			/// Same order as the other classes in this file: clear the data first, then suppress
			/// finalization.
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
