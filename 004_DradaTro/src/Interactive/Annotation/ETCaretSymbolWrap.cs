/*
 * Caret symbol choice, with NONE as 0 and P as 1.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETCaretSymbolWrap : int
    {
        ET_CARETSYMBOL_NONE,
        ET_CARETSYMBOL_P,
    }
}
