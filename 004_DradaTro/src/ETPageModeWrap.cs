/*
 * Names six page modes, numbered from UseNone at 0 to UseAttachments at 5.
 */
namespace DradaTro
{
	public enum ETPageModeWrap
	{
		ET_PageMode_UseNone,
		ET_PageMode_UseOutlines,
		ET_PageMode_UseThumbs,
		ET_PageMode_FullScreen,
		ET_PageMode_UseOC,
		ET_PageMode_UseAttachments
	}
}
