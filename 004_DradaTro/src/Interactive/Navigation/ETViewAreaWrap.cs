/*
 * Page boxes numbered 0 to 4 with CropBox first, which makes CropBox the default value.
 */
namespace DradaTro.Interactive.Navigation
{
    public enum ETViewAreaWrap : int
    {
        ET_ViewArea_CropBox,
        ET_ViewArea_BleedBox,
        ET_ViewArea_MediaBox,
        ET_ViewArea_TrimBox,
        ET_ViewArea_ArtBox
    }
}
