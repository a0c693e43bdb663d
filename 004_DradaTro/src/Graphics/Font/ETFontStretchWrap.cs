/*
 * Names nine font stretch widths. Normal is 0, then UltraCondensed is 1 up to UltraExpanded at 8,
 * so Normal does not fall between the condensed and expanded values.
 */
namespace DradaTro.Graphics.Font
{
	public enum ETFontStretchWrap
	{
		ET_FONTSTRETCH_Normal,
		ET_FONTSTRETCH_UltraCondensed,
		ET_FONTSTRETCH_ExtraCondensed,
		ET_FONTSTRETCH_Condensed,
		ET_FONTSTRETCH_SemiCondensed,
		ET_FONTSTRETCH_SemiExpanded,
		ET_FONTSTRETCH_Expanded,
		ET_FONTSTRETCH_ExtraExpanded,
		ET_FONTSTRETCH_UltraExpanded
	}
}
