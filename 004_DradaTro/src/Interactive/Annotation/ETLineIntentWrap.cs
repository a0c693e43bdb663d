/*
 * Line intent values, with Arrow as 0 and Dimension as 1.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETLineIntentWrap : int
    {
        ET_LINEINTENT_Arrow,
        ET_LINEINTENT_Dimension,
    }
}
