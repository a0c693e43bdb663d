/*
 * File usage rights as bits from 0x1 to 0x8, which combine with bitwise OR.
 */
namespace DradaTro.Interactive.DigitalSignature
{
    public enum ETFileURWrap : int
    {
        ET_EF_UR_CREATE = 0x1,
        ET_EF_UR_DELETE = 0x2,
        ET_EF_UR_MODIFY = 0x4,
        ET_EF_UR_IMPORT = 0x8,
    }
}
