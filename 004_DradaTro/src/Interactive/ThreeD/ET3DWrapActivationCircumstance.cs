/*
 * When 3D activation happens: on page open at 0, when the page is visible at 1, and explicitly at
 * 2.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapActivationCircumstance : int
    {
        ET_3D_Activation_Under_PageOpen,
        ET_3D_Activation_Under_PageVisible,
        ET_3D_Activation_Under_Explicit,
    }
}
