/*
 * Runs a WPF grid of student boards for group study. Each board is a Viewbox whose Grid holds an
 * ink Viewbox at child 0 and a toolbar StackPanel at child 1, and the toolbar's children are found
 * by fixed index. The constructor takes the board count, adds per-board toolbar images tagged with
 * the board index, then lays out the boards for that count. Connection and Wi-Fi state are kept in
 * the toolbar itself, as image opacity and text brush, and read back from there. Clicks become
 * PenPanelEventArgs raised through PenPanelEvent; the control itself mostly handles layout, check
 * state and visibility.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Ink;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Threading;
using Microsoft.WindowsAPICodePack.Dialogs;
using Path = System.IO.Path;
using Size = System.Windows.Size;
using Point = System.Windows.Point;
using Rectangle = System.Windows.Shapes.Rectangle;
using MessageBox = System.Windows.MessageBox;

namespace EasyUIControl
{
    /// <summary>
    /// GroupStudyPannel.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class GroupStudyPanel : UserControl
    {
        /// <summary>
        /// Reports the board count given to the constructor, which Reset_PenPanels rewrites to the
        /// same value for the counts it knows.
        /// </summary>
        public int MaxTabletNumber
        {
            get { return MaxPenNumber; }
        }

        /// <summary>
        /// Write-only: callers can set the page label text but cannot read it back through this
        /// property.
        /// </summary>
        public string PageTextBlock
        {

            set
            {
                pageTextBlock.Text = value;
            }
        }

        public string ctVClassName { get; set; }
        /// <summary>
        /// Starts true from the constructor; ppSyncMovePageBtn_Click flips it through
        /// OnSync_Duplicate and OffSync_Duplicate, which also swap the sync and separate menu
        /// icons.
        /// </summary>
        public bool IsEnabledMovePageWithMaster { get; set; }
        /// <summary>
        /// The handlers invoke this directly, so the host has to subscribe before any button can be
        /// clicked.
        /// </summary>
        public event GroupStudyPanelEventHandler PenPanelEvent = null;

        /// <summary>
        /// Number of active boards; loops and range checks use it, while PenPanels may hold more
        /// children than this.
        /// </summary>
        private int MaxPenNumber = 32;
        private bool[] _penConnected = new bool[40];

        /// <summary>
        /// Index of the ink Viewbox inside each board's Grid.
        /// </summary>
        private readonly int padInkViewbox = 0;
        /// <summary>
        /// Index of the toolbar StackPanel inside each board's Grid.
        /// </summary>
        private readonly int padSpToolbar = 1;
        /// <summary>
        /// Toolbar child indexes. On boards 1 and up the pen, tab and push images are inserted at
        /// runtime, so these indexes hold only after initialize_GroupStudyConnectComponent has run.
        /// </summary>
        private readonly int IdPenImage = 0;
        private readonly int IdTabImage = 1;
        private readonly int IdPushImage = 2;
        private readonly int IdGroupLoginName = 3;
        private readonly int IdFullScreen = 4;
        private readonly int IdBoxSelected = 5;
        /// <summary>
        /// Toggle state of the select-all button only; checking single boxes does not update it.
        /// </summary>
        private bool _allSelected = false;
        /// <summary>
        /// Number of boards shown in the split views; screenBtn_Click sets 2 or 4, and
        /// OnOff_PenPanel_Group treats values above 4 as all active boards.
        /// </summary>
        private int divideButton = 32;

        /// <summary>
        /// When true, boards 1 to 6 are hidden and left out of the split views; toggled by
        /// btnFold1to6_Click.
        /// </summary>
        private bool _isDefaultPenWindowsFolded = false;

        /// <summary>
        /// MaxPenNumber has to be set before initialize_GroupStudyConnectComponent, which uses it
        /// to decide whether the tab and push icons are usable; Reset_PenPanels then lays out the
        /// boards for that count.
        /// </summary>
        public GroupStudyPanel(int maxstudentnumber)
        {
            InitializeComponent();
            MaxPenNumber = maxstudentnumber;
            initialize_GroupStudyConnectComponent();

            IsEnabledMovePageWithMaster = true;
            Reset_PenPanels();
        }
        public void DIspose_GroupStudyPanel()
        {

        }
        /// <summary>
        /// Shows the first 16 boards, then resizes and re-shows boards for the known counts 8, 32,
        /// 36 and 40; any other count keeps the first 16 visible with sizes unchanged. With four
        /// 340-wide boards per 1360-wide row, the scroll maximum is the row count minus four: 32
        /// boards make 8 rows and a maximum of 4, 36 make 9 and 5, 40 make 10 and 6. PenPanels must
        /// hold at least as many children as the count.
        /// </summary>
        void Reset_PenPanels()
        {
            for (int i = 0; i < PenPanels.Children.Count; i++)
            {
                Viewbox vb = PenPanels.Children[i] as Viewbox;
                if (i < 16) vb.Visibility = Visibility.Visible;
                else vb.Visibility = Visibility.Collapsed;
            }

            switch (MaxPenNumber)
            {
                // Eight boards of 340 by 500 fill a 1360 by 1000 area in two rows of four, so the
                // scroll bar is hidden and boards 8 and up are collapsed.
                case 8:
                    wifiDicaboardBtn.Opacity = 0.7;
                    MaxPenNumber = 8;
                    adjust_PenPanel_Size(1360, 1000);
                    adjust_PenPanel(340, 500);
                    panelScroll.Visibility = Visibility.Collapsed;

                    for (int i = 8; i < PenPanels.Children.Count; i++) (PenPanels.Children[i] as Viewbox).Visibility = Visibility.Collapsed;

                    // The Wi-Fi board button is disabled and made almost invisible for this count.
                    wifiDicaboardBtn.IsEnabled = false;
                    wifiDicaboardBtn.Opacity = 0.01;

                    break;

                // refresh_foldedPenWindows also writes panelScroll.Maximum, so the assignment
                // after that call decides the final range here.
                case 36:
                    MaxPenNumber = 36;
                    adjust_PenPanel_Size(1360, 2500);
                    adjust_PenPanel(340, 250);

                    for (int i = 0; i < MaxPenNumber; i++) (PenPanels.Children[i] as Viewbox).Visibility = Visibility.Visible;

                    panelScroll.Visibility = Visibility.Visible;

                    wifiDicaboardBtn.IsEnabled = false;
                    wifiDicaboardBtn.Opacity = 0.01;

                    btnFold1to6.Visibility = Visibility.Visible;
                    refresh_foldedPenWindows();
                    panelScroll.Maximum = 5;

                    break;

                // Leaves the Wi-Fi button and the fold button in whatever state they already have.
                case 32:
                    MaxPenNumber = 32;
                    adjust_PenPanel_Size(1360, 2500);
                    adjust_PenPanel(340, 250);
                    for (int i = 0; i < MaxPenNumber; i++) (PenPanels.Children[i] as Viewbox).Visibility = Visibility.Visible;
                    panelScroll.Visibility = Visibility.Visible;

                    panelScroll.Maximum = 4;

                    break;

                case 40:
                    MaxPenNumber = 40;
                    adjust_PenPanel_Size(1360, 2500);
                    adjust_PenPanel(340, 250);

                    for (int i = 0; i < MaxPenNumber; i++) (PenPanels.Children[i] as Viewbox).Visibility = Visibility.Visible;
                    panelScroll.Visibility = Visibility.Visible;

                    btnFold1to6.Visibility = Visibility.Visible;
                    refresh_foldedPenWindows();
                    panelScroll.Maximum = 6;

                    break;

            }
        }

        /// <summary>
        /// Every label and tooltip is filled from Localization.LocalStrs by key, so the strings
        /// follow whatever language that class is set to.
        /// </summary>
        public void SetLanguage(int language)
        {

            lb1.Content = Localization.LocalStrs.Str("strPPlb1");
            lb2.Content = Localization.LocalStrs.Str("strPPlb2");
            lb3.Content = Localization.LocalStrs.Str("strPPlb3");
            lb4.Content = Localization.LocalStrs.Str("strPPlb4");
            lb5.Content = Localization.LocalStrs.Str("strPPlb5");
            t66.Text = Localization.LocalStrs.Str("strPPt66");

            ExitStudyBtn.ToolTip = Localization.LocalStrs.Str("strPPmnExit");

            SelectAllText.Content = Localization.LocalStrs.Str("strPPSelectAll");
            mnlb2.Content = Localization.LocalStrs.Str("strPPmnlb2");

            mnlb3.Content = Localization.LocalStrs.Str("strPPmnlb3");
            mnSepaLabel.Content = Localization.LocalStrs.Str("strPPmnSepaLabel");
            mnSyncLabel.Content = Localization.LocalStrs.Str("strPPmnSyncLabel");
            mnEnablePILabel.Content = Localization.LocalStrs.Str("strPPmnEnablePI");
            mnDisablePILabel.Content = Localization.LocalStrs.Str("strPPmnDisablePI");

            txtPPTitle.Text = Localization.LocalStrs.Str("strPPTitle");
        }
        /// <summary>
        /// Puts the given InkCanvas into board penNo's ink Viewbox, replacing any canvas already
        /// there.
        /// </summary>
        public void Attach_InkPage(int penNo, InkCanvas ip, Color penColor)
        {
            // Numbers outside 0 to MaxPenNumber - 1 are ignored without a message.
            if (penNo < 0 || penNo >= MaxPenNumber) return;
            Grid penpanel = (PenPanels.Children[penNo] as Viewbox).Child as Grid;
            Viewbox vb_Ink = penpanel.Children[padInkViewbox] as Viewbox;
            // The canvas being replaced is re-enabled before it is removed.
            if (vb_Ink.Child != null) vb_Ink.Child.IsEnabled = true;

            try
            {
                // Clearing Child first releases the old canvas; assigning an element that already
                // has another logical parent throws in WPF, and that case is caught and shown in a
                // message box.
                vb_Ink.Child = null;
                vb_Ink.Child = ip;
            }
            catch (Exception e) { MessageBox.Show(" <Exception Attach_InkPage> - " + e.Message + ""); }
        }
        /// <summary>
        /// Removes the board's canvas, re-enables it, and resets the board background to a faint
        /// white.
        /// </summary>
        public void Detach_InkPage(int penNo)
        {
            if (penNo < 0 || penNo >= MaxPenNumber) return;
            Grid penpanel = (PenPanels.Children[penNo] as Viewbox).Child as Grid;
            Viewbox vb_Ink = penpanel.Children[padInkViewbox] as Viewbox;
            InkCanvas ic = vb_Ink.Child as InkCanvas;
            if (ic != null) ic.IsEnabled = true;
            vb_Ink.Child = null;

            // A fresh brush is created each time, so setting its Opacity to 0.1 affects only this
            // board.
            penpanel.Background = new SolidColorBrush(Colors.White);
            penpanel.Background.Opacity = 0.1;
        }
        /// <summary>
        /// Unlike Detach_InkPage, this neither re-enables the removed canvases nor resets board
        /// backgrounds; UpdateLayout makes the cleared Viewboxes measure at once.
        /// </summary>
        public void DetachAll_InkPage()
        {
            for (int i = 0; i < MaxPenNumber; i++)
            {
                Grid penpanel = (PenPanels.Children[i] as Viewbox).Child as Grid;
                Viewbox vb_Ink = penpanel.Children[padInkViewbox] as Viewbox;

                vb_Ink.Child = null;
            }

            PenPanels.UpdateLayout();
        }
        /// <summary>
        /// Pen connection is shown by the pen icon's opacity: 1 when on, 0.2 when off.
        /// </summary>
        public void LED_ConnectedPen(int penNo, bool LED_onoff)
        {
            int i = penNo;//0~31

            if (i < 0 || i >= MaxPenNumber) return;
            Grid penpanel = (PenPanels.Children[i] as Viewbox).Child as Grid;
            StackPanel st_tool = penpanel.Children[padSpToolbar] as StackPanel;
            if (LED_onoff) (st_tool.Children[IdPenImage] as Image).Opacity = 1;
            else (st_tool.Children[IdPenImage] as Image).Opacity = 0.2;
        }
        public void LED_Battery(int penNo, int level)
        {
        }
        /// <summary>
        /// Same opacity scheme on the tablet icon; IsTabletConnected and Get_LoginStateOfStudents
        /// read this opacity back, so only exactly 1 counts as online.
        /// </summary>
        public void GroupStudy_TabletConnected(int TabNo, bool Online, string loginname = null)
        {
            if (TabNo < 0 || TabNo >= MaxPenNumber) return;
            Grid penpanel = (PenPanels.Children[TabNo] as Viewbox).Child as Grid;
            StackPanel st_tool = penpanel.Children[padSpToolbar] as StackPanel;
            if (Online) (st_tool.Children[IdTabImage] as Image).Opacity = 1;
            else (st_tool.Children[IdTabImage] as Image).Opacity = 0.2;
        }

        /// <summary>
        /// Scans every child of PenPanels, not only the first MaxPenNumber, and returns true as
        /// soon as one tablet icon is fully opaque.
        /// </summary>
        public bool Get_LoginStateOfStudents()
        {
            foreach (Viewbox vb in PenPanels.Children)
            {
                StackPanel st_tool = ((vb.Child as Grid).Children[padSpToolbar] as StackPanel);
                if (((Image)(st_tool.Children[IdTabImage])).Opacity == 1) return true;
            }

            return false;
        }

        /// <summary>
        /// No range check: an out-of-range index or a missing toolbar throws inside the try and
        /// yields false.
        /// </summary>
        public bool IsTabletConnected(int tabno)
        {
            try
            {
                Grid penpanel = (PenPanels.Children[tabno] as Viewbox).Child as Grid;
                StackPanel st_tool = penpanel.Children[padSpToolbar] as StackPanel;
                if (((Image)(st_tool.Children[IdTabImage])).Opacity == 1) return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// The text brush doubles as the connection type, Black for Wi-Fi and Red otherwise, which
        /// IsTabletConnectedByWIFI compares by reference; any failure, such as a bad index, is
        /// swallowed.
        /// </summary>
        public void GroupStudy_SetTabletName(int TabNo, string TabletName, bool IsWIFITablet = true)
        {
            try
            {
                Grid penpanel = (PenPanels.Children[TabNo] as Viewbox).Child as Grid;
                StackPanel st_tool = penpanel.Children[padSpToolbar] as StackPanel;
                TextBlock tb = (TextBlock)(st_tool.Children[IdGroupLoginName]);
                tb.Text = TabletName;
                if (IsWIFITablet) tb.Foreground = Brushes.Black;
                else tb.Foreground = Brushes.Red;
            }
            catch { }
        }

        /// <summary>
        /// Returns null when the board or its name block cannot be reached.
        /// </summary>
        public string GroupStudy_GetTabletName(int TabNo)
        {
            try
            {
                Grid penpanel = (PenPanels.Children[TabNo] as Viewbox).Child as Grid;
                StackPanel st_tool = (StackPanel)(penpanel.Children[padSpToolbar]);
                var tb = (TextBlock)(st_tool.Children[IdGroupLoginName]);
                return tb.Text;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Returns 0 for a Black name brush, 1 for Red, and -1 for any other brush or a failure.
        /// The check compares against the shared Brushes instances that GroupStudy_SetTabletName
        /// assigns.
        /// </summary>
        public int IsTabletConnectedByWIFI(int TabNo)
        {
            try
            {
                Grid penpanel = (PenPanels.Children[TabNo] as Viewbox).Child as Grid;
                StackPanel st_tool = penpanel.Children[padSpToolbar] as StackPanel;
                TextBlock tb = (TextBlock)(st_tool.Children[IdGroupLoginName]);
                if (tb.Foreground == Brushes.Black) return 0;
                else if (tb.Foreground == Brushes.Red) return 1;
            }
            catch { }
            return -1;
        }

        /// <summary>
        /// Tag holds the board index set in initialize_GroupStudyConnectComponent as a boxed int,
        /// so the unboxing cast needs it to be an int.
        /// </summary>
        private void fullscreen_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.StudyOneToOneMode, (int)(sender as Image).Tag);
            PenPanelEvent(eData);
        }

        /// <summary>
        /// Marks the event handled so the click does not bubble further up.
        /// </summary>
        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.AutoConnectWithStatus, (int)(sender as TextBlock).Tag);
            PenPanelEvent(eData);
            e.Handled = true;
        }

        /// <summary>
        /// Only recolors the toolbar: light green when checked, slate gray when not.
        /// </summary>
        private void CheckButton_Click(object sender, RoutedEventArgs e)
        {
            Set_ColorOfLabel((int)(sender as CheckBox).Tag);
            e.Handled = true;
        }

        /// <summary>
        /// Changing IsChecked in code does not raise Click, so this method leaves the toolbar color
        /// as it was.
        /// </summary>
        public void TogglePenChecked(int penNumber)
        {
            Grid penpanel = (PenPanels.Children[penNumber] as Viewbox).Child as Grid;
            StackPanel st_tool = penpanel.Children[padSpToolbar] as StackPanel;
            if ((st_tool.Children[IdBoxSelected] as CheckBox).IsChecked.Value) (st_tool.Children[IdBoxSelected] as CheckBox).IsChecked = false;
            else (st_tool.Children[IdBoxSelected] as CheckBox).IsChecked = true;
        }

        /// <summary>
        /// IsChecked.Value throws if the box is in its indeterminate state.
        /// </summary>
        public bool IsPenChecked(int penNumber)
        {
            Grid penpanel = (PenPanels.Children[penNumber] as Viewbox).Child as Grid;
            StackPanel st_tool = penpanel.Children[padSpToolbar] as StackPanel;
            return (st_tool.Children[IdBoxSelected] as CheckBox).IsChecked.Value;
        }

        /// <summary>
        /// Checks or clears every active board and recolors each toolbar, then swaps the button's
        /// localized text and color.
        /// </summary>
        private void SelectALLGroupBtn_Click(object sender, RoutedEventArgs e)
        {
            if (_allSelected)
            {
                _allSelected = false;
                for (int i = 0; i < MaxPenNumber; i++)
                {
                    Set_CheckBoxChecked(i, false);
                    Set_ColorOfLabel(i);
                }
                SelectAllText.Content = Localization.LocalStrs.Str("strPPSelectAll");
                SelectAllText.Foreground = Brushes.White;
            }
            else
            {
                _allSelected = true;
                for (int i = 0; i < MaxPenNumber; i++)
                {
                    Set_CheckBoxChecked(i, true);
                    Set_ColorOfLabel(i);
                }
                SelectAllText.Content = Localization.LocalStrs.Str("strPPDeselectAll");
                SelectAllText.Foreground = Brushes.Blue;
            }
        }
        private void Set_CheckBoxChecked(int penNumber, bool value)
        {
            Grid penpanel = (PenPanels.Children[penNumber] as Viewbox).Child as Grid;
            StackPanel st_tool = penpanel.Children[padSpToolbar] as StackPanel;
            (st_tool.Children[IdBoxSelected] as CheckBox).IsChecked = value;
        }
        /// <summary>
        /// Reads the check box of the given board and paints its toolbar to match.
        /// </summary>
        private void Set_ColorOfLabel(int penNumber)
        {
            Grid penpanel = (PenPanels.Children[penNumber] as Viewbox).Child as Grid;
            StackPanel st_tool = penpanel.Children[padSpToolbar] as StackPanel;
            if ((st_tool.Children[IdBoxSelected] as CheckBox).IsChecked.Value) (penpanel.Children[padSpToolbar] as StackPanel).Background = Brushes.LightGreen;
            else (penpanel.Children[padSpToolbar] as StackPanel).Background = Brushes.LightSlateGray;
        }
        /// <summary>
        /// Paging is only requested through PenPanelEvent; no page state is held in this control.
        /// </summary>
        private void PrevBtn_Click(object sender, RoutedEventArgs e)
        {
            PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.PrevPage);
            PenPanelEvent(eData);
            e.Handled = true;
        }
        private void NextBtn_Click(object sender, RoutedEventArgs e)
        {
            PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.NextPage);
            PenPanelEvent(eData);
            e.Handled = true;
        }
        private void ExitStudyBtn_Click(object sender, RoutedEventArgs e)
        {
            PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.Exit);
            PenPanelEvent(eData);
        }
        /// <summary>
        /// The button's Tag is cast to string and sent as the login name; a Tag of another type
        /// throws here.
        /// </summary>
        private void SaveAsBtn_Click(object sender, RoutedEventArgs e)
        {
            string loginname = (string)(sender as Button).Tag;
            PenPanelEventArgs eData = new PenPanelEventArgs(loginname, enGroupStudyButton.SaveMemberPDF);
            PenPanelEvent(eData);
        }

        /// <summary>
        /// Turning sync on needs the user's confirmation in OnSync_Duplicate; turning it off
        /// happens at once.
        /// </summary>
        private void ppSyncMovePageBtn_Click(object sender, RoutedEventArgs e)
        {
            if (IsEnabledMovePageWithMaster == false)
            {
                OnSync_Duplicate();
            }
            else
            {
                OffSync_Duplicate();
            }
        }

        /// <summary>
        /// If the user answers No, nothing changes and no event is raised.
        /// </summary>
        private void OnSync_Duplicate()
        {

            MessageBoxResult result = MessageBox.Show(Localization.LocalStrs.Str("strPPsyncDup"), "Warning", MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                IsEnabledMovePageWithMaster = true;
                mnSyncImage.Visibility = Visibility.Visible;
                mnSyncLabel.Visibility = Visibility.Visible;

                mnSepaImage.Visibility = Visibility.Collapsed;
                mnSepaLabel.Visibility = Visibility.Collapsed;
                PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.SyncedMovePage);
                PenPanelEvent(eData);
            }
        }
        /// <summary>
        /// Shows the separate-pages icon and label and tells the host with SeperatedMovePage.
        /// </summary>
        private void OffSync_Duplicate()
        {
            if (IsEnabledMovePageWithMaster == true)
            {
                IsEnabledMovePageWithMaster = false;

                mnSyncImage.Visibility = Visibility.Collapsed;
                mnSyncLabel.Visibility = Visibility.Collapsed;

                mnSepaImage.Visibility = Visibility.Visible;
                mnSepaLabel.Visibility = Visibility.Visible;
                PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.SeperatedMovePage);
                PenPanelEvent(eData);
            }
        }

        /// <summary>
        /// Sets the size of the container that holds all boards; board sizes are set separately by
        /// adjust_PenPanel.
        /// </summary>
        void adjust_PenPanel_Size(double width, double height)
        {
            PenPanels.Width = width;
            PenPanels.Height = height;
        }

        /// <summary>
        /// Resizes only the first MaxPenNumber boards, then returns to the top: the margin is
        /// cleared and the scroll value reset to 0, so ScrollBar_ValueChanged cannot leave an old
        /// offset.
        /// </summary>
        void adjust_PenPanel(double width, double height)
        {
            for (int i = 0; i < MaxPenNumber; i++)
            {
                (PenPanels.Children[i] as Viewbox).Width = width;
                (PenPanels.Children[i] as Viewbox).Height = height;
            }
            PenPanels.Margin = new Thickness(0);

            panelScroll.Value = 0;
            PenPanels.UpdateLayout();
        }

        /// <summary>
        /// Button Tag "2" gives two boards of 680 by 1000 side by side, "4" gives a 2 by 2 grid of
        /// 680 by 500, and any other tag restores the full layout. The scroll bar is hidden first,
        /// and Reset_PenPanels shows it again for the counts that need it.
        /// </summary>
        void screenBtn_Click(object sender, RoutedEventArgs e)
        {
            string cmd = (string)(sender as Button).Tag;
            panelScroll.Visibility = Visibility.Collapsed;

            switch (cmd)
            {
                case "2":
                    adjust_PenPanel_Size(1360, 1000);
                    adjust_PenPanel(680, 1000);
                    divideButton = 2;
                    OnOff_PenPanel_Group();
                    break;
                case "4":
                    adjust_PenPanel_Size(1360, 1000);
                    adjust_PenPanel(680, 500);
                    divideButton = 4;
                    OnOff_PenPanel_Group();
                    break;
                default:
                    Reset_PenPanels();
                    break;
            }
            this.UpdateLayout();
        }

        /// <summary>
        /// Shows at most divideButton boards: checked boards first in index order, then unchecked
        /// ones to fill the remaining slots. With 4 slots and boards 3 and 10 checked, it shows 3,
        /// 10, 0 and 1. When folded it shows 3, 10, 0 and 7.
        /// </summary>
        void OnOff_PenPanel_Group()
        {
            // Every board is collapsed first, so only the ones picked below end up visible.
            for (int i = 0; i < PenPanels.Children.Count; i++) PenPanels.Children[i].Visibility = Visibility.Collapsed;
            List<int> NotCheckedList = new List<int>();
            List<int> CheckedList = new List<int>();

            for (int i = 0; i < MaxPenNumber; i++)
            {
                // Folded boards 1 to 6 are filed as unchecked even when checked, and the fill loop
                // below skips them, so they never show.
                if (_isDefaultPenWindowsFolded && i > 0 && i < 7)
                {
                    NotCheckedList.Add(i);
                }
                else
                {
                    if (IsPenChecked(i)) CheckedList.Add(i);
                    else NotCheckedList.Add(i);
                }

            }

            // Slots left to fill: the split count when it is 2 or 4, otherwise every active board.
            int tempDivideButton;
            if (divideButton <= 4) tempDivideButton = divideButton;
            else tempDivideButton = MaxPenNumber;

            // Checked boards take the first slots in index order, each using up one slot.
            for (int i = 0; i < divideButton; i++)
            {
                if (i < CheckedList.Count)
                {
                    int ii = CheckedList[i];
                    PenPanels.Children[ii].Visibility = Visibility.Visible;
                    tempDivideButton--;
                }
                else
                {
                    break;
                }
            }
            // Remaining slots go to unchecked boards in index order; with 2 slots and only board 5
            // checked, one slot is left and board 0 fills it.
            if (tempDivideButton > 0)
            {
                for (int j = 0; j < NotCheckedList.Count; j++)
                {
                    int jj = NotCheckedList[j];
                    if (_isDefaultPenWindowsFolded && jj > 0 && jj < 7)
                    {
                        continue;
                    }

                    PenPanels.Children[jj].Visibility = Visibility.Visible;
                    tempDivideButton--;
                    if (tempDivideButton > 0) continue;
                    else break;
                }
            }
        }
        /// <summary>
        /// Returns the lowest checked board index, or -1 when none is checked.
        /// </summary>
        public int Get_CheckedMemberNumber()
        {
            for (int i = 0; i < MaxPenNumber; i++)
            {
                if (IsPenChecked(i)) return i;
            }
            return -1;
        }

        /// <summary>
        /// No is the default button; only checked boards that hold an InkCanvas lose their strokes.
        /// </summary>
        private void EraseALLGroupBtn_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = MessageBox.Show(Localization.LocalStrs.Str("strPPClearInk"), "Confirm", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
            if (result == MessageBoxResult.No)
            {
                return;
            }
            for (int i = 0; i < MaxPenNumber; i++)
            {
                Grid penpanel = (PenPanels.Children[i] as Viewbox).Child as Grid;
                Viewbox vb_ink = penpanel.Children[padInkViewbox] as Viewbox;
                InkCanvas ic = vb_ink.Child as InkCanvas;
                if (ic != null && IsPenChecked(i))
                    ic.Strokes.Clear();
            }
        }

        /// <summary>
        /// Opens a folder picker starting in the user's documents folder. On OK, one SaveMemberPDF
        /// event is raised per checked board, each carrying the board index as text and the chosen
        /// folder in FolderPath; Cancel raises nothing.
        /// </summary>
        private void SaveALLGroupBtn_Click(object sender, RoutedEventArgs e)
        {
            CommonOpenFileDialog dlg = new CommonOpenFileDialog();
            dlg.Title = Localization.LocalStrs.Str("strPPDlgTitle");
            dlg.IsFolderPicker = true;
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            dlg.AddToMostRecentlyUsedList = false;
            dlg.AllowNonFileSystemItems = false;
            dlg.DefaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.EnsureFileExists = true;
            dlg.EnsurePathExists = true;
            dlg.EnsureReadOnly = false;
            dlg.EnsureValidNames = true;
            dlg.Multiselect = false;
            dlg.ShowPlacesList = true;

            if (dlg.ShowDialog() == CommonFileDialogResult.Ok)
            {
                for (int i = 0; i < MaxPenNumber; i++)
                {
                    if (IsPenChecked(i))
                    {
                        string loginname = i.ToString();
                        PenPanelEventArgs eData = new PenPanelEventArgs(loginname, enGroupStudyButton.SaveMemberPDF);
                        // With IsFolderPicker set, FileName is the chosen folder's path.
                        eData.FolderPath = dlg.FileName;
                        PenPanelEvent(eData);
                    }
                }
            }
        }

        /// <summary>
        /// Each scroll step moves the boards up by 250, the board height in the 32, 36 and 40
        /// layouts; a value of 2 gives a top margin of -500.
        /// </summary>
        private void ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Thickness t = PenPanels.Margin;
            t.Top = -(e.NewValue * 250);
            PenPanels.Margin = t;
        }

        /// <summary>
        /// Board 0's toolbar already carries the pen, tab and push images from the markup, and
        /// their sources are cloned for every other board. Each image, name block, full-screen
        /// image and check box gets its board index in Tag, which the click handlers pass on to the
        /// host.
        /// </summary>
        void initialize_GroupStudyConnectComponent()
        {
            Grid pp = (PenPanels.Children[0] as Viewbox).Child as Grid;
            StackPanel st_tool = pp.Children[padSpToolbar] as StackPanel;

            st_tool.Background = Brushes.LightSlateGray;
            (st_tool.Children[IdPenImage] as Image).Tag = 0;
            (st_tool.Children[IdPenImage] as Image).MouseLeftButtonUp += Penimg_MouseLeftButtonUp;

            (st_tool.Children[IdTabImage] as Image).Tag = 0;
            (st_tool.Children[IdTabImage] as Image).MouseLeftButtonUp += Tabimg_MouseLeftButtonUp;

            (st_tool.Children[IdPushImage] as Image).Tag = 0;
            (st_tool.Children[IdPushImage] as Image).MouseLeftButtonUp += Pushimg_MouseLeftButtonUp;

            (st_tool.Children[IdGroupLoginName] as TextBlock).Tag = 0;
            (st_tool.Children[IdFullScreen] as Image).Tag = 0;
            (st_tool.Children[IdBoxSelected] as CheckBox).Tag = 0;

            // With 16 or fewer boards the tab and push icons are kept almost invisible and
            // disabled, so they take no clicks.
            if (MaxPenNumber <= 16)
            {
                (st_tool.Children[IdTabImage] as Image).Opacity = 0.01;
                (st_tool.Children[IdTabImage] as Image).IsEnabled = false;

                (st_tool.Children[IdPushImage] as Image).Opacity = 0.01;
                (st_tool.Children[IdPushImage] as Image).IsEnabled = false;

            }

            // Runs over every child of PenPanels, not only the first MaxPenNumber.
            for (int i = 1; i < PenPanels.Children.Count; i++)
            {
                Grid pp_member = (PenPanels.Children[i] as Viewbox).Child as Grid;
                StackPanel st_tool_member = pp_member.Children[padSpToolbar] as StackPanel;
                // Each board gets new Image elements, since a WPF element can sit in only one
                // parent.
                Image img_push = new Image();
                img_push.Width = 24;
                img_push.Height = 24;
                img_push.Stretch = Stretch.Fill;
                img_push.StretchDirection = StretchDirection.Both;
                img_push.Margin = new Thickness(30, 0, 0, 0);

                img_push.Source = (st_tool.Children[IdPushImage] as Image).Source.Clone();
                if (MaxPenNumber <= 16)
                {
                    img_push.Opacity = 0.01;
                    img_push.IsEnabled = false;
                }
                else
                {
                    // When usable, the icon starts at the offline opacity of 0.2 and gets the
                    // click handler.
                    img_push.Opacity = 0.2;
                    img_push.MouseLeftButtonUp += Pushimg_MouseLeftButtonUp;
                }
                img_push.Tag = i;
                // Inserting at the front in the order push, tab, pen leaves pen, tab and push at
                // indexes 0, 1 and 2 and moves the markup's existing children back by three, which
                // is what IdGroupLoginName, IdFullScreen and IdBoxSelected expect.
                st_tool_member.Children.Insert(0, img_push);

                Image img_tab = new Image();
                img_tab.Width = 24;
                img_tab.Height = 24;
                img_tab.Stretch = Stretch.Fill;
                img_tab.StretchDirection = StretchDirection.Both;
                img_tab.Margin = new Thickness(6, 0, 0, 0);

                img_tab.Source = (st_tool.Children[IdTabImage] as Image).Source.Clone();
                if (MaxPenNumber <= 16)
                {
                    img_tab.Opacity = 0.01;
                    img_tab.IsEnabled = false;
                }
                else
                {
                    img_tab.Opacity = 0.2;
                    img_tab.MouseLeftButtonUp += Tabimg_MouseLeftButtonUp;
                }
                img_tab.Tag = i;
                st_tool_member.Children.Insert(0, img_tab);

                Image img_pen = new Image();
                img_pen.Width = 24;
                img_pen.Height = 24;
                img_pen.Stretch = Stretch.Fill;
                img_pen.StretchDirection = StretchDirection.Both;
                img_pen.Margin = new Thickness(5, 0, 0, 0);

                img_pen.Source = (st_tool.Children[IdPenImage] as Image).Source.Clone();


                // Pen icons stay clickable whatever the board count and start at the off opacity
                // of 0.2.
                img_pen.Opacity = 0.2;

                img_pen.Tag = i;
                img_pen.MouseLeftButtonUp += Penimg_MouseLeftButtonUp;
                st_tool_member.Children.Insert(0, img_pen);


                (st_tool_member.Children[IdGroupLoginName] as TextBlock).Tag = i;
                (st_tool_member.Children[IdFullScreen] as Image).Tag = i;
                (st_tool_member.Children[IdBoxSelected] as CheckBox).Tag = i;
                st_tool_member.Background = Brushes.LightSlateGray;


            }

        }

        /// <summary>
        /// Requests PullInkStrokes_One for the board index in Tag, passed as LayerNumber.
        /// </summary>
        private void Penimg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.PullInkStrokes_One);
            eData.LayerNumber = (int)(sender as Image).Tag;
            PenPanelEvent(eData);
        }
        /// <summary>
        /// Requests PullScreen_One for the board index in Tag.
        /// </summary>
        private void Tabimg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.PullScreen_One);
            eData.LayerNumber = (int)(sender as Image).Tag;
            PenPanelEvent(eData);

        }
        /// <summary>
        /// Requests PushScreen_One for the board index in Tag.
        /// </summary>
        private void Pushimg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.PushScreen_One);
            eData.LayerNumber = (int)(sender as Image).Tag;
            PenPanelEvent(eData);
        }

        /// <summary>
        /// The visible icon shows the current state: if the enable icon is showing, a click
        /// switches to the disable icon and raises PenInputDisabled, and the reverse raises
        /// PenInputEnabled.
        /// </summary>
        private void ppPenInputControlBtn_Click(object sender, RoutedEventArgs e)
        {
            if (mnEnablePenInput.Visibility == Visibility.Visible)
            {
                mnEnablePenInput.Visibility = Visibility.Collapsed;
                mnEnablePILabel.Visibility = Visibility.Collapsed;
                mnDisablePenInput.Visibility = Visibility.Visible;
                mnDisablePILabel.Visibility = Visibility.Visible;
                PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.PenInputDisabled);
                PenPanelEvent(eData);
            }
            else
            {
                mnEnablePenInput.Visibility = Visibility.Visible;
                mnEnablePILabel.Visibility = Visibility.Visible;
                mnDisablePenInput.Visibility = Visibility.Collapsed;
                mnDisablePILabel.Visibility = Visibility.Collapsed;
                PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.PenInputEnabled);
                PenPanelEvent(eData);
            }

        }

        /// <summary>
        /// Sets the same icons from outside without raising any event, so the button can be matched
        /// to a state the host already has.
        /// </summary>
        public void Set_PenInputControlBtn(bool InkChatEnabled)
        {
            if (InkChatEnabled == false)
            {
                mnEnablePenInput.Visibility = Visibility.Collapsed;
                mnEnablePILabel.Visibility = Visibility.Collapsed;
                mnDisablePenInput.Visibility = Visibility.Visible;
                mnDisablePILabel.Visibility = Visibility.Visible;
            }
            else
            {
                mnEnablePenInput.Visibility = Visibility.Visible;
                mnEnablePILabel.Visibility = Visibility.Visible;
                mnDisablePenInput.Visibility = Visibility.Collapsed;
                mnDisablePILabel.Visibility = Visibility.Collapsed;
            }

        }

        /// <summary>
        /// Raises P2PMonitor; for 8 and 36 boards Reset_PenPanels disables this button.
        /// </summary>
        private void wifiDicaboardBtn_Click(object sender, RoutedEventArgs e)
        {

            PenPanelEventArgs eData = new PenPanelEventArgs(enGroupStudyButton.P2PMonitor);
            PenPanelEvent(eData);

        }

        /// <summary>
        /// Replaces the Wi-Fi icon with the given barcode image and thickens the button border;
        /// InvalidateMeasure makes the button size itself again for the new content.
        /// </summary>
        public void SetDicaboardBarcodeImage(BitmapSource barCode)
        {
            wfWIFIimage.Visibility = Visibility.Collapsed;
            wf2DBarcodeImage.Visibility = Visibility.Visible;
            wf2DBarcodeImage.Source = barCode;
            wifiDicaboardBtn.BorderThickness = new Thickness(10);
            wifiDicaboardBtn.InvalidateMeasure();
        }

        /// <summary>
        /// Shows the two messages in red on a white button and pushes the page buttons down by 10.
        /// </summary>
        public void SetDicaboardMessage(string ip_message, string logname_message)
        {
            lbWFDicaboardIP.Foreground = Brushes.Red;
            lbWFLoginName.Foreground = Brushes.Red;
            wifiDicaboardBtn.Background = Brushes.White;
            lbWFDicaboardIP.Content = ip_message;
            lbWFLoginName.Content = logname_message;

            stPrevNext.Margin = new Thickness(0, 10, 0, 0);
            wifiDicaboardBtn.InvalidateMeasure();
        }
        /// <summary>
        /// Flips the fold flag and applies it at once.
        /// </summary>
        private void btnFold1to6_Click(object sender, RoutedEventArgs e)
        {
            if (_isDefaultPenWindowsFolded) _isDefaultPenWindowsFolded = false;
            else _isDefaultPenWindowsFolded = true;
            refresh_foldedPenWindows();
        }

        /// <summary>
        /// Hides or shows boards 1 to 6 and swaps the button content pairs, children 0 and 1
        /// against 2 and 3. Folding lowers the scroll maximum by one row: 36 boards go from 5 to 4,
        /// other counts from 6 to 5. Unfolding shows boards 1 to 6 again whatever split view is
        /// active.
        /// </summary>
        private void refresh_foldedPenWindows()
        {
            StackPanel sp = btnFold1to6.Content as StackPanel;
            if(_isDefaultPenWindowsFolded)
            {
                for (int i = 1; i < 7; i++) PenPanels.Children[i].Visibility = Visibility.Collapsed;
                sp.Children[0].Visibility = Visibility.Collapsed;
                sp.Children[1].Visibility = Visibility.Collapsed;
                sp.Children[2].Visibility = Visibility.Visible;
                sp.Children[3].Visibility = Visibility.Visible;
                if (MaxPenNumber == 36) panelScroll.Maximum = 4;
                else panelScroll.Maximum = 5;
            }
            else
            {
                for (int i = 1; i < 7; i++) PenPanels.Children[i].Visibility = Visibility.Visible;
                sp.Children[0].Visibility = Visibility.Visible;
                sp.Children[1].Visibility = Visibility.Visible;
                sp.Children[2].Visibility = Visibility.Collapsed;
                sp.Children[3].Visibility = Visibility.Collapsed;
                if (MaxPenNumber == 36) panelScroll.Maximum = 5;
                else panelScroll.Maximum = 6;
            }
        }

    }
}
