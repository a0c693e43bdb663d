/*
 * Names color space kinds from 0 to 14. ColorSpace_Default is 0, so an unset value reads as
 * Default, and DeviceRGB is 1.
 */
namespace DradaTro.Graphics.ColorSpace
{
	public enum ETColorSpaceTypeWrap
	{
		ColorSpace_Default,
		ColorSpace_DeviceRGB,
		ColorSpace_DeviceBGR,
		ColorSpace_DeviceCMYK,
		ColorSpace_DeviceGray,
		ColorSpace_CalGray,
		ColorSpace_CalRGB,
		ColorSpace_Lab,
		ColorSpace_Indexed,
		ColorSpace_Separation,
		ColorSpace_DeviceN,
		ColorSpace_TilingPattern,
		ColorSpace_ShadingPattern,
		ColorSpace_ICCBased,
		ColorSpace_TilingContent
	}
}
