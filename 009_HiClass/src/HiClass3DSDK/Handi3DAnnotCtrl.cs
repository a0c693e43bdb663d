using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;

using DradaTro.Interactive.Annotation;
using DradaTro.Interactive.ThreeD;
using EasyDocuments;
using HiClass;
using U3DViewer;

namespace HiClass3DSDK
{
    /// <summary>
    /// Shows a 3D annotation of a PDF page: the frames of its viewer (HandiU3DCanvas) under a
    /// toolbar of the viewer's tools, animation, reset, cross-section and model tree. The control
    /// is activated (its viewer created from the annotation's 3D stream) and deactivated (its
    /// viewer released) as its page is shown and left; the last frame stays shown meanwhile.
    /// </summary>
    public class Handi3DAnnotCtrl : UserControl, IDisposable
    {
        public static String TOOL_PAN = "Pan";
        public static String TOOL_SPIN = "Spin";
        public static String TOOL_ROTATE = "Rotate";
        public static String TOOL_ZOOM = "Zoom";

        // The tool names by Handi3DAnnotCtrlToolType; NONE has none.
        static readonly String[] s_toolNames = { null, TOOL_PAN, TOOL_SPIN, TOOL_ROTATE, TOOL_ZOOM };

        public event EventHandler OnActivated;
        public event EventHandler OnDeactivated;
        public event EventHandler<ChangeToolEventArgs> OnChangeTool;
        public event EventHandler<ChangeAniStateEventArgs> OnChangeAniState;
        public event EventHandler OnTreeViewChanged;

        /// <summary>
        /// The control the toolbar acts for; null while none is selected.
        /// </summary>
        public Handi3DAnnotCtrl m_selCtrl = null;

        /// <summary>
        /// A tool asked for while no control was selected, taken up at the next activation.
        /// </summary>
        public String m_presetTool = null;

        MainWindow m_mainWnd = null;
        C3DAnnotationWrap m_annot = null;
        List<Handi3DModelNode> m_treeVM = null;
        HandiU3DCanvas m_canvas = null;
        List<Handi3DModelNode> m_nodes = null;
        // Node visibility by full name, kept by SaveScene for the next activation.
        Dictionary<String, Boolean> m_scene = null;
        Handi3DAnnotCtrlToolType m_curTool = Handi3DAnnotCtrlToolType.ET_3D_ANNOT_CTRL_TOOL_NONE;
        Boolean m_bPlaying = false;
        Boolean m_bTreeView = false;

        System.Windows.Forms.Panel m_fakeWnd = new System.Windows.Forms.Panel();
        DispatcherTimer m_aniTimer = new DispatcherTimer();
        Image m_image = new Image();
        StackPanel m_toolbar = new StackPanel();
        ToggleButton[] m_toolButtons = new ToggleButton[s_toolNames.Length];
        ToggleButton m_btnPlay = new ToggleButton();
        Button m_btnSection = new Button();
        ToggleButton m_btnTree = new ToggleButton();

