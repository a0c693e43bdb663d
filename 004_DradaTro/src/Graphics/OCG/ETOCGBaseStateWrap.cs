/*
 * Names optional content base states: On is 0, Off is 1 and Unchanged is 2.
 */
namespace DradaTro.Graphics.OCG
{
	public enum ETOCGBaseStateWrap
	{
		ET_OCGBaseState_On,
		ET_OCGBaseState_Off,
		ET_OCGBaseState_Unchanged
	}
}
