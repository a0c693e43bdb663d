/*
 * Instance subtypes numbered 0 to 4 with None first, numbered the same way as the configuration
 * subtypes.
 */
namespace DradaTro.Interactive.RichMedia
{
    public enum ETRMWrapInstanceSubtype : int
    {
        ET_RM_Instance_None,
        ET_RM_Instance_3D,
        ET_RM_Instance_Flash,
        ET_RM_Instance_Sound,
        ET_RM_Instance_Video
    }
}
