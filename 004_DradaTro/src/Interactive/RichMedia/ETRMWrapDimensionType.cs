/*
 * Dimension choice, with NONE at 0, WIDTH at 1 and HEIGHT at 2.
 */
namespace DradaTro.Interactive.RichMedia
{
    public enum ETRMWrapDimensionType : int
    {
        ET_RM_DIMENSION_NONE,
        ET_RM_DIMENSION_WIDTH,
        ET_RM_DIMENSION_HEIGHT,
    }
}
