using System.Windows.Controls;

namespace EasyDocuments
{
    /// <summary>
    /// The editing mode of a document's pages, by the numbers of InkCanvasEditingMode: None is
    /// the hand (the mouse moves the page, nothing is inked).
    /// </summary>
    public enum enInkPageEditingMode
    {
        None = InkCanvasEditingMode.None,
        Ink = InkCanvasEditingMode.Ink,
        GestureOnly = InkCanvasEditingMode.GestureOnly,
        InkAndGesture = InkCanvasEditingMode.InkAndGesture,
        Select = InkCanvasEditingMode.Select,
        EraseByPoint = InkCanvasEditingMode.EraseByPoint,
        EraseByStroke = InkCanvasEditingMode.EraseByStroke
    }

    /// <summary>
    /// A tool button of the toolbar or the smart paper's toolpad, run by InkDocument.BTN_Dispatcher.
    /// MouseMode is the hand and PenMode inking again; PenLine, PenPen and PenBrush are the tip
    /// sizes 1, 2 and 3; the colour names set the ink colour (PenGreen, PenYellow and PenBlue the
    /// light ones); the Pen* styles set the tip; BTN_Draw* draw the next stroke as a shape.
    /// enCurrentPenType_C and _E are the ink-media player's names of the pen and the highlighter.
    /// </summary>
    public enum BTN_Command
    {
        MouseMode = 0,
        PenMode,
        BTN_pencil,
        enCurrentPenType_C = BTN_pencil,
        BTN_Highlighter,
        enCurrentPenType_E = BTN_Highlighter,
        DRAG,
        Eraser,
        ClearAll,
        PenLine,
        PenPen,
        PenBrush,
        Black,
        White,
        Red,
        Coral,
        Yellow,
        Green,
        Blue,
        DarkBlue,
        Purple,
        Pink,
        PenGreen,
        PenYellow,
        PenBlue,
        PenPenbic,
        PenMarker,
        PenCRayon,
        PenCrayonic,
        PenTetra,
        PenBstyle,
        PenUstyle,
        PenFat,
        BTN_DrawLn,
        BTN_DrawTriangle,
        BTN_DrawRect,
        BTN_DrawCircle
    }
}
