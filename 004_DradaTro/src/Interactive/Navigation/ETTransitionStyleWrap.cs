/*
 * Twelve transition styles numbered 0 to 11 in declaration order, from Split at 0 to Fade at 11,
 * so moving a member changes every stored number after it.
 */
namespace DradaTro.Interactive.Navigation
{
    public enum ETTransitionStyleWrap : int
    {
        ET_TransitionStyle_Split,
        ET_TransitionStyle_Blinds,
        ET_TransitionStyle_Box,
        ET_TransitionStyle_Wipe,
        ET_TransitionStyle_Dissolve,
        ET_TransitionStyle_Glitter,
        ET_TransitionStyle_R,
        ET_TransitionStyle_Fly,
        ET_TransitionStyle_Push,
        ET_TransitionStyle_Cover,
        ET_TransitionStyle_Uncover,
        ET_TransitionStyle_Fade,
    }
}
