/*
 * Gives managed code read and write access to one native path item through a pointer stored at
 * construction. Each getter copies native coordinates into new System.Drawing values, and each
 * setter writes them straight back. Changing a returned point or rectangle does not reach the
 * native item unless it is passed to the matching setter. The move-to, line-to, curve-to and
 * rectangle accessors can all be called whatever GetType returns.
 */
using System;

using TellevikPDFCore.Graphics.Element;

namespace DradaTro.Graphics.Element
{
    /// <summary>
    /// A wrap class for _PathItem
    /// </summary>
    public class CPathItemWrap
    {
        #region Members

        /// <summary>
        /// A pointer to original native object
        /// </summary>
        internal unsafe _PathItem* m_nativeObj;

        #endregion

        #region Public Methods

        /// <summary>
        /// Casts the native type value numerically to the wrapper enum, so the two enums must keep
        /// the same numeric values.
        /// </summary>
        public ETPathItemTypeWrap GetType()
        {
            unsafe
            {
                return (ETPathItemTypeWrap)m_nativeObj->Type;
            }
        }

        public System.Drawing.PointF GetMoveToPoint()
        {
            unsafe
            {
                // Builds a fresh PointF from the native MoveToPos, so the caller gets a copy
                // rather than a view.
                System.Drawing.PointF moveToPoint = new System.Drawing.PointF(m_nativeObj->MoveToPos.X, m_nativeObj->MoveToPos.Y);
                return moveToPoint;
            }
        }

        public void SetMoveToPoint(System.Drawing.PointF moveToPoint)
        {
            unsafe
            {
                // Writes the coordinates straight into native memory, so the change is visible to
                // all other holders of the same pointer.
                m_nativeObj->MoveToPos.X = moveToPoint.X;
                m_nativeObj->MoveToPos.Y = moveToPoint.Y;
            }
        }

        public System.Drawing.PointF GetLineToPoint()
        {
            unsafe
            {
                System.Drawing.PointF lineToPoint = new System.Drawing.PointF(m_nativeObj->LineToPos.X, m_nativeObj->LineToPos.Y);
                return lineToPoint;
            }
        }

        public void SetLineToPoint(System.Drawing.PointF lineToPoint)
        {
            unsafe
            {
                m_nativeObj->LineToPos.X = lineToPoint.X;
                m_nativeObj->LineToPos.Y = lineToPoint.Y;
            }
        }

        public System.Drawing.PointF[] GetCurveToPoints()
        {
            unsafe
            {
                // Always returns exactly three points, read from CurveToPos indices 0 to 2.
                System.Drawing.PointF[] curveToPoints = new System.Drawing.PointF[3];
                for (int i = 0; i < 3 ; i++)
                {
                    curveToPoints[i].X = m_nativeObj->CurveToPos[i].X;
                    curveToPoints[i].Y = m_nativeObj->CurveToPos[i].Y;
                }
                return curveToPoints;
            }
        }

        public void SetCurveToPoints(System.Drawing.PointF[] curveToPoints)
        {
            unsafe
            {
                // The input array needs at least three entries: a shorter one throws
                // IndexOutOfRangeException after some points are already written, and entries
                // beyond the third are ignored.
                for (int i = 0; i < 3; i++)
                {
                    m_nativeObj->CurveToPos[i].X = curveToPoints[i].X;
                    m_nativeObj->CurveToPos[i].Y = curveToPoints[i].Y;
                }
            }
        }

        public System.Drawing.RectangleF GetRect()
        {
            unsafe
            {
                // Native Left and Top become the RectangleF X and Y. For example, Left 10, Top 20,
                // Width 30 and Height 40 give a rectangle at (10, 20) of size 30 by 40.
                System.Drawing.RectangleF rect = new System.Drawing.RectangleF(m_nativeObj->Rect.Left,
                    m_nativeObj->Rect.Top, m_nativeObj->Rect.Width, m_nativeObj->Rect.Height);
                return rect;
            }
        }

        public void SetRect(System.Drawing.RectangleF rect)
        {
            unsafe
            {
                m_nativeObj->Rect.Left = rect.X;
                m_nativeObj->Rect.Top = rect.Y;
                m_nativeObj->Rect.Width = rect.Width;
                m_nativeObj->Rect.Height = rect.Height;
            }
        }
        #endregion

        #region Constructor
        internal unsafe CPathItemWrap(_PathItem* nativeObj)
        {
            // Each accessor dereferences this pointer, so the native item must stay alive for as
            // long as the wrapper is used.
            m_nativeObj = nativeObj;
        }

        #endregion
    }
}
