/*
 * Alignment values, with NONE at 0, NEAR at 1, CENTER at 2 and FAR at 3.
 */
namespace DradaTro.Interactive.RichMedia
{
    public enum ETRMWrapPositionAlign : int
    {
        ET_RM_POSITION_NONE,
        ET_RM_POSITION_NEAR,
        ET_RM_POSITION_CENTER,
        ET_RM_POSITION_FAR,
    }
}
