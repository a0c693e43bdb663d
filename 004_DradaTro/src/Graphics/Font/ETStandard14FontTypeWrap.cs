/*
 * Names the fourteen standard fonts, from ET_Courier at 0 to ET_Zapf_dingbats at 13. Each of the
 * Courier, Helvetica and Times families takes four adjacent values.
 */
namespace DradaTro.Graphics.Font
{
	public enum ETStandard14FontTypeWrap
	{
		ET_Courier,
		ET_Courier_bold,
		ET_Courier_oblique,
		ET_Courier_bold_oblique,
		ET_Helvetica,
		ET_Helvetica_bold,
		ET_Helvetica_oblique,
		ET_Helvetica_bold_oblique,
		ET_Times_roman,
		ET_Times_bold,
		ET_Times_italic,
		ET_Times_bold_italic,
		ET_Symbol,
		ET_Zapf_dingbats
	}
}
