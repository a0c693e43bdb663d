/*
 * Activation conditions numbered 0 to 3, where None is the last member at 3 rather than the
 * default 0.
 */
namespace DradaTro.Interactive.RichMedia
{
    public enum ETRMWrapActivationCondition : int
    {
        ET_RM_Activation_UseractionOrScript,
        ET_RM_Activation_Receivefocus,
        ET_RM_Activation_Visible,
        ET_RM_Activation_None,
    }
}
