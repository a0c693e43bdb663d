/*
 * Reading direction, where left to right is 0 and right to left is 1.
 */
namespace DradaTro.Interactive.Navigation
{
    public enum ETViewerDirectionWrap : int
    {
        ET_ViewerDirection_L2R,
        ET_ViewerDirection_R2L,
    }
}
