/// @file
/// Class CAnnotationWrap definition
   
using System;
using TellevikPDFCore.Interactive.Annotation;
namespace DradaTro.Interactive.Annotation
{
	/// <summary>
	/// The CAnnotationWrap class is the base class of all of the objects that can appear on a PDF page.
	/// </summary>
	public partial class CAnnotationWrap : IDisposable
	{
        private EventHandler<ChangeDocEventArgs> m_changeAnnotHandlers;
        internal unsafe CAnnotation* m_nativeObj;
		
		/// <summary>
		/// Constructs a CAnnotationWrap object with null, not used now.
		/// </summary>
		protected unsafe CAnnotationWrap()
		{
            // The pointer starts null. KeepAlive keeps this wrapper reachable until
            // _CreateNativeObj_Void has returned with it.
            m_nativeObj = null;
            _CreateNativeObj_Void(this);
            GC.KeepAlive(this);
        }

        void Dispose_()
        {
            this.ReleaseNative();
        }

        /// <summary>
        /// Gets the type of an annotation.
        /// </summary>
        /// <returns>Type of this annotation.</returns>
        public unsafe PDFAnnotationTypeWrap GetType()
        {
          var annotType = (PDFAnnotationTypeWrap)SysUtilsUTF8.GetAnnotType(m_nativeObj);
          // KeepAlive stops the wrapper from being collected while GetAnnotType still reads m_nativeObj.
          GC.KeepAlive(this);
          return annotType;
        }
        
		/// <summary>
		/// Identify whether it's the same object compared with input parameter.
		/// </summary>
		/// <param name="p_other">[in] the instance of another annotation.</param>
		/// <returns>"true" if the same object, "false" if not same object.</returns>
        public unsafe bool IsSameAnnot(CAnnotationWrap p_other)
        {
          // Compares native pointers, so two distinct wrappers over one native annotation count as
          // the same. A null argument gives false.
          return p_other == null ? false : m_nativeObj == p_other.m_nativeObj;
        }

        internal bool onChangeAnnot(TellevikPDFCore._ETChangeDocType type)
        {
            ChangeDocEventArgs e = new ChangeDocEventArgs(type);
            // The delegate is copied to a local so a handler removed between the null check and
            // the call cannot leave a null to invoke.
            var eventHandler = m_changeAnnotHandlers;
            if (eventHandler != null)
                eventHandler(this, e);
            // The event args are disposed once all handlers return, so handlers must not keep
            // them. The method always returns true.
            if (e is IDisposable)
                (e as IDisposable).Dispose();
            return true;
        }

        /// <summary>
        /// Occurs when annotation is changed. There are three types of same changes which will cause this event:
        /// 1.Add a new annotation.
        /// 2.Change a specified annotation.
        /// 3.Change attribute of an annotation.
        /// </summary>
        public event EventHandler<ChangeDocEventArgs> OnChangeAnnot
        {
            // Synchronized locks this instance, so adding and removing handlers are serialized
            // against each other.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_changeAnnotHandlers = (EventHandler<ChangeDocEventArgs>)Delegate.Combine(m_changeAnnotHandlers, value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_changeAnnotHandlers = (EventHandler<ChangeDocEventArgs>)Delegate.Remove(m_changeAnnotHandlers, value);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnChangeAnnot(Object sender, ChangeDocEventArgs e)
        {
            EventHandler<ChangeDocEventArgs> eventHandler = m_changeAnnotHandlers;
            if (eventHandler != null)
                eventHandler(sender, e);
        }
#region "Override methods"
		[global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool pvIsDisposing)
		{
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
