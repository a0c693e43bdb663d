/*
 * Signature usage rights bitmask whose only bit is MODIFY, at 0x1.
 */
namespace DradaTro.Interactive.DigitalSignature
{
    public enum ETSignURWrap : int
    {
        ET_SIGN_UR_MODIFY = 0x1,
    }
}