        public Handi3DAnnotCtrl(MainWindow p_mainWnd)
        {
            m_mainWnd = p_mainWnd;

            m_toolbar.Orientation = Orientation.Horizontal;
            m_toolbar.VerticalAlignment = VerticalAlignment.Top;
            m_toolbar.HorizontalAlignment = HorizontalAlignment.Left;
            m_toolbar.Background = new SolidColorBrush(Color.FromArgb(0xC0, 0xF0, 0xF0, 0xF0));
            for (int i = 1; i < s_toolNames.Length; i++)
            {
                String tool = s_toolNames[i];
                m_toolButtons[i] = new ToggleButton { Content = tool };
                m_toolButtons[i].Click += (sender, e) => _selectTool(tool);
                m_toolbar.Children.Add(m_toolButtons[i]);
            }
            m_btnPlay.Content = "Play";
            m_btnPlay.Click += (sender, e) => _changeAniState(m_btnPlay.IsChecked == true, false);
            Button btnReset = new Button { Content = "Reset" };
            btnReset.Click += (sender, e) => resetScene();
            m_btnSection.Click += (sender, e) => nextCrossSection();
            m_btnTree.Content = "Tree";
            m_btnTree.Click += (sender, e) => showModelTree(m_btnTree.IsChecked == true);
            m_toolbar.Children.Add(m_btnPlay);
            m_toolbar.Children.Add(btnReset);
            m_toolbar.Children.Add(m_btnSection);
            m_toolbar.Children.Add(m_btnTree);
            _enable3DToolBar(false);
            _update3DToolbar(this);

            m_image.Stretch = Stretch.Fill;
            Grid grid = new Grid();
            // The background lets the control take clicks where no frame is shown yet.
            grid.Background = Brushes.Transparent;
            grid.Children.Add(m_image);
            grid.Children.Add(m_toolbar);
            Content = grid;

            m_aniTimer.Interval = TimeSpan.FromMilliseconds(40);
            m_aniTimer.Tick += (sender, e) => m_canvas.Render();
            SizeChanged += (sender, e) =>
            {
                resizeFakeWnd();
                if (m_canvas != null)
                    m_canvas.Render();
            };
        }

        public EasyAnnoU3D AnnoU3D { get; set; }

        /// <summary>
        /// The viewer while activated, else null.
        /// </summary>
        public CU3DViewerWrap Handi3DCanvas
        {
            get { return m_canvas; }
        }

        /// <summary>
        /// Takes the page's 3D annotation and the model tree list the main window shows, and joins
        /// the annotation's events.
        /// </summary>
        public void Init(CAnnotationWrap p_pdfAnnot, List<Handi3DModelNode> p_treeVM)
        {
            m_annot = p_pdfAnnot as C3DAnnotationWrap;
            m_treeVM = p_treeVM;
            if (m_annot != null)
            {
                m_annot.OnTryActivate += annot_OnTryActivate;
                m_annot.OnTryRender += annot_OnTryRender;
                m_annot.OnTryUpdateModelTree += annot_OnTryUpdateModelTree;
                m_annot.OnChangeAniState += annot_OnChangeAniState;
                m_annot.OnChangeTool += annot_OnChangeTool;
            }
        }

        public C3DAnnotationWrap GetAnnot()
        {
            return m_annot;
        }

        public bool IsActivated()
        {
            return m_canvas != null;
        }

        /// <summary>
        /// Activates the control unless it is active; true when it is active afterwards.
        /// </summary>
        public bool TryActivate()
        {
            if (!IsActivated())
                Activate();
            return IsActivated();
        }

