/*
 * Names tiling types numbered 1 to 3; no member is named for 0.
 */
namespace DradaTro.Graphics.ColorSpace
{
	public enum ETTileTilingTypeWrap
	{
		ET_Tiling_ConstantSpacing = 1,
		ET_Tiling_NoDistortion,
		ET_Tiling_FasterTiling
	}
}
