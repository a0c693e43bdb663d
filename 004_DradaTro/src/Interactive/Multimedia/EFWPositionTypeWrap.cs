/*
 * Nine positions in a 3 by 3 grid, numbered row by row, so value = row * 3 + column; lower center
 * is 2 * 3 + 1 = 7.
 */
namespace DradaTro.Interactive.Multimedia
{
    public enum EFWPositionTypeWrap : int
    {
        ET_POS_UPPPER_LEFT = 0,
        ET_POS_UPPER_CENTER = 1,
        ET_POS_UPPER_RIGHT = 2,
        ET_POS_CENTER_LEFT = 3,
        ET_POS_CENTER = 4,
        ET_POS_CENTER_RIGHT = 5,
        ET_POS_LOWER_LEFT = 6,
        ET_POS_LOWER_CENTER = 7,
        ET_POS_LOWER_RIGHT = 8,
    }
}
