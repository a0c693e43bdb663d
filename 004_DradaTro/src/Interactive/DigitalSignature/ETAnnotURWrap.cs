/*
 * Annotation usage rights as single bits from 0x1 through 0x80; all eight together give 0xFF, and
 * CREATE | MODIFY gives 0x5.
 */
namespace DradaTro.Interactive.DigitalSignature
{
    public enum ETAnnotURWrap : int
    {
        ET_ANNOT_UR_CREATE      = 0x1,
        ET_ANNOT_UR_DELETE      = 0x2,
        ET_ANNOT_UR_MODIFY      = 0x4,
        ET_ANNOT_UR_COPY        = 0x8,
        ET_ANNOT_UR_IMPORT      = 0x10,
        ET_ANNOT_UR_EXPORT      = 0x20,
        ET_ANNOT_UR_ONLINE      = 0x40,
        ET_ANNOT_UR_SUMMARYVIEW = 0x80,
    }
}
