/*
 * WPF canvas that hosts a ZALROVIAPrintAgent. It turns mouse, wheel, key and resize events into
 * agent messages and exposes view settings such as mouse mode, scale, unit, wireframe, shadow and
 * texture. It also passes on open, save and print commands and paints the bitmap the agent
 * renders. Nothing works until initialize creates the agent and the lock object; before that, and
 * after destroy, IsEmety is true and every agent-facing member returns a fixed default. Each
 * change the agent accepts is followed by InvalidateVisual, which leads WPF to call OnRender,
 * where Refresh draws the agent's current image.
 */
using System;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;

using Handi3DPrintAgent;
using WF = System.Windows.Forms;

namespace TeldaDor
{
	/* WPF Code Start */
	public class ZALROVIAPrintCanvas : Canvas
	{
        /// <summary>
        /// Forwards input, resize and view commands to ZALROVIAPrintAgent and draws its rendered bitmap.
        /// Every call that touches the agent is skipped while IsEmety is true and otherwise runs
        /// under m_objSync.
        /// </summary>
        protected ZALROVIAPrintAgent m_csPrintAgent;
        /// <summary>
        /// Lock shared by all handlers and commands; initialize creates it and destroy sets it to
        /// null.
        /// </summary>
        protected Object m_objSync;
        /// <summary>
        /// True between initialize and destroy; IsEmety reads only this flag.
        /// </summary>
        protected bool m_bInitState;

