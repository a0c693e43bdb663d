/*
 * Names shading types starting at 1, so FunctionBased is 1, TensorProduct is 7 and 0 has no name.
 */
namespace DradaTro.Graphics.ColorSpace
{
	public enum ETShadingTypeWrap
	{
		Shading_TypeFunctionBased = 1,
		Shading_TypeAxial,
		Shading_TypeRadial,
		Shading_TypeFreeForm,
		Shading_TypeLatticeForm,
		Shading_TypeCoons,
		Shading_TypeTensorProduct
	}
}
