/*
 * Names eight text render modes numbered 0 to 7 in the listed order, so Fill_Text is 0 and
 * Clip_Text is 7.
 */
namespace DradaTro.Graphics.Element
{
	public enum ETTextRenderModeWrap
	{
		ET_TEXTRENDERMODE_Fill_Text,
		ET_TEXTRENDERMODE_StrokText,
		ET_TEXTRENDERMODE_Fill_StrokText,
		ET_TEXTRENDERMODE_InvisiblText,
		ET_TEXTRENDERMODE_Fill_Clip_Text,
		ET_TEXTRENDERMODE_StrokClip_Text,
		ET_TEXTRENDERMODE_Fill_StrokClip_Text,
		ET_TEXTRENDERMODE_Clip_Text
	}
}
