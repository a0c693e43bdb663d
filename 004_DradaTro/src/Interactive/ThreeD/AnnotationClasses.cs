/*
 * Connects native 3D annotation callbacks to .NET events and creates native 3D viewers.
 * C3DAnnotationWrap registers itself with the module when constructed. Its internal dispatch
 * methods build an event-args object from the native arguments, raise the matching event, dispose
 * the args and return true. The tool event-args classes turn native C strings into managed strings
 * at construction and null them on Dispose, so their values are valid only while handlers run.
 * _create3DViewer picks a U3D or PRC viewer from the stream subtype and binds it to a Panel's
 * window handle.
 */
using System;
using TellevikPDFCore;
using TellevikPDFCore.Base.DataType;
using TellevikPDFCore.Interactive.Annotation;
using TellevikPDFCore.Interactive.ThreeD;
using DradaTro.Base;
using DradaTro.Interactive.Annotation;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DradaTro.Interactive.ThreeD
{
	/// <summary>
	/// Carries a tool's name, label and push flag from a native add-tool callback to OnAddTool
	/// handlers.
	/// </summary>
	public class AddToolEventArgs : EventArgs, IDisposable
	{
		private string m_strName;

		private string m_strLabel;

		private bool m_bPush;

		internal unsafe AddToolEventArgs(sbyte* szName, sbyte* szLabel, [MarshalAs(UnmanagedType.U1)] bool isPush)
		{
			// string_from_ctr turns the native C strings into managed strings, so the args hold no
			// pointer into native memory after construction.
			this.m_strName = ModuleHelper.string_from_ctr(szName);
			this.m_strLabel = ModuleHelper.string_from_ctr(szLabel);
			this.m_bPush = isPush;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Dropping the references empties the properties: ToolName and ToolLabel both read null
		/// after Dispose, which addTool calls as soon as handlers return.
		/// </summary>
		private void ReleaseResources()
		{
			if (this.m_strName != null)
			{
				this.m_strName = null;
			}
			if (this.m_strLabel != null)
			{
				this.m_strLabel = null;
			}
		}

		private void DisposeManaged()
		{
			ReleaseResources();
		}

		public string ToolName
		{
			get
			{
				return this.m_strName;
			}
		}

		public string ToolLabel
		{
			get
			{
				return this.m_strLabel;
			}
		}

		public bool isPush
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_bPush;
			}
		}

		/// <summary>
		/// Both branches end in ReleaseResources, and the disposing branch reaches it through
		/// DisposeManaged.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
			}
			else
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

	}

	/// <summary>
	/// Follows the same pattern as AddToolEventArgs but carries one name and an enable flag.
	/// </summary>
	public class EnableToolEventArgs : EventArgs, IDisposable
	{
		private string m_strName;

		private bool m_bEnable;

		internal unsafe EnableToolEventArgs(sbyte* szName, [MarshalAs(UnmanagedType.U1)] bool isEnable)
		{
			this.m_strName = ModuleHelper.string_from_ctr(szName);
			this.m_bEnable = isEnable;
			GC.KeepAlive(this);
		}

		private void ReleaseResources()
		{
			if (this.m_strName != null)
			{
				this.m_strName = null;
			}
		}

		private void DisposeManaged()
		{
			ReleaseResources();
		}

		public string ToolName
		{
			get
			{
				return this.m_strName;
			}
		}

		public bool Enabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_bEnable;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
			}
			else
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

	}

	/// <summary>
	/// Name-only variant of the same pattern, used by removeTool.
	/// </summary>
	public class RemoveToolEventArgs : EventArgs, IDisposable
	{
		private string m_strName;

		internal unsafe RemoveToolEventArgs(sbyte* szName)
		{
			this.m_strName = ModuleHelper.string_from_ctr(szName);
			GC.KeepAlive(this);
		}

		private void ReleaseResources()
		{
			if (this.m_strName != null)
			{
				this.m_strName = null;
			}
		}

		private void DisposeManaged()
		{
			ReleaseResources();
		}

		public string ToolName
		{
			get
			{
				return this.m_strName;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
			}
			else
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

	}

	public partial class C3DAnnotationWrap : CAnnotationWrap
	{
		public event EventHandler<EventArgs> OnTryActivate;

		public event EventHandler<EventArgs> OnTryRender;

		public event EventHandler<EventArgs> OnTryUpdateModelTree;

		public event EventHandler<ChangeAniStateEventArgs> OnChangeAniState;

		public event EventHandler<ChangeToolEventArgs> OnChangeTool;

		public event EventHandler<AddToolEventArgs> OnAddTool;

		public event EventHandler<EnableToolEventArgs> OnEnableTool;

		public event EventHandler<RemoveToolEventArgs> OnRemoveTool;

		protected Panel m_pFakeWnd;

		/// <summary>
		/// Untyped native pointer, the same kind that _create3DViewer returns.
		/// </summary>
		protected unsafe void* m_p3DViewer;

		private void DisposeManaged()
		{
			ReleaseResources();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool TryActivate()
		{
			// The delegate is copied to a local so that a handler removed on another thread
			// between the check and the call cannot cause a null invocation. Handlers get null as
			// EventArgs.
			EventHandler<EventArgs> onTryActivate = this.OnTryActivate;
			if (onTryActivate != null)
			{
				onTryActivate(this, null);
			}
			// Returns true whether or not any handler is attached. The U1 attribute marshals the
			// result as a one-byte bool.
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool TryRender()
		{
			EventHandler<EventArgs> onTryRender = this.OnTryRender;
			if (onTryRender != null)
			{
				onTryRender(this, null);
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool TryUpdateModelTree()
		{
			EventHandler<EventArgs> onTryUpdateModelTree = this.OnTryUpdateModelTree;
			if (onTryUpdateModelTree != null)
			{
				onTryUpdateModelTree(this, null);
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal bool changeAniState([MarshalAs(UnmanagedType.U1)]bool isPlay, [MarshalAs(UnmanagedType.U1)]bool isAuto)
		{
			// The args are built before the null check, so they are created and disposed even when
			// nothing is subscribed.
			ChangeAniStateEventArgs changeAniStateEventArg = new ChangeAniStateEventArgs(isPlay, isAuto);
			EventHandler<ChangeAniStateEventArgs> eventHandler = this.OnChangeAniState;
			if (eventHandler != null)
			{
				eventHandler(this, changeAniStateEventArg);
			}
			// The as-cast disposes the args only when ChangeAniStateEventArgs implements
			// IDisposable, and skips this step otherwise.
			IDisposable disposable = changeAniStateEventArg as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool changeTool(sbyte* szName)
		{
			ChangeToolEventArgs changeToolEventArg = new ChangeToolEventArgs(szName);
			EventHandler<ChangeToolEventArgs> onChangeTool = this.OnChangeTool;
			if (onChangeTool != null)
			{
				onChangeTool(this, changeToolEventArg);
			}
			// Disposes the args once handlers return, so a handler that needs ToolName later must
			// copy it during the call.
			if (changeToolEventArg != null)
			{
				((IDisposable)changeToolEventArg).Dispose();
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool addTool(sbyte* szName, sbyte* szLabel, [MarshalAs(UnmanagedType.U1)]bool isPush)
		{
			// Example: a native call with isPush true gives handlers isPush true plus both names,
			// but once this method returns, ToolName and ToolLabel read null.
			AddToolEventArgs addToolEventArg = new AddToolEventArgs(szName, szLabel, isPush);
			EventHandler<AddToolEventArgs> onAddTool = this.OnAddTool;
			if (onAddTool != null)
			{
				onAddTool(this, addToolEventArg);
			}
			if (addToolEventArg != null)
			{
				((IDisposable)addToolEventArg).Dispose();
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool enableTool(sbyte* szName, [MarshalAs(UnmanagedType.U1)]bool isEnable)
		{
            EnableToolEventArgs enableToolEventArg = new EnableToolEventArgs(szName, isEnable);
			EventHandler<EnableToolEventArgs> onEnableTool = this.OnEnableTool;
			if (onEnableTool != null)
			{
				onEnableTool(this, enableToolEventArg);
			}
			if (enableToolEventArg != null)
			{
				((IDisposable)enableToolEventArg).Dispose();
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		internal unsafe bool removeTool(sbyte* szName)
		{
			RemoveToolEventArgs removeToolEventArg = new RemoveToolEventArgs(szName);
			EventHandler<RemoveToolEventArgs> onRemoveTool = this.OnRemoveTool;
			if (onRemoveTool != null)
			{
				onRemoveTool(this, removeToolEventArg);
			}
			if (removeToolEventArg != null)
			{
				((IDisposable)removeToolEventArg).Dispose();
			}
			return true;
		}

		/// <summary>
		/// Registers the wrapper with the module. If registration throws, constructed stays false and the
		/// base is disposed, so no half-built wrapper keeps the native object.
		/// </summary>
		internal unsafe C3DAnnotationWrap(CAnnotation* nativeObj)
			: base(nativeObj)
		{
			bool constructed = false;
			try
			{
				ModuleHelper.register_3d_annotation(this);
				// Keeps the wrapper reachable until registration has finished.
				GC.KeepAlive(this);
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Returns null when p_strPath is null, the stream is empty, the subtype is unknown or
		/// neither U3D nor PRC, or the allocation returns null. Otherwise it returns the new viewer
		/// as a CPDF3DViewer pointer, handed back as void*.
		/// </summary>
		protected static unsafe void* _create3DViewer(CTString* p_strPath, Panel p_wnd)
		{
			CPRCWin32Viewer* cPRCWin32Viewer;
			CU3DWin32Viewer2* cU3DWin32Viewer2;
			if (p_strPath == null)
			{
				return null;
			}
			CPDF3DViewer* viewer = null;
			if (!ModuleHelper.cpdf_streamisempty(p_strPath))
			{
				_et_3d_stream_subtype subtype = ModuleHelper.get_PDF3DStreamSubType(p_strPath);
				if (subtype != _et_3d_stream_subtype.ET_Stream_Unknown)
				{
					HWND__* hWnd = null;
					if (p_wnd != null)
					{
						// Reading Control.Handle creates the panel's window handle if it does not
						// exist yet. With no panel, the viewer gets a null window.
						IntPtr handle = p_wnd.Handle;
						hWnd = (HWND__*)handle.ToPointer();
					}
					// The instance handle is always passed as zero.
					HINSTANCE__* hInst = (HINSTANCE__*)IntPtr.Zero.ToPointer();
					if (subtype == _et_3d_stream_subtype.ET_Stream_U3D)
					{
						// Raw allocation comes first, then construction in place. The same 672
						// count is passed to delete below so the pair matches.
						cU3DWin32Viewer2 = (CU3DWin32Viewer2*)ModuleHelper.@new(new UIntPtr(672u));
						bool constructed = false;
						try
						{
							if (cU3DWin32Viewer2 != null)
							{
								// If this constructor throws, constructed stays false and the
								// finally block frees the raw block before the exception
								// propagates.
								cU3DWin32Viewer2 = ModuleHelper.U3DWIN32VIEWER2_U3DWIN32VIEWER2(cU3DWin32Viewer2, hWnd, hInst);
								constructed = true;
							}
							else
							{
								// A null allocation is not treated as an error here: constructed
								// is set so nothing is deleted, and the method returns null.
								cU3DWin32Viewer2 = null;
								constructed = true;
							}
						}
						finally
						{
							if (!constructed)
							{
								ModuleHelper.delete(cU3DWin32Viewer2, new UIntPtr(672u));
							}
						}
						viewer = (CPDF3DViewer*)cU3DWin32Viewer2;
					}
					else if (subtype == _et_3d_stream_subtype.ET_Stream_PRC)
					{
						// The PRC path mirrors the U3D path, using a count of 504 for both
						// allocation and delete.
						cPRCWin32Viewer = (CPRCWin32Viewer*)ModuleHelper.@new(new UIntPtr(504u));
						bool constructed = false;
						try
						{
							if (cPRCWin32Viewer != null)
							{
								cPRCWin32Viewer = ModuleHelper.PRCWIN32VIEWER_PRCWin32Viewer(cPRCWin32Viewer, hWnd, hInst);
								constructed = true;
							}
							else
							{
								cPRCWin32Viewer = null;
								constructed = true;
							}
						}
						finally
						{
							if (!constructed)
							{
								ModuleHelper.delete(cPRCWin32Viewer, new UIntPtr(504u));
							}
						}
						viewer = (CPDF3DViewer*)cPRCWin32Viewer;
					}
				}
			}
			return viewer;
		}

		/// <summary>
		/// ReleaseResources runs first, and the finally block makes sure the base cleanup runs with
		/// the same disposing flag even if it throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.ReleaseResources();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

	}
}
