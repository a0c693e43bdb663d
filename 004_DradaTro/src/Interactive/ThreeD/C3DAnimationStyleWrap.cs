using DradaTro.Base.FileAccess;
using DradaTro.Base.Object;
using CalveDorCore.Base.FileAccess;
using CalveDorCore.Interactive.ThreeD;
using CalveDorCore.Base.DataType;
using CalveDorCore.Base.Object;

namespace DradaTro.Interactive.ThreeD
{
	public enum ET3DWrapAniStyle
	{
		Linear = 0,
		Cycle = 1,
		Oscillate = 2
	};
    /// <summary>
    /// Plain settings holder; playCount and timeMultiplier are not range-checked here.
    /// </summary>
    public class C3DAnimationStyleInfoWrap
    {
        public ET3DWrapAniStyle subtype;
        public int playCount;
        public float timeMultiplier;
    }
}
