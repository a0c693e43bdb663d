/*
 * Fit modes numbered explicitly 0 to 5, where DEFAULT is 5 rather than 0, so
 * default(EMPFitTypeWrap) is MEET.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum EMPFitTypeWrap : int
    {
        ET_MP_FIT_MEET = 0,
        ET_MP_FIT_SLICE = 1,
        ET_MP_FIT_FILLL = 2,
        ET_MP_FIT_SCROLL = 3,
        ET_MP_FIT_HIDDEN = 4,
        ET_MP_FIT_DEFAULT = 5,
    }
}
