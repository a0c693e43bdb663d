/*
 * Twelve lighting schemes numbered implicitly 0 to 11, where Artwork, not None, is 0 and Headlamp
 * is 11.
 */
namespace DradaTro.Interactive.ThreeD
{
    public enum ET3DWrapLightingScheme : int
    {
        Artwork,
        None,
        White,
        Day,
        Night,
        Hard,
        Primary,
        Blue,
        Red,
        Cube,
        CAD,
        Headlamp,
    }
}
