/*
 * A collapsible palette of shape groups whose clicks are reported to a single owner-supplied
 * EasyPathCollectionEventHandler. Each group is a StackPanel whose first child is a header
 * TextBlock and whose second child is a WrapPanel of Image or Path items. Clicking a header
 * toggles its panel. Clicking an item raises PathCollectedEvent with either an image tag, a cloned
 * path geometry or a math-shape index. setup_TouchDeviceMenu sets the item size, and the
 * hit-testing in the wrap handlers assumes that size and a fixed column count.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using Localization;

namespace EasyUIControl
{
    /// <summary>
    /// Interaction logic for PathAnnoCollections.xaml
    /// </summary>
    public partial class PathAnnoCollections : UserControl
    {
        /// <summary>
        /// Holds the most recently loaded instance; it is set in UserControl_Loaded and exposed
        /// through SelfInstance, so it is null until some instance has loaded.
        /// </summary>
        private static object _thisInstance;
        private int _language;
        /// <summary>
        /// Item edge length: 34 in touch mode and 20 otherwise; the wrap-panel click handlers
        /// derive grid cells from it.
        /// </summary>
        double touchWidth = 34;
       
        public PathAnnoCollections()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler is invoked immediately without a null check, so a non-null handler is
        /// required here.
        /// </summary>
        public PathAnnoCollections(EasyPathCollectionEventHandler eventHanler, int language) 
        {
            InitializeComponent();
            
            this.PathCollectedEvent = eventHanler;

            this._language = language;
            PathCollectorEventArgs ee = new PathCollectorEventArgs(PathCollectorEventArgs.enPathCollectionMessage.SetLanguage);
            this.PathCollectedEvent(this, ee);
        }
        private void SetLanguage()
        {
            T99.Text = LocalStrs.Str("strSHPT99");
            T06.Text = LocalStrs.Str("strSHPT06");
            T00.Text = LocalStrs.Str("strSHPT00");
            T01.Text = LocalStrs.Str("strSHPT01");
            T02.Text = LocalStrs.Str("strSHPT02");
            txtMathShapes.Text = LocalStrs.Str("strMathShapes");
        }
        #region external functions / properties
        public event EasyPathCollectionEventHandler PathCollectedEvent;

        public int iLanguage
        {
            get { return _language; }
            set { _language = value; }
        }

        public static object SelfInstance
        {
            get { return PathAnnoCollections._thisInstance; }
        }
        /// <summary>
        /// Resizes every item and header for touch or mouse use. Each stack panel's child at index
        /// 1 must be a WrapPanel; the cast throws otherwise.
        /// </summary>
        public void setup_TouchDeviceMenu(bool touchOn)
        {
            touchWidth = 34;
            double height = 26;
            Thickness padding = new Thickness(0, 5, 0, 0);
            if (touchOn == false){
                touchWidth = 20; height = 16;
                padding = new Thickness(0);
            }
            WrapPanel wrapTk;
            wrapTk = (WrapPanel)stackTink.Children[1];
            // The ink group's panel holds Images, while the groups passed to adj_ObjectSize hold
            // Paths.
            foreach (Image img in wrapTk.Children)
            {
                img.Width = touchWidth; img.Height = touchWidth;
            }

            adj_ObjectSize((WrapPanel)stackTBase.Children[1], touchWidth);
            adj_ObjectSize((WrapPanel)stackT00.Children[1], touchWidth);
            adj_ObjectSize((WrapPanel)stackT01.Children[1], touchWidth);
            adj_ObjectSize((WrapPanel)stackT02.Children[1], touchWidth);
            adj_ObjectSize((WrapPanel)stackT03.Children[1], touchWidth);
            adj_ObjectSize((WrapPanel)stackT04.Children[1], touchWidth);

            T00.Height = height;T00.Padding = padding;
            T01.Height = height; T01.Padding = padding;
            T02.Height = height; T02.Padding = padding;
            T03.Height = height; T03.Padding = padding;
            T04.Height = height; T04.Padding = padding;
            T06.Height = height; T06.Padding = padding;
            T99.Height = height;T99.Padding = padding;
            txtMathShapes.Height = height;txtMathShapes.Padding = padding;
            // Forces a layout pass so the new sizes apply before the next click is hit-tested.
            UpdateLayout();
        }
        private void adj_ObjectSize(WrapPanel wp, double size)
        {
            // Every child must be a Path, or the foreach cast throws InvalidCastException.
            foreach(Path pth in wp.Children)
            {
                pth.Width = size;pth.Height = size;
            }
        }
        public void DisableMenu()
        {
            // Board products hide three of the groups by collapsing them; the other groups are
            // left unchanged.
            if (Configurations.ProductFunctionType == enProductFunctionType.Board)
            {
                stackT01.Visibility = System.Windows.Visibility.Collapsed;
                stackT02.Visibility = System.Windows.Visibility.Collapsed;
                stackT04.Visibility = System.Windows.Visibility.Collapsed;
            }
        }
        // show/hide the shapes 
        private void T00_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Works only for a header TextBlock whose parent StackPanel holds its WrapPanel at
            // index 1.
            TextBlock tb = (TextBlock)sender;
            StackPanel sp = (StackPanel)tb.Parent;
            WrapPanel wp = (WrapPanel)(sp.Children[1]);
            if (wp.Visibility == System.Windows.Visibility.Visible)
                wp.Visibility = System.Windows.Visibility.Collapsed;
            else wp.Visibility = System.Windows.Visibility.Visible;
        }
        public string TT00 { set { T00.Text = value; } }
        public string TT01 { set { T01.Text = value; } }
        public string TT02 { set { T02.Text = value; } }
        public string TT03 { set { T03.Text = value; } }
        public string TT04 { set { T04.Text = value; } }
        public string TT06 { set { T06.Text = value; } }
        public string TT99 { set { T99.Text = value; } }
        public string TTMathShapes { set { txtMathShapes.Text = value; } }
        #endregion
        private void InkShape_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Image img = sender as Image;
            // The image's Tag is converted to an int and passed as the event argument, so each ink
            // image needs a numeric Tag.
            PathCollectorEventArgs ePath = new PathCollectorEventArgs(Convert.ToInt32( img.Tag));

            PathCollectedEvent(this, ePath);
        }
        private void Path_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            PathAnnoCollections._thisInstance = this;

            PathCollectorEventArgs ee = new PathCollectorEventArgs(PathCollectorEventArgs.enPathCollectionMessage.SetLanguage);
            // Unlike the two-argument constructor, this checks for subscribers, because the
            // parameterless constructor leaves the event unset.
            if (PathCollectedEvent != null) this.PathCollectedEvent(this, ee);
        }

        // handler for shapes rather than individually directing to shap links
        private void WrapPanel_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            WrapPanel iWrap = sender as WrapPanel;
            Point pos = e.GetPosition(iWrap);
            // The panel is treated as a grid with cells of touchWidth + 8, here taken to be the
            // item size plus margins. Rows are 15 items wide at size 20 and 10 at size 34. For
            // example, with touchWidth 34 the cell is 42, and a click at (90, 50) gives row 1, so
            // idx is 10, plus column 2, so idx is 12.
            int idx = (int)(pos.Y/(touchWidth+8));
            if (touchWidth == 20) idx *= 15;
            else idx *= 10;
            idx += (int)(pos.X / (touchWidth + 8));
            // A row computed past the last item gives an index beyond Children.Count, which is
            // ignored here rather than throwing.
            if (idx < iWrap.Children.Count)
            {
                StackPanel sp = (StackPanel)iWrap.Parent;
                Path shape = (Path)iWrap.Children[idx];
                // Clone gives the receiver its own geometry instead of the one the palette item
                // renders. The parent StackPanel's name tells the receiver which group the shape
                // came from.
                PathCollectorEventArgs ePath = new PathCollectorEventArgs(shape.Data.Clone());
                ePath.PathGroupName = sp.Name;
                PathCollectedEvent(this, ePath);
            }
        }

        private void txtMathShapes_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TextBlock tb = (TextBlock)sender;
            StackPanel sp = (StackPanel)tb.Parent;
            WrapPanel wp = (WrapPanel)(sp.Children[1]);
            if (wp.Visibility == System.Windows.Visibility.Visible)
                wp.Visibility = System.Windows.Visibility.Collapsed;
            else wp.Visibility = System.Windows.Visibility.Visible;
        }

        private void wrapMathShapes_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            WrapPanel iWrap = sender as WrapPanel;
            Point pos = e.GetPosition(iWrap);
            int idx = (int)(pos.Y / (touchWidth + 8));
            if (touchWidth == 20) idx *= 15;
            else idx *= 10;
            idx += (int)(pos.X / (touchWidth + 8));
            // The same grid arithmetic is used, but only the item index is sent, with the
            // MathGraphShowSVGPath message; the receiver maps it to an SVG path.
            if (idx >= 0 && idx < iWrap.Children.Count)
            {
                PathCollectorEventArgs ePath = new PathCollectorEventArgs(PathCollectorEventArgs.enPathCollectionMessage.MathGraphShowSVGPath);
                ePath.SVGindex = idx;
                PathCollectedEvent(this, ePath);
            }
        }
    }
}
