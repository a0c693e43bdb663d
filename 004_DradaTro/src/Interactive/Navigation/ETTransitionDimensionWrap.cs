/*
 * Transition dimensions as character codes, where 'H' is 72 and 'V' is 86.
 */
namespace DradaTro.Interactive.Navigation
{
    public enum ETTransitionDimensionWrap : int
    {
        ET_TransitionDimension_Horizontal = 'H',
        ET_TransitionDimension_Vertical = 'V',
    }
}
