/*
 * Names rich string styles: normal is 0, bold is 1 and italic is 2.
 */
namespace DradaTro.Interactive.AcroForm
{
	public enum ETRichStringTypeWrap
	{
		ET_RICHSTRING_NORMAL,
		ET_RICHSTRING_BOLD,
		ET_RICHSTRING_ITALIC
	}
}
