/*
 * Configuration subtypes numbered 0 to 4 with None first, in the same order as
 * ETRMWrapInstanceSubtype.
 */
namespace DradaTro.Interactive.RichMedia
{
    public enum ETRMWrapConfigurationSubtype : int
    {
        ET_RM_Configuration_None,
        ET_RM_Configuration_3D,
        ET_RM_Configuration_Flash,
        ET_RM_Configuration_Sound,
        ET_RM_Configuration_Video
    }
}