        /// <summary>
        /// Creates the viewer from the annotation's 3D stream, restores the saved scene and shows
        /// the first frame. An annotation without a stream the viewer can read stays inactive.
        /// Call it on an inactive control.
        /// </summary>
        public void Activate()
        {
            resizeFakeWnd();
            HandiU3DCanvas canvas = new HandiU3DCanvas(m_fakeWnd, m_image);
            if (m_annot == null || !canvas.Load(m_annot.Get3DStream()))
            {
                canvas.Dispose();
                return;
            }
            m_canvas = canvas;
            buildModelTree();
            m_canvas.Render();
            if (OnActivated != null)
                OnActivated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stops the animation, closes the model tree and releases the viewer.
        /// </summary>
        public void Deactivate()
        {
            if (m_canvas == null)
                return;
            _changeAniState(false, true);
            showModelTree(false);
            m_canvas.Dispose();
            m_canvas = null;
            m_nodes = null;
            if (OnDeactivated != null)
                OnDeactivated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Keeps the current visibility of the model's parts as the scene: Reset returns to it and
        /// the next activation starts from it. False while inactive.
        /// </summary>
        public bool SaveScene()
        {
            if (m_canvas == null)
                return false;
            m_canvas.SaveCurrentVisible();
            m_scene = new Dictionary<String, Boolean>();
            saveVisible(m_nodes);
            return true;
        }

        public void Dispose()
        {
            Deactivate();
            if (m_annot != null)
            {
                m_annot.OnTryActivate -= annot_OnTryActivate;
                m_annot.OnTryRender -= annot_OnTryRender;
                m_annot.OnTryUpdateModelTree -= annot_OnTryUpdateModelTree;
                m_annot.OnChangeAniState -= annot_OnChangeAniState;
                m_annot.OnChangeTool -= annot_OnChangeTool;
            }
            m_fakeWnd.Dispose();
        }

        public bool IsTreeViewActivated()
        {
            return m_bTreeView;
        }

        public void Toolbar_Visibility(Visibility p_visibility)
        {
            m_toolbar.Visibility = p_visibility;
        }

        public void _enable3DToolBar(bool p_bEnable)
        {
            m_toolbar.IsEnabled = p_bEnable;
        }

        /// <summary>
        /// Shows a control's tool, animation, cross-section and tree state on the toolbar.
        /// </summary>
        public void _update3DToolbar(Handi3DAnnotCtrl p_ctrl)
        {
            for (int i = 1; i < m_toolButtons.Length; i++)
                m_toolButtons[i].IsChecked = (int)p_ctrl.m_curTool == i;
            m_btnPlay.IsChecked = p_ctrl.m_bPlaying;
            m_btnTree.IsChecked = p_ctrl.m_bTreeView;
            HandiU3DCanvas canvas = p_ctrl.m_canvas;
            m_btnSection.Content = canvas != null && canvas.GetCrossSectionShowPlane()
                ? "Section " + "XYZ"[(int)canvas.GetCrossSectionType()] : "Section";
        }

        /// <summary>
        /// Clears the tool and selects the given control (none for null).
        /// </summary>
        public void _reset3DToolbar(Handi3DAnnotCtrl p_ctrl)
        {
            m_selCtrl = p_ctrl;
            m_curTool = Handi3DAnnotCtrlToolType.ET_3D_ANNOT_CTRL_TOOL_NONE;
            _update3DToolbar(this);
        }

        public void _select3DCtrl(Handi3DAnnotCtrl p_ctrl)
        {
            m_selCtrl = p_ctrl;
            _update3DToolbar(p_ctrl);
        }

        /// <summary>
        /// Makes a tool the current one; a name that is none of the toolbar's tools leaves none
        /// checked.
        /// </summary>
        public void _selectTool(String p_strTool)
        {
            m_curTool = (Handi3DAnnotCtrlToolType)Math.Max(0, Array.IndexOf(s_toolNames, p_strTool));
            _update3DToolbar(this);
        }

        /// <summary>
        /// Plays or stops the animation; p_bUpdateToolbar sets the play button to match when the
        /// change did not come from it.
        /// </summary>
        public void _changeAniState(bool p_bPlay, bool p_bUpdateToolbar)
        {
            if (m_canvas == null)
                return;
            if (p_bPlay)
            {
                m_canvas.StartAnimation();
                m_aniTimer.Start();
            }
            else
            {
                m_canvas.StopAnimation();
                m_aniTimer.Stop();
            }
            m_bPlaying = p_bPlay;
            if (p_bUpdateToolbar)
                m_btnPlay.IsChecked = p_bPlay;
        }

        void annot_OnTryActivate(object sender, EventArgs e)
        {
            TryActivate();
        }

        void annot_OnTryRender(object sender, EventArgs e)
        {
            if (m_canvas != null)
                m_canvas.Render();
        }

        void annot_OnTryUpdateModelTree(object sender, EventArgs e)
        {
            if (m_canvas != null)
                buildModelTree();
        }

        void annot_OnChangeAniState(object sender, ChangeAniStateEventArgs e)
        {
            if (OnChangeAniState != null)
                OnChangeAniState(this, e);
        }

        void annot_OnChangeTool(object sender, ChangeToolEventArgs e)
        {
            if (OnChangeTool != null)
                OnChangeTool(this, e);
        }

        // The viewer's window takes the control's size, which is the size of its frames.
        void resizeFakeWnd()
        {
            double width = double.IsNaN(Width) ? ActualWidth : Width;
            double height = double.IsNaN(Height) ? ActualHeight : Height;
            m_fakeWnd.Size = new System.Drawing.Size((int)width, (int)height);
        }

        /// <summary>
        /// Reads the model tree, applies the saved scene to it and keeps the result as the
        /// visibility Reset returns to.
        /// </summary>
        void buildModelTree()
        {
            m_nodes = m_canvas.GetModelTree(null);
            foreach (Handi3DModelNode node in m_nodes)
                node.Initialize();
            if (m_scene != null)
                restoreVisible(m_nodes);
            m_canvas.SaveCurrentVisible();
            if (m_bTreeView)
                showModelTree(true);
        }

        void saveVisible(List<Handi3DModelNode> p_nodes)
        {
            foreach (Handi3DModelNode node in p_nodes)
            {
                m_scene[node.GetFullName()] = node.GetU3DNode().IsVisible();
                saveVisible(node.Children);
            }
        }

        void restoreVisible(List<Handi3DModelNode> p_nodes)
        {
            foreach (Handi3DModelNode node in p_nodes)
            {
                Boolean visible;
                if (m_scene.TryGetValue(node.GetFullName(), out visible))
                    node.GetU3DNode().SetVisible(visible);
                restoreVisible(node.Children);
            }
        }

        void resetScene()
        {
            if (m_canvas == null)
                return;
            m_canvas.RestoreSavedVisible();
            m_canvas.ResetHighlight();
            m_canvas.ResetAnimation();
            m_canvas.Render();
        }

        // Off, then the plane across X, Y and Z, then off again.
        void nextCrossSection()
        {
            if (m_canvas == null)
                return;
            if (!m_canvas.GetCrossSectionShowPlane())
            {
                m_canvas.SetCrossSectionType(ETCrossSectionPlaneTypeWrap.ET_CrossSection_Plane_X);
                m_canvas.SetCrossSectionShowPlane(true);
                m_canvas.SetCrossSectionShowIntersections(true);
            }
            else if (m_canvas.GetCrossSectionType() != ETCrossSectionPlaneTypeWrap.ET_CrossSection_Plane_Z)
            {
                m_canvas.SetCrossSectionType(m_canvas.GetCrossSectionType() + 1);
            }
            else
            {
                m_canvas.SetCrossSectionShowPlane(false);
                m_canvas.SetCrossSectionShowIntersections(false);
            }
            m_canvas.Render();
            _update3DToolbar(this);
        }

        /// <summary>
        /// Opens or closes this control's model tree in the main window's tree list and tells the
        /// main window. Closing takes the tree out of the list only while the list holds it.
        /// </summary>
        void showModelTree(bool p_bShow)
        {
            bool shown = m_treeVM != null && m_nodes != null && m_nodes.Count > 0 && m_treeVM.Contains(m_nodes[0]);
            bool changed = m_bTreeView != p_bShow;
            m_bTreeView = p_bShow;
            m_btnTree.IsChecked = p_bShow;
            if (m_treeVM != null && (p_bShow || shown))
            {
                m_treeVM.Clear();
                if (p_bShow && m_nodes != null)
                    m_treeVM.AddRange(m_nodes);
                m_mainWnd.tvModelTree.ItemsSource = null;
                m_mainWnd.tvModelTree.ItemsSource = m_treeVM;
            }
            if (changed && OnTreeViewChanged != null)
                OnTreeViewChanged(this, EventArgs.Empty);
        }
    }
}
