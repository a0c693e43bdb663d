/*
 * Polygon and polyline intents numbered 0 to 2, with PolygonCloud first.
 */
namespace DradaTro.Interactive.Annotation
{
    public enum ETPolygonIntentWrap : int
    {
        ET_POLYLINEINTENT_PolygonCloud,
        ET_POLYLINEINTENT_PolyLineDimension,
        ET_POLYLINEINTENT_PolygonDimension,
    }
}
