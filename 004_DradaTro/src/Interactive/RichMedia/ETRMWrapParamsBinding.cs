/*
 * Parameter binding, with None at 0, then foreground, background and material at 1 to 3.
 */
namespace DradaTro.Interactive.RichMedia
{
    public enum ETRMWrapParamsBinding : int
    {
        ET_RM_Params_None,
        ET_RM_Params_Foreground,
        ET_RM_Params_Background,
        ET_RM_Params_Material,
    }
}
