/*
 * Activation states, where instantiate is 0 and live animation is 1.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapActivationState : int
    {
        ET_3D_Activation_Upon_Instantiate,
        ET_3D_Activation_Upon_Live_Animation,
    }
}
