/*
 * Declares the three animation styles for 3D content and C3DAnimationStyleInfoWrap, a plain holder
 * for a style, a play count and a time multiplier.
 */
using DradaTro.Base.Object;
using TellevikPDFCore.Interactive.ThreeD;
using TellevikPDFCore.Base.DataType;

namespace DradaTro.Interactive.ThreeD
{
	public enum ET3DWrapAniStyle
	{
		Linear = 0,
		Cycle = 1,
		Oscillate = 2
	};
    public class C3DAnimationStyleInfoWrap
    {
        public ET3DWrapAniStyle subtype;
        public int playCount;
        public float timeMultiplier;
    }
}
