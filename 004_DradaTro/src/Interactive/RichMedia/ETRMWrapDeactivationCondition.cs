/*
 * Deactivation conditions numbered 0 to 3 in the same order as the activation conditions, with
 * None last at 3.
 */
namespace DradaTro.Interactive.RichMedia
{
    public enum ETRMWrapDeactivationCondition : int
    {
        ET_RM_Deactivation_UseractionOrScript,
        ET_RM_Deactivation_Losefocus,
        ET_RM_Deactivation_Invisible,
        ET_RM_Deactivation_None,
    }
}
