/*
 * Names text decorations. NONE comes last at 2, so the default value 0 is UNDERLINE.
 */
namespace DradaTro.Interactive.AcroForm
{
	public enum ETTextDecorationWrap
	{
		ET_TEXT_DECORATION_UNDERLINE,
		ET_TEXT_DECORATION_LINETHROGH,
		ET_TEXT_DECORATION_NONE
	}
}
