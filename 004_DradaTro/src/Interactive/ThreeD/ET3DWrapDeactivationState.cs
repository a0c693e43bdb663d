/*
 * Deactivation states numbered 0 to 2, where uninstantiate comes first and is the default value.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapDeactivationState : int
    {
        ET_3D_Deactivation_Upon_Uninstantiate,
        ET_3D_Deactivation_Upon_Instantiate,
        ET_3D_Deactivation_Upon_Live_Animation,
    }
}
