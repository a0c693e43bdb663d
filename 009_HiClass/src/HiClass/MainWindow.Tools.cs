using System;
using System.Windows;
using System.Windows.Media;

using EasyDocuments;
using EasyUIControl;

namespace HiClass
{
    /// <summary>
    /// Ink tools of the shown layer's document: the tool buttons, the inktool_* commands behind
    /// the buttons, shortcuts and paper stickers, and the shape style dialogs.
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Tool buttons
        private void btnPencil_Click(object sender, RoutedEventArgs e)
        {
            inktool_pencil();
        }

        private void btnMarker_Click(object sender, RoutedEventArgs e)
        {
            inktool_Marker();
        }

        private void btnSelector_Click(object sender, RoutedEventArgs e)
        {
            inktool_Selector();
        }

        private void btnHand_Click(object sender, RoutedEventArgs e)
        {
            inktool_Hand();
        }

        private void btnEraserStroke_Click(object sender, RoutedEventArgs e)
        {
            inktool_EraseByStroke();
        }

        /// <summary>
        /// Clears the ink of the shown page; annotations stay. The undo/redo buttons follow.
        /// </summary>
        private void btnClearStroke_Click(object sender, RoutedEventArgs e)
        {
            fnClearStrokes();
            change_UndoRedo_ButtonStatus();
        }
        #endregion

        #region inktool
        private void inktool_pencil()
        {
            PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.BTN_pencil);
        }

        private void inktool_Marker()
        {
            PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.BTN_Highlighter);
        }

        /// <summary>
        /// Selecting and dragging ink and annotations (the drag tool).
        /// </summary>
        private void inktool_Selector()
        {
            PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.DRAG);
        }

        /// <summary>
        /// The hand: no ink; the mouse moves the page.
        /// </summary>
        private void inktool_Hand()
        {
            PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.MouseMode);
        }

        private void inktool_EraseByStroke()
        {
            PenDoc[curLayerNumber].BTN_Dispatcher(BTN_Command.Eraser);
        }

        private void inktool_Black()
        {
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Black);
        }

        private void inktool_Blue()
        {
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Blue);
        }

        private void inktool_Red()
        {
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Red);
        }

        private void inktool_Yellow()
        {
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.Yellow);
        }

        private void inktool_White()
        {
            PenDoc[curLayerNumber].Set_InkTipColor(Colors.White);
        }

        /// <summary>
        /// The colour pad: the ink colour dialog with the custom colours.
        /// </summary>
        private void inktool_ColorPad()
        {
            inktool_shColorDialog();
        }

        /// <summary>
        /// The tip pad: the ink thickness dialog.
        /// </summary>
        private void inktool_TipPad()
        {
            inktool_ThicknessDialog();
        }
        #endregion

        #region Shape style dialogs
        /// <summary>
        /// Shadow preset of the selected shape: the preset number is the shadow mode (0 is none).
        /// </summary>
        private void _shadowDialog_ShapeShadowEvent(ShapeShadowEventArgs e)
        {
            EasyAnnoShapePath eash = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoShapePath;
            if (eash == null) return;

            eash.XPath.SetShadowMode((HandiShadowMode)e.COMMAND);
            eash.XPath.Invalidate();
        }

        /// <summary>
        /// Template of the selected shape. The dialog's 5 x 7 frames (1 to 35) combine a shadow and
        /// a glow: the row is the shadow mode, the column the glow, where column 0 has none and
        /// columns 1 to 6 glow 4 units wide in the glow presets' six colours.
        /// </summary>
        private void _templateDialog_ShapeTemplateEvent(ShapeTemplateEventArgs e)
        {
            EasyAnnoShapePath eash = PenDoc[curLayerNumber]._SelectedAdorner as EasyAnnoShapePath;
            if (eash == null || e.COMMAND < 1) return;

            int row = (e.COMMAND - 1) / 7;
            int column = (e.COMMAND - 1) % 7;
            eash.XPath.SetShadowMode((HandiShadowMode)row);
            if (column == 0)
                eash.XPath.SetGlowThickness(0);
            else
            {
                eash.XPath.SetGlowThickness(4);
                eash.XPath.SetGlowColor(shapegrow[column - 1]);
            }
            eash.XPath.Invalidate();
        }
        #endregion
    }
}
