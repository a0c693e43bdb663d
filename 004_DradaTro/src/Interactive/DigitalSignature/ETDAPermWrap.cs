/*
 * Permission levels 1 to 3 plus EMPTY at -1, so the default value 0 matches no member.
 */
namespace DradaTro.Interactive.DigitalSignature
{
    public enum ETDAPermWrap : int
    {
        ET_DA_PERMISSION_EMPTY = -1,
        ET_DA_PERMISSION_NO_CHANGE = 1,
        ET_DA_PERMISSION_FORM = 2,
        ET_DA_PERMISSION_FORM_ANNOTATION = 3,
    }
}
