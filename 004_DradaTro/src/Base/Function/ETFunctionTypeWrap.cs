/*
 * Names function kinds: Sampled is 0, then 2, 3 and 4, so 1 is unnamed.
 */
namespace DradaTro.Base.Function
{
	public enum ETFunctionTypeWrap
	{
		Function_Sampled = 0,
		Function_Exponential = 2,
		Function_Stitching,
		Function_PostScript
	}
}