		public ZALROVIAPrintCanvas()
			: base() {

                        // The alpha-0 white brush keeps the canvas invisible but still
                        // hit-testable, so mouse events over empty areas reach these handlers; a
                        // null background would not receive them.
                        Background                      = new SolidColorBrush(Color.FromArgb(0,255,255,255));
                        HorizontalAlignment             = System.Windows.HorizontalAlignment.Stretch;
                        VerticalAlignment               = System.Windows.VerticalAlignment.Stretch;

                        // Mouse Event ( Left Button )
                        this.MouseLeftButtonDown += ((sender, e) =>
                        {
                                    // Empty State
                                    if( IsEmety() ) {
                            // An uninitialized canvas ignores all input, and each mouse handler
                            // returns before taking the lock, which does not exist yet.
                            return;
                                    }

                                    // Lock
                                    lock( m_objSync )
                                    {
                                            // Mouse Event
                                            System.Windows.Point	pos		= e.GetPosition((IInputElement)sender);

                                            // Button presses send no property flags, only the
                                            // packed position.
                                            uint    nProp                           = 0;
                                            // Packs the point into two 16-bit words, with X
                                            // truncated to short in the low word and Y in the high
                                            // word. Example: (10.7, 20) gives X 10 = 0x000A and Y
                                            // 20 = 0x0014, so nPos = 0x0014000A. A negative X of
                                            // -1 becomes 0xFFFF after the mask.
                                            uint    nPos                            = (uint)(((( short ) pos.X)) & ( 0xFFFF)) | 
                                                                                                                                              (((uint)(( short ) pos.Y)) << 16);
                            m_csPrintAgent.MessageMouseEvent(EHandi3DMouseEvent.LBUTTON_DOWN, nProp, nPos);

                            // Printing Rendering
                            InvalidateVisual();
                                    }

        } );
                        this.MouseLeftButtonUp += ((sender, e) =>
                        {
                            // Empty State
                            if(IsEmety()) {
                                return;
                            }

                            // Lock
                            lock(m_objSync)
                            {
                                    // Mouse Event
                                    System.Windows.Point pos = e.GetPosition((IInputElement)sender);

                                    uint    nProp           = 0;
                                    // Same X-low, Y-high packing as for the left button press.
                                    uint    nPos = (uint)(((( short )pos.X)) & (0xFFFF)) |
                                                                                                                                              (((uint)((short)pos.Y)) << 16);
                                    m_csPrintAgent.MessageMouseEvent(EHandi3DMouseEvent.LBUTTON_UP, nProp, nPos);
                                    // Printing Rendering
                                    InvalidateVisual();
                            }
            } );

                        // Mouse Event (Right Button)
                        this.MouseRightButtonDown += ((sender, e) =>
                        {
                            // Empty State
                            if(true == IsEmety())
                            {
                                return;
                            }
        
                            // Lock
                            lock(m_objSync)
                            {
                                    // Mouse Event
                                    System.Windows.Point pos = e.GetPosition((IInputElement)sender);

                                    uint    nProp                           = 0;
                                    uint    nPos                = (uint)(((( short ) pos.X)) & ( 0xFFFF)) | 
                                                                                                                                              (((uint)(( short ) pos.Y)) << 16);
                                    m_csPrintAgent.MessageMouseEvent(EHandi3DMouseEvent.RBUTTON_DOWN, nProp, nPos);
                                    // Printing Rendering
                            InvalidateVisual();
                            }
                        } );
            this.MouseRightButtonUp += ((sender, e) =>
                        {
                            // Empty State
                            if(true == IsEmety())
                            {
                                return;
                            }

                            // Lock
                            lock(m_objSync)
                            {
                                // Mouse Event
                                System.Windows.Point pos = e.GetPosition((IInputElement)sender);

                                uint    nProp                           = 0;
                                uint    nPos                            = (uint)(((( short ) pos.X)) & ( 0xFFFF)) | 
                                                                                                                                              (((uint)(( short ) pos.Y)) << 16);
                                m_csPrintAgent.MessageMouseEvent(EHandi3DMouseEvent.RBUTTON_UP, nProp, nPos);

                                // Printing Rendering
                            InvalidateVisual();
                            }
            } );

            this.MouseWheel += ((sender, e) =>
            {
                // Empty State
                if(IsEmety())
                {
                    return;
                }

                // Lock
                lock(m_objSync)
                {
                    // Mouse Wheel
                    uint    nProp       = (uint)((short)e.Delta << 16);
                    uint    nPos		= 0;

                    m_csPrintAgent.MessageMouseEvent(EHandi3DMouseEvent.COMMAND_ZOOM, nProp, nPos);

                    // Printing Rendering
                                InvalidateVisual();
                }
            } );
            // Mouse Event
            this.MouseMove += ((sender, e) =>
            {
                // Empty State
                if(IsEmety())
                {
                    return;
                }

                // Lock
                lock(m_objSync)
                {
                    // Mouse Event
                    System.Windows.Point	pos		= e.GetPosition((IInputElement)sender);
                    // Flags are OR-ed together, so a left drag with Ctrl held sends LBUTTON_FLAGS
                    // | CONTROL_FLAGS.
                    uint    nProp	= 0;
                    // left button & middle button
                    if(e.LeftButton == MouseButtonState.Pressed || e.MiddleButton == MouseButtonState.Pressed) {
                        nProp |= (uint)Handi3DPrintAgent.EHandi3DMouseProperty.LBUTTON_FLAGS;
                    }
                    // right button
                    if(e.RightButton == MouseButtonState.Pressed) {
                        nProp |= (uint)Handi3DPrintAgent.EHandi3DMouseProperty.RBUTTON_FLAGS;
                    }

                    // shift
                    if(Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)) {
                        nProp |= (uint)Handi3DPrintAgent.EHandi3DMouseProperty.SHIFT_FLAGS;
                                }
                    // ctrl
                    if(Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) {
                        nProp |= (uint)Handi3DPrintAgent.EHandi3DMouseProperty.CONTROL_FLAGS;
                    }
                    // Same packing as the button handlers, sent together with the accumulated
                    // button and modifier flags.
                    uint    nPos                            = (uint)(((( short ) pos.X)) & ( 0xFFFF)) | 
                                                                                    (((uint)(( short ) pos.Y)) << 16);
                    m_csPrintAgent.MessageMouseEvent(EHandi3DMouseEvent.MOUSEMOVE, nProp, nPos);

                    // Printing Rendering
                    InvalidateVisual();
                }
            } );

