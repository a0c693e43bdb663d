/*
 * Names list modes: all pages is 0 and visible pages is 1.
 */
namespace DradaTro.Graphics.OCG
{
	public enum ETOCGListModeWrap
	{
		ET_OCGListMode_AllPages,
		ET_OCGListMode_VisiblePages
	}
}
