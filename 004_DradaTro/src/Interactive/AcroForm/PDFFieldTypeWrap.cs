/*
 * Names field types with explicit values. NONE is -1, so the default value 0 is BUTTON.
 */
namespace DradaTro.Interactive.AcroForm
{
	public enum PDFFieldTypeWrap
	{
		ET_FORMFIELD_NONE = -1,
		ET_FORMFIELD_BUTTON = 0,
		ET_FORMFIELD_CHECK = 1,
		ET_FORMFIELD_OPTION = 2,
		ET_FORMFIELD_TEXT = 3,
		ET_FORMFIELD_LIST = 4,
		ET_FORMFIELD_COMBO = 5,
		ET_FORMFIELD_SIGNATURE = 6
	}
}
