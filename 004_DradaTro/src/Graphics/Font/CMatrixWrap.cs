namespace DradaTro.Graphics.Font
{
    /// <summary>
    /// Represents a 3-by-3 matrix.
    /// </summary>
    public class CMatrixWrap
    {
        #region Members

        /// <summary>
        /// Only these six values are stored; the remaining column of the 3-by-3 form stays fixed,
        /// so this is an affine transform.
        /// </summary>
        public float M11;
        public float M12;
        public float M21;
        public float M22;
        /// <summary>
        /// Translation terms, applied after the 2-by-2 scaling, rotation and skew part.
        /// </summary>
        public float OffsetX;
        public float OffsetY;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the CMatrixWrap
        /// class with the specified elements.
        /// </summary>
        public CMatrixWrap(float p_fM11, float p_fM12, float p_fM21, float p_fM22, float p_fOffsetX, float p_fOffsetY)
        {
            M11 = p_fM11;
            M12 = p_fM12;
            M21 = p_fM21;
            M22 = p_fM22;
            OffsetX = p_fOffsetX;
            OffsetY = p_fOffsetY;
        }

        #endregion
    }
}
