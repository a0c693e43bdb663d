/*
 * Names the logical operators AND, OR and NOT, numbered 0 to 2.
 */
namespace DradaTro.Graphics.OCG
{
	public enum ETVEOperatorWrap
	{
		ET_VE_AND,
		ET_VE_OR,
		ET_VE_NOT
	}
}