                        // Every size change is forwarded so the agent's viewport matches
                        // ActualWidth and ActualHeight; the resize is dropped while IsEmety is
                        // true.
                        this.SizeChanged += ((sender, e) =>
                        {
                            OnEventResize((float)ActualWidth, (float)ActualHeight);
                        } );
		}

                /// <summary>
                /// Not attached inside this class, so key input reaches the agent only when another
                /// object calls this handler. The key is converted to a virtual-key code before it
                /// is sent.
                /// </summary>
                public void OnKeyDownHandler(object sender, KeyEventArgs e) {

                    // Empty State
                    if(IsEmety()) {
                        return;
                    }

                    // Lock
                    lock(m_objSync)
                    {
                        // Key Event
                        uint nKeyCode = ConvertKeyCode(e.Key);
                        // The WPF KeyStates flag set (Down = 1, Toggled = 2), so a key pressed
                        // while toggled sends 3.
                        uint nKeyStates = (uint)e.KeyStates;

                        // Repaints only when MessageKeyEvent returns true, so keys the agent
                        // ignores cause no redraw.
                        if(true == m_csPrintAgent.MessageKeyEvent(EHandi3DKeyEvent.KEYDOWN, nKeyCode,
                                                                  nKeyStates))
                        {
                            // Refresh
                            InvalidateVisual();
                        }
                    }
                }

                /// <summary>
                /// Mirrors OnKeyDownHandler but sends KEYUP.
                /// </summary>
                public void OnKeyUpHandler(object sender, KeyEventArgs e)
                {
                    // Empty State
                    if(IsEmety()) {
                        return;
                    }

                    // Lock
                    lock(m_objSync)
                    {
                        // Key Event
                        uint nKeyCode = ConvertKeyCode(e.Key);
                        uint nKeyStates = (uint)e.KeyStates;

                        if(true == m_csPrintAgent.MessageKeyEvent(EHandi3DKeyEvent.KEYUP, nKeyCode,
                                                                  nKeyStates))
                        {
                            // Refresh
                            InvalidateVisual();
                        }
                    }
                }


		/// <summary>
		/// Must run before any other member. It creates the agent, hands it this canvas and creates
		/// the lock. m_bInitState is set last, so any member that passes the IsEmety check finds
		/// both the agent and the lock in place.
		/// </summary>
		public void initialize()
		{
            m_csPrintAgent          = new ZALROVIAPrintAgent();
            m_csPrintAgent.Initialize(this);
            m_objSync               = new object();

            m_bInitState = true;
		}

        /// <summary>
        /// Runs at most once per initialize because the flag is cleared first. Later calls return
        /// at once, and all guarded members fall back to their defaults.
        /// </summary>
        private void destroy()
        {
            // Check
            if(false == m_bInitState) {
                return;
            }

            // Set Flag
            m_bInitState = false;

            // Lock
            lock(m_objSync)
            {
                if(null != m_csPrintAgent)
                {
                    // The agent is disposed and cleared under the lock, so a handler already
                    // inside the lock finishes with a live agent.
                    m_csPrintAgent.Dispose();
                    m_csPrintAgent = null;
                }
            }

            // Sync
            m_objSync = null;
        }

