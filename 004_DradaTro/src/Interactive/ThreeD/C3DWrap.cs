using System;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;

using TellevikPDFCore;
using TellevikPDFCore.Interactive.ThreeD;

namespace DradaTro.Interactive.ThreeD
{
    /// <summary>
    /// Represents projection attributes of the 3D artwork.
    /// </summary>
    public class C3DPrjInfoWrap
    {
        #region Members

        /// <summary>
        /// Plain field holders copied to and from the native 3D settings; nothing here checks the
        /// ranges.
        /// </summary>
        public bool isPerspective;
        public bool isExplicitNearFar;
        public float farDistance;
        public float nearDistance;
        public float fovAngle;
        public float pscale;
        public float oscale;
        public float ofitmode;

        #endregion
    }

    /// <summary>
    /// Represents background attributes of the 3D artwork.
    /// </summary>
    public class C3DBgInfoWrap
    {
        #region Members

        public System.Drawing.Color bgColor;
        public bool isApplyToEntire;

        #endregion
    }

    /// <summary>
    /// Represents render mode attributes of the 3D artwork.
    /// </summary>
    public class C3DRenderModeInfoWrap
    {
        #region Members

        public ET3DWrapRenderMode renderMode;
        public System.Drawing.Color auxiliaryColor;
        public System.Drawing.Color faceColor;
        public float opacity;
        public float creaseValue;

        #endregion
    }

    /// <summary>
    /// Represents cross section attributes at the 3D artwork.
    /// </summary>
    public class C3DCrossSectionInfoWrap
    {
        #region Members

        public float cx;
        public float cy;
        public float cz;
        /// <summary>
        /// Names the axis that the two rotation angles below leave out.
        /// </summary>
        public ET3DWrapCrossSectionAxis nullAxis;
        public float rotateAngle1;
        public float rotateAngle2;
        public float opacity;
        public System.Drawing.Color planeColor;
        public bool isIntersectionVisible;
        public System.Drawing.Color intersectionColor;

        #endregion
    }

    /// <summary>
    /// Represents node attributes of the 3D artwork.
    /// </summary>
    public class C3DNodeInfoWrap
    {
        public string strName;
        public float opacity;
        public sbyte visibility;
        /// <summary>
        /// Boxed matrix value; read it only when hasMatrix is true.
        /// </summary>
        public System.ValueType matrix;
        public bool hasMatrix;
    }
}
