/*
 * Document-wide usage rights as bits, where FULLSAVE at 0x1 is the only bit.
 */
namespace DradaTro.Interactive.DigitalSignature
{
    public enum ETDocWideURWrap : int
    {
        ET_DOC_WIDE_UR_FULLSAVE = 0x1,
    }
}