        /// <summary>
        /// Returns true until initialize has run and again after destroy; every agent-facing member
        /// checks it first.
        /// </summary>
        public bool IsEmety()
        {
            if(true == m_bInitState) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each call builds a new work state, and its OpenWork shows a modal progress dialog owned
        /// by wndParent. This method therefore returns only after that dialog closes. Nothing is
        /// shown when wndParent is null.
        /// </summary>
        public void Open(Window wndParent, string strFilePath)
        {
            if(IsEmety())
            {
                return;
            }

            // Lock
            lock(m_objSync)
            {
                  ZALROVIAPrintWorkState csWorkState = new ZALROVIAPrintWorkState();

                csWorkState.OpenWork(strFilePath, m_csPrintAgent, wndParent);
            }
        }


        /// <summary>
        /// Returns false while empty; otherwise returns whatever the agent's Save reports.
        /// </summary>
        public bool Save(string strFilePath)
        {
            if(IsEmety())
            {
                return false;
            }

            // Lock
            lock(m_objSync)
            {
                return m_csPrintAgent.Save(strFilePath);
            }
        }

        /// <summary>
        /// Unlike the setters below, the camera reset and the object reset repaint without checking
        /// any result.
        /// </summary>
        public void CameraReset()
        {
            if(IsEmety())
            {
                return;
            }

            // Check
            lock(m_objSync)
            {
                m_csPrintAgent.ResetCamera();
                InvalidateVisual();
            }
        }

                public void ObjectResetPosition() {
                    if(IsEmety()) {
                        return;
                    }

                    // Check
                    lock(m_objSync)
                    {
                        m_csPrintAgent.ObjectPositionReset();
                        InvalidateVisual();
                    }
                }

        /// <summary>
        /// Passes the native window and instance handles through to the agent. It repaints whether
        /// or not printing succeeded and returns the agent's result.
        /// </summary>
        public bool Print([global::System.Runtime.InteropServices.In] IntPtr hwndParentPtr, [global::System.Runtime.InteropServices.In] IntPtr hInstancePtr)
        {
            if(IsEmety())
            {
                return false;
            }

            // Check
            lock(m_objSync)
            {
                bool bPrinted = m_csPrintAgent.Print(hwndParentPtr, hInstancePtr);
                InvalidateVisual();
                return bPrinted;
            }
        }

        /// <summary>
        /// The getters read the agent without taking the lock. While empty they return fixed
        /// defaults: ORBIT here, 100 for scale, MILLIMETER for unit, false for the display flags
        /// and loading state, and -1 for the error code.
        /// </summary>
        public EHandi3DMouseEventMode GetMouseMode()
		{
            if(IsEmety()) {
                return EHandi3DMouseEventMode.ORBIT;
            }

			return m_csPrintAgent.GetMouseMode();
		}

        public void SetMouseMode(EHandi3DMouseEventMode mode)
		{
            if(IsEmety())
            {
                return;
            }

            // Check
            lock(m_objSync)
            {
                // Repaints only when the agent accepts the new mode; the same rule holds for unit,
                // wireframe, shadow and texture.
                if(true == m_csPrintAgent.SetMouseMode(mode))
                {
                    InvalidateVisual();
                }
            }
		}

        public int GetScale()
		{
            if(IsEmety()) {
                return 100;
            }
			return m_csPrintAgent.GetScale();
		}

        /// <summary>
        /// Returns true only when the agent accepted the scale and a repaint was requested; returns
        /// false when empty or when the agent rejects it.
        /// </summary>
        public bool SetScale(int scale)
		{
            if(IsEmety())
            {
                return false;
            }

            // Check
            lock(m_objSync)
            {
                if(true == m_csPrintAgent.SetScale(scale))
                {
                    InvalidateVisual();
                    return true;
                }
            }
            // Also reached when the agent rejects the scale, and the lock is released before false
            // is returned.
            return false;
		}

		public EHandi3DUnit GetUnit()
		{
            if(IsEmety()) {
                return EHandi3DUnit.MILLIMETER;
            }

			return m_csPrintAgent.GetUnit();
		}

        public void SetUnit(EHandi3DUnit unit)
		{
            if(IsEmety())
            {
                return;
            }

            // Check
            lock(m_objSync)
            {
                if(true == m_csPrintAgent.SetUnit(unit))
                {
                    InvalidateVisual();
                }
            }
		}

        public bool IsShowWireframe()
		{
            if(IsEmety()) {
                return false;
            }

			return m_csPrintAgent.IsShowWireframe();
		}

        public void ShowWireframe(bool bState)
		{
            if(IsEmety())
            {
                return;
            }

            // Check
            lock(m_objSync)
            {
                if(true == m_csPrintAgent.ShowWireframe(bState))
                {
                    InvalidateVisual();
                }
            }
		}

        public bool IsShowShadow()
		{
            if(IsEmety()) {
                return false;
            }

			return m_csPrintAgent.IsShowShadow();
		}

        public void ShowShadow(bool bState)
		{
            if(IsEmety())
            {
                return;
            }

            // Check
            lock(m_objSync)
            {
                if(true == m_csPrintAgent.ShowShadow(bState))
                {
                    InvalidateVisual();
                }
            }
		}

        public bool IsShowTexture()
		{
            if(IsEmety()) {
                return false;
            }

			return m_csPrintAgent.IsShowTexture();
		}

        public void ShowTexture(bool bState)
		{
            if(IsEmety())
            {
                return;
            }

            // Check
            lock(m_objSync)
            {
                if(true == m_csPrintAgent.ShowTexture(bState))
                {
                    InvalidateVisual();
                }
            }
		}

            public bool IsLoadingState() {
                if (IsEmety()) {
                    return false;
                }

                return m_csPrintAgent.IsLoadingState();
            }

            public int GetLoadingLastErrorCode() {
                if(IsEmety()) {
                    return -1;
                }

                return m_csPrintAgent.GetLoadingLastErrorCode();
            }

            // Draw Method
            protected override void OnRender(System.Windows.Media.DrawingContext dc)
            {
                // The agent image is drawn before base.OnRender paints the background. That brush
                // is fully transparent, so the image stays visible.
                Refresh(dc);
                base.OnRender(dc);
            }

            // Event - Resize
            protected void OnEventResize(float fActualWidth, float fActualHeight)
            {
                // Empty
                if(IsEmety()) {
                    return;
                }

                // Lock
                lock(m_objSync)
                {
                    // Sizes are passed as floats in the device-independent units WPF uses for
                    // ActualWidth and ActualHeight.
                    m_csPrintAgent.ResizeViewport(fActualWidth, fActualHeight);
                    InvalidateVisual();
                }
            }

            // Refresh
            protected void Refresh(DrawingContext dc)
            {
                // Empty
                if(IsEmety()) {
                    return;
                }

                // Lock
                lock(m_objSync)
                {
                    // If the agent returns a null image, nothing is drawn this frame beyond the
                    // transparent background.
                    BitmapSource bitMapSource = m_csPrintAgent.GetRenderedImage();

                    if(bitMapSource != null) {
                        // Drawn at the origin at the bitmap's own Width and Height in
                        // device-independent units, so it is not stretched to the canvas size.
                        dc.DrawImage(bitMapSource, new Rect(0,0,bitMapSource.Width,bitMapSource.Height));
                        // Forces a full garbage collection after every frame that draws an image.
                        GC.Collect();
                    }
                }
            }

            // Key Code Convert
            public uint ConvertKeyCode(Key dwKey)
            {
                // The agent takes Win32 virtual-key codes; the six navigation keys keep their fixed
                // codes.
                uint dwVirtualKey = (uint)KeyInterop.VirtualKeyFromKey(dwKey);
            
                // Example: Key.Left yields 37 through this switch, whatever VirtualKeyFromKey
                // returned. Any other key keeps the VirtualKeyFromKey result.
                switch(dwKey) {
                    case Key.Up   : dwVirtualKey = 38; break;
                    case Key.Down : dwVirtualKey = 40; break;
                    case Key.Left : dwVirtualKey = 37; break;
                    case Key.Right: dwVirtualKey = 39; break;
                    case Key.Home : dwVirtualKey = 36; break;
                    case Key.End  : dwVirtualKey = 35; break;
                }

                return dwVirtualKey;
            }
    }
}
