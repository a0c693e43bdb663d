/*
 * Cue point subtypes, where Navigation is 0 and Event is 1.
 */
namespace DradaTro.Interactive.RichMedia
{
    public enum ETRMWrapCuePointSubType : int
    {
        ET_RM_CuePoint_Navigation,
        ET_RM_CuePoint_Event,
    }
}
