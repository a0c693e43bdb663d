/*
 * Annotation subtypes that start with NONE at -1, so the implicit numbering continues at
 * FileAttachment 0 and ends at Watermark 25.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum PDFAnnotationTypeWrap : int
    {
        /// <summary>
        /// The explicit -1 leaves 0 for a real subtype, so default(PDFAnnotationTypeWrap) is
        /// FileAttachment rather than NONE.
        /// </summary>
        ET_ANNOT_NONE = -1,
        ET_ANNOT_FileAttachment,
        ET_ANNOT_Text,
        ET_ANNOT_Widget,
        ET_ANNOT_Movie,
        ET_ANNOT_Caret,
        ET_ANNOT_Circle,
        ET_ANNOT_FreeText,
        ET_ANNOT_Highlight,
        ET_ANNOT_Ink,
        ET_ANNOT_Line,
        ET_ANNOT_Link,
        ET_ANNOT_Polygon,
        ET_ANNOT_Polyline,
        ET_ANNOT_Popup,
        ET_ANNOT_PrinterMark,
        ET_ANNOT_Screen,
        ET_ANNOT_Sound,
        ET_ANNOT_Square,
        ET_ANNOT_Squiggly,
        ET_ANNOT_Stamp,
        ET_ANNOT_StrikeOut,
        ET_ANNOT_ThreeD,
        ET_ANNOT_RichMedia,
        ET_ANNOT_TrapNet,
        ET_ANNOT_Underline,
        ET_ANNOT_Watermark,
    }
}
