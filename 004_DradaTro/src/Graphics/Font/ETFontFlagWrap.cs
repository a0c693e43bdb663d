/*
 * Holds font flags as distinct powers of two. Serif has no explicit value and takes 2, after
 * FixedPitch at 1.
 */
namespace DradaTro.Graphics.Font
{
	public enum ETFontFlagWrap
	{
		ET_FONTFLAG_FixedPitch = 1,
		ET_FONTFLAG_Serif,
		ET_FONTFLAG_Symbolic = 4,
		ET_FONTFLAG_Script = 8,
		ET_FONTFLAG_Nosymbolic = 32,
		ET_FONTFLAG_Italic = 64,
		ET_FONTFLAG_AllCap = 65536,
		ET_FONTFLAG_SmallCap = 131072,
		ET_FONTFLAG_ForceBold = 262144
	}
}
