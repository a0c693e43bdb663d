/*
 * Deactivation triggers, with page close at 0, page invisible at 1 and explicit at 2.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapDeactivationCircumstance : int
    {
        ET_3D_Deactivation_Under_PageClose,
        ET_3D_Deactivation_Under_PageInvisible,
        ET_3D_Deactivation_Under_Explicit,
    }
}
