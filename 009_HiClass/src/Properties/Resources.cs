using System.IO;

namespace HiClass.Properties
{
    /// <summary>
    /// The math diagrams of the shape menu, each an SVG file embedded under
    /// HiClass.Properties.Diagrams. The files in the tree are blank placeholders: the original
    /// drawings are not in the tree.
    /// </summary>
    internal class Resources
    {
        private static byte[] Diagram(string name)
        {
            using (Stream s = typeof(Resources).Assembly.GetManifestResourceStream("HiClass.Properties.Diagrams." + name + ".svg"))
            using (MemoryStream ms = new MemoryStream())
            {
                s.CopyTo(ms);
                return ms.ToArray();
            }
        }

        internal static byte[] ku { get { return Diagram("ku"); } }
        internal static byte[] sakakbul { get { return Diagram("sakakbul"); } }
        internal static byte[] sakagidung { get { return Diagram("sakagidung"); } }
        internal static byte[] cutSakakbul { get { return Diagram("cutSakakbul"); } }
        internal static byte[] samkakbul { get { return Diagram("samkakbul"); } }
        internal static byte[] samkakgidung { get { return Diagram("samkakgidung"); } }
        internal static byte[] samkakbul_1 { get { return Diagram("samkakbul_1"); } }
        internal static byte[] cutsamkakbul { get { return Diagram("cutsamkakbul"); } }
        internal static byte[] okakgidung { get { return Diagram("okakgidung"); } }
        internal static byte[] okakbul { get { return Diagram("okakbul"); } }
        internal static byte[] cutokakbul { get { return Diagram("cutokakbul"); } }
        internal static byte[] wongidung { get { return Diagram("wongidung"); } }
        internal static byte[] wonbul { get { return Diagram("wonbul"); } }
        internal static byte[] cutwonbul { get { return Diagram("cutwonbul"); } }
        internal static byte[] jikyukmyunche { get { return Diagram("jikyukmyunche"); } }
        internal static byte[] _2xycross { get { return Diagram("_2xycross"); } }
        internal static byte[] _2angle { get { return Diagram("_2angle"); } }
        internal static byte[] _2quaterwon { get { return Diagram("_2quaterwon"); } }
        internal static byte[] _2twopiearrow { get { return Diagram("_2twopiearrow"); } }
        internal static byte[] _2twoarrow { get { return Diagram("_2twoarrow"); } }
        internal static byte[] _2pieline { get { return Diagram("_2pieline"); } }
        internal static byte[] _2onepiearrow { get { return Diagram("_2onepiearrow"); } }
        internal static byte[] _2arrow { get { return Diagram("_2arrow"); } }
        internal static byte[] _30twofx { get { return Diagram("_30twofx"); } }
        internal static byte[] _31log { get { return Diagram("_31log"); } }
        internal static byte[] _32sin { get { return Diagram("_32sin"); } }
        internal static byte[] _33expfx { get { return Diagram("_33expfx"); } }
        internal static byte[] _34cosin { get { return Diagram("_34cosin"); } }
        internal static byte[] _35tan { get { return Diagram("_35tan"); } }
        internal static byte[] _4regular_dodecahedron { get { return Diagram("_4regular_dodecahedron"); } }
        internal static byte[] _4regular_icosahedron { get { return Diagram("_4regular_icosahedron"); } }
        internal static byte[] _4regular_octahedron { get { return Diagram("_4regular_octahedron"); } }
        internal static byte[] _4xyz_axis { get { return Diagram("_4xyz_axis"); } }
    }
}
