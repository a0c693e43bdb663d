/*
 * Print scaling, where AppDefault is 0 and so the default value, and None is 1.
 */
namespace DradaTro.Interactive.Navigation
{
    public enum ETPrintScalingWrap : int
    {
        ET_PrintScaling_AppDefault,
        ET_PrintScaling_None,
    }
}
