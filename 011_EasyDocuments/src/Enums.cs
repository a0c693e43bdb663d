namespace EasyDocuments
{
    /// <summary>
    /// Paper size of a document. 0 is A4 and 1 is A3, as ConfigrationDialog's paper-size list
    /// (CNF_PaperSize) numbers them; A4_PAPER is the other name of A4.
    /// </summary>
    public enum enPaperSize
    {
        A4 = 0,
        A4_PAPER = A4,
        A3 = 1,
        A5 = 2,
        LETTER_PAPER = 3,
        papersizeCurrentPageSize = 4
    }

    /// <summary>
    /// Landscape is a page wider than high (1123 x 794 at 96 dpi for A4). HORIZONTAL and
    /// PaperDirectionLandScape are other names of it; Potrate is the upright page.
    /// </summary>
    public enum enPaperDirection
    {
        Landscape = 0,
        HORIZONTAL = Landscape,
        PaperDirectionLandScape = Landscape,
        Potrate = 1
    }

    public enum enDocumentType
    {
        Generic = 0,
        Layer = 1,
        enImageDocument = 2
    }

    /// <summary>
    /// What an InkPageEventArgs reports. The pd* members come from the document's pages (pen and
    /// eraser input, ink settings) through InkDocument.InkRecEvent; the others are the stroke
    /// player's own messages.
    /// </summary>
    public enum en_InkPageEvent
    {
        none = 0,
        pdPenDown,
        pdPenMove,
        pdPenUp,
        pdEraseStart,
        pdErasing,
        pdErasingDone,
        pdStrokeErase,
        pdBTN_Clear,
        pdPenTypeChanged,
        pdInkColorChanged,
        pdInkTipChanged,
        penDown,
        penMove,
        penUp,
        changePenType,
        changeInkColor,
        changeInkSize,
        notestroke_finished
    }

    /// <summary>
    /// Curtain drawn over a page. NONE, SPOTLIGHT and MAGICEYE are the tool names of none,
    /// spotlight_on_dark and magicScope; Opaque is the magic scope's opaque cover.
    /// </summary>
    public enum en_CurtainType
    {
        none = 0,
        NONE = none,
        spotlight_on_dark = 1,
        SPOTLIGHT = spotlight_on_dark,
        spotlight_on_image = 2,
        sliding_curtain = 3,
        magicScope = 4,
        MAGICEYE = magicScope,
        Opaque = magicScope,
        magniScope = 5
    }

    /// <summary>
    /// Command of an InkDocumentEventArgs raised through InkDocument.InkDocuEvent: _P_ChangeDoc
    /// when the document's current page changed, _P_HistoryChanged when its undo steps changed;
    /// the annotation commands (_P_AnnotCreated, _P_LinkGoto, _P_Toolpad) carry the annotation
    /// element as sender.
    /// </summary>
    public enum enAttrCommand
    {
        _P_ChangeDoc = 0,
        _P_CursorMove,
        _P_Erased,
        _P_ContextMenu,
        _P_Hardkey,
        _P_LayerChanged,
        _P_AnnotCreated,
        _P_LinkGoto,
        _P_Toolpad,
        _P_HistoryChanged
    }

    /// <summary>
    /// Pen type of a document's ink. pen, normal, penDrawing1 and PenBrush name the plain pen;
    /// highlighter, penHighlighter and Marker the highlighter. The value is written as one byte
    /// into ink-media recordings (Ink_Mode token) and read back by the player.
    /// </summary>
    public enum enCurrentPenType : byte
    {
        pen = 0,
        normal = pen,
        penDrawing1 = pen,
        PenBrush = pen,
        highlighter = 1,
        penHighlighter = highlighter,
        Marker = highlighter,
        pointEraser = 2,
        select = 3,
        move = 4
    }
}
