namespace EasyDocuments
{
    /// <summary>
    /// Buttons of the paper toolpad (the ink-tool stickers of the smart paper and the toolpad
    /// annotations made from them). The numbers stand for the printed sticker codes, which are not
    /// known here: the members are numbered from 1 in the order PaperToolpad_Dispatcher lists
    /// them, so that 0 stays "no button". Toolpad numbers of 1000 and above are action links.
    /// </summary>
    public enum enPaperToolpad
    {
        MouseMode = 1, PenMode, Rainbow, Tourbillon, Brids,
        Eraser, EraserStrokes, EraserObjects, EraserArea, ClearAll, Undo, Redo,
        PenLine, PenPen, PenBrush, PenDyna, FluidPen, FluidMarker, FluidBrush,
        Black, White, Red, Coral, Yellow, Green, Blue, DarkBlue, Purple, Pink,
        PenPenbic, PenMarker, PenBrushic, PenCRayon, PenCrayonic, PenTetra, PenBstyle, PenUstyle, PenFat,
        PP_One, PP_Two, PP_Three, PP_Four, PP_Five, PP_Six, PP_Seven, PP_Eight,
        Widget_Magnifier, Widget_Eraser
    }

    /// <summary>
    /// Look of an ink-media annotation: None is the frame it shows while nothing is recorded,
    /// Button the play button it becomes once ink is recorded into it.
    /// </summary>
    public enum enInkMediaBackground
    {
        None = 0,
        Button
    }

    /// <summary>
    /// Drop shadow of a shape path: none, or the direction the shadow falls, in the order of the
    /// shape shadow dialog's frames (0 to 8).
    /// </summary>
    public enum HandiShadowMode
    {
        hdShadowNone = 0,
        hdShadowTopLeft,
        hdShadowTop,
        hdShadowTopRight,
        hdShadowRight,
        hdShadowBottomRight,
        hdShadowBottom,
        hdShadowBottomLeft,
        hdShadowLeft
    }

    /// <summary>Whether an annotation is the document's selected one.</summary>
    public enum enEditingState
    {
        enNoSelect = 0,
        enSelected
    }
}
