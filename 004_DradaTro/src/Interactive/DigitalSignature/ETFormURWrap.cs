/*
 * Form usage rights as seven single bits from 0x1 to 0x40; for example, FILLIN | EXPORT gives 0x5.
 */
namespace DradaTro.Interactive.DigitalSignature
{
    public enum ETFormURWrap : int
    {
        ET_FORM_UR_FILLIN = 0x1,
        ET_FORM_UR_IMPORT = 0x2,
        ET_FORM_UR_EXPORT = 0x4,
        ET_FORM_UR_SUBMITSTANDALONE = 0x8,
        ET_FORM_UR_SPAWNTEMPLATE = 0x10,
        ET_FORM_UR_BARCODEPLAINTEXT = 0x20,
        ET_FORM_UR_ONLINE = 0x40,
    }
}
