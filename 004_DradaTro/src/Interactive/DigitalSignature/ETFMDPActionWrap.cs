/*
 * INVALID is 0 and so is the default value; ALL, INCLUDE and EXCLUDE follow as 1 to 3.
 */
namespace DradaTro.Interactive.DigitalSignature
{
    public enum ETFMDPActionWrap : int
    {
        ET_FMDP_ACTION_INVALID = 0,
        ET_FMDP_ACTION_ALL,
        ET_FMDP_ACTION_INCLUDE,
        ET_FMDP_ACTION_EXCLUDE,
    }
}
