/*
 * Permission values, with NEVER at 0, EXTRACT at 1, ACCESS at 2 and ALWAYS at 3.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum ETFPermTypeWrap : int
    {
        ET_TF_PERMISSION_NEVER = 0,
        ET_TF_PERMISSION_EXTRACT = 1,
        ET_TF_PERMISSION_ACCESS = 2,
        ET_TF_PERMISSION_ALWAYS = 3,
    }
}
