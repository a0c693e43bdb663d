/*
 * Names action types with explicit values from -1 to 17, each one more than the member before.
 * NONE is -1, so the default value 0 is GOTO.
 */
namespace DradaTro.Interactive.Action
{
	public enum ETActionTypeWrap
	{
		ET_ACTION_NONE = -1,
		ET_ACTION_GOTO = 0,
		ET_ACTION_GOTOR = 1,
		ET_ACTION_GOTOE = 2,
		ET_ACTION_LAUNCH = 3,
		ET_ACTION_THREAD = 4,
		ET_ACTION_URI = 5,
		ET_ACTION_SOUND = 6,
		ET_ACTION_MOVIE = 7,
		ET_ACTION_HIDE = 8,
		ET_ACTION_NAMED = 9,
		ET_ACTION_SUBMITFORM = 10,
		ET_ACTION_RESETFORM = 11,
		ET_ACTION_IMPORTDATA = 12,
		ET_ACTION_JAVASCRIPT = 13,
		ET_ACTION_SETOCG = 14,
		ET_ACTION_RENDITION = 15,
		ET_ACTION_TRANS = 16,
		ET_ACTION_GOTO3D = 17
	}
}
